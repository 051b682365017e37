using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    /// <summary>
    /// A NetTcp Stream Binding to be used for client communication.
    /// </summary>
    public class TcpStreamBinding : AbstractClientBinding
    {
        // 6GB streaming
        private static IClientBinding binding = new TcpStreamBinding("tcpstream");

        private TcpStreamBinding(string bindingName)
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
        /// Gets the configuration applicable for the stream tcp binding.
        /// </summary>
        /// <returns>An instance of Binding.</returns>
        public override Binding GetBinding(IProxySecurityHelper securityHelper)
        {
            BinaryMessageEncodingBindingElement messageElement = new BinaryMessageEncodingBindingElement();

            TcpTransportBindingElement transportElement = new TcpTransportBindingElement();
            SslStreamSecurityBindingElement securityElement = securityHelper != null ? securityHelper.CreateSslStreamSecurityBindingElement() : null;

            transportElement.TransferMode = TransferMode.Streamed;
            transportElement.PortSharingEnabled = true;
            transportElement.MaxBufferSize = 655360;
            transportElement.MaxBufferPoolSize = 655360;
            // Increase maximum message size to 6G (6147483647) , otherwise it complains the size of parameter used for setting MaxReceivedMessageSize out of accpetable range(Exceptin) 
            transportElement.MaxReceivedMessageSize = 6147483647;
            transportElement.ConnectionBufferSize = 131072;
            transportElement.MaxOutputDelay = TimeSpan.FromSeconds(30);

            messageElement.ReaderQuotas.MaxArrayLength = 16384;
            messageElement.ReaderQuotas.MaxBytesPerRead = 4096;
            // Default XML DEPTH is 32
            messageElement.ReaderQuotas.MaxDepth = 32;
            messageElement.ReaderQuotas.MaxNameTableCharCount = 16384;
            messageElement.ReaderQuotas.MaxStringContentLength = 30720;

            CustomBinding netTCPBinding;

            if (securityElement != null)
            {
                netTCPBinding = new CustomBinding(securityElement, messageElement, transportElement);
            }
            else 
            {
                netTCPBinding = new CustomBinding(messageElement, transportElement);
            }
            
            netTCPBinding.Name = BindingName;
            netTCPBinding.OpenTimeout = TimeSpan.FromSeconds(60);
            netTCPBinding.CloseTimeout = TimeSpan.FromSeconds(60);
            netTCPBinding.SendTimeout = TimeSpan.FromHours(9);
            netTCPBinding.ReceiveTimeout = TimeSpan.FromMinutes(10);

            return netTCPBinding;
        }
    }
}
