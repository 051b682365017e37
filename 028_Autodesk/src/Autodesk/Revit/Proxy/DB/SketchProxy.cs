namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent sketch element.
  /// </summary>
  internal partial class SketchProxy : SketchBaseProxy
  {
    internal unsafe SketchProxy(global::Sketch* @object, bool owned)
      : base(@object, owned)
    {
    }

    #region Methods

    
    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::Sketch* getNativeObjectAsSketch()
    {
      return getSketch();
    }


    #endregion

    /// <summary>
    /// Returns null unless the element exists and is a Sketch.
    /// </summary>
    internal unsafe global::Sketch* getSketch()
    {
      global::AObject* element = (global::AObject*)getElement();
      if (element != null && Module1.dtIsKindOf(element, Module1.getSketchRuntimeClass()))
        return (global::Sketch*)element;
      return null;
    }
  }

}
