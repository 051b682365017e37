/*
 * Reports that the central model was replaced by an incompatible overwrite;
 * CentralModelException's converter throws this type for a
 * FaultException<ModelIncompatibleOverwrittenFault> and keeps the fault's message.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;

    [FaultToExceptionMap(typeof(FaultException<ModelIncompatibleOverwrittenFault>))]
    public class CentralModelIncompatibleOverwrittenException : CentralModelException
    {
        public CentralModelIncompatibleOverwrittenException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelIncompatibleOverwrittenException()
            : base()
        {
        }

        public CentralModelIncompatibleOverwrittenException(string message) 
            : base(message)
        {
        }

        protected CentralModelIncompatibleOverwrittenException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Fixed display text, independent of Message, used instead of the generic base description
        /// when this exception is shown to a user.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "Central model is overwritten by other user.";
        }
    }
}
