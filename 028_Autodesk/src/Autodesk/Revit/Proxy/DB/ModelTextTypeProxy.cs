/*
 * Type proxy over a native Text3dAttrSymbol, built on ElementTypeProxy:
 * getNativeObjectAsText3dAttrSymbol returns getText3dAttrSymbol, which yields the base element
 * cast to Text3dAttrSymbol only when it exists and dtIsKindOf confirms that runtime class,
 * otherwise null.
 */
namespace Autodesk.Revit.Proxy.DB
{
   // ModelTextTypeProxy
   class ModelTextTypeProxy : ElementTypeProxy
   {
      internal unsafe ModelTextTypeProxy(global::Text3dAttrSymbol* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe global::Text3dAttrSymbol * getNativeObjectAsText3dAttrSymbol()
      {
         return getText3dAttrSymbol();
      }

      /// <summary>
      /// Returns null unless the element exists and is a Text3dAttrSymbol.
      /// </summary>
      internal unsafe global::Text3dAttrSymbol* getText3dAttrSymbol()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getText3dAttrSymbolRuntimeClass()))
            return (global::Text3dAttrSymbol*)element;
         return null;
      }
   }
}
