// Stand-in for the model storage service: the data operations. BeginWriteData opens the model's one
// write session (a second one meets ModelAccessContentionFault, a stale base version ModelHasNewVersionFault),
// WriteData keeps each resource in the session's pending folder, CommitWriteData makes them the next
// model version under a new episode (each revision a file of its own under data/, the client's file name kept
// with it), AbortWriteData drops them; a save (BeginSave, CommitSave) is such a write session. BeginReadData
// lists the latest revision of each resource committed after the client's version, ReadData streams one back,
// EndReadData ends the read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety;

namespace LocalModelServer
{
    public partial class LocalModelService
    {
        /// <summary>An open read or write session, named by its access token.</summary>
        private class DataSession
        {
            public StoredModel Model;
            public bool Write;
            public string PendingFolder;
            public Dictionary<ModelDataResourceId, ModelDataResourceWriteAction> Pending = new Dictionary<ModelDataResourceId, ModelDataResourceWriteAction>();
            public Dictionary<ModelDataResourceId, string> FileNames = new Dictionary<ModelDataResourceId, string>();
        }

        private readonly Dictionary<Guid, DataSession> sessions = new Dictionary<Guid, DataSession>();

        public ModelDataResourceMap BeginReadData(ServiceModelSessionToken serviceModelSessionToken, ModelVersion requestedVersionFrom,
            ModelVersion requestedVersionTo, out ModelDataAccessToken dataAccessToken, out bool bPossibleConflictsExist, ReadDataOption readOption)
        {
            StoredModel model = GetModel(serviceModelSessionToken);
            lock (sync)
            {
                int from = VersionOf(requestedVersionFrom, -1);
                int to = VersionOf(requestedVersionTo, int.MaxValue);
                var map = new ModelDataResourceMap();
                var latest = model.Resources.Where(r => r.Version <= to)
                    .GroupBy(r => new { r.Type, r.Number })
                    .Select(g => g.OrderBy(r => r.Revision).Last())
                    .Where(r => r.Version > from && !r.Deleted);
                foreach (StoredResource resource in latest)
                {
                    var version = new ModelVersion(new VersionNumber(resource.Version),
                        new ModelHistoryCheckInfo(new EpisodeGuid(new GUIDValue(resource.Episode)), GUIDValue.Invalid));
                    ICollection<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> list;
                    if (!map.TryGetValue(version, out list))
                    {
                        list = new List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>>();
                        map.Add(version, list);
                    }
                    var info = new ModelDataResourceInfo(new ModelDataResourceId(resource.Type, resource.Number), resource.Revision);
                    info.ResourceFileName = resource.FileName;
                    var size = (ulong)new FileInfo(ResourceFile(model, resource)).Length;
                    list.Add(new KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>(info, new ModelDataResourceMetadata(size)));
                }
                dataAccessToken = OpenSession(model, false);
                bPossibleConflictsExist = false;
                return map;
            }
        }

        public ReadDataResponseMessage ReadData(ReadDataRequestMessage readDataRequestMesseage)
        {
            StoredModel model = GetModel(readDataRequestMesseage.SessionToken);
            GetSession(readDataRequestMesseage.DataAccessToken, model, false);
            StoredResource resource;
            lock (sync)
            {
                ModelDataResourceInfo wanted = readDataRequestMesseage.ResourceInfoToRead;
                resource = model.Resources.FirstOrDefault(r => wanted != null && r.Type == wanted.ResourceId.ResourceType
                    && r.Number == wanted.ResourceId.ResourceNumber && r.Revision == wanted.Revision && !r.Deleted);
            }
            if (resource == null)
            {
                throw Fault(new ModelMissingFault(), "No such resource revision: " + readDataRequestMesseage.ResourceInfoToRead);
            }
            Stream stream = File.OpenRead(ResourceFile(model, resource));
            var response = new ReadDataResponseMessage(new Autodesk.Social.Services.Files.ServiceContracts.Client.Internals.FileDownloadMessageStream(
                null, resource.FileName, stream.Length, stream));
            response.ModelDataResourceFileName = resource.FileName;
            return response;
        }

