using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// ReadAllPermissionsUpdatesRequestMessage.
    /// </summary>
    [MessageContract(WrapperName = "ReadAllPermissionsUpdatesRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class ReadAllPermissionsUpdatesRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// The latest transaction ID the client already knows.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public PermissionsTransactionId LocalTransId { get; set; }

        /// <summary>
        /// The local model version of the checkout elements request.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelVersion LocalModelVersion { get; set; }

        /// <summary>
        /// A flag informing whether to wait for a complete permission update.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public bool NoWaitOnContention { get; set; }
    }
}
