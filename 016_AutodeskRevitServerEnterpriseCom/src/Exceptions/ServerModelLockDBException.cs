/*
 * Exception that pairs its message with an ExType saying whether the model lock store was missing,
 * corrupted, contended or failed for an unknown reason.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerModelLockDBException : System.Exception
    {
        public enum ExceptionType
        {
            /// <summary>
            /// Unknown is 0, so ExType holds Unknown whenever a constructor other than (errMsg,
            /// eType) is used.
            /// </summary>
            Unknown = 0, Missing = 1, Corrupted = 2, Contention = 3
        }

        public ServerModelLockDBException(string errMsg, ExceptionType eType)
            : base(errMsg)
        {
            ExType = eType;
        }

        public ServerModelLockDBException() : base() { }

        public ServerModelLockDBException(string message):base(message){}

        public ServerModelLockDBException(string message, System.Exception innerException): base(message, innerException){}

        /// <summary>
        /// ExType is not read from info, so a deserialized instance reports Unknown.
        /// </summary>
        protected ServerModelLockDBException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}

        public ExceptionType ExType
        {
            get;
            set;
        }
    }
}
