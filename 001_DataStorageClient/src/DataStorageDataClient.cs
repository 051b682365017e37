/*
 * Static client for a remote model data store: most public methods pass their arguments to the
 * matching DataStorageDataClientImplementation call through a Retry object and turn failures into
 * plain return values. Most calls share one lazily created Retry built on GeneralRetryAlgo(1).
 * File transfers, GetSize, BeginSave and CommitSave instead build a fresh Retry with
 * HostFailoverRetryAlgo for the token's model identity, and UnlockData, IsDataLocked and
 * CommitSave wrap a per-call Retry in a PatientOperationRetry. Exceptions go through
 * handleException, or through lock-specific handlers that run first; each tries a fixed sequence
 * of DataStorageExceptionHandlerUtility checks and stops at the first one that reports the error
 * as handled. When a handler returns normally, the public method falls back to a default such as
 * false, 0, null, LockStatus.Unknown or a sentinel version, so a server "no" and an absorbed error
 * look the same to the caller.
 */
namespace DataStorageClient {
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using DataStorageClient.Exceptions;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.ServiceModel;

    public static class DataStorageDataClient {
        /// <summary>
        /// Backing field for the shared Retry; stays null until the first read of the Retry
        /// property creates it.
        /// </summary>
        private static Retry m_retryObj;

        /// <summary>
        /// Shared retry helper for calls that need no host failover. The getter builds it on first
        /// use with GeneralRetryAlgo(1) and the false flag, and the setter lets the whole class be
        /// switched to another Retry instance.
        /// </summary>
        private static Retry Retry {
            get {
                if (m_retryObj == null) {
                    m_retryObj = new Retry(new GeneralRetryAlgo(1), false);
                }
                return m_retryObj;
            }
            set {
                m_retryObj = value;
            }
        }

