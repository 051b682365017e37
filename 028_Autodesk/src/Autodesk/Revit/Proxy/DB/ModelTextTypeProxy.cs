namespace Autodesk.Revit.Proxy.DB
{
   // ModelTextTypeProxy
   class ModelTextTypeProxy : ElementTypeProxy
   {
      internal unsafe global::Text3dAttrSymbol * getNativeObjectAsText3dAttrSymbol()
      {
         return getText3dAttrSymbol();
      }
   }
}
