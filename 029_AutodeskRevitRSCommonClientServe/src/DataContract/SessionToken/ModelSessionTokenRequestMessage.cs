using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken
{
    [MessageContract]
    public class ModelSessionTokenRequestMessage 
    {
        /// <summary>
        /// A session token for accessing data of one Model.
        /// </summary>
        [MessageHeader(Name = "ModelSessionToken", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.SessionToken")]
        public ServiceModelSessionToken SessionToken { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ModelSessionTokenRequestMessage()
        {
            SessionToken= null;
        }

        /// <summary>
        /// Overide ToString
        /// </summary>
        public override string ToString()
        {
            return string.Format("ModelSessionTokenRequestMessage(SessionToken={0})",
                SessionToken == null ? string.Empty : SessionToken.ToString());
        }
    }
}
