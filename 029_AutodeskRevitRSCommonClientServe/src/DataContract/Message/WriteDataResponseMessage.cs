/*
 * Carries two header values, a file id and a stream GUID, and has no body. The second constructor
 * sets both values at once.
 */
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// Define a message contract used for potential utility purpose.
    /// </summary>
    [MessageContract(WrapperName = "WriteDataResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class WriteDataResponseMessage
    {
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string FileId { get; set; }

        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public GUIDValue StreamGuid { get; set; }

        /// <summary>
        /// Leaves both headers at their default values.
        /// </summary>
        public WriteDataResponseMessage()
        {
        }

        /// <summary>
        /// The streamName argument is stored unchanged as FileId.
        /// </summary>
        public WriteDataResponseMessage(string streamName, GUIDValue streamGuid)
        {
            FileId = streamName;
            StreamGuid = streamGuid;
        }

    }
}
