/*
 * Represents a failure to reach the server. ServiceException's converter rethrows an existing
 * instance unchanged, and for communication, timeout and similar endpoint errors it builds a new
 * one with an empty message and the original as InnerException.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    public class ServerCommunicationException : ServiceException
    {
        public ServerCommunicationException(string errMsg, Exception innerException)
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

        protected ServerCommunicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Overrides ServiceException's generic internal-error text.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "The server-based central model could not be accessed because of a network communication error.";
        }
    }
}
