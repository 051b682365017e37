using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CommitWriteDataResponseMessage
    /// </summary>
    [MessageContract(WrapperName = "CommitWriteDataResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CommitWriteDataResponseMessage
    {

        /// <summary>
        /// The revit worksharing identity of the model the data read belongs to.
        /// </summary>
       [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
       public ModelIdentity ModelIdentity { get; set; }

        /// <summary>
        /// ModelDataResourceInfo dictionary.
        /// </summary>
       [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0, Name = "ResourcePathInfoList")]
       public IDictionary<string, ModelDataResourceInfo> ResourcePathInfoList { get; set; }
    }
}
