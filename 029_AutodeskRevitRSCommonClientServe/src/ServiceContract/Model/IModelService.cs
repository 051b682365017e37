/*
 * Declares a WCF service contract through which clients check for, locate, create, read, write and
 * save models, and manage element and workset permissions. Each call answers either with its
 * return type or with one of the typed SOAP faults listed on it. Most operations need a session
 * token: either a service-wide ServiceSessionToken paired with an explicit model path, or a
 * ServiceModelSessionToken that has no path beside it. Reads and writes are split into begin,
 * transfer and end steps, tied together by the ModelDataAccessToken that each begin call hands out
 * and later calls pass back. WCF maps each operation to the wire name given in its Name attribute,
 * not to the C# method name.
 */
using System;

using System.ServiceModel;
using System.Net.Security;


using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SystemFault;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Authorization;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;



namespace Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model
{
    /// <summary>
    /// The contract namespace qualifies every message and fault on the wire, so the service and its
    /// clients must agree on it exactly. Changing it breaks clients built against the current value
    /// even if nothing else changes.
    /// </summary>
    [ServiceContract (Namespace = "http://Autodesk.Revit.RevitServer.Services.Protected.Model")]
    public interface IModelService
    {
        /// <summary>
        /// Takes no session token and declares only ServiceFault, so it can be called without any
        /// session. CheckHealth and TimingLog below have the same shape. The order of FaultContract
        /// attributes here and throughout has no effect; only the set of listed types decides which
        /// typed faults a client can receive.
        /// </summary>
        [OperationContract(Name = "IsServiceAlive")]
        [FaultContract(typeof(ServiceFault))]
        bool IsServiceAlive();

         // ModelExists methods
        [OperationContract(Name = "Exists")]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        bool ModelExists(
            ServiceModelSessionToken sessionToken
            );

