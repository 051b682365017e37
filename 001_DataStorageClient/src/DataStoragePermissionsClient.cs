/*
 * Wraps permission and lock calls to the data storage service for one model session. Almost every
 * public method passes its arguments to the matching DataStoragePermissionsClientImplementation
 * method through the shared, lazily created Retry helper, and then sorts out any exception that
 * comes back. The lock, commit and unlock paths first try lock-specific handlers. These can
 * swallow the error, turn it into a Busy status, or rethrow it as ServerModelLockBusyException.
 * Any other exception goes to handleException, which walks a fixed chain of handlers. Read methods
 * set their out values back to null after a failure and then return false. The large reads try a
 * buffered call first and a streamed call when a QuotaExceededException appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

using DataStorageClient.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;


namespace DataStorageClient
{
    /// <summary>
    /// Holds no instance state; the only shared state is the Retry helper below, which every method
    /// in this class uses.
    /// </summary>
    public static class DataStoragePermissionsClient
    {
        /// <summary>
        /// Backing field for Retry; it stays null until the first get.
        /// </summary>
        private static Retry m_retryObj;

        /// <summary>
        /// All wrapped calls go through this one Retry instance, so replacing it through the setter
        /// changes retry behaviour for every method here.
        /// </summary>
        private static Retry Retry
        {
            get
            {
                // Lazy creation: the first get builds the helper. A later get after the setter
                // stored null builds a new one.
                if (m_retryObj == null)
                {
                    // The helper gets a GeneralRetryAlgo built with 1 and the flag false; those
                    // arguments are passed through as they stand.
                    m_retryObj = new Retry(new GeneralRetryAlgo(1), false);
                }
                return m_retryObj;
            }

            set { m_retryObj = value; }
        }

        /// <summary>
        /// Logs an exception and each of its inner exceptions, one line per level, outermost first.
        /// </summary>
        public static void outputExceptionMessageToJournal(Exception e)
        {
            string tmpStr = string.Empty;
            Exception tmpExp = e;
            while (tmpExp != null)
            {
                // The prefix grows by two spaces on each pass, so nesting shows as indentation. An
                // outer exception is logged with two spaces and its inner exception with four.
                tmpStr += "  ";
                DataStorageClientUtils.LogMessage(tmpStr + tmpExp.GetType().ToString() + ": " + tmpExp.Message);
                // The loop ends when the innermost exception, whose InnerException is null, has
                // been logged. A null argument logs nothing.
                tmpExp = tmpExp.InnerException;
            }
        }

        /// <summary>
        /// Shared fallback used by every wrapper after its own specific checks. It tries a fixed
        /// sequence of handlers and stops at the first one that reports true.
        /// </summary>
        public static void handleException(Exception e, ServiceSessionToken sessionToken)
        {
            // Only the model-missing handler needs the token, and only as a
            // ServiceModelSessionToken. Any other token type, or null, reaches it as null.
            ServiceModelSessionToken serviceSessionToken = null;
            if (sessionToken != null && sessionToken is ServiceModelSessionToken)
            {
                serviceSessionToken = (ServiceModelSessionToken)sessionToken;
            }

            // A skipped server command is never handled here; it is rethrown at once so callers
            // see it unchanged.
            if (e is ServerCommandSkippedException)
            {
                throw e;
            }
            // Order matters: the communication handler is asked first. Any exception it accepts
            // never reaches the model, lock, permission, authorization, disk-space or
            // service-inside handlers below.
            if (DataStorageExceptionHandlerUtility.HandleServiceCommunicationException(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelMissingException(e, serviceSessionToken))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelCorruptedException(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleModelLockAbortedException(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleServicePermissionException(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleAuthorizationException(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleIncompatibleOverwritten(e))
            {
                return;
            }
            if (DataStorageExceptionHandlerUtility.HandleServerLowDiskSpaceException(e))
            {
                return;
            }
            // If no handler returns true, the method simply returns, and control goes back to the
            // calling wrapper's catch block.
            if (DataStorageExceptionHandlerUtility.HandleServiceInsideException(e))
            {
                return;
            }
        }

        /// <summary>
        /// Requests a permissions lock. Returns the LockStatus reported through Retry, Busy on
        /// database contention, and Unknown for every other failure. lockTally carries the count
        /// from the service.
        /// </summary>
        public static LockStatus lockPermissions(ServiceModelSessionToken sessionToken,
            bool bReadOnly, ModelVersion localModelVersion, out uint lockTally)
        {
            // Unknown is the result on every failure path except contention.
            LockStatus returnVal = LockStatus.Unknown;
            // The out parameter is given a value up front so it is definitely assigned even if the
            // call throws.
            lockTally = 0;

            try
            {
                // The implementation method is wrapped in the delegate shape that matches its four
                // parameters, one of them out, so Retry can invoke it again.
                var f = new Retry.delLockStatusSTUV<ServiceModelSessionToken, bool, ModelVersion, uint>(
                    DataStoragePermissionsClientImplementation.lockPermissions);
                returnVal = Retry.RetLockStatusFourDiffParamIIIO<ServiceModelSessionToken, bool, ModelVersion, uint>(f, sessionToken,
                    bReadOnly, localModelVersion, out lockTally);
            }
            catch (Exception e)
            {
                // Admin-lock database and admin-lock busy errors are accepted by their handlers,
                // and the status stays Unknown.
                if (DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) ||
                    DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e))
                {
                }
                else if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e))
                {
                    // Unlike commitPermissions, which rethrows contention as
                    // ServerModelLockBusyException, lock contention here becomes a Busy status for
                    // the caller to act on.
                    returnVal = LockStatus.Busy;
                }
                else if (DataStorageExceptionHandlerUtility.HandleModelLockDBException(e))
                {
                }
                else
                {
                    // Only exceptions none of the lock checks recognise reach the general handler.
                    handleException(e, sessionToken);
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Commits held permissions. Contention and lock-busy errors leave as
        /// ServerModelLockBusyException rather than a status, so callers must catch that exception.
        /// </summary>
        public static void commitPermissions(ServiceModelSessionToken sessionToken)
        {
            // The busy-retry algorithm is wrapped by the contention algorithm. The resulting chain
            // is handed, with the shared Retry, to PatientOperationRetry for the duration of this
            // call.
            var busyRetry = new ModelLockBusyRetryAlgo(sessionToken, "permissions");
            var dbContentionRetry = new ModelLockDBContentionRetryAlgo(busyRetry);

            // myRetry is created before the try block so that the finally block can dispose it on
            // every exit path, including the rethrows below.
            var myRetry = new PatientOperationRetry(Retry, dbContentionRetry);
            try
            {
                Retry.ActWith1Params<ServiceModelSessionToken>(DataStoragePermissionsClientImplementation.commitPermissions,
                    sessionToken);

            }
            catch (Exception e)
            {
                // Checks run in order. Admin-lock errors are absorbed first. Contention is tested
                // before the generic model-lock database handler, so contention is converted
                // rather than absorbed.
                if (DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) ||
                    DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e))
                {
                }
                else if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e))
                {
                    throw new ServerModelLockBusyException("Converted from model lock db contention exception", e);
                }
                else if (DataStorageExceptionHandlerUtility.HandleModelLockDBException(e))
                {
                }
                else if (DataStorageExceptionHandlerUtility.IsModelLockBusyException(e))
                {
                    // A busy lock that no earlier handler absorbed is surfaced as
                    // ServerModelLockBusyException, with the original exception kept as the inner
                    // exception.
                    throw new ServerModelLockBusyException("Converted from model lock busy exception", e);
                }
                else
                {
                    handleException(e, sessionToken);
                }
            }
            finally
            {
                if (myRetry != null)
                {
                    myRetry.Dispose();
                }
            }
        }

        /// <summary>
        /// Releases the permissions lock. Returns the status from the service, or Unknown if the
        /// call failed.
        /// </summary>
        public static LockStatus unlockPermissions(ServiceModelSessionToken sessionToken)
        {
            var returnVal = LockStatus.Unknown;
            // Unlike commitPermissions, only the contention algorithm is attached here, built
            // directly from the token and the "permissions" label, with no busy-retry layer.
            var dbContentionRetry = new ModelLockDBContentionRetryAlgo(sessionToken, "permissions");
            var myRetry = new PatientOperationRetry(Retry, dbContentionRetry);
            try
            {
                returnVal = Retry.FuncWith1Params<LockStatus, ServiceModelSessionToken>(DataStoragePermissionsClientImplementation.unlockPermissions,
                    sessionToken);
            }
            catch (Exception e)
            {
                // Admin-lock database, contention and model-lock database errors are all absorbed
                // here, and the result stays Unknown. Nothing is rethrown as busy on this path.
                if (DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) ||
                    DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e) ||
                    DataStorageExceptionHandlerUtility.HandleModelLockDBException(e))
                {
                }
                else
                {
                    handleException(e, sessionToken);
                }
            }
            finally
            {
                // Disposal runs whether the unlock succeeded, was absorbed or escaped from
                // handleException.
                if (myRetry != null)
                {
                    myRetry.Dispose();
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Reads the user table. On any exception userTable is null and the result is false,
        /// because returnVal is only assigned after the call returns.
        /// </summary>
        public static bool readAllUsernames(ServiceModelSessionToken sessionToken, out UserTable userTable)
        {
            userTable = null;
            var returnVal = false;
            try
            {
                var f = new Retry.delBoolSTio<ServiceModelSessionToken, UserTable>(DataStoragePermissionsClientImplementation.readAllUsernames);
                returnVal = Retry.RetBoolTwoDiffParamIO<ServiceModelSessionToken, UserTable>(f, sessionToken, out userTable);
            }
            catch (Exception e)
            {
                // Cleared again after a failure so the caller never keeps a value that was written
                // by the call before it threw.
                userTable = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Reads every element permission record together with the latest transaction id. Both out
        /// values are null when the call throws.
        /// </summary>
        public static bool readAllElementPermissionRecords(ServiceModelSessionToken sessionToken,
            out List<PermissionRecord> elementCheckoutRecords, out PermissionsTransactionId latestTransId)
        {
            elementCheckoutRecords = null;
            latestTransId = null;

            var returnVal = false;
            try
            {
                // set returnVal true if checkout records were read OR there are no records to begin with
                var f = new Retry.delBoolSTUioo<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    DataStoragePermissionsClientImplementation.readAllElementPermissionRecords);
                // Retry passes both out values from the implementation back through to this
                // method's out parameters.
                returnVal = Retry.RetBoolThreeDiffParamIOO<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    f, sessionToken, out elementCheckoutRecords, out latestTransId);
            }
            catch (Exception e)
            {
                // Both outputs are reset together so a caller never receives records without a
                // matching transaction id, or the reverse.
                elementCheckoutRecords = null;
                latestTransId = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Asks the server to write all element permission records into the named file, compressed
        /// when bCompressFile is set. Only the latest transaction id comes back to the client.
        /// </summary>
        public static bool readAllElementPermissionRecordsIntoTempFileOnServer(ServiceModelSessionToken sessionToken,
            string strFileName, bool bCompressFile, out PermissionsTransactionId latestTransId)
        {
            latestTransId = null;

            var returnVal = false;
            try
            {
                // set returnVal true if checkout records were read OR there are no records to begin with
                var f = new Retry.delBoolSTUViiio<ServiceModelSessionToken, string, bool, PermissionsTransactionId>(
                    DataStoragePermissionsClientImplementation.readAllElementPermissionRecordsIntoTempFileOnServer);
                // The file name and compression flag are passed through unchanged; the server side
                // decides where the file lives.
                returnVal = Retry.RetBoolFourDiffParamIIIO<ServiceModelSessionToken, string, bool, PermissionsTransactionId>(
                    f, sessionToken, strFileName, bCompressFile, out latestTransId);
            }
            catch (Exception e)
            {
                latestTransId = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Reads the workset checkout records. They are null, and the result false, when the call
        /// throws.
        /// </summary>
        public static bool readAllWorksetCheckoutRecords(ServiceModelSessionToken sessionToken,
            out List<PermissionRecord> worksetCheckoutRecords)
        {
            worksetCheckoutRecords = null;

            var returnVal = false;
            try
            {
                // set returnVal true if checkout records were read OR there are no records to begin with
                var f = new Retry.delBoolSTio<ServiceModelSessionToken, List<PermissionRecord>>(
                    DataStoragePermissionsClientImplementation.readAllWorksetCheckoutRecords);
                returnVal = Retry.RetBoolTwoDiffParamIO<ServiceModelSessionToken, List<PermissionRecord>>(
                    f, sessionToken, out worksetCheckoutRecords);
            }
            catch (Exception e)
            {
                worksetCheckoutRecords = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Reads the pending editing requests. On failure requestsPack is null and the result is
        /// false.
        /// </summary>
        public static bool readAllEditingRequestRecords(ServiceModelSessionToken sessionToken,
            out RequestsPack requestsPack)
        {
            requestsPack = null;
            bool returnVal = false;
            try
            {
                var f = new Retry.delBoolSTio<ServiceModelSessionToken, RequestsPack>(
                    DataStoragePermissionsClientImplementation.readAllEditingRequestRecords);
                returnVal = Retry.RetBoolTwoDiffParamIO<ServiceModelSessionToken, RequestsPack>(
                    f, sessionToken, out requestsPack);
            }
            catch (Exception e)
            {
                requestsPack = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Tells the server to load element permission records from the named file, which may be
        /// compressed, and returns the resulting transaction id.
        /// </summary>
        public static void writeElementPermissionRecordsFromTempFileOnServer(ServiceModelSessionToken sessionToken,
            string strFileName, bool isCompressedFile, out PermissionsTransactionId newTransId)
        {
            newTransId = null;
            try
            {
                var f = new Retry.delVoidSTUViiio<ServiceModelSessionToken, string, bool, PermissionsTransactionId>(
                    DataStoragePermissionsClientImplementation.writeElementPermissionRecordsFromTempFileOnServer);
                Retry.RetVoidFourDiffParamIIIO<ServiceModelSessionToken, string, bool, PermissionsTransactionId>(
                    f, sessionToken, strFileName, isCompressedFile, out newTransId);
            }
            catch (Exception e)
            {
                // Reset to null on failure so a caller can detect that no new transaction was
                // recorded.
                newTransId = null;
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Sends a full list of element permission records. newTransId is the transaction id from
        /// the server, or null if the write failed.
        /// </summary>
        public static void writeElementPermissionRecords(ServiceModelSessionToken sessionToken,
            List<PermissionRecord> elementPermRecords, out PermissionsTransactionId newTransId)
        {
            newTransId = null;
            try
            {
                var f = new Retry.delVoidSTUiio<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    DataStoragePermissionsClientImplementation.writeElementPermissionRecords);
                Retry.RetVoidThreeDiffParamIIO<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    f, sessionToken, elementPermRecords, out newTransId);
            }
            catch (Exception e)
            {
                newTransId = null;
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Writes workset checkout records. The method has no return value, so a failure is visible
        /// to the caller only if handleException lets an exception escape.
        /// </summary>
        public static void writeWorksetCheckoutRecords(ServiceModelSessionToken sessionToken,
            List<PermissionRecord> worksetCheckoutRecords)
        {
            try
            {
                Retry.ActWith2Params<ServiceModelSessionToken, List<PermissionRecord>>(
                    DataStoragePermissionsClientImplementation.writeWorksetCheckoutRecords,
                    sessionToken, worksetCheckoutRecords);
            }
            catch (Exception e)
            {
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Writes the user table through Retry. Failures go straight to the general handler, with
        /// no lock-specific checks.
        /// </summary>
        public static void writeUserTable(ServiceModelSessionToken sessionToken, UserTable userTable)
        {
            try
            {
                Retry.ActWith2Params<ServiceModelSessionToken, UserTable>(
                    DataStoragePermissionsClientImplementation.writeUserTable,
                    sessionToken, userTable);
            }
            catch (Exception e)
            {
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Writes the editing request records. It is handled the same way as the other plain write
        /// wrappers.
        /// </summary>
        public static void writeEditingRequestRecords(ServiceModelSessionToken sessionToken,
            RequestsPack requestsPack)
        {
            try
            {
                Retry.ActWith2Params<ServiceModelSessionToken, RequestsPack>(
                    DataStoragePermissionsClientImplementation.writeEditingRequestRecords,
                    sessionToken, requestsPack);
            }
            catch (Exception e)
            {
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Reads the element permission changes made since localTransId. It tries the buffered call
        /// first and falls back to the streamed call when the buffered attempt raises
        /// QuotaExceededException.
        /// </summary>
        public static bool readLatestElementPermissionsUpdates(
            ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId,
            out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements,
            out PermissionsTransactionId latestTransId)
        {
            updatedElements = null;
            deletedElements = null;
            latestTransId = null;

            var returnVal = false;

            try
            {
                try
                {
                    // A missing or invalid local transaction id sends the code straight to the
                    // streamed path, because the throw below is caught by the inner catch.
                    if (localTransId == null || localTransId.PermssionsIdentity == null ||
                        localTransId.TransactionId == null || !localTransId.TransactionId.isValid())
                    {
                        throw new QuotaExceededException("Invalid local permissions cache."); // hack to cause streamed proxy
                    }
                    var retryFunction = new Retry.delBoolSTUUViiooo<ServiceModelSessionToken, PermissionsTransactionId,
                                        List<PermissionRecord>, PermissionsTransactionId>
                                        (DataStoragePermissionsClientImplementation.readLatestElementPermissionsUpdatesBuffered);
                    returnVal = Retry.RetBoolFiveDiffParamIIOOO
                        <ServiceModelSessionToken, PermissionsTransactionId, List<PermissionRecord>, PermissionsTransactionId>(retryFunction, sessionToken,
                        localTransId, out updatedElements, out deletedElements, out latestTransId);
                }
                catch (QuotaExceededException e)
                {
                    // Only QuotaExceededException triggers the streamed retry. Any other exception
                    // from the buffered call skips the streamed path and goes to the outer catch.
                    DataStorageClientUtils.LogMessage("Using streamed proxy instead of buffered: " + e.Message);
                    var retryFunction = new Retry.delBoolSTUUViiooo<ServiceModelSessionToken, PermissionsTransactionId,
                                        List<PermissionRecord>, PermissionsTransactionId>
                                        (DataStoragePermissionsClientImplementation.readLatestElementPermissionsUpdatesStreamed);
                    // An exception from the streamed attempt is not caught by the inner block, so
                    // it reaches the outer catch.
                    returnVal = Retry.RetBoolFiveDiffParamIIOOO
                        <ServiceModelSessionToken, PermissionsTransactionId, List<PermissionRecord>, PermissionsTransactionId>(retryFunction, sessionToken,
                        localTransId, out updatedElements, out deletedElements, out latestTransId);
                }
            }
            catch (Exception e)
            {
                // All three outputs are cleared together, so partial results from a failed
                // buffered or streamed call are not returned.
                updatedElements = null;
                deletedElements = null;
                latestTransId = null;
                // Permission-related errors get a chance to be handled first. Only those it
                // rejects reach the general chain.
                if (!DataStorageExceptionHandlerUtility.HandlePermissionsRelatedException(e))
                {
                    handleException(e, sessionToken);
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Sends added, updated and erased element permission records in one call and returns the
        /// new transaction id, or null on failure.
        /// </summary>
        public static void writeUpdatedElementPermissionsRecords(ServiceModelSessionToken sessionToken,
            List<PermissionRecord> addedPermissionRecList, List<PermissionRecord> updatedPermissionRecList,
            List<PermissionRecord> erasedPermissionRecList, out PermissionsTransactionId newTransId)
        {
            newTransId = null;
            try
            {
                // A single delegate type covers the three record lists, since they share the List
                // of PermissionRecord type.
                var retryWritePerm = new Retry.delVoidSTTTUiiiio<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    DataStoragePermissionsClientImplementation.writeUpdatedElementPermissionsRecords);
                Retry.RetVoidFiveDiffParamIIIIO<ServiceModelSessionToken, List<PermissionRecord>, PermissionsTransactionId>(
                    retryWritePerm, sessionToken, addedPermissionRecList,
                    updatedPermissionRecList, erasedPermissionRecList, out newTransId);
            }
            catch (Exception e)
            {
                newTransId = null;
                handleException(e, sessionToken);
            }
        }

        /// <summary>
        /// Reports whether the service answers for targetNode. Timeouts and a missing endpoint give
        /// false without any handling or logging.
        /// </summary>
        public static bool IsServiceAlive(ServiceSessionToken sessionToken, string targetNode)
        {
            bool serviceAlive = false;
            try
            {
                // The token here is the base ServiceSessionToken, so handleException may receive a
                // token that is not a ServiceModelSessionToken.
                serviceAlive = Retry.FuncWith2Params<bool, ServiceSessionToken, string>(DataStoragePermissionsClientImplementation.IsServiceAlive,
                    sessionToken, targetNode);
            }
            catch (TimeoutException)
            {

            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {

            }
            catch (Exception e)
            {
                // Only exceptions other than timeout and endpoint-not-found reach the general
                // handler; the result stays false.
                handleException(e, sessionToken);
            }

            return serviceAlive;
        }



        /// <summary>
        /// Read objects reflecting all permission records that are not associated with a model element.
        /// User permission rights, default tool-access list, and workset checkout record.
        /// </summary>
        /// <param name="sessionToken">Communication pipeline information to identify service endpoint.</param>
        /// <param name="userTable">OUT: Collection of non element permission records that govern user access rights (includes default tool-access list).</param>
        /// <param name="worksetCheckoutRecords">OUT: Collection of workset checkout records.</param>
        /// <param name="requestsPack">OUT: Collection of permissions requests string.</param>
        /// <returns>true if operation was successful; false otherwise</returns>
        public static bool readAllNonElementPermissions(ServiceModelSessionToken sessionToken,
            out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords,
            out RequestsPack requestsPack)
        {
            // All three outputs start as null so they are assigned even if the buffered call
            // throws before writing them.
            userTable = null;
            worksetCheckoutRecords = null;
            requestsPack = null;

            var returnVal = false;
            try
            {
                // The buffered read is tried first. QuotaExceededException switches to the
                // streamed implementation with the same arguments.
                try
                {
                    var retryReadWkst = new Retry.delBoolSTUViooo<ServiceModelSessionToken, UserTable, List<PermissionRecord>, RequestsPack>(
                        DataStoragePermissionsClientImplementation.readAllNonElementPermissionsBuffered);
                    returnVal = Retry.RetBoolFourDiffParamIOOO<ServiceModelSessionToken, UserTable, List<PermissionRecord>, RequestsPack>(retryReadWkst,
                        sessionToken, out userTable, out worksetCheckoutRecords, out requestsPack);
                }
                catch (QuotaExceededException)
                {
                    // Unlike readLatestElementPermissionsUpdates, the quota message itself is not
                    // logged here.
                    DataStorageClientUtils.LogMessage("Using streamed proxy instead of buffered");
                    var retryReadWkst = new Retry.delBoolSTUViooo<ServiceModelSessionToken, UserTable, List<PermissionRecord>, RequestsPack>(
                        DataStoragePermissionsClientImplementation.readAllNonElementPermissionsStreamed);
                    returnVal = Retry.RetBoolFourDiffParamIOOO<ServiceModelSessionToken, UserTable, List<PermissionRecord>, RequestsPack>(retryReadWkst,
                        sessionToken, out userTable, out worksetCheckoutRecords, out requestsPack);
                }
            }
            catch (Exception e)
            {
                // The outputs are cleared because a failed read might have written some of them
                // before it threw.
                userTable = null;
                worksetCheckoutRecords = null;
                requestsPack = null;
                handleException(e, sessionToken);
            }

            return returnVal;
        }

        /// <summary>
        /// Obtain updates to element permission records with version ids higher than specified in pervTransId,
        /// taken from user permissions tables, including both checkouts and ownerships.
        /// </summary>
        /// <param name="sessionToken">Communication pipeline information to identify service endpoint.</param>
        /// <param name="localTransId">Transaction ID of the most recent permissions version in local environment.</param>
        /// <param name="localModelVersion">Model version of local cached permissions.</param>
        /// <param name="permissionUpdates">OUT: All updates to elements user permission records.</param>
        /// <param name="latestTransId">OUT: Latest transaction ID.</param>
        /// <returns>true if operation was successful; false otherwise.</returns>
        public static bool readAllPermissionsUpdates(ServiceModelSessionToken sessionToken, 
            PermissionsTransactionId localTransId, ModelVersion localModelVersion, 
            out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId)
        {
         
            // This method calls the implementation directly, not through Retry, so a failed call
            // is not repeated. The callee assigns both out values on success.
            var returnVal = false;
            try
            {
                returnVal = DataStoragePermissionsClientImplementation.readAllPermissionsUpdates(sessionToken, localTransId, localModelVersion,
                    out permissionUpdates, out latestTransId);
            }
            catch (Exception e)
            {
                // Both outputs must be assigned here because they were not set before the try
                // block.
                permissionUpdates = null;
                latestTransId = null;
                // When neither admin-lock handler accepts the error, contention and busy errors
                // become ServerModelLockBusyException. Even when an admin handler does accept it,
                // the checks below still run.
                if (!DataStorageExceptionHandlerUtility.HandleAdminLockDBException(e) &&
                    !DataStorageExceptionHandlerUtility.HandleAdminLockBusyException(e))
                {
                    if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e))
                    {
                        throw new ServerModelLockBusyException("Converted from model lock db contention exception", e);
                    }
                    // A busy error is converted only if the model-lock database handler did not
                    // already accept the exception.
                    if (!DataStorageExceptionHandlerUtility.HandleModelLockDBException(e) &&
                        DataStorageExceptionHandlerUtility.IsModelLockBusyException(e))
                    {
                        throw new ServerModelLockBusyException("Converted from model lock busy exception", e);
                    }
                }
                // Permission-related errors are checked next. Whatever that check rejects falls
                // through to the general chain.
                if (!DataStorageExceptionHandlerUtility.HandlePermissionsRelatedException(e))
                {
                    handleException(e, sessionToken);
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Write workset ownerships, default tool access records, and non element checkout records to client permission tables.
        /// </summary>
        /// <param name="sessionToken">Communication pipeline information to identify service endpoint.</param>
        /// <param name="userTable">Collection of all user->permission records and default tool-access list to be updated on server.</param>
        /// <param name="worksetCheckoutRecords">Checkout records for worksets.</param>
        /// <param name="requestsPack">Collection of permissions requests to be updated on server.</param>
        public static void writeAllNonElementPermissions(ServiceModelSessionToken sessionToken,
            UserTable userTable, List<PermissionRecord> worksetCheckoutRecords, RequestsPack requestsPack)
        {
            // Writes the user table, workset checkouts and requests in one wrapped call. Any
            // failure goes straight to the general handler.
            try
            {
                Retry.ActWith4Params<ServiceModelSessionToken, UserTable, List<PermissionRecord>, RequestsPack>(
                    DataStoragePermissionsClientImplementation.writeAllNonElementPermissions,
                    sessionToken, userTable, worksetCheckoutRecords, requestsPack);
            }
            catch (Exception e)
            {
                handleException(e, sessionToken);
            }
        }
    }
}
