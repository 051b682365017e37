/*
 * Permission source for the user table: read it through out, replace it whole, or append one name.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IUserPermissionSource : IPermissionSource
    {
        void readUserTable(out UserTable userTable);
        void writeUserTable(UserTable toWriteUserTable);
        bool appendUserName(UserName toWriteUserName);
    }
}
