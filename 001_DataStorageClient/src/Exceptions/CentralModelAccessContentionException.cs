/*
 * Signals that the central model is being used by another client; CentralModelException's
 * converter throws this type when it receives a FaultException<ModelAccessContentionFault>,
 * carrying over that fault's message.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;

    [FaultToExceptionMap(typeof(FaultException<ModelAccessContentionFault>))]
    public class CentralModelAccessContentionException : CentralModelException
    {
        public CentralModelAccessContentionException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelAccessContentionException()
            : base()
        {
        }

        public CentralModelAccessContentionException(string message) 
            : base(message)
        {
        }

        protected CentralModelAccessContentionException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Returns fixed display text that does not depend on Message, replacing the base class's
        /// generic internal-error description for this case.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "The central model is being accessed by another client.";
        }
    }
}