        /// <summary>
        /// Central error router for the data calls. The checks run in order and the first utility
        /// method that returns true ends the routing, so an exception that matches several checks
        /// is treated by the earliest one. Anything no check claims goes to
        /// HandleServiceInsideException.
        /// </summary>
        private static void handleException(Exception e, ServiceSessionToken sessionToken) {
            // Only HandleModelMissingException needs a model-scoped token. A plain
            // ServiceSessionToken, or null as passed by the lock handlers and
            // MultipleRevitApplicationsAreOpen, leaves this null.
            ServiceModelSessionToken sessionToken2 = null;
            if ((sessionToken != null) && (sessionToken is ServiceModelSessionToken)) {
                sessionToken2 = (ServiceModelSessionToken)sessionToken;
            }
            // A skipped server command is thrown back to the caller before any handler sees it, so
            // it is never turned into a default return value.
            if (e is ServerCommandSkippedException) {
                throw e;
            }
            if (DataStorageExceptionHandlerUtility.HandleServiceCommunicationException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelMissingException(e, sessionToken2)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelCorruptedException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelLockAbortedException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelIncompatibleOldVersionException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleAuthorizationException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleIncompatibleOverwritten(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleServerLowDiskSpaceException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleServiceDataException(e)) {
                return;
            }
            DataStorageExceptionHandlerUtility.HandleServiceInsideException(e);
        }

        /// <summary>
        /// Deletes a file on the server for the model in the token and returns the server's answer,
        /// or false once handleException has absorbed an error. The token's ModelIdentity is read
        /// inside the try, so a null token also ends up in handleException.
        /// </summary>
        public static bool DeleteFile(ServiceModelSessionToken sessionToken, string strFileToDelete) {
            try {
                // A new Retry per call, with failover tied to this model's identity, rather than
                // the shared Retry.
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
                return retryObj.FuncWith2Params<bool, ServiceModelSessionToken, string>(DataStorageDataClientImplementation.DeleteFile, sessionToken, strFileToDelete);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        /// <summary>
        /// Uploads a local file to a server path for the token's model and returns false when an
        /// absorbed error occurs.
        /// </summary>
        public static bool UploadFile(ServiceModelSessionToken sessionToken, string strLocalSrcFile, string strServerDestFile) {
            try {
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
                return retryObj.FuncWith3Params<bool, ServiceModelSessionToken, string, string>(DataStorageDataClientImplementation.UploadFile, sessionToken, strLocalSrcFile, strServerDestFile);
            } catch (Exception e) {
                // The error handler is chosen by the destination file name. For example, a server
                // path ending in "elementpermissions.dat" matches because the prefix test ignores
                // case, so DataStoragePermissionsClient handles that error; a name such as
                // "Model.dat" goes to this class's handler.
                if (Path.GetFileName(strServerDestFile).StartsWith("ElementPermissions", StringComparison.InvariantCultureIgnoreCase)) {
                    DataStoragePermissionsClient.handleException(e, sessionToken);
                } else {
                    handleException(e, sessionToken);
                }

            }
            return false;
        }
        /// <summary>
        /// Downloads a server file to a local path. creationDate is passed through to the
        /// implementation unchanged. It uses the same host failover and the same ElementPermissions
        /// routing of errors as UploadFile.
        /// </summary>
        public static bool DownloadFile(ServiceModelSessionToken sessionToken, string strServerSrcFile, string strLocalDestFile, EpisodeGuid creationDate) {
            try {
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
                return retryObj.FuncWith4Params<bool, ServiceModelSessionToken, string, string, EpisodeGuid>(DataStorageDataClientImplementation.DownloadFile, sessionToken, strServerSrcFile, strLocalDestFile, creationDate);
            } catch (Exception e) {
                // The test is on the server source name, so a permissions file is recognised
                // whatever the local destination is called.
                if (Path.GetFileName(strServerSrcFile).StartsWith("ElementPermissions", StringComparison.InvariantCultureIgnoreCase)) {
                    DataStoragePermissionsClient.handleException(e, sessionToken);
                } else {
                    handleException(e, sessionToken);
                }

            }
            return false;
        }
        /// <summary>
        /// Download variant that calls the private-proxy implementation. Unlike DownloadFile, every
        /// error goes to the general handler, including errors for permissions files.
        /// </summary>
        public static bool DownloadFileWithPrivateProxy(ServiceModelSessionToken token, string sourceFile, string destFile, EpisodeGuid creationDate) {
            try {
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(token.ModelIdentity), false);
                return retryObj.FuncWith4Params<bool, ServiceModelSessionToken, string, string, EpisodeGuid>(DataStorageDataClientImplementation.DownloadFileWithPrivateProxy, token, sourceFile, destFile, creationDate);
            } catch (Exception e) {
                handleException(e, token);
            }
            return false;
        }
        /// <summary>
        /// Lists the sub-folders and models under a folder on the target node and returns them
        /// through the two out lists.
        /// </summary>
        public static bool ListSubFoldersAndModels(ServiceSessionToken sessionToken, string targetNode, string relativeFolderPath, out ArrayList subFolderList, out ArrayList modelList) {
            // The out parameters must be set on every path, including when the retry call throws
            // before it assigns them.
            subFolderList = null;
            modelList = null;
            try {
                Retry.delBoolSTTUUiiioo<ServiceSessionToken, string, ArrayList> tempDelegate3 = new Retry.delBoolSTTUUiiioo<ServiceSessionToken, string, ArrayList>(DataStorageDataClientImplementation.ListSubFoldersAndModels);
                return Retry.RetBoolThreeDiffParamIIIOO(tempDelegate3, sessionToken, targetNode, relativeFolderPath, out subFolderList, out modelList);
            } catch (Exception e) {
                // Clears any lists the failed call may already have written, so callers never get
                // a partial result next to a false return.
                subFolderList = null;
                modelList = null;
                handleException(e, sessionToken);
            }
            return false;
        }
        
        /// <summary>
        /// Fetches the model's data file list through the shared Retry. Despite the failure path, a
        /// validation status is always returned: ValidationStatusNotValid when an error is
        /// absorbed, with modelDataFiles left null.
        /// </summary>
        public static ValidationStatus GetListOfModelDataFilesWithoutLocking(ServiceModelSessionToken sessionToken, out ArrayList modelDataFiles) {
            ValidationStatus retValue = ValidationStatus.ValidationStatusNotValid;
            modelDataFiles = null;
            try {
                Retry.delValStatSTio<ServiceModelSessionToken, ArrayList> tempDelegate3 = new Retry.delValStatSTio<ServiceModelSessionToken, ArrayList>(DataStorageDataClientImplementation.GetListOfModelDataFilesWithoutLocking);
                retValue = Retry.RetValidationStatusTwoDiffParamIO(tempDelegate3, sessionToken, out modelDataFiles);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            
            return retValue;
        }
        /// <summary>
        /// Checks that the model identified by the token exists. This overload and the two below
        /// use the shared Retry and map absorbed errors to false.
        /// </summary>
        public static bool ModelExists(ServiceModelSessionToken sessionToken) {
            try {
                
                return Retry.FuncWith1Params<bool, ServiceModelSessionToken>(DataStorageDataClientImplementation.ModelExists, sessionToken);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        /// <summary>
        /// Existence check by explicit node and model path, for callers that hold only a
        /// service-level token.
        /// </summary>
        public static bool ModelExists(ServiceSessionToken sessionToken, string targetNode, string strModelPath) {
            try {
                return Retry.FuncWith3Params<bool, ServiceSessionToken, string, string>(DataStorageDataClientImplementation.ModelExists, sessionToken, targetNode, strModelPath);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }

        /// <summary>
        /// Existence check for the token's model on a specific node.
        /// </summary>
        public static bool ModelExists(ServiceModelSessionToken sessionToken, string targetNode) {
            try {
                return Retry.FuncWith2Params<bool, ServiceModelSessionToken, string>(DataStorageDataClientImplementation.ModelExists, sessionToken, targetNode);
            }
            catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        /// <summary>
        /// Checks that a folder exists on the target node.
        /// </summary>
        public static bool FolderExists(ServiceSessionToken sessionToken, string targetNode, string strFolderPath) {
            try {
                return Retry.FuncWith3Params<bool, ServiceSessionToken, string, string>(DataStorageDataClientImplementation.FolderExists, sessionToken, targetNode, strFolderPath);
            } catch (FaultException<ArgumentFault>) {
                return false;
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        

        /// <summary>
        /// Returns true only if another process named "Revit" belongs to the same user name as the
        /// current process. Owner names are compared after lower-casing, and any failure is routed
        /// with a null token, so the result is then false.
        /// </summary>
        public static bool MultipleRevitApplicationsAreOpen() {
            try {
                Process currentProcess = Process.GetCurrentProcess();
                string currentUsername = ProcessUserName(currentProcess.Id).ToLower();
                Process[] processes = Process.GetProcessesByName("Revit");
                foreach (Process p in processes) {
                    // The current process also appears in the list, so it is skipped by Id before
                    // the owners are compared.
                    if (p.Id != currentProcess.Id && ProcessUserName(p.Id).ToLower() == currentUsername) {
                        return true;
                    }
                }
            } catch (Exception e) {
                handleException(e, null);
            }
            return false;
        }

        /// <summary>
        /// Looks up a process owner through WMI: it queries Win32_Process for the Id and calls the
        /// GetOwner method on each match. It returns "" when nothing matches or GetOwner reports a
        /// non-zero status.
        /// </summary>
        private static string ProcessUserName(int processId) {
            string query = "Select * From Win32_Process Where ProcessID = " + processId;
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(query))
            using (System.Management.ManagementObjectCollection processList = searcher.Get()) {
                foreach (System.Management.ManagementObject proc in processList) {
                    // Each ManagementObject from the collection is disposed after its GetOwner
                    // call, as well as the searcher and collection around it.
                    using (proc) {
                        // GetOwner writes its out values into this array, so the one-slot array
                        // receives the owner's user name in element 0 when the call returns 0.
                        string[] argList = new string[] { string.Empty };
                        int returnVal = Convert.ToInt32(proc.InvokeMethod("GetOwner", argList));
                        if (returnVal == 0) {
                            return argList[0];
                        }
                    }
                }
            }

            return "";
        }
        
        /// <summary>
        /// Asks the server for the model's latest version through a request/response message pair.
        /// </summary>
        public static VersionNumber LatestModelVersion(ServiceModelSessionToken sessionToken) {
            // This instance is replaced by the retry result; on failure the method returns before
            // reading it.
            LatestModelVersionResponseMessage responseMessage = new LatestModelVersionResponseMessage();
            LatestModelVersionRequestMessage requestMessage = new LatestModelVersionRequestMessage();
            requestMessage.SessionToken = sessionToken;

            
            try {
                responseMessage = Retry.FuncWith1Params<LatestModelVersionResponseMessage, LatestModelVersionRequestMessage>(DataStorageDataClientImplementation.LatestModelVersion, requestMessage);
            } catch (Exception e) {
                handleException(e, sessionToken);
                // After an absorbed error the caller gets a default-constructed VersionNumber
                // rather than a version from the response.
                return new VersionNumber();
            }
            
            return responseMessage.Version;
        }

        /// <summary>
        /// Latest version of one named stream in the model. Like LatestModelVersion, it gives a
        /// default VersionNumber when an error is absorbed.
        /// </summary>
        public static VersionNumber LatestStreamVersion(ServiceModelSessionToken sessionToken, string strStreamName) {
            VersionNumber latestVersionNumber = new VersionNumber();
            try {
                latestVersionNumber = Retry.FuncWith2Params<VersionNumber, ServiceModelSessionToken, string>(DataStorageDataClientImplementation.LatestStreamVersion, sessionToken, strStreamName);
            } catch (Exception e) {
                handleException(e, sessionToken);
                return new VersionNumber();
            }
            return latestVersionNumber;
        }
        /// <summary>
        /// Returns a server file's size taken from the response message. 0 is also the result after
        /// an absorbed error, so it is not proof that the file is empty.
        /// </summary>
        public static ulong GetSize(ServiceModelSessionToken sessionToken, string strFilePath) {
            try {
                GetSizeRequestMessage requestMessage = new GetSizeRequestMessage();
                requestMessage.SessionToken = sessionToken;
                requestMessage.strFilePath = strFilePath;
                // Size queries use host failover for the model, like the file transfer calls,
                // instead of the shared Retry.
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
                GetSizeResponseMessage responseMessage = new GetSizeResponseMessage();
                responseMessage = retryObj.FuncWith1Params<GetSizeResponseMessage, GetSizeRequestMessage>(DataStorageDataClientImplementation.GetSize, requestMessage);
                return responseMessage.size;
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return 0;
        }

        /// <summary>
        /// Asks the target node whether the path is a valid server model path; an absorbed error
        /// gives false.
        /// </summary>
        public static bool IsValidServerModelPath(ServiceSessionToken sessionToken, string targetNode, string strModelPath) {
            try {
                return Retry.FuncWith3Params<bool, ServiceSessionToken, string, string>(DataStorageDataClientImplementation.IsValidServerModelPath, sessionToken, targetNode, strModelPath);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        /// <summary>
        /// Resolves a model path on a node to a ModelIdentity. bUsedForAccess is passed through,
        /// and the result is null after an absorbed error.
        /// </summary>
        public static ModelIdentity IdentifyModel(ServiceSessionToken sessionToken, string targetNode, string modelPath, bool bUsedForAccess) {
            try {
                return Retry.FuncWith4Params<ModelIdentity, ServiceSessionToken, string, string, bool>(DataStorageDataClientImplementation.IdentifyModel, sessionToken, targetNode, modelPath, bUsedForAccess);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return null;
        }
        /// <summary>
        /// Returns where the token's model is located, or null after an absorbed error.
        /// </summary>
        public static ModelLocation LocateModel(ServiceModelSessionToken sessionToken) {
            try {
                return Retry.FuncWith1Params<ModelLocation, ServiceModelSessionToken>(DataStorageDataClientImplementation.LocateModel, sessionToken);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return null;
        }

        /// <summary>
        /// Error routing for LockData. Lock-specific checks run before the general handler. Only DB
        /// contention changes the outcome, reporting Busy through the ref parameter; other claimed
        /// errors leave the status at Unknown.
        /// </summary>
        private static void handleLockDataException(Exception e, ref LockStatus lockStatus) {
            if (DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e)) {
                return;
            }
            // Contention is a test rather than a handler, so the status is set here and the error
            // goes no further.
            if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e)) {
                lockStatus = LockStatus.Busy;
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelLockDBException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleAuthorizationException(e)) {
                return;
            }
            // The null token means HandleModelMissingException inside handleException runs without
            // a model token for lock errors.
            handleException(e, null);
        }

        /// <summary>
        /// Requests a data lock with the given options against the local model version. The
        /// creation date comes back through the out parameter and stays null when the call fails.
        /// </summary>
        public static LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate) {
            LockStatus lockStatus = LockStatus.Unknown;
            creationDate = null;

            try {
                Retry.delLockStatusSTUV<ServiceModelSessionToken, uint, ModelVersion, EpisodeGuid> tempDelegate3 = new Retry.delLockStatusSTUV<ServiceModelSessionToken, uint, ModelVersion, EpisodeGuid>(DataStorageDataClientImplementation.LockData);
                lockStatus = Retry.RetLockStatusFourDiffParamIIIO(tempDelegate3, sessionToken, lockOptions, localModelVersion, out creationDate);
            } catch (Exception e) {
                handleLockDataException(e, ref lockStatus);
            }
            
            return lockStatus;
        }

        /// <summary>
        /// LockData variant that names a local server. A null or empty localServer falls back to
        /// the four-argument overload, so both entry points share one code path in that case.
        /// </summary>
        public static LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate, string localServer) {
            // Assigned before the early return and the try, so the out value is null when the
            // retry call throws before setting it.
            creationDate = null;
            
            if (String.IsNullOrEmpty(localServer)) {
                return LockData(sessionToken, lockOptions, localModelVersion, out creationDate);
            }

            LockStatus lockStatus = LockStatus.Unknown;
            
            try {
                // Same handling as the other overload, but the localServer string is placed
                // between lockOptions and the model version in the implementation call.
                Retry.delLockStatusRSTUV<ServiceModelSessionToken, uint, string, ModelVersion, EpisodeGuid> tempDelegate3 = new Retry.delLockStatusRSTUV<ServiceModelSessionToken, uint, string, ModelVersion, EpisodeGuid>(DataStorageDataClientImplementation.LockData);
                lockStatus = Retry.RetLockStatusFiveDiffParamIIIIO(tempDelegate3, sessionToken, lockOptions, localServer, localModelVersion, out creationDate);
            } catch (Exception e) {
                handleLockDataException(e, ref lockStatus);
            }
            
            return lockStatus;
        }
        
        /// <summary>
        /// Error routing for UnlockData. Unlike handleLockDataException, it has no admin-lock-busy
        /// check, and contention is simply dropped, so the caller sees LockStatus.Unknown.
        /// </summary>
        private static void handleUnlockDataException(Exception e) {
            if (DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelLockDBException(e)) {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleAuthorizationException(e)) {
                return;
            }
            handleException(e, null);
        }
        /// <summary>
        /// Releases the data lock and returns the server's LockStatus, or Unknown when an error is
        /// absorbed.
        /// </summary>
        public static LockStatus UnlockData(ServiceModelSessionToken sessionToken) {
            LockStatus lockStatus = LockStatus.Unknown;
            // A private Retry instead of the shared one, so the patient wrapper below affects only
            // this call.
            Retry retryObj = new Retry(new GeneralRetryAlgo(1), false);
            // The using block ties the PatientOperationRetry, set up for DB contention on "data",
            // to this call; it is disposed even when handling throws.
            using (PatientOperationRetry patientRetry = new PatientOperationRetry(retryObj, new ModelLockDBContentionRetryAlgo(sessionToken, "data"))) {
                try {
                    lockStatus = retryObj.FuncWith1Params<LockStatus, ServiceModelSessionToken>(DataStorageDataClientImplementation.UnlockData, sessionToken);
                } catch (Exception e) {
                    handleUnlockDataException(e);
                }
            }
            return lockStatus;
        }
        /// <summary>
        /// UnlockData variant for a named local server; a null or empty name falls back to the
        /// single-argument overload.
        /// </summary>
        public static LockStatus UnlockData(ServiceModelSessionToken sessionToken, string localServer) {
            if (String.IsNullOrEmpty(localServer)) {
                return UnlockData(sessionToken);
            }

            LockStatus lockStatus = LockStatus.Unknown;
            Retry retryObj = new Retry(new GeneralRetryAlgo(1), false);
            using (PatientOperationRetry patientRetry = new PatientOperationRetry(retryObj, new ModelLockDBContentionRetryAlgo(sessionToken, "data"))) {
                try {
                    lockStatus = retryObj.FuncWith2Params<LockStatus, ServiceModelSessionToken, string>(DataStorageDataClientImplementation.UnlockData, sessionToken, localServer);
                } catch (Exception e) {
                    handleUnlockDataException(e);
                }
            }
            return lockStatus;
        }

        /// <summary>
        /// Reports whether the model's data is locked. Lock-database errors, including contention,
        /// are absorbed here and give false; other errors go to handleException with the token.
        /// </summary>
        public static bool IsDataLocked(ServiceModelSessionToken sessionToken) {
            Retry retryObj = new Retry(new GeneralRetryAlgo(1), false);
            using (PatientOperationRetry patientRetry = new PatientOperationRetry(retryObj, new ModelLockDBContentionRetryAlgo(sessionToken, "data"))) {
                try {
                    return retryObj.FuncWith1Params<bool, ServiceModelSessionToken>(DataStorageDataClientImplementation.IsDataLocked, sessionToken);
                } catch (Exception e) {
                    // The three checks are short-circuited, so handleException runs only when none
                    // of them claims the error.
                    if (!DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) &&
                        !DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e) &&
                        !DataStorageExceptionHandlerUtility.HandleModelLockDBException(e)) {
                        handleException(e, sessionToken);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Asks whether an administrator has locked the model. The read-only flag is returned
        /// separately and stays false unless a response arrives.
        /// </summary>
        public static bool IsModelLockedByAdmin(ServiceModelSessionToken sessionToken, out bool isLockedForReadOnly) {
            isLockedForReadOnly = false;
            try {
                IsModelLockedByAdminRequestMessage requestMessage = new IsModelLockedByAdminRequestMessage();
                requestMessage.SessionToken = sessionToken;
                IsModelLockedByAdminResponseMessage responseMessage = new IsModelLockedByAdminResponseMessage();
                responseMessage = Retry.FuncWith1Params<IsModelLockedByAdminResponseMessage, IsModelLockedByAdminRequestMessage>(DataStorageDataClientImplementation.IsModelLockedByAdmin, requestMessage);
                isLockedForReadOnly = responseMessage.bLockedForReadOnly;

                return responseMessage.bModelLockedByAdmin;
            } catch (Exception e) {
                // Admin-lock database errors are absorbed here and give false; all others go
                // through the general handler.
                if (!DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e)) {
                    handleException(e, sessionToken);
                }
            }
            return false;
        }
        /// <summary>
        /// Pings the service on the target node. Timeouts and unreachable endpoints just leave the
        /// result false and skip handleException, so an unreachable service is reported as not
        /// alive instead of an error.
        /// </summary>
        public static bool IsServiceAlive(ServiceSessionToken sessionToken, string targetNode) {
            bool bValue = false;
            try {
                bValue = Retry.FuncWith2Params<bool, ServiceSessionToken, string>(DataStorageDataClientImplementation.IsServiceAlive, sessionToken, targetNode);
            } catch (TimeoutException) {
            } catch (EndpointNotFoundException) {
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return bValue;
        }

        /// <summary>
        /// Creates a model at the given path with the supplied release, data and permissions format
        /// versions, and returns its identity.
        /// </summary>
        public static ModelIdentity CreateModel(ServiceSessionToken sessionToken, string targetNode, string modelPath, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion) {
            try {
                return Retry.FuncWith6Params<ModelIdentity, ServiceSessionToken, string, string, ProductReleaseVersion, DataFormatVersion, PermissionsFormatVersion>(DataStorageDataClientImplementation.CreateModel, sessionToken, targetNode, modelPath, productReleaseVersion, dataFormatVersion, permissionsFormatVersion);
            } catch (Exception e) {
                // Admin lock DB and admin-lock-busy errors are absorbed; anything else goes to the
                // general handler.
                if (!DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) &&
                    !DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e)) {
                    handleException(e, sessionToken);
                }
            }
            // Reached only after an absorbed error; callers should compare the result against
            // InvalidModelIdentity rather than null.
            return ModelIdentity.InvalidModelIdentity;
        }
        /// <summary>
        /// Upgrades the model to the given format versions and returns the server's answer, or
        /// false after an absorbed error.
        /// </summary>
        public static bool UpgradeModel(ServiceModelSessionToken sessionToken, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion) {
            bool bValue = false;
            try {
                bValue = Retry.FuncWith4Params<bool, ServiceModelSessionToken, ProductReleaseVersion, DataFormatVersion, PermissionsFormatVersion>(DataStorageDataClientImplementation.UpgradeModel, sessionToken, productReleaseVersion, dataFormatVersion, permissionsFormatVersion);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return bValue;
        }

        /// <summary>
        /// Fetches the maximum model path length for the node. 0 means an error was absorbed.
        /// </summary>
        public static int GetMaxModelPathLength(ServiceSessionToken sessionToken, string targetNode) {
            int iValue = 0;
            try {
                iValue = Retry.FuncWith2Params<int, ServiceSessionToken, string>(DataStorageDataClientImplementation.GetMaxModelPathLength, sessionToken, targetNode);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return iValue;
        }
        /// <summary>
        /// Starts a save of the given version with host failover; bFirstPassForCreateNewCentral is
        /// passed through unchanged.
        /// </summary>
        public static bool BeginSave(ServiceModelSessionToken sessionToken, VersionNumber version, bool bFirstPassForCreateNewCentral) {
            try {
                Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
                return retryObj.FuncWith3Params<bool, ServiceModelSessionToken, VersionNumber, bool>(DataStorageDataClientImplementation.BeginSave, sessionToken, version, bFirstPassForCreateNewCentral);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            return false;
        }
        /// <summary>
        /// Commits a save and returns the resulting ModelIdentity, or null when an error is
        /// absorbed. The retry is wrapped in a patient wrapper whose contention algorithm encloses
        /// a lock-busy algorithm for "data".
        /// </summary>
        public static ModelIdentity CommitSave(ServiceModelSessionToken sessionToken, VersionNumber version, string comment, EpisodeGuid latestEpisodeGUID, EpisodeGuid creationDate) {
            ModelIdentity modelIdentity = null;
            Retry retryObj = new Retry(new HostFailoverRetryAlgo(sessionToken.ModelIdentity), false);
            using (PatientOperationRetry patientRetry = new PatientOperationRetry(retryObj, new ModelLockDBContentionRetryAlgo((PatientOperationRetryAlgo)new ModelLockBusyRetryAlgo(sessionToken, "data")))) {
                try {
                    modelIdentity = retryObj.FuncWith5Params<ModelIdentity, ServiceModelSessionToken, VersionNumber, string, EpisodeGuid, EpisodeGuid>(DataStorageDataClientImplementation.CommitSave, sessionToken, version, comment, latestEpisodeGUID, creationDate);
                } catch (Exception e) {
                    if (!DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) &&
                        !DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e)) {
                        // The contention test runs before HandleModelLockDBException, so a
                        // contention error is always converted to ServerModelLockBusyException.
                        // That exception leaves the method after the using block disposes the
                        // wrapper.
                        if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e)) {
                            throw new ServerModelLockBusyException("Converted from model lock db contention exception", e);
                        }
                        if (!DataStorageExceptionHandlerUtility.HandleModelLockDBException(e)) {
                            // A lock-busy error that the model lock DB handler did not claim is
                            // also rethrown as ServerModelLockBusyException, so the caller sees
                            // both busy conditions as one exception type.
                            if (DataStorageExceptionHandlerUtility.IsModelLockBusyException(e)) {
                                throw new ServerModelLockBusyException("Converted from model lock busy exception", e);
                            }
                            handleException(e, sessionToken);
                        }
                    }
                }
            }
            return modelIdentity;
        }

        /// <summary>
        /// Returns the model's data format version through the shared Retry.
        /// </summary>
        public static DataFormatVersion ModelDataFormatVersion(ServiceModelSessionToken sessionToken) {
            // Sentinel one past DataFormatVersion.Latest. It is returned only when an error is
            // absorbed, so any result greater than Latest signals failure.
            DataFormatVersion dataFormatVersion = DataFormatVersion.Latest + 1;
            try {
                dataFormatVersion = Retry.FuncWith1Params<DataFormatVersion, ServiceModelSessionToken>(DataStorageDataClientImplementation.ModelDataFormatVersion, sessionToken);
            } catch (Exception e) {
                handleException(e, sessionToken);
            }
            
            return dataFormatVersion;    
        }

        /// <summary>
        /// Format-version query against a named local server; a null or empty name uses the
        /// single-argument overload and its sentinel.
        /// </summary>
        public static DataFormatVersion ModelDataFormatVersion(ServiceModelSessionToken sessionToken, string localServer) {
            DataFormatVersion dataFormatVersion = DataFormatVersion.Latest + 1;

            if (String.IsNullOrEmpty(localServer)) {
                dataFormatVersion = ModelDataFormatVersion(sessionToken);
            } else {
                try {
                    dataFormatVersion = Retry.FuncWith2Params<DataFormatVersion, ServiceModelSessionToken, string>(DataStorageDataClientImplementation.ModelDataFormatVersion, sessionToken, localServer);
                } catch (Exception e) {
                    handleException(e, sessionToken);
                }
            }
            return dataFormatVersion;
        }
        /// <summary>
        /// Asks whether the target node is a host node. The result is false when an error is
        /// absorbed, and this method does not route errors the same way as the others.
        /// </summary>
        public static bool IsHostNode(string targetNode) {
            bool bValue = false;
            try {
                bValue = Retry.FuncWith1Params<bool, string>(DataStorageDataClientImplementation.IsHostNode, targetNode);
            } catch (Exception e) {
                // Only communication errors take the full handleException path, with a null token.
                if (DataStorageExceptionHandlerUtility.IsServiceCommunicationException(e)) {
                    handleException(e, null);
                } else if (!(e is FaultException<ModelFault>) && !DataStorageExceptionHandlerUtility.IsMissingRoleEnvironmentVariableException(e)) {
                    DataStorageExceptionHandlerUtility.HandleServiceInsideException(e);
                }
            }
            return bValue;
        }
    }
}