        public void EndReadData(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken dataAccessToken, Guid clientModelIdToRegister)
        {
            StoredModel model = GetModel(serviceModelSessionToken);
            GetSession(dataAccessToken, model, false);
            lock (sync)
            {
                sessions.Remove(dataAccessToken.AccessGuid.GUID);
            }
        }

        public ModelDataAccessToken BeginWriteData(ServiceModelSessionToken serviceModelSessionToken, ModelVersion localBaseInfo, VersionNumber targetVersion)
        {
            StoredModel model = GetModel(serviceModelSessionToken);
            lock (sync)
            {
                if (sessions.Values.Any(s => s.Write && s.Model == model))
                {
                    throw Fault(new ModelAccessContentionFault(), "The model is being written by another session.");
                }
                if (localBaseInfo != null && VersionOf(localBaseInfo, model.Version) != model.Version)
                {
                    throw Fault(new ModelHasNewVersionFault(), "The model has version " + model.Version + ".");
                }
                return OpenSession(model, true);
            }
        }

        public WriteDataResponseMessage WriteData(WriteDataRequestMessage writeDataRequestMesseage)
        {
            StoredModel model = GetModel(writeDataRequestMesseage.SessionToken);
            DataSession session = GetSession(writeDataRequestMesseage.DataAccessToken, model, true);
            ModelDataResourceId id = writeDataRequestMesseage.ResourceIdToWrite;
            string pending = Path.Combine(session.PendingFolder, (int)id.ResourceType + "_" + id.ResourceNumber);
            using (var file = File.Create(pending))
            {
                if (writeDataRequestMesseage.Stream != null)
                {
                    writeDataRequestMesseage.Stream.CopyTo(file);
                }
            }
            lock (sync)
            {
                session.Pending[id] = writeDataRequestMesseage.ResourceWriteAction;
                session.FileNames[id] = writeDataRequestMesseage.ModelDataResourceFileName;
            }
            return new WriteDataResponseMessage(Path.GetFileName(pending), GUIDValue.NewGUIDValue());
        }

        public void AbortWriteData(AbortWriteDataRequestMessage abortWriteDataRequestMessage)
        {
            StoredModel model = GetModel(abortWriteDataRequestMessage.SessionToken);
            DataSession session = GetSession(abortWriteDataRequestMessage.DataAccessToken, model, true);
            lock (sync)
            {
                sessions.Remove(abortWriteDataRequestMessage.DataAccessToken.AccessGuid.GUID);
            }
            Directory.Delete(session.PendingFolder, true);
        }

        public CommitWriteDataResponseMessage CommitWriteData(CommitWriteDataRequestMessage commitWriteDataRequestMessage)
        {
            StoredModel model = GetModel(commitWriteDataRequestMessage.SessionToken);
            DataSession session = GetSession(commitWriteDataRequestMessage.DataAccessToken, model, true);
            var written = new Dictionary<string, ModelDataResourceInfo>();
            var committed = new List<StoredResource>();
            Guid episode = Guid.NewGuid();
            lock (sync)
            {
                sessions.Remove(commitWriteDataRequestMessage.DataAccessToken.AccessGuid.GUID);
                foreach (var pending in session.Pending.OrderBy(p => p.Key))
                {
                    ModelDataResourceId id = pending.Key;
                    StoredResource previous = model.Resources.Where(r => r.Type == id.ResourceType && r.Number == id.ResourceNumber)
                        .OrderBy(r => r.Revision).LastOrDefault();
                    var resource = new StoredResource
                    {
                        Type = id.ResourceType,
                        Number = id.ResourceNumber,
                        Revision = previous == null ? 1 : previous.Revision + 1,
                        Version = model.Version + 1,
                        Episode = episode,
                        Deleted = pending.Value == ModelDataResourceWriteAction.Delete,
                    };
                    // the file name the client gave the resource (the model data folder's "<data name>.<version>.dat"), else its id
                    string fileName;
                    resource.FileName = session.FileNames.TryGetValue(id, out fileName) && !string.IsNullOrEmpty(fileName) ? fileName
                        : Path.GetFileName(ResourceFile(model, resource));
                    File.Move(Path.Combine(session.PendingFolder, (int)id.ResourceType + "_" + id.ResourceNumber), ResourceFile(model, resource));
                    committed.Add(resource);
                    written[resource.FileName] = new ModelDataResourceInfo(id, resource.Revision) { ResourceFileName = resource.FileName };
                }
                model.Version++;
                model.Episode = episode;
                model.Resources.AddRange(committed);
                Save(model);
            }
            Directory.Delete(session.PendingFolder, true);
            return new CommitWriteDataResponseMessage { ModelIdentity = model.ModelIdentity, ResourcePathInfoList = written };
        }

