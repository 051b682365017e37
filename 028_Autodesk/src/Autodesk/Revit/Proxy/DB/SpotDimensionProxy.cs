using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a SpotDimension
  /// </summary>
  internal class SpotDimensionProxy : DimensionProxy
  {
    #region Constructors
    /// <summary>
    /// The owned flag decides whether the base class deletes the native object.
    /// </summary>
    internal unsafe SpotDimensionProxy(global::SpotElevation* @object,
                                       [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::Dimension*)@object, owned)
    {
    }  
    
    /// <summary>
    /// This constructor leaves ownership to the base constructor that takes only a pointer.
    /// </summary>
    internal unsafe SpotDimensionProxy(global::SpotElevation* @object)
      : base((global::Dimension*)@object)
    {
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns null unless the element exists and is a SpotElevation.
    /// </summary>
    internal unsafe global::SpotElevation* getSpotDimension() {
      global::AObject* element = (global::AObject*)getElement() ;
      // The runtime kind check makes the downcast below valid.
      if ( (IntPtr)element != IntPtr.Zero  && Module1.dtIsKindOf( element, Module1.getSpotElevationRuntimeClass()) )
        return (global::SpotElevation*)element;
      return null;
    }

    /// <summary>
    ///  fully typed (as opposed to AObject) version of getNativeObject(), utilized to return "this" object within an owning object
    /// </summary>
    /// <usage>utilized by EDITOR only</usage>
    /// <returns>native object ptr</returns>
    internal unsafe global::SpotElevation* getNativeObjectAsSpotElevation() 
    {
      // Null is passed through to callers when the kind check fails.
      return this.getSpotDimension();
    }
    #endregion
  }
}
