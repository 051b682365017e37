using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// This class describes operations user wants to perform.
    /// It is used by the client to ask server to perform operations batch.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "PermissionsOperationReqs")]
    public class PermissionsOperationReqs
    {
        /// <summary>
        /// Elements snapshots to borrow.
        /// </summary>
        [DataMember(Name = "ElementsToBorrow")]
        ICollection<KingElementSnapshot> mElementsToBorrow;
        /// <summary>
        /// Elements snapshots to release themself from the server.
        /// </summary>
        [DataMember(Name = "ElementsToSelfBorrow")]
        ICollection<KingElementSnapshot> mElementsToSelfBorrow;
        /// <summary>
        /// Elements snapshots to release.
        /// </summary>
        [DataMember(Name = "ElementsToRelinquish")]
        ICollection<KingElementSnapshot> mElementsToRelinquish;
        /// <summary>
        /// Worksets to acquire.
        /// </summary>
        [DataMember(Name = "WorksetsToAcquire")]
        ICollection<WorksetPermissionId> mWorksetsToAcquire;
        /// <summary>
        /// Worksets to relinquish.
        /// </summary>
        [DataMember(Name = "WorksetsToRelinquish")]
        ICollection<WorksetPermissionId> mWorksetsToRelinquish;
        /// <summary>
        /// Requests to grant.
        /// </summary>
        [DataMember(Name = "RequestsToGrant")]
        IList<GrantOrDenyRequest> mRequestsToGrant;
        /// <summary>
        /// Requests to deny.
        /// </summary>
        [DataMember(Name = "RequestsToDeny")]
        IList<GrantOrDenyRequest> mRequestsToDeny;
        /// <summary>
        /// Indicator if to place permissions request in this operational batch.
        /// </summary>
        [DataMember(Name = "ToPlaceRequest")]
        Boolean mToPlaceRequest;
        /// <summary>
        /// Indicator if the client requests removal of all permissions owned by this user. This includes any elements and/or worksets. If this is set to true operation will ignore any other things submitted in this batch.
        /// </summary>
        [DataMember(Name = "ToRemoveAllPermissions")]
        Boolean mToRemoveAllPermissions;
        /// <summary>
        /// Number of users in UserTable.
        /// </summary>
        [DataMember(Name = "UserCount")]
        Int32 mUserCount;

        public PermissionsOperationReqs() { }

        #region Properties
        public ICollection<KingElementSnapshot> ElementsToBorrow
        {
            get
            {
                return mElementsToBorrow;
            }
            set
            {
                mElementsToBorrow = value;
            }
        }

        public ICollection<KingElementSnapshot> ElementsToSelfBorrow
        {
            get
            {
                return mElementsToSelfBorrow;
            }
            set
            {
                mElementsToSelfBorrow = value;
            }
        }

        public ICollection<KingElementSnapshot> ElementsToRelinquish
        {
            get
            {
                return mElementsToRelinquish;
            }
            set
            {
                mElementsToRelinquish = value;
            }
        }

        public ICollection<WorksetPermissionId> WorksetsToAcquire
        {
            get
            {
                return mWorksetsToAcquire;
            }
            set
            {
                mWorksetsToAcquire = value;
            }
        }

        public ICollection<WorksetPermissionId> WorksetsToRelinquish
        {
            get
            {
                return mWorksetsToRelinquish;
            }
            set
            {
                mWorksetsToRelinquish = value;
            }
        }

        public IList<GrantOrDenyRequest> RequestsToGrant
        {
            get
            {
                return mRequestsToGrant;
            }
            set
            {
                mRequestsToGrant = value;
            }
        }

        public IList<GrantOrDenyRequest> RequestsToDeny
        {
            get
            {
                return mRequestsToDeny;
            }
            set
            {
                mRequestsToDeny = value;
            }
        }

        public Boolean ToPlaceRequest
        {
            get
            {
                return mToPlaceRequest;
            }
            set
            {
                mToPlaceRequest = value;
            }
        }

        public Boolean ToRemoveAllPermissions
        {
            get
            {
                return mToRemoveAllPermissions;
            }
            set
            {
                mToRemoveAllPermissions = value;
            }
        }

        public Int32 UserCount
        {
            get
            {
                return mUserCount;
            }
            set
            {
                mUserCount = value;
            }
        }
        #endregion
    }
}
