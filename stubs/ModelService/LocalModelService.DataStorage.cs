// Stand-in for the model storage service: the operations of part 001's older contract IDataStorageService,
// on the same store as IModelService. A model's uploaded files are under <model folder>/files, its permission
// files are those of LocalModelService.Permissions.cs (<model folder>/permissions, through part 029's permission
// file sources), so both contracts see one permission state.
// The data lock and the permissions lock belong to a user on a machine and last as long as the service runs:
// what one client locks, another client sees locked until it is unlocked, and permission writes by a client
// that does not hold the permissions lock are refused with PermissionsFault.
// The element permission updates are the records as they stand (the file source keeps no history of
// transactions). The service has no administrator of its own: to a caller, a model is locked by admin while another
// user holds its data lock, for read-only as reads are never refused. GatherServerStatistics counts the calls the
// service has served, by operation, since the log was last cleared.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource;
using DataStorageClient;
using DataStorageClient.Utils;

namespace LocalModelServer
{
    public partial class LocalModelService : IDataStorageService
    {
        private const int MaxPath = 260;

        private readonly Dictionary<Guid, string> dataLocks = new Dictionary<Guid, string>();
        private readonly Dictionary<Guid, string> permissionLocks = new Dictionary<Guid, string>();
        private readonly Dictionary<Guid, HashSet<string>> permissionReadLocks = new Dictionary<Guid, HashSet<string>>();
        private readonly SortedDictionary<string, int> served = new SortedDictionary<string, int>(StringComparer.Ordinal);

        /// <summary>Whether this node hosts models (a node of this service always does).</summary>
        public bool IsHostNode()
        {
            return true;
        }

        private static string Owner(ServiceSessionToken sessionToken)
        {
            return sessionToken.UserName + "@" + sessionToken.ClientMachineName;
        }

        /// <summary>A file of the model's uploaded files; a path leaving the folder is refused.</summary>
        private string ModelFile(ServiceModelSessionToken sessionToken, string relativePath)
        {
            StoredModel model = GetModel(sessionToken);
            string folder = Path.Combine(model.Folder, "files");
            return Path.Combine(folder, NormalizePath(relativePath).Replace('/', Path.DirectorySeparatorChar));
        }

        public bool DeleteFile(ServiceModelSessionToken sessionToken, string strFileToDelete)
        {
            string file = ModelFile(sessionToken, strFileToDelete);
            lock (sync)
            {
                if (!File.Exists(file))
                {
                    return false;
                }
                File.Delete(file);
                return true;
            }
        }

