using System;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// This is our generic base client.
    /// </summary>
    /// <typeparam name="T">The class type.</typeparam>
    public class ClientProxy<T> : IClientProxy<T>
    {
        private IChannelWrapper<T> channelWrapper;
        private bool disposed = false;

        public event EventHandler FaultedClientProxy;

        /// <summary>
        /// Constrctor to initialize the client by a channel wrapper.
        /// </summary>
        /// <param name="channelWrapper">The channel to wrap.</param>
        public ClientProxy(IChannelWrapper<T> channelWrapper)
        {
            this.channelWrapper = channelWrapper;
            ((IChannel)(object)this.channelWrapper.Proxy).Faulted += HandleFaultedChannel;
        }

        /// <summary>
        /// Raises the FaultedClientProxy event.
        /// </summary>
        protected virtual void OnFaultedClientProxy()
        {
            if (FaultedClientProxy != null)
            {
                FaultedClientProxy(this, EventArgs.Empty);
            }
        }

        private void HandleFaultedChannel(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    ((IChannel)sender).Close();
                }
            }
            catch (System.ServiceModel.CommunicationException)
            {
                ((IChannel)sender).Abort();
            }
            catch (TimeoutException)
            {
                ((IChannel)sender).Abort();
            }
            catch (Exception)
            {
                ((IChannel)sender).Abort();
                throw;
            }
            finally
            {
                OnFaultedClientProxy();
            }
        }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <value>
        /// The proxy.
        /// </value>
        public T Proxy
        {
            get
            {
                if (channelWrapper != null)
                {
                    return channelWrapper.Proxy;
                }
                else
                {
                    throw new ProxyGenerationException("Channel has been disposed [" + ChannelKey + "].");
                }
            }
        }

        /// <summary>
        /// Gets or sets the channel key.
        /// </summary>
        /// <value>
        /// The channel key.
        /// </value>        
        public string ChannelKey { get; set; }

        /// <summary>
        /// Gets the underlying channel.
        /// </summary>
        public IChannel Channel
        {
            get
            {
                if (channelWrapper != null)
                {
                    return (IChannel)channelWrapper.Proxy;
                }

                return null;
            }
        }


        #region IDisposable implementation

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (channelWrapper != null)
                    {
                        channelWrapper.Dispose();                        
                        channelWrapper = null;
                    }
                }
                disposed = true;
            }
        }

        #endregion
    }
}
