namespace Autodesk.Revit.Proxy.DB
{
   class ProjectInfoProxy : ElementProxy
   {
      internal unsafe global::ProjectInfo * getNativeObjectAsProjectInfo()
      {
         // Returns the native pointer typed as ProjectInfo.
         return getProjectInfo();
      }
   }
}
