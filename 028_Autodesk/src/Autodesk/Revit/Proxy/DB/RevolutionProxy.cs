using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A class represent a revolved element, such as a cone.
  /// </summary>
  internal partial class RevolutionProxy : GenericFormProxy
  {
    #region Constructors
    /// <summary>
    /// Construct from native object.
    /// </summary>
    /// <param name="owned">
    /// False if the new proxy doesn't own the native object, i.e. the new object will not be deleted upon destruction; true otherwise.
    /// </param>
    internal unsafe RevolutionProxy(global::RevolutionElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
       : base((global::GenSweep*)@object, owned)
    {
    }

    /// <summary>
    /// Construct from non-standard, for example it may be opened editable which should be disposed explicitly.
    ///</summary>
    internal unsafe RevolutionProxy (global::RevolutionElem* @object)
      : base((global::GenSweep*)@object)
    {
    }

    /// <summary>
    /// Create a copy of an Revolution in the given document.
    /// </summary>
    /// <param name="doc">The document in which the copy needs to be created.</param>
    /// <param name="id">The id of the element to be copied.</param>
    internal unsafe RevolutionProxy (global::ControlledDocAccess* doc, global::ElementId* id)
      : base( doc, id )
    {
    }
    #endregion

    /// <summary>
    /// internal cast utility-to be called by revit API where the native stack needs an editable object.
    /// </summary>
    internal unsafe global::RevolutionElem* getNativeObjectAsRevolutionElem()
    {
      return getRevolutionElem();
    }

    /// <summary>
    /// Returns null unless the element exists and is a RevolutionElem.
    /// </summary>
    internal unsafe global::RevolutionElem* getRevolutionElem()
    {
      global::AObject* element = (global::AObject*)getElement();
      if (element != null && Module1.dtIsKindOf(element, Module1.getRevolutionElemRuntimeClass()))
        return (global::RevolutionElem*)element;
      return null;
    }
  }
}
