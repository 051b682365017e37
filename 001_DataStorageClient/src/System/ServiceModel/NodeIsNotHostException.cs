namespace System.ServiceModel
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Denotes that a node no longer owns the central model (isn't host).
    /// Derived from CommunicationException since a node may lose its host locked model file 
    /// while local model editing, we can use this exception to also indicate local model communication issue.
    /// </summary>
    public class NodeIsNotHostException : CommunicationException
    {
        public NodeIsNotHostException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public NodeIsNotHostException()
            : base()
        {
        }

        public NodeIsNotHostException(string message) 
            : base(message)
        {
        }

        protected NodeIsNotHostException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }
    }
}
