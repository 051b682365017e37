/*
 * Builds a local .rvt file from a central model held on a server. Under a named mutex it
 * identifies the model, locks it on the server, downloads its data files into a new temp folder
 * and unlocks it. It then has an ISharedUtils, resolved from the Castle container, assemble the
 * .rvt from that folder. LockData and UnlockData wrap the lock service calls with fixed retry
 * counts and 10-second waits, and each service call carries a session token built with a new GUID.
 * The nested ModelFileDownloader stores its download parameters in static properties that its
 * worker threads read, fetches the file list, then downloads the files in batches and fails the
 * whole run if any file fails. A finally block deletes the temp folder, along with leftovers that
 * share its prefix and are more than seven days old.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Locks;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Model;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.SessionToken;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.Helper.Utils;
using Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions;
using Autodesk.Social.Core.InversionOfControl;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient
{
    public static class DataStorageToolClient
    {
        /// <summary>
        /// Backing field for Retry, created on the first read with a GeneralRetryAlgo built from 1;
        /// the setter can replace it.
        /// </summary>
        private static Retry _retryObj = null;
        /// <summary>
        /// Appended to the destination file name without its extension to name a sibling folder,
        /// which is deleted after a successful build; e.g. C:\out\Model.rvt gives
        /// C:\out\Model_backup.
        /// </summary>
        private static string backupFolderSuffix = "_backup";
        private static Retry Retry
        {
            set
            {
                _retryObj = value;
            }
            get
            {
                if (_retryObj == null)
                {
                    _retryObj = new Retry(new GeneralRetryAlgo(1));
                }
                return _retryObj;
            }
        }

        /// <summary>
        /// This function locks the database for a specific model
        /// </summary>
        /// <param name="centralModelLoc">The model location we need to lock the data of</param>
        /// <param name="strUserName">The user name to use to check if the model is locked already</param>
        /// <param name="creationDate">out parameter returning the creation date of the model data, which is needed for the download
        /// </param>

        private static LockStatus LockData(ModelLocation centralModelLoc, ModelIdentity modelIdentity, string strUserName, string strSSO_UserName, string strServerName, ModelVersion localModelVersion, out EpisodeGuid creationDate)
        {
            // Starts as Error, so an exception on the very first attempt, before any status has
            // come back, is rethrown by the catch below.
            LockStatus status = LockStatus.Error;

            creationDate = null;

            // At most five lock requests, repeated only while the server answers MODEL_LOCKED;
            // with a 10-second sleep before each repeat, the total wait can reach 40 seconds.
            int MAX_LOCKATTEMPT = 5;
            int attempt = 0;

            UInt32 attribute = 0x81;

            // One token is built before the loop and reused on every attempt, so all retries carry
            // the same session GUID.
            ServiceModelSessionToken locktoken = createServiceModelSessionToken(modelIdentity, centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName);

            do
            {
                if (attempt > 0)
                {
                    Thread.Sleep(10000);
                }

                try
                {
                    // Also fills creationDate, which downloadFiles later passes to every file
                    // download.
                    status = DataStorageDataClient.LockData(locktoken, attribute, localModelVersion, out creationDate, strServerName);
                }
                catch (Exception e)
                {
                    DataStorageClientUtils.LogMessage(locktoken.ToString());
                    DataStorageClientUtils.LogMessage(e.Message);
                    // status still holds the previous attempt's answer here. The exception is
                    // swallowed, and the loop retried, only if that answer was MODEL_LOCKED and
                    // attempts remain; otherwise it is logged and rethrown.
                    if ((attempt == (MAX_LOCKATTEMPT - 1)) ||
                        (status != LockStatus.MODEL_LOCKED))
                    {
                        DataStorageClientUtils.LogMessage("Failed to lock data for: " + centralModelLoc.ToString() + " using user name: " + strUserName + " and local server: " + strServerName);
                        throw;
                    }
                }
            } while ((status == LockStatus.MODEL_LOCKED) && (++attempt < MAX_LOCKATTEMPT));

            // SUCCESS and MODEL_LOCKED_BY_LOCAL_USER both count as holding the lock; any other
            // status, including MODEL_LOCKED after the fifth attempt, is only logged and returned
            // to the caller.
            if ((status != LockStatus.SUCCESS) && (status != LockStatus.MODEL_LOCKED_BY_LOCAL_USER))
            {
                DataStorageClientUtils.LogMessage("Failed to lock data for: " + centralModelLoc.ToString() + " using user name: " + strUserName + " and local server: " + strServerName);
            }

            return status;
        }

        /// <summary>
        /// This function unlocks the database for a specific model
        /// </summary>
        /// <param name="centralModelLoc"> Identity of the model we want to unlock</param>
        /// <param name="strUserName">The user name to use to unlock the model</param>
        private static LockStatus UnlockData(ModelLocation centralModelLoc, ModelIdentity modelIdentity, string strUserName, string strSSO_UserName, string hostNode)
        {
            // If every attempt throws, status stays Error, and that is what gets returned.
            LockStatus status = LockStatus.Error;

            // Requests are repeated until the server reports NOT_LOCKED, at most five times, with
            // 10 seconds between them.
            int MAX_UNLOCKATTEMPT = 5;
            int attempt = 0;

            ServiceModelSessionToken locktoken = createServiceModelSessionToken(modelIdentity, centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName);

            do
            {
                // Let it wait ten seconds instead of immediately failing....
                if (attempt > 0)
                {
                    System.Threading.Thread.Sleep(10000);
                }
                try
                {
                    status = DataStorageDataClient.UnlockData(locktoken, hostNode);
                }
                catch (Exception e)
                {
                    DataStorageClientUtils.LogMessage(locktoken.ToString());
                    DataStorageClientUtils.LogMessage(e.Message);
                }
            } while ((status != LockStatus.NOT_LOCKED) && (++attempt < MAX_UNLOCKATTEMPT));

            // Failure to unlock is only logged; CreateRvtFileFromCentralModel ignores the returned
            // status.
            if (status != LockStatus.NOT_LOCKED)
            {
                DataStorageClientUtils.LogMessage("Failed to unlock data for: " + centralModelLoc.ToString() + " using user name: " + strUserName + " and server: " + hostNode);
            }

            return status;
        }
        /// <summary>
        /// This function get the model user visible path (committed path to view in the GUI) from ModelLocation instance
        /// Format: server:port/Relative Path or UNC name + model name
        /// </summary>
        /// <param name="modelLocation">ModelLocation instance</param>
        /// <returns>The committed model path visible to the user in the client</returns>
        private static String GetUserVisiblePathFromModelLocation(ModelLocation modelLocation)
        {
            // Only server locations have the central server and relative path this format is built
            // from.
            if (modelLocation.Type != ModelLocationType.Server)
            {
                throw new NotSupportedException("ERROR: GetUserVisiblePathFromModelLocation cannot handle non-server ModelLocations.");
            }

            // Use "RSN://" as a hard-coded base to avoid any issues with possible changes to the prefix in the ModelLocation.Name property....
            String strBase = "RSN://";
            String name = String.Format("{0}{1}{2}{3}", strBase, modelLocation.CentralServer, Path.AltDirectorySeparatorChar, modelLocation.RelativePath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));

            return name;
        }
        /// <summary>
        /// This function is the main one to create a .rvt file from a central model
        /// </summary>
        /// <param name="strCentralModelPath">Path of the central model we want to restore from</param>
        /// <param name="strDestinationPath">Destination folder for the .rvt file</param>
        /// <param name="strHostServerName">Server that models are stored on</param>
        /// <param name="strUserName">User name to use to download the files and lock the model</param>
        public static bool CreateRvtFileFromCentralModel(string strCentralModelPath, string strDestinationPath, string strAcceleratorServerName, string strHostServerName, string strUserName, string strSSO_UserName, bool bCreateLocal, bool bOverwrite)
        {
            // Stays false unless the .rvt generation reports success; the download itself either
            // reports true or throws.
            bool bSuccess = false;

            // Held from WaitOne until just after the download, then set back to null so the outer
            // finally does not release it a second time.
            Mutex strMutex = null;
            string backupSourceFolder = string.Empty;

            try
            {
                // With an empty destination path the backup folder stays empty, Directory.Exists
                // later returns false for it, and nothing is deleted.
                if (!string.IsNullOrEmpty(strDestinationPath))
                {
                    string backupFolderName = Path.GetFileNameWithoutExtension(strDestinationPath) + backupFolderSuffix;
                    backupSourceFolder = Path.Combine((Path.GetDirectoryName(strDestinationPath)), backupFolderName);
                }

                // Checked before any mutex or lock is taken, so an existing file with bOverwrite
                // false fails at once with DestinationPathExistsException.
                if (!bOverwrite && File.Exists(strDestinationPath))
                {
                    string strErrorMsg = "Destination path: " + strDestinationPath + " already exists. Will not attempt to create the bundled file";
                    DataStorageClientUtils.LogMessage(strErrorMsg);
                    throw new DestinationPathExistsException(strErrorMsg);
                }

                if (string.IsNullOrEmpty(strUserName))
                {
                    DataStorageClientUtils.LogMessage("UserName is Null or Empty");
                    throw new ArgumentNullException("strUserName");
                }

                ModelLocation centralModelLoc;

                // Backslashes become colons because Windows reads a backslash in a kernel object
                // name as a namespace separator; e.g. user bob, path Proj\A.rvt and host srv give
                // the mutex name bob_Proj:A.rvt_srv.
                String modelLocStr = strCentralModelPath.Replace('\\', ':');

                String strMutexName = strUserName + "_" + modelLocStr + "_" + strHostServerName;

                strMutex = SharedUtils.getMutexWithGivenName(strMutexName);

                if (strMutex == null)
                {
                    throw new Exception(String.Format("ERROR: Was unable to get mutex with name \"{0}\"", strMutexName));
                }

                // Blocks until no other holder of the same name has it, so runs for the same user,
                // model and host do not overlap.
                strMutex.WaitOne();

                DataStorageClientUtils.LogMessage("Successfully acquired mutex: " + strMutexName + " . Moving on....");

                ServiceSessionToken token = new ServiceSessionToken(strUserName, strSSO_UserName, Environment.MachineName, Guid.NewGuid().ToString());

                // First identify the central model:

                ModelIdentity mi = DataStorageDataClient.IdentifyModel(token, strCentralModelPath, false, strHostServerName);

                ModelIdentity modelIdentity;

                // When the first lookup returns the pre-2013 marker, the model is identified again
                // with the flag set to true. That second identity is used for locking and
                // downloading, while mi itself is passed on to the .rvt generation.
                if (mi == ModelIdentity.IdentityForModelsPre2013)
                {
                    // ... and identify it again for models created before 2013
                    modelIdentity = DataStorageDataClient.IdentifyModel(token, strCentralModelPath, true, strHostServerName);
                }
                else
                {
                    modelIdentity = mi;
                }

                centralModelLoc = new ModelLocation(strHostServerName, strCentralModelPath, ModelLocationType.Server);

                ModelVersion localModelVersion = new ModelVersion(new VersionNumber(0), new ModelHistoryCheckInfo(EpisodeGuid.Invalid));
                EpisodeGuid creationDate;
                LockStatus ls = LockData(centralModelLoc, modelIdentity, strUserName, strSSO_UserName, strHostServerName, localModelVersion, out creationDate);

                // Any other lock status ends the run with ServerModelLockBusyException in the else
                // branch; the outer finally still releases the mutex.
                if ((ls == LockStatus.SUCCESS) || (ls == LockStatus.MODEL_LOCKED_BY_LOCAL_USER))
                {
                    string strDataDestinationPath = @"RevitServerTool_ModelDataFileDownload_";
                    // A new GUID in N format, 32 hex digits with no hyphens, makes the folder
                    // unique to this run; the fixed prefix lets the cleanup below find folders
                    // left by earlier runs.
                    string strDirName = String.Format("{0}{1}", strDataDestinationPath, Guid.NewGuid().ToString("N"));
                    String strDataPath = Path.Combine(Path.GetTempPath(), strDirName);

                    try
                    {
                        try
                        {
                            // After the lock the model can not be removed anymore so we can "safely" retrieve the databse files now....
                            bSuccess = ModelFileDownloader.downloadFiles(centralModelLoc,
                                                                         modelIdentity,
                                                                         strDataPath,
                                                                         strAcceleratorServerName,
                                                                         strHostServerName,
                                                                         strUserName,
                                                                         strSSO_UserName, creationDate);

                        }
                        catch (Exception e)
                        {
                            // The failure is logged with the source, target, server and user, then
                            // rethrown; the finally below still unlocks the model and releases the
                            // mutex.
                            DataStorageClientUtils.LogMessage("Failed to download data files for: " + centralModelLoc.ToString() + " to: " + strDataPath + " from server: " + strHostServerName + " using username: " + strUserName);
                            DataStorageClientUtils.LogMessage(e.Message);
                            throw;
                        }
                        finally
                        {
                            // ...and unlock it so it is available for other downloads / markups etc...
                            UnlockData(centralModelLoc, modelIdentity, strUserName, strSSO_UserName, strHostServerName);
                            // The unlock above runs whether or not the download threw. The mutex
                            // is released next, so the slower .rvt generation runs outside it, and
                            // nulling it keeps the outer finally from releasing and closing it
                            // again.
                            strMutex.ReleaseMutex();
                            strMutex.Close();
                            strMutex = null;
                        }

                        if (bSuccess)
                        {
                            try
                            {
                                ServiceModelSessionToken modelToken = createServiceModelSessionToken(modelIdentity, centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName);
                                // The model's data format version is taken from the host server
                                // and handed to the generator along with the downloaded folder.
                                DataFormatVersion dataFormatVersion = DataStorageDataClient.ModelDataFormatVersion(modelToken, strHostServerName);

                                Autodesk.Social.Core.Types.ISocialCore sc = CastleClassFactory.Instance;
                                ISharedUtils utils = sc.Resolve<ISharedUtils>();

                                // ...and try to create the .rvt out of this!
                                bSuccess = utils.GenerateRvtFileFromModelDataFolder(strDataPath,
                                                                                    dataFormatVersion,
                                                                                    strDestinationPath,
                                                                                    bCreateLocal,
                                                                                    bOverwrite,
                                                                                    mi,
                                                                                    GetUserVisiblePathFromModelLocation(centralModelLoc));
                                if (bSuccess)
                                {
                                    // The backup folder beside the destination is deleted only
                                    // after the generator reports success.
                                    if (Directory.Exists(backupSourceFolder))
                                    {
                                        utils.dumpFolder(backupSourceFolder);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Logged with the paths and the overwrite flag, then rethrown; the
                                // finally below still deletes the temp folder.
                                DataStorageClientUtils.LogMessage("Failed to create the bundled file: " + strDestinationPath +
                                                                  " using file downloaded at: " + strDataPath +
                                                                  " with overwrite set to: " + bOverwrite.ToString());
                                DataStorageClientUtils.LogMessage(e.Message);
                                throw;
                            }
                        }
                    }
                    finally
                    {
                        // dump the temp. downloaded data folder
                        DataStorageClientUtils.dumpFolder(strDataPath);

                        // then clean up old folders in temp directory
                        String dirPrefix = String.Format("{0}*", strDataDestinationPath);
                        // Only direct children of the temp root whose names start with the
                        // download prefix are scanned.
                        String[] oldDataFolders = Directory.GetDirectories(Path.GetTempPath(), dirPrefix, SearchOption.TopDirectoryOnly);
                        foreach (String s in oldDataFolders)
                        {
                            // TimeSpan.Days counts whole days, so a folder last written 7 days 23
                            // hours ago gives 7 and is kept, while one written 8 days ago is
                            // deleted.
                            if ((DateTime.Now - Directory.GetLastWriteTime(s)).Days > 7)
                            {
                                DataStorageClientUtils.dumpFolder(s);
                            }
                        }
                    }
                }
                else
                {  // LockStatus not (SUCCESS) or MODEL_LOCKED_BY_LOCAL_USER
                    String strErrorMsg = "Unable to acquire a lock for the model " + centralModelLoc.ToString() +
                                         ". Will not attempt to create the bundled file";
                    DataStorageClientUtils.LogMessage(strErrorMsg);
                    // Reached with the mutex still held; the outer finally releases it.
                    throw new ServerModelLockBusyException(strErrorMsg);
                }
            }
            finally
            {
                // Still set only when an exception left the method before the inner finally, such
                // as a failed identification or lock.
                if (strMutex != null)
                {
                    try
                    {
                        // ReleaseMutex throws ApplicationException when the calling thread does
                        // not own the mutex; that case is ignored so Close still runs.
                        strMutex.ReleaseMutex();
                    }
                    catch (ApplicationException)
                    {
                        // Already released....  Ignore
                    }
                    strMutex.Close();
                }
            }

            // false comes back only when the generator reports failure; every other failure leaves
            // the method through an exception.
            return bSuccess;
        }


        /// <summary>
        /// This internal helper function constructs a ServiceModelSessionToken (which is needed for most service calls) from individual supplied arguments
        /// </summary>
        /// <param name="modelIdentity">ModelIdentity for the model to be referenced</param>
        /// <param name="modelLoc">ModelLocation for the model to be referenced</param>
        /// <param name="userName">Username to use</param>
        /// <param name="machineName">Machine name to use</param>
        private static ServiceModelSessionToken createServiceModelSessionToken(ModelIdentity modelIdentity, ModelLocation modelLoc, string userName, string ssoUserName, string machineName)
        {
            // Each call uses a new GUID, so no two tokens share a session id; ModelLocation is set
            // after construction.
            ServiceModelSessionToken result = new ServiceModelSessionToken(modelIdentity, userName, ssoUserName, machineName, Guid.NewGuid().ToString());
            result.ModelLocation = modelLoc;
            return result;
        }


        /// <summary>
        /// Holds process-wide static state. downloadFiles stores its arguments in the static
        /// properties below, and the worker threads read them through token() and the node
        /// properties while they run, so those values must not change until a download has
        /// finished.
        /// </summary>
        [Serializable]
        private static class ModelFileDownloader
        {
            /// <summary>
            /// A result stays Pending until the worker thread writes Success or Failure.
            /// </summary>
            private enum DownloadResult { Pending, Success, Failure };

            // Nested downloader class to handle mult-threaded downloading....
            [Serializable]
            private class DownloadThread
            {
                /// <summary>
                /// The thread is created here, but it is started only by doMultiThreadedDownload.
                /// </summary>
                public DownloadThread(int id, string sourceFile, string targetFile)
                {
                    Id = id;
                    SourceFile = sourceFile;
                    TargetFile = targetFile;

                    Result = DownloadResult.Pending;
                    // E.g. id 1 gives the thread name RevitSrvToolDownloader_1, which the log
                    // messages use.
                    ThreadName = String.Format("RevitSrvToolDownloader_{0}", Id);
                    Worker = new System.Threading.Thread(doDownload);
                    Worker.Name = ThreadName;
                }

                /// <summary>
                /// Written by the worker thread and polled by the thread that runs
                /// doMultiThreadedDownload.
                /// </summary>
                public DownloadResult Result { get; private set; }
                public string SourceFile { get; private set; }
                public string ThreadName { get; private set; }
                public System.Threading.Thread Worker { get; private set; }

                // Private data members
                private int Id { get; set; }
                private string TargetFile { get; set; }

                // Worker thread to perform the actual download
                private void doDownload()
                {
                    try
                    {
                        // DownloadFile's bool maps to Success or Failure, and a fresh session
                        // token is built for each file.
                        Result = (DataStorageDataClient.DownloadFile(ModelFileDownloader.token(), SourceFile, TargetFile, ModelFileDownloader.AcceleratorNode, ModelFileDownloader.HostNode, ModelFileDownloader.CreationDate)) ? DownloadResult.Success : DownloadResult.Failure;
                    }
                    catch (Exception e)
                    {
                        // Any exception is turned into Failure; otherwise Result would stay
                        // Pending and the polling loop would keep waiting for it.
                        DataStorageClientUtils.LogMessage(e);
                        DataStorageClientUtils.LogMessage(String.Format("Thread \"{0}\" terminating due to error.", ThreadName));
                        Result = DownloadResult.Failure;
                    }
                }

            }

            private static int MaxAttemptsAllowed
            {
                get
                {
                    // Limits the retries for getting the file list while the server reports the
                    // model busy.
                    return 5;
                }
            }
            private static int MaxThreadsAllowed
            {
                get
                {
                    // With one thread allowed, each batch holds one file, so files are downloaded
                    // one after another, each on its own thread.
                    return 1;
                }
            }
            private static TimeSpan WaitBetweenAttempts
            {
                get
                {
                    // The sleep after each busy answer in getFileList.
                    return TimeSpan.FromSeconds(10.0);
                }
            }
            /// <summary>
            /// This value and the static ones below are copied from downloadFiles' arguments before
            /// any thread starts.
            /// </summary>
            private static string AcceleratorNode { get; set; }
            private static string HostNode { get; set; }
            private static ModelIdentity SourceModelIdentity { get; set; }
            private static ModelLocation SourceModelLoc { get; set; }
            private static string TargetModelDir { get; set; }
            private static String User { get; set; }
            private static string SSO_User { get; set; }
            private static EpisodeGuid CreationDate { get; set; }

            /// <summary>
            /// Rebuilt for each batch by buildThreads.
            /// </summary>
            private static ArrayList DownloadThreads;
            /// <summary>
            /// Replaced by the service's out list in getFileList; its items are read as stream file
            /// name strings.
            /// </summary>
            private static ArrayList FilesToDownload;

            //------------------------------------------------------------
            // Public methods
            public static bool downloadFiles(ModelLocation centralModelLoc, ModelIdentity modelIdentity, string targetDir, string acceleratorServer, string hostServer, string user, string ssoUser, EpisodeGuid creationDate)
            {
                try
                {
                    // Keep these two args for exception reporting
                    SourceModelLoc = centralModelLoc;
                    SourceModelIdentity = modelIdentity;

                    TargetModelDir = targetDir;
                    AcceleratorNode = acceleratorServer;
                    HostNode = hostServer;
                    User = user;
                    SSO_User = ssoUser;
                    CreationDate = creationDate;

                    // Throws ServerDataException if the model is missing or corrupt, or if it
                    // stays busy past the retry limit.
                    getFileList();

                    // Download in batches of MaxThreadsAllowed
                    int numFiles = FilesToDownload.Count;
                    // An empty list downloads nothing, and the method still returns true.
                    if (numFiles > 0)
                    {
                        int index = 0;
                        int newIterLength = 0;
                        do
                        {
                            // E.g. with 3 files and batches of 1: index 0 gives a batch of 1,
                            // index 1 a batch of 1, and at index 2 the test 2+1<3 fails, so the
                            // last batch is 3-2 = 1.
                            if (index + MaxThreadsAllowed < numFiles)
                            {
                                newIterLength = MaxThreadsAllowed;
                            }
                            else
                            {
                                newIterLength = numFiles - index;
                            }
                            // GetEnumerator(index, count) walks only that slice of the list.
                            IEnumerator enu = FilesToDownload.GetEnumerator(index, newIterLength);

                            buildThreads(ref enu);
                            doMultiThreadedDownload();

                            index += newIterLength;
                        }
                        while (index < numFiles);
                    }
                }
                catch (Exception)
                {
                    // Any failure is logged once with the model location and rethrown unchanged.
                    DataStorageClientUtils.LogMessage(String.Format("Failed to download one or more data file(s) for model \"{0}\".", SourceModelLoc));
                    throw;
                }

                // Returns true or throws; there is no false result.
                return true;
            }
            //------------------------------------------------------------
            // Private methods
            private static void getFileList()
            {
                bool fail = false;
                int attempt = 1;

                FilesToDownload = new ArrayList();

                string message = String.Format("Failed to get data file list for model \"{0}\"", SourceModelLoc);
                ValidationStatus ds = ValidationStatus.Error;
                // Loops until the list call returns OK. ModelBusy retries through checkTries, and
                // every other status throws ServerDataException at once.
                while (ds != ValidationStatus.OK)
                {
                    fail = false;
                    // A new list arrives through the out parameter and replaces the one created
                    // above.
                    ds = DataStorageDataClient.GetListOfModelDataFilesWithoutLocking(token(), out FilesToDownload, HostNode);
                    switch (ds)
                    {
                        case ValidationStatus.ModelBusy:
                            DataStorageClientUtils.LogMessage(String.Format("Attempt #{0}: Tried to get list of files, but model \"{1}\" was in use.", attempt, SourceModelLoc));
                            checkTries(ref attempt, message);
                            break;
                        case ValidationStatus.ModelMissing:
                            message = String.Format("{0}; model does not exist.", message);
                            fail = true;
                            break;
                        case ValidationStatus.ModelCorrupt:
                            message = String.Format("{0}; model is corrupt.", message);
                            fail = true;
                            break;
                        case ValidationStatus.OK:
                            break;
                        default:
                            message = String.Format("{0}; reason is unknown.", message);
                            fail = true;
                            break;
                    }
                    if (fail)
                    {
                        DataStorageClientUtils.LogMessage(message);
                        throw new ServerDataException(message);
                    }
                }
            }
            private static void checkTries(ref int attempt, string message)
            {
                // E.g. attempt starts at 1: busy answers 1 to 5 pass the test and sleep, and the
                // sixth busy answer, with attempt at 6, throws. That makes six list requests and
                // about 50 seconds of waiting.
                if (attempt++ > MaxAttemptsAllowed)
                {
                    // message is a by-value copy, so the appended text reaches only the log and
                    // the exception.
                    message = String.Format("{0}; reached maximum allowed attempts ({1}).", message, MaxAttemptsAllowed);
                    DataStorageClientUtils.LogMessage(message);
                    throw new ServerDataException(message);
                }
                Thread.Sleep(WaitBetweenAttempts);
            }
            public static void buildThreads(ref IEnumerator filesToDownloadEnumerator)
            {
                DownloadThreads = new ArrayList();
                int threadId = 1;

                string file = string.Empty;

                // Stops before any thread is made, because every source path below is built from
                // this identity.
                if ((SourceModelIdentity == null) || (SourceModelIdentity == ModelIdentity.InvalidModelIdentity))
                {
                    throw new ServerModelMissingException();
                }

                Autodesk.Social.Core.Types.ISocialCore sc = CastleClassFactory.Instance;
                IModelPathUtils pUtils = sc.Resolve<IModelPathUtils>();

                while (filesToDownloadEnumerator.MoveNext())
                {
                    file = filesToDownloadEnumerator.Current as string;

                    string SourceFile = pUtils.GetRelativeStreamPathWithModelIdentityFromModelIdentityAndStreamFileName(SourceModelIdentity, file);
                    // Only the file name is kept, so every file lands directly in the target
                    // folder, whatever directories the listed name contains.
                    string TargetFile = System.IO.Path.Combine(TargetModelDir, System.IO.Path.GetFileName(file));

                    // Ids start again at 1 in each batch, so thread names repeat across batches.
                    DownloadThread thread = new DownloadThread(threadId++, SourceFile, TargetFile);
                    DownloadThreads.Add(thread);
                }
            }
            public static void doMultiThreadedDownload()
            {
                foreach (DownloadThread thread in DownloadThreads)
                {
                    // All threads of the batch start before polling begins.
                    thread.Worker.Start();
                }

                bool failureOccured = false;

                // Check for failure or done, if done then join....
                {
                    int doneCount = 0;
                    // Polls the results without sleeping until one fails or all succeed; doneCount
                    // is recounted from zero on each pass.
                    while (!failureOccured && (doneCount < DownloadThreads.Count))
                    {
                        doneCount = 0;

                        foreach (DownloadThread thread in DownloadThreads)
                        {
                            DownloadResult result = thread.Result;
                            switch (result)
                            {
                                case DownloadResult.Success: ++doneCount;
                                    break;

                                case DownloadResult.Failure:
                                    DataStorageClientUtils.LogMessage(String.Format("Thread \"{0}\" failed to download file \"{1}\".", thread.ThreadName, thread.SourceFile));
                                    failureOccured = true;
                                    break;

                                case DownloadResult.Pending: break;

                                default: break;
                            }
                        }
                    }

                    // ... now we have either an error or are all done.
                    // Attempt to clean up any threads that have not finished....
                    foreach (DownloadThread thread in DownloadThreads)
                    {
                        // Waits up to 10 seconds for each thread; one that has not ended by then
                        // is aborted.
                        if (!thread.Worker.Join(10000))
                        {
                            try
                            {
                                thread.Worker.Abort();
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                // We meant to cancel it....
                                DataStorageClientUtils.LogMessage(String.Format("Aborting thread \"{0}\".", thread.ThreadName));
                            }
                        }
                    }

                    // Now if there was a failure, let the exception go and it will be handled by the parent thread....
                    if (failureOccured)
                    {
                        // The failure is raised only after the cleanup, as ServerDataException,
                        // which downloadFiles logs and rethrows.
                        string str = "Download thread failed.";
                        DataStorageClientUtils.LogMessage(str);
                        throw new ServerDataException(str);
                    }
                }
            }
            private static ServiceModelSessionToken token()
            {
                // Builds a new model token from the stored static values on each call.
                return createServiceModelSessionToken(SourceModelIdentity, SourceModelLoc, User, SSO_User, Environment.MachineName);
            }

        }

    }
}
