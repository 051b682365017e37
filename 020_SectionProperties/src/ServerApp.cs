/*
 * On startup, creates the section shape server, adds it to the structural sections service and
 * makes it the active server. Startup reports Failed when that service is not a single-server
 * service. Shutdown does nothing.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace SectionProperties
{
    public class ServerApp : IExternalApplication
    {
        /// <summary>
        /// Holds the server instance that was registered with the service.
        /// </summary>
        SectionPropertiesServer _sectionTypeServer = null;

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application)
        {
            _sectionTypeServer = new SectionPropertiesServer();
            var service = ExternalServiceRegistry.GetService(_sectionTypeServer.GetServiceId())
                as SingleServerService;
            if (service != null)
            {
                service.AddServer(_sectionTypeServer);
                service.SetActiveServer(_sectionTypeServer.GetServerId());
                return Result.Succeeded;
            }

            return Result.Failed;
        }
    }
}
