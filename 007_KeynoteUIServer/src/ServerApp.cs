using Autodesk.Revit.UI;
using Autodesk.Revit.DB.ExternalService;

namespace KeynoteUIServer
{
   /// <summary>
   /// The application used for the sample of customer's external UI server.
   /// </summary>
   public class ServerApp : IExternalApplication
   {
      public Result OnStartup(UIControlledApplication application)
      {
         // Registers the server for Revit builtIn DB
         ExternalService service = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalResourceUIService);
         if (service == null)
            return Result.Succeeded;

         // Add the Revit builtIn DB server to the service
         IExternalResourceUIServer server = new KeynoteUIServer();
         service.AddServer(server);

         return Result.Succeeded;
      }

      public Result OnShutdown(UIControlledApplication application)
      {
         return Result.Succeeded;
      }
   }
}
