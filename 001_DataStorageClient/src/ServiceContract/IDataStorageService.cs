namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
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
        [OperationContract] bool IsHostNode();
        [OperationContract] bool DeleteFile(ServiceModelSessionToken sessionToken, string strFileToDelete);
        [OperationContract] bool UploadFile(ServiceModelSessionToken sessionToken, string strServerDestFile, byte[] data);
        [OperationContract] byte[] DownloadFile(ServiceModelSessionToken sessionToken, string strServerSrcFile, EpisodeGuid creationDate);
        [OperationContract] bool ListSubFoldersAndModels(ServiceSessionToken sessionToken, string relativeFolderPath, out string[] subFolders, out string[] models);
        [OperationContract] ValidationStatus GetListOfModelDataFilesWithoutLocking(ServiceModelSessionToken sessionToken, out string[] modelDataFiles);
        [OperationContract] bool FolderExists(ServiceSessionToken sessionToken, string strFolderPath);
        [OperationContract] LatestModelVersionResponseMessage LatestModelVersion(LatestModelVersionRequestMessage requestMessage);
        [OperationContract] VersionNumber LatestStreamVersion(ServiceModelSessionToken sessionToken, string strStreamName);
        [OperationContract] GetSizeResponseMessage GetSize(GetSizeRequestMessage requestMessage);
        [OperationContract] bool IsValidServerModelPath(ServiceSessionToken sessionToken, string strModelPath);
        [OperationContract] LockStatus LockData(ServiceModelSessionToken sessionToken, uint lockOptions, ModelVersion localModelVersion, out EpisodeGuid creationDate);
        [OperationContract] LockStatus UnlockData(ServiceModelSessionToken sessionToken);
        [OperationContract] bool IsDataLocked(ServiceModelSessionToken sessionToken);
        [OperationContract] IsModelLockedByAdminResponseMessage IsModelLockedByAdmin(IsModelLockedByAdminRequestMessage requestMessage);
        [OperationContract] bool UpgradeModel(ServiceModelSessionToken sessionToken, ProductReleaseVersion productReleaseVersion, DataFormatVersion dataFormatVersion, PermissionsFormatVersion permissionsFormatVersion);
        [OperationContract] int GetMaxModelPathLength(ServiceSessionToken sessionToken);
        [OperationContract] ServerStatisticsResponseMessage GatherServerStatistics(ServerStatisticsRequestMessage requestMessage);

        [OperationContract] bool IsServiceAlive(ServiceSessionToken sessionToken);
        [OperationContract] LockStatus lockPermissions(ServiceModelSessionToken sessionToken, bool bReadOnly, ModelVersion localModelVersion, out uint lockTally);
        [OperationContract] LockStatus unlockPermissions(ServiceModelSessionToken sessionToken);
        [OperationContract] void CommitPermissions(ServiceModelSessionToken sessionToken);
        [OperationContract] bool readAllUsernames(ServiceModelSessionToken sessionToken, out UserTable userTable);
        [OperationContract] bool readAllUsernames_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable);
        [OperationContract] PermissionsStreamResponseMessage readAllElementPermissionsFromStream(PermissionsStreamRequestMessage requestMessage);
        [OperationContract] PermissionsStreamResponseMessage writeAllElementPermissionsToStream(PermissionsStreamRequestMessage requestMessage);
        [OperationContract] void readAllElementPermissionsIntoTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool bCompressFile, out PermissionsTransactionId latestTransId);
        [OperationContract] void writeAllElementPermissionsFromTempFile(ServiceModelSessionToken sessionToken, string strFileName, bool isCompressedFile, out PermissionsTransactionId newTransId);
        [OperationContract] bool readAllWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, out List<PermissionRecord> worksetCheckoutRecords);
        [OperationContract] bool readAllWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedWorksetCheckoutRecords);
        [OperationContract] bool readAllEditingRequestRecords(ServiceModelSessionToken sessionToken, out RequestsPack requestsPack);
        [OperationContract] bool readAllEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, out byte[] compressedRequestsPack);
        [OperationContract] void writeWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, List<PermissionRecord> worksetCheckoutRecords);
        [OperationContract] void writeWorksetCheckoutRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedWorksetCheckoutRecords);
        [OperationContract] void writeUserTable(ServiceModelSessionToken sessionToken, UserTable userTable);
        [OperationContract] void writeUserTable_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable);
        [OperationContract] void writeEditingRequestRecords(ServiceModelSessionToken sessionToken, RequestsPack requestsPack);
        [OperationContract] void writeEditingRequestRecords_Data(ServiceModelSessionToken sessionToken, byte[] compressedRequestsPack);
        [OperationContract] void readElementPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements, out PermissionsTransactionId latestTransId);
        [OperationContract] void readElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, out byte[] compressedUpdatedElements, out byte[] compressedDeletedElements, out PermissionsTransactionId latestTransId);
        [OperationContract] void writeElementPermissionsUpdates(ServiceModelSessionToken sessionToken, List<PermissionRecord> added, List<PermissionRecord> updated, List<PermissionRecord> erased, out PermissionsTransactionId newTransId);
        [OperationContract] void writeElementPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, byte[] compressedAdded, byte[] compressedUpdated, byte[] compressedErased, out PermissionsTransactionId newTransId);
        [OperationContract] void readAllNonElementPermissions(ServiceModelSessionToken sessionToken, out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords, out RequestsPack requestsPack);
        [OperationContract] void readAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, out byte[] compressedUserTable, out byte[] compressedWorksetCheckoutRecords, out byte[] compressedRequestsPack);
        [OperationContract] void writeAllNonElementPermissions(ServiceModelSessionToken sessionToken, UserTable userTable, List<PermissionRecord> worksetCheckoutRecords, RequestsPack requestsPack);
        [OperationContract] void writeAllNonElementPermissions_Data(ServiceModelSessionToken sessionToken, byte[] compressedUserTable, byte[] compressedWorksetCheckoutRecords, byte[] compressedRequestsPack);
        [OperationContract] void readAllPermissionsUpdates(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId);
        [OperationContract] void readAllPermissionsUpdates_Data(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, ModelVersion localModelVersion, out CompressedPermissionsUpdatesExt compressedUpdates, out PermissionsTransactionId latestTransId);
    }

    /// <summary>
    /// Proxies of IDataStorageService, through 029's proxy manager: the same bindings as IModelService's proxies,
    /// at the service's own relative address ("/DataStorageService2015/DataStorageService.svc/" + binding name).
    /// </summary>
    public static class DataStorageServiceProxies
    {
        private static readonly ProxyManager sProxyManager = new ProxyManager(new List<string> { typeof(IDataStorageService).AssemblyQualifiedName });

        public static IClientProxy<IDataStorageService> GetBufferedProxy(string targetNode)
        {
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpBufferAction.GetAction(targetNode));
        }

        public static IClientProxy<IDataStorageService> GetStreamedProxy(string targetNode)
        {
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpStreamAction.GetAction(targetNode, false));
        }

        public static IClientProxy<IDataStorageService> GetLongRunningBufferedProxy(string targetNode)
        {
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpLongRunningBufferAction.GetAction(targetNode, false));
        }

        public static IClientProxy<IDataStorageService> GetFastProxy(string targetNode)
        {
            return sProxyManager.GetProxy<IDataStorageService>(BasicHttpFastAction.GetAction(targetNode, false));
        }
    }
}
