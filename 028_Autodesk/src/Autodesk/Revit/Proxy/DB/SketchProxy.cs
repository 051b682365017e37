namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent sketch element.
  /// </summary>
  internal partial class SketchProxy : SketchBaseProxy
  {
    #region Methods

    
    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::Sketch* getNativeObjectAsSketch()
    {
      return getSketch();
    }


    #endregion
  }

}
