/*
 * Forwards a model's permission operations to a remote data storage service: locking, unlocking
 * and committing, and reading and writing element permissions, workset checkouts, the user table
 * and editing requests. Each public method resolves the host node from the session token, picks a
 * buffered, streamed, long-running or fast proxy, and calls the matching service operation. When
 * compression is switched on globally or a size option asks for it, the methods use the "_Data"
 * service variants, which exchange compressed byte arrays that the compression utility encodes and
 * decodes. Bulk element permissions instead travel as a stream of serialized records, which can be
 * GZip-compressed. No state is kept between calls.
 */
namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using Autodesk.Revit.RS.Common.ClientServer.Helper;
    using Autodesk.Revit.RS.Common.ClientServer.Proxy;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
    using System;
    using System.Collections.Generic;
	using System.IO;
    using System.Text;
    using System.IO.Compression;

    /// <summary>
    /// Holds no fields, so every call builds or fetches its own proxy and nothing is shared between
    /// calls except what the proxy factories keep.
    /// </summary>
    static class DataStoragePermissionsClientImplementation
    {
        /// <summary>
        /// Asks the service to lock permissions for this session, read-only or for writing, against
        /// the client's model version. The status comes straight from the service, and lockTally is
        /// filled from the service's out parameter.
        /// </summary>
        public static LockStatus lockPermissions(ServiceModelSessionToken sessionToken,
            bool bReadOnly,
            ModelVersion localModelVersion,
            out uint lockTally)
        {
            // Gives the out parameter a defined value before the remote call, which then
            // overwrites it.
            lockTally = 0;

            LockStatus lockStatus;
            // A buffered proxy is used here because the lock request and its reply are small.
            IClientProxy<IDataStorageService> proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            lockStatus = proxy.Proxy.lockPermissions(sessionToken, bReadOnly, localModelVersion, out lockTally);

            return lockStatus;
		}
		
		/// <summary>
		/// Releases the permissions lock held by this session and returns the service's status
		/// unchanged.
		/// </summary>
		public static LockStatus unlockPermissions(ServiceModelSessionToken sessionToken)
        {
            LockStatus lockStatus;
            IClientProxy<IDataStorageService> proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            lockStatus = proxy.Proxy.unlockPermissions(sessionToken);

            return lockStatus;
		}

		/// <summary>
		/// Asks the service to commit this session's permission changes. Nothing is returned, so a
		/// failure reaches the caller only as an exception from the proxy call.
		/// </summary>
		public static void commitPermissions(ServiceModelSessionToken sessionToken)
        {
            IClientProxy<IDataStorageService> proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            proxy.Proxy.CommitPermissions(sessionToken);
        }
		
        /// <summary>
        /// Reads the whole user table from the service. With compression on, the table arrives as
        /// bytes and is decoded here; otherwise the service returns the typed table directly.
        /// </summary>
        public static bool readAllUsernames(ServiceModelSessionToken sessionToken, out UserTable userTable)
        {
            userTable = null;
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                byte[] compressedUserTable = null;
                bool allUsernamesRead = false;
                allUsernamesRead = proxy.Proxy.readAllUsernames_Data(sessionToken, out compressedUserTable);
                // The decoded table is handed back whatever the service's flag says, and that flag
                // becomes the method's result.
                userTable = Utils.CompressionUtil.decompressUserTable(compressedUserTable);
                return allUsernamesRead;
            }
            else
            {
                // The uncompressed path passes the service's own out value and result straight
                // through.
                return proxy.Proxy.readAllUsernames(sessionToken, out userTable);
            }
        }

        /// <summary>
        /// Downloads every element permission record as one serialized stream and rebuilds the list
        /// record by record. Compression is negotiated through the request flag, and the same flag
        /// tells this side whether to wrap the incoming stream in a GZip decoder.
        /// </summary>
        public static bool readAllElementPermissionRecords(ServiceModelSessionToken sessionToken,
            out List<PermissionRecord> elementPermRecords, out PermissionsTransactionId latestTransId)
        {
            // Starts as an empty list, so a stream holding no records yields an empty list rather
            // than null.
            elementPermRecords = new List<PermissionRecord>();
            latestTransId = null;

            Stream pureStreamFromService = null;
            Stream streamToDeserializeFrom = null;
            BinaryReader reader = null;
            bool success = false;
            // Compression applies if either the global switch or the element-permission option
            // asks for it. The one flag is sent to the service and also chooses the decoder below,
            // so both sides use the same format.
            bool bCompressStreamToReceive = DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() || DataStorageClientOptions.NeedCompressElementPermissionRecordsForReadOrWriteAllElementPermissions();

            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            try
            {
                // Get the stream
                PermissionsStreamRequestMessage requestMsg = new PermissionsStreamRequestMessage();
                requestMsg.SessionToken = sessionToken;
                // Tells the service whether to compress what it writes into the response stream.
                requestMsg.isCompressedStream = bCompressStreamToReceive;
                // A read request carries no payload; the data comes back in the response stream.
                requestMsg.stream = null;

                PermissionsStreamResponseMessage responseMsg = proxy.Proxy.readAllElementPermissionsFromStream(requestMsg);
                pureStreamFromService = responseMsg.stream;
                // The transaction id comes back with the stream, so it is set even if
                // deserializing the records fails later.
                latestTransId = responseMsg.newTransactionId;

                if (bCompressStreamToReceive == true)
                {
                    // Set the stream on which to deserialize to a compress stream.
                    streamToDeserializeFrom = new GZipStream(pureStreamFromService,
                                           CompressionMode.Decompress);
                }
                else
                {
                    // set the stream on which to deserialize to be pure stream with no compression
                    streamToDeserializeFrom = pureStreamFromService;
                }
                // Deserialize using the passed in stream (which can be a compressed stream).
                reader = new BinaryReader(streamToDeserializeFrom, System.Text.Encoding.Unicode);
                // The loop has no exit condition. It ends when the reader runs past the last
                // record and raises EndOfStreamException, which is the normal completion signal.
                // For example, a stream with three records gives three adds, and the fourth
                // deserialize throws.
                while (true)
                {
                    // Each record starts with an empty id and info, and deserialize fills them
                    // from the reader in the serialized order.
                    PermissionRecord record = new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt());
                    record.deserialize(reader);
                    elementPermRecords.Add(record);
                }
            }
            catch (EndOfStreamException)
            {
                // we got an end of stream flag instead of a length
                success = true;
            }
            finally
            {
                // close the compress stream is the proper way to close a compress stream
                if (streamToDeserializeFrom != null)
                {
                    // In compressed mode this closes the GZip stream, which was made without
                    // leaveOpen, so it also closes the service stream beneath it. In plain mode it
                    // closes the service stream directly.
                    streamToDeserializeFrom.Close();
                    streamToDeserializeFrom = null;
                }
                // The reader wraps the stream closed just above, so its close only releases the
                // reader itself.
                if (reader != null)
                {
                    // Calling the Close method also closes the underlying stream. 
                    reader.Close();
                    reader = null;
                }
            }

            // This line is reached only through the EndOfStreamException handler. Any other
            // exception leaves the method after the finally block runs.
            return success;
        }

        /// <summary>
        /// Asks the server to dump all element permissions into a file it writes under strFileName,
        /// compressed if requested. It uses the long-running proxy because the whole set is written
        /// in one call. The result is always true, so failures surface only as exceptions.
        /// </summary>
        public static bool readAllElementPermissionRecordsIntoTempFileOnServer(ServiceModelSessionToken sessionToken,
            String strFileName, bool bCompressFile, 
            out PermissionsTransactionId latestTransId)
        {
            latestTransId = null;
            IClientProxy<IDataStorageService> proxy = GetLongRunningBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            proxy.Proxy.readAllElementPermissionsIntoTempFile(sessionToken, strFileName, bCompressFile, out latestTransId);

            return true;
        }

        /// <summary>
        /// Reads all workset checkout records, either as a compressed byte array decoded here or as
        /// a typed list from the service.
        /// </summary>
        public static bool readAllWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, out List<PermissionRecord> worksetCheckoutRecords)
        {
            worksetCheckoutRecords = null;
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                byte[] compressedWorksetCheckoutRecords = null;
                bool allRecordsRead = false;
                allRecordsRead = proxy.Proxy.readAllWorksetCheckoutRecords_Data(sessionToken, out compressedWorksetCheckoutRecords);
                worksetCheckoutRecords = new List<PermissionRecord>();
                // A decode failure overrides the service's result: the out list goes back to null
                // and the method returns false.
                if (!Utils.CompressionUtil.decompressWorksetPermissionRecordCollection(compressedWorksetCheckoutRecords, worksetCheckoutRecords))
                {
                    worksetCheckoutRecords = null;
                    return false;
                }
                // When decoding succeeds, the service's own flag decides the result.
                return allRecordsRead;
            }
            else
            {
                return proxy.Proxy.readAllWorksetCheckoutRecords(sessionToken, out worksetCheckoutRecords);
            }
        }

        /// <summary>
        /// Reads all editing requests the same way as workset checkouts. The empty pack is filled
        /// in place by the decoder.
        /// </summary>
        public static bool readAllEditingRequestRecords(ServiceModelSessionToken sessionToken, out RequestsPack requestsPack)
        {
            requestsPack = null;
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                byte[] compressedRequestsPack = null;
                bool readSuccessful = false;
                readSuccessful = proxy.Proxy.readAllEditingRequestRecords_Data(sessionToken, out compressedRequestsPack);
                requestsPack = new RequestsPack();
                if (!Utils.CompressionUtil.decompressRequestsPack(compressedRequestsPack, requestsPack))
                {
                    // A pack that failed to decode is not handed out half filled.
                    requestsPack = null;
                    return false;
                }
                return readSuccessful;
            }
            else
            {
                return proxy.Proxy.readAllEditingRequestRecords(sessionToken, out requestsPack);
            }
        }

        /// <summary>
        /// Asks the server to load all element permissions from a file it already holds.
        /// isCompressedFile must match how that file was written. The new transaction id comes from
        /// the service.
        /// </summary>
        public static void writeElementPermissionRecordsFromTempFileOnServer(ServiceModelSessionToken sessionToken, 
            String strFileName, bool isCompressedFile,
            out PermissionsTransactionId newTransId)
        {
            newTransId = null;
            IClientProxy<IDataStorageService> proxy = GetLongRunningBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            proxy.Proxy.writeAllElementPermissionsFromTempFile(sessionToken, strFileName, 
                isCompressedFile, out newTransId);
        }

        /// <summary>
        /// Serializes every record into an in-memory buffer, optionally through GZip, then sends
        /// that buffer as the stream of one request. The compression choice matches the one in
        /// readAllElementPermissionRecords.
        /// </summary>
        public static void writeElementPermissionRecords(ServiceModelSessionToken sessionToken, List<PermissionRecord> elementPermRecords,
            out PermissionsTransactionId newTransId)
        {
            newTransId = null;

            bool bCompressStreamToSend = DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() || DataStorageClientOptions.NeedCompressElementPermissionRecordsForReadOrWriteAllElementPermissions();

            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);

            // Collects the serialized bytes. It must stay open after the compressor is closed, so
            // that it can be rewound and sent.
            MemoryStream bufferStream = new MemoryStream();
            // The GZip stream is opened with leaveOpen set to true, so closing it flushes the
            // compressed trailer without closing bufferStream.
            Stream streamOnWhichToSerializePermissionRecords = bCompressStreamToSend ?
                (Stream)new GZipStream(bufferStream,
                                       CompressionMode.Compress, true) :
                (Stream)bufferStream;

            // In plain mode memStream is bufferStream itself, so the service call has to stay
            // inside this using block, before disposal closes the buffer.
            using (Stream memStream = streamOnWhichToSerializePermissionRecords)
            {
                // leaveOpen on the writer keeps memStream open when the writer is closed, so the
                // compressor can still be finished afterward.
                using (BinaryWriter writer = new BinaryWriter(memStream, System.Text.Encoding.Unicode, true))
                {
                    // Serialize into the passed in stream (which can be a compressed stream).
                    foreach (PermissionRecord record in elementPermRecords)
                    {
                        // Records are written back to back with no count or terminator. The reader
                        // detects the end by hitting end of stream.
                        record.serialize(writer);
                    }
                    // Closing the writer flushes its pending bytes into memStream.
                    writer.Close();
                }
                if (bCompressStreamToSend)
                {
                    // the compressed data is complete only once the compress stream is closed
                    memStream.Close();
                }
                // Reset stream position before setting it as the stream to send to service.
                // Steam position will not be reset automatically when underlining memory stream buffer is passed.
                bufferStream.Seek(0, System.IO.SeekOrigin.Begin);

                PermissionsStreamRequestMessage requestMsg = new PermissionsStreamRequestMessage();
                requestMsg.SessionToken = sessionToken;
                // Tells the service whether to decompress the incoming stream.
                requestMsg.isCompressedStream = bCompressStreamToSend;
                requestMsg.stream = bufferStream;

                PermissionsStreamResponseMessage responseMsg = proxy.Proxy.writeAllElementPermissionsToStream(requestMsg);
                newTransId = responseMsg.newTransactionId;
            }
        }

        /// <summary>
        /// Sends all workset checkout records. They are compressed if the global switch is on or
        /// the option says the record count is large enough.
        /// </summary>
        public static void writeWorksetCheckoutRecords(ServiceModelSessionToken sessionToken, List<PermissionRecord> worksetCheckoutRecords)
        {
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() ||
                DataStorageClientOptions.NeedCompressWorksetPermissionRecordsToWrite(worksetCheckoutRecords.Count))
            {
                // The compressed path packs the whole list into a single byte array for the
                // "_Data" operation.
                byte[] compressedWorksetCheckoutRecords = Utils.CompressionUtil.compressWorksetPermissionRecordCollection(worksetCheckoutRecords);
                proxy.Proxy.writeWorksetCheckoutRecords_Data(sessionToken, compressedWorksetCheckoutRecords);
            }
            else
            {
                proxy.Proxy.writeWorksetCheckoutRecords(sessionToken, worksetCheckoutRecords);
            }
        }

        /// <summary>
        /// Sends the user table, compressed when the global switch or a size option on the table's
        /// Size calls for it.
        /// </summary>
        public static void writeUserTable(ServiceModelSessionToken sessionToken, UserTable userTable)
        {
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() ||
                DataStorageClientOptions.NeedCompressUserTableToWrite(userTable.Size))
            {
                byte[] compressedUserTable = Utils.CompressionUtil.compressUserTable(userTable);
                proxy.Proxy.writeUserTable_Data(sessionToken, compressedUserTable);
            }
            else
            {
                proxy.Proxy.writeUserTable(sessionToken, userTable);
            }
        }

        /// <summary>
        /// Sends the editing requests, compressed when the global switch or an option on the number
        /// of requests calls for it.
        /// </summary>
        public static void writeEditingRequestRecords(ServiceModelSessionToken sessionToken, RequestsPack requestsPack)
        {
            IClientProxy<IDataStorageService> proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() ||
                DataStorageClientOptions.NeedCompressRequestsToWrite(requestsPack.Requests.Count))
            {
                byte[] compressedRequestsPack = Utils.CompressionUtil.compressRequestsPack(requestsPack);
                proxy.Proxy.writeEditingRequestRecords_Data(sessionToken, compressedRequestsPack);
            }
            else
            {
                proxy.Proxy.writeEditingRequestRecords(sessionToken, requestsPack);
            }
        }

        /// <summary>
        /// Reads the permission changes since localTransId using the buffered proxy.
        /// </summary>
        public static bool readLatestElementPermissionsUpdatesBuffered(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId, 
            out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements,
            out PermissionsTransactionId latestTransId)
        {
            return readLatestElementPermissionsUpdates(sessionToken, true, localTransId, 
                out updatedElements, out deletedElements, out latestTransId);
        }

        /// <summary>
        /// Same as the buffered variant, but through the streamed proxy, for replies that may be
        /// large.
        /// </summary>
        public static bool readLatestElementPermissionsUpdatesStreamed(ServiceModelSessionToken sessionToken, PermissionsTransactionId localTransId,
            out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements,
            out PermissionsTransactionId latestTransId)
        {
            return readLatestElementPermissionsUpdates(sessionToken, false, localTransId, 
                out updatedElements, out deletedElements, out latestTransId);
        }

        /// <summary>
        /// Fetches the records updated and deleted since localTransId, together with the newest
        /// transaction id. The flag only picks the proxy kind; the compression path is chosen
        /// independently by the global switch.
        /// </summary>
        static private bool readLatestElementPermissionsUpdates(ServiceModelSessionToken sessionToken, bool useBufferedProxy, PermissionsTransactionId localTransId,
            out List<PermissionRecord> updatedElements, out List<PermissionRecord> deletedElements,
            out PermissionsTransactionId latestTransId)
        {
            // Every out value is cleared first so the early false returns hand back defined
            // values.
            updatedElements = null;
            deletedElements = null;
            latestTransId = null;

            IClientProxy<IDataStorageService> proxy = null;
            if (useBufferedProxy)
            {
                proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }
            else
            {
                proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }

            // when moving the read and write Element Permission Updates over the network
            // compress the data for now - ideally, we should be using the stream-based read elements that is also
            // being used by ReadAll(), but that would require more significant code change.
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                byte[] compressedUpdatedElementsRecords = null;
                byte[] compressedDeletedElementsRecords = null;
                proxy.Proxy.readElementPermissionsUpdates_Data(sessionToken, localTransId, out compressedUpdatedElementsRecords,
                    out compressedDeletedElementsRecords, out latestTransId);
                updatedElements = new List<PermissionRecord>();
                // Both lists are decoded with the latest permissions format, so the service's
                // bytes must be in that format.
                if (!Utils.CompressionUtil.decompressElementPermissionRecordCollection(compressedUpdatedElementsRecords, updatedElements,
                    PermissionsFormatVersion.Latest))
                {
                    updatedElements = null;
                    // If the updated list fails to decode, the deleted list stays null, while
                    // latestTransId keeps the value the service returned.
                    return false;
                }
                deletedElements = new List<PermissionRecord>();
                if (!Utils.CompressionUtil.decompressElementPermissionRecordCollection(compressedDeletedElementsRecords, deletedElements,
                    PermissionsFormatVersion.Latest))
                {
                    deletedElements = null;
                    return false;
                }
                return true;
            }
            else
            {
                proxy.Proxy.readElementPermissionsUpdates(sessionToken, localTransId, out updatedElements,
                    out deletedElements, out latestTransId);
                // The uncompressed path always returns true; service errors arrive as exceptions.
                return true;
            }
        }

        /// <summary>
        /// Sends the added, updated and erased records in one call and returns the new transaction
        /// id. Any of the three lists may be null, which counts as zero records.
        /// </summary>
        public static void writeUpdatedElementPermissionsRecords(ServiceModelSessionToken sessionToken,
            List<PermissionRecord> addedPermRecList, List<PermissionRecord> updatedPermRecList, List<PermissionRecord> erasedPermRecList,
            out PermissionsTransactionId newTransId)
        {
            newTransId = null;

            IClientProxy<IDataStorageService> proxy = null;
            int totalPermRecCount = 0;
            if (addedPermRecList != null)
            {
                totalPermRecCount += addedPermRecList.Count;
            }
            if (updatedPermRecList != null)
            {
                totalPermRecCount += updatedPermRecList.Count;
            }
            if (erasedPermRecList != null)
            {
                totalPermRecCount += erasedPermRecList.Count;
            }
            // More than 20000 records in total switches to the streamed proxy. For example, 15000
            // added, 6000 updated and 0 erased make 21000, so the streamed proxy is used; exactly
            // 20000 stays on the buffered one.
            if (totalPermRecCount > 20000)
            {
                DataStorageClientUtils.LogMessage("Using streamed proxy instead of buffered");
                proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);                
            }
            else
            {
                proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }

            // Either condition compresses all three lists together, so the service receives one
            // consistent form through a single "_Data" operation.
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() ||
                DataStorageClientOptions.NeedCompressElementPermissionRecordsToWrite(totalPermRecCount))
            {
                byte[] compressedAddedPermRecList = Utils.CompressionUtil.compressElementPermissionRecordCollection(addedPermRecList);
                byte[] compressedUpdatedPermRecList = Utils.CompressionUtil.compressElementPermissionRecordCollection(updatedPermRecList);
                byte[] compressedErasedPermRecList = Utils.CompressionUtil.compressElementPermissionRecordCollection(erasedPermRecList);
                proxy.Proxy.writeElementPermissionsUpdates_Data(sessionToken, compressedAddedPermRecList, compressedUpdatedPermRecList,
                    compressedErasedPermRecList, out newTransId);
            }
            else
            {
                proxy.Proxy.writeElementPermissionsUpdates(sessionToken, addedPermRecList, updatedPermRecList, erasedPermRecList,
                    out newTransId);
            }
        }

        /// <summary>
        /// Checks a service on an explicit node rather than the one derived from a model token. The
        /// fast proxy is requested without cache and disposed by the using block once the reply
        /// arrives.
        /// </summary>
        public static bool IsServiceAlive(ServiceSessionToken sessionToken, String targetNode)
        {
            bool result = false;
            using (IClientProxy<IDataStorageService> proxy = GetFastProxy(targetNode, false))
            {
                result = proxy.Proxy.IsServiceAlive(sessionToken);
            }
            return result;
        }

        /// <summary>
        /// Reads the user table, workset checkouts and editing requests in one call through the
        /// buffered proxy.
        /// </summary>
        public static bool readAllNonElementPermissionsBuffered(ServiceModelSessionToken sessionToken,
            out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords,
            out RequestsPack requestsPack)
        {
            return readAllNonElementPermissions(sessionToken, true, out userTable, out worksetCheckoutRecords, out requestsPack);
        }

        /// <summary>
        /// Same combined read, through the streamed proxy.
        /// </summary>
        public static bool readAllNonElementPermissionsStreamed(ServiceModelSessionToken sessionToken,
            out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords,
            out RequestsPack requestsPack)
        {
            return readAllNonElementPermissions(sessionToken, false, out userTable, out worksetCheckoutRecords, out requestsPack);
        }

        /// <summary>
        /// Fetches all three non-element permission sets in one service call and decodes each one
        /// when compression is on.
        /// </summary>
        static private bool readAllNonElementPermissions(ServiceModelSessionToken sessionToken, bool useBufferedProxy,
            out UserTable userTable, out List<PermissionRecord> worksetCheckoutRecords,
            out RequestsPack requestsPack)
        {
            userTable = null;
            worksetCheckoutRecords = null;
            requestsPack = null;

            IClientProxy<IDataStorageService> proxy = null;
            if (useBufferedProxy)
            {
                proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }
            else
            {
                proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }

            // when moving the read and write Element Permission Updates over the network
            // compress the data for now - ideally, we should be using the stream-based read elements that is also
            // being used by ReadAll(), but that would require more significant code change.
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                byte[] compressedUserTable = null;
                byte[] compressedWorksetCheckoutRecords = null;
                byte[] compressedRequestsPack = null;
                proxy.Proxy.readAllNonElementPermissions_Data(sessionToken, out compressedUserTable, out compressedWorksetCheckoutRecords,
                    out compressedRequestsPack);
                // The user table is decoded without a success check; only the workset and request
                // decodes can make the method return false.
                userTable = Utils.CompressionUtil.decompressUserTable(compressedUserTable);
                worksetCheckoutRecords = new List<PermissionRecord>();
                if (!Utils.CompressionUtil.decompressWorksetPermissionRecordCollection(compressedWorksetCheckoutRecords, worksetCheckoutRecords))
                {
                    // A later failure leaves the already decoded user table in its out parameter.
                    worksetCheckoutRecords = null;
                    return false;
                }
                requestsPack = new RequestsPack();
                if (!Utils.CompressionUtil.decompressRequestsPack(compressedRequestsPack, requestsPack))
                {
                    requestsPack = null;
                    return false;
                }
                return true;
            }
            else
            {
                proxy.Proxy.readAllNonElementPermissions(sessionToken, out userTable, out worksetCheckoutRecords,
                    out requestsPack);
                return true;
            }
        }

        /// <summary>
        /// Reads all permission changes since localTransId for the given model version. When
        /// background update reads are disabled, the proxy comes from the cache-flagged factory and
        /// is not disposed here; otherwise a proxy requested with useCache false is disposed after
        /// the call.
        /// </summary>
        public static bool readAllPermissionsUpdates(ServiceModelSessionToken sessionToken,
            PermissionsTransactionId localTransId, ModelVersion localModelVersion,
            out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId)
        {
            permissionUpdates = null;
            latestTransId = null;

            IClientProxy<IDataStorageService> proxy;
            if (DataStorageServices.RevitDBService.disableBackgroundReadPermissionUpdates())
            {
                proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
                return readAllPermissionsUpdates(proxy.Proxy, sessionToken, localTransId, localModelVersion, out permissionUpdates, out latestTransId);
            }

            using (proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), false))
            {
                return readAllPermissionsUpdates(proxy.Proxy, sessionToken, localTransId, localModelVersion, out permissionUpdates, out latestTransId);
            }
        }

        /// <summary>
        /// Takes the raw service interface, so both proxy lifetimes share the same compressed or
        /// plain decoding.
        /// </summary>
        static private bool readAllPermissionsUpdates(IDataStorageService proxy, ServiceModelSessionToken sessionToken,
            PermissionsTransactionId localTransId, ModelVersion localModelVersion,
            out PermissionsUpdates permissionUpdates, out PermissionsTransactionId latestTransId)
        {
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled())
            {
                CompressedPermissionsUpdatesExt cpup = null;
                proxy.readAllPermissionsUpdates_Data(sessionToken, localTransId, localModelVersion,
                    out cpup, out latestTransId);
                // The "as" cast leaves permissionUpdates null if the decoded object is of another
                // type, and the method still returns true.
                permissionUpdates = Utils.CompressionUtil.decompressPermissionsUpdates(cpup, PermissionsFormatVersion.Latest) as PermissionsUpdates;
                return true;
            }
            else
            {
                proxy.readAllPermissionsUpdates(sessionToken, localTransId, localModelVersion,
                    out permissionUpdates, out latestTransId);
                return true;
            }
        }

        /// <summary>
        /// Writes the user table, workset checkouts and editing requests in one call. The proxy
        /// choice depends only on the number of workset records, since only that collection is
        /// counted.
        /// </summary>
        public static void writeAllNonElementPermissions(ServiceModelSessionToken sessionToken,
            UserTable userTable, List<PermissionRecord> worksetCheckoutRecords,
            RequestsPack requestsPack)
        {
            IClientProxy<IDataStorageService> proxy = null;
            int totalPermRecCount = 0;
            if (worksetCheckoutRecords != null)
            {
                totalPermRecCount = worksetCheckoutRecords.Count;
            }
            // More than 30000 workset records switches to the streamed proxy. For example, 30001
            // records go streamed, while 30000 stay buffered.
            if (totalPermRecCount > 30000)
            {
                DataStorageClientUtils.LogMessage("Using streamed proxy instead of buffered");
                proxy = GetStreamedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }
            else
            {
                proxy = GetBufferedProxy(ServerInfo.RevitServerHostNode(sessionToken), true);
            }

            // Any one set crossing its size option, or the global switch, compresses all three
            // sets, because the "_Data" operation takes all of them as byte arrays.
            if (DataStorageClientUtils.IsCompressAllPermissionsOverNetworkEnabled() ||
                DataStorageClientOptions.NeedCompressUserTableToWrite(userTable.Size) ||
                DataStorageClientOptions.NeedCompressWorksetPermissionRecordsToWrite(totalPermRecCount) ||
                DataStorageClientOptions.NeedCompressRequestsToWrite(requestsPack.Requests.Count))
            {
                byte[] compressedUserTable = Utils.CompressionUtil.compressUserTable(userTable);
                byte[] compressedWorksetCheckoutRecords = Utils.CompressionUtil.compressWorksetPermissionRecordCollection(worksetCheckoutRecords);
                byte[] compressedRequestsPack = Utils.CompressionUtil.compressRequestsPack(requestsPack);
                proxy.Proxy.writeAllNonElementPermissions_Data(sessionToken, compressedUserTable, compressedWorksetCheckoutRecords, compressedRequestsPack);
            }
            else
            {
                proxy.Proxy.writeAllNonElementPermissions(sessionToken, userTable, worksetCheckoutRecords, requestsPack);
            }
        }

        /// <summary>
        /// Buffered proxy for the node, used for the small lock, commit and update requests. The
        /// secured check leads to the same factory call either way.
        /// </summary>
        private static IClientProxy<IDataStorageService> GetBufferedProxy(String targetNode, bool useCache = true)
        {
            if (DataStorageServices.RevitDBService.accessServerSecured())
            {
                return DataStorageServiceProxies.GetBufferedProxy(targetNode);
            }
            return DataStorageServiceProxies.GetBufferedProxy(targetNode);
        }

        /// <summary>
        /// Streamed proxy for the node, used for large reads and writes and for the record stream.
        /// </summary>
        private static IClientProxy<IDataStorageService> GetStreamedProxy(String targetNode, bool useCache = true)
        {
            if (DataStorageServices.RevitDBService.accessServerSecured())
            {
                return DataStorageServiceProxies.GetStreamedProxy(targetNode);
            }
            return DataStorageServiceProxies.GetStreamedProxy(targetNode);
        }

        /// <summary>
        /// Long-running buffered proxy for the node, used by the operations that make the server
        /// read or write a temp file.
        /// </summary>
        private static IClientProxy<IDataStorageService> GetLongRunningBufferedProxy(String targetNode, bool useCache = true)
        {
            if (DataStorageServices.RevitDBService.accessServerSecured())
            {
                return DataStorageServiceProxies.GetLongRunningBufferedProxy(targetNode);
            }
            return DataStorageServiceProxies.GetLongRunningBufferedProxy(targetNode);
        }

        /// <summary>
        /// Fast proxy for the node, used only by the liveness check.
        /// </summary>
        private static IClientProxy<IDataStorageService> GetFastProxy(String targetNode, bool useCache = true)
        {
            if (DataStorageServices.RevitDBService.accessServerSecured())
            {
                return DataStorageServiceProxies.GetFastProxy(targetNode);
            }
            return DataStorageServiceProxies.GetFastProxy(targetNode);
        }
    }
}
