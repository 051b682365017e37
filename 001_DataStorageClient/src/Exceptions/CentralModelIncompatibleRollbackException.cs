/*
 * Reports an incompatible rollback of the central model; CentralModelException's converter throws
 * it when a FaultException<ModelIncompatibleRollbackFault> arrives, keeping that fault's message.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

    [FaultToExceptionMap(typeof(FaultException<ModelIncompatibleRollbackFault>))]
    public class CentralModelIncompatibleRollbackException : CentralModelException
    {
        public CentralModelIncompatibleRollbackException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelIncompatibleRollbackException()
            : base()
        {
        }

        public CentralModelIncompatibleRollbackException(string message) 
            : base(message)
        {
        }

        protected CentralModelIncompatibleRollbackException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Returns the same text as CentralModelIncompatibleSTCWithoutSaveException, so the two
        /// cases can be told apart only by exception type or Message.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "The local model is incompatible with the central model.";
        }
    }
}
