/*
 * Base for the named client binding configurations. Subclasses build a binding in GetBinding, and
 * the helpers here create HTTP or TCP bindings carrying the stored name and the security mode
 * taken from a security helper.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    public abstract class AbstractClientBinding : IClientBinding
    {
        private string bindingName;
        
        public string BindingName
        {
            get { return bindingName; }
            set { bindingName = value; }
        }

        /// <summary>
        /// A null helper falls back to a new BaseProxySecurityHelper, whose security mode is None.
        /// </summary>
        protected NetTcpBinding CreateNetTcpBinding(IProxySecurityHelper securityHelper)
        {
            return new NetTcpBinding
            {
                Name = BindingName,
                Security = (securityHelper ?? new BaseProxySecurityHelper()).GetSecurityModeForNetTcpBinding()
            };
        }

        protected BasicHttpBinding CreateBasicHttpBinding(IProxySecurityHelper securityHelper)
        {
            return new BasicHttpBinding
            {
                Security = (securityHelper ?? new BaseProxySecurityHelper()).GetSecurityModeForBasicHttpBinding(),
                Name = BindingName
            };
        }

        public abstract Binding GetBinding(IProxySecurityHelper securityHelper);
    }
}
