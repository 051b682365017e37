using System.IO;
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CheckoutElementsRequestMessage.
    /// </summary>
    [MessageContract(WrapperName = "CheckoutElementsRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CheckoutElementsRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// The latest transaction ID the client already knows.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public PermissionsTransactionId BasePermTransactionId { get; set; }

        /// <summary>
        /// The ElementId's to process (checkout or release depending on the checkoutRequest flag).
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream ToCheckoutElementsData { get; set; }

        /// <summary>
        /// The operation to perform, "checkout" or "release".
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public bool PreCheckout { get; set; }

        /// <summary>
        /// Relinquish or Reserve.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public bool PlaceRequest { get; set; }

        /// <summary>
        /// The local model version of the checkout elements request.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelVersion LocalModelVersion { get; set; }
    }
}
