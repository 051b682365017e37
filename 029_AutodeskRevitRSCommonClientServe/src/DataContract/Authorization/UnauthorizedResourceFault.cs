/*
 * An empty data contract with no members; only its serialized name and namespace are defined.
 */
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Authorization
{
    [DataContract(Name = "UnauthorizedResourceFault", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
    public class UnauthorizedResourceFault
    {
    }
}
