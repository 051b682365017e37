/*
 * Reports a failure of the server admin lock database, classified by ExType as Unknown, Missing,
 * Corrupted or Contention.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    
    public class ServerAdminLockDBException : Exception
    {
        public enum ExceptionType
        {
            Unknown,
            Missing,
            Corrupted,
            Contention,
        }

        /// <summary>
        /// This is the only constructor that assigns ExType; the others, including the
        /// serialization constructor, leave it at Unknown, the enum's zero value.
        /// </summary>
        public ServerAdminLockDBException(string errMsg, ExceptionType eType)
            : base(errMsg)
        {
            this.ExType = eType;
        }

        public ServerAdminLockDBException() : base() { }

        public ServerAdminLockDBException(string message) : base(message) { }

        public ServerAdminLockDBException(string message, Exception innerException) : base(message, innerException) { }

        protected ServerAdminLockDBException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public ExceptionType ExType { get; set; }
    }
}
