// 024: the run-energy-simulation dialog against the local analysis service stand-in, which this verb
// fills first through the service's own clients: projects (012), a run (024), utility bills.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GreenBuildingStudioWebServiceProxy;

namespace Example
{
    static partial class Program
    {
        [Verb("energy-simulation", "<cache folder> <run name> <project name> [projects] [bills] [seconds]: shows the dialog over that many projects on the service (the first named so, holding a run of that name and the bills); Continue is pressed after the seconds, if given")]
        static int EnergySimulation(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("energy-simulation needs a cache folder, a run name and a project name"); return 1; }
            // Projects default to 12 and bills to 3. A non-integer count makes int.Parse throw.
            int projects = args.Length > 3 ? int.Parse(args[3]) : 12, bills = args.Length > 4 ? int.Parse(args[4]) : 3;
            Directory.CreateDirectory(args[0]);
            // A page size of 5 means the default 12 projects cannot come back in one answer. The
            // dialog then has to use the service's page operations for the rest.
            using (var service = new AnalysisService.AnalysisService { PageSize = 5 })
            {
                // The user name serves as the access token for every call. The service keeps each
                // token's projects, runs and bills apart.
                string token = Environment.UserName, error = null;
                var create = new BasicHttpBinding_IGBS_oCreateProject { Url = service.Url };
                int id = 0, firstId = 0;
                // Counting down creates the project titled just by the project name last. On this
                // fresh service, 3 projects give "Name 3", "Name 2" and "Name" ids 1, 2 and 3. The
                // service lists projects newest first, so the last one heads the list.
                for (int i = projects; i >= 1; i--)
                {
                    bool specified = false;
                    string title = i == 1 ? args[2] : args[2] + " " + i.ToString(CultureInfo.InvariantCulture);
                    create.GBS_oCreateProject(token, title, "false", "1", "1", "45.5", "-122.7", "", "1", "2006", "0.1", "0.8", "en-US", ref error, ref id, ref specified);
                    // This is overwritten on each pass, so after the loop it holds the id of the
                    // last project created, the one with i == 1.
                    firstId = id;
                }
                // Bills are added straight to the service rather than through SOAP. They are named
                // "Bills 2010", "Bills 2011" and so on, all in the project named by the argument.
                for (int i = 1; i <= bills; i++)
                    service.AddUtilityBill(firstId, "Bills " + (2009 + i).ToString(CultureInfo.InvariantCulture));
                int runId = 0;
                // This is a WCF client from the dialog's own library, aimed at the same endpoint.
                // The run it creates holds a minimal gbXML. The run id it returns is not used
                // afterwards.
                new RunEnergySimulationLib.CEAService.GBS_oNewRunClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(service.Url))
                    .GBS_oNewRun(token, args[1], firstId, "<gbXML/>", ref runId);
                Console.WriteLine("service " + service.Url + ": " + projects + " projects, run " + args[1] + " and " + bills + " bills in project " + firstId);

                var run = new RunEnergySimulationLib.RunEnergySimulation(Path.GetFullPath(args[0]), service.Url, token, token, args[1], args[2], 1, 2006, 1, 1, 45.5, -122.7);
                if (args.Length > 5)
                {
                    // Seconds become whole milliseconds, so "2.5" gives 2500. This WinForms timer
                    // ticks on the UI thread while ShowDialog's message loop runs.
                    var timer = new Timer { Interval = (int)(double.Parse(args[5], CultureInfo.InvariantCulture) * 1000) };
                    // The timer stops first so it fires only once. Open forms are copied to an
                    // array because a click may close a form and change Application.OpenForms
                    // during the loop. A form without an accept button is skipped.
                    timer.Tick += (s, e) => { timer.Stop(); foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.AcceptButton?.PerformClick(); };
                    timer.Start();
                }
                int result = run.ShowDialog();
                Console.WriteLine("dialog: " + (DialogResult)result);
                // A null UtilityDataId prints as an empty text.
                Console.WriteLine("project " + run.ProjectId + " " + run.ProjectName + ", run " + run.RunName + ", weather " + run.WeatherId + "/" + run.WeatherYear
                    + ", at " + run.Latitude.ToString(CultureInfo.InvariantCulture) + " " + run.Longitude.ToString(CultureInfo.InvariantCulture)
                    + ", building type " + run.BuildingTypeId + ", schedule " + run.ScheduleId + ", utility data " + (run.UtilityDataId ?? ""));
                // This lists whatever cache files the dialog left in the cache folder.
                foreach (string file in Directory.GetFiles(args[0], "RunEnergySimulation.*.xml"))
                    Console.WriteLine("cache " + file);
            }
            return 0;
        }
    }
}
