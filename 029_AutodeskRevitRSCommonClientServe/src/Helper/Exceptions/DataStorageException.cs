using System;
using System.Reflection;
using System.Runtime.Serialization;
using Autodesk.Bcg.Logging;


namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions
{
    public abstract class DataStorageException : Exception
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public DataStorageException(string errMsg) 
            : this(errMsg, null) 
        {
        }

        public DataStorageException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public DataStorageException() 
        {
        }

        protected DataStorageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
