namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    public enum WorksharingState
    {
        /// <summary>
        /// A central model in worksharing mode.
        /// </summary>
        /// <remarks>
        /// A local copy of a central model is NOT a central model.
        /// </remarks>
        WS_Central = 0,

        /// <summary>
        /// A local model in worksharing mode.
        /// </summary>
        WS_Local = 1,

        /// <summary>
        /// A newly WS enabled model that has yet to be saved locally.
        /// </summary>
        WS_InProgress = 2,

        /// <summary>
        /// A saved against Central model but not yet being Central.
        /// </summary>
        WS_CreatedLocal = 3,

        WS_MAX = 4
    }
}
