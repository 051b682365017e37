/*
 * Keeps workset permission records in a sorted in-memory map that mirrors a binary permission
 * file, and serves reads, writes and deletes against it. Every public operation calls checkAccess
 * and then either reuses the cached map or loads it from the file. Writes and deletes then rewrite
 * the whole file from the map. The file holds serialized id/info pairs followed by one sentinel
 * pair, and loading rejects a file whose last pair is not that sentinel or that has bytes left
 * after it. Any load or store failure drops the cached map, so the next call rereads the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    public class WorksetPermissionFileSource : PermissionFileSource, IWorksetPermissionSource
    {
        /// <summary>
        /// Cache of the file contents, ordered by id; null means not loaded, and LoadFileIntoMap
        /// rebuilds it on the next access.
        /// </summary>
        private SortedDictionary<WorksetPermissionId, WorksetPermissionInfo> mRdMap;

        /// <summary>
        /// Terminator pair built from a default-constructed id and info; storeMapIntoFile writes it
        /// after all records, and LoadFileIntoMap expects it as the final pair.
        /// </summary>
        private static readonly PermissionRecord sSentinel = new PermissionRecord(new WorksetPermissionId(),
                                                                          new WorksetPermissionInfo());

        /// <summary>
        /// Drops the cache before the base close, so a later use reads the file afresh instead of
        /// returning old records.
        /// </summary>
        public override void closePermissionSource()
        {
            mRdMap = null;
            base.closePermissionSource();
        }

        /// <summary>
        /// Appends every cached record, in id order, to the caller's collection without clearing
        /// it, and returns how many were appended; an empty file gives 0.
        /// </summary>
        public int readAll(ICollection<PermissionRecord> readPermRecords)
        {
            if (readPermRecords == null)
            {
                throw new ArgumentNullException("readPermRecords");
            }

            checkAccess(true);
            LoadFileIntoMap(false);
            int numRead = 0;
            foreach (var mRdPair in mRdMap)
            {
                readPermRecords.Add(new PermissionRecord(mRdPair.Key, mRdPair.Value));
                numRead++;
            }
            return numRead;
        }

        public int readRecords(ICollection<WorksetPermissionId> toReadIds, ICollection<PermissionRecord> readPermRecords,
                              ICollection<WorksetPermissionId> unReadIds)
        {
            if (toReadIds == null)
            {
                throw new ArgumentNullException("toReadIds");
            }
            if (readPermRecords == null)
            {
                throw new ArgumentNullException("readPermRecords");
            }
            if (unReadIds == null)
            {
                throw new ArgumentNullException("unReadIds");
            }

            checkAccess(true);
            LoadFileIntoMap(false);
            int numRead = 0;
            foreach (var toRdId in toReadIds)
            {
                // Found ids go to readPermRecords and missing ones to unReadIds; for example, if
                // ids A, B and C are requested and only A and C are stored, 2 is returned and B
                // lands in unReadIds.
                if (mRdMap.ContainsKey(toRdId))
                {
                    readPermRecords.Add(new PermissionRecord(toRdId, mRdMap[toRdId]));
                    numRead++;
                }
                else
                {
                    unReadIds.Add(toRdId.Clone() as WorksetPermissionId);
                }
            }
            return numRead;
        }

        public PermissionRecord readRecord(WorksetPermissionId toReadId)
        {
            if (toReadId == null)
            {
                throw new ArgumentNullException("toReadId");
            }

            checkAccess(true);
            LoadFileIntoMap(false);
            // A stored id yields a new record; an id that is not stored returns null rather than
            // throwing.
            if (mRdMap.ContainsKey(toReadId))
            {
                return new PermissionRecord(toReadId, mRdMap[toReadId]);
            }
            return null;
        }

        public void writeRecords(ICollection<PermissionRecord> toWritePermRecords)
        {
            writeRecords(toWritePermRecords, false);
        }

        public void writeAllRecords(ICollection<PermissionRecord> toWritePermRecords)
        {
            writeRecords(toWritePermRecords, true);
        }

        /// <summary>
        /// Shared by writeRecords, which merges into the stored records, and writeAllRecords, which
        /// starts from an empty map so that any record not in the input is dropped from the file.
        /// </summary>
        private void writeRecords(ICollection<PermissionRecord> toWritePermRecords, bool bOverwrite)
        {
            if (toWritePermRecords == null)
            {
                throw new ArgumentNullException("toWritePermRecords");
            }

            checkAccess(false);
            if (bOverwrite)
            {
                mRdMap = new SortedDictionary<WorksetPermissionId, WorksetPermissionInfo>();
            }
            else
            {
                LoadFileIntoMap(false);
            }
            foreach (var r in toWritePermRecords)
            {
                // Each record must carry the workset-specific id and info types; any other kind
                // throws ArgumentException.
                if (!(r.PermElementId is WorksetPermissionId) || !(r.PermInfo is WorksetPermissionInfo))
                {
                    throw new ArgumentException("PermElementId is not a WorksetPermissionId or PermInfo is not a WorksetPermissionInfo");
                }

                // Records whose owner is no one are skipped, so they neither add an entry nor
                // remove an existing one.
                if (r.PermInfo.Owner.isNoOne())
                {
                    continue;
                }

                // The map keeps the Clone results rather than the caller's instances.
                WorksetPermissionId worksetId = r.PermElementId.Clone() as WorksetPermissionId;
                WorksetPermissionInfo permInfo = r.PermInfo.Clone() as WorksetPermissionInfo;
                // An existing id has its info replaced; a new id is added.
                if (mRdMap.ContainsKey(worksetId))
                {
                    mRdMap[worksetId] = permInfo;
                }
                else
                {
                    mRdMap.Add(worksetId, permInfo);
                }
            }
            // Rewrites the whole file from the map, including entries this call did not touch.
            storeMapIntoFile();
        }

        public void deleteRecords(ICollection<WorksetPermissionId> toDeleteIds)
        {
            if (toDeleteIds == null)
            {
                throw new ArgumentNullException("toDeleteIds");
            }

            checkAccess(false);
            // Ids that are not present are ignored, and the file is rewritten even when nothing
            // was removed.
            LoadFileIntoMap(false);
            foreach (var worksetId in toDeleteIds)
            {
                if (mRdMap.ContainsKey(worksetId))
                {
                    mRdMap.Remove(worksetId);
                }
            }
            storeMapIntoFile();
        }

        /// <summary>
        /// Fills mRdMap from the file unless it is already cached and bForce is false; every caller
        /// passes false, so the file is read once per cache lifetime.
        /// </summary>
        private void LoadFileIntoMap(bool bForce)
        {
            if (mRdMap != null && !bForce)
            {
                return;
            }

            mRdMap = new SortedDictionary<WorksetPermissionId, WorksetPermissionInfo>();
            // An empty file yields an empty map without reading, so a new source needs no
            // sentinel.
            if (IsEmpty)
            {
                return;
            }

            try
            {
                // Reads from the start, wherever the last write left the stream position.
                mFileStream.Seek(0, SeekOrigin.Begin);
                // The reader is not disposed, which keeps mFileStream open for later writes.
                BinaryReader binReader = new BinaryReader(mFileStream, sPermissionFileEncoding);

                // Seeded with the sentinel values so the check after the loop has a pair to
                // compare even if no pair is read.
                WorksetPermissionId worksetId = sSentinel.PermElementId as WorksetPermissionId;
                WorksetPermissionInfo permInfo = sSentinel.PermInfo as WorksetPermissionInfo;
                while (mFileStream.Position < mFileStream.Length)
                {
                    worksetId = new WorksetPermissionId();
                    permInfo = new WorksetPermissionInfo();

                    worksetId.deserialize(binReader);
                    permInfo.deserialize(binReader);

                    // An invalid pair stops reading and is not added; the check below decides
                    // whether it was the terminating sentinel.
                    if( !worksetId.isValid() || !permInfo.isValid())
                    {
                        break;
                    }
                    
                    mRdMap.Add(worksetId, permInfo);
                }

                // Loading succeeds only if the stream is fully consumed and the last pair read
                // equals the sentinel; trailing bytes or a missing sentinel count as corruption.
                if (mFileStream.Position < mFileStream.Length
                    || !sSentinel.PermElementId.Equals(worksetId)
                    || !sSentinel.PermInfo.Equals(permInfo))
                {
                    throw new PermissionSourceCorruptionException(mFilePath, "position " + mFileStream.Position + " length "
                   + mFileStream.Length + " worksetId " + worksetId + " permInfo " + permInfo);
                }
            }
            catch (Exception ess)
            {
                // Leaves no half-filled map behind; corruption errors pass through unchanged, and
                // any other failure is wrapped as a read failure.
                mRdMap = null;
                if (ess is PermissionSourceCorruptionException)
                {
                    throw;
                }
                throw new PermissionSourceReadFailedException(mFilePath, ess);
            }
        }

        /// <summary>
        /// Does nothing when no map is cached. Otherwise it truncates the file between the begin
        /// and end atom-write calls, writes each pair in sorted id order, and then writes the
        /// sentinel.
        /// </summary>
        private void storeMapIntoFile()
        {
            if (mRdMap == null)
            {
                return;
            }

            try
            {
                mFileStream.beginAtomWrite();
                mFileStream.SetLength(0);
                // The writer is created with leaveOpen set to true, so closing it leaves
                // mFileStream open for this source.
                using (var binWriter = new BinaryWriter(mFileStream, sPermissionFileEncoding, true))
                {
                    //Store records except sentinel
                    foreach (var rdPair in mRdMap)
                    {
                        rdPair.Key.serialize(binWriter);
                        rdPair.Value.serialize(binWriter);
                    }
                    //Store sentinel
                    sSentinel.serialize(binWriter);
                    binWriter.Close();
                }
                mFileStream.endAtomWrite();
            }
            catch (Exception ess)
            {
                // Discards the cache so the next call reloads from whatever the file then holds.
                mRdMap = null;
                throw new PermissionSourceWriteFailedException(mFilePath, ess);
            }
        }
    }
}
