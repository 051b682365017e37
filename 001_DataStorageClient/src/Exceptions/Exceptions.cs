/*
 * Declares client-side exception types and a class attribute that maps fault types. Two exceptions
 * derive from ServerPermissionException and one from Exception; each type only forwards its
 * constructors to its base and adds no state. The attribute records one fault Type per use.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Management;
using System.Runtime.Serialization;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace DataStorageClient.Exceptions
{
    public class ServerPermissionsIsRenewedException : ServerPermissionException
    {
        public ServerPermissionsIsRenewedException(string errMsg, Exception innerException) : base(errMsg, innerException) { }

        public ServerPermissionsIsRenewedException() : base() { }

        public ServerPermissionsIsRenewedException(string message) : base(message) { }

        /// <summary>
        /// This protected constructor hands the serialized info and context to the base, so a
        /// serialized exception of this type can be rebuilt.
        /// </summary>
        protected ServerPermissionsIsRenewedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    public class ServerPermissionsIsUpgradedException : ServerPermissionException
    {
        public ServerPermissionsIsUpgradedException(string errMsg, Exception innerException) : base(errMsg, innerException) { }

        public ServerPermissionsIsUpgradedException() : base() { }

        public ServerPermissionsIsUpgradedException(string message) : base(message) { }

        protected ServerPermissionsIsUpgradedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Because this derives straight from Exception, a catch for ServerPermissionException will not
    /// catch it.
    /// </summary>
    public class ServerServiceInsideException : Exception
    {
        public ServerServiceInsideException(string errMsg, Exception innerException)
            : base(errMsg, innerException) { }

        public ServerServiceInsideException() : base() { }

        public ServerServiceInsideException(string message) : base(message) { }

        protected ServerServiceInsideException
            (System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// AllowMultiple lets one class carry several of these attributes, one for each fault type.
    /// They can be placed only on classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public class FaultToExceptionMapAttribute : Attribute
    {
        /// <summary>
        /// The private setter fixes the value once the constructor sets it.
        /// </summary>
        public Type FaultType { get; private set; }
        /// <summary>
        /// There is no null check, so a null faultType is stored as given.
        /// </summary>
        public FaultToExceptionMapAttribute(Type faultType)
        {
            FaultType = faultType;
        }
    }
}
