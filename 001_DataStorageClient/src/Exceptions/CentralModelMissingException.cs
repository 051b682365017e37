/*
 * Reports that the central model is missing; CentralModelException's converter produces it in two
 * ways: from a FaultException<ModelMissingFault>, which keeps the fault's message, and from a
 * ServerModelMissingException, which gives the default message.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

    [FaultToExceptionMap(typeof(FaultException<ModelMissingFault>))]
    public class CentralModelMissingException : CentralModelException
    {
        public CentralModelMissingException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelMissingException()
            : base()
        {
        }

        public CentralModelMissingException(string message) 
            : base(message)
        {
        }

        protected CentralModelMissingException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Fixed display text, returned whichever of the two conversion paths produced the
        /// exception.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "The central model is missing.";
        }
    }
}
