/*
 * Carries a batch of permission changes: updated element records, deleted element records, updated
 * workset records, a transaction id, a requests pack and a user table. Constructors either store
 * three record collections as given, or take one mixed element collection and split it into
 * updated and deleted records with PermissionRecord.isDeleted. serialize writes each collection as
 * an Int32 count followed by its records, then the three trailing objects; deserialize reads them
 * back in the same order. Because PermissionRecord's binary form carries no type marker,
 * deserialize creates element or workset id and info objects before reading each record.
 * PermissionsElementCheckoutUpdateData appends an optional request id after the base data.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// Information about current permission state on the server.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "PermissionsUpdates")]
    public class PermissionsUpdates : ISerializableData
    {
        #region Data members
        [DataMember(Name = "UpdatedElementPermissionRecords")]
        protected ICollection<PermissionRecord> mUpdatedElementPermissionRecords;
        [DataMember(Name = "DeletedElementPermissionRecords")]
        protected ICollection<PermissionRecord> mDeletedElementPermissionRecords;
        [DataMember(Name = "UpdatedWorksetPermissionRecords")]
        protected ICollection<PermissionRecord> mUpdatedWorksetPermissionRecords;
        [DataMember(Name = "PermissionsTransactionId")]
        protected PermissionsTransactionId mPermissionsTransactionId;
        [DataMember(Name = "RequestsPack")]
        protected RequestsPack mRequestsPack;
        [DataMember(Name = "UserTable")]
        protected UserTable mUserTable;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates empty lists and new trailing objects, which deserialize depends on: it clears
        /// these collections and reads into the existing transaction id, pack and table.
        /// </summary>
        public PermissionsUpdates()
        {
            mUpdatedElementPermissionRecords = new List<PermissionRecord>();
            mDeletedElementPermissionRecords = new List<PermissionRecord>();
            mUpdatedWorksetPermissionRecords = new List<PermissionRecord>();
            mPermissionsTransactionId = new PermissionsTransactionId();
            mRequestsPack = new RequestsPack();
            mUserTable = new UserTable();
        }

        /// <summary>
        /// Uses a newly constructed PermissionsTransactionId when none is given.
        /// </summary>
        public PermissionsUpdates(ICollection<PermissionRecord> updatedElementPermissionRecords,
            ICollection<PermissionRecord> deletedElementPermissionRecords,
            ICollection<PermissionRecord> updatedWorksetPermissionRecords,
            UserTable userTable, RequestsPack requestsPack)
            : this(updatedElementPermissionRecords, deletedElementPermissionRecords, updatedWorksetPermissionRecords,
                    userTable, requestsPack, new PermissionsTransactionId())
        {
        }

        /// <summary>
        /// Keeps the caller's collection objects rather than copies, so later changes by the caller
        /// show through here. deserialize calls Clear and Add on them, so they must be writable.
        /// </summary>
        public PermissionsUpdates(ICollection<PermissionRecord> updatedElementPermissionRecords,
            ICollection<PermissionRecord> deletedElementPermissionRecords,
            ICollection<PermissionRecord> updatedWorksetPermissionRecords,
            UserTable userTable, RequestsPack requestsPack, PermissionsTransactionId latestPermTransactionId)
        {
            mUpdatedElementPermissionRecords = updatedElementPermissionRecords;
            mDeletedElementPermissionRecords = deletedElementPermissionRecords;
            mUpdatedWorksetPermissionRecords = updatedWorksetPermissionRecords;
            mPermissionsTransactionId = latestPermTransactionId;
            mRequestsPack = requestsPack;
            mUserTable = userTable;
        }

        public PermissionsUpdates(ICollection<PermissionRecord> changedElementPermissionRecords,
            ICollection<PermissionRecord> updatedWorksetPermissionRecords,
            UserTable userTable, RequestsPack requestsPack)
            : this(changedElementPermissionRecords, updatedWorksetPermissionRecords,
                    userTable, requestsPack, new PermissionsTransactionId())
        {
        }

        /// <summary>
        /// Example: input records that are updated, deleted and updated again give two updated
        /// entries and one deleted entry, each in input order. The records themselves are not
        /// cloned.
        /// </summary>
        public PermissionsUpdates(ICollection<PermissionRecord> changedElementPermissionRecords,
            ICollection<PermissionRecord> updatedWorksetPermissionRecords,
            UserTable userTable, RequestsPack requestsPack, PermissionsTransactionId latestPermTransactionId)
        {
            mUpdatedElementPermissionRecords = new List<PermissionRecord>();
            mDeletedElementPermissionRecords = new List<PermissionRecord>();

            // changedElementPermissionRecords must be non-null, and every record needs its
            // PermInfo set, because isDeleted reads its grant date.
            foreach (PermissionRecord rd in changedElementPermissionRecords)
            {
                if (rd.isDeleted())
                {
                    mDeletedElementPermissionRecords.Add(rd);
                }
                else
                {
                    mUpdatedElementPermissionRecords.Add(rd);
                }
            }
            mUpdatedWorksetPermissionRecords = updatedWorksetPermissionRecords;
            mPermissionsTransactionId = latestPermTransactionId;
            mRequestsPack = requestsPack;
            mUserTable = userTable;
        }
        #endregion

        #region Properties
        public ICollection<PermissionRecord> UpdatedElementPermissionRecords
        {
            get
            {
                return mUpdatedElementPermissionRecords;
            }
        }

        public ICollection<PermissionRecord> DeletedElementPermissionRecords
        {
            get
            {
                return mDeletedElementPermissionRecords;
            }
        }

        public ICollection<PermissionRecord> UpdatedWorksetPermissionRecords
        {
            get
            {
                return mUpdatedWorksetPermissionRecords;
            }
        }

        public PermissionsTransactionId PermissionsTransactionId
        {
            get
            {
                return mPermissionsTransactionId;
            }
        }

        public RequestsPack RequestsPack
        {
            get
            {
                return mRequestsPack;
            }
        }

        public UserTable UserTable
        {
            get
            {
                return mUserTable;
            }
        }
        #endregion

        #region Serialize, deserialize
        /// <summary>
        /// The layout is: count and element updates, count and element deletions, count and workset
        /// updates, transaction id, requests pack, user table. deserialize reads exactly this
        /// sequence.
        /// </summary>
        public virtual void serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(mUpdatedElementPermissionRecords.Count);
            foreach (PermissionRecord rd in mUpdatedElementPermissionRecords)
            {
                rd.serialize(writer);
            }
            writer.Write(mDeletedElementPermissionRecords.Count);
            foreach (PermissionRecord rd in mDeletedElementPermissionRecords)
            {
                rd.serialize(writer);
            }

            writer.Write(mUpdatedWorksetPermissionRecords.Count);
            foreach (PermissionRecord rd in mUpdatedWorksetPermissionRecords)
            {
                rd.serialize(writer);
            }

            mPermissionsTransactionId.serialize(writer);
            mRequestsPack.serialize(writer);
            mUserTable.serialize(writer);
        }

        public virtual void deserialize(System.IO.BinaryReader reader)
        {
            // Clearing first makes deserialize replace any existing contents instead of appending
            // to them.
            mUpdatedElementPermissionRecords.Clear();
            mDeletedElementPermissionRecords.Clear();
            mUpdatedWorksetPermissionRecords.Clear();
            int updatedElementsCount = reader.ReadInt32();
            for (int i = 0; i < updatedElementsCount; i++)
            {
                // Both element lists are read as ElementPermissionInfoExt, so the element info
                // objects that were written must produce the layout that type reads.
                PermissionRecord r = new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt());
                r.deserialize(reader);
                mUpdatedElementPermissionRecords.Add(r);
            }
            int deletedElementsCount = reader.ReadInt32();
            for (int i = 0; i < deletedElementsCount; i++)
            {
                PermissionRecord r = new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt());
                r.deserialize(reader);
                mDeletedElementPermissionRecords.Add(r);
            }
            int worksetRecordsCount = reader.ReadInt32();
            for (int i = 0; i < worksetRecordsCount; i++)
            {
                // Workset records use the workset id and info types instead.
                PermissionRecord r = new PermissionRecord(new WorksetPermissionId(), new WorksetPermissionInfo());
                r.deserialize(reader);
                mUpdatedWorksetPermissionRecords.Add(r);
            }
            // Read in place, so these three objects must be non-null, as the parameterless
            // constructor ensures.
            mPermissionsTransactionId.deserialize(reader);
            mRequestsPack.deserialize(reader);
            mUserTable.deserialize(reader);
        }

        #endregion
    }

    /// <summary>
    /// Adds to the permission update data the id of the permission request placed for an element
    /// checkout, if there was one.
    /// </summary>
    public class PermissionsElementCheckoutUpdateData : PermissionsUpdates
    {
        /// <summary>
        /// Uses the base constructor that splits element records into updated and deleted ones and
        /// creates a new transaction id.
        /// </summary>
        public PermissionsElementCheckoutUpdateData(ICollection<PermissionRecord> changedElementPermissionRecords,
            ICollection<PermissionRecord> updatedWorksetPermissionRecords,
            UserTable newUserTable, RequestsPack requestsPack, PermissionRequestId requestPlaced)
            : base(changedElementPermissionRecords, updatedWorksetPermissionRecords, newUserTable, requestsPack)
        {
            RequestPlaced = requestPlaced;
        }
        /// <summary>
        /// Leaves RequestPlaced null while the base creates empty collections, ready for
        /// deserialize.
        /// </summary>
        public PermissionsElementCheckoutUpdateData() 
        {
        }

        public PermissionRequestId RequestPlaced { get; private set; }
        
        #region Serialize, deserialize
        /// <summary>
        /// After the base data, writes a boolean flag; a true flag is followed by the request id's
        /// bytes.
        /// </summary>
        public override void serialize(System.IO.BinaryWriter writer)
        {
            base.serialize(writer);
            if (RequestPlaced != null)
            {
                writer.Write(true);
                RequestPlaced.serialize(writer);
            }
            else
            {
                writer.Write(false);
            }
        }
        
        public override void deserialize(System.IO.BinaryReader reader)
        {
            // The base data must be read first, because serialize wrote it before the flag.
            base.deserialize(reader);
            bool isExists = reader.ReadBoolean();
            if (isExists)
	        {
                RequestPlaced = new PermissionRequestId();
                RequestPlaced.deserialize(reader);
	        }
            else
            {
                // Reset explicitly so that a reused instance does not keep a request id from an
                // earlier read.
                RequestPlaced = null;
            }
        }
        #endregion
    }
}
