/*
 * Sketch proxy for a native Path3d: getNativeObjectAsPath3d returns getPath3d, which gives the
 * element from the SketchBaseProxy base as a Path3d only when it is non-null and dtIsKindOf
 * confirms the Path3d runtime class.
 */
namespace Autodesk.Revit.Proxy.DB
{
   class Path3dProxy : SketchBaseProxy
   {
      internal unsafe Path3dProxy(global::Path3d* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe global::Path3d * getNativeObjectAsPath3d()
      {
         return getPath3d();
      }

      /// <summary>
      /// Returns null unless the element exists and is a Path3d.
      /// </summary>
      internal unsafe global::Path3d* getPath3d()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getPath3dRuntimeClass()))
            return (global::Path3d*)element;
         return null;
      }
   }


}
