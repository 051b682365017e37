namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a reference point element.
  /// </summary>
  internal partial class ReferencePointProxy : ElementProxy
  {
    internal unsafe ReferencePointProxy(global::ReferencePoint* @object, bool owned)
      : base(@object, owned)
    {
    }

    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::ReferencePoint* getNativeObjectAsReferencePoint()
    {
      // Delegates to getPointElem, so it returns whatever that accessor gives.
      return getPointElem();
    }

    /// <summary>
    /// Returns null unless the element exists and is a ReferencePoint.
    /// </summary>
    internal unsafe global::ReferencePoint* getPointElem()
    {
      global::AObject* element = (global::AObject*)getElement();
      if (element != null && Module1.dtIsKindOf(element, Module1.getReferencePointRuntimeClass()))
        return (global::ReferencePoint*)element;
      return null;
    }
  }
}
