/*
 * Exception thrown by the downloader when the file list cannot be fetched, when the list stays
 * busy past the retry limit, or when any file download fails.
 */
using System;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class ServerDataException : System.Exception
    {

        public ServerDataException(string errMsg, System.Exception innerException)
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

        protected ServerDataException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context){}
    }
}
