/*
 * Proxy for a native ProjectInfo element: getNativeObjectAsProjectInfo returns getProjectInfo,
 * which gives the base element cast to ProjectInfo when it exists and dtIsKindOf confirms the
 * ProjectInfo runtime class, and null otherwise.
 */
namespace Autodesk.Revit.Proxy.DB
{
   class ProjectInfoProxy : ElementProxy
   {
      internal unsafe ProjectInfoProxy(global::ProjectInfo* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe global::ProjectInfo * getNativeObjectAsProjectInfo()
      {
         return getProjectInfo();
      }

      /// <summary>
      /// Returns null unless the element exists and is a ProjectInfo.
      /// </summary>
      internal unsafe global::ProjectInfo* getProjectInfo()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getProjectInfoRuntimeClass()))
            return (global::ProjectInfo*)element;
         return null;
      }
   }
}