        /// <summary>
        /// C# allows the two ModelExists overloads, but WCF needs a unique operation name within a
        /// contract. The Names Exists and ModelExists keep them apart on the wire; dropping either
        /// Name makes the contract fail to load when the service host or proxy is built. This
        /// overload names the model by an explicit path under a service-level token, while the one
        /// above has only a model-scoped token and no path.
        /// </summary>
        [OperationContract(Name = "ModelExists")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        bool ModelExists(
            ServiceSessionToken sessionToken,
            string strModelPath
            );
        // End ModelExists methods

        [OperationContract(Name = "IdentifyModel")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        ModelIdentity IdentifyModel(
            ServiceSessionToken sessionToken,
            string modelPath,
            bool bUsedForAccess
            );

        /// <summary>
        /// Returns the location as a plain string and takes no path, only the model-scoped token.
        /// Clients should be ready for ModelMissingFault as well as the authentication and
        /// authorization faults.
        /// </summary>
        [OperationContract(Name = "LocateModel")]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        string LocateModel(
            ServiceModelSessionToken sessionToken
            );

        /// <summary>
        /// Returns the DataFormatVersion of the model behind the token. Among the lookups declared
        /// before CreateModel, it is the only one that also lists ModelCorruptedFault.
        /// </summary>
        [OperationContract(Name = "ModelDataFormatVersion")]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        DataFormatVersion ModelDataFormatVersion(
            ServiceModelSessionToken sessionToken
            );

        /// <summary>
        /// depthOfCheck is a bare int whose range the contract does not limit, so what each depth
        /// means is left to the implementation. The report comes back as a string, and like
        /// IsServiceAlive the call needs no session token.
        /// </summary>
        [OperationContract(Name = "CheckHealth")]
        [FaultContract(typeof(ServiceFault))]
        string CheckHealth(int depthOfCheck);

        /// <summary>
        /// Returns void but is not marked IsOneWay, so the caller still waits for a reply and can
        /// receive a ServiceFault. Setting IsOneWay would change that and would also break the
        /// fault contract, since one-way operations cannot declare faults.
        /// </summary>
        [OperationContract(Name = "TimingLog")]
        [FaultContract(typeof(ServiceFault))]
        void TimingLog(double time, string logString);

        /// <summary>
        /// Takes a model-scoped token and also an explicit path, along with the product release,
        /// data format and permissions format versions for the new model. It returns the same
        /// ModelIdentity type as IdentifyModel, so callers can treat a newly created model like an
        /// identified one. ModelAlreadyExistsFault is among its declared faults.
        /// </summary>
        [OperationContract(Name = "CreateModel")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAlreadyExistsFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        ModelIdentity CreateModel(
            ServiceModelSessionToken sessionToken,
            string strModelPath,
            ProductReleaseVersion productReleaseVersion,
            DataFormatVersion dataFormatVersion,
            PermissionsFormatVersion permissionsFormatVersion
            );
                
        /// <summary>
        /// Method used prior to calling the BeginDataWrite method.
        /// Creates a shortlived session that is used for write access lock retention.
        /// This session is used in all subsequent calls to get new MDAs.
        /// The passed in model version must match the baseline version of the underlying Revit Server model
        /// else a ModelHasNewVersion fault will be thrown, indicating the client needs to refresh their model before retrying.
        /// </summary>
        [OperationContract(Name = "BeginSave")]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelAlreadyExistsFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(ServiceFault))]
        BeginSaveResponseMessage BeginSave(
            SaveRequestMessage message
            );

        /// <summary>
        /// Method used after to calling the BeginDataWrite method.
        /// Commits the session based on the initial session information(write lock).
        /// </summary>
        [OperationContract(Name = "CommitSave")]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelAlreadyExistsFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        CommitSaveResponseMessage CommitSave(
            CommitSaveRequestMessage message
            );

        /// <summary>
        /// Method used to save a model onto the Revit Server.
        /// </summary>
        [OperationContract( Name = "SynchronousUpload")]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelAlreadyExistsFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        SynchronousFileUploadResponseMessage SynchronousUpload(SynchronousFileUploadRequestMessage message);

        /// <summary>
        /// Opens a read. The resource map is the return value, while the ModelDataAccessToken and
        /// the possible-conflicts flag come back as out parameters, which WCF carries in the same
        /// reply message. The version pair bounds the requested range. GetDataURI and EndReadData
        /// take the token that is returned here, and both declare token-expired and token-invalid
        /// faults, so a stale or wrong token surfaces there.
        /// </summary>
        [OperationContract(Name = "BeginReadData")]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        ModelDataResourceMap BeginReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion requestedVersionFrom,
            ModelVersion requestedVersionTo,
            out ModelDataAccessToken dataAccessToken,
            out bool bPossibleConflictsExist,
            ReadDataOption readOption
            );

