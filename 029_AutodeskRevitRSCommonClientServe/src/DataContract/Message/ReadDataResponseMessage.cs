using System.Collections.Generic;
using System.ServiceModel;
using Autodesk.Social.Services.Files.ServiceContracts.Client.Internals;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// Contains file dowonload message stream type and additional attribute to read
    /// model data resources(Model Data Resource File Name)
    /// </summary>
    [MessageContract(WrapperName = "ReadDataResponseMessage", WrapperNamespace = "Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class ReadDataResponseMessage : FileDownloadMessageStream
    {
        public ReadDataResponseMessage()
        {
        }

        public ReadDataResponseMessage(FileDownloadMessageStream baseStream)
            : base(baseStream.Attributes, baseStream.FileId, baseStream.StreamLength, baseStream.Stream)
        {
        }
        /// <summary>
        /// Getter/Setter property for the name with extension of the reources which informs
        /// the client of the resource name they downloaded.
        /// </summary>
        public string ModelDataResourceFileName
        {
            get
            {
                return Attributes != null ? Attributes["ResourceFileName"] as string : string.Empty;
            }
            set
            {
                if (Attributes == null)
                {
                    Attributes = new Dictionary<string, object>();
                }

                Attributes["ResourceFileName"] = value;

            }
        }
    }
}
