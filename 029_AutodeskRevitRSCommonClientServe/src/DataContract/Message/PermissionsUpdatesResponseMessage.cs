using System;
using System.IO;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// PermissionsUpdatesResponseMessage.
    /// </summary>
    [MessageContract(WrapperName="PermissionsUpdatesResponseMessage", WrapperNamespace="http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped=true)]
    public class PermissionsUpdatesResponseMessage : IDisposable
    {
        /// <summary>
        /// The Permissions transactions updates since the requested BasePermTransactionId.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream PermissionsUpdatesData { get; set; }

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
            if (disposing && PermissionsUpdatesData != null)
            {
                PermissionsUpdatesData.Close();
            }
        }
    }
}
