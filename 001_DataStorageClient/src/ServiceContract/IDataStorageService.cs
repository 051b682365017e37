/*
 * Declares the WCF contract that the storage clients call on a server node, plus a small factory
 * of proxies for it. Every operation lists the same five fault contracts: ModelMissingFault,
 * ServiceFault, ServiceDataFault, ArgumentFault and PermissionsFault. The service can therefore
 * send any of them as a typed fault, several of which DataStorageExceptionHandlerUtility maps to
 * client exceptions. Most permission operations come in pairs: a typed form, and a _Data form that
 * moves the same kind of content as byte arrays. DataStorageServiceProxies hands out proxies to
 * one node with a buffered, streamed, long-running or fast binding.
 */
namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SystemFault;
    using Autodesk.Revit.RS.Common.ClientServer.Proxy;
    using Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// The model storage service's operations that the data and permission clients call beside IModelService:
    /// model files and folders, the model data lock, and the permission files.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(ElementPermissionId))]
    [ServiceKnownType(typeof(WorksetPermissionId))]
    [ServiceKnownType(typeof(ElementPermissionInfoExt))]
    [ServiceKnownType(typeof(WorksetPermissionInfo))]
    public interface IDataStorageService
    {
        /// <summary>
        /// Takes no token, so it can be asked before any model session exists; the data client
        /// calls it through the fast-binding proxy.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool IsHostNode();
        /// <summary>
        /// The path names a file on the server; the bool is the service's own success answer, and a
        /// failure that is not a plain false arrives as one of the listed faults.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool DeleteFile(ServiceModelSessionToken sessionToken, string strFileToDelete);
        /// <summary>
        /// The whole file travels as one byte array in the request; the data client sends it over
        /// the streamed binding.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool UploadFile(ServiceModelSessionToken sessionToken, string strServerDestFile, byte[] data);
        /// <summary>
        /// Returns the file's bytes or null; the client's SaveDownload treats null as a failed
        /// download. creationDate travels with the path.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        byte[] DownloadFile(ServiceModelSessionToken sessionToken, string strServerSrcFile, EpisodeGuid creationDate);
        /// <summary>
        /// Both out arrays may come back null; the client replaces null with an empty list.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool ListSubFoldersAndModels(ServiceSessionToken sessionToken, string relativeFolderPath, out string[] subFolders, out string[] models);
        /// <summary>
        /// Returns a ValidationStatus together with the file names in the out array, which the
        /// client also guards against null.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        ValidationStatus GetListOfModelDataFilesWithoutLocking(ServiceModelSessionToken sessionToken, out string[] modelDataFiles);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool FolderExists(ServiceSessionToken sessionToken, string strFolderPath);
        /// <summary>
        /// Takes and returns message classes, so fields can be added to them without changing the
        /// operation's signature.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        LatestModelVersionResponseMessage LatestModelVersion(LatestModelVersionRequestMessage requestMessage);
        /// <summary>
        /// Asks for one named stream of the model rather than the model as a whole.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        VersionNumber LatestStreamVersion(ServiceModelSessionToken sessionToken, string strStreamName);
        /// <summary>
        /// The size comes back in GetSizeResponseMessage.size as a ulong.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        GetSizeResponseMessage GetSize(GetSizeRequestMessage requestMessage);
        /// <summary>
        /// Validates a model path on whichever node the caller names; a session token is needed
        /// even though no model is open.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool IsValidServerModelPath(ServiceSessionToken sessionToken, string strModelPath);
        /// <summary>
        /// lockOptions is a plain uint that the client passes through unchanged. The outcome comes
        /// back as a LockStatus, and the creation date through the out parameter.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate);
        /// <summary>
        /// Releases the data lock taken by LockData; the client can direct it to the same node it
        /// locked on.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        LockStatus UnlockData(ServiceModelSessionToken sessionToken);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool IsDataLocked(ServiceModelSessionToken sessionToken);
        /// <summary>
        /// The reply carries two separate flags, bModelLockedByAdmin and bLockedForReadOnly.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        IsModelLockedByAdminResponseMessage IsModelLockedByAdmin(IsModelLockedByAdminRequestMessage requestMessage);
        /// <summary>
        /// Carries three separate format versions: product release, data format and permissions
        /// format.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool UpgradeModel(ServiceModelSessionToken sessionToken, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion);
        /// <summary>
        /// Asked of any named node rather than the model's host; the limit comes back as an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        int GetMaxModelPathLength(ServiceSessionToken sessionToken);
        /// <summary>
        /// The request's ForceCollection and ClearLog flags go in, and the statistics come back as
        /// one string.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        ServerStatisticsResponseMessage GatherServerStatistics(ServerStatisticsRequestMessage requestMessage);

        /// <summary>
        /// Takes a session token, unlike IModelService.IsServiceAlive, which the data client calls
        /// with none.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool IsServiceAlive(ServiceSessionToken sessionToken);
        /// <summary>
        /// bReadOnly selects a read-only lock; alongside the LockStatus, a tally comes back in
        /// lockTally.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        LockStatus lockPermissions(ServiceModelSessionToken sessionToken, bool bReadOnly, ModelVersion localModelVersion, out uint lockTally);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        LockStatus unlockPermissions(ServiceModelSessionToken sessionToken);
        /// <summary>
        /// Returns nothing, so a failed commit can only reach the client as a fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void CommitPermissions(ServiceModelSessionToken sessionToken);
        /// <summary>
        /// Typed form: the user table comes back as a UserTable object.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllUsernames(ServiceModelSessionToken sessionToken, out UserTable userTable);
        /// <summary>
        /// Byte form of the same read: the table comes back in compressedUserTable as bytes.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllUsernames_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable);
        /// <summary>
        /// Uses the message-contract pair: the token and compression flag go in headers, the
        /// request body is empty, and the records return in the response stream with the latest
        /// transaction id as a header.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        PermissionsStreamResponseMessage readAllElementPermissionsFromStream(PermissionsStreamRequestMessage requestMessage);
        /// <summary>
        /// The records go in the request's body stream, marked compressed or not by the header, and
        /// the new transaction id comes back in the response header.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        PermissionsStreamResponseMessage writeAllElementPermissionsToStream(PermissionsStreamRequestMessage requestMessage);
        /// <summary>
        /// Unlike the stream operations, the records move through the file named by strFileName.
        /// bCompressFile asks for that file compressed, and the latest transaction id comes back as
        /// an out parameter.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readAllElementPermissionsIntoTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool bCompressFile, out PermissionsTransactionId latestTransId);
        /// <summary>
        /// The reverse of the read above: the service takes the records from the named file,
        /// isCompressedFile says how it is packed, and the new transaction id comes back.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeAllElementPermissionsFromTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool isCompressedFile, out PermissionsTransactionId newTransId);
        /// <summary>
        /// Workset checkout records come back as a list of PermissionRecord; the _Data form below
        /// returns them as bytes.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, out List<PermissionRecord> worksetCheckoutRecords);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedWorksetCheckoutRecords);
        /// <summary>
        /// Editing requests come back as one RequestsPack; the _Data form below returns it as
        /// bytes.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllEditingRequestRecords(ServiceModelSessionToken sessionToken, out RequestsPack requestsPack);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        bool readAllEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedRequestsPack);
        /// <summary>
        /// Writes return nothing, so each of the following write operations reports failure only
        /// through a fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, List<PermissionRecord> worksetCheckoutRecords);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedWorksetCheckoutRecords);
        /// <summary>
        /// Writes the user table as an object; writeUserTable_Data takes it as bytes instead.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeUserTable(ServiceModelSessionToken sessionToken, UserTable userTable);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeUserTable_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable);
        /// <summary>
        /// Writes the editing requests as one pack; the _Data form takes the pack as bytes.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeEditingRequestRecords(ServiceModelSessionToken sessionToken, RequestsPack requestsPack);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedRequestsPack);
        /// <summary>
        /// The client passes the transaction id it holds in localTransId. Updated and deleted
        /// records come back in two separate lists, with the latest id in latestTransId.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readElementPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements, out PermissionsTransactionId latestTransId);
        /// <summary>
        /// The same read in byte form: updated and deleted records come back as two separate byte
        /// arrays, with the latest id still typed.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out byte[] compressedUpdatedElements, out byte[] compressedDeletedElements, out PermissionsTransactionId latestTransId);
        /// <summary>
        /// Added, updated and erased records go in three separate lists, and the id produced by the
        /// write comes back in newTransId.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeElementPermissionsUpdates(ServiceModelSessionToken sessionToken, List<PermissionRecord> added, List<PermissionRecord> updated, List<PermissionRecord> erased, out PermissionsTransactionId newTransId);
        /// <summary>
        /// The byte form needs all three arrays, one for each kind of change.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, byte[] compressedAdded, byte[] compressedUpdated, byte[] compressedErased, out PermissionsTransactionId newTransId);
        /// <summary>
        /// Moves the user table, workset checkout records and editing requests in one call instead
        /// of three separate reads.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readAllNonElementPermissions(ServiceModelSessionToken sessionToken, out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords, out RequestsPack requestsPack);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable, out byte[] compressedWorksetCheckoutRecords, out byte[] compressedRequestsPack);
        /// <summary>
        /// The write counterpart: all three kinds of non-element permissions go in one call.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeAllNonElementPermissions(ServiceModelSessionToken sessionToken, UserTable userTable, List<PermissionRecord> worksetCheckoutRecords, RequestsPack requestsPack);
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void writeAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable, byte[] compressedWorksetCheckoutRecords, byte[] compressedRequestsPack);
        /// <summary>
        /// Sends both the permissions transaction id and the model version the client holds. The
        /// updates come back as one PermissionsUpdates object.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readAllPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId);
        /// <summary>
        /// The byte form wraps the packed updates in CompressedPermissionsUpdatesExt, whose Data
        /// holds the bytes; the transaction id stays typed.
        /// </summary>
        [OperationContract, FaultContract(typeof(ModelMissingFault)), FaultContract(typeof(ServiceFault)), FaultContract(typeof(ServiceDataFault)), FaultContract(typeof(ArgumentFault)), FaultContract(typeof(PermissionsFault))]
        void readAllPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out CompressedPermissionsUpdatesExt compressedUpdates, out PermissionsTransactionId latestTransId);
    }

    /// <summary>
    /// Proxies of IDataStorageService, through 029's proxy manager: the same bindings as IModelService's proxies,
    /// at the service's own relative address ("/DataStorageService2015/DataStorageService.svc/" + binding name).
    /// </summary>
    public static class DataStorageServiceProxies
    {
        /// <summary>
        /// One static manager serves the whole process and is registered with this interface's
        /// assembly-qualified name; every getter below asks it for a proxy.
        /// </summary>
        private static readonly ProxyManager sProxyManager = new ProxyManager(new List<string> { typeof(IDataStorageService).AssemblyQualifiedName });

        public static IClientProxy<IDataStorageService> GetBufferedProxy(string targetNode)
        {
            // Buffered binding, which most data client calls use.
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpBufferAction.GetAction(targetNode));
        }

        public static IClientProxy<IDataStorageService> GetStreamedProxy(string targetNode)
        {
            // Streamed binding, used for file upload and download; the same false second argument
            // is also passed by the two getters below.
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpStreamAction.GetAction(targetNode, false));
        }

        public static IClientProxy<IDataStorageService> GetLongRunningBufferedProxy(string targetNode)
        {
            // Long-running variant of the buffered binding.
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpLongRunningBufferAction.GetAction(targetNode, false));
        }

        public static IClientProxy<IDataStorageService> GetFastProxy(string targetNode)
        {
            // Fast binding, which the data client uses for IsHostNode.
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpFastAction.GetAction(targetNode, false));
        }
    }
}
