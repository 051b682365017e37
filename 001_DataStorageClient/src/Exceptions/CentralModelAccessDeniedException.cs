/*
 * Signals that the central model refused access; CentralModelException's attribute-driven
 * converter throws it for a FaultException<ModelAccessDeniedFault>, carrying that fault's message.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;

    [FaultToExceptionMap(typeof(FaultException<ModelAccessDeniedFault>))]
    public class CentralModelAccessDeniedException : CentralModelException
    {
        public CentralModelAccessDeniedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelAccessDeniedException()
            : base()
        {
        }

        public CentralModelAccessDeniedException(string message) 
            : base(message)
        {
        }

        protected CentralModelAccessDeniedException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Fixed display text, independent of Message, so callers that show GetErrorDesciption get
        /// this maintenance hint instead of the base class's generic text.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "Access to the central model was denied. A possible reason is because the model was under maintenance.";
        }
    }
}
