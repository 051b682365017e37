/*
 * Wraps calls to the model data service so that callers get plain results instead of handling
 * proxies and messages. Each public method gets an IModelService proxy for the session's host
 * node, builds or passes a request, and unpacks the response: files are streamed to or from disk,
 * and permission updates arrive as binary streams that are deserialized with a Unicode
 * BinaryReader. The main shared concern is which proxy to use. Writes and file reads go through
 * GetRoutedProxy, which passes traffic through an accelerator node when that node differs from the
 * host. Permission calls use GetPermissionProxy, which switches from buffered to streamed when the
 * local transaction id is unusable or the estimated payload exceeds safeBufferSize. The
 * ModelDataAccessToken returned by BeginReadData or BeginWriteData is the one that the matching
 * read, write, commit, abort and end calls take.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Local;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Runtime.CompilerServices;
using DataStorageClient.Result;
using DataStorageServices;

namespace DataStorageClient
{
    /// <summary>
    /// Implementation of client methods for DataService based on 
    /// Buffered, Sttreamed and Routed proxies.
    /// </summary>
    internal static class ModelServiceClientImplementation
    {
        // Limit max buffer to 640KB.
        // This is to eliminate "Insufficient Resources" error on 32bits client machines
        // when entire response is buffered. The error is thrown by HttpConnection.
        // Larger estimated payloads switch to the streamed proxy.
        public const long safeBufferSize = 10 * 1024 * 64;

        /// <summary>
        /// Cached serialized sizes, in bytes, of one workset and one element PermissionRecord. Zero
        /// means the size has not been measured yet; GetWorksetPermissionRecordSize and
        /// GetElementPermissionRecordSize fill these on first use and reuse them afterwards.
        /// </summary>
        private static long worksetPermissionRecordSize = 0L;
        private static long elementPermissionRecordSize = 0L;

        #region IModelService Members
        /// <summary>
        /// Opens a read against the host node over a buffered proxy and returns each resource's
        /// info paired with its metadata. The data access token and the conflicts flag come back
        /// through the out parameters, and that token is what ReadData and EndReadData take
        /// afterwards.
        /// </summary>
        public static List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> BeginReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion,
            out ModelDataAccessToken dataAccessToken,
            out bool bPossibleConflictsExist)
        {
            IModelService modelServiceProxy = GetBufferedProxy(serviceModelSessionToken).Proxy;
            // The service is asked for ReadDataOption.LatestRevisions with a null third argument,
            // and its converted result is copied into a new List owned by the caller.
            return new List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>>(modelServiceProxy.BeginReadData(
                serviceModelSessionToken,
                localModelVersion,
                null,
                out dataAccessToken,
                out bPossibleConflictsExist,
                ReadDataOption.LatestRevisions).convertToModelDataResourceList());
        }

        /// <summary>
        /// Downloads one resource into strLocalDataFile, creating any missing parent folders first.
        /// FileMode.Create truncates an existing file at that path, so a download that fails
        /// partway can leave it empty or partial.
        /// </summary>
        public static void ReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            ModelDataResourceInfo resourceInfoToRead,
            string strLocalDataFile)
        {
            // Create folders for local file
            string strParent = Path.GetDirectoryName(strLocalDataFile);
            // GetDirectoryName gives an empty string for a bare file name such as "model.dat" and
            // null for a root path, so folder creation is skipped when there is no parent folder
            // to make.
            if (!string.IsNullOrEmpty(strParent))
            {
                Directory.CreateDirectory(strParent);
            }

            using (var file = new FileStream(strLocalDataFile, FileMode.Create, FileAccess.Write))
            {
                var readMessage = new ReadDataRequestMessage();
                readMessage.SessionToken = serviceModelSessionToken;
                readMessage.DataAccessToken = dataAccessToken;
                readMessage.ResourceInfoToRead = resourceInfoToRead;

                // The routed proxy goes through the accelerator node when one is set and differs
                // from the host; otherwise it goes straight to the host over a streamed proxy.
                var modelServiceProxy = GetRoutedProxy(serviceModelSessionToken).Proxy;

                // Disposing the response releases its stream once the whole payload has been
                // copied into the file.
                using (var res = modelServiceProxy.ReadData(readMessage))
                {
                    // CopyTo reads and writes in chunks rather than loading the resource into one
                    // buffer.
                    res.Stream.CopyTo(file);
                }

                
                file.Close();
            }
        }

        /// <summary>
        /// Closes the read started by BeginReadData over a buffered proxy, using the same session
        /// and data access token.
        /// </summary>
        public static void EndReadData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken)
        {
            IModelService modelServiceProxy = GetBufferedProxy(serviceModelSessionToken).Proxy;
            modelServiceProxy.EndReadData(serviceModelSessionToken, dataAccessToken, Guid.Empty);
        }

        /// <summary>
        /// Opens a write over the routed proxy and returns the access token that WriteData,
        /// CommitWriteData and AbortWriteData take.
        /// </summary>
        public static ModelDataAccessToken BeginWriteData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelVersion localModelVersion)
        {
            var modelServiceProxy = GetRoutedProxy(serviceModelSessionToken).Proxy;
            return modelServiceProxy.BeginWriteData(serviceModelSessionToken, localModelVersion, null);
        }

        /// <summary>
        /// Uploads one resource for the open write. For ModelDataResourceWriteAction.Delete no
        /// local file is opened and an empty stream is sent instead, so strLocalDataFile is not
        /// read. For any other action, File.Open with FileMode.Open throws if the local file is
        /// missing, before any request is built.
        /// </summary>
        public static void WriteData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            ModelDataResourceId resourceIdToWrite,
            ModelDataResourceWriteAction modelDataResourceWriteAction,
            string strLocalDataFile,
            string modelDataResourceFileName)
        {
            // in case we deal with deleted stream, we allocate empty buffer
            using (
                Stream stream = (modelDataResourceWriteAction == ModelDataResourceWriteAction.Delete)
                    ? new MemoryStream()
                    : File.Open(strLocalDataFile, FileMode.Open, FileAccess.Read))
            {
                // The message carries the open stream itself, so the upload is read from the file,
                // or the empty stream, while WriteData runs.
                var writeDataMessage = new WriteDataRequestMessage();
                writeDataMessage.SessionToken = serviceModelSessionToken;
                writeDataMessage.DataAccessToken = dataAccessToken;
                writeDataMessage.ResourceIdToWrite = resourceIdToWrite;
                writeDataMessage.ResourceWriteAction = modelDataResourceWriteAction;
                writeDataMessage.ModelDataResourceFileName = modelDataResourceFileName;
                writeDataMessage.Stream = stream;
                // ContentLength is taken from the stream, so a delete sends 0 and an upload sends
                // the file size in bytes.
                writeDataMessage.ContentLength = stream.Length;

                // Every write-phase call uses the routed proxy, keeping it on the same path as
                // BeginWriteData.
                var modelServiceProxy = GetRoutedProxy(serviceModelSessionToken).Proxy;
                modelServiceProxy.WriteData(writeDataMessage);

                stream.Close();
            }
        }

        /// <summary>
        /// Cancels the open write identified by the access token, sending the request over the same
        /// routed proxy path as the other write calls.
        /// </summary>
        public static void AbortWriteData(ServiceModelSessionToken serviceModelSessionToken, ModelDataAccessToken dataAccessToken)
        {
            var sameNodeProxy = GetRoutedProxy(serviceModelSessionToken);
            AbortWriteDataRequestMessage requestMessage = new AbortWriteDataRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.DataAccessToken = dataAccessToken;
            IModelService modelServiceProxy = sameNodeProxy.Proxy;
            modelServiceProxy.AbortWriteData(requestMessage);
        }

        /// <summary>
        /// Finishes the open write by sending the new local model version and the comment, and
        /// returns the model identity from the service's response.
        /// </summary>
        public static ModelIdentity CommitWriteData(
            ServiceModelSessionToken serviceModelSessionToken,
            ModelDataAccessToken dataAccessToken,
            ModelVersion newModelVersion, string strComment)
        {
            var sameNodeProxy = GetRoutedProxy(serviceModelSessionToken);
            CommitWriteDataRequestMessage requestMessage = new CommitWriteDataRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.DataAccessToken = dataAccessToken;
            requestMessage.LocalNewModelVersion = newModelVersion;
            requestMessage.Comment = strComment;
            IModelService modelServiceProxy = sameNodeProxy.Proxy;
            return modelServiceProxy.CommitWriteData(requestMessage).ModelIdentity;
        }

        /// <summary>
        /// Requests server statistics from the host node through a buffered proxy from
        /// DataStorageServiceProxies. The request carries only the two flags and no session token,
        /// and the using block disposes the proxy after the response is returned.
        /// </summary>
        public static ServerStatisticsResponseMessage GatherServerStatistics(ServiceModelSessionToken serviceModelSessionToken, bool forceCollection, bool clearLog)
        {
            using (var modelServiceProxy = DataStorageServiceProxies.GetBufferedProxy(ServerInfo.RevitServerHostNode(serviceModelSessionToken)))
            {
                var requestMessage = new ServerStatisticsRequestMessage();
                requestMessage.ForceCollection = forceCollection;
                requestMessage.ClearLog = clearLog;

                var proxy = modelServiceProxy.Proxy;
                return proxy.GatherServerStatistics(requestMessage);
            }
            
        }

        /// <summary>
        /// Relinquishes worksets and elements and returns the permission updates that the service
        /// sends back. The estimated request size decides between buffered and streamed transport
        /// before the message is built.
        /// </summary>
        public static PermissionsRelinquishUpdateData RelinquishPermissions(ServiceModelSessionToken serviceModelSessionToken,
                                                                    ModelVersion localModelVersion,
                                                                    PermissionsTransactionId basePermTransactionId,
                                                                    RelinquishPermissionsOperationData relinquishPermissionsData)
        {
            IClientProxy<IModelService> modelServiceProxy = GetPermissionProxy(serviceModelSessionToken,
                                                                                basePermTransactionId,
                                                                                EstimateRelinquishPermissionDataSize(relinquishPermissionsData));

            IModelService proxy = modelServiceProxy.Proxy;
            var requestMessage = new RelinquishPermissionsRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.LocalModelVersion = localModelVersion;
            requestMessage.BasePermTransactionId = basePermTransactionId;
            requestMessage.RelinquishPermissionsData = relinquishPermissionsData;

            PermissionsRelinquishUpdateData permissionsUpdateData = new PermissionsRelinquishUpdateData();

            using (var responseMessage = proxy.RelinquishPermissions(requestMessage))
            {
                // The response payload is a binary stream read as UTF-16 (Encoding.Unicode), which
                // must match the encoding it was written with. deserialize consumes the stream
                // into the new update object.
                using (BinaryReader binReader = new BinaryReader(responseMessage.PermissionsUpdatesData, Encoding.Unicode))
                {
                    permissionsUpdateData.deserialize(binReader);
                    binReader.Close();
                    responseMessage.PermissionsUpdatesData.Close();
                }
            }

            return permissionsUpdateData;
        }

        /// <summary>
        /// Checks out and relinquishes worksets in one request and returns the deserialized workset
        /// permission updates. The proxy is chosen from a size estimate that covers both workset
        /// lists and the elements whose permissions are kept.
        /// </summary>
        public static PermissionsWorksetsUpdateData CheckoutAndRelinquishWorksets(ServiceModelSessionToken serviceModelSessionToken,
                                                                    ModelVersion localModelVersion,
                                                                    PermissionsTransactionId basePermTransactionId,
                                                                    CheckoutAndRelinquishWorksetsData worksetsData)
        {
            IClientProxy<IModelService> modelServiceProxy = GetPermissionProxy(serviceModelSessionToken,
                                                                                basePermTransactionId,
                                                                                EstimateCheckoutAndRelinquishWorksetsDataSize(worksetsData));

            IModelService proxy = modelServiceProxy.Proxy;
            var requestMessage = new CheckoutAndRelinquishWorksetsRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.LocalModelVersion = localModelVersion;
            requestMessage.BasePermTransactionId = basePermTransactionId;
            requestMessage.WorksetsData = worksetsData;

            PermissionsWorksetsUpdateData permissionsUpdateData = new PermissionsWorksetsUpdateData();

            using (var responseMessage = proxy.CheckoutAndRelinquishWorksets(requestMessage))
            {
                // Uses the same Unicode binary decoding as RelinquishPermissions, here applied to
                // the workset update stream.
                using (BinaryReader binReader = new BinaryReader(responseMessage.PermissionsWorksetsUpdateData, Encoding.Unicode))
                {
                    permissionsUpdateData.deserialize(binReader);
                    binReader.Close();
                    responseMessage.PermissionsWorksetsUpdateData.Close();
                }
            }

            return permissionsUpdateData;
        }

        /// <summary>
        /// Sends grant, deny and retract decisions on editing requests and returns the resulting
        /// request updates. Only ElemCountToGrant counts toward the size estimate.
        /// </summary>
        public static PermissionsRequestsUpdateData GrantDenyRetractEditingRequests(ServiceModelSessionToken serviceModelSessionToken,
                                                                    ModelVersion localModelVersion,
                                                                    PermissionsTransactionId basePermTransactionId,
                                                                    EditingRequestsData requestsData)
        {
            IClientProxy<IModelService> modelServiceProxy = GetPermissionProxy(serviceModelSessionToken,
                                                                                basePermTransactionId,
                                                                                EstimateGrantDenyRetractEditingRequestsDataSize(requestsData));

            IModelService proxy = modelServiceProxy.Proxy;
            var requestMessage = new GrantDenyRetractEditingRequestsRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.LocalModelVersion = localModelVersion;
            requestMessage.BasePermTransactionId = basePermTransactionId;
            requestMessage.RequestsData = requestsData;

            PermissionsRequestsUpdateData permissionsUpdateData = new PermissionsRequestsUpdateData();

            using (var responseMessage = proxy.GrantDenyRetractEditingRequests(requestMessage))
            {
                using (BinaryReader binReader = new BinaryReader(responseMessage.PermissionsRequestsUpdateData, Encoding.Unicode))
                {
                    permissionsUpdateData.deserialize(binReader);
                    binReader.Close();
                    responseMessage.PermissionsRequestsUpdateData.Close();
                }
            }

            return permissionsUpdateData;
        }

        /// <summary>
        /// Fetches all permission updates since localTransId. The caller picks streamed or buffered
        /// transport, and whether the proxy is requested with caching.
        /// </summary>
        public static ReadAllPermissionsUpdatesResult readAllPermissionsUpdates(ServiceModelSessionToken serviceModelSessionToken,
                                                                                                                    PermissionsTransactionId localTransId,
                                                                                                                    ModelVersion localModelVersion,
                                                                                                                    bool useStreamProxy,
                                                                                                                    bool useCacheProxy)
        {
            var requestMessage = new ReadAllPermissionsUpdatesRequestMessage();
            requestMessage.SessionToken = serviceModelSessionToken;
            requestMessage.LocalTransId = localTransId;
            requestMessage.LocalModelVersion = localModelVersion;

            IClientProxy<IModelService> proxy = null;
            if (useStreamProxy)
            {
                proxy = GetStreamedProxy(serviceModelSessionToken, useCacheProxy);
            }
            else
            {
                proxy = GetBufferedProxy(serviceModelSessionToken, useCacheProxy);
            }

            // A proxy obtained with useCacheProxy is left undisposed. An uncached one is disposed
            // by the using block as soon as the read returns.
            if (useCacheProxy)
            {
                return ReadAllPermissionUpdatesFromServer(proxy.Proxy, requestMessage);
            }
            else
            {
                using (proxy)
                {
                    return ReadAllPermissionUpdatesFromServer(proxy.Proxy, requestMessage);
                }
            }
        }

        /// <summary>
        /// Checks out or pre-checks out the given elements. The return value reports whether the
        /// service marked them checked out, and the permission updates come back through the out
        /// parameter.
        /// </summary>
        public static bool checkoutElements(
            ServiceModelSessionToken serviceModelSessionToken,
            PermissionsTransactionId basePermTransactionId,
            List<KingElementSnapshot> toCheckoutElements,
            bool bPreCheckout,
            bool bPlaceRequest,
            ModelVersion localModelVersion,
            out PermissionsElementCheckoutUpdateData permissionsUpdateData)
        {
            // Assigning the out parameter first gives it a defined value before the response is
            // available.
            permissionsUpdateData = null;
            int elemCount = toCheckoutElements.Count;

            // The estimate is the element count times one element record size. An empty list gives
            // 0, which picks the buffered proxy as long as the transaction id is valid.
            IClientProxy<IModelService> modelServiceProxy = GetPermissionProxy(serviceModelSessionToken,
                                                                                basePermTransactionId,
                                                                                elemCount * GetElementPermissionRecordSize());

            IModelService proxy = modelServiceProxy.Proxy;
            using (var toCheckoutElementsStream = new MemoryStream())
            using (var binWriter = new BinaryWriter(toCheckoutElementsStream, Encoding.Unicode, true))
            {
                // Each snapshot is written in list order into one memory stream. The writer was
                // created with leaveOpen set to true, so closing it below flushes it without
                // closing the stream.
                foreach (KingElementSnapshot elementSnapshot in toCheckoutElements)
                {
                    elementSnapshot.serialize(binWriter);
                }

                binWriter.Close();
                // Rewinding is required; otherwise the service would read from the end of the
                // stream and see no elements.
                toCheckoutElementsStream.Seek(0, SeekOrigin.Begin);

                var requestMessage = new CheckoutElementsRequestMessage();
                requestMessage.SessionToken = serviceModelSessionToken;
                requestMessage.BasePermTransactionId = basePermTransactionId;
                requestMessage.ToCheckoutElementsData = toCheckoutElementsStream;
                requestMessage.PreCheckout = bPreCheckout;
                requestMessage.PlaceRequest = bPlaceRequest;
                requestMessage.LocalModelVersion = localModelVersion;

                bool bResult = false;

                using (var responseMessage = proxy.CheckoutElements(requestMessage))
                {
                    permissionsUpdateData = new PermissionsElementCheckoutUpdateData();
                    using (BinaryReader binReader = new BinaryReader(responseMessage.PermissionsUpdatesData, Encoding.Unicode))
                    {
                        permissionsUpdateData.deserialize(binReader);
                        binReader.Close();
                        responseMessage.PermissionsUpdatesData.Close();
                    }

                    // The flag is read here, before the response is disposed at the end of the
                    // using block.
                    bResult = responseMessage.Checkedout;
                }

                return bResult;
            }
        }

        #endregion

        #region Utils
        /// <summary>
        /// Picks the transport for write and file-read calls. With no accelerator node, or with
        /// accelerator "HOST1" and server "host1", the names compare equal ignoring case and the
        /// call goes straight to the host over a streamed proxy. With accelerator "acc1" and server
        /// "host1", it is routed through acc1.
        /// </summary>
        private static IClientProxy<IModelService> GetRoutedProxy(ServiceModelSessionToken serviceModelSessionToken, bool useCache = true)
        {
            string acceleratorNode = ServerInfo.RevitServerAcceleratorNode(serviceModelSessionToken);
            string serverNode = ServerInfo.RevitServerHostNode(serviceModelSessionToken);
            //we consider services having equal endpoint host names to be running at the same server machine
            bool sameMachine = string.IsNullOrWhiteSpace(acceleratorNode) || acceleratorNode.Equals(serverNode, StringComparison.CurrentCultureIgnoreCase);

            if (sameMachine)
            {
                return GetStreamedProxy(serviceModelSessionToken, useCache);
            }
            else
            {
                return GetRoutedProxy(acceleratorNode, serverNode, useCache);
            }
        }

        /// <summary>
        /// Returns a streamed IModelService proxy for the session's host node from the shared
        /// ProxyProvider, passing useCache through to the provider.
        /// </summary>
        private static IClientProxy<IModelService> GetStreamedProxy(ServiceModelSessionToken serviceModelSessionToken, bool useCache = true)
        {
            string serverNode = ServerInfo.RevitServerHostNode(serviceModelSessionToken);

            if (!RevitDBService.accessServerSecured())
            {
                return ProxyProvider.Instance.GetStreamedProxy<IModelService>(serverNode, useCache);
            }
            else
            {
                return ProxyProvider.Instance.GetStreamedProxy<IModelService>(serverNode, useCache);
            }
        }

        /// <summary>
        /// Buffered counterpart of GetStreamedProxy for the same host node. GetPermissionProxy
        /// steers larger permission payloads away from this proxy.
        /// </summary>
        private static IClientProxy<IModelService> GetBufferedProxy(ServiceModelSessionToken serviceModelSessionToken, bool useCache = true)
        {
            string serverNode = ServerInfo.RevitServerHostNode(serviceModelSessionToken);
            if (!RevitDBService.accessServerSecured())
            {
                return ProxyProvider.Instance.GetBufferedProxy<IModelService>(serverNode, useCache);
            }
            else
            {
                return ProxyProvider.Instance.GetBufferedProxy<IModelService>(serverNode, useCache);
            }
        }

        /// <summary>
        /// Builds a proxy that reaches IModelService on targetNode by way of the ILocalService on
        /// viaNode.
        /// </summary>
        private static IClientProxy<IModelService> GetRoutedProxy(string viaNode, string targetNode, bool useCache = true)
        {
            if (!RevitDBService.accessServerSecured())
            {
                return ProxyProvider.Instance.GetRoutedProxy<ILocalService, IModelService>(viaNode, targetNode, useCache);
            }
            else
            {
                return ProxyProvider.Instance.GetRoutedProxy<ILocalService, IModelService>(viaNode, targetNode, useCache);
            }
        }

        /// <summary>
        /// Reads the permission updates stream, if there is one, and packages it with the latest
        /// transaction id the server reports. When PermissionsUpdatesData is null, the result's
        /// PermissionsUpdates is null while LatestTransId is still filled, so callers must handle a
        /// null update set.
        /// </summary>
        private static ReadAllPermissionsUpdatesResult ReadAllPermissionUpdatesFromServer(IModelService proxy, ReadAllPermissionsUpdatesRequestMessage requestMessage)
        {
            using (var responseMessage = proxy.ReadAllPermissionsUpdates_Stream(requestMessage))
            {
                PermissionsUpdates permsUpdatesExt = null;
                if (responseMessage.PermissionsUpdatesData != null)
                {
                    permsUpdatesExt = new PermissionsUpdates();
                    using (BinaryReader binReader = new BinaryReader(responseMessage.PermissionsUpdatesData, Encoding.Unicode))
                    {
                        permsUpdatesExt.deserialize(binReader);
                        binReader.Close();
                        responseMessage.PermissionsUpdatesData.Close();
                    }
                }

                return new ReadAllPermissionsUpdatesResult()
                {
                    PermissionsUpdates = permsUpdatesExt,
                    LatestTransId = responseMessage.LatestTransId
                };
            }
        }

        /// <summary>
        /// Chooses buffered or streamed transport for permission calls. A null session token or
        /// transaction id is rejected with ArgumentNullException.
        /// </summary>
        private static IClientProxy<IModelService> GetPermissionProxy(ServiceModelSessionToken serviceModelSessionToken,
                                                                                                            PermissionsTransactionId permTransactionId, long estimateDataSize, bool useCache = true)
        {
            
            if (serviceModelSessionToken == null)
            {
                throw new ArgumentNullException("serviceModelSessionToken");
            }
            
            if (permTransactionId == null)
            {
                throw new ArgumentNullException("permTransactionId");
            }

            // If the permissions identity or transaction id is missing, or the transaction id is
            // invalid, the call goes over the streamed proxy regardless of size.
            if (permTransactionId.PermssionsIdentity == null || permTransactionId.TransactionId == null || !permTransactionId.TransactionId.isValid())
            {
                DataStorageClientUtils.LogMessage(
                    "Using streamed proxy instead of buffered because of invalid local permissions cache.");
                return GetStreamedProxy(serviceModelSessionToken, useCache);
            }

            // Only estimates strictly above 655360 bytes (640 KB) switch to streaming. For
            // example, with an element record size of 200 bytes, 3276 elements estimate 655200 and
            // stay buffered, while 3277 estimate 655400 and stream.
            if (estimateDataSize > safeBufferSize)
            {
                DataStorageClientUtils.LogMessage(
                    string.Format("Using streamed proxy instead of buffered because of large amount of permissions: {0}", estimateDataSize));
                return GetStreamedProxy(serviceModelSessionToken, useCache);
            }
            return GetBufferedProxy(serviceModelSessionToken, useCache);
        }

        /// <summary>
        /// Adds workset records for WorksetsToRelinquishCount to element records for both the
        /// relinquished elements and those whose permissions are kept. For example, with sizes of
        /// 300 and 200 bytes, 2 worksets, 10 relinquished and 5 kept elements give 2×300 + 15×200 =
        /// 3600 bytes.
        /// </summary>
        private static long EstimateRelinquishPermissionDataSize(RelinquishPermissionsOperationData relinquishPermissionsData)
        {
            return (GetWorksetPermissionRecordSize() * relinquishPermissionsData.WorksetsToRelinquishCount) +
                            (GetElementPermissionRecordSize() * (relinquishPermissionsData.ElementsToRelinquishCount + relinquishPermissionsData.ElementsToKeepPermissions.Count));
        }

        /// <summary>
        /// Both the checked-out and the relinquished worksets count as workset records, and the
        /// kept elements count as element records.
        /// </summary>
        private static long EstimateCheckoutAndRelinquishWorksetsDataSize(CheckoutAndRelinquishWorksetsData checkoutAndRelinquishWorksetsData)
        {
            return GetWorksetPermissionRecordSize() * (checkoutAndRelinquishWorksetsData.WorksetsToCheckout.Count + checkoutAndRelinquishWorksetsData.WorksetsToRelinquish.Count) +
                        GetElementPermissionRecordSize() * checkoutAndRelinquishWorksetsData.ElementsToKeepPermissions.Count;
        }

        /// <summary>
        /// Estimated as element records for the elements being granted only; denied or retracted
        /// requests add nothing to the estimate.
        /// </summary>
        private static long EstimateGrantDenyRetractEditingRequestsDataSize(EditingRequestsData editingRequestsData)
        {
            return GetElementPermissionRecordSize() * editingRequestsData.ElemCountToGrant;
        }

        /// <summary>
        /// Measures a workset record built from WorksetPermissionId.Invalid and a default
        /// WorksetPermissionInfo, then stores the size in the static field for later calls.
        /// </summary>
        private static long GetWorksetPermissionRecordSize()
        {
            if (worksetPermissionRecordSize == 0)
            {
                PermissionRecord worksetPermissionRecord = new PermissionRecord(WorksetPermissionId.Invalid,
                                                                                                                                 new WorksetPermissionInfo());
                worksetPermissionRecordSize = GetSerializedSize(worksetPermissionRecord);
            }

            return worksetPermissionRecordSize;
        }

        /// <summary>
        /// Measures an element record built from a default ElementPermissionId and
        /// ElementPermissionInfoExt, and caches the size the same way as the workset size.
        /// </summary>
        private static long GetElementPermissionRecordSize()
        {
            if (elementPermissionRecordSize == 0)
            {
                PermissionRecord elementPermissionRecord = new PermissionRecord(new ElementPermissionId(),
                                                                                                                                 new ElementPermissionInfoExt());
                elementPermissionRecordSize = GetSerializedSize(elementPermissionRecord);
            }

            return elementPermissionRecordSize;
        }

        /// <summary>
        /// Serializes the record as XML with DataContractSerializer into memory and returns the
        /// byte count. Estimates therefore reflect the size of that XML form of a default record,
        /// not of the records in a given request.
        /// </summary>
        private static long GetSerializedSize(PermissionRecord permissionRecord)
        {
            using (var stream = new MemoryStream())
            {
                // A new serializer is created on each call; because results are cached in the
                // static fields, this only runs while a cached size is still zero.
                var serializer = new DataContractSerializer(typeof(PermissionRecord));
                serializer.WriteObject(stream, permissionRecord);
                return stream.Length;
            }
        }

        #endregion
    }
}
