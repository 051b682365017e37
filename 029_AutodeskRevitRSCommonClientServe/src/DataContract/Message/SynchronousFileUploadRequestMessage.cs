/*
 * Defines a file-upload request that adds two message headers to the inherited upload message: a
 * service session token and a model data access token. The model identity is not sent as its own
 * field. It is derived from the inherited ScopingId, which is parsed as a GUID. ModelSessionToken
 * combines that identity with the fields of SessionToken into a model-scoped token. It builds a
 * new token on every read, so SessionToken must be set before the property is read.
 */
using System;
using System.ServiceModel;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Social.Services.Files.ServiceContracts.Client.Internals;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// Define a message contract used for uploading files from a client to RevitServer Localization service .
    /// </summary>
    [MessageContract(WrapperName = "SynchronousFileUploadRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class SynchronousFileUploadRequestMessage : SynchronousFileUploadMessage, IServiceSessionToken, IModelIdentityExtractor
    {
        /// <summary>
        /// A session token for the service call.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ServiceSessionToken SessionToken { get; set; }

        /// <summary>
        /// A session token for accessing data of one Model.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataAccessToken DataAccessToken { get; set; }

        public ModelIdentity extractModelIdentity()
        {
            try
            {
                // Example: a ScopingId of null or "abc" makes the Guid constructor throw, so
                // control moves to the catch block.
                var modelIdentity = new ModelIdentity(new GUIDValue(new Guid(ScopingId)));
                return modelIdentity;
            }
            catch (Exception)
            {
                // Any parse failure returns the invalid-identity sentinel instead of throwing, so
                // callers must check the result.
                return ModelIdentity.InvalidModelIdentity;
            }
        }

        public ServiceModelSessionToken ModelSessionToken
        {
            get
            {
                // A null SessionToken throws NullReferenceException here. The identity comes from
                // ScopingId, not from SessionToken.
                return new ServiceModelSessionToken(
                    extractModelIdentity(), SessionToken.UserName, SessionToken.SSO_UserName,
                    SessionToken.SSO_AccessToken, SessionToken.ClientMachineName,
                    SessionToken.OperationGUID, string.Empty, SessionToken.AccountGUID, SessionToken.ProjectGUID);
            }
        }
    }
}