        public bool UploadFile(ServiceModelSessionToken sessionToken, string strServerDestFile, byte[] data)
        {
            string file = ModelFile(sessionToken, strServerDestFile);
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, data ?? new byte[0]);
                return true;
            }
        }

        public byte[] DownloadFile(ServiceModelSessionToken sessionToken, string strServerSrcFile, EpisodeGuid creationDate)
        {
            string file = ModelFile(sessionToken, strServerSrcFile);
            lock (sync)
            {
                if (!File.Exists(file))
                {
                    throw Fault(new ServiceDataFault(), "No file " + strServerSrcFile);
                }
                return File.ReadAllBytes(file);
            }
        }

        public GetSizeResponseMessage GetSize(GetSizeRequestMessage requestMessage)
        {
            string file = ModelFile(requestMessage.SessionToken, requestMessage.strFilePath);
            lock (sync)
            {
                if (!File.Exists(file))
                {
                    throw Fault(new ServiceDataFault(), "No file " + requestMessage.strFilePath);
                }
                return new GetSizeResponseMessage { size = (ulong)new FileInfo(file).Length };
            }
        }

        /// <summary>The folders and models right under a folder of the store; the root is the empty path.</summary>
        public bool ListSubFoldersAndModels(ServiceSessionToken sessionToken, string relativeFolderPath, out string[] subFolders, out string[] models)
        {
            lock (sync)
            {
                string folder = string.IsNullOrEmpty((relativeFolderPath ?? string.Empty).Trim('/', '\\')) ? storeFolder
                    : Path.Combine(storeFolder, NormalizePath(relativeFolderPath).Replace('/', Path.DirectorySeparatorChar));
                if (!Directory.Exists(folder) || IsModelFolder(folder))
                {
                    throw Fault(new ArgumentFault(), "No folder " + relativeFolderPath);
                }
                var children = Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase).ToList();
                subFolders = children.Where(d => !IsModelFolder(d)).Select(Path.GetFileName).ToArray();
                models = children.Where(IsModelFolder).Select(Path.GetFileName).ToArray();
                return true;
            }
        }

        private static bool IsModelFolder(string folder)
        {
            return File.Exists(Path.Combine(folder, ModelFileName));
        }

        public bool FolderExists(ServiceSessionToken sessionToken, string strFolderPath)
        {
            string folder = Path.Combine(storeFolder, NormalizePath(strFolderPath).Replace('/', Path.DirectorySeparatorChar));
            return Directory.Exists(folder) && !IsModelFolder(folder);
        }

        public bool IsValidServerModelPath(ServiceSessionToken sessionToken, string strModelPath)
        {
            try
            {
                string path = NormalizePath(strModelPath);
                return path.Length <= GetMaxModelPathLength(sessionToken) && !FolderExists(sessionToken, path);
            }
            catch (System.ServiceModel.FaultException)
            {
                return false;
            }
        }

        public int GetMaxModelPathLength(ServiceSessionToken sessionToken)
        {
            return MaxPath - storeFolder.Length - 1;
        }

        public ValidationStatus GetListOfModelDataFilesWithoutLocking(ServiceModelSessionToken sessionToken, out string[] modelDataFiles)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                modelDataFiles = model.Resources.Where(r => !r.Deleted).Select(r => r.FileName).Distinct().ToArray();
                return ValidationStatus.ValidationStatusValid;
            }
        }

        public LatestModelVersionResponseMessage LatestModelVersion(LatestModelVersionRequestMessage requestMessage)
        {
            return new LatestModelVersionResponseMessage { Version = new VersionNumber(GetModel(requestMessage.SessionToken).Version) };
        }

        /// <summary>The model version that last wrote the resource with this file name.</summary>
        public VersionNumber LatestStreamVersion(ServiceModelSessionToken sessionToken, string strStreamName)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                StoredResource latest = model.Resources.Where(r => string.Equals(r.FileName, strStreamName, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(r => r.Version).LastOrDefault();
                if (latest == null)
                {
                    throw Fault(new ServiceDataFault(), "No stream " + strStreamName);
                }
                return new VersionNumber(latest.Version);
            }
        }

        public LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                creationDate = new EpisodeGuid(new GUIDValue(model.Episode));
                return TakeLock(dataLocks, model.Identity, Owner(sessionToken));
            }
        }

        public LockStatus UnlockData(ServiceModelSessionToken sessionToken)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                return ReleaseLock(dataLocks, model.Identity, Owner(sessionToken));
            }
        }

        public bool IsDataLocked(ServiceModelSessionToken sessionToken)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                return dataLocks.ContainsKey(model.Identity);
            }
        }

        private static LockStatus TakeLock(Dictionary<Guid, string> locks, Guid identity, string owner)
        {
            string holder;
            if (locks.TryGetValue(identity, out holder))
            {
                return holder == owner ? LockStatus.WasLocked : LockStatus.Busy;
            }
            locks[identity] = owner;
            return LockStatus.Locked;
        }

        private static LockStatus ReleaseLock(Dictionary<Guid, string> locks, Guid identity, string owner)
        {
            string holder;
            if (!locks.TryGetValue(identity, out holder))
            {
                return LockStatus.WasNotLocked;
            }
            if (holder != owner)
            {
                return LockStatus.Busy;
            }
            locks.Remove(identity);
            return LockStatus.Unlocked;
        }

        /// <summary>A write lock is one user's; read-only locks are shared by readers while nobody writes.</summary>
        public LockStatus lockPermissions(ServiceModelSessionToken sessionToken, bool bReadOnly, ModelVersion localModelVersion, out uint lockTally)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                HashSet<string> readers;
                if (!permissionReadLocks.TryGetValue(model.Identity, out readers))
                {
                    permissionReadLocks[model.Identity] = readers = new HashSet<string>();
                }
                string writer;
                bool written = permissionLocks.TryGetValue(model.Identity, out writer);
                LockStatus status;
                if (bReadOnly)
                {
                    status = written && writer != Owner(sessionToken) ? LockStatus.Busy
                        : readers.Add(Owner(sessionToken)) ? LockStatus.Locked : LockStatus.WasLocked;
                }
                else
                {
                    status = readers.Any(r => r != Owner(sessionToken)) ? LockStatus.Busy : TakeLock(permissionLocks, model.Identity, Owner(sessionToken));
                }
                lockTally = (uint)(readers.Count + (permissionLocks.ContainsKey(model.Identity) ? 1 : 0));
                return status;
            }
        }

        public LockStatus unlockPermissions(ServiceModelSessionToken sessionToken)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                HashSet<string> readers;
                if (permissionReadLocks.TryGetValue(model.Identity, out readers) && readers.Remove(Owner(sessionToken)))
                {
                    return LockStatus.Unlocked;
                }
                return ReleaseLock(permissionLocks, model.Identity, Owner(sessionToken));
            }
        }

        /// <summary>Makes what the lock holder wrote the model's next permissions transaction.</summary>
        public void CommitPermissions(ServiceModelSessionToken sessionToken)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            lock (sync)
            {
                model.PermissionsTransaction++;
                Save(model);
            }
        }

        private StoredModel CheckPermissionsWriter(ServiceModelSessionToken sessionToken)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                string writer;
                if (!permissionLocks.TryGetValue(model.Identity, out writer) || writer != Owner(sessionToken))
                {
                    throw Fault(new PermissionsFault(), "The permissions of the model are not locked by " + Owner(sessionToken)
                        + (writer == null ? "." : "; they are locked by " + writer + "."));
                }
                return model;
            }
        }

        private static string PermissionsFolder(StoredModel model)
        {
            string folder = Path.Combine(model.Folder, "permissions");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Runs an action on one of the model's permission files, opened through its 029 file source.</summary>
        private T WithSource<TSource, T>(StoredModel model, string fileName, bool readOnly, Func<TSource, T> action)
            where TSource : PermissionFileSource, new()
        {
            lock (sync)
            {
                using (TSource source = new TSource())
                {
                    source.openPermissionSource(Path.Combine(PermissionsFolder(model), fileName), PermissionsFormatVersion.Latest, SourceOption.OpenOrCreate, readOnly);
                    try
                    {
                        return action(source);
                    }
                    finally
                    {
                        source.closePermissionSource();
                    }
                }
            }
        }

        private List<PermissionRecord> ReadElements(StoredModel model)
        {
            return WithSource<ElementPermissionFileSource, List<PermissionRecord>>(model, "elements.dat", true, s => { var r = new List<PermissionRecord>(); s.readAll(r); return r; });
        }

        private List<PermissionRecord> ReadWorksets(StoredModel model)
        {
            return WithSource<WorksetPermissionFileSource, List<PermissionRecord>>(model, "worksets.dat", true, s => { var r = new List<PermissionRecord>(); s.readAll(r); return r; });
        }

        private UserTable ReadUsers(StoredModel model)
        {
            return WithSource<UserFileSource, UserTable>(model, "users.dat", true, s => { UserTable t; s.readUserTable(out t); return t; });
        }

        private RequestsPack ReadRequests(StoredModel model)
        {
            return WithSource<RequestFileSource, RequestsPack>(model, "requests.dat", true, s => { var p = new RequestsPack(); s.readAll(p); return p; });
        }

        private void WriteWorksets(StoredModel model, List<PermissionRecord> records)
        {
            WithSource<WorksetPermissionFileSource, bool>(model, "worksets.dat", false, s => { s.writeAllRecords(records); return true; });
        }

        private void WriteUsers(StoredModel model, UserTable userTable)
        {
            WithSource<UserFileSource, bool>(model, "users.dat", false, s => { s.writeUserTable(userTable); return true; });
        }

        private void WriteRequests(StoredModel model, RequestsPack requestsPack)
        {
            WithSource<RequestFileSource, bool>(model, "requests.dat", false, s => { s.writeAll(requestsPack); return true; });
        }

        public bool readAllUsernames(ServiceModelSessionToken sessionToken, out UserTable userTable)
        {
            userTable = ReadUsers(GetModel(sessionToken));
            return true;
        }

        public bool readAllUsernames_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable)
        {
            compressedUserTable = CompressionUtil.compressUserTable(ReadUsers(GetModel(sessionToken)));
            return true;
        }

        public bool readAllWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, out List<PermissionRecord> worksetCheckoutRecords)
        {
            worksetCheckoutRecords = ReadWorksets(GetModel(sessionToken));
            return true;
        }

        public bool readAllWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedWorksetCheckoutRecords)
        {
            compressedWorksetCheckoutRecords = CompressionUtil.compressWorksetPermissionRecordCollection(ReadWorksets(GetModel(sessionToken)));
            return true;
        }

        public bool readAllEditingRequestRecords(ServiceModelSessionToken sessionToken, out RequestsPack requestsPack)
        {
            requestsPack = ReadRequests(GetModel(sessionToken));
            return true;
        }

        public bool readAllEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedRequestsPack)
        {
            compressedRequestsPack = CompressionUtil.compressRequestsPack(ReadRequests(GetModel(sessionToken)));
            return true;
        }

        public void writeWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, List<PermissionRecord> worksetCheckoutRecords)
        {
            WriteWorksets(CheckPermissionsWriter(sessionToken), worksetCheckoutRecords);
        }

        public void writeWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedWorksetCheckoutRecords)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            var records = new List<PermissionRecord>();
            CompressionUtil.decompressWorksetPermissionRecordCollection(compressedWorksetCheckoutRecords, records);
            WriteWorksets(model, records);
        }

        public void writeUserTable(ServiceModelSessionToken sessionToken, UserTable userTable)
        {
            WriteUsers(CheckPermissionsWriter(sessionToken), userTable);
        }

        public void writeUserTable_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable)
        {
            WriteUsers(CheckPermissionsWriter(sessionToken), CompressionUtil.decompressUserTable(compressedUserTable));
        }

        public void writeEditingRequestRecords(ServiceModelSessionToken sessionToken, RequestsPack requestsPack)
        {
            WriteRequests(CheckPermissionsWriter(sessionToken), requestsPack);
        }

        public void writeEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedRequestsPack)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            var requestsPack = new RequestsPack();
            CompressionUtil.decompressRequestsPack(compressedRequestsPack, requestsPack);
            WriteRequests(model, requestsPack);
        }

        public void readAllNonElementPermissions(ServiceModelSessionToken sessionToken, out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords, out RequestsPack requestsPack)
        {
            StoredModel model = GetModel(sessionToken);
            userTable = ReadUsers(model);
            worksetCheckoutRecords = ReadWorksets(model);
            requestsPack = ReadRequests(model);
        }

        public void readAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable, out byte[] compressedWorksetCheckoutRecords, out byte[] compressedRequestsPack)
        {
            StoredModel model = GetModel(sessionToken);
            compressedUserTable = CompressionUtil.compressUserTable(ReadUsers(model));
            compressedWorksetCheckoutRecords = CompressionUtil.compressWorksetPermissionRecordCollection(ReadWorksets(model));
            compressedRequestsPack = CompressionUtil.compressRequestsPack(ReadRequests(model));
        }

        public void writeAllNonElementPermissions(ServiceModelSessionToken sessionToken, UserTable userTable, List<PermissionRecord> worksetCheckoutRecords, RequestsPack requestsPack)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            WriteUsers(model, userTable);
            WriteWorksets(model, worksetCheckoutRecords);
            WriteRequests(model, requestsPack);
        }

        public void writeAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable, byte[] compressedWorksetCheckoutRecords, byte[] compressedRequestsPack)
        {
            var worksets = new List<PermissionRecord>();
            var requestsPack = new RequestsPack();
            CompressionUtil.decompressWorksetPermissionRecordCollection(compressedWorksetCheckoutRecords, worksets);
            CompressionUtil.decompressRequestsPack(compressedRequestsPack, requestsPack);
            writeAllNonElementPermissions(sessionToken, CompressionUtil.decompressUserTable(compressedUserTable), worksets, requestsPack);
        }

        /// <summary>All element permission records as one stream: each record serialized, gzip-compressed when asked.</summary>
        public PermissionsStreamResponseMessage readAllElementPermissionsFromStream(PermissionsStreamRequestMessage requestMessage)
        {
            StoredModel model = GetModel(requestMessage.SessionToken);
            var buffer = new MemoryStream();
            WriteElementRecords(buffer, ReadElements(model), requestMessage.isCompressedStream);
            buffer.Position = 0;
            return new PermissionsStreamResponseMessage { stream = buffer, newTransactionId = TransactionOf(model) };
        }

        public PermissionsStreamResponseMessage writeAllElementPermissionsToStream(PermissionsStreamRequestMessage requestMessage)
        {
            StoredModel model = CheckPermissionsWriter(requestMessage.SessionToken);
            WriteAllElements(model, ReadElementRecords(requestMessage.stream, requestMessage.isCompressedStream));
            return new PermissionsStreamResponseMessage { stream = new MemoryStream(), newTransactionId = TransactionOf(model) };
        }

        /// <summary>The element permission records into one of the model's files, in the stream's form.</summary>
        public void readAllElementPermissionsIntoTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool bCompressFile, out PermissionsTransactionId latestTransId)
        {
            StoredModel model = GetModel(sessionToken);
            string file = ModelFile(sessionToken, strFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream target = File.Create(file))
            {
                WriteElementRecords(target, ReadElements(model), bCompressFile);
            }
            latestTransId = TransactionOf(model);
        }

        /// <summary>The element permission records from one of the model's files (uploaded before), replacing all.</summary>
        public void writeAllElementPermissionsFromTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool isCompressedFile, out PermissionsTransactionId newTransId)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            string file = ModelFile(sessionToken, strFileName);
            if (!File.Exists(file))
            {
                throw Fault(new ServiceDataFault(), "No file " + strFileName);
            }
            WriteAllElements(model, ReadElementRecords(File.OpenRead(file), isCompressedFile));
            newTransId = TransactionOf(model);
        }

        /// <summary>The element records as they stand (erased ones as their tombstones) when the client's transaction is not the latest.</summary>
        public void readElementPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements, out PermissionsTransactionId latestTransId)
        {
            StoredModel model = GetModel(sessionToken);
            latestTransId = TransactionOf(model);
            List<PermissionRecord> records = localTransId != null && localTransId.TransactionId != null
                && localTransId.TransactionId.asInteger() == latestTransId.TransactionId.asInteger() ? new List<PermissionRecord>() : ReadElements(model);
            updatedElements = records.Where(r => !r.isDeleted()).ToList();
            deletedElements = records.Where(r => r.isDeleted()).ToList();
        }

        public void readElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out byte[] compressedUpdatedElements, out byte[] compressedDeletedElements, out PermissionsTransactionId latestTransId)
        {
            List<PermissionRecord> updated, deleted;
            readElementPermissionsUpdates(sessionToken, localTransId, out updated, out deleted, out latestTransId);
            compressedUpdatedElements = CompressionUtil.compressElementPermissionRecordCollection(updated);
            compressedDeletedElements = CompressionUtil.compressElementPermissionRecordCollection(deleted);
        }

        public void writeElementPermissionsUpdates(ServiceModelSessionToken sessionToken, List<PermissionRecord> added, List<PermissionRecord> updated, List<PermissionRecord> erased, out PermissionsTransactionId newTransId)
        {
            StoredModel model = CheckPermissionsWriter(sessionToken);
            PermissionsTransactionId transaction = TransactionOf(model);
            WithSource<ElementPermissionFileSource, bool>(model, "elements.dat", false, s => { s.writeRecords(transaction.TransactionId, updated, added, erased); return true; });
            newTransId = transaction;
        }

        public void writeElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, byte[] compressedAdded, byte[] compressedUpdated, byte[] compressedErased, out PermissionsTransactionId newTransId)
        {
            var added = new List<PermissionRecord>();
            var updated = new List<PermissionRecord>();
            var erased = new List<PermissionRecord>();
            CompressionUtil.decompressElementPermissionRecordCollection(compressedAdded, added, PermissionsFormatVersion.Latest);
            CompressionUtil.decompressElementPermissionRecordCollection(compressedUpdated, updated, PermissionsFormatVersion.Latest);
            CompressionUtil.decompressElementPermissionRecordCollection(compressedErased, erased, PermissionsFormatVersion.Latest);
            writeElementPermissionsUpdates(sessionToken, added, updated, erased, out newTransId);
        }

        /// <summary>All of the model's permissions, as IModelService's ReadAllPermissionsUpdates_Stream gives them.</summary>
        public void readAllPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                Permissions p = ReadPermissions(model, sessionToken);
                latestTransId = TransactionOf(model);
                permissionUpdates = new PermissionsUpdates(p.Elements.Values.ToList(), new List<PermissionRecord>(), p.Worksets.Values.ToList(), p.Users, p.Requests, latestTransId);
            }
        }

        public void readAllPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out CompressedPermissionsUpdatesExt compressedUpdates, out PermissionsTransactionId latestTransId)
        {
            PermissionsUpdates permissionUpdates;
            readAllPermissionsUpdates(sessionToken, localTransId, localModelVersion, out permissionUpdates, out latestTransId);
            compressedUpdates = CompressionUtil.compressPermissionsUpdates(permissionUpdates);
        }

        public bool UpgradeModel(ServiceModelSessionToken sessionToken, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion)
        {
            StoredModel model = GetModel(sessionToken);
            lock (sync)
            {
                model.DataFormat = dataFormatVersion;
                model.PermissionsFormat = permissionsFormatVersion;
                Save(model);
                return true;
            }
        }

        private static void WriteElementRecords(Stream target, List<PermissionRecord> records, bool compressed)
        {
            using (Stream stream = compressed ? (Stream)new GZipStream(target, CompressionMode.Compress, true) : target)
            using (var writer = new BinaryWriter(stream, Encoding.Unicode, true))
            {
                foreach (PermissionRecord record in records)
                {
                    record.serialize(writer);
                }
            }
        }

        private static List<PermissionRecord> ReadElementRecords(Stream stream, bool compressed)
        {
            var records = new List<PermissionRecord>();
            using (Stream source = compressed ? new GZipStream(stream, CompressionMode.Decompress) : stream)
            using (var reader = new BinaryReader(source, Encoding.Unicode))
            {
                try
                {
                    while (true)
                    {
                        var record = new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt());
                        record.deserialize(reader);
                        records.Add(record);
                    }
                }
                catch (EndOfStreamException)
                {
                }
            }
            return records;
        }

        private void WriteAllElements(StoredModel model, List<PermissionRecord> records)
        {
            PermissionsTransactionId transaction = TransactionOf(model);
            WithSource<ElementPermissionFileSource, bool>(model, "elements.dat", false, s => { s.writeAllRecords(transaction.TransactionId, records); return true; });
        }

        public IsModelLockedByAdminResponseMessage IsModelLockedByAdmin(IsModelLockedByAdminRequestMessage requestMessage)
        {
            StoredModel model = GetModel(requestMessage.SessionToken);
            lock (sync)
            {
                string holder;
                bool locked = dataLocks.TryGetValue(model.Identity, out holder) && holder != Owner(requestMessage.SessionToken);
                return new IsModelLockedByAdminResponseMessage { bModelLockedByAdmin = locked, bLockedForReadOnly = locked };
            }
        }

        /// <summary>Counts a call the service serves under its operation's name (the last segment of its action).</summary>
        public void Served(string action)
        {
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            lock (sync)
            {
                int count;
                served.TryGetValue(operation, out count);
                served[operation] = count + 1;
            }
        }

        /// <summary>The calls served, as "operation count" pairs; clearing the log starts the counts again.</summary>
        public ServerStatisticsResponseMessage GatherServerStatistics(ServerStatisticsRequestMessage requestMessage)
        {
            lock (sync)
            {
                string statistics = string.Join(", ", served.Select(s => s.Key + " " + s.Value));
                if (requestMessage.ClearLog)
                {
                    served.Clear();
                }
                return new ServerStatisticsResponseMessage { Statistics = statistics };
            }
        }

        public bool IsServiceAlive(ServiceSessionToken sessionToken) { return true; }
    }
}
