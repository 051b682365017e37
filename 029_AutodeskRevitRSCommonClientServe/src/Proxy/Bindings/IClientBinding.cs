using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    /// <summary>
    /// It defines the configuration for accessing endpoints in "net.tcp://" or "http://"
    /// The client binding specifies a WCF binding to communicate with a WCF service endpoint based on a specific binding.
    /// </summary>
    public interface IClientBinding
    {
        /// <summary>
        /// Provides identification to a specified WCF client endpoint.
        /// </summary>
        string BindingName { get; set; }

        /// <summary>
        /// Obtain WCF binding instance corresponding to client binding configuration. Those following legacy proxy actions should use CreateBinding(null)
        /// </summary>
        /// <param name="securityHelper">security helper that is created in CreateSecurityHelper() of the client action. It be NULL if it's not supported.</param>
        /// <returns>WCF binding</returns>
        Binding GetBinding(IProxySecurityHelper securityHelper);
    }
}
