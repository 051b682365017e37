/*
 * Pairs a permission request id with a set of element permission ids, and serializes through its
 * private data-contract fields. The constructor and assign clone the request id and fill a
 * separate set, and Clone is a default instance followed by assign. Ordering and hashing use only
 * the request id, while Equals also compares the id sets.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    using System.Runtime.Serialization;
    using System;

    [DataContract(Name = "GrantOrDenyRequest", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
    public class GrantOrDenyRequest : IComparable<GrantOrDenyRequest>, ICloneable
    {
        [DataMember(Name = "RequestId")]
        private PermissionRequestId mRequestId;

        [DataMember(Name = "ElemIds")]
        private ElementPermissionIdSet mElemIds;

        public GrantOrDenyRequest()
        {
            mRequestId = new PermissionRequestId();
            mElemIds = new ElementPermissionIdSet();
        }

        /// <summary>
        /// The set is copied into a new ElementPermissionIdSet, so later changes to the caller's
        /// set do not reach this request.
        /// </summary>
        public GrantOrDenyRequest(PermissionRequestId reqId, ElementPermissionIdSet elemIds)
        {
            mRequestId = reqId.Clone() as PermissionRequestId;
            mElemIds = new ElementPermissionIdSet(elemIds);
        }

        /// <summary>
        /// Clears and refills the existing set instead of replacing it. The ids are added as the
        /// same objects, not clones.
        /// </summary>
        public void assign(GrantOrDenyRequest other)
        {
            mRequestId = other.mRequestId.Clone() as PermissionRequestId;
            mElemIds.Clear();
            foreach (ElementPermissionId element in other.mElemIds)
            {
                mElemIds.Add(element);
            }
        }

        /// <summary>
        /// Both setters store the value given without copying it.
        /// </summary>
        public PermissionRequestId RequestId
        {
            get
            {
                return mRequestId;
            }
            set
            {
                mRequestId = value;
            }
        }

        public ElementPermissionIdSet ElementIdSet
        {
            get
            {
                return mElemIds;
            }
            set
            {
                mElemIds = value;
            }
        }

        /// <summary>
        /// Orders by request id only and puts a null other after this one.
        /// </summary>
        public int CompareTo(GrantOrDenyRequest other)
        {
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }

            return mRequestId.CompareTo(other.mRequestId);
        }

        public override bool Equals(object obj)
        {
            GrantOrDenyRequest request = obj as GrantOrDenyRequest;
            if (!Object.ReferenceEquals(request, null))
            {
                return mRequestId.Equals(request.mRequestId)
                    && mElemIds.Equals(request.mElemIds);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return mRequestId.GetHashCode();
        }

        public object Clone()
        {
            GrantOrDenyRequest result = new GrantOrDenyRequest();
            result.assign(this);
            return result;
        }
    }
}
