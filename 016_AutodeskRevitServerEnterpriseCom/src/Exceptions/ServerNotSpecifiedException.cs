/*
 * Exception with the standard set of constructors for a message and inner exception, adding no
 * data of its own.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerNotSpecifiedException : System.Exception
    {

        public ServerNotSpecifiedException(string errMsg, System.Exception innerException)
            : base(errMsg, innerException)
        {
        }
        public ServerNotSpecifiedException()
            : base()
        {
        }

        public ServerNotSpecifiedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Restores the base exception's data when an instance is deserialized.
        /// </summary>
        protected ServerNotSpecifiedException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
