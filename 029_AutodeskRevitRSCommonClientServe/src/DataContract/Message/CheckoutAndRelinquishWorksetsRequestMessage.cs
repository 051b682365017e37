using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CheckoutAndRelinquishWorksetsRequestMessage.
    /// </summary>
    [MessageContract(WrapperName = "CheckoutAndRelinquishWorksetsRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CheckoutAndRelinquishWorksetsRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// The local model version of the checkout elements request.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelVersion LocalModelVersion { get; set; }

        /// <summary>
        /// The latest transaction ID the client already knows.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public PermissionsTransactionId BasePermTransactionId { get; set; }

        /// <summary>
        /// The Request worksets relinquish/checkout.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public CheckoutAndRelinquishWorksetsData WorksetsData { get; set; }

    }
}
