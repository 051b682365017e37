/*
 * Defines ServerPermissionException with four subclasses for permissions data that is in a future
 * or older format, obsoleted or reconstructed, plus ServerModelLockBusyException, which belongs to
 * the ServerModelException hierarchy. All of them sit outside the CentralModelException and
 * ServiceException hierarchies, carry no fault mapping and only forward the standard constructors.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Catching this type covers all four permissions subclasses, but not
    /// PermissionsKeepOwnershipFailedException, which is a CentralModelException.
    /// </summary>
    public class ServerPermissionException : Exception
    {
        public ServerPermissionException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerPermissionException()
            : base()
        {
        }

        public ServerPermissionException(string message)
            : base(message)
        {
        }

        protected ServerPermissionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Derives from ServerModelException, not ServerPermissionException, so a ServerModelException
    /// handler catches it and a permissions handler does not.
    /// </summary>
    public class ServerModelLockBusyException : ServerModelException
    {
        public ServerModelLockBusyException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerModelLockBusyException()
            : base()
        {
        }

        public ServerModelLockBusyException(string message)
            : base(message)
        {
        }

        protected ServerModelLockBusyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Each of the four permissions subclasses differs from its siblings only by type, so handlers
    /// must test the concrete type to tell the cases apart; none adds state or display text.
    /// </summary>
    public class ServerPermissionsIsInFutureFormatException : ServerPermissionException
    {
        public ServerPermissionsIsInFutureFormatException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerPermissionsIsInFutureFormatException()
            : base()
        {
        }

        public ServerPermissionsIsInFutureFormatException(string message)
            : base(message)
        {
        }

        protected ServerPermissionsIsInFutureFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Like its siblings, its Message is whatever the thrower passed; the parameterless constructor
    /// leaves the framework's default message.
    /// </summary>
    public class ServerPermissionsIsInOlderFormatException : ServerPermissionException
    {
        public ServerPermissionsIsInOlderFormatException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerPermissionsIsInOlderFormatException()
            : base()
        {
        }

        public ServerPermissionsIsInOlderFormatException(string message)
            : base(message)
        {
        }

        protected ServerPermissionsIsInOlderFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    public class ServerPermissionsIsObsoletedException : ServerPermissionException
    {
        public ServerPermissionsIsObsoletedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerPermissionsIsObsoletedException()
            : base()
        {
        }

        public ServerPermissionsIsObsoletedException(string message)
            : base(message)
        {
        }

        protected ServerPermissionsIsObsoletedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// The serialization constructor is protected here, as in the other permissions types, so only
    /// subclasses or reflection-based serialization can call it.
    /// </summary>
    public class ServerPermissionsIsReconstructedException : ServerPermissionException
    {
        public ServerPermissionsIsReconstructedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerPermissionsIsReconstructedException()
            : base()
        {
        }

        public ServerPermissionsIsReconstructedException(string message)
            : base(message)
        {
        }

        protected ServerPermissionsIsReconstructedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
