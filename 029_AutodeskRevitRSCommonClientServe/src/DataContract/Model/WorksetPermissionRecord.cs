/*
 * Holds one workset permission entry: a PermissionRecord pairing a permission id with its info,
 * the WorksetId it covers, the episode of its last data change, and a deleted flag. Equality and
 * hashing use all four parts, but ordering, validity and the binary form each use fewer of them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
	public class WorksetPermissionRecord : IComparable<WorksetPermissionRecord>, ICloneable, ISerializableData, IValidationCheck
    {
       private PermissionRecord mPermRcd;
       private WorksetId mWorksetId;
       private EpisodeId mLastDataModificationDate;
       private bool mIsDeleted;

       public WorksetPermissionRecord( PermissionId permElemId, PermissionInfo permInfo, WorksetId worksetId, EpisodeId lastDataModificationDate, bool isDeleted )
       {
          mPermRcd = new PermissionRecord( permElemId, permInfo);
          // Cloning keeps later changes to the caller's WorksetId out of this record. A null
          // worksetId throws NullReferenceException here.
          mWorksetId = worksetId.Clone() as WorksetId;
          mLastDataModificationDate = lastDataModificationDate;
          mIsDeleted = isDeleted;
       }

       public WorksetPermissionRecord( WorksetPermissionRecord permRd)
       {
          mPermRcd = new PermissionRecord( permRd.mPermRcd );
          mWorksetId = permRd.WorksetId.Clone() as WorksetId;
          mLastDataModificationDate = permRd.mLastDataModificationDate;
          mIsDeleted = permRd.IsDeleted;
       }

       public WorksetPermissionRecord()
       {
           // Starts with WorksetId -1, so isValid returns false until real values arrive, for
           // example through deserialize.
           mPermRcd = new PermissionRecord( new WorksetPermissionId() , new WorksetPermissionInfo() );
           mWorksetId = new WorksetId();
           mLastDataModificationDate = EpisodeId.Invalid;
           mIsDeleted = false;
       }

       public WorksetPermissionId WorksetPermissionId
       {
           // Returns null when the stored PermissionId is not a WorksetPermissionId, which the
           // first constructor allows.
           get { return mPermRcd.PermElementId as WorksetPermissionId; }
       }
       public WorksetId WorksetId
       {
           get { return mWorksetId; }
       }
       public EpisodeId LastDataModificationDate
       {
           get { return mLastDataModificationDate; }
       }

       public bool IsDeleted
       {
          get { return mIsDeleted; }
          set { mIsDeleted = value; }
       }
       public PermissionRecord PermissionRecord {
           get { return mPermRcd; }
        }
       #region IValidationCheck

       public bool isValid()
       {
           // The modification date and the deleted flag play no part in validity.
           return mWorksetId.isValid()
               && mPermRcd.isValid()
               ;
       }
       #endregion // IValidationCheck

        #region Object overrides

        public override string ToString()
        {
            return string.Format(
              "WorksetPermissionRecord({0},{1},{2})",
              mPermRcd.ToString(), mWorksetId.ToString(),
              mLastDataModificationDate.asInteger());
        }

       #endregion // Object overrides

        #region ISerializableData

        public virtual void serialize(BinaryWriter writer)
        {
          // Writes the permission record, the workset id, then the date. deserialize reads them in
          // this same order. IsDeleted is not written, so a record that is read back keeps its
          // current flag.
          mPermRcd.serialize( writer );
          mWorksetId.serialize( writer );
          mLastDataModificationDate.serialize( writer );
       }

        public virtual void deserialize(BinaryReader reader)
        {
          mPermRcd.deserialize( reader );
          mWorksetId.deserialize( reader );
          mLastDataModificationDate.deserialize( reader );
       }

        #endregion // ISerializableData

		#region IComparable
		public int CompareTo( WorksetPermissionRecord other )
		{
			if ( ReferenceEquals( other, null ) )
			{
				return 1;
			}
		   // Orders by the permission record alone. Two records that differ only in workset, date
		   // or deleted flag compare as 0, even though Equals returns false for them.
		   return mPermRcd.CompareTo( other.mPermRcd );
	    }
		#endregion // IComparable

		public override bool Equals(object obj) 
		{
			var objAsWorksetPermissionRecord = obj as WorksetPermissionRecord;
			return !object.ReferenceEquals(objAsWorksetPermissionRecord, null)
				&& this.mPermRcd.Equals(objAsWorksetPermissionRecord.mPermRcd)
				&& this.mWorksetId.Equals(objAsWorksetPermissionRecord.mWorksetId)
				&& this.mIsDeleted.Equals(objAsWorksetPermissionRecord.mIsDeleted)
				&& this.mLastDataModificationDate.Equals(objAsWorksetPermissionRecord.mLastDataModificationDate)
				;
		}
		public override int GetHashCode()
		{
		    unchecked
		    {
		        // unchecked lets the multiply-and-add wrap on overflow instead of throwing. For
		        // example, permission hash 1, WorksetId 2 (its hash is its id) and false (hash 0)
		        // give ((1*31+2)*31+0)*31 = 31713 before the date hash is added.
		        int hash = mPermRcd.GetHashCode();
		        hash = hash * 31 + mWorksetId.GetHashCode();
		        hash = hash * 31 + mIsDeleted.GetHashCode();
		        hash = hash * 31 + mLastDataModificationDate.GetHashCode();
		        return hash;
		    }
		}

		#region ICloneable

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public object Clone()
		{
			// Goes through the copy constructor, so the clone gets its own PermissionRecord and
			// WorksetId objects.
			return new WorksetPermissionRecord(this);
		}

		#endregion // ICloneable
	}
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
#pragma warning restore 1591
