// Stand-in for the model storage service: IModelService with real state. Each model is a folder under
// the store folder (named after the model path) holding model.json (identity, formats, version, episode,
// the revisions of its resources) and data/ (one file per resource revision). What the write operations
// commit is what the read operations return; the version and the episode advance on each commit.
// Operations that no client in the tree calls answer with the contract's ServiceFault.
// The class is partial: the data operations are in LocalModelService.Data.cs, the permission operations
// in LocalModelService.Permissions.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SystemFault;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
using Newtonsoft.Json;

namespace LocalModelServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public partial class LocalModelService : IModelService
    {
        private const string ModelFileName = "model.json";

        private readonly string storeFolder;
        private readonly object sync = new object();
        private readonly Dictionary<Guid, StoredModel> models = new Dictionary<Guid, StoredModel>();

        public LocalModelService(string storeFolder)
        {
            this.storeFolder = Path.GetFullPath(storeFolder);
            Directory.CreateDirectory(this.storeFolder);
            foreach (string file in Directory.GetFiles(this.storeFolder, ModelFileName, SearchOption.AllDirectories))
            {
                StoredModel model = JsonConvert.DeserializeObject<StoredModel>(File.ReadAllText(file));
                model.Folder = Path.GetDirectoryName(file);
                models[model.Identity] = model;
            }
        }

        /// <summary>A model as the store keeps it.</summary>
        public class StoredModel
        {
            public Guid Identity;
            public string Path;
            public DataFormatVersion DataFormat;
            public PermissionsFormatVersion PermissionsFormat;
            public int Version;
            public Guid Episode;
            public List<StoredResource> Resources = new List<StoredResource>();
            public Guid PermissionsIdentity;
            public int PermissionsTransaction;

            [JsonIgnore]
            public string Folder;

            public ModelIdentity ModelIdentity
            {
                get { return new ModelIdentity(new GUIDValue(Identity)); }
            }
        }

        /// <summary>One revision of a resource: written by the commit that made model version Version.</summary>
        public class StoredResource
        {
            public ModelDataResourceType Type;
            public uint Number;
            public uint Revision;
            public int Version;
            public Guid Episode;
            public bool Deleted;
            public string FileName;
        }

        public bool IsServiceAlive()
        {
            return true;
        }

        public bool ModelExists(ServiceModelSessionToken sessionToken)
        {
            lock (sync)
            {
                return sessionToken != null && sessionToken.ModelIdentity != null
                    && models.ContainsKey(sessionToken.ModelIdentity.IdentityGUID.GUID);
            }
        }

        public bool ModelExists(ServiceSessionToken sessionToken, string strModelPath)
        {
            lock (sync)
            {
                return FindByPath(strModelPath) != null;
            }
        }

        public ModelIdentity IdentifyModel(ServiceSessionToken sessionToken, string modelPath, bool bUsedForAccess)
        {
            lock (sync)
            {
                StoredModel model = FindByPath(modelPath);
                if (model == null)
                {
                    throw Fault(new ModelMissingFault(), "No model at " + modelPath);
                }
                return model.ModelIdentity;
            }
        }

        public string LocateModel(ServiceModelSessionToken sessionToken)
        {
            return GetModel(sessionToken).Path;
        }

        public DataFormatVersion ModelDataFormatVersion(ServiceModelSessionToken sessionToken)
        {
            return GetModel(sessionToken).DataFormat;
        }

        public ModelIdentity CreateModel(ServiceModelSessionToken sessionToken, string strModelPath, ProductReleaseVersion productReleaseVersion,
            DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion)
        {
            lock (sync)
            {
                if (FindByPath(strModelPath) != null)
                {
                    throw Fault(new ModelAlreadyExistsFault(), "A model exists at " + strModelPath);
                }
                var model = new StoredModel
                {
                    Identity = Guid.NewGuid(),
                    Path = NormalizePath(strModelPath),
                    DataFormat = dataFormatVersion,
                    PermissionsFormat = permissionsFormatVersion,
                    Version = 0,
                    Episode = Guid.NewGuid(),
                    PermissionsIdentity = Guid.NewGuid(),
                    PermissionsTransaction = TransactionId.First.asInteger(),
                };
                model.Folder = Path.Combine(storeFolder, model.Path.Replace('/', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.Combine(model.Folder, "data"));
                models[model.Identity] = model;
                Save(model);
                return model.ModelIdentity;
            }
        }

        /// <summary>The stored model that a model session token names; ModelMissingFault when there is none.</summary>
        protected StoredModel GetModel(ServiceModelSessionToken sessionToken)
        {
            lock (sync)
            {
                StoredModel model;
                if (sessionToken == null || sessionToken.ModelIdentity == null
                    || !models.TryGetValue(sessionToken.ModelIdentity.IdentityGUID.GUID, out model))
                {
                    throw Fault(new ModelMissingFault(), "No model with identity " + (sessionToken == null ? null : sessionToken.ModelIdentity));
                }
                return model;
            }
        }

        private StoredModel FindByPath(string modelPath)
        {
            string path = NormalizePath(modelPath);
            return models.Values.FirstOrDefault(m => string.Equals(m.Path, path, StringComparison.OrdinalIgnoreCase));
        }

        private static string NormalizePath(string modelPath)
        {
            string path = (modelPath ?? string.Empty).Replace('\\', '/').Trim('/');
            if (path.Length == 0 || path.Split('/').Any(part => part == ".." || part == "."))
            {
                throw Fault(new ServiceFault(), "Invalid model path: " + modelPath);
            }
            return path;
        }

        protected void Save(StoredModel model)
        {
            File.WriteAllText(Path.Combine(model.Folder, ModelFileName), JsonConvert.SerializeObject(model, Formatting.Indented));
        }

        protected static FaultException<T> Fault<T>(T detail, string reason)
        {
            return new FaultException<T>(detail, reason);
        }

        private static FaultException<ServiceFault> NotServed()
        {
            return Fault(new ServiceFault(), "This operation is not served by the local model service.");
        }

        public string CheckHealth(int depthOfCheck) { throw NotServed(); }
        public void TimingLog(double time, string logString) { throw NotServed(); }
        public SynchronousFileUploadResponseMessage SynchronousUpload(SynchronousFileUploadRequestMessage message) { throw NotServed(); }
        public Uri GetDataURI(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken dataAccessToken, ModelDataResourceInfo resoureInfo) { throw NotServed(); }
        public DataWritingCredentials GetWriteDataCredentials(ServiceModelSessionToken serviceModelSessionToken) { throw NotServed(); }
        public bool CheckForPreemptiveCommit(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken mdaToken) { throw NotServed(); }
        public CommitWriteDataResponseMessage CommitWrite(CommitWriteDataRequest requestcommitWriteDataRequestMessage) { throw Fault(new ModelAccessDeniedFault(), "This operation is not served by the local model service."); }
        public DataWritingCredentials GetDataWritingCredentials(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken dataAccessToken, ModelDataResourceId resourceId, string resourceName, long resourceSize, ModelDataResourceWriteAction action) { throw NotServed(); }
        public RevitServerStorageConfiguration GetRevitServerStorageConfiguration(ServiceSessionToken sessionToken) { throw NotServed(); }
    }
}
