/*
 * Reports that a server admin lock is busy, with ExType telling AnyBusy apart from BusyOnModel;
 * there is no fault mapping.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    
    public class ServerAdminLockBusyException : Exception
    {
        public enum ExceptionType
        {
            AnyBusy,
            BusyOnModel,
        }

        /// <summary>
        /// This is the only constructor that sets ExType, and it takes no inner exception.
        /// </summary>
        public ServerAdminLockBusyException(string errMsg, ExceptionType eType)
            : base(errMsg)
        {
            this.ExType = eType;
        }

        public ServerAdminLockBusyException() : base() { }

        public ServerAdminLockBusyException(string message) : base(message) { }

        public ServerAdminLockBusyException(string message, Exception innerException) : base(message, innerException) { }

        protected ServerAdminLockBusyException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Every other constructor, including the serialization one, leaves this at AnyBusy, the
        /// enum's zero value.
        /// </summary>
        public ExceptionType ExType { get; set; }
    }
}
