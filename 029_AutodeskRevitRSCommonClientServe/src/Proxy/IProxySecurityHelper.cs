using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// The generic security helper for client proxy.
    /// </summary>
    public interface IProxySecurityHelper
    {
        /// <summary>
        /// The definition of how to customize channel factory for security scenario.
        /// </summary>
        /// <typeparam name="T">A per call async WCF service contract interface</typeparam>
        /// <param name="channelFactory">Current client proxy channel factory.</param>
        void CustomizeChannelFactoryForSecurity<T>(ChannelFactory<T> channelFactory);

        /// <summary>
        /// Obtains a security configuration for "net.tcp://".
        /// </summary>
        NetTcpSecurity GetSecurityModeForNetTcpBinding();

        /// <summary>
        /// Obtains a SslStreamSecurityBindingElement for custom binding
        /// </summary>
        SslStreamSecurityBindingElement CreateSslStreamSecurityBindingElement();


        /// <summary>
        /// Obtains a security configuration for "http://".
        /// </summary>
        BasicHttpSecurity GetSecurityModeForBasicHttpBinding();
    }
}
