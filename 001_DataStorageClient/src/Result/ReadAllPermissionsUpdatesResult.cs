/*
 * Pairs the permissions updates read back with the latest permissions transaction id.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace DataStorageClient.Result
{
    public class ReadAllPermissionsUpdatesResult
    {
        public PermissionsUpdates PermissionsUpdates { get; set; }

        public PermissionsTransactionId LatestTransId { get; set; }
    }
}
