/*
 * Builds a buffered custom TCP binding for calls that may run long, with a send timeout of 30
 * minutes while message size caps stay at 6.25 MiB. It combines binary encoding, TCP transport
 * and, when the security helper supplies one, an SSL stream element. One shared instance is
 * exposed, and every GetBinding call makes fresh elements and a fresh binding.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings
{
    /// <summary>
    /// A NetTcp Buffered Binding to be used for long running client communication.
    /// </summary>
    public class TcpLongRunningBufferBinding : AbstractClientBinding
    {
        /// <summary>
        /// Shared instance set at type initialization, whose only state is the binding name.
        /// </summary>
        private static IClientBinding binding = new TcpLongRunningBufferBinding("tcplongrunningbuffer");

        private TcpLongRunningBufferBinding(string bindingName)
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
        /// Gets the configuration applicable for the buffer tcp binding.
        /// </summary>
        /// <returns>An instance of Binding.</returns>
        public override Binding GetBinding(IProxySecurityHelper securityHelper)
        {
            BinaryMessageEncodingBindingElement messageElement = new BinaryMessageEncodingBindingElement();

            TcpTransportBindingElement transportElement = new TcpTransportBindingElement();
            // A null helper, or a helper returning null, leaves out the SSL element and selects
            // the two-element binding below.
            SslStreamSecurityBindingElement securityElement = securityHelper != null ? securityHelper.CreateSslStreamSecurityBindingElement() : null;

            transportElement.TransferMode = TransferMode.Buffered;
            transportElement.PortSharingEnabled = true;
            transportElement.MaxBufferSize = 6553600;
            transportElement.MaxBufferPoolSize = 6553600;
            transportElement.MaxReceivedMessageSize = 6553600;
            transportElement.ConnectionBufferSize = 131072;
            transportElement.MaxOutputDelay = TimeSpan.FromSeconds(30);

            // Reader quotas bound a decoded message: 16384 array items, 30720-character strings,
            // 4096 bytes per read and a nesting depth of 32.
            messageElement.ReaderQuotas.MaxArrayLength = 16384;
            messageElement.ReaderQuotas.MaxBytesPerRead = 4096;
            messageElement.ReaderQuotas.MaxDepth = 32;
            messageElement.ReaderQuotas.MaxNameTableCharCount = 16384;
            messageElement.ReaderQuotas.MaxStringContentLength = 30720;

            CustomBinding netTCPBinding;

            // With security present the stack is SSL, then encoder, then transport, and the
            // transport element must be last.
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
            // The client's send timeout spans request and reply, so one call may take up to 30
            // minutes before timing out.
            netTCPBinding.SendTimeout = TimeSpan.FromMinutes(30);
            netTCPBinding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            return netTCPBinding;
        }
    }
}
