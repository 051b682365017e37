/*
 * Exception that carries, besides its message, an ExType telling which kind of functional area an
 * admin lock blocked.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerAdminLockBusyException : System.Exception
    {
        // Different variations of functional areas blocked by an Admin Lock
        public enum ExceptionType
        {
            /// <summary>
            /// AnyBusy is 0, so every instance made without the (errMsg, eType) constructor reports
            /// AnyBusy.
            /// </summary>
            AnyBusy = 0, BusyOnModel = 1
        }

        public ServerAdminLockBusyException(string errMsg, ExceptionType eType)
            : base(errMsg)
        {
            ExType = eType;
        }

        public ServerAdminLockBusyException() : base() { }

        public ServerAdminLockBusyException(string message):base(message){}

        public ServerAdminLockBusyException(string message, System.Exception innerException): base(message, innerException){}

        /// <summary>
        /// Restores only the base exception data; ExType is not read from info, so a deserialized
        /// instance reports AnyBusy.
        /// </summary>
        protected ServerAdminLockBusyException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}

        public ExceptionType ExType
        {
            get;
            set;
        }
    }
}
