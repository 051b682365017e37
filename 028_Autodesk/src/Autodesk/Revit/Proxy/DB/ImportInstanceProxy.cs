using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
//
///<summary> 
///Represents the wrapper of ImportInstance.
///</summary>
///
 class ImportInstanceProxy : InstanceProxy
{
   #region Constructors & Destructor
   //
   ///<summary> 
   ///The wrapper of unmanaged class ImportInstanceProxy.
   ///</summary>
   ///<param name="object"> The pointer to unmanaged object </param>
   ///<param name="owned"> 
   /// If true, the object is owned and deleted on disposition.
   /// If false, the caller is responsible to delete the object.
   /// </param>
   ///
   internal unsafe ImportInstanceProxy(global::ImportInstance* @object, bool owned)
      : base((global::Instance*)@object, owned)
   {
   }

   //
   ///<summary> 
   ///The wrapper of unmanaged class ImportInstanceProxy.
   ///</summary>
   ///<param name="object"> The pointer to unmanaged object </param>
   ///
   internal unsafe ImportInstanceProxy(global::ImportInstance* @object)
      : base((global::Instance*)@object)
   {
   }
   #endregion

   #region Class Member Methods
   //
   ///<summary> 
   ///Calls the native function which is wrapped by this proxy class.
   ///</summary>
   ///
   internal unsafe global::ImportInstance* getNativeObjectAsImportInstance()
   {
      // Returns the native pointer typed as ImportInstance. Only pointer constructors exist, with
      // no document-and-id form.
      return getImportInstance();
   }
   #endregion

   /// <summary>
   /// Returns null unless the element exists and is a ImportInstance.
   /// </summary>
   internal unsafe global::ImportInstance* getImportInstance()
   {
     global::AObject* element = (global::AObject*)getElement();
     if (element != null && Module1.dtIsKindOf(element, Module1.getImportInstanceRuntimeClass()))
       return (global::ImportInstance*)element;
     return null;
   }
}
}
