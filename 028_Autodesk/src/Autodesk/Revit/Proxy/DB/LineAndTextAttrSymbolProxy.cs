namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///Represents the wrapper of LineAndTextAttrSymbol.
   ///</summary>
   ///
   class LineAndTextAttrSymbolProxy : ElementTypeProxy
   {
      internal unsafe LineAndTextAttrSymbolProxy(global::LineAndTextAttrSymbol* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe LineAndTextAttrSymbolProxy(global::LineAndTextAttrSymbol* @object)
         : base(@object)
      {
      }

      internal unsafe LineAndTextAttrSymbolProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }

      #region Class Member Methods
      //
      ///<summary> 
      ///Calls the native function which is wrapped by this proxy class.
      ///</summary>
      ///
      internal unsafe global::LineAndTextAttrSymbol* getNativeObjectAsLineAndTextAttrSymbol()
      {
         // Returns the native pointer as the shared symbol type that grid and level types build
         // on.
         return getAttrSymbol();
      }
      #endregion

      /// <summary>
      /// Returns null unless the element exists and is a LineAndTextAttrSymbol.
      /// </summary>
      internal unsafe global::LineAndTextAttrSymbol* getAttrSymbol()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getLineAndTextAttrSymbolRuntimeClass()))
            return (global::LineAndTextAttrSymbol*)element;
         return null;
      }
   }
}
