/*
 * Client message inspector that writes the HTTP Authorization header on outgoing requests from a
 * process-wide static value.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Net;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class AuthHeaderInserter : IClientMessageInspector
    {
        /// <summary>
        /// Shared by all instances and channels; while it is null, requests are sent without an
        /// Authorization header.
        /// </summary>
        public static string OAuthHeader { get; set; }

        public AuthHeaderInserter()
        {
        }

        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (OAuthHeader == null)
                return null;

            HttpRequestMessageProperty httpRequestMessage = null;
            var httpRequestMessageName = HttpRequestMessageProperty.Name;
            // Reuses an HTTP request property already attached to the message, so headers set
            // elsewhere are kept, and creates one only when it is missing.
            if (request.Properties.ContainsKey(httpRequestMessageName))
                httpRequestMessage = request.Properties[httpRequestMessageName] as HttpRequestMessageProperty;

            if (httpRequestMessage == null)
            {
                httpRequestMessage = new HttpRequestMessageProperty();
                request.Properties.Add(httpRequestMessageName, httpRequestMessage);
            }

            httpRequestMessage.Headers[HttpRequestHeader.Authorization] = OAuthHeader;
            // No correlation state is needed, so AfterReceiveReply receives null and does nothing.
            return null;
        }

        #endregion
    }
}
