using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel.Channels;
using System.Threading;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// Provides a set of clients that are WCF service references that can be used to access the service layer API
    /// Provides clients of particular interest and with the appropriate bindings where rather than requesting a proxy and determining 
    /// the applicable binding and compatible address send a request for a specific contract (e.g. IModelService) and the client returned uses
    /// the expected binding (BasicHttp or the streaming version depending on intention) with an address appropriately structured using the platform API
    /// conventions.
    /// </summary>
    public class ProxyProvider : IDisposable
    {
        private static object lockObj = new object();
        private static volatile ProxyProvider proxyProvider;

        private IProxyManager proxyManager;
        private bool disposed;

        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        private Dictionary<string, IClientProxy> channelCache = new Dictionary<string, IClientProxy>();

        private ProxyProvider(List<string> serviceContracts)
        {
            this.proxyManager = new ProxyManager(serviceContracts);
        }

        /// <summary>
        /// Singleton Instance accessor
        /// </summary>
        public static ProxyProvider Instance
        {
            get
            {
                if (proxyProvider == null)
                {
                    lock (lockObj)
                    {
                        if (proxyProvider == null)
                        {
                            List<string> serviceContracts = new List<string> { 
                            "Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model.IModelService, Autodesk.Skyscraper.Model.Common", 
                            };

                            proxyProvider = new ProxyProvider(serviceContracts);
                        }
                    }
                }

                return proxyProvider;
            }
        }


        /// <summary>
        /// Gets an HTTP based proxy to the service contract that handles the private and public health methods
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <returns>Health client proxy of the specified contract T</returns>
        public IClientProxy<T> GetHttpHealthProxy<T>(string targetNode)
        {
            IClientProxy<T> proxy = null;

            proxy = this.proxyManager.GetProxy<T>(HttpHealthAction.GetAction(targetNode));

            return proxy;
        }

        /// <summary>
        /// Gets a streamed based proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <returns>Streamed HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetStreamedProxy<T>(string targetNode)
        {
            return this.GetStreamedProxy<T>(targetNode, true);
        }

        /// <summary>
        /// Gets a streamed based proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <param name="useCache">Intended to provide "reset" behavior.F alse will cause a clean clean independent binding</param>
        /// <returns>Streamed HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetStreamedProxy<T>(string targetNode, bool useCache)
        {
            if (useCache)
            {
                IClientProxy<T> proxy = this.GetChannelFromCache<T>(targetNode, BasicHttpStreamAction.GetAction(targetNode, false));
                return proxy;
            }

            return this.proxyManager.GetProxy<T>(BasicHttpStreamAction.GetAction(targetNode, false));
        }

        /// <summary>
        /// Gets a buffered proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <returns>Buffered HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetBufferedProxy<T>(string targetNode)
        {
            return this.GetBufferedProxy<T>(targetNode, true);
        }

        /// <summary>
        /// Gets a buffered proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <param name="useCache">Intended to provide "reset" behavior.F alse will cause a clean clean independent binding</param>
        /// <returns>Buffered HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetBufferedProxy<T>(string targetNode, bool useCache)
        {
            if (useCache)
            {
                IClientProxy<T> proxy = this.GetChannelFromCache<T>(targetNode, BasicHttpBufferAction.GetAction(targetNode));
                return proxy;
            }

            return this.proxyManager.GetProxy<T>(BasicHttpBufferAction.GetAction(targetNode));
        }

        /// <summary>
        /// Returns an Uri given the specific service contract and targetNode
        /// </summary>
        /// <typeparam name="T">The type of the contract that needs generating the Uri for</typeparam>
        /// <param name="action">The action to build Uri from</param>
        /// <returns>relative path (request address) of requested contract channel</returns>
        public Uri GetProxyUri<T>(IClientAction action)
        {
            var relativeAddress = this.proxyManager.GetRelativeAddressFromFactory(typeof(T));
            var endpointAddress = action.GetEndpointAddress(relativeAddress);
            return endpointAddress.Uri;
        }

        /// <summary>
        /// Gets a long running buffered proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <returns>Buffered HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetLongRunningBufferedProxy<T>(string targetNode)
        {
            return this.GetLongRunningBufferedProxy<T>(targetNode, true);
        }

        /// <summary>
        /// Gets a long running buffered proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <param name="useCache">Intended to provide "reset" behavior.F alse will cause a clean clean independent binding</param>
        /// <returns>Buffered HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetLongRunningBufferedProxy<T>(string targetNode, bool useCache)
        {
            if (useCache)
            {
                IClientProxy<T> proxy = this.GetChannelFromCache<T>(targetNode, BasicHttpLongRunningBufferAction.GetAction(targetNode, false));
                return proxy;
            }

            return this.proxyManager.GetProxy<T>(BasicHttpLongRunningBufferAction.GetAction(targetNode, false));
        }

        /// <summary>
        /// Gets a routed proxy to a service contract S where requests are routed to routerNode, with the eventual goal being the node running service contract T (targetNode)
        /// whether the proxy is bufferred or streamed is determined by the contract S
        /// </summary>
        /// <typeparam name="S">client contract type </typeparam>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="routerNode">The viaNode for the routed channel</param>
        /// <param name="targetNode">The node that the final action will actually occur on</param>
        /// <returns></returns>
        public IClientProxy<T> GetRoutedProxy<S, T>(string routerNode, string targetNode)
        {
            return this.GetRoutedProxy<S, T>(routerNode, targetNode, true);
        }

        /// <summary>
        /// Gets a routed proxy to a service contract S where requests are routed to routerNode, with the eventual goal being the node running service contract T (targetNode)
        /// whether the proxy is bufferred or streamed is determined by the contract S
        /// </summary>
        /// <typeparam name="S">client contract type </typeparam>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="routerNode">The viaNode for the routed channel</param>
        /// <param name="targetNode">The node that the final action will actually occur on</param>
        /// <param name="useCache">Intended to provide "reset" behavior.F alse will cause a clean clean independent binding</param>
        /// <returns></returns>
        public IClientProxy<T> GetRoutedProxy<S, T>(string routerNode, string targetNode, bool useCache)
        {
            if (useCache)
            {
                IClientProxy<T> proxy = this.GetChannelFromCache<S, T>(routerNode + targetNode, RouteAction.GetAction(routerNode, targetNode));
                return proxy;
            }

            return this.proxyManager.GetProxy<S, T>(RouteAction.GetAction(routerNode, targetNode));
        }

        /// <summary>
        /// Gets a fast proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <returns>Fast HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetFastProxy<T>(string targetNode)
        {
            return this.GetFastProxy<T>(targetNode, true);
        }

        /// <summary>
        /// Gets a fast proxy to the service contract that handles HTTP based communication
        /// </summary>
        /// <typeparam name="T">The contract you want a corresponding implementation of</typeparam>
        /// <param name="targetNode">Node/IP address of the host</param>
        /// <param name="useCache">Intended to provide "reset" behavior.F alse will cause a clean clean independent binding</param>
        /// <returns>Fast HTTP client proxy of the specified contract T</returns>
        public IClientProxy<T> GetFastProxy<T>(string targetNode, bool useCache)
        {
            if (useCache)
            {
                IClientProxy<T> proxy = this.GetChannelFromCache<T>(targetNode, BasicHttpFastAction.GetAction(targetNode, false));
                return proxy;
            }

            return this.proxyManager.GetProxy<T>(BasicHttpFastAction.GetAction(targetNode, false));
        }

        /// <summary>
        /// Clear the proxy cache for the provider
        /// </summary>
        public void ClearProxyCache()
        {
            try
            {
                this.rwl.EnterWriteLock();
                foreach (KeyValuePair<string, IClientProxy> keyValuePair in this.channelCache)
                {
                    if (keyValuePair.Value != null)
                    {
                        keyValuePair.Value.Dispose();
                    }
                }

                this.channelCache.Clear();
            }
            finally
            {
                if (this.rwl.IsWriteLockHeld)
                {
                    this.rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Get an existing client proxy from the cache, otherwise request a client proxy 
        /// from the proxy manager and add to cache.  If the channels are faulted, then 
        /// they are closed, disposed, and a new client proxy is put in the cache.
        /// </summary>
        /// <typeparam name="T">Type of client proxy being requested</typeparam>
        /// <param name="keyNode">Node that identifies the key</param>
        /// <param name="clientAction">Client action</param>
        /// <returns>Client proxy for channel factory specified by the channel key</returns>
        private IClientProxy<T> GetChannelFromCache<T>(string keyNode, IClientAction clientAction)
        {
            string channelKey = GetChannelKey<T>(keyNode, clientAction);
            IClientProxy<T> result;

            try
            {
                this.rwl.EnterUpgradeableReadLock();

                if (this.channelCache.ContainsKey(channelKey))
                {
                    IChannel channel = this.channelCache[channelKey].Channel;

                    //If the channel isn't open, close and dispose it, then remove it from cache.
                    if (channel == null || !IsChannelOpen(channel))
                    {
                        this.rwl.EnterWriteLock();
                        this.channelCache[channelKey].Dispose();
                        this.channelCache.Remove(channelKey);

                    }
                }

                if (!this.channelCache.ContainsKey(channelKey))
                {

                    if (!rwl.IsWriteLockHeld)
                    {
                        rwl.EnterWriteLock();
                    }

                    IClientProxy<T> clientProxy = this.proxyManager.GetProxy<T>(clientAction, channelKey);
                    clientProxy.FaultedClientProxy += this.HandleFaultedClientProxy;

                    this.channelCache.Add(channelKey, clientProxy);
                }

                result = (IClientProxy<T>)this.channelCache[channelKey];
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

            return result;
        }

        /// <summary>
        /// Get an existing client proxy from the cache, otherwise request a client proxy 
        /// from the proxy manager and add to cache.  If the channels are faulted, then 
        /// they are closed, disposed, and a new client proxy is put in the cache.
        /// </summary>
        /// <typeparam name="T">Type of client proxy being requested</typeparam>
        /// <param name="keyNode">Node that identifies the key</param>
        /// <param name="clientAction">Client action</param>
        /// <returns>Client proxy for channel factory specified by the channel key</returns>
        private IClientProxy<T> GetChannelFromCache<S, T>(string keyNode, RouteAction clientAction)
        {
            string channelKey = GetChannelKey<T>(keyNode, clientAction) + ":" + typeof(S).Name;
            IClientProxy<T> result;

            try
            {
                this.rwl.EnterUpgradeableReadLock();

                if (this.channelCache.ContainsKey(channelKey))
                {
                    IChannel channel = this.channelCache[channelKey].Channel;

                    //If the channel isn't open, close and dispose it, then remove it from cache.
                    if (channel == null || !IsChannelOpen(channel))
                    {
                        this.rwl.EnterWriteLock();
                        this.channelCache[channelKey].Dispose();
                        this.channelCache.Remove(channelKey);

                    }
                }

                if (!this.channelCache.ContainsKey(channelKey))
                {
                    if (!rwl.IsWriteLockHeld)
                    {
                        rwl.EnterWriteLock();
                    }

                    IClientProxy clientProxy = this.proxyManager.GetProxy<S, T>(clientAction, channelKey);
                    clientProxy.FaultedClientProxy += this.HandleFaultedClientProxy;
                    this.channelCache.Add(channelKey, clientProxy);
                }

                result = (IClientProxy<T>)this.channelCache[channelKey];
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

            return result;
        }

        /// <summary>
        /// Handle faulted channels --dispose and remove from cache.
        /// </summary>
        /// <param name="sender">Faulted client proxy</param>
        /// <param name="e">Empty event args</param>
        private void HandleFaultedClientProxy(object sender, EventArgs e)
        {
            try
            {

                var faultedProxy = (IClientProxy)sender;
                //Clean up faulted channel in cache
                faultedProxy.Dispose();
                rwl.EnterWriteLock();
                this.channelCache.Remove(faultedProxy.ChannelKey);
            }
            finally
            {
                if (rwl.IsWriteLockHeld)
                {
                    rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Generate channel key from the node/action/type w/ no security
        /// </summary>
        /// <typeparam name="T">Contract type</typeparam>
        /// <param name="keyNode">Node to getthe action for</param>
        /// <param name="clientAction">Client action</param>
        /// <returns>Channel key for the specified contract and client action</returns>
        private string GetChannelKey<T>(string keyNode, IClientAction clientAction)
        {
            return keyNode + ":" + clientAction.ClientBinding.BindingName + ":" + typeof(T).Name;
        }

        /// <summary>
        /// Check to see if a channel is open
        /// </summary>
        /// <param name="channel">Channel to check</param>
        /// <returns>True if the channel is open, false otherwise</returns>
        private bool IsChannelOpen(IChannel channel)
        {
            bool isOpen = false;

            if (channel != null && channel.State == System.ServiceModel.CommunicationState.Opened)
            {
                isOpen = true;
            }
            return isOpen;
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
                    if (this.rwl != null)
                    {
                        this.rwl.Dispose();
                        this.rwl = null;
                    }
                    if (this.proxyManager != null)
                    {
                        this.proxyManager.Dispose();
                        this.proxyManager = null;
                    }
                }
                this.disposed = true;
            }
        }

        #endregion
    }
}
