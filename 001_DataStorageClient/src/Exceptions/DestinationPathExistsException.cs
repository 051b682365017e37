/*
 * Plain exception for a destination path that already exists; it has no fault mapping and derives
 * directly from Exception, so neither fault converter produces it or treats it as a central-model
 * or service error.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    public class DestinationPathExistsException : Exception
    {
        public DestinationPathExistsException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public DestinationPathExistsException()
            : base()
        {
        }

        public DestinationPathExistsException(string message) 
            : base(message)
        {
        }

        protected DestinationPathExistsException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }
    }
}
