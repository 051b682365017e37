/*
 * Describes a user's request for permission on a set of elements: a request id, a creation
 * timestamp, the requesting user and the element permission ids. It is exposed to data-contract
 * serialization through its private fields and to binary serialization through serialize and
 * deserialize. Clone builds a default instance and then calls assign, so assign defines what a
 * copy shares with its source. Ordering and hashing use only the request id, while Equals compares
 * all four fields.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    using System.Runtime.Serialization;
    using System;
    using System.IO;
    /// <summary>
    /// The data-contract names on the private fields below set the names used on the wire, so
    /// renaming a field does not change the contract.
    /// </summary>
    [KnownType(typeof(ElementPermissionId))]
    [DataContract(Name = "ElementPermissionRequest", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
    public class ElementPermissionRequest : ISerializableData, IComparable<ElementPermissionRequest>, ICloneable
    {
        [DataMember(Name = "RequestId")]
        private PermissionRequestId mRequestId;

        [DataMember(Name = "CreationTimeStamp")]
        private TimeStamp mCreationTimeStamp;

        [DataMember(Name = "UserId")]
        private UserId mUserId;

        [DataMember(Name = "ElemIds")]
        private ElementPermissionIdSet mElemIds;

        /// <summary>
        /// Starts with a timestamp of 0, an unassigned user and an empty id set.
        /// </summary>
        public ElementPermissionRequest()
        {
            mRequestId = new PermissionRequestId();
            mCreationTimeStamp = new TimeStamp(0);
            mUserId = UserId.Unassigned;
            mElemIds = new ElementPermissionIdSet();
        }

        /// <summary>
        /// Clones the request id and copies the id set into a new set, so later changes to the
        /// caller's set do not reach this request.
        /// </summary>
        public ElementPermissionRequest(PermissionRequestId reqId, UserId userId, TimeStamp creationTime, ElementPermissionIdSet elemIds)
        {
            mRequestId = reqId.Clone() as PermissionRequestId;
            mCreationTimeStamp = creationTime;
            mUserId = userId;
            mElemIds = new ElementPermissionIdSet(elemIds);
        }

        /// <summary>
        /// Clears and refills this object's own set instead of replacing it, so other code that
        /// holds this set sees the new contents. The ids are added as the same objects, not clones.
        /// </summary>
        public void assign(ElementPermissionRequest other)
        {
            mRequestId = other.mRequestId.Clone() as PermissionRequestId;
            mCreationTimeStamp = other.mCreationTimeStamp;
            mUserId = other.mUserId;
            mElemIds.Clear();
            foreach (ElementPermissionId element in other.mElemIds)
            {
                mElemIds.Add(element);
            }
        }

        /// <summary>
        /// These setters store the value given without copying it, unlike the constructor and
        /// assign.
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

        public TimeStamp CreationTimeStamp
        {
            get
            {
                return mCreationTimeStamp;
            }
            set
            {
                mCreationTimeStamp = value;
            }
        }

        public UserId UserId
        {
            get
            {
                return mUserId;
            }
            set
            {
                mUserId = value;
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
        /// Field order is request id, timestamp, user, ids. deserialize reads them in the same
        /// order into the existing field objects.
        /// </summary>
        public void serialize(BinaryWriter writer)
        {
            mRequestId.serialize(writer);
            mCreationTimeStamp.serialize(writer);
            mUserId.serialize(writer);
            mElemIds.serialize(writer);
        }

        public void deserialize(BinaryReader reader)
        {
            mRequestId.deserialize(reader);
            mCreationTimeStamp.deserialize(reader);
            mUserId.deserialize(reader);
            mElemIds.deserialize(reader);
        }

        /// <summary>
        /// Orders by request id only and puts a null other after this one.
        /// </summary>
        public int CompareTo(ElementPermissionRequest other)
        {
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }

            return mRequestId.CompareTo(other.mRequestId);
        }

        public override bool Equals(object obj)
        {
            ElementPermissionRequest e = obj as ElementPermissionRequest;
            if (!Object.ReferenceEquals(e, null))
            {
                return mRequestId.Equals(e.mRequestId) &&
                   mCreationTimeStamp.Equals(e.mCreationTimeStamp) &&
                   mUserId.Equals(e.mUserId) &&
                   mElemIds.Equals(e.mElemIds);
            }
            return false;
        }

        /// <summary>
        /// Uses only the request id. This fits Equals, since requests that are equal must also have
        /// equal request ids.
        /// </summary>
        public override int GetHashCode()
        {
            return mRequestId.GetHashCode();
        }

        /// <summary>
        /// Builds a copy through the default constructor plus assign: the request id is cloned and
        /// the set is new, but its ids are the same objects.
        /// </summary>
        public object Clone()
        {
            ElementPermissionRequest result = new ElementPermissionRequest();
            result.assign(this);
            return result;
        }
    }
}
