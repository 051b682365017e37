namespace Autodesk.Revit.Proxy.DB
{
   class ModelTextProxy : ElementProxy
   {
      internal unsafe global::Text3dElem * getNativeObjectAsText3dElem()
      {
         return getText3dElem();
      }
   }        
}
