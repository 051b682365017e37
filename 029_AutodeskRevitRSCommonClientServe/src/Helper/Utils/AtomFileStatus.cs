
/*
 * Outcome codes: plain success, or a restore that succeeded or failed.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Utils
{
    public enum AtomFileStatus
    {
        Success,
        RestoreSuccess,
        RestoreFailed,
    }
}
