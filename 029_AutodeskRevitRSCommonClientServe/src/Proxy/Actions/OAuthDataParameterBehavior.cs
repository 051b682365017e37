/*
 * Attaches one parameter inspector to every client operation of a WCF endpoint, so that it runs
 * before each outgoing call. Before a call, the inspector walks the call's arguments. When it
 * finds a ServiceSessionToken, either passed directly or carried as the SessionToken of one of
 * three request message types, it hands that token to a private helper. Only the client side is
 * touched, and the binding, dispatch and validation hooks are left empty. The behavior must be on
 * the endpoint before its channel factory builds the client runtime, because that is when
 * ApplyClientBehavior runs.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    /// <summary>
    /// Client-only endpoint behavior whose sole job is wiring the given inspector into each
    /// operation.
    /// </summary>
    internal class OAuthDataParameterBehavior : IEndpointBehavior
    {
        /// <summary>
        /// One instance is shared by all operations of the endpoint, so it sees calls from all of
        /// them, possibly at the same time.
        /// </summary>
        private IParameterInspector paramInspector;
        public OAuthDataParameterBehavior(IParameterInspector paramInspector)
        {
            // A null inspector is refused here rather than later, when it would be added to each
            // operation's inspector list.
            if (paramInspector == null)
            {
                throw new ArgumentNullException();
            }
            this.paramInspector = paramInspector;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Covers every operation of the contract, and the same inspector instance is appended
            // to each operation's list.
            foreach (ClientOperation op in clientRuntime.Operations)
            {
                op.ParameterInspectors.Add(paramInspector);
            }
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }
    }

    /// <summary>
    /// This class is used to intercept service messages.
    /// </summary>
    public class OAuthDataParameterInspector : IParameterInspector
    {
        /// <summary>
        /// When a service operation finishes, this method is called.
        /// </summary>
        /// <param name="operationName">The operation name.</param>
        /// <param name="outputs">The out parameters.</param>
        /// <param name="returnValue">The return value.</param>
        /// <param name="correlationState">The correlation state.</param>
        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {

        }

        /// <summary>
        /// When an service operation is called, this method is called.
        /// </summary>
        /// <param name="operationName">The operation name.</param>
        /// <param name="inputs">The input parameters.</param>
        /// <returns>The custom object which would be returned in AfterCall</returns>
        public object BeforeCall(string operationName, object[] inputs)
        {
            if (inputs != null)
            {
                // Each argument is checked against the types in turn, with a direct token matched
                // first, and an argument of any other type is passed over.
                foreach (object input in inputs)
                {
                    if (input is ServiceSessionToken)
                    {
                        ServiceSessionToken serviceSessionToken = input as ServiceSessionToken;
                        removeSensitiveData(ref serviceSessionToken);
                    }
                    else if (input is SessionTokenRequestMessage)
                    {
                        SessionTokenRequestMessage sessionTokenRequestMessage = input as SessionTokenRequestMessage;
                        // The nested token is read without a null check, so the helper may receive
                        // null when the message carries no token.
                        ServiceSessionToken serviceSessionToken = sessionTokenRequestMessage.SessionToken;
                        removeSensitiveData(ref serviceSessionToken);
                    }
                    else if (input is ModelSessionTokenRequestMessage)
                    {
                        ModelSessionTokenRequestMessage modelSessionTokenRequestMessage = input as ModelSessionTokenRequestMessage;
                        ServiceSessionToken serviceSessionToken = modelSessionTokenRequestMessage.SessionToken;
                        removeSensitiveData(ref serviceSessionToken);
                    }
                    else if (input is Autodesk.Revit.RS.Common.ClientServer.DataContract.Message.SynchronousFileUploadRequestMessage)
                    {
                        Autodesk.Revit.RS.Common.ClientServer.DataContract.Message.SynchronousFileUploadRequestMessage synchronousFileUploadRequestMessage = input as Autodesk.Revit.RS.Common.ClientServer.DataContract.Message.SynchronousFileUploadRequestMessage;
                        ServiceSessionToken serviceSessionToken = synchronousFileUploadRequestMessage.SessionToken;
                        removeSensitiveData(ref serviceSessionToken);
                    }
                }
            }
            // No correlation state is needed, so AfterCall receives null.
            return null;
        }

        /// <summary>
        /// Called once for each token found by BeforeCall, one argument at a time.
        /// </summary>
        private void removeSensitiveData(ref ServiceSessionToken token)
        {

        }
    }
}
