using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    public class BaseProxySecurityHelper : IProxySecurityHelper
    {
        /// <summary>
        /// By default production systems should have secure communication (false in Beta). This is
        /// because by default the device/user does not have a certificate and causes a communication exception.
        /// 
        /// To Remedy this security break the proxy security set up by either overriding this method or by 
        /// setting this property to false.
        /// </summary>
        public bool Secure { get; protected set; }

        public BaseProxySecurityHelper()
        {
            Secure = false;
        }

        /// <summary>
        /// If a proxy should not be secure this method should be overridden to prevent this.
        /// </summary>
        /// <param name="channelFactory">The channel factory to customize.</param>
        public virtual void CustomizeChannelFactoryForSecurity<T>(ChannelFactory<T> channelFactory)
        {
        }

        public virtual BasicHttpSecurity GetSecurityModeForBasicHttpBinding()
        {
            BasicHttpSecurity securityMode = new BasicHttpSecurity();
            securityMode.Mode = BasicHttpSecurityMode.None;
            return securityMode;
        }

        public virtual NetTcpSecurity GetSecurityModeForNetTcpBinding()
        {
            NetTcpSecurity securityMode = new NetTcpSecurity();
            securityMode.Mode = SecurityMode.None;
            return securityMode;
        }

        public virtual SslStreamSecurityBindingElement CreateSslStreamSecurityBindingElement()
        {
            return null;
        }
    }
}
