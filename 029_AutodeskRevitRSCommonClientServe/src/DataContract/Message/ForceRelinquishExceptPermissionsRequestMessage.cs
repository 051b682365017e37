using System.Collections.Generic;
using System.ServiceModel;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// ForceRelinquishExceptPermissionsRequestMessage.
    /// </summary>
    [MessageContract(WrapperName="ForceRelinquishExceptPermissionsRequestMessage", WrapperNamespace="http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped=true)]
    public class ForceRelinquishExceptPermissionsRequestMessage : ModelSessionTokenRequestMessage
    {
        /// <summary>
        /// A collection of string representing the OwnerIds NOT to force release.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public IEnumerable<string> UsersNotToForceRelinquish { get; set; }

    }
}
