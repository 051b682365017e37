using System;
using System.IO;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// GrantDenyRetractEditingRequestsResponseMessage.
    /// </summary>
    [MessageContract(WrapperName = "GrantDenyRetractEditingRequestsResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class GrantDenyRetractEditingRequestsResponseMessage : IDisposable
    {
        /// <summary>
        /// The Permissions transactions updates since the requested BasePermTransactionId...
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream PermissionsRequestsUpdateData { get; set; }

        /// <summary>
        /// Closes the contained update data stream.
        /// </summary>
        public void Dispose()
        {
            if (PermissionsRequestsUpdateData != null)
            {
                PermissionsRequestsUpdateData.Close();
            }
        }
    }
}
