using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// Channel wrapper for client.
    /// </summary>
    /// <typeparam name="T">The type of the channel.</typeparam>
    public class ChannelWrapper<T> : IChannelWrapper<T>
    {
        private T channel;
        private bool disposed = false;

        /// <summary>
        /// Constrctor to initialize the channel.
        /// </summary>
        /// <param name="channel">The client channel.</param>
        public ChannelWrapper(T channel)
        {
            this.channel = channel;

            if (((IChannel)(object)channel).State != CommunicationState.Opened
                && ((IChannel)(object)channel).State != CommunicationState.Opening)
            {
                ((IChannel)(object)channel).Open();
            }
        }

        /// <summary>
        /// Gets/Sets the channel.
        /// </summary>
        /// <value>
        /// The channel.
        /// </value>
        public T Proxy
        {
            get
            {
                return channel;
            }
            set
            {
                if (channel == null)
                {
                    channel = value;
                    ((IChannel)(object)channel).Open();
                }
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
                    try
                    {
                        if (channel != null)
                        {
                            ((IChannel)(object)channel).Close();
                        }
                    }
                    catch (CommunicationException)
                    {
                        ((IChannel)(object)channel).Abort();
                    }
                    catch (TimeoutException)
                    {
                        ((IChannel)(object)channel).Abort();
                    }
                    catch (Exception)
                    {
                        ((IChannel)(object)channel).Abort();
                        throw;
                    }
                    finally
                    {
                        channel = default(T);
                    }
                }
                disposed = true;
            }
        }
        #endregion
    }
}
