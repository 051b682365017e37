/*
 * Exception thrown by CreateRvtFileFromCentralModel when the destination file exists and
 * overwriting was not asked for; its constructors only pass a message and an inner exception on to
 * System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.RevitServer.Enterprise.CommandServiceClient.Exceptions
{
    public class DestinationPathExistsException : System.Exception
    {

        public DestinationPathExistsException(string errMsg, System.Exception innerException)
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

        /// <summary>
        /// Restores the base exception's data when an instance is deserialized.
        /// </summary>
        protected DestinationPathExistsException(System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
   }
}
