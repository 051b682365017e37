using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// This object contains the request message to relinquish checked-out elements encapsulated in a 
    /// RelinquishPermissionsOperationData.
    /// </summary>
    [MessageContract(WrapperName = "RelinquishPermissionsRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class RelinquishPermissionsRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// The local model version of the relinquish request.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelVersion LocalModelVersion { get; set; }

        /// <summary>
        /// The latest transaction ID the client already knows.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public PermissionsTransactionId BasePermTransactionId { get; set; }

        /// <summary>
        /// Relinquish Permissions Operation Data.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public RelinquishPermissionsOperationData RelinquishPermissionsData { get; set; }
    }
}
