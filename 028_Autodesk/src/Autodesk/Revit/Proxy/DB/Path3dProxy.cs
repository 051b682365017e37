namespace Autodesk.Revit.Proxy.DB
{
   class Path3dProxy : SketchBaseProxy
   {
      /// <summary>
      /// Returns the native pointer typed as Path3d.
      /// </summary>
      internal unsafe global::Path3d * getNativeObjectAsPath3d()
      {
         return getPath3d();
      }
   }


}
