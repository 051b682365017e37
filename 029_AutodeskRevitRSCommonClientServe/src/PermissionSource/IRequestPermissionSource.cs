/*
 * Permission source for request packs: read everything into a pack, overwrite everything, or
 * append a pack.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IRequestPermissionSource : IPermissionSource
    {
        int readAll(RequestsPack requestsPack);
        void writeAll(RequestsPack requestsPack);
        bool appendRequests(RequestsPack requestsPackToWrite);
    }
}
