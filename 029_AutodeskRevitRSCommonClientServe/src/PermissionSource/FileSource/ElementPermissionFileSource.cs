using System;
using System.IO;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    /// <summary>
    /// Permission source of element permission file.
    /// </summary>
    public class ElementPermissionFileSource : PermissionFileSource, IElementPermissionSource
    {
        #region Constructor

        /// <summary>
        /// The Constructor.
        /// </summary>
        public ElementPermissionFileSource() : base()
        {
        }

        #endregion

        #region IPermissionSource Members

        /// <summary>
        /// Opens the permission source with specified path.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="formatVersion">The format version.</param>
        /// <param name="sourceOption">The source option.</param>
        /// <param name="bReadOnly">True if open read-only, false otherwise.</param>
        public override void openPermissionSource(string sourcePath, PermissionsFormatVersion formatVersion, SourceOption sourceOption, bool bReadOnly)
        {
            base.openPermissionSource(sourcePath, formatVersion, sourceOption, bReadOnly);

            ElementPermissionId headerPermId = new ElementPermissionId(default(GUIDValue), new OriginalElementId(headerMagicNumber));
            mStandardHeaderPermRecord = new PermissionRecord(headerPermId, createPermissionInfo());
            mStandardSentinelPermRecord = new PermissionRecord(new ElementPermissionId(), createPermissionInfo());
        }

        /// <summary>
        /// Closes the permission source.
        /// </summary>
        public override void closePermissionSource()
        {
            mIsDirty = false;
            mHaveLoad = false;
            mPermRecordDict = null;

            base.closePermissionSource();
        }

        /// <summary>
        /// Reads all element permission records in permission source.
        /// </summary>
        /// <param name="readPermRecords">The read permission records.</param>
        /// <returns> The total number of read permission records.</returns>
        public int readAll(ICollection<PermissionRecord> readPermRecords)
        {
            checkAccess(true);

            loadFileIntoMemory(false);

            int numRead = 0;
            foreach (ElementPermissionId permId in mPermRecordDict.Keys)
            {
                readPermRecords.Add(new PermissionRecord(permId, mPermRecordDict[permId]));
                ++numRead;
            }
            return numRead;
        }

        /// <summary>
        /// Reads element permissions records (and tombstone records) of given elements.
        /// </summary>
        /// <param name="toReadIds">To read ids.</param>
        /// <param name="readPermRecords">The read permission records.</param>
        /// <param name="deletedPermRecords">The read deleted permission records.</param>
        public void readRecords(ICollection<ElementPermissionId> toReadIds, ICollection<PermissionRecord> readPermRecords, ICollection<PermissionRecord> deletedPermRecords)
        {
            checkAccess(true);

            loadFileIntoMemory(false);

            PermissionRecord foundRecord;
            foreach (ElementPermissionId permId in toReadIds)
            {
                if (mPermRecordDict.ContainsKey(permId))
                {
                    foundRecord = new PermissionRecord(permId, mPermRecordDict[permId]);
                    if (foundRecord.PermInfo.GrantDate.Equals(EpisodeId.DeletedFromCentralEpisodeId))
                    {
                        deletedPermRecords.Add(foundRecord);
                    }
                    else
                    {
                        readPermRecords.Add(foundRecord);
                    }
                }
                else if (mFormatVersion == PermissionsFormatVersion.First)
                {
                    // Back in the day, inexistent ids were used as tombstone records
                    ElementPermissionInfo defaultToPermInfo = new ElementPermissionInfo(UserId.NoOne, EpisodeId.DeletedFromCentralEpisodeId);
                    deletedPermRecords.Add(new PermissionRecord(permId, defaultToPermInfo));
                }
            }
        }

        /// <summary>
        /// Throw NotSupportedException due to old file format.
        /// </summary>
        /// <param name="worksetPermissionId">Workset permission id.</param>
        /// <param name="elements">Element permission records returned.</param>
        public void readRecords(WorksetPermissionId worksetPermissionId, ICollection<PermissionRecord> elements)
        {
            throw new System.NotSupportedException("DataStorage.Permissions.ElementPermissionFileSource.readRecords is not supported by Revit Server 2013 and earlier version.");
        }

        /// <summary>
        /// Reads an element permission record (or tombstone record) of given element.
        /// </summary>
        /// <param name="toReadId">The element permission id to be read.</param>
        /// <param name="bDeleted">True if it is deleted.</param>
        /// <returns> The read permission record.</returns>
        public PermissionRecord readRecord(ElementPermissionId toReadId, out bool bDeleted)
        {
            checkAccess(true);

            loadFileIntoMemory(false);

            bDeleted = false;
            PermissionRecord foundRecord;
            if (mPermRecordDict.ContainsKey(toReadId))
            {
                foundRecord = new PermissionRecord(toReadId, mPermRecordDict[toReadId]);
                bDeleted = foundRecord.PermInfo.GrantDate.Equals(EpisodeId.DeletedFromCentralEpisodeId);
                return foundRecord;
            }
            else if (mFormatVersion == PermissionsFormatVersion.First)
            {
                // back in the day, inexistent ids was used as tombstone records
                bDeleted = true;
                ElementPermissionInfo defaultToPermInfo = new ElementPermissionInfo(UserId.NoOne, EpisodeId.DeletedFromCentralEpisodeId);
                return new PermissionRecord(toReadId, defaultToPermInfo);
            }
            return null;
        }

        /// <summary>
        /// Reads updated element permission records for all elements changed since the last episode.
        /// </summary>
        /// <param name="lastCommonEpisodeId">Last common episode id.</param>
        /// <param name="checkedOutElements">Checked-out element ids and corresponding permission records.</param>
        /// <param name="updatedElements">Updated element ids and corresponding permission records.</param>
        /// <param name="deletedElements">Deleted element ids.</param>
        public void readUpdatedRecords(EpisodeId lastCommonEpisodeId, ICollection<PermissionRecord> checkedOutElements, ICollection<PermissionRecord> updatedElements, ICollection<ElementPermissionId> deletedElements)
        {
            if (mFormatVersion > PermissionsFormatVersion.First) 
            {
                throw new System.NotSupportedException("DataStorage.Permissions.ElementPermissionFileSource.readUpdatedRecords is not supported by Revit Server 2012 and later version.");
            }

            checkAccess(true);

            loadFileIntoMemory(false);

            PermissionInfo permInfo;
            EpisodeId grantDate;
            foreach (ElementPermissionId permId in mPermRecordDict.Keys)
            {
                permInfo = mPermRecordDict[permId];

                grantDate = permInfo.GrantDate;

                if (grantDate.Equals(EpisodeId.DeletedFromCentralEpisodeId))
                {
                    deletedElements.Add(permId);
                }
                else if (!permInfo.Owner.isNoOne() && !permInfo.Owner.isUnassigned())
                {
                    checkedOutElements.Add(new PermissionRecord(permId, permInfo));
                }
                else if (grantDate.isValid() && grantDate.CompareTo(lastCommonEpisodeId) > 0)
                {
                    updatedElements.Add(new PermissionRecord(permId, permInfo));
                }
            }
        }

        /// <summary>
        /// Throw NotSupportedException due to old file format.
        /// </summary>
        /// <param name="transactionId">Transaction ID.</param>
        /// <param name="updatedRecords">Element permission records updated for the transaction.</param>
        /// <param name="deletedRecords">Element permission records deleted for the transaction.</param>
        public void readRecords(TransactionId transactionId, ICollection<PermissionRecord> updatedRecords, ICollection<PermissionRecord> deletedRecords)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Writes element permissions records to permission source.
        /// </summary>
        /// <param name="transactionId">Transaction ID.</param>
        /// <param name="updatedRecords">The updated records.</param>
        /// <param name="addedRecords">The added records.</param>
        /// <param name="deletedRecords">The deleted records.</param>
        public void writeRecords(TransactionId transactionId, ICollection<PermissionRecord> updatedRecords, ICollection<PermissionRecord> addedRecords, ICollection<PermissionRecord> deletedRecords)
        {
            List<PermissionRecord> toWriteRecords = new List<PermissionRecord>();
            if (updatedRecords != null && updatedRecords.Count > 0)
            {
                toWriteRecords.AddRange(updatedRecords);
            }
            if (addedRecords != null && addedRecords.Count > 0)
            {
                toWriteRecords.AddRange(addedRecords);
            }
            if (deletedRecords != null && deletedRecords.Count > 0)
            {
                toWriteRecords.AddRange(deletedRecords);
            }

            writeRecords(transactionId, toWriteRecords, false);
        }

        /// <summary>
        /// Writes all element permissions records to permission source.
        /// </summary>
        /// <param name="transactionId">Transaction ID.</param>
        /// <param name="toWritePermRecords">The to write permission records.</param>
        public void writeAllRecords(TransactionId transactionId, ICollection<PermissionRecord> toWritePermRecords)
        {
            writeRecords(transactionId, toWritePermRecords, true);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Writes element permissions records to permission source.
        /// </summary>
        /// <param name="transactionId">Transaction ID.</param>
        /// <param name="toWritePermRecords">The records to be written.</param>
        /// <param name="bOverwrite">True if overwrite old records.</param>
        private void writeRecords(TransactionId transactionId, ICollection<PermissionRecord> toWritePermRecords, bool bOverwrite)
        {
            checkAccess(false);

            if (bOverwrite)
            {
                mPermRecordDict = new SortedDictionary<ElementPermissionId, PermissionInfo>();
                mIsDirty = true;
            }
            else
            {
                loadFileIntoMemory(false);
            }

            // Add new records into permission record dictionary.
            if (toWritePermRecords != null)
            {
                ElementPermissionId permArcElemId;
                foreach (PermissionRecord permRecord in toWritePermRecords)
                {
                    permArcElemId = permRecord.PermElementId.Clone() as ElementPermissionId;
                    mPermRecordDict[permArcElemId] = permRecord.PermInfo.Clone() as PermissionInfo;
                    mIsDirty = true;
                }
            }

            syncMemoryFileToDisk(false);
        }


        /// <summary>
        /// Loads file into memory.
        /// </summary>
        /// <param name="bForce">True if forces load.</param>
        private void loadFileIntoMemory(bool bForce)
        {
            if ((mHaveLoad == true) && (mPermRecordDict != null) && (bForce == false))
            {
                return;
            }

            mPermRecordDict = new SortedDictionary<ElementPermissionId, PermissionInfo>();

            if (IsEmpty == true)
            {
                return;
            }

            mFileStream.Seek(0, SeekOrigin.Begin);

            // Check out header.
            BinaryReader reader = new BinaryReader(mFileStream, sPermissionFileEncoding);
            ElementPermissionId headerPermId = new ElementPermissionId();
            PermissionInfo headerPermInfo = createPermissionInfo();
            headerPermId.deserialize(reader);
            headerPermInfo.deserialize(reader);
            PermissionRecord headerPermRecord = new PermissionRecord(headerPermId, headerPermInfo);
            if (headerPermRecord.Equals(mStandardHeaderPermRecord) == false)
            {
                throw new PermissionSourceCorruptionException(mFilePath, "bad header magic");
            }

            // Read down all records until sentinel.
            try
            {
                while (true)
                {
                    // Check out the perm id.
                    ElementPermissionId permId = new ElementPermissionId();
                    PermissionInfo permInfo = createPermissionInfo();
                    permId.deserialize(reader);
                    permInfo.deserialize(reader);

                    if (permId.isValid() == false || permInfo.isValid() == false)
                    {
                        PermissionRecord invalidPermRecord = new PermissionRecord(permId, permInfo);
                        bool bSentinel = invalidPermRecord.Equals(mStandardSentinelPermRecord);
                        bool bLastEntry = (reader.BaseStream.Position == reader.BaseStream.Length);
                        if (bSentinel && bLastEntry)
                        {
                            // sentinel found
                            break;
                        }
                        else if (bSentinel && !bLastEntry)
                        {
                            throw new PermissionSourceCorruptionException(mFilePath, "premature sentinel");
                        }
                        else if (!bSentinel && bLastEntry)
                        {
                            throw new PermissionSourceCorruptionException(mFilePath, "missing or corrupt sentinel");
                        }
                        else
                        {
                            throw new PermissionSourceCorruptionException(mFilePath, "invalid element permission record");
                        }
                    }

                    mPermRecordDict.Add(permId, permInfo);
                }
            }
            catch (Exception e)
            {
                mPermRecordDict = null;

                if (e is PermissionSourceCorruptionException)
                {
                    throw;
                }
                else if (reader.BaseStream.Position >= reader.BaseStream.Length)
                {
                    throw new PermissionSourceCorruptionException(mFilePath, e.Message);
                }
                else
                {
                    throw new PermissionSourceReadFailedException(mFilePath, e);
                }
            }

            mHaveLoad = true;
        }

        /// <summary>
        /// Write the memory file to the file on the disk.
        /// </summary>
        /// <param name="bForceSync">Force sync.</param>
        private void syncMemoryFileToDisk(bool bForceSync)
        {
            if (mIsDirty == false && bForceSync == false && IsEmpty == false)
            {
                return;
            }


            try
            {
                mFileStream.beginAtomWrite();
                mFileStream.SetLength(0);
                mFileStream.Seek(0, SeekOrigin.Begin);
                using (BinaryWriter writer = new BinaryWriter(mFileStream, sPermissionFileEncoding, true))
                {
                    mStandardHeaderPermRecord.serialize(writer);

                    foreach (ElementPermissionId permId in mPermRecordDict.Keys)
                    {
                        permId.serialize(writer);
                        mPermRecordDict[permId].serialize(writer);
                    }
                    mStandardSentinelPermRecord.serialize(writer);

                    writer.Close();

                    mIsDirty = false;
                }
                mFileStream.endAtomWrite();
            }
            catch (Exception e)
            {
                mPermRecordDict = null;
                mHaveLoad = false;
                throw new PermissionSourceWriteFailedException(mFilePath, e);
            }
        }

        /// <summary>
        /// Creates permission info.
        /// </summary>
        /// <returns>Element permission info.</returns>
        private PermissionInfo createPermissionInfo()
        {
            if (mFormatVersion == PermissionsFormatVersion.First)
            {
                return new ElementPermissionInfo();
            }
            else
            {
                return new ElementPermissionInfoExt();
            }
        }
        #endregion

        #region Private fields

        /// <summary>
        /// The dirty flag for determine whether dict has been modified.
        /// </summary>
        private bool mIsDirty = false;

        /// <summary>
        /// True if loaded.
        /// </summary>
        private bool mHaveLoad = false;

        /// <summary>
        /// Dictionary of permission record.
        /// </summary>
        private SortedDictionary<ElementPermissionId, PermissionInfo> mPermRecordDict = null;

        /// <summary>
        /// Magic number of permission file header.
        /// </summary>
        internal static readonly int headerMagicNumber = Convert.ToInt32("CEFAEDFE", 16); 
        /// <summary>
        /// Standard header permission record.
        /// </summary>
        private PermissionRecord mStandardHeaderPermRecord = null;
        /// <summary>
        /// Standard sentinel permission record.
        /// </summary>
        private PermissionRecord mStandardSentinelPermRecord = null;
        #endregion
    }
}
