using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a SweptBlend element.
  /// </summary>
  internal partial class SweptBlendProxy : GenericFormProxy
  {
    #region Constructors
    /// <summary>
    /// Construct from native object.
    /// </summary>
    /// <param name="owned">
    /// False if the new proxy doesn't own the native object, i.e. the new object will not be deleted upon destruction; true otherwise.
    /// </param>
    internal unsafe SweptBlendProxy(global::SweptBlendElem* @object,
                                    [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((global::GenSweep*)@object, owned)
    {
    }       
    
    /// <summary>
    /// Construct from non-standard, for example it may be opened editable which should be disposed explicitly.
    ///</summary>
    internal unsafe SweptBlendProxy(global::SweptBlendElem* @object)
      : base((global::GenSweep*)@object)
    {
    }   
    /// <summary>
    /// Create a copy of an SweptBlend in the given document.
    /// </summary>
    /// <param name="doc">The document in which the copy needs to be created.</param>
    /// <param name="id">The id of the element to be copied.</param>
    internal unsafe SweptBlendProxy(global::ControlledDocAccess* doc, global::ElementId* id)
      : base( doc, id )
    {
    }
    #endregion

    #region Methods
    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::SweptBlendElem* getNativeObjectAsSweptBlendElem()
    {
      // Delegates to getSweptBlendElem, so it may return null just as that accessor can.
      return getSweptBlendElem();
    }
    #endregion

    /// <summary>
    /// Returns null unless the element exists and is a SweptBlendElem.
    /// </summary>
    internal unsafe global::SweptBlendElem* getSweptBlendElem()
    {
      global::AObject* element = (global::AObject*)getElement();
      if (element != null && Module1.dtIsKindOf(element, Module1.getSweptBlendElemRuntimeClass()))
        return (global::SweptBlendElem*)element;
      return null;
    }
  }
}
