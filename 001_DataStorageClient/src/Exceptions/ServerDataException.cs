/*
 * Generic exception for server data errors; it derives directly from Exception, carries no fault
 * mapping and adds nothing beyond the standard constructors.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    public class ServerDataException : Exception
    {
        public ServerDataException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerDataException()
            : base()
        {
        }

        public ServerDataException(string message) 
            : base(message)
        {
        }

        protected ServerDataException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }
    }
}
