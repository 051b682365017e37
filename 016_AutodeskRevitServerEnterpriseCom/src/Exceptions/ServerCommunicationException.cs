/*
 * Exception with the standard set of constructors for a message and inner exception, adding no
 * data of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerCommunicationException : System.Exception
    {

        public ServerCommunicationException(string errMsg, System.Exception innerException)
            : base(errMsg, innerException)
        {
        }
        public ServerCommunicationException()
            : base()
        {
        }

        public ServerCommunicationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Restores the base exception's data when an instance is deserialized.
        /// </summary>
        protected ServerCommunicationException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
