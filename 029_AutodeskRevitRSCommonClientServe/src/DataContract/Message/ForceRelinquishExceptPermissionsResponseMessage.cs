using System;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// ForceRelinquishPermissionsResponseMessage
    /// </summary>
    [MessageContract(WrapperName = "ForceRelinquishExceptPermissionsResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class ForceRelinquishExceptPermissionsResponseMessage : IDisposable
    {
        /// <summary>
        /// Whether the call succeeded.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public bool DidSucceed { get; set; 
        }
        
        #region Implement IDispose Interface

        /// <summary>
        /// This method implements the IDispose interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is for internal use only.
        /// This method implements the IDispose interface.
        /// It disposes contained objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

    }
}
