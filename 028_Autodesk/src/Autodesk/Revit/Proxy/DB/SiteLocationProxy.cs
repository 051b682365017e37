using System;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent site location family type.
  /// </summary>
  internal class SiteLocationProxy : ElementTypeProxy 
  {
    internal unsafe SiteLocationProxy(global::GeoSite* @object, bool owned)
      : base(@object, owned)
    {
    }

    #region Methods

    /// <summary>
    /// Returns null when the element is missing or is not a GeoSite, so callers must check the
    /// result.
    /// </summary>
    internal unsafe global::GeoSite* getGeoSite() {
      global::AObject* element = (global::AObject*)getElement() ;
      // The runtime kind check guards the downcast that follows.
      if ( (IntPtr)element != IntPtr.Zero  && Module1.dtIsKindOf( element, Module1.getGeoSiteRuntimeClass()) )
        return (global::GeoSite*)element;
      return null;

    }

    /// <summary>
    ///  fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::GeoSite* getNativeObjectAsGeoSite()
    {
      return this.getGeoSite();
    }
    #endregion
  }
}
