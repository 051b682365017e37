using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    /// <summary>
    /// Buffered binding to be used for long running client communication.
    /// HTTP binding is preferred for wide area network communication.
    /// </summary>
    public class BasicHttpLongRunningBufferBinding : AbstractClientBinding
    {
        private static IClientBinding binding = new BasicHttpLongRunningBufferBinding("basichttplongrunningbuffer");

        private BasicHttpLongRunningBufferBinding(string bindingName)
        {
            BindingName = bindingName;
        }

        public static IClientBinding Binding
        {
            get
            {
                return binding;
            }
        }

        /// <summary>
        /// Gets the configuration applicable for the normal binding.
        /// </summary>
        /// <returns>An instance of Binding.</returns>
        public override Binding GetBinding(IProxySecurityHelper securityHelper)
        {
            BasicHttpBinding basicbinding = CreateBasicHttpBinding(securityHelper);
            basicbinding.TransferMode = TransferMode.Buffered;
            basicbinding.MaxBufferSize = 6553600;
            basicbinding.MaxBufferPoolSize = 6553600;
            basicbinding.MaxReceivedMessageSize = 6553600;
            basicbinding.ReaderQuotas.MaxArrayLength = 16384;
            basicbinding.ReaderQuotas.MaxBytesPerRead = 4096;
            // Default XML DEPTH is 32
            basicbinding.ReaderQuotas.MaxDepth = 32;
            basicbinding.ReaderQuotas.MaxNameTableCharCount = 16384;
            basicbinding.ReaderQuotas.MaxStringContentLength = 30720;
            basicbinding.OpenTimeout = TimeSpan.FromSeconds(60);
            basicbinding.CloseTimeout = TimeSpan.FromSeconds(60);
            basicbinding.SendTimeout = TimeSpan.FromMinutes(30);
            basicbinding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            return basicbinding;
        }
    }
}
