using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// ReadAllPermissionsUpdatesResponseMessage.
    /// </summary>
    [MessageContract(WrapperName = "ReadAllPermissionsUpdatesResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class ReadAllPermissionsUpdatesResponseMessage : PermissionsUpdatesResponseMessage
    {
        /// <summary>
        /// The current last transaction committed.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public PermissionsTransactionId LatestTransId { get; set; }

    }
}
