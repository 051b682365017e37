/*
 * Lets an implementing type expose a readable and writable ServiceSessionToken.
 */
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken
{
    public interface IServiceSessionToken
    {
        ServiceSessionToken SessionToken {get; set;}
    }
}
