namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Concrete class to encapsulate specific encrypted security behavior
    /// </summary>
    public class SecureProxySecurityHelper : BaseProxySecurityHelper
    {
        /// <summary>
        /// Initializes a new instance of the SecureProxySecurityHelper class.
        /// </summary>
        public SecureProxySecurityHelper()
        {
            this.Secure = true;
        }

        /// <summary>
        /// Security mode for BasicHttpBinding.
        /// Uses Transport level and no client credentials
        /// </summary>
        /// <returns>transport security type</returns>
        public override BasicHttpSecurity GetSecurityModeForBasicHttpBinding()
        {
            return new BasicHttpSecurity()
            {
                Transport = {
            ProxyCredentialType = HttpProxyCredentialType.None, 
            ClientCredentialType = HttpClientCredentialType.None 
        }, 
                Mode = BasicHttpSecurityMode.Transport
            };
        }

        /// <summary>
        /// Security mode for NetTcpBinding.
        /// Uses Transport level and no client credentials
        /// </summary>
        /// <returns>net tcp security type</returns>
        public override NetTcpSecurity GetSecurityModeForNetTcpBinding()
        {
            return new NetTcpSecurity()
            {
                Transport =
        {
            ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign,
            ClientCredentialType = TcpClientCredentialType.None
        },
                Mode = SecurityMode.Transport
            };
        }

        /// <summary>
        /// public override void CustomizeChannelFactoryForSecurity
        /// </summary>
        /// <typeparam name="T">T Type</typeparam>
        /// <param name="channelFactory">Channel Factory</param>
        public override void CustomizeChannelFactoryForSecurity<T>(ChannelFactory<T> channelFactory)
        {
            // No need to customize channel factory for current implementation
        }

        /// <summary>
        /// Creates the SSLStream Element
        /// </summary>
        /// <returns>
        /// SslStreamSecurityBindingElement
        /// </returns>
        public override SslStreamSecurityBindingElement CreateSslStreamSecurityBindingElement()
        {
            return new SslStreamSecurityBindingElement()
            {
                RequireClientCertificate = false
            };
        }
    }
}
