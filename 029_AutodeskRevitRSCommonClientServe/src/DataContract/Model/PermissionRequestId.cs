/*
 * Identifies a permission request by a single GUIDValue. The default and copy constructors both
 * chain to the GUID constructor, and the default one uses the invalid GUID. Equality, hashing and
 * ordering all delegate to the GUID. The binary format is exactly the GUID's own serialized form.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// Uniquely represents a permission request from a user.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "PermissionRequestId")]
    public class PermissionRequestId : ISerializableData, IComparable<PermissionRequestId>, ICloneable
    {
        [DataMember(Name = "Guid")]
        private GUIDValue mGUID;

        public PermissionRequestId()
            : this(GUIDValue.Invalid)
        {
        }

        public PermissionRequestId(GUIDValue guid)
        {
            mGUID = guid;
        }

        public PermissionRequestId(PermissionRequestId permReqId)
            : this(permReqId.mGUID)
        {
        }

        /// <summary>
        /// The public setter changes the value that hashing and ordering use, so an instance
        /// altered while it sits in a hashed or sorted collection can no longer be found there.
        /// </summary>
        public GUIDValue GUID
        {
            get
            {
                return mGUID;
            }
            set
            {
                mGUID = value;
            }
        }

        public override String ToString()
        {
            return String.Format("PermissionRequestId({0})", mGUID.ToString());
        }

        /// <summary>
        /// Valid exactly when the wrapped GUID is valid, so a default-constructed id reports false.
        /// </summary>
        public Boolean isValid()
        {
            return mGUID.isValid();
        }

        public void serialize(System.IO.BinaryWriter writer)
        {
            mGUID.serialize(writer);
        }

        public void deserialize(System.IO.BinaryReader reader)
        {
            mGUID.deserialize(reader);
        }

        /// <summary>
        /// A null argument makes this instance sort after it.
        /// </summary>
        public int CompareTo(PermissionRequestId other)
        {
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }
            return mGUID.CompareTo(other.mGUID);
        }

        public override bool Equals(Object obj)
        {
            PermissionRequestId casted = obj as PermissionRequestId;
            if (Object.ReferenceEquals(casted, null))
            {
                return false;
            }
            return mGUID.Equals(casted.mGUID);
        }

        public override int GetHashCode()
        {
            return mGUID.GetHashCode();
        }

        /// <summary>
        /// Builds the result through the copy constructor, which reuses the stored GUIDValue.
        /// </summary>
        public object Clone()
        {
            return new PermissionRequestId(this);
        }
    }
}
