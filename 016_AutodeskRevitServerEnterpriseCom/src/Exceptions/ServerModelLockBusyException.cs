/*
 * Exception thrown by CreateRvtFileFromCentralModel when the lock status is neither SUCCESS nor
 * MODEL_LOCKED_BY_LOCAL_USER.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerModelLockBusyException : System.Exception
    {

        public ServerModelLockBusyException(string errMsg, System.Exception innerException)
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

        protected ServerModelLockBusyException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
