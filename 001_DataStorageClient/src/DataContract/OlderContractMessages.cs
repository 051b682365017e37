/*
 * Declares the wire shapes that the storage clients and the service share. These are request and
 * response messages for server statistics, the latest model version, file size and the admin lock
 * check, a streamed pair for permissions, and empty fault types that only name a kind of failure.
 * The DataContract classes travel as serialized members. The two MessageContract classes put the
 * session token, compression flag and transaction id in headers and carry the records in a single
 * body stream, which is the shape a streamed operation needs. The fault classes carry no data, so
 * the generic FaultException type is what tells one failure from another.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    [DataContract]
    public class ServerStatisticsRequestMessage
    {
        [DataMember] public bool ForceCollection { get; set; }
        [DataMember] public bool ClearLog { get; set; }
    }

    [DataContract]
    public class ServerStatisticsResponseMessage
    {
        [DataMember] public string Statistics { get; set; }
    }

    [DataContract]
    public class LatestModelVersionRequestMessage
    {
        [DataMember] public ServiceModelSessionToken SessionToken { get; set; }
    }

    [DataContract]
    public class LatestModelVersionResponseMessage
    {
        [DataMember] public VersionNumber Version { get; set; }
    }

    [DataContract]
    public class GetSizeRequestMessage
    {
        [DataMember] public ServiceModelSessionToken SessionToken { get; set; }
        /// <summary>
        /// The server path of the file to measure; the client sends the whole message to the host
        /// node of SessionToken's model.
        /// </summary>
        [DataMember] public string strFilePath { get; set; }
    }

    [DataContract]
    public class GetSizeResponseMessage
    {
        /// <summary>
        /// A ulong, so sizes of 2^32 bytes and more fit without overflow.
        /// </summary>
        [DataMember] public ulong size { get; set; }
    }

    [DataContract]
    public class IsModelLockedByAdminRequestMessage
    {
        [DataMember] public ServiceModelSessionToken SessionToken { get; set; }
    }

    [DataContract]
    public class IsModelLockedByAdminResponseMessage
    {
        /// <summary>
        /// Two separate flags come back: whether an admin lock is on the model, and whether the
        /// lock is for read-only use.
        /// </summary>
        [DataMember] public bool bModelLockedByAdmin { get; set; }
        [DataMember] public bool bLockedForReadOnly { get; set; }
    }

    /// <summary>The element permission records of a model as one stream, compressed or not.</summary>
    [MessageContract]
    public class PermissionsStreamRequestMessage
    {
        [MessageHeader] public ServiceModelSessionToken SessionToken { get; set; }
        [MessageHeader] public bool isCompressedStream { get; set; }

        /// <summary>The records to write; a read request sends none (an empty body).</summary>
        [MessageBodyMember]
        public Stream stream
        {
            // The getter never returns null, so a request that never set a stream goes out with an
            // empty body of zero bytes.
            get { return mStream ?? Stream.Null; }
            set { mStream = value; }
        }

        private Stream mStream;
    }

    [MessageContract]
    public class PermissionsStreamResponseMessage
    {
        /// <summary>
        /// The transaction id travels as a header because the body is given over to the stream.
        /// </summary>
        [MessageHeader] public PermissionsTransactionId newTransactionId { get; set; }
        [MessageBodyMember] public Stream stream { get; set; }
    }

    /// <summary>The permissions updates as the compression utility packs them.</summary>
    [DataContract]
    public class CompressedPermissionsUpdatesExt
    {
        [DataMember] public byte[] Data { get; set; }
    }
}

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions
{
    [DataContract] public class ArgumentFault { }
    [DataContract] public class ServerLowDiskSpaceFault { }
    [DataContract] public class ModelIncompatibleOverwrittenFault { }
    [DataContract] public class ModelIncompatibleOldVersionFault { }
    [DataContract] public class ModelLockAbortedFault { }
    [DataContract] public class ModelLockBusyFault { }
    [DataContract] public class ModelLockDBFault { }
    [DataContract] public class ModelLockDBContentionFault { }
    [DataContract] public class AdminLockDBFault { }
    [DataContract] public class AdminLockBusyFault { }
    [DataContract] public class ServiceDataFault { }
    [DataContract] public class PermissionsFault { }
    [DataContract] public class MissingRoleEnvironmentVariableFault { }

    /// <summary>A fault whose reason starts with this type's name tells of a failure between a node and the central server.</summary>
    [DataContract] public class CentralServerCommunicationFault { }

    /// <summary>
    /// Marked EnumMember so both values keep their names on the wire.
    /// </summary>
    [DataContract]
    public enum ValidationStatus
    {
        [EnumMember] ValidationStatusValid,
        [EnumMember] ValidationStatusNotValid,
    }
}
