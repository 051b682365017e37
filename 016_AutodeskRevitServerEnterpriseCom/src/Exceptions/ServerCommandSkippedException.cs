/*
 * Exception with only the standard message and inner-exception constructors, adding no data of its
 * own.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerCommandSkippedException : System.Exception
    {
        public ServerCommandSkippedException() : base() { }

        public ServerCommandSkippedException(string message):base(message){}

        public ServerCommandSkippedException(string message, System.Exception innerException): base(message, innerException){}

        /// <summary>
        /// Restores the base exception's data when an instance is deserialized.
        /// </summary>
        protected ServerCommandSkippedException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
