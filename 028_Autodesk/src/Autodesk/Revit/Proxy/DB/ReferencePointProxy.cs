namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a reference point element.
  /// </summary>
  internal partial class ReferencePointProxy : ElementProxy
  {
    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::ReferencePoint* getNativeObjectAsReferencePoint()
    {
      // Delegates to getPointElem, so it returns whatever that accessor gives.
      return getPointElem();
    }
  }
}
