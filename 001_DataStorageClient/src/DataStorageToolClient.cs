/*
 * Builds a local .rvt file from a central model held on a server, or on the cloud after mapping it
 * to a server path. CreateRvtFileFromCentralModel identifies the model, then opens a read session
 * with BeginReadData, which returns the list of data resources and an access token. The nested
 * downloader stores the call's parameters in static properties, downloads each resource into a
 * fresh temp folder on a worker thread, and polls the workers until all succeed or one fails. The
 * session is always closed with EndReadData. The downloaded folder is then bundled into a temp
 * file, which is moved to the destination, and every temporary artifact is removed in a finally
 * block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;

using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;


using ServiceModel = System.ServiceModel;

namespace DataStorageClient
{
    /// <summary>
    /// Static entry point; all state lives in static members, and the downloader's static
    /// properties are overwritten by each call to CreateRvtFileFromCentralModel.
    /// </summary>
    public static class DataStorageToolClient
    {
        private static Retry Retry
        {
            get
            {
                if( m_retryObj == null )
                {
                    m_retryObj = new Retry(new GeneralRetryAlgo(1), false);
                }
                return m_retryObj;
            }

            set
            {
                m_retryObj = value;
            }
        }
      
        private static Retry m_retryObj = null;
        /// <summary>
        /// Appended to the destination file's name without extension to form a sibling backup
        /// folder, e.g. "C:\m\a.rvt" gives "C:\m\a_backup".
        /// </summary>
        private static string backupFolderSuffix = "_backup";
        /// <summary>
        /// Throws DestinationPathExistsException when the file exists and bOverwrite is false,
        /// ArgumentNullException for an empty user name, and rethrows any download or bundling
        /// error after logging it; the destination is only replaced after the bundled temp file
        /// exists.
        /// </summary>
        public static void CreateRvtFileFromCentralModel( ModelLocation centralModelLocIn, string strDestinationPath, string strUserName, string strSSO_UserName, bool bCreateLocal, bool bOverwrite )
        {
            ModelLocation centralModelLoc;
            // A cloud location is turned into a server location through the RevitDB service, so
            // everything below only deals with server paths.
            if( centralModelLocIn.Type == ModelLocationType.Cloud )
            {
                centralModelLoc = new ModelLocation( centralModelLocIn.CentralServer, DataStorageServices.RevitDBService.getRevitServerPathForCloudModel( centralModelLocIn ), ModelLocationType.Server );
            }
            else
            {
                // always make a copy of ml
                centralModelLoc = new ModelLocation( centralModelLocIn );
            }
           
            // Set to true by the downloader, which either returns true or throws; it is later
            // reused to record whether the bundled temp file was actually produced.
            bool bStartDownLoadData = false;

            string backupRvtPath = string.Empty;
            // With a null or empty destination the backup path stays empty, so the later
            // Directory.Exists check is false and no backup folder is touched.
            if (!string.IsNullOrEmpty(strDestinationPath))
            {
                string backupRvtDirName = Path.GetFileNameWithoutExtension(strDestinationPath) + backupFolderSuffix;
                backupRvtPath = Path.Combine(Path.GetDirectoryName(strDestinationPath), backupRvtDirName);
            }

            // Checked before any server call, so an existing file rejects the request without
            // opening a read session.
            if( !bOverwrite && File.Exists( strDestinationPath ) )
            {
                string error = "Destination path: " + strDestinationPath + " already exists. Will not attempt to create the bundled file";
                DataStorageClientUtils.LogMessage( error );
                throw new DataStorageClient.Exceptions.DestinationPathExistsException( error );
            }

            if( string.IsNullOrEmpty( strUserName ))
            {
                DataStorageClientUtils.LogMessage( "UserName is Null or Empty" );
                throw new ArgumentNullException( "strUserName" );
            }

            // Used only to identify the model; each later service call builds its own
            // ServiceModelSessionToken with a new GUID.
            ServiceSessionToken session = new ServiceSessionToken( strUserName, strSSO_UserName, string.Empty, Environment.MachineName, Guid.NewGuid().ToString() );

            // query the server to get model identity
            ModelIdentity modelIdentity = DataStorageDataClient.IdentifyModel( session, centralModelLoc.CentralServer, centralModelLoc.RelativePath , false );
            
            // compatIdentity is used for every service token, while modelIdentity is kept for
            // stamping the generated file.
            ModelIdentity compatIdentity = modelIdentity;

            // When the server reports the pre-2013 identity, the model is identified a second time
            // with the last flag set to true, and that result replaces compatIdentity.
            if( modelIdentity == ModelIdentity.IdentityForModelsPre2013 )
            {
                compatIdentity = DataStorageDataClient.IdentifyModel( session, centralModelLoc.CentralServer, centralModelLoc.RelativePath, true );
            }

            ModelVersion modelVersion = new ModelVersion( new VersionNumber( 0 ), new ModelHistoryCheckInfo( EpisodeGuid.Invalid, GUIDValue.Invalid ) );
            string basePrefix = "Revit_ModelDataFileDownload_";
            // The "N" format gives 32 hex digits with no dashes, so each call gets its own folder
            // name under the shared prefix that the cleanup sweep below matches.
            string finalPrefix = String.Format( "{0}{1}", basePrefix, Guid.NewGuid().ToString( "N" ) );
            string tempDir = Path.Combine( Path.GetTempPath(), finalPrefix );

            // The random file name and a GUID are concatenated to name the bundle target in the
            // temp folder, apart from the download folder.
            string tempDataFile = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() + Guid.NewGuid().ToString() );

            //service instance creation
            ModelServiceClient m_proxy = new ModelServiceClient();

            try
            {
                // Starts as null so that EndReadData in the finally block still gets a value when
                // BeginReadData throws before assigning it.
                ModelDataAccessToken modelDataAccessToken = null;
                bool readOnly;
                string msg = String.Format( "Failed to read data for model \"{0}\"", centralModelLoc );

                try
                {
                    // Tokens are created per operation so the logged operation name
                    // ("BeginReadData", "EndReadData", ...) matches the call.
                    ServiceModelSessionToken token = createServiceModelSessionToken( "BeginReadData", compatIdentity,centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName );

                    // Caller will need task access rights to the model via the ModelDataAccessToken
                    List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> resourceList = m_proxy.BeginReadData( token, modelVersion, out modelDataAccessToken, out readOnly );

                    // Check the number of resource, if it is zero, there is no file to down load from server
                    if( resourceList.Count == 0 )
                    {
                        // An empty resource list is treated as a failure; the logged text gives
                        // the model being in use as a possible reason.
                        DataStorageClientUtils.LogMessage( "Failed to read data " + String.Format( "Tried to get list of resource Ids, but got nothing, maybe model \"{0}\" was in use.", centralModelLoc ) );
                        throw new DataStorageClient.Exceptions.ServerDataException( msg );
                    }

                    // Only the resource infos (the dictionary-like keys) are passed on; the
                    // metadata values are not used by the download.
                    List<ModelDataResourceInfo> modelResources = new List<ModelDataResourceInfo>();
                    foreach( KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata> item in resourceList )
                    {
                        modelResources.Add( item.Key );
                    }

                    // Downloads into tempDir; a failed resource makes this throw, which is caught
                    // below, logged and rethrown.
                    bStartDownLoadData = ModelDataResourceDownloader.downloadModelDataResources( centralModelLoc, compatIdentity, modelDataAccessToken, modelResources, tempDir, strUserName, strSSO_UserName );
                }
                catch( Exception e )
                {
                    DataStorageClientUtils.LogMessage( "Failed to read data files for: " + centralModelLoc.ToString() + " to: " + tempDir + " using username: " + strUserName );
                    DataStorageClientUtils.LogMessage( e.Message );
                    throw;
                }

                finally
                {
                    // Runs whether the read succeeded or not; any error from EndReadData is only
                    // logged, so it cannot hide the exception that is already propagating.
                    try
                    {
                        ServiceModelSessionToken token = createServiceModelSessionToken( "EndReadData", compatIdentity, centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName );
                        m_proxy.EndReadData( token, modelDataAccessToken );
                    }
                    catch( Exception e )
                    {
                        DataStorageClientUtils.LogMessage( e.Message );
                    }
                }

                // Bundling needs the data format version reported by the server for this model,
                // fetched with its own token.
                if( bStartDownLoadData )
                {
                    try
                    {
                        ServiceModelSessionToken token = createServiceModelSessionToken( "ModelDataFormatVersion", compatIdentity, centralModelLoc, strUserName, strSSO_UserName, Environment.MachineName );
                        DataFormatVersion formatVersion = DataStorageDataClient.ModelDataFormatVersion( token );
                        // a local model gets an identity of its own beside the central model's
                        ModelIdentity localIdentity = bCreateLocal ? new ModelIdentity( new GUIDValue( Guid.NewGuid() ) ) : modelIdentity;
                        // The downloaded folder is packed into tempDataFile, using localIdentity
                        // as the file's own identity and modelIdentity as the central model's
                        // identity.
                        Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage.RvtFile.GenerateRvtFileFromModelDataFolder( tempDir, formatVersion, tempDataFile, localIdentity, modelIdentity );
                        // Success is judged only by the bundle file existing, not by a return
                        // value.
                        bStartDownLoadData = File.Exists( tempDataFile );
                        // The backup folder beside the destination is removed only once a new
                        // bundle is in hand.
                        if( bStartDownLoadData && Directory.Exists( backupRvtPath ) )
                        {
                            DataStorageClientUtils.dumpFolder( backupRvtPath, false );
                        }
                    }
                    catch( Exception e )
                    {
                        DataStorageClientUtils.LogMessage( "Failed to create the bundled file: " + tempDataFile + " using file downloaded at: " + tempDir + " with overwrite set to: " + bOverwrite.ToString() );
                        DataStorageClientUtils.LogMessage( e.Message );
                        throw;
                    }
                }

                // Reached only when the bundle exists; File.Move throws if the target exists,
                // hence the delete first.
                if( bStartDownLoadData )
                {
                    // When bOverwrite is false an existing file was rejected earlier, so this
                    // delete only happens with overwrite on or when a file appeared in the
                    // meantime.
                    if( File.Exists( strDestinationPath ) )
                    {
                        File.Delete( strDestinationPath );
                    }
                    File.Move( tempDataFile, strDestinationPath );
                }
            }
            finally
            {
                // Clean up
                DataStorageClientUtils.dumpFolder( tempDir, false );
                // Normally the file has already been moved away; it remains here only if bundling
                // or the move failed.
                if( File.Exists( tempDataFile ) )
                {
                    File.Delete( tempDataFile );
                }

                // Cleanup any other temporary folder that may have been created
                string pattern = String.Format( "{0}*", basePrefix );
                // Finds leftover download folders from any earlier call, including ones whose
                // cleanup did not run.
                string[] folders = Directory.GetDirectories( Path.GetTempPath(), pattern, SearchOption.TopDirectoryOnly );

                foreach( string folder in folders )
                {
                    // TotalDays is truncated to an int, so a folder last written 7.9 days ago
                    // gives 7 and is kept, while one written 8.0 days ago gives 8 and is removed.
                    if( (int)(DateTime.Now - Directory.GetLastWriteTime( folder )).TotalDays > 7 )   // Too old
                    {
                        DataStorageClientUtils.dumpFolder( folder, false );
                    }
                }
            }
        }

        /// <summary>
        /// Builds a session token with a new GUID, attaches the model location and logs it under
        /// the given operation name before returning it.
        /// </summary>
        private static ServiceModelSessionToken createServiceModelSessionToken( string operation, ModelIdentity modelIdentity, ModelLocation modelLoc, string userId, string ssoUserName, string machineName )
        {
            ServiceModelSessionToken token = new ServiceModelSessionToken( modelIdentity, userId, ssoUserName, string.Empty, machineName, Guid.NewGuid().ToString() );
            token.ModelLocation = modelLoc;
            DataStorageClientUtils.LogServiceModelSessionToken( operation, token );
            return token;
        }

        /// <summary>
        /// All download state lives in static properties set by downloadModelDataResources and read
        /// by buildThreads, resolveTargetFile and the worker threads through token().
        /// </summary>
        [Serializable]
        private static class ModelDataResourceDownloader
        {
            /// <summary>
            /// Replaced by each buildThreads call, so it only ever holds the threads of the current
            /// batch.
            /// </summary>
            private static ArrayList DownloadThreads;
            /// <summary>
            /// Only read by checkTries.
            /// </summary>
            private static int MaxAttemptsAllowed
            {
                get
                {
                    return 5;
                }
            }

            /// <summary>
            /// Sets the batch size; with a value of 1 every batch holds one resource, so downloads
            /// run one after another.
            /// </summary>
            private static int MaxThreadsAllowed
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Pause used by checkTries between attempts.
            /// </summary>
            private static TimeSpan WaitBetweenAttempts
            {
                get
                {
                    return TimeSpan.FromSeconds( 10 );
                }
            }

            /// <summary>
            /// The token returned by BeginReadData, handed to every DownloadThread for its ReadData
            /// call.
            /// </summary>
            private static ModelDataAccessToken DataAccessToken
            {
                get;
                set;
            }

            private static List<ModelDataResourceInfo> ModelResourcesToDownload
            {
                get;
                set;
            }

            private static ModelIdentity SourceModelIdentity
            {
                get;
                set;
            }

            private static ModelLocation SourceModelLocation
            {
                get;
                set;
            }

            private static string TargetModelDir
            {
                get;
                set;
            }

            private static string User
            {
                get;
                set;
            }

            private static string SSO_User
            {
                get;
                set;
            }

            /// <summary>
            /// Returns true or throws; an empty resource list performs no download and still
            /// returns true.
            /// </summary>
            public static bool downloadModelDataResources( ModelLocation modelLocation, ModelIdentity modelIdentity,
                                                           ModelDataAccessToken dataAccessToken, 
                                                           List<ModelDataResourceInfo> resourceInfoList,
                                                           string targetDir, 
                                                           string user, string ssoUser )
            {
                try
                {
                    SourceModelLocation = modelLocation;
                    SourceModelIdentity = modelIdentity;
                    DataAccessToken = dataAccessToken;
                    ModelResourcesToDownload = resourceInfoList;
                    TargetModelDir = targetDir;
                    User = user;
                    SSO_User = ssoUser;

                    // The do-while below would run once even with no resources, so the count is
                    // checked first.
                    int numResources = ModelResourcesToDownload.Count;
                    if( numResources > 0 )
                    {
                        // Download (read) all model resources in batches, one
                        // thread per model data resource.
                        int sequenceStart = 0;
                        int batchSize = 0;
                        do
                        {
                            // Worked example with 3 resources and a batch size of 1: starts 0 and
                            // 1 pass 0+1<3 and 1+1<3 and take 1 item, start 2 fails 2+1<3 and
                            // takes 3-2=1 item, and the loop ends at 3.
                            if( sequenceStart + MaxThreadsAllowed < numResources )
                            {
                                batchSize = MaxThreadsAllowed;
                            }
                            else
                            {
                                batchSize = numResources - sequenceStart;
                            }

                            // The current batch is fully downloaded before the next one is built,
                            // because doMultiThreadedDownload blocks until all its threads finish
                            // or one fails.
                            buildThreads( ModelResourcesToDownload.GetRange( sequenceStart, batchSize ) );
                            doMultiThreadedDownload();
                            sequenceStart += batchSize;
                        } while( sequenceStart < numResources );
                    }
                }
                catch( Exception )
                {
                    DataStorageClientUtils.LogMessage( String.Format( "Failed to download one or more data file(s) for model \"{0}\".", SourceModelLocation ) );
                    throw;
                }

                return true;
            }

            private static void checkTries( ref int attempt, string message )
            {
                if( attempt++ > MaxAttemptsAllowed )
                {
                    message = String.Format( "{0}; reached maximum allowed attempts ({1}).", message, MaxAttemptsAllowed );
                    DataStorageClientUtils.LogMessage( message );
                    throw new DataStorageClient.Exceptions.ServerDataException( message );
                }
                System.Threading.Thread.Sleep( (int)WaitBetweenAttempts.TotalMilliseconds );
            }

            /// <summary>
            /// Ids restart at 0 in each batch, so with a batch size of 1 every thread is named
            /// "RevitSrvToolDownloader_0".
            /// </summary>
            public static void buildThreads( List<ModelDataResourceInfo> resourceInfoList )
            {
                DownloadThreads = new ArrayList();
                // Need valid ModelIdentity to avoid AVs
                if( SourceModelIdentity == null || SourceModelIdentity == ModelIdentity.InvalidModelIdentity )
                {
                    // Thrown before any thread is created when SourceModelIdentity is null or the
                    // invalid identity.
                    throw new DataStorageClient.Exceptions.ServerModelMissingException();
                }

                for( int id = 0; id < resourceInfoList.Count; ++id )
                {
                    // Target paths are resolved and checked here, so a bad resource name throws
                    // before any thread of the batch starts.
                    string targetDataFile = resolveTargetFile( resourceInfoList[id].ResourceFileName );

                    // Create multiple threads for downloading resources
                    DownloadThread downloadThread = new DownloadThread(
                        id,
                        DataAccessToken,
                        resourceInfoList[id],
                        targetDataFile );

                    DownloadThreads.Add( downloadThread );
            }
            }

            /// <summary>
            /// Turns a server-supplied resource file name into an absolute path under
            /// TargetModelDir, falling back to the current directory when it is empty.
            /// </summary>
            private static string resolveTargetFile( string resourceFileName )
            {
                string baseDir = Path.GetFullPath( string.IsNullOrEmpty( TargetModelDir ) ? "." : TargetModelDir );
                // The trailing separator keeps the prefix test below from accepting a sibling
                // folder such as "C:\tmp\dl2" for the base "C:\tmp\dl".
                if( !baseDir.EndsWith( Path.DirectorySeparatorChar.ToString() ) )
                {
                    baseDir += Path.DirectorySeparatorChar;
                }

                string fullPath = Path.GetFullPath( Path.Combine( baseDir, resourceFileName ) );
                // A name like "..\x" resolves to a path outside the base, for example "C:\tmp\x"
                // for the base "C:\tmp\dl\", fails this case-insensitive prefix test and raises
                // ServerDataException.
                if( !fullPath.StartsWith( baseDir, StringComparison.OrdinalIgnoreCase ) )
                {
                    string message = String.Format( "Resource file name \"{0}\" resolves outside of the download folder.", resourceFileName );
                    DataStorageClientUtils.LogMessage( message );
                    throw new DataStorageClient.Exceptions.ServerDataException( message );
                }
                return fullPath;
            }

            /// <summary>
            /// Blocks until every thread in DownloadThreads reports Success or any reports Failure,
            /// then waits for the threads to end and throws ServerDataException on failure.
            /// </summary>
            public static void doMultiThreadedDownload()
            {
                // Threads are created unstarted in the DownloadThread constructor and are only
                // started here.
                foreach( DownloadThread downloadThread in DownloadThreads )
                {
                    downloadThread.Worker.Start();
                }

                // Now monitor the threads and wait for all of them to complete
                DownloadResult result;
                {
                    // failure remains set once any thread reports Failure, which ends the polling
                    // even if other threads are still Pending.
                    bool failure = false;
                    {
                        int successCount = 0;
                        // Polls without sleeping; each pass recounts successes from zero, so the
                        // loop exits only when one pass sees every thread with Success.
                        while( !failure && (successCount < DownloadThreads.Count) )
                        {
                            successCount = 0;
                            foreach( DownloadThread downloadThread in DownloadThreads )
                            {
                                result = downloadThread.Result;
                                switch( result )
                                {
                                    case DownloadResult.Success:
                                    {
                                        successCount++;
                                        break;
                                    }
                                    case DownloadResult.Failure:
                                    {
                                        DataStorageClientUtils.LogMessage( String.Format( "Thread \"{0}\" failed to download file \"{1}\".",
                                            downloadThread.ThreadName,
                                            downloadThread.ResourceInfoToDownload.ResourceFileName ) );
                                        failure = true;
                                        break;
                                    }
                                    case DownloadResult.Pending:
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        foreach( DownloadThread downloadThread in DownloadThreads )
                        {
                            // Give the threads 10 seconds to end
                            if( !downloadThread.Worker.Join( 10000 ) )
                            {
                                // A thread still running after 10 seconds, for example one left
                                // Pending when another failed, is aborted.
                                try
                                {
                                    downloadThread.Worker.Abort();
                                }
                                catch( ThreadAbortException )
                                {
                                    DataStorageClientUtils.LogMessage( String.Format( "Aborting thread \"{0}\".", downloadThread.ThreadName ) );
                                }
                            }
                        }

                        // The exception is thrown only after all threads have been joined or
                        // aborted.
                        if( failure )
                        {
                            string message = "Download thread failed.";
                            DataStorageClientUtils.LogMessage( message );
                            throw new DataStorageClient.Exceptions.ServerDataException( message );
                        }
                    }
                }
            }

            // This is a poor man's version of a session handling object, it exists
            // to avoid having to change every place where the Model Data service is
            // called in downloadResource to accept a session token as an API argument,
            // instead of constructing the session token locally, which would be better.
            private static ServiceModelSessionToken token( string operation )
            {
                // Builds a fresh token from the static source model, location and users, so worker
                // threads can call the service with only an operation name.
                return createServiceModelSessionToken( operation, SourceModelIdentity, SourceModelLocation,  User, SSO_User, Environment.MachineName );
            }

            /// <summary>
            /// Wraps one resource download: the constructor prepares an unstarted thread, and the
            /// thread records its outcome in Result, which doMultiThreadedDownload polls.
            /// </summary>
            [Serializable]
            private class DownloadThread
            {
                /// <summary>
                /// Written by the worker thread and read by the polling loop; it starts as Pending
                /// and is set once to Success or Failure.
                /// </summary>
                public DownloadResult Result
                {
                    get;
                    private set;
                }

                public ModelDataAccessToken DataAccessToken
                {
                    get;
                    private set;
                }

                public ModelDataResourceInfo ResourceInfoToDownload
                {
                    get;
                    private set;
                }

                public string ThreadName
                {
                    get;
                    private set;
                }

                public Thread Worker
                {
                    get;
                    private set;
                }

                private int Id
                {
                    get;
                    set;
                }

                private string TargetFile
                {
                    get;
                    set;
                }

                /// <summary>
                /// Id is only used to build the thread name.
                /// </summary>
                public DownloadThread( int id,
                    ModelDataAccessToken dataAccessToken,
                    ModelDataResourceInfo resourceInfo,
                    string targetFile )
                {
                    Id                   = id;
                    DataAccessToken      = dataAccessToken;
                    ResourceInfoToDownload = resourceInfo;
                    TargetFile           = targetFile;

                    Result = DownloadResult.Pending;
                    ThreadName = String.Format( "RevitSrvToolDownloader_{0}", Id );
                    // The thread runs doDownload on this instance, so it reads this object's
                    // token, resource and target file.
                    Worker = new Thread( doDownload );
                    Worker.Name = ThreadName;
                }

                /// <summary>
                /// Every exception is caught and turned into Failure, so the polling loop sees the
                /// error instead of the thread ending with Result still Pending.
                /// </summary>
                private void doDownload()
                {
                    try
                    {
                        string operation = String.Format( "ReadData - {0}", ResourceInfoToDownload.ToString() );
                        // Each thread creates its own service client instead of sharing the one in
                        // CreateRvtFileFromCentralModel.
                        ModelServiceClient m_proxy = new ModelServiceClient();
                        m_proxy.ReadData( token( operation ), DataAccessToken, ResourceInfoToDownload, TargetFile );
                        // Set only after ReadData returns without an exception.
                        Result = DownloadResult.Success;
                    }
                    catch( Exception e )
                    {
                        DataStorageClientUtils.LogMessage( e );
                        DataStorageClientUtils.LogMessage( String.Format( "Thread \"{0}\" terminating due to error.", ThreadName ) );
                        Result = DownloadResult.Failure;
                    }
                }
            }

            /// <summary>
            /// Pending is 0, so it is also the default value of the enum.
            /// </summary>
            private enum DownloadResult : int
            {
                Pending = 0,
                Success = 1,
                Failure = 2,
            } 
        }
    }

}
