using System.Collections.Generic;
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CommitWriteDataRequest.
    /// </summary>
    [MessageContract(WrapperName = "CommitWriteDataRequest", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CommitWriteDataRequest : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// An access token that was previously obtained in a call to BeginWriteData().
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataAccessToken DataAccessToken { get; set; }

        /// <summary>
        /// The Model version number that could be used for local model update.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelVersion LocalNewModelVersion { get; set; }

        /// <summary>
        /// A comment.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public string Comment { get; set; }

        /// <summary>
        /// A resource list.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 1)]
        public IList<ModelDataResource> Resources { get; set; }
    }
}
