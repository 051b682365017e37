using System;
using System.Collections.Generic;
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace DataStorageClient
{
    /// <summary>
    /// A client proxy wrapper for the Data Storage Service.   Provides method calls to access and modify a model on a particular server instance,
    /// as well as manage settings that are specific to that instance.
    /// </summary>
    public class ModelServiceClient
    {
        Retry mRetry;
        DataStorageServices.CentralLockedCallBackWrapper mCentralLockedCallBackWrapper;
        ///<summary>
        ///Model service client that has no locked callback.
        ///</summary>
        public ModelServiceClient()
        {
            mRetry = new Retry(new GeneralRetryAlgo(1), true);
        }
        ///<summary>
        ///Model service client with locked callback
        ///</summary>
        ///<param name="centralLockedCallBackWrapper">a locked callback wrapper whose CWF is the current Revit cwf</param>
        public ModelServiceClient(DataStorageServices.CentralLockedCallBackWrapper centralLockedCallBackWrapper)
        {
            mCentralLockedCallBackWrapper = centralLockedCallBackWrapper;
            mRetry = new Retry(new GeneralRetryAlgo(1), true);
        }

        /// <summary>
        ///  This method is called to begin reading the model.  This returns a list of 
        ///  resources that can be read, the metadata for the resource and a token that must be provided
        ///  when reading each resource.   That token must eventually be returned in an EndReadData.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="localModelVersion">The version of model that is in the users local file.</param>
        /// <param name="dataAccessToken">Returned: A token that is returned read calls and must eventually be
        ///     returned in the EndReadData call.</param>
        /// <param name="bPossibleConflictsExist">If true, there could be conflicts between
        ///    this users latest version and other user's versions.</param>
        /// <returns>A list of handles to objects that can be read, along with meta data about those objects</returns>
        /// <exception cref="DataStorageClient.Exceptions.ServerVersionMismatchException">
        /// Thrown if the version of server is not compatible with the version of client.
        /// </exception>
        public List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> BeginReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion,
            out ModelDataAccessToken dataAccessToken,
            out bool bPossibleConflictsExist)
        {
            Retry.delGenericListSTUiioo<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>,
                ServiceModelSessionToken, ModelVersion, ModelDataAccessToken, bool> del = new Retry.delGenericListSTUiioo<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>,
                ServiceModelSessionToken, ModelVersion, ModelDataAccessToken, bool>(
                    ModelServiceClientImplementation.BeginReadData);
            using (var retry = new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "BeginReadData", mCentralLockedCallBackWrapper)))
            {
                return mRetry.RetGenericListFourDiffParamIIOO(del, serviceModelSessionToken, localModelVersion, out dataAccessToken, out bPossibleConflictsExist);
            }
        }

        /// <summary>
        /// This method that reads a resource of the model and saves it to a given file.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="dataAccessToken">A token that is sent when reading each resource; this token
        ///     comes from the initial BeginReadData call.</param>
        /// <param name="resourceInfoToRead">That actual data resource, e.g. Part Atom or Revit data.</param>
        /// <param name="strLocalDataFile">The name of the file to which data should be written.</param>
        public void ReadData(ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            ModelDataResourceInfo resourceInfoToRead,
            String strLocalDataFile)
        {
            Action<ServiceModelSessionToken, ModelDataAccessToken, ModelDataResourceInfo, String> del =
                new Action<ServiceModelSessionToken, ModelDataAccessToken, ModelDataResourceInfo, String>(
                ModelServiceClientImplementation.ReadData);
            using (var retry = new HostFailoverRetry(mRetry, new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity)))
            {
                mRetry.ActWith4Params<ServiceModelSessionToken, ModelDataAccessToken,
                    ModelDataResourceInfo, String>(del, serviceModelSessionToken, dataAccessToken,
                    resourceInfoToRead, strLocalDataFile);
            }
        }

        /// <summary>
        /// This method indicates that the client is done with reading data from the model.  It
        /// is used to clean up temporary resources and inform the server that a user has gone.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="dataAccessToken">A token that is sent when reading each resource; this token
        ///     comes from BeginReadData.</param>
        public void EndReadData(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken dataAccessToken)
        {
            Action<ServiceModelSessionToken, ModelDataAccessToken> del = new Action<ServiceModelSessionToken, ModelDataAccessToken>(
                ModelServiceClientImplementation.EndReadData);
            mRetry.ActWith2Params<ServiceModelSessionToken, ModelDataAccessToken>(del, serviceModelSessionToken,
                dataAccessToken);
        }

        /// <summary>
        /// Marks that the current user is starting to write changes to the model.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="modelVersion">The version of model that is in the users local file.</param>
        /// <returns>Returns token that must be sent when writing each resource and when ending the save.</returns>
        public ModelDataAccessToken BeginWriteData(ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion modelVersion)
        {
            Func<ServiceModelSessionToken, ModelVersion, ModelDataAccessToken> del =
                new Func<ServiceModelSessionToken, ModelVersion, ModelDataAccessToken>(ModelServiceClientImplementation.BeginWriteData);
            using (var patienceRetry = new PatientOperationRetry(mRetry, 
                new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "BeginWriteData", 
                new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity), mCentralLockedCallBackWrapper)))
            {
                return mRetry.FuncWith2Params(del, serviceModelSessionToken, modelVersion);
            }
        }

        /// <summary>
        /// This method that writes a resource to the model given a file holding the data.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="dataAccessToken">A token that is sent when reading each resource; this token
        ///     comes from the initial BeginWriteData call.</param>
        /// <param name="ResourceIdToWrite">That actual data resource id, e.g. Part Atom or Revit data.</param>
        /// <param name="modelDataResourceWriteAction">The write action for the resource.</param>
        /// <param name="strLocalDataFile">The name of the file from which data should be written.</param>
        /// <param name="modelDataResourceFileName">The file name of the resource in the model.</param>
        public void
            WriteData(ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            ModelDataResourceId ResourceIdToWrite,
            ModelDataResourceWriteAction modelDataResourceWriteAction,
            String strLocalDataFile,
            String modelDataResourceFileName)
        {
            Action<ServiceModelSessionToken, ModelDataAccessToken, ModelDataResourceId,
                ModelDataResourceWriteAction, String, String> del = new Action<ServiceModelSessionToken, ModelDataAccessToken, ModelDataResourceId,
                ModelDataResourceWriteAction, String, String>(
                    ModelServiceClientImplementation.WriteData);
            using (var retry = new HostFailoverRetry(mRetry, new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity)))
            {
                mRetry.ActWith6Params<ServiceModelSessionToken, ModelDataAccessToken, ModelDataResourceId,
                ModelDataResourceWriteAction, String, String>(del, serviceModelSessionToken, dataAccessToken,
                ResourceIdToWrite, modelDataResourceWriteAction, strLocalDataFile, modelDataResourceFileName);
            }
        }

        public void AbortWriteData(ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken)
        {
            Action<ServiceModelSessionToken, ModelDataAccessToken> del = new Action<ServiceModelSessionToken, ModelDataAccessToken>(
                ModelServiceClientImplementation.AbortWriteData);
            using (var retry = new HostFailoverRetry(mRetry, new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity)))
            {
                mRetry.ActWith2Params<ServiceModelSessionToken, ModelDataAccessToken>(del, serviceModelSessionToken,
                    dataAccessToken);
            }
        }

        public ModelIdentity
            CommitWriteData(ServiceModelSessionToken serviceModelSessionToken,
                ModelDataAccessToken dataAccessToken,
                ModelVersion localNewModelVersion,
                string strComment)
        {

            Func<ServiceModelSessionToken, ModelDataAccessToken, ModelVersion, String, ModelIdentity> del =
                new Func<ServiceModelSessionToken, ModelDataAccessToken, ModelVersion, String, ModelIdentity>(
                    ModelServiceClientImplementation.CommitWriteData);
            using (var retry = new HostFailoverRetry(mRetry, new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity)))
            {
                return mRetry.FuncWith4Params(del, serviceModelSessionToken, dataAccessToken,
                     localNewModelVersion, strComment);
            }
        }

        /// <summary>
        /// This method obtains the server statistics for current service providers running against
        /// this server user module.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="forceCollection">If true, will force the gather of statistics; if false, will only gather
        ///     statistics from the in memory if the client does not have the latest information.</param>
        /// <param name="clearLog">If true, will gather the statistics from the server log, and then clear them.
        ///     if false, will not clear the statistics.</param>
        /// <returns>ServerStatisticsResponseMessage.</returns>
        public ServerStatisticsResponseMessage GatherServerStatistics(
            ServiceModelSessionToken serviceModelSessionToken,
            bool forceCollection, bool clearLog)
        {
            Retry.delServerStatisticsResponseMessageSTUiii<ServiceModelSessionToken, bool, bool> del =
                new Retry.delServerStatisticsResponseMessageSTUiii<ServiceModelSessionToken, bool,
                bool>(ModelServiceClientImplementation.GatherServerStatistics);
            using (var retry = new HostFailoverRetry(mRetry, new HostFailoverRetryAlgo(serviceModelSessionToken.ModelIdentity)))
            {
                return mRetry.RetServerStatisticsResponseMessageParamIII(del, serviceModelSessionToken,
                    forceCollection, clearLog);
            }
        }

        /// <summary>
        /// This method finds all model permissions changes - ownerships and requests. 
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="localModelVersion">The version of model that is in the user's local file.</param>
        /// <param name="basePermTransactionId">Transaction identifier of the current permissions set.</param>
        /// <param name="relinquishPermissionsData">List of checkedout elements to release them in the transaction.</param>
        /// <returns></returns>
        public PermissionsRelinquishUpdateData RelinquishPermissions(ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion,
            PermissionsTransactionId basePermTransactionId,
            RelinquishPermissionsOperationData relinquishPermissionsData)
        {
            Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                RelinquishPermissionsOperationData, PermissionsRelinquishUpdateData> del =
                new Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                RelinquishPermissionsOperationData, PermissionsRelinquishUpdateData>(
                    ModelServiceClientImplementation.RelinquishPermissions);

            using (var patienceRetry = new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "RelinquishPermissions", mCentralLockedCallBackWrapper)))
            {
                return mRetry.FuncWith4Params(del, serviceModelSessionToken, localModelVersion,
                    basePermTransactionId, relinquishPermissionsData);
            }   
        }

        /// <summary>
        /// This method finds all model permissions changes - ownerships and requests. 
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="localModelVersion">The version of model that is in the user's local file.</param>
        /// <param name="basePermTransactionId">Transaction identifier of the current permissions set.</param>
        /// <param name="worksetsData">List of checkedout elements to release them in the transaction.</param>
        /// <returns></returns>
        public PermissionsWorksetsUpdateData CheckoutAndRelinquishWorksets(ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion,
            PermissionsTransactionId basePermTransactionId,
            CheckoutAndRelinquishWorksetsData worksetsData)
        {
            Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                CheckoutAndRelinquishWorksetsData, PermissionsWorksetsUpdateData> del = 
                new Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                CheckoutAndRelinquishWorksetsData, PermissionsWorksetsUpdateData>(
                    ModelServiceClientImplementation.CheckoutAndRelinquishWorksets);
            using (var patienceRetry = new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "CheckoutAndRelinquishWorksets", mCentralLockedCallBackWrapper)))
            {
                    return mRetry.FuncWith4Params(del, serviceModelSessionToken, localModelVersion,
                    basePermTransactionId, worksetsData);
            }
        }

        /// <summary>
        /// This method finds all model permissions changes - ownerships and requests. 
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="localModelVersion">The version of model that is in the user's local file.</param>
        /// <param name="basePermTransactionId">Transaction identifier of the current permissions set.</param>
        /// <param name="requestsData">The editing requests to grant, deny or retract in the transaction.</param>
        /// <returns></returns>
        public PermissionsRequestsUpdateData GrantDenyRetractEditingRequests(ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion,
            PermissionsTransactionId basePermTransactionId,
            EditingRequestsData requestsData)
        {
            Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                EditingRequestsData, PermissionsRequestsUpdateData> del =
                new Func<ServiceModelSessionToken, ModelVersion, PermissionsTransactionId,
                EditingRequestsData, PermissionsRequestsUpdateData>(
                    ModelServiceClientImplementation.GrantDenyRetractEditingRequests);
            using (var patienceRetry = new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "GrantDenyRetractEditingRequests", mCentralLockedCallBackWrapper)))
            {
                return mRetry.FuncWith4Params(del, serviceModelSessionToken, localModelVersion,
                    basePermTransactionId, requestsData);
            }
        }

        /// <summary>
        /// This method finds all model permissions changes - ownerships and requests.
        /// </summary>
        /// <param name="sessionToken">The session.</param>
        /// <param name="localTransId">The local perm transaction identifier.</param>
        /// <param name="localModelVersion">The local model version.</param>
        /// <param name="useCacheProxy">if set to <c>true</c> [use cache proxy].</param>
        /// <param name="noWaitOnContention">if set to <c>true</c>, does not wait when the model is busy.</param>
        /// <returns>The permissions updates read from the server.</returns>
        /// <exception cref="DataStorageClient.Exceptions.ServerVersionMismatchException">
        /// Thrown if the version of server is not compatible with the version of client.
        /// </exception>
        public
            Result.ReadAllPermissionsUpdatesResult readAllPermissionsUpdates(
            ServiceModelSessionToken sessionToken,
            PermissionsTransactionId localTransId,
            ModelVersion localModelVersion,
            bool useCacheProxy = true, bool noWaitOnContention = false)
        {
            var useStreamProxy = false;
            //if this is the first request, use the streamed proxy because the amount of data might be large.
            if (localTransId.PermssionsIdentity.IdentityGUID == GUIDValue.Invalid || localTransId.TransactionId == TransactionId.Invalid)
                useStreamProxy = true;

            Func< Result.ReadAllPermissionsUpdatesResult> doreadAllPermissionsUpdates = () => 
                {
                    using (noWaitOnContention? null: new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(sessionToken, "readAllPermissionsUpdates", mCentralLockedCallBackWrapper)))
                    {
                        return mRetry.FuncWith5Params(
                            new Func<ServiceModelSessionToken, PermissionsTransactionId, ModelVersion, bool, bool,
                                Result.ReadAllPermissionsUpdatesResult>(ModelServiceClientImplementation.readAllPermissionsUpdates),
                            sessionToken, localTransId, localModelVersion,
                            useStreamProxy, useCacheProxy);
                    }
                };

            try
            {
                return doreadAllPermissionsUpdates();
            }
            catch (DataStorageClient.Exceptions.ServerCommunicationException e)
            {
                if (!useStreamProxy && e.InnerException != null && e.InnerException is QuotaExceededException)
                {
                    // Try again using the streamed proxy
                    useStreamProxy = true;
                    return doreadAllPermissionsUpdates();
                }
                throw;
            }
        }

        /// <summary>
        /// This method finds all model permissions changes - ownerships and requests.
        /// </summary>
        /// <param name="serviceModelSessionToken">The token acquired when logging in and opening the model.</param>
        /// <param name="basePermTransactionId">Transaction identifier of the current permissions set.</param>
        /// <exception cref="DataStorageClient.Exceptions.ServerVersionMismatchException">
        /// Thrown if the version of server is not compatible with the version of client.
        /// </exception>
        public bool checkoutElements(ServiceModelSessionToken serviceModelSessionToken,
            PermissionsTransactionId basePermTransactionId,
            List<KingElementSnapshot> toCheckoutElements,
            bool bPreCheckout,
            bool bPlaceRequest,
            ModelVersion localModelVersion,
            out PermissionsElementCheckoutUpdateData permissionsUpdateData)
        {
            Retry.delBoolSTUVVWXiiiiiio<ServiceModelSessionToken,
                PermissionsTransactionId,
                List<KingElementSnapshot>,
                bool,
                ModelVersion, PermissionsElementCheckoutUpdateData> del = new Retry.delBoolSTUVVWXiiiiiio<ServiceModelSessionToken,
                PermissionsTransactionId,
                List<KingElementSnapshot>,
                bool,
                ModelVersion, PermissionsElementCheckoutUpdateData>(ModelServiceClientImplementation.checkoutElements);
            using (var patienceRetry = new PatientOperationRetry(mRetry, new ModelAccessContentionRetryAlgo(serviceModelSessionToken, "checkoutElements", mCentralLockedCallBackWrapper)))
            {
                return mRetry.RetBoolSixDiffParamIIIIIIO(del, serviceModelSessionToken, basePermTransactionId,
                    toCheckoutElements, bPreCheckout, bPlaceRequest, localModelVersion, out permissionsUpdateData);
            }
        }

    } //class
} //namespace
