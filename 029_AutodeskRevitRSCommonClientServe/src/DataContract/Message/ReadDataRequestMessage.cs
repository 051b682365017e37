using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// ReadDataRequestMessage.
    /// </summary>
    [MessageContract(WrapperName = "ReadDataRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class ReadDataRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// An access token that was previously obtained in a call to BeginReadData().
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataAccessToken DataAccessToken { get; set; }

        /// <summary>
        /// The resource to be read.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataResourceInfo ResourceInfoToRead { get; set; }

        /// <summary>
        /// Overide ToString
        /// </summary>
        public override string ToString()
        {
            return string.Format("ReadDataRequestMessage({0}, ResourceId={1})",
                base.ToString(), ResourceInfoToRead == null ? string.Empty : ResourceInfoToRead.ResourceId.ToString());
        }
    }
}
