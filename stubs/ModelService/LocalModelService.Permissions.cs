// Stand-in for the model storage service: the permission (worksharing) operations. They answer with the
// contract's ServiceFault until given bodies; the permission records of a model are to be kept in its
// folder (StoredModel.Folder) through part 029's PermissionSource.FileSource stores.
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;

namespace LocalModelServer
{
    public partial class LocalModelService
    {
        public ReadAllPermissionsUpdatesResponseMessage ReadAllPermissionsUpdates_Stream(ReadAllPermissionsUpdatesRequestMessage requestMessage) { throw NotServed(); }
        public CheckoutElementsResponseMessage CheckoutElements(CheckoutElementsRequestMessage requestMessage) { throw NotServed(); }
        public PermissionsUpdatesResponseMessage RelinquishPermissions(RelinquishPermissionsRequestMessage requestMessage) { throw NotServed(); }
        public ForceRelinquishExceptPermissionsResponseMessage ForceRelinquishExceptPermissions(ForceRelinquishExceptPermissionsRequestMessage requestMessage) { throw NotServed(); }
        public CheckoutAndRelinquishWorksetsResponseMessage CheckoutAndRelinquishWorksets(CheckoutAndRelinquishWorksetsRequestMessage requestMessage) { throw NotServed(); }
        public GrantDenyRetractEditingRequestsResponseMessage GrantDenyRetractEditingRequests(GrantDenyRetractEditingRequestsRequestMessage requestMessage) { throw NotServed(); }
    }
}
