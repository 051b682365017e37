using System;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
   /// <summary>
   /// Defines how to create client proxy to WCF client. 
   /// </summary>
   public interface IProxyManager : IDisposable
   {
      /// <summary>
      /// Relative address to WCF service interface is defined in settings of the proxy configuration.
      /// </summary>
      string GetRelativeAddressFromFactory(Type t);

      /// <summary>
      /// Creates, opens and returns an IClientProxy(T) instance to communicate with a WCF service endpoint 
      /// based on the client action configuration that is defined in a known settings.
      /// </summary>
      /// <typeparam name="T">T should be an interface of service async interface.</typeparam>
      /// <param name="clientAction">The clientAction for configuring client connection.</param>
      /// <returns>An instance of type IClientProxy(T) or null if there is no valid configuration.</returns>
      IClientProxy<T> GetProxy<T>(IClientAction clientAction);

      /// <summary>
      /// Creates, opens and returns an IClientProxy(T) instance to communicate with a WCF service endpoint 
      /// based on the client action configuration that is defined in a known settings and given channel key.
      /// </summary>
      /// <param name="clientAction">The clientAction for configuring client connection.</param>
      /// <returns>An instance of type IClientProxy(T) or null if there is no valid configuration.</returns>
      IClientProxy<T> GetProxy<T>(IClientAction clientAction, string channelKey);

      /// <summary>
      /// Creates, opens and returns an IClientProxy(T) instance to communicate with a WCF service endpoint 
      /// based on the client action configuration that is defined in a known settings.
      /// </summary>
      /// <typeparam name="S">Implet interface type</typeparam>
      /// <typeparam name="T">Async interface type</typeparam>
      /// <param name="clientAction">The clientAction for configuring client connection.</param>
      /// <returns>An instance of type IClientProxy(T) or null if there is no valid configuration.</returns>
      IClientProxy<T> GetProxy<S, T>(IClientAction clientAction);

      /// <summary>
      /// Creates, opens and returns an IClientProxy(T) instance to communicate with a WCF service endpoint 
      /// based on the client action configuration that is defined in a known settings and given channel key.
      /// </summary>
      /// <typeparam name="S">Implet interface type</typeparam>
      /// <typeparam name="T">Async interface type</typeparam>
      /// <param name="clientAction">The clientAction for configuring client connection.</param>
      /// <param name="channelKey">Provide channel key to distinguish connection to same WCF service.</param>
      /// <returns>An instance of type IClientProxy(T) or null if there is no valid configuration.</returns>
      IClientProxy<T> GetProxy<S, T>(IClientAction clientAction, string channelKey);

       /// <summary>
       /// Returns IClientProxyFactory instance to create client proxy
       /// </summary>
       IClientProxyFactory GetClientProxyFactory(Type t);
   }
}
