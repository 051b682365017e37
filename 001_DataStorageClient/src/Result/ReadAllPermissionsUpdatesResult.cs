using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.History;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Locking;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Model;

namespace DataStorageClient.Result
{
    public class ReadAllPermissionsUpdatesResult
    {
        public PermissionsUpdatesExt PermissionsUpdates { get; set; }

        public PermissionsTransactionId LatestTransId { get; set; }
    }
}