        /// <summary>
        /// Read data from a resource/ It reads a generic model resource and returns a copy of that  data wrapped
        /// within a dataResourceObject. 
        /// </summary>       
        [OperationContract(Name = "ReadData")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        ReadDataResponseMessage ReadData(
            ReadDataRequestMessage readDataRequestMesseage
            );

     
        /// <summary>
        /// Returns a data URI referencing the underlying model resource.
        /// </summary>        
        [OperationContract(Name = "GetDataURI")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        Uri GetDataURI(
                ServiceModelSessionToken   serviceModelSessionToken,
                ModelDataAccessToken   dataAccessToken,
                ModelDataResourceInfo resoureInfo
                );
      

        /// <summary>
        /// Closes a read opened by BeginReadData, passing back the same session token and data
        /// access token. clientModelIdToRegister is a Guid the client supplies with that call.
        /// Since it returns void, failure is reported only through the declared faults.
        /// </summary>
        [OperationContract(Name = "EndReadData")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        void EndReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            Guid clientModelIdToRegister
            );

        /// <summary>
        /// Starts a write from the client's local base version toward targetVersion. It returns the
        /// ModelDataAccessToken that GetDataWritingCredentials and CheckForPreemptiveCommit take
        /// next. ModelHasNewVersionFault is declared here as on BeginSave, so a mismatch of
        /// versions can be reported before any data is written.
        /// </summary>
        [OperationContract(Name = "BeginWriteData")]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        ModelDataAccessToken BeginWriteData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localBaseInfo,
            VersionNumber targetVersion
            );
    
        /// <summary>
        /// Write data to a resource. It writes a generic model resource Byte[] data with into the resource
        /// as defined in resourceInfo object per the Revit Server 
        /// </summary>        
        [OperationContract(Name = "WriteData")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        WriteDataResponseMessage WriteData(
            WriteDataRequestMessage writeDataRequestMesseage
            );
           

        /// <summary>
        /// Differs from GetDataWritingCredentials below despite the similar name and same return
        /// type. This one takes only the model-scoped token, with no data access token and no
        /// token-expiry faults, so it does not tie into an open write. The two wire names differ
        /// and must not be swapped.
        /// </summary>
        [OperationContract(Name = "GetWriteDataCredentials")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        DataWritingCredentials GetWriteDataCredentials(
            ServiceModelSessionToken serviceModelSessionToken
            );

        /// <summary>
        /// Takes the same token pair as the write steps and answers with a bool. Unlike the commit
        /// calls, it declares no token-expired, token-invalid or new-version fault, so those
        /// conditions cannot come back as typed faults from this operation.
        /// </summary>
        [OperationContract(Name = "CheckForPreemptiveCommit")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        bool CheckForPreemptiveCommit(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken mdaToken
            );

        /// <summary>
        /// Commits all current elements of the write session as defined by the data access token
        /// and if successful releases the write session.
        /// </summary>
        
        [OperationContract(Name = "CommitWrite")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        CommitWriteDataResponseMessage CommitWrite(
            CommitWriteDataRequest requestcommitWriteDataRequestMessage
            );


               

        /// <summary>
        /// Requests credentials for a single resource within an open write. The data access token
        /// ties the request to BeginWriteData, and resourceId, resourceName, resourceSize and
        /// action describe that one resource, so credentials are obtained per resource.
        /// resourceSize is a long, so sizes beyond the int range fit.
        /// </summary>
        [OperationContract(Name = "GetDataWritingCredentials")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        DataWritingCredentials GetDataWritingCredentials(
                ServiceModelSessionToken serviceModelSessionToken,
                ModelDataAccessToken dataAccessToken,
                ModelDataResourceId resourceId,
                string resourceName,
                long resourceSize,
                ModelDataResourceWriteAction action
                );

        /// <summary>
        /// Ends a write without committing and returns nothing. It declares only authentication,
        /// authorization and service faults, so an expired or invalid data access token cannot be
        /// reported here as a typed fault.
        /// </summary>
        [OperationContract(Name = "AbortWriteData")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(ServiceFault))]
        void AbortWriteData(AbortWriteDataRequestMessage abortWriteDataRequestMessage);

        /// <summary>
        /// Declares ServiceFault in addition to all of CommitWrite's faults. It takes a
        /// CommitWriteDataRequestMessage where CommitWrite takes a CommitWriteDataRequest, yet both
        /// return CommitWriteDataResponseMessage. The wire names CommitWrite and CommitWriteData
        /// keep the two operations apart.
        /// </summary>
        [OperationContract(Name = "CommitWriteData")]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelDataAccessTokenExpiredFault))]
        [FaultContract(typeof(ModelDataAccessTokenInvalidFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelHasNewVersionFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        CommitWriteDataResponseMessage CommitWriteData(CommitWriteDataRequestMessage commitWriteDataRequestMessage);
        
        /// <summary>
        /// Takes a local ModelVersion under a model-scoped token and answers with a bool. Unlike
        /// BeginWriteData and BeginSave, it does not declare ModelHasNewVersionFault, so an
        /// outdated version is not reported through that typed fault here.
        /// </summary>
        [OperationContract(Name = "IsUpToDate")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessDeniedFault))]
        [FaultContract(typeof(ModelCorruptedFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        bool IsUpToDate(ServiceModelSessionToken serviceModelSessionToken, ModelVersion localModelVersion);

        /// <summary>
        /// Uses the service-level token rather than a model-scoped one and declares no model
        /// faults, so the result is not tied to any single model.
        /// </summary>
        [OperationContract(Name = "GetRevitServerStorageConfiguration")]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ServiceFault))]
        RevitServerStorageConfiguration GetRevitServerStorageConfiguration(ServiceSessionToken sessionToken);

        /// <summary>
        /// Message-based, like the permission operations that follow, and declares exactly the same
        /// faults as CheckoutElements. The _Stream suffix is part of the wire name, so clients must
        /// use it exactly as written.
        /// </summary>
        [OperationContract(Name = "ReadAllPermissionsUpdates_Stream")]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        ReadAllPermissionsUpdatesResponseMessage ReadAllPermissionsUpdates_Stream(ReadAllPermissionsUpdatesRequestMessage requestMessage);

        #region Checked Out Elements API Methods

        /// <summary>
        /// Each operation in this region takes one request message and returns one response
        /// message, so their data contracts can change without changing the operation signatures.
        /// Unlike the three relinquish-related operations that follow, CheckoutElements does not
        /// declare PermissionsKeepOwnershipFailedFault.
        /// </summary>
        [OperationContract(Name = "CheckoutElements")]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        CheckoutElementsResponseMessage CheckoutElements(CheckoutElementsRequestMessage requestMessage);

        /// <summary>
        /// The response type is PermissionsUpdatesResponseMessage rather than a type named after
        /// this request. Besides the faults shared across this region, it declares
        /// PermissionsKeepOwnershipFailedFault.
        /// </summary>
        [OperationContract(Name = "RelinquishPermissions")]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(PermissionsKeepOwnershipFailedFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        PermissionsUpdatesResponseMessage RelinquishPermissions(RelinquishPermissionsRequestMessage requestMessage);

        /// <summary>
        /// Declares exactly the same ten faults as RelinquishPermissions, so a client can handle
        /// both through one fault path, though each has its own request and response message types.
        /// </summary>
        [OperationContract(Name = "ForceRelinquishExceptPermissions")]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(PermissionsKeepOwnershipFailedFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        ForceRelinquishExceptPermissionsResponseMessage ForceRelinquishExceptPermissions(ForceRelinquishExceptPermissionsRequestMessage requestMessage);

        /// <summary>
        /// Checks out and relinquishes worksets in a single call. It declares the same fault set as
        /// the two relinquish operations above, including PermissionsKeepOwnershipFailedFault.
        /// </summary>
        [OperationContract(Name = "CheckoutAndRelinquishWorksets")]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(ServiceFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(PermissionsKeepOwnershipFailedFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        CheckoutAndRelinquishWorksetsResponseMessage CheckoutAndRelinquishWorksets(CheckoutAndRelinquishWorksetsRequestMessage requestMessage);

        /// <summary>
        /// Its declared faults match CheckoutElements exactly, without
        /// PermissionsKeepOwnershipFailedFault. Like the rest of this region, all of its input
        /// travels in one request message and its result in one response message.
        /// </summary>
        [OperationContract(Name = "GrantDenyRetractEditingRequests")]
        [FaultContract(typeof(ModelIncompatibleRollbackFault))]
        [FaultContract(typeof(ModelAccessContentionFault))]
        [FaultContract(typeof(ModelIncompatibleRelinquishFault))]
        [FaultContract(typeof(ModelIncompatibleSTCWithoutSaveFault))]
        [FaultContract(typeof(PermissionSourceCorruptionFault))]
        [FaultContract(typeof(UnauthorizedResourceFault))]
        [FaultContract(typeof(UnauthenticatedUserFault))]
        [FaultContract(typeof(ModelMissingFault))]
        [FaultContract(typeof(ServiceFault))]
        GrantDenyRetractEditingRequestsResponseMessage GrantDenyRetractEditingRequests(GrantDenyRetractEditingRequestsRequestMessage requestMessage);
	    #endregion
    }
}
