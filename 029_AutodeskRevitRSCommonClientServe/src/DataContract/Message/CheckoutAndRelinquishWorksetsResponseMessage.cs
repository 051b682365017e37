using System;
using System.IO;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CheckoutAndRelinquishWorksetsResponseMessage.
    /// </summary>
    [MessageContract(WrapperName = "CheckoutAndRelinquishWorksetsResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CheckoutAndRelinquishWorksetsResponseMessage : IDisposable
    {
        /// <summary>
        /// The Permissions transactions updates since the requested BasePermTransactionId.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream PermissionsWorksetsUpdateData { get; set; }

        /// <summary>
        /// Closes the contained update data stream.
        /// </summary>
        public void Dispose()
        {
            if (PermissionsWorksetsUpdateData != null)
            {
                PermissionsWorksetsUpdateData.Close();
            }
        }
    }
}