        /// <summary>A save is the model's write session, begun for the model's version as BeginWriteData begins one.</summary>
        public BeginSaveResponseMessage BeginSave(SaveRequestMessage message)
        {
            return new BeginSaveResponseMessage { DataAccessToken = BeginWriteData(message.SessionToken, new ModelVersion(message.TargetVersion, null), null) };
        }

        /// <summary>Commits the model's save (the open write session, where the client names none) if the model still has the
        /// version and the latest episode the client sends.</summary>
        public CommitSaveResponseMessage CommitSave(CommitSaveRequestMessage message)
        {
            StoredModel model = GetModel(message.SessionToken);
            ModelDataAccessToken token = message.DataAccessToken;
            lock (sync)
            {
                if (VersionOf(new ModelVersion(message.TargetVersion, null), model.Version) != model.Version
                    || message.LatestEpisodeGuid != null && message.LatestEpisodeGuid.GUIDValue.GUID != model.Episode)
                {
                    throw Fault(new ModelHasNewVersionFault(), "The model has version " + model.Version + ".");
                }
                if (token == null)
                {
                    Guid save = sessions.Where(s => s.Value.Write && s.Value.Model == model).Select(s => s.Key).FirstOrDefault();
                    token = new ModelDataAccessToken(new GUIDValue(save), new EpisodeGuid(new GUIDValue(model.Episode)));
                }
            }
            CommitWriteDataResponseMessage commit = CommitWriteData(new CommitWriteDataRequestMessage { SessionToken = message.SessionToken, DataAccessToken = token, Comment = message.Comment });
            return new CommitSaveResponseMessage { ModelIdentity = commit.ModelIdentity, ResourcePathInfoList = commit.ResourcePathInfoList, CreationDate = new EpisodeGuid(new GUIDValue(model.Episode)) };
        }

        public bool IsUpToDate(ServiceModelSessionToken serviceModelSessionToken, ModelVersion localModelVersion)
        {
            StoredModel model = GetModel(serviceModelSessionToken);
            lock (sync)
            {
                return VersionOf(localModelVersion, -1) == model.Version;
            }
        }

        /// <summary>The model version of the client's ModelVersion, or the given default where it names none.</summary>
        private static int VersionOf(ModelVersion version, int unnamed)
        {
            return version == null || version.Version == null || !version.Version.isValid() ? unnamed : version.Version.Version;
        }

        private static string ResourceFile(StoredModel model, StoredResource resource)
        {
            return Path.Combine(model.Folder, "data", (int)resource.Type + "_" + resource.Number + "." + resource.Revision + ".dat");
        }

        private ModelDataAccessToken OpenSession(StoredModel model, bool write)
        {
            var token = new ModelDataAccessToken(GUIDValue.NewGUIDValue(), new EpisodeGuid(new GUIDValue(model.Episode)));
            var session = new DataSession { Model = model, Write = write };
            if (write)
            {
                session.PendingFolder = Path.Combine(model.Folder, "pending", token.AccessGuid.GUID.ToString("N"));
                Directory.CreateDirectory(session.PendingFolder);
            }
            sessions[token.AccessGuid.GUID] = session;
            return token;
        }

        private DataSession GetSession(ModelDataAccessToken token, StoredModel model, bool write)
        {
            lock (sync)
            {
                DataSession session;
                if (token == null || !sessions.TryGetValue(token.AccessGuid.GUID, out session) || session.Model != model || session.Write != write)
                {
                    throw Fault(new ModelDataAccessTokenInvalidFault(), "The data access token is not valid for this model.");
                }
                return session;
            }
        }
    }
}
