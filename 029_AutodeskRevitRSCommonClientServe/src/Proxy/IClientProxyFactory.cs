using System;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// This interface defines factory to create client proxy.
    /// </summary>
    public interface IClientProxyFactory : IDisposable
    {
        /// <summary>
        /// Return relative address registered to proxy factory.
        /// </summary>
        string RelativeAddress { get; }

        /// <summary>
        /// Create a new ClientProxy by the clientAction configuration.
        /// The returned client should be disposed properly to avoid handle leaks and resource busy issues.
        /// It's recommended that clients should use using statement to create their proxies.
        /// </summary>
        /// <typeparam name="T">T should be a per call async WCF service interface.</typeparam>
        /// <param name="clientAction">The client action configuration.</param>
        /// <returns>An IClientProxy should not be null.</returns>
        IClientProxy<T> GetProxy<T>(IClientAction clientAction);

        /// <summary>
        /// Creates, opens and returns an IClientProxy(T) instance to communicate with a WCF service endpoint 
        /// based on the client action configuration that is defined in a known settings.
        /// The returned client should be disposed properly to avoid handle leaks and resource busy issues.
        /// It's recommended that clients should use using statement to create their proxies.
        /// </summary>
        /// <typeparam name="S">Implet interface type</typeparam>
        /// <typeparam name="T">Async interface type</typeparam>
        /// <param name="clientAction">The clientAction for configuring client connection.</param>
        /// <returns>An instance of type IClientProxy(T) or null if there is no valid configuration.</returns>
        IClientProxy<T> GetProxy<S, T>(IClientAction clientAction);
    }
}
