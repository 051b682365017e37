using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.ExternalService;

namespace MemberForcesUI
{
    public class ServerApp : IExternalApplication
    {
        MemberForcesServer _MemberForcesServer;

        /// <summary>
        /// Shutdown the Application
        /// </summary>
        /// <param name="application">Controlled application to be shutdown</param>
        /// <returns>Indicates if the shutdown succeeded</returns>
        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Start Up the Application
        /// </summary>
        /// <returns>Indicates if the start up succeeded</returns>
        public Result OnStartup(UIControlledApplication application)
        {
            // Register the member forces server.
            _MemberForcesServer = new MemberForcesServer();
            SingleServerService service
               = ExternalServiceRegistry.GetService(_MemberForcesServer.GetServiceId()) as SingleServerService;
            if (null != service)
            {
                // Register the server.
                service.AddServer(_MemberForcesServer);

                // Set active server to itself.
                service.SetActiveServer(_MemberForcesServer.GetServerId());

                return Result.Succeeded;
            }

            return Result.Failed;
        }
    }
}
