/*
 * Defines ServerModelException and its subclasses for corrupted models, aborted model locks, lock
 * database failures and missing models. None of them carries a FaultToExceptionMap attribute or
 * derives from CentralModelException or ServiceException, so neither fault converter produces
 * them. CentralModelException.CreateCentralModelException does translate
 * ServerModelMissingException into CentralModelMissingException.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Common base class, so one handler can catch every server-model failure, including
    /// ServerModelLockBusyException.
    /// </summary>
    public class ServerModelException : Exception
    {
        public ServerModelException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerModelException()
            : base()
        {
        }

        public ServerModelException(string message) 
            : base(message)
        {
        }

        protected ServerModelException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Unlike ModelCorruptedFault, which CentralModelException maps to itself, this type does not
    /// come from any fault conversion.
    /// </summary>
    public class ServerModelCorruptedException : ServerModelException
    {
        public ServerModelCorruptedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerModelCorruptedException()
            : base()
        {
        }

        public ServerModelCorruptedException(string message)
            : base(message)
        {
        }

        protected ServerModelCorruptedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    public class ServerModelLockAbortedException : ServerModelException
    {
        public ServerModelLockAbortedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerModelLockAbortedException()
            : base()
        {
        }

        public ServerModelLockAbortedException(string message)
            : base(message)
        {
        }

        protected ServerModelLockAbortedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Uses the same four-way classification as ServerAdminLockDBException, but as a
    /// ServerModelException subtype.
    /// </summary>
    public class ServerModelLockDBException : ServerModelException
    {
        public enum ExceptionType
        {
            Unknown,
            Missing,
            Corrupted,
            Contention,
        }

        /// <summary>
        /// Only this constructor sets ExType; every other constructor, including deserialization,
        /// leaves it at Unknown.
        /// </summary>
        public ServerModelLockDBException(string errMsg, ExceptionType eType)
            : base(errMsg)
        {
            this.ExType = eType;
        }

        public ServerModelLockDBException() : base() { }

        public ServerModelLockDBException(string message) : base(message) { }

        public ServerModelLockDBException(string message, Exception innerException) : base(message, innerException) { }

        protected ServerModelLockDBException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public ExceptionType ExType { get; set; }
    }

    /// <summary>
    /// CreateCentralModelException tests for this type with 'is', so any subclass of it is also
    /// converted to CentralModelMissingException and loses its message.
    /// </summary>
    public class ServerModelMissingException : ServerModelException
    {
        public ServerModelMissingException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerModelMissingException()
            : base()
        {
        }

        public ServerModelMissingException(string message)
            : base(message)
        {
        }

        protected ServerModelMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
