/*
 * Exception thrown by buildThreads when the source model identity is null or equal to
 * ModelIdentity.InvalidModelIdentity.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerModelMissingException : System.Exception
    {

        public ServerModelMissingException(string errMsg, System.Exception innerException)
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

        /// <summary>
        /// Restores the base exception's data when an instance is deserialized.
        /// </summary>
        protected ServerModelMissingException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
