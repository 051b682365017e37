/*
 * Exception raised for a skipped server command; it only forwards the standard constructors to
 * Exception and has no fault mapping or display text of its own.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    public class ServerCommandSkippedException : Exception
    {
        public ServerCommandSkippedException()
            : base()
        {
        }

        public ServerCommandSkippedException(string message)
            : base(message)
        {
        }

        public ServerCommandSkippedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ServerCommandSkippedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
