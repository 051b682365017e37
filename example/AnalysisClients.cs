// 012: the analysis service's generated SOAP clients, pointed at the local service stand-in (or at a URL given).
using System;
using GreenBuildingStudioWebServiceProxy;

namespace Example
{
    static partial class Program
    {
        [Verb("analysis-clients", "<first title> <second title> <new title of the first> [service url]: creates two projects, reads them back, renames the first, reads a run's status and charts link")]
        static int AnalysisClients(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("analysis-clients needs two project titles and a new title"); return 1; }
            // With no URL given, a local AnalysisService is created, and its Url is used and
            // disposed at the end; with a URL, local is null, which using accepts.
            using (var local = args.Length > 3 ? null : new AnalysisService.AnalysisService())
            {
                // The user name serves as the token in every call, and the single error variable
                // is passed by ref to each of them.
                string url = args.Length > 3 ? args[3] : local.Url, token = Environment.UserName, error = null;
                Console.WriteLine("service " + url);
                var create = new BasicHttpBinding_IGBS_oCreateProject { Url = url };
                var invariants = new BasicHttpBinding_IGBS_oGetProjectInvariants { Url = url };
                int[] ids = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    bool specified = false;
                    // ids[i] receives the id of the project created from args[i].
                    create.GBS_oCreateProject(token, args[i], "false", "1", "1", "45.5", "-122.7", "", "1", "2006", "0.1", "0.8", "en-US", ref error, ref ids[i], ref specified);
                    Console.WriteLine("created " + args[i] + ": id " + ids[i] + (string.IsNullOrEmpty(error) ? "" : ", error: " + error));
                }
                foreach (int id in ids)
                {
                    string title = null, demo = null, building = null, schedule = null, lat = null, lon = null, weather = null, elec = null, fuel = null, culture = null;
                    bool found = false, specified = false;
                    // found tells whether the project was read; if it is false, the error text is
                    // printed instead.
                    invariants.GBS_oGetProjectInvariants(token, id.ToString(), ref title, ref demo, ref building, ref schedule, ref lat, ref lon, ref weather, ref elec, ref fuel, ref culture, ref error, "en-US", ref found, ref specified);
                    Console.WriteLine("project " + id + ": " + (found ? title + ", building type " + building + ", schedule " + schedule + ", at " + lat + " " + lon + ", weather " + weather : "error: " + error));
                }
                bool renamed = false, renamedSpecified = false;
                // Renames the first project created to the third argument.
                new BasicHttpBinding_IGBS_oRenameProject { Url = url }.GBS_oRenameProject(token, ids[0].ToString(), args[2], ref error, "en-US", ref renamed, ref renamedSpecified);
                Console.WriteLine("renamed project " + ids[0] + " to " + args[2] + ": " + (renamed ? "yes" : "no, " + error));

                // a run is made the way the energy-simulation library (024) sends one
                var binding = new System.ServiceModel.BasicHttpBinding();
                int runId = 0;
                // The return value is the error text; the new run id arrives through runId, and
                // the model sent is an empty gbXML element.
                string runError = new RunEnergySimulationLib.CEAService.GBS_oNewRunClient(binding, new System.ServiceModel.EndpointAddress(url)).GBS_oNewRun(token, "Run", ids[0], "<gbXML/>", ref runId);
                Console.WriteLine("run " + runId + (string.IsNullOrEmpty(runError) ? "" : ", error: " + runError));
                Console.WriteLine("status of run " + runId + ": " + new BasicHttpBinding_IGBS_oGetRunStatus { Url = url }.GBS_oGetRunStatus(token, runId.ToString(), "en-US"));
                string link = null;
                bool linked = false, linkedSpecified = false;
                // linked tells whether a charts link came back in link; otherwise the error is
                // printed.
                new BasicHttpBinding_IGBS_oGetChartsURL { Url = url }.GBS_oGetChartsURL(token, runId.ToString(), "en-US", "true", ref link, ref error, ref linked, ref linkedSpecified);
                Console.WriteLine("charts of run " + runId + ": " + (linked ? link : "error: " + error));
            }
            return 0;
        }
    }
}
