using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Autodesk.Social.Services.Files.ServiceContracts.Client.Internals
{
    /// <summary>
    /// Base message of a file download: the file's attributes and length in the headers, its content streamed in the body.
    /// </summary>
    [MessageContract(WrapperName = "FileDownloadMessageStream", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class FileDownloadMessageStream : IDisposable
    {
        public FileDownloadMessageStream()
        {
        }

        public FileDownloadMessageStream(Dictionary<string, object> attributes, string fileId, long streamLength, Stream stream)
        {
            Attributes = attributes;
            FileId = fileId;
            StreamLength = streamLength;
            Stream = stream;
        }

        /// <summary>
        /// Named attributes of the downloaded file.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public Dictionary<string, object> Attributes { get; set; }

        /// <summary>
        /// The ID of the downloaded file.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string FileId { get; set; }

        /// <summary>
        /// The length of the data in the stream.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public long StreamLength { get; set; }

        /// <summary>
        /// The content of the file.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream Stream { get; set; }

        /// <summary>
        /// Closes the content stream.
        /// </summary>
        public void Dispose()
        {
            if (Stream != null)
            {
                Stream.Dispose();
                Stream = null;
            }
        }
    }

    /// <summary>
    /// Base message of a file upload: the upload's ID in the headers, the content streamed in the body.
    /// </summary>
    [MessageContract(WrapperName = "SynchronousFileUploadMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class SynchronousFileUploadMessage
    {
        /// <summary>
        /// A unique ID to identify the specific upload operation.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string ScopingId { get; set; }

        /// <summary>
        /// The content to upload.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream Stream { get; set; }
    }

    /// <summary>
    /// Base answer to a file upload: the ID of the stored file.
    /// </summary>
    [MessageContract(WrapperName = "SynchronousFileUploadResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class SynchronousFileUploadResponseMessage
    {
        public SynchronousFileUploadResponseMessage()
        {
        }

        public SynchronousFileUploadResponseMessage(string fileId)
        {
            FileId = fileId;
        }

        /// <summary>
        /// The ID of the stored file.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string FileId { get; set; }
    }
}
