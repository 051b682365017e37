/*
 * Wraps a native Text3dElem: getNativeObjectAsText3dElem returns getText3dElem, which takes the
 * element from the ElementProxy base and returns it only when dtIsKindOf matches the Text3dElem
 * runtime class, else null.
 */
namespace Autodesk.Revit.Proxy.DB
{
   class ModelTextProxy : ElementProxy
   {
      internal unsafe ModelTextProxy(global::Text3dElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe global::Text3dElem * getNativeObjectAsText3dElem()
      {
         return getText3dElem();
      }

      /// <summary>
      /// Returns null unless the element exists and is a Text3dElem.
      /// </summary>
      internal unsafe global::Text3dElem* getText3dElem()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getText3dElemRuntimeClass()))
            return (global::Text3dElem*)element;
         return null;
      }
   }        
}
