/*
 * Endpoint behavior that, when applied to a client, registers the message inspector it was built
 * with; its binding, service-side and validation hooks do nothing.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    class AuthHeaderBehavior : IEndpointBehavior
    {
        public IClientMessageInspector MsgInspector { get; private set; }

        public AuthHeaderBehavior(IClientMessageInspector msgInspector = null)
        {
            MsgInspector = msgInspector;
        }

        #region IEndpointBehavior Members

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Adds the inspector to the client runtime, so it runs on outgoing messages of
            // channels built from this endpoint.
            clientRuntime.MessageInspectors.Add(this.MsgInspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion
    }
}
