/*
 * Pairs a permission id with its permission info, held through the PermissionId and PermissionInfo
 * types. The KnownType attributes list the element and workset subtypes so that data-contract
 * serialization can carry them. The constructors and the PermInfo setter store clones, while the
 * getters return the stored objects themselves. Ordering and hashing use the id alone, whereas
 * Equals needs both id and info to match. A record counts as deleted when its info's grant date
 * equals EpisodeId.DeletedFromCentralEpisodeId.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// ListData item that holds the element permission information.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "PermissionRecord")]
    [KnownType(typeof(ElementPermissionId))]
    [KnownType(typeof(ElementPermissionInfo))]
    [KnownType(typeof(ElementPermissionInfoExt))]
    [KnownType(typeof(WorksetPermissionId))]
    [KnownType(typeof(WorksetPermissionInfo))]
    public class PermissionRecord : ISerializableData, IComparable<PermissionRecord>, ICloneable
    {
        [DataMember(Name = "PermElemId")]
        private PermissionId mPermId;

        [DataMember(Name = "PermInfo")]
        private PermissionInfo mPermInfo;

        /// <summary>
        /// Leaves both fields null, so serialize, deserialize, isValid, ToString, Equals, Clone and
        /// isDeleted throw on such an instance.
        /// </summary>
        public PermissionRecord()
            : base()
        {
        }

        /// <summary>
        /// Stores clones of both arguments; if either Clone returns some other type, the "as" cast
        /// leaves that field null.
        /// </summary>
        public PermissionRecord(PermissionId permElemId, PermissionInfo permInfo)
        {
            mPermId = permElemId.Clone() as PermissionId;
            mPermInfo = permInfo.Clone() as PermissionInfo;
        }

        public PermissionRecord(PermissionRecord permRd)
        {
            mPermId = permRd.mPermId.Clone() as PermissionId;
            mPermInfo = permRd.mPermInfo.Clone() as PermissionInfo;
        }

        public PermissionId PermElementId
        {
            get
            {
                return mPermId;
            }
        }

        /// <summary>
        /// Note: Set operation makes a copy of the supplied value.
        /// </summary>
        public PermissionInfo PermInfo
        {
            get
            {
                return mPermInfo;
            }
            set
            {
                mPermInfo = value.Clone() as PermissionInfo;
            }
        }

        public Boolean isValid()
        {
            return mPermId.isValid() && mPermInfo.isValid();
        }

        public override String ToString()
        {
            return String.Format("PermissionRecord({0},{1})",
                mPermId.ToString(),
                mPermInfo.ToString());
        }

        /// <summary>
        /// Writes the id and then the info with no type marker, so a reader must already hold
        /// objects of the matching concrete types; PermissionsUpdates.deserialize builds them
        /// before reading.
        /// </summary>
        public void serialize(System.IO.BinaryWriter writer)
        {
            mPermId.serialize(writer);
            mPermInfo.serialize(writer);
        }

        /// <summary>
        /// Fills the existing id and info objects in place, in the same order serialize wrote them.
        /// </summary>
        public void deserialize(System.IO.BinaryReader reader)
        {
            mPermId.deserialize(reader);
            mPermInfo.deserialize(reader);
        }

        #region IComparable<PermissionRecord> Members
        public int CompareTo(PermissionRecord other)
        {
            // A null argument makes this record sort after it.
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }
            return mPermId.CompareTo(other.PermElementId);
        }
        #endregion

        #region Equals and GetHashCode
        public override Boolean Equals(Object obj)
        {
            PermissionRecord casted = obj as PermissionRecord;
            if (Object.ReferenceEquals(casted, null))
            {
                return false;
            }

            if (!mPermId.Equals(casted.mPermId))
            {
                return false;
            }

            if (mPermInfo.Equals(casted.mPermInfo) == false)
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return mPermId.GetHashCode();
        }
        #endregion

        #region ICloneable Members
        public object Clone()
        {
            return new PermissionRecord(this);
        }
        #endregion

        /// <summary>
        /// Goes through the PermInfo getter, so the info must be non-null.
        /// </summary>
        public Boolean isDeleted()
        {
            return PermInfo.GrantDate.Equals(EpisodeId.DeletedFromCentralEpisodeId);
        }
    }
}
