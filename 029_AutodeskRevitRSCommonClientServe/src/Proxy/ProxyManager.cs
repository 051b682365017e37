/*
 * Maps each service contract type to a ClientProxyFactory built once in the constructor, then
 * resolves proxy requests by contract type and hands them to that factory. The constructor fills
 * the map under a write lock. Every lookup (GetProxy overloads and GetRelativeAddressFromFactory)
 * goes through GetClientProxyFactory under a read lock. Disposal tears down every factory and the
 * lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    public class ProxyManager : IProxyManager
    {
        /// <summary>
        /// Keyed by the contract type T that callers request; only the constructor adds entries,
        /// and Dispose sets the map to null.
        /// </summary>
        private Dictionary<Type , IClientProxyFactory> proxyFactoryCache;

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();

        public ProxyManager(List<string> serviceContracts)
        {
            // These ServicePointManager settings are process-wide, so they affect every HTTP
            // connection in the application, not just these proxies.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.UseNagleAlgorithm = false;
            
            try
            {
                Log.Info("Initializing Proxy Manager");
                this.rwl.EnterWriteLock();

                proxyFactoryCache = new Dictionary<Type, IClientProxyFactory>();
                foreach (string contract in serviceContracts)
                {
                    // Each entry is an assembly-qualified type name, such as the one
                    // ProxyProvider.Instance supplies.
                    Type contractType = Type.GetType(contract);

                    //The relative address is always the class name minus the 'I'
                    string baseProxyAddress = contractType.Name.Substring(1);             
                    // Substring(1) drops the first character of the type name, so IModelService
                    // gives the relative address "/ModelService2015/ModelService.svc/". Listing
                    // the same contract twice makes Dictionary.Add throw.
                    proxyFactoryCache.Add(contractType, new ClientProxyFactory(this, "/" + baseProxyAddress + "2015/" + baseProxyAddress + ".svc/"));
                }
            }
            finally
            {
                // The exit is guarded because EnterWriteLock may have thrown before the lock was
                // taken.
                if (this.rwl.IsWriteLockHeld)
                {
                    this.rwl.ExitWriteLock();
                }
            }
        }
        
        /// <summary>
        /// Routed proxies use this to build the via address from contract S's relative address.
        /// </summary>
        public string GetRelativeAddressFromFactory(Type t)
        {
            IClientProxyFactory clientProxyFactory = this.GetClientProxyFactory(t);
            return clientProxyFactory.RelativeAddress;
        }

        public IClientProxy<T> GetProxy<T>(IClientAction clientAction, string channelKey)
        {
            IClientProxy<T> proxy = this.GetProxy<T>(clientAction);
            if (proxy != null)
            {
                // ProxyProvider later reads ChannelKey to remove a faulted proxy from its channel
                // cache.
                proxy.ChannelKey = channelKey;
            }

            return proxy;
        }

        public IClientProxy<T> GetProxy<T>(IClientAction clientAction)
        {
            Type type = typeof(T);
            IClientProxyFactory clientProxyFactory = this.GetClientProxyFactory(type);

            return clientProxyFactory.GetProxy<T>(clientAction);
        }

        public IClientProxy<T> GetProxy<S, T>(IClientAction clientAction, string channelKey)
        {
            IClientProxy<T> proxy = this.GetProxy<S, T>(clientAction);
            if (proxy != null)
            {
                proxy.ChannelKey = channelKey;
            }
            return proxy;
        }

        public IClientProxy<T> GetProxy<S,T>(IClientAction clientAction)
        {
            Type type = typeof(T);
            // The factory is chosen by T; S only decides which relative address the factory uses
            // for the via URI.
            IClientProxyFactory clientProxyFactory = this.GetClientProxyFactory(type);

            return clientProxyFactory.GetProxy<S,T>(clientAction);
        }

        public IClientProxyFactory GetClientProxyFactory(Type t)
        {
            IClientProxyFactory clientProxyFactory;
            try
            {
                this.rwl.EnterReadLock();
                if (!this.proxyFactoryCache.TryGetValue(t, out clientProxyFactory))
                {
                    // An unregistered contract type fails here, so the factory's GetProxy is never
                    // reached.
                    throw new ProxyGenerationException("Could not locate a client proxy factory of type " + t.FullName);
                }
            }
            finally
            {
                if (this.rwl.IsReadLockHeld)
                {
                    this.rwl.ExitReadLock();
                }
            }


            return clientProxyFactory;
        }

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null checks on both fields make a second Dispose call a no-op.
                if (this.proxyFactoryCache != null)
                {
                    foreach (var factoryKeyValuePair in this.proxyFactoryCache)
                    {
                        IClientProxyFactory proxyFactory = factoryKeyValuePair.Value;

                        if (proxyFactory != null)
                        {
                            proxyFactory.Dispose();
                            proxyFactory = null;
                        }
                    }
                    this.proxyFactoryCache = null;
                }

                if (this.rwl != null)
                {
                    this.rwl.Dispose();
                    this.rwl = null;
                }
            }
        }

        #endregion
    }
}
