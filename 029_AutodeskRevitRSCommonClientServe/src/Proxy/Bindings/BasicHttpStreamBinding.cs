using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    /// <summary>
    /// A Stream HTTP Binding to be used for client communication.
    /// </summary>
    public class BasicHttpStreamBinding : AbstractClientBinding
    {
        // 6GB streaming
        private static IClientBinding binding = new BasicHttpStreamBinding("basichttpstream");

        private BasicHttpStreamBinding(string bindingName)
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
            basicbinding.TransferMode = TransferMode.Streamed;
            basicbinding.MaxBufferSize = 655360;
            basicbinding.MaxBufferPoolSize = 655360;
            // Increase maximum message size to 6G (6147483647) , otherwise it complains the size of parameter used for setting MaxReceivedMessageSize out of accpetable range(Exceptin) 
            basicbinding.MaxReceivedMessageSize = 6147483647;
            basicbinding.ReaderQuotas.MaxArrayLength = 16384;
            basicbinding.ReaderQuotas.MaxBytesPerRead = 4096;
            // Default XML DEPTH is 32
            basicbinding.ReaderQuotas.MaxDepth = 32;
            basicbinding.ReaderQuotas.MaxNameTableCharCount = 16384;
            basicbinding.ReaderQuotas.MaxStringContentLength = 30720;
            basicbinding.OpenTimeout = TimeSpan.FromSeconds(60);
            basicbinding.CloseTimeout = TimeSpan.FromSeconds(60);
            basicbinding.SendTimeout = TimeSpan.FromHours(9);
            basicbinding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            return basicbinding;
        }
    }
}
