/*
 * On startup, adds the settings UI servers to the host's pressure-drop UI services of duct and
 * pipe fittings and accessories. Startup reports Failed when the host lacks one of the services.
 */
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace FittingAndAccessoryCalculationUIServers
{
  public class ServerApp : IExternalApplication
  {
    public Result OnShutdown(UIControlledApplication application)
    {
      return Result.Succeeded;
    }

    public Result OnStartup(UIControlledApplication application)
    {
      IExternalServer[] servers = { new SpecificCoefficientUIServer(), new SpecificLossUIServer(), new SpecificTableNameUIServer(), new SpecificAshraeTableUIServer() };
      foreach (IExternalServer server in servers)
      {
        ExternalService service = ExternalServiceRegistry.GetService(server.GetServiceId());
        if (service == null)
          return Result.Failed;

        service.AddServer(server);
      }
      return Result.Succeeded;
    }
  }
}
