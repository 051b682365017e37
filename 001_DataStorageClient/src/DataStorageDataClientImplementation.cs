/*
 * Forwards the data client's model, file, folder and lock calls to a server node over WCF proxies,
 * and turns array results into ArrayLists. Most methods find the node from the session token
 * through ServerInfo.RevitServerHostNode. Some take the node explicitly, and overloads without a
 * node resolve the host and delegate to the overload that takes one. IDataStorageService proxies
 * are taken in using blocks and released when the call returns, while IModelService proxies come
 * from GetModelServiceProxy. No method catches anything, so any fault or communication exception
 * reaches the caller unchanged.
 */
namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety;
    using Autodesk.Revit.RS.Common.ClientServer.Proxy;
    using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// The data client's calls on the host node of a model: through IModelService where it has the operation,
    /// else through IDataStorageService.
    /// </summary>
    static class DataStorageDataClientImplementation
    {
        public static bool DeleteFile(ServiceModelSessionToken sessionToken, string strFileToDelete)
        {
            // A buffered proxy is used because only a path and a bool cross the wire, unlike the
            // file transfers below, which use the streamed binding.
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                return proxy.Proxy.DeleteFile(sessionToken, strFileToDelete);
            }
        }

        public static bool UploadFile(ServiceModelSessionToken sessionToken, string strLocalSrcFile, string strServerDestFile)
        {
            using (var proxy = DataStorageServiceProxies.GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                // The whole local file is read into memory and sent as one byte array, so memory
                // use grows with the file; a missing source file throws FileNotFoundException
                // before the service is called.
                return proxy.Proxy.UploadFile(sessionToken, strServerDestFile, File.ReadAllBytes(strLocalSrcFile));
            }
        }

        public static bool DownloadFile(ServiceModelSessionToken sessionToken, string strServerSrcFile, string strLocalDestFile, EpisodeGuid creationDate)
        {
            using (var proxy = DataStorageServiceProxies.GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                // The server answers with the file's bytes or with null; SaveDownload turns null
                // into false without touching the local disk.
                return SaveDownload(proxy.Proxy.DownloadFile(sessionToken, strServerSrcFile, creationDate), strLocalDestFile);
            }
        }

        public static bool DownloadFileWithPrivateProxy(ServiceModelSessionToken token, string sourceFile, string destFile, EpisodeGuid creationDate)
        {
            using (var proxy = DataStorageServiceProxies.GetStreamedProxy(ServerInfo.RevitServerHostNode(token)))
            {
                return SaveDownload(proxy.Proxy.DownloadFile(token, sourceFile, creationDate), destFile);
            }
        }

        /// <summary>
        /// Writes downloaded bytes to a local path and overwrites any existing file; it answers
        /// false only when the server sent no data. For "C:\cache\m\a.dat" it first creates
        /// "C:\cache\m" if needed, then writes the file.
        /// </summary>
        private static bool SaveDownload(byte[] data, string strLocalDestFile)
        {
            if (data == null)
            {
                return false;
            }
            string strParent = Path.GetDirectoryName(strLocalDestFile);
            // A bare file name has an empty parent, and Directory.CreateDirectory throws on an
            // empty string. The step is therefore skipped, and the file is written relative to the
            // current directory.
            if (!string.IsNullOrEmpty(strParent))
            {
                Directory.CreateDirectory(strParent);
            }
            File.WriteAllBytes(strLocalDestFile, data);
            return true;
        }

        public static bool ListSubFoldersAndModels(ServiceSessionToken sessionToken, string targetNode, string relativeFolderPath, out ArrayList subFolderList, out ArrayList modelList)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(targetNode))
            {
                string[] subFolders, models;
                bool result = proxy.Proxy.ListSubFoldersAndModels(sessionToken, relativeFolderPath, out subFolders, out models);
                // A null array from the service becomes an empty list, so callers can enumerate
                // both lists without null checks even when the call answered false.
                subFolderList = new ArrayList(subFolders ?? new string[0]);
                modelList = new ArrayList(models ?? new string[0]);
                return result;
            }
        }

        public static ValidationStatus GetListOfModelDataFilesWithoutLocking(ServiceModelSessionToken sessionToken, out ArrayList modelDataFiles)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                string[] files;
                // The status is passed back as is; the out list is filled whether the status is
                // valid or not.
                ValidationStatus status = proxy.Proxy.GetListOfModelDataFilesWithoutLocking(sessionToken, out files);
                modelDataFiles = new ArrayList(files ?? new string[0]);
                return status;
            }
        }

        public static bool ModelExists(ServiceModelSessionToken sessionToken)
        {
            // Resolves the host node of the token's model and asks that node; the three-argument
            // overload instead asks about a path on a named node.
            return ModelExists(sessionToken, ServerInfo.RevitServerHostNode(sessionToken));
        }

        public static bool ModelExists(ServiceSessionToken sessionToken, string targetNode, string strModelPath)
        {
            return GetModelServiceProxy(targetNode).Proxy.ModelExists(sessionToken, strModelPath);
        }

        public static bool ModelExists(ServiceModelSessionToken sessionToken, string targetNode)
        {
            return GetModelServiceProxy(targetNode).Proxy.ModelExists(sessionToken);
        }

        public static bool FolderExists(ServiceSessionToken sessionToken, string targetNode, string strFolderPath)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(targetNode))
            {
                return proxy.Proxy.FolderExists(sessionToken, strFolderPath);
            }
        }

        public static LatestModelVersionResponseMessage LatestModelVersion(LatestModelVersionRequestMessage requestMessage)
        {
            // The node is taken from the token inside the request message, so SessionToken must be
            // set before this call.
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(requestMessage.SessionToken)))
            {
                return proxy.Proxy.LatestModelVersion(requestMessage);
            }
        }

        public static VersionNumber LatestStreamVersion(ServiceModelSessionToken sessionToken, string strStreamName)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                return proxy.Proxy.LatestStreamVersion(sessionToken, strStreamName);
            }
        }

        public static GetSizeResponseMessage GetSize(GetSizeRequestMessage requestMessage)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(requestMessage.SessionToken)))
            {
                return proxy.Proxy.GetSize(requestMessage);
            }
        }

        public static bool IsValidServerModelPath(ServiceSessionToken sessionToken, string targetNode, string strModelPath)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(targetNode))
            {
                return proxy.Proxy.IsValidServerModelPath(sessionToken, strModelPath);
            }
        }

        public static ModelIdentity IdentifyModel(ServiceSessionToken sessionToken, string targetNode, string modelPath, bool bUsedForAccess)
        {
            return GetModelServiceProxy(targetNode).Proxy.IdentifyModel(sessionToken, modelPath, bUsedForAccess);
        }

        public static ModelLocation LocateModel(ServiceModelSessionToken sessionToken)
        {
            string hostNode = ServerInfo.RevitServerHostNode(sessionToken);
            // Pairs the service's answer with the host node that gave it, always tagged as a
            // server location.
            return new ModelLocation(hostNode, GetModelServiceProxy(hostNode).Proxy.LocateModel(sessionToken), ModelLocationType.Server);
        }

        public static LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate)
        {
            return LockData(sessionToken, lockOptions, ServerInfo.RevitServerHostNode(sessionToken), localModelVersion, out creationDate);
        }

        /// <summary>
        /// localServer names the node to lock on and may differ from the model's host node; the
        /// service's creation date comes back through the out parameter.
        /// </summary>
        public static LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, string localServer, ModelVersion localModelVersion, out EpisodeGuid creationDate)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(localServer))
            {
                return proxy.Proxy.LockData(sessionToken, lockOptions, localModelVersion, out creationDate);
            }
        }

        public static LockStatus UnlockData(ServiceModelSessionToken sessionToken)
        {
            // Unlocks on the model's host node; the two-argument overload lets a caller unlock on
            // the same node it locked on.
            return UnlockData(sessionToken, ServerInfo.RevitServerHostNode(sessionToken));
        }

        public static LockStatus UnlockData(ServiceModelSessionToken sessionToken, string localServer)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(localServer))
            {
                return proxy.Proxy.UnlockData(sessionToken);
            }
        }

        public static bool IsDataLocked(ServiceModelSessionToken sessionToken)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                return proxy.Proxy.IsDataLocked(sessionToken);
            }
        }

        public static IsModelLockedByAdminResponseMessage IsModelLockedByAdmin(IsModelLockedByAdminRequestMessage requestMessage)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(requestMessage.SessionToken)))
            {
                return proxy.Proxy.IsModelLockedByAdmin(requestMessage);
            }
        }

        public static bool IsServiceAlive(ServiceSessionToken sessionToken, string targetNode)
        {
            // Asks the model service on targetNode, not IDataStorageService, whether it answers.
            return GetModelServiceProxy(targetNode).Proxy.IsServiceAlive();
        }

        public static ModelIdentity CreateModel(ServiceSessionToken sessionToken, string targetNode, string modelPath, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion)
        {
            // Builds a model token for a model that does not exist yet. The identity is
            // ModelIdentity.InvalidModelIdentity, a null SSO user name becomes an empty string,
            // and the fourth argument is empty; user, machine and operation id are copied from
            // sessionToken.
            ServiceModelSessionToken modelToken = new ServiceModelSessionToken(ModelIdentity.InvalidModelIdentity, sessionToken.UserName.ToString(), sessionToken.SSO_UserName == null ? string.Empty : sessionToken.SSO_UserName.ToString(), string.Empty, sessionToken.ClientMachineName, sessionToken.OperationGUID);
            return GetModelServiceProxy(targetNode).Proxy.CreateModel(modelToken, modelPath, productReleaseVersion, dataFormatVersion, permissionsFormatVersion);
        }

        public static bool UpgradeModel(ServiceModelSessionToken sessionToken, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken)))
            {
                return proxy.Proxy.UpgradeModel(sessionToken, productReleaseVersion, dataFormatVersion, permissionsFormatVersion);
            }
        }

        public static int GetMaxModelPathLength(ServiceSessionToken sessionToken, string targetNode)
        {
            using (var proxy = DataStorageServiceProxies.GetBufferedProxy(targetNode))
            {
                return proxy.Proxy.GetMaxModelPathLength(sessionToken);
            }
        }

        public static bool BeginSave(ServiceModelSessionToken sessionToken, VersionNumber version, bool bFirstPassForCreateNewCentral)
        {
            SaveRequestMessage message = new SaveRequestMessage();
            message.SessionToken = sessionToken;
            message.TargetVersion = version;
            message.FirstPassForCreateNewCentral = bFirstPassForCreateNewCentral;
            // Answers true when the model service returns any response object and false when it
            // returns null; a fault throws instead.
            return GetModelServiceProxy(ServerInfo.RevitServerHostNode(sessionToken)).Proxy.BeginSave(message) != null;
        }

        public static ModelIdentity CommitSave(ServiceModelSessionToken sessionToken, VersionNumber version, string comment, EpisodeGuid latestEpisodeGUID, EpisodeGuid creationDate)
        {
            CommitSaveRequestMessage message = new CommitSaveRequestMessage();
            message.SessionToken = sessionToken;
            message.TargetVersion = version;
            message.Comment = comment;
            message.LatestEpisodeGuid = latestEpisodeGUID;
            // The caller gets only the model identity carried by the commit response.
            return GetModelServiceProxy(ServerInfo.RevitServerHostNode(sessionToken)).Proxy.CommitSave(message).ModelIdentity;
        }

        public static DataFormatVersion ModelDataFormatVersion(ServiceModelSessionToken sessionToken)
        {
            return ModelDataFormatVersion(sessionToken, ServerInfo.RevitServerHostNode(sessionToken));
        }

        public static DataFormatVersion ModelDataFormatVersion(ServiceModelSessionToken sessionToken, string localServer)
        {
            // Unlike most calls here, this asks IModelService on the given node rather than
            // IDataStorageService.
            return GetModelServiceProxy(localServer).Proxy.ModelDataFormatVersion(sessionToken);
        }

        public static bool IsHostNode(string targetNode)
        {
            // Uses the fast-binding proxy rather than the buffered one; the operation takes no
            // session token.
            using (var proxy = DataStorageServiceProxies.GetFastProxy(targetNode))
            {
                return proxy.Proxy.IsHostNode();
            }
        }

        /// <summary>
        /// IModelService proxies come from the shared ProxyProvider instance with the buffered
        /// binding.
        /// </summary>
        private static IClientProxy<IModelService> GetModelServiceProxy(string targetNode)
        {
            return ProxyProvider.Instance.GetBufferedProxy<IModelService>(targetNode);
        }
    }
}
