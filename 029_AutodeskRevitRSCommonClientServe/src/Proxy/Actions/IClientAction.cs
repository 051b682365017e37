using System.ServiceModel;
using System.ServiceModel.Channels;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    /// <summary>
    /// It defines how a client action is described.
    /// It includes three parts: action name, bindings and specifications.
    /// </summary>
    public interface IClientAction
    {
        /// <summary>
        /// An action name is the language agnostic description of what a service provides.
        /// </summary>
        string ActionName { get; }

        /// <summary>
        /// The specified scheme used for accessing endpoint in each defined client action.
        /// </summary>
        string Scheme { get; }

        /// <summary>
        /// The client binding which describes what client proxy use to access endpoints in "net.tcp://" or "http://".
        /// </summary>
        IClientBinding ClientBinding { get; }

        /// <summary>
        /// Obtains the endpoint string node specified for in the action.
        /// </summary>
        /// <returns>A string to describe a WCF service endpoint.</returns>
        string GetNode(BaseClientAction.NodeType nodeType);

        /// <summary>
        /// Check if client action contains "via" and it MUST contains "via".
        /// </summary>
        bool HasViaNode();

        /// <summary>
        /// Returns endpoint address based on Scheme and node.
        /// </summary>
        EndpointAddress GetEndpointAddress(string relativeAddress);

        /// <summary>
        /// Customize channel factory for security concerns "net.tcp" and "http".
        /// </summary>
        /// <typeparam name="T">T must be a per call async WCF service contract interface.</typeparam>
        /// <param name="channelFactory">Current client proxy channel factory.</param>
        void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory);

        /// <summary>
        /// Create a security helper for current client action.
        /// </summary>
        /// <returns>Client action specialized security helper.</returns>
        IProxySecurityHelper CreateSecurityHelper();
    }
}
