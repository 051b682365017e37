using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

using Autodesk.Bcg.Logging;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    public class PermissionDataFileSource
    {
        /// <summary>
        /// Construct the file source for permission data
        /// </summary>
        /// <param name="stream">The input stream to read the data from.</param>
        public PermissionDataFileSource(Stream stream)
        {
            if (null == stream)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            mStream = stream;
        }

        /// <summary>
        /// Read all element permission records from the permission data file.
        /// </summary>
        /// <param name="addedElementPermissionRecords">The added element permission records.</param>
        /// <param name="updatedElementPermissionRecords">The updated element permission records.</param>
        /// <param name="deletedElementPermissionRecords">The deleted element permission records.</param>
        /// <param name="erasedElementPermissionIds">The erased element permission ids.</param>
        public void readAllElementPermissionRecords(
            ICollection<ElementPermissionRecord> addedElementPermissionRecords,
            ICollection<ElementPermissionRecord> updatedElementPermissionRecords,
            ICollection<ElementPermissionRecord> deletedElementPermissionRecords,
            ICollection<ElementPermissionId> erasedElementPermissionIds)
        {
            loadData(false);
            mAddedElementPermissionRecords.ForEach(x => addedElementPermissionRecords.Add(x.Clone() as ElementPermissionRecord));
            mUpdatedElementPermissionRecords.ForEach(x => updatedElementPermissionRecords.Add(x.Clone() as ElementPermissionRecord));
            mDeletedElementPermissionRecords.ForEach(x => deletedElementPermissionRecords.Add(x.Clone() as ElementPermissionRecord));
            mErasedElementPermissionIds.ForEach(x => erasedElementPermissionIds.Add(x.Clone() as ElementPermissionId));
        }

        /// <summary>
        /// Read all workset permission records from the permission data file.
        /// </summary>
        /// <param name="addedWorksetPermissionRecords">The added workset permission records.</param>
        /// <param name="updatedWorksetPermissionRecords">The updated workset permission records.</param>
        /// <param name="deletedWorksetPermissionRecords">The deleted workset permission records.</param>
        /// <param name="erasedWorksetPermissionIds">The erased workset permission ids.</param>
        public void readAllWorksetPermissionRecords(
            ICollection<WorksetPermissionRecord> addedWorksetPermissionRecords,
            ICollection<WorksetPermissionRecord> updatedWorksetPermissionRecords,
            ICollection<WorksetPermissionRecord> deletedWorksetPermissionRecords,
            ICollection<WorksetPermissionId> erasedWorksetPermissionIds)
        {
            loadData(false);
            mAddedWorksetPermissionRecords.ForEach(x => addedWorksetPermissionRecords.Add(x.Clone() as WorksetPermissionRecord));
            mUpdatedWorksetPermissionRecords.ForEach(x => updatedWorksetPermissionRecords.Add(x.Clone() as WorksetPermissionRecord));
            mDeletedWorksetPermissionRecords.ForEach(x => deletedWorksetPermissionRecords.Add(x.Clone() as WorksetPermissionRecord));
            mErasedWorksetPermissionIds.ForEach(x => erasedWorksetPermissionIds.Add(x.Clone() as WorksetPermissionId));
        }

        /// <summary>
        /// Read all users from the permission data file.
        /// </summary>
        /// <param name="userTable">Return the read users from the datastream.</param>
        public void readAllUsers(out UserTable userTable)
        {
            loadData(false);
            userTable = new UserTable();

            foreach (UserName name in mUserTable.getAllNames())
            {
                userTable.addName(name);
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="bForce">if set to <c>true</c> [b force].</param>
        /// <exception cref="PermissionSourceReadFailedException"></exception>
        /// <exception cref="PermissionSourceCorruptionException"></exception>
        private void loadData(bool bForce)
        {
            //if have readed the data from underlying stream, no need to read again
            if (mHaveLoaded && !bForce)
            {
                return;
            }

            if (null == mStream)
            {
                throw new PermissionSourceReadFailedException("Null permission stream.");
            }

            mAddedElementPermissionRecords = new List<ElementPermissionRecord>();
            mUpdatedElementPermissionRecords = new List<ElementPermissionRecord>();
            mDeletedElementPermissionRecords = new List<ElementPermissionRecord>();
            mErasedElementPermissionIds = new List<ElementPermissionId>();
            mAddedWorksetPermissionRecords = new List<WorksetPermissionRecord>();
            mUpdatedWorksetPermissionRecords = new List<WorksetPermissionRecord>();
            mDeletedWorksetPermissionRecords = new List<WorksetPermissionRecord>();
            mErasedWorksetPermissionIds = new List<WorksetPermissionId>();
            mUserTable = new UserTable();

            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryReader reader = null;

                try
                {
                    memoryStream.Seek(0, SeekOrigin.Begin);//Reposition the stream to the origin
                    mStream.CopyTo(memoryStream);//copies the streams content to memory stream
                    memoryStream.Seek(0, SeekOrigin.Begin);//Reposition the stream to the origin
                    reader = new BinaryReader(memoryStream, Encoding.Unicode); //Needed to access the Decorator of MemoryStream()
                }
                catch (Exception e)
                {
                    Log.Debug("Exception in loadData");
                    throw Log.DebugException("Unable to loadData", e);
                }

                try
                {
                    mUserTable = loadUsers(reader);
                    //workset data must be get before element, for there may be '0' workset id on element permission records
                    mAddedWorksetPermissionRecords.AddRange(loadPermissionsDataItems(reader, new WorksetPermissionRecord(), false));
                    mUpdatedWorksetPermissionRecords.AddRange(loadPermissionsDataItems(reader, new WorksetPermissionRecord(), false));
                    mDeletedWorksetPermissionRecords.AddRange(loadPermissionsDataItems(reader, new WorksetPermissionRecord(), false));
                    mErasedWorksetPermissionIds.AddRange(loadPermissionsDataItems(reader, new WorksetPermissionId(), false));
                    //workset data must be get before element, for there may be '0' workset id on element permission records
                    mAddedElementPermissionRecords.AddRange(loadPermissionsDataItems(reader, new ElementPermissionRecord(), true));
                    mUpdatedElementPermissionRecords.AddRange(loadPermissionsDataItems(reader, new ElementPermissionRecord(), true));
                    mDeletedElementPermissionRecords.AddRange(loadPermissionsDataItems(reader, new ElementPermissionRecord(), true));
                    mErasedElementPermissionIds.AddRange(loadPermissionsDataItems(reader, new ElementPermissionId(), true));
                }
                catch (Exception e)
                {
                    mAddedElementPermissionRecords = null;
                    mUpdatedElementPermissionRecords = null;
                    mDeletedElementPermissionRecords = null;
                    mErasedElementPermissionIds = null;
                    mAddedWorksetPermissionRecords = null;
                    mUpdatedWorksetPermissionRecords = null;
                    mDeletedWorksetPermissionRecords = null;
                    mErasedWorksetPermissionIds = null;
                    mUserTable = null;

                    if (e is PermissionSourceCorruptionException)
                    {
                        throw;
                    }

                    throw new PermissionSourceReadFailedException("Exception on load data in PermissionsDatatream." , e);
                }
            }

            mHaveLoaded = true;
        }

        private ICollection<T> loadPermissionsDataItems<T>(BinaryReader reader, T itemObj, bool checkItemValid) where T : ISerializableData, IValidationCheck, ICloneable
        {
            int expectedSize = -1;
            int positionCheck = -1;

            expectedSize = reader.ReadInt32();
            ICollection<T> items = new List<T>();

            for (int i = 0; i < expectedSize; i++)
            {
                T item = (T)itemObj.Clone();
                item.deserialize(reader);
                if (null == item)
                {
                    throw new PermissionSourceCorruptionException(typeof(T).Name , "null record");
                }

                if (checkItemValid && !item.isValid())
                {
                    throw new PermissionSourceCorruptionException(typeof(T).Name, "invalid record");
                }

                items.Add(item);
            }

            positionCheck = reader.ReadInt32();
            if (expectedSize != positionCheck)
            {
                throw new PermissionSourceCorruptionException("Position check failed for permissions data item: Expected:" + expectedSize + " Actual: " + positionCheck);
            }

            return items;
        }

        private UserTable loadUsers(BinaryReader reader)
        {
            long expectedSize = -1;
            long positionCheck = -1;

            expectedSize = reader.ReadInt64();
            long beforePosition = reader.BaseStream.Position;

            UserTable loadUserTable = new UserTable();
            loadUserTable.deserialize(reader);

            beforePosition = reader.BaseStream.Position - beforePosition;

            positionCheck = reader.ReadInt64();
            if ((expectedSize != positionCheck) || (expectedSize != beforePosition))
            {
                throw new PermissionSourceCorruptionException("Position check failed for UserTable: Expected:" + expectedSize + " Actual: " + beforePosition + " ExpectedCheck: " + positionCheck);
            }

            return loadUserTable;
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Stream mStream;

        private bool mHaveLoaded = false;//If true , do not need to read from underlying data source again
        // The data storage for the permission
        private List<ElementPermissionRecord> mAddedElementPermissionRecords = null;
        private List<ElementPermissionRecord> mUpdatedElementPermissionRecords = null;
        private List<ElementPermissionRecord> mDeletedElementPermissionRecords = null;
        private List<ElementPermissionId> mErasedElementPermissionIds = null;
        // The data storage fro the workset permission
        private List<WorksetPermissionRecord> mAddedWorksetPermissionRecords = null;
        private List<WorksetPermissionRecord> mUpdatedWorksetPermissionRecords = null;
        private List<WorksetPermissionRecord> mDeletedWorksetPermissionRecords = null;
        private List<WorksetPermissionId> mErasedWorksetPermissionIds = null;
        // The used usernames in above records
        private UserTable mUserTable = null;
    }
}
