using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a project location.
  /// </summary>
  internal class ProjectLocationProxy : InstanceProxy
  {
    #region Constructors
    /// <summary>
    /// The owned flag decides whether the base class deletes the native object.
    /// </summary>
    internal unsafe ProjectLocationProxy(global::GeoLocation* @object,
                                         [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::Instance*)@object, owned)
    {
    }  
    
    /// <summary>
    /// This constructor leaves ownership to the base constructor that takes only a pointer.
    /// </summary>
    internal unsafe ProjectLocationProxy(global::GeoLocation* @object)
      : base((global::Instance*)@object)
    {
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns null unless the element exists and its runtime class is GeoLocation.
    /// </summary>
    private unsafe global::GeoLocation* getGeoLocation() {
      global::AObject* element = (global::AObject*)getElement() ;
      // The null check comes first so that dtIsKindOf never receives a null element.
      if ( (IntPtr)element != IntPtr.Zero  && Module1.dtIsKindOf( element, Module1.getGeoLocationRuntimeClass()) )
        return (global::GeoLocation*)element;
      return null;
    }

    /// <summary>
    ///  fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::GeoLocation* getNativeObjectAsGeoLocation() 
    {
      return this.getGeoLocation();
    }
    #endregion
  }
}
