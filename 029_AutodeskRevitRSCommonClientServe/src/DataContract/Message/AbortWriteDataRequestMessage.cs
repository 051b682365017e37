using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// AbortWriteDataRequest.
    /// </summary>
    [MessageContract(WrapperName = "AbortWriteDataRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class AbortWriteDataRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// An access token that was previously obtained in a call to BeginWriteData().
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataAccessToken DataAccessToken { get; set; }

    }
}
