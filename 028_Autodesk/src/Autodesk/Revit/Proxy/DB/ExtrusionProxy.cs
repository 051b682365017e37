namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///Represents the wrapper of Extrusion.
   ///</summary>
   ///
   class ExtrusionProxy : GenericFormProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ExtrusionProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ExtrusionProxy(global::ExtrusionElem* @object, bool owned)
         : base((global::GenSweep*)@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ExtrusionProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ExtrusionProxy(global::ExtrusionElem* @object)
         : base((global::GenSweep*)@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ExtrusionProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ExtrusionProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion

      #region Class Member Methods
      //
      ///<summary> 
      ///Calls the native function which is wrapped by this proxy class.
      ///</summary>
      ///
      internal unsafe global::ExtrusionElem* getNativeObjectAsExtrusionElem()
      {
         // Returns the native pointer typed as ExtrusionElem. The constructors pass it up as
         // GenSweep.
         return getExtrusionElem();
      }
      #endregion

      /// <summary>
      /// Returns null unless the element exists and is a ExtrusionElem.
      /// </summary>
      internal unsafe global::ExtrusionElem* getExtrusionElem()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getExtrusionElemRuntimeClass()))
            return (global::ExtrusionElem*)element;
         return null;
      }
   }
}
