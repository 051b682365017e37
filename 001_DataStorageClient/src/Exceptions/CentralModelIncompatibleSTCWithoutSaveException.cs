/*
 * Wraps FaultException<ModelIncompatibleSTCWithoutSaveFault>: CentralModelException's converter
 * throws this type with the fault's message, and it supplies its own display text.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

    [FaultToExceptionMap(typeof(FaultException<ModelIncompatibleSTCWithoutSaveFault>))]
    public class CentralModelIncompatibleSTCWithoutSaveException : CentralModelException
    {
        public CentralModelIncompatibleSTCWithoutSaveException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelIncompatibleSTCWithoutSaveException()
            : base()
        {
        }

        public CentralModelIncompatibleSTCWithoutSaveException(string message) 
            : base(message)
        {
        }

        protected CentralModelIncompatibleSTCWithoutSaveException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// This text is identical to the rollback exception's text, so code that must tell the two
        /// cases apart has to test the exception type.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "The local model is incompatible with the central model.";
        }
    }
}
