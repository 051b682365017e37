using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Utils;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    internal class ClientProxyFactory : IClientProxyFactory
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IProxyManager proxyManager;
        private readonly string relativeAddress;

        private bool disposed;

        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        private Dictionary<string, IChannelFactory> channelFactoryCache = new Dictionary<string, IChannelFactory>();

        public ClientProxyFactory(IProxyManager proxyManager, string relativeAddress)
        {
            Log.Info("Creating client proxy factory for " + relativeAddress);
            this.proxyManager = proxyManager;
            this.relativeAddress = relativeAddress;
        }

        /// <summary>
        /// Get the relative address for this proxy factory
        /// </summary>
        public string RelativeAddress
        {
            get
            {
                return this.relativeAddress;
            }
        }

        /// <summary>
        /// Generate a client proxy based on the provided client action
        /// </summary>
        /// <typeparam name="T">Contract type (e.g. IModelService)</typeparam>
        /// <param name="clientAction">Client action containing configuration information</param>
        /// <returns>Client proxy with a wrapped channel for the contract</returns>
        public IClientProxy<T> GetProxy<T>(IClientAction clientAction)
        {
            IClientProxy<T> clientProxy = null;

            try
            {
                var hostEndpointAddress = clientAction.GetEndpointAddress(this.relativeAddress);

                string factoryKey = this.CreateFactoryKey<T>(clientAction, hostEndpointAddress);
                T proxy = default(T);

                proxy = this.GetChannelFactory<T>(factoryKey).CreateChannel();

                clientProxy = this.CreateClientProxy(proxy);
            }
            catch (Exception e)
            {
                throw new ProxyGenerationException(
                    "A problem occurred generating a proxy for the client action, " + clientAction.ToString(), e);
            }

            return clientProxy;
        }

        /// <summary>
        /// Generate a client proxy based on the provided client action and a routed node
        /// </summary>
        /// <typeparam name="T">Contract type (e.g. IModelService)</typeparam>
        /// <param name="clientAction">Client action containing configuration information</param>
        /// <returns>Client proxy with a wrapped channel for the contract</returns>
        public IClientProxy<T> GetProxy<S, T>(IClientAction clientAction)
        {
            IClientProxy<T> clientProxy = null;

            if (!clientAction.HasViaNode())
            {
                throw new ProxyGenerationException(
                    "Client action must support routed proxies, " + clientAction.ToString());
            }

            try
            {
                var hostEndpointAddress = clientAction.GetEndpointAddress(this.relativeAddress);

                string factoryKey = this.CreateFactoryKey<T>(clientAction, hostEndpointAddress);
                T proxy = default(T);

                //The ViaAddress uses the primary node of the origin (remote) node
                Uri relativeVia = GetUri(this.proxyManager.GetRelativeAddressFromFactory(typeof(S)), clientAction);

                proxy = this.GetChannelFactory<T>(factoryKey).CreateChannel(hostEndpointAddress,
                    relativeVia);

                clientProxy = this.CreateClientProxy(proxy);
            }
            catch (Exception e)
            {
                throw new ProxyGenerationException(
                    "A problem occurred generating a proxy for the client action, " + clientAction.ToString(), e);
            }

            return clientProxy;
        }

        /// <summary>
        /// Generate the channel factory key.  Also ensures the channel factory has been added to the cache.
        /// </summary>
        /// <param name="clientAction">Client action</param>
        /// <returns>Channel factory key</returns>
        private string CreateFactoryKey<T>(IClientAction clientAction, EndpointAddress hostEndpointAddress)
        {
            try
            {
                string uriString = hostEndpointAddress.Uri.OriginalString +
                                   (clientAction.HasViaNode()
                                       ? ":" + clientAction.GetNode(BaseClientAction.NodeType.ViaNode)
                                       : string.Empty);

                this.rwl.EnterUpgradeableReadLock();
                if (!this.channelFactoryCache.ContainsKey(uriString))
                {
                    
                    this.rwl.EnterWriteLock();
                    IProxySecurityHelper securityHelper = clientAction.CreateSecurityHelper();
                    var channelFactory = new ChannelFactory<T>(clientAction.ClientBinding.GetBinding(securityHelper), hostEndpointAddress);
                    //Allow an custom action to be done to the channel factory before it is added to the cache
                    //Useful for setting things like credentials, authorization, etc...
                    clientAction.CustomizeChannelFactory(channelFactory);

                    this.channelFactoryCache.Add(uriString, channelFactory);
                }
                return uriString;
            }
            catch (Exception e)
            {
                throw new ProxyGenerationException(
                    "A problem occurred generating factory key for the client action, " + clientAction.ToString(), e);
            }
            finally
            {
                if (this.rwl.IsWriteLockHeld)
                {
                    this.rwl.ExitWriteLock();
                }
                if (this.rwl.IsUpgradeableReadLockHeld)
                {
                    this.rwl.ExitUpgradeableReadLock();
                }
            }
        }

        private ChannelFactory<T> GetChannelFactory<T>(string factoryKey)
        {
            this.rwl.EnterReadLock();
            try
            {
                return (ChannelFactory<T>) this.channelFactoryCache[factoryKey];
            }
            finally
            {
                this.rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Create a client proxy given a channel (proxy)
        /// </summary>
        /// <typeparam name="T">Contract type (e.g. IModelService)</typeparam>
        /// <param name="channel">Generated channel proxy</param>
        /// <returns>Client proxy for the provided channel</returns>
        private IClientProxy<T> CreateClientProxy<T>(T channel)
        {
            IChannelWrapper<T> channelWrapper = new ChannelWrapper<T>(channel);

            return new ClientProxy<T>(channelWrapper);
        }

        private Uri GetUri(string relativeViaAddress, IClientAction clientAction)
        {
            var viaNode = clientAction.GetNode(BaseClientAction.NodeType.ViaNode);

            Uri uri = new Uri(SharedUtils.isPrimaryIPv6Address(viaNode)
                ? clientAction.Scheme + "[" + viaNode + "]" + relativeViaAddress + clientAction.ClientBinding.BindingName
                : clientAction.Scheme + viaNode + relativeViaAddress + clientAction.ClientBinding.BindingName);
            return uri;
        }

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    foreach (IChannelFactory factory in this.channelFactoryCache.Values)
                    {
                        try
                        {
                            factory.Close();
                        }
                        catch (Exception)
                        {
                            factory.Abort();
                        }
                    }
                    this.channelFactoryCache.Clear();

                    if (this.rwl != null)
                    {
                        this.rwl.Dispose();
                        this.rwl = null;
                    }
                }

                this.disposed = true;
            }
        }

        #endregion
    }
}
