/*
 * Extends the shared file-upload response with a stream GUID header. The two-argument constructor
 * passes the file id to the base type and stores the GUID.
 */
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// Define a message contract used for answering file uploads to Revit Server .
    /// </summary>
    [MessageContract(WrapperName = "SynchronousFileUploadResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class SynchronousFileUploadResponseMessage : Autodesk.Social.Services.Files.ServiceContracts.Client.Internals.SynchronousFileUploadResponseMessage
    {
        /// <summary>
        /// Set only by the two-argument constructor or by the setter.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public GUIDValue StreamGuid { get; set; }

        /// <summary>
        /// Leaves StreamGuid at its default value.
        /// </summary>
        public SynchronousFileUploadResponseMessage()
        {
        }

        public SynchronousFileUploadResponseMessage(string fileId, GUIDValue streamGuid)
            : base(fileId)
        {
            // The base constructor has already received fileId.
            StreamGuid = streamGuid;
        }

    }
}
