// Stand-in for the energy-analysis web service that parts 012 and 024 call: one SOAP 1.1 endpoint on
// 127.0.0.1 (namespace http://tempuri.org/, action http://tempuri.org/I<operation>/<operation>) that
// keeps the projects, runs and utility bills it is given, per access token, and hands them back.
// Utility bills are entered on the service's own site, not through SOAP: AddUtilityBill does that.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace AnalysisService
{
    public class AnalysisService : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        class Project
        {
            public int Id;
            public string Owner, Title, Demo, ProjLicense, ElecCost, FuelCost, Culture, HvacId;
            public int BuildingTypeId, ScheduleId, WeatherId, WeatherYear;
            public double Latitude, Longitude;
        }

        class Run
        {
            public int Id, ProjectId;
            public string Title, User, Status, GbXml;
            public DateTime Added;
            public Guid UtilityBillId;
        }

        class Bill
        {
            public Guid Id;
            public int ProjectId;
            public string Name;
        }

        readonly object state = new object();
        readonly List<Project> projects = new List<Project>();
        readonly List<Run> runs = new List<Run>();
        readonly List<Bill> bills = new List<Bill>();
        readonly HttpListener listener = new HttpListener();
        int nextProjectId = 1, nextRunId = 1;

        /// <summary>Projects or bills in one answer; the rest come through the page operations.</summary>
        public int PageSize { get; set; } = 10;

        /// <summary>The endpoint address the clients are pointed at.</summary>
        public string Url { get; }

        public AnalysisService(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Url = "http://127.0.0.1:" + port + "/gbs/cea_api_soap/Service.svc";
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        public Guid AddUtilityBill(int projectId, string name)
        {
            lock (state)
            {
                var bill = new Bill { Id = Guid.NewGuid(), ProjectId = projectId, Name = name };
                bills.Add(bill);
                return bill.Id;
            }
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            XElement body;
            int status = 200;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string operation = call.Name.LocalName;
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (call.Name.Namespace != Tempuri || action != "http://tempuri.org/I" + operation + "/" + operation)
                    throw new InvalidOperationException("No operation " + operation + " for action " + action);
                var args = call.Elements().ToDictionary(e => e.Name.LocalName, e => (string)e.Attribute(Xsi + "nil") == "true" ? null : e.Value);
                var results = new List<KeyValuePair<string, object>>();
                lock (state)
                    Perform(operation, args, results);
                body = new XElement(Tempuri + (operation + "Response"),
                    results.Select(r => new XElement(Tempuri + r.Key, r.Value is bool b ? (b ? "true" : "false") : Convert.ToString(r.Value, CultureInfo.InvariantCulture))));
            }
            catch (Exception e)
            {
                status = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName), new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Carries out one operation; results are written in the order the service's contract gives them.</summary>
        void Perform(string operation, Dictionary<string, string> args, List<KeyValuePair<string, object>> results)
        {
            string error = "";
            object result = null;
            string token = Arg(args, "accessToken");
            Action<string, object> put = (name, value) => results.Add(new KeyValuePair<string, object>(name, value));
            if (string.IsNullOrEmpty(token))
                error = "Access denied: no access token was given.";
            else
                switch (operation)
                {
                    case "GBS_oCreateProject":
                        result = -1;
                        var created = new Project { Owner = token, Title = Arg(args, "Title"), Demo = Arg(args, "Demo"), ProjLicense = Arg(args, "ProjLicense"),
                            ElecCost = Arg(args, "ElecCost"), FuelCost = Arg(args, "FuelCost"), Culture = Arg(args, "CultureInfo") };
                        if (string.IsNullOrWhiteSpace(created.Title))
                            error = "A project needs a title.";
                        else if (OwnProjects(token).Any(p => string.Equals(p.Title, created.Title.Trim(), StringComparison.OrdinalIgnoreCase)))
                            error = "A project named " + created.Title.Trim() + " exists already.";
                        else if (!Number(args, "BuildingTypeID", out created.BuildingTypeId) || !Number(args, "ScheduleID", out created.ScheduleId)
                            || !Number(args, "WeatherID", out created.WeatherId) || !Number(args, "WeatherYear", out created.WeatherYear)
                            || !Coordinate(args, "Latitude", 90, out created.Latitude) || !Coordinate(args, "Longitude", 180, out created.Longitude))
                            error = "The building type, schedule, weather station, weather year, latitude and longitude must be numbers in range.";
                        else
                        {
                            created.Title = created.Title.Trim();
                            created.Id = nextProjectId++;
                            projects.Add(created);
                            result = created.Id;
                        }
                        put("GBS_oCreateProjectResult", result);
                        break;
                    case "GBS_oGetProjectInvariants":
                        var p = FindProject(token, Arg(args, "ProjectID"), ref error);
                        put("GBS_oGetProjectInvariantsResult", p != null);
                        put("Title", p?.Title);
                        put("Demo", p?.Demo);
                        put("BuildingTypeIDg", p?.BuildingTypeId);
                        put("ScheduleID", p?.ScheduleId);
                        put("Latitude", p?.Latitude);
                        put("Longitude", p?.Longitude);
                        put("WeatherID", p?.WeatherId);
                        put("ElecCost", p?.ElecCost);
                        put("FuelCost", p?.FuelCost);
                        put("CultureInfo", p?.Culture);
                        break;
                    case "GBS_oRenameProject":
                        p = FindProject(token, Arg(args, "ProjectID"), ref error);
                        string title = (Arg(args, "NewTitle") ?? "").Trim();
                        if (p != null && title.Length == 0)
                            error = "A project needs a title.";
                        else if (p != null && OwnProjects(token).Any(o => o != p && string.Equals(o.Title, title, StringComparison.OrdinalIgnoreCase)))
                            error = "A project named " + title + " exists already.";
                        else if (p != null)
                            p.Title = title;
                        put("GBS_oRenameProjectResult", error.Length == 0);
                        break;
                    case "GBS_oUpdateProjectHVACSystemByID":
                        p = FindProject(token, Arg(args, "ProjectID"), ref error);
                        if (p != null)
                            p.HvacId = Arg(args, "HVACID");
                        put("GBS_oUpdateProjectHVACSystemByIDResult", p != null);
                        break;
                    case "GBS_oNewRun":
                    case "GBS_oNewRunWithUtilityData":
                        p = FindProject(token, Arg(args, "projectId"), ref error);
                        var run = new Run { ProjectId = p?.Id ?? -1, Title = (Arg(args, "title") ?? "").Trim(), User = token, Status = "Submitted", Added = DateTime.UtcNow, GbXml = Arg(args, "zegbXML") };
                        string billId = Arg(args, "utilityBillId");
                        if (p != null && run.Title.Length == 0)
                            error = "A run needs a title.";
                        else if (p != null && !string.IsNullOrEmpty(billId) && !bills.Any(b => b.ProjectId == p.Id && b.Id.ToString() == billId))
                            error = "Project " + p.Id + " has no utility bill " + billId + ".";
                        else if (p != null)
                        {
                            run.Id = nextRunId++;
                            run.UtilityBillId = string.IsNullOrEmpty(billId) ? Guid.Empty : new Guid(billId);
                            runs.Add(run);
                        }
                        put(operation + "Result", error);
                        put(operation == "GBS_oNewRun" ? "runID" : "runId", error.Length == 0 ? run.Id : 0);
                        return;
                    case "GBS_oListRuns":
                        p = FindProject(token, Arg(args, "projectId"), ref error);
                        put("GBS_oListRunsResult", new XElement("EAM", runs.Where(r => p != null && r.ProjectId == p.Id).Select(r => new XElement("Run",
                            new XAttribute("id", r.Id), new XAttribute("title", r.Title), new XAttribute("dateadded", r.Added.ToString("s", CultureInfo.InvariantCulture)),
                            new XAttribute("user", r.User), new XAttribute("status", r.Status)))).ToString());
                        return;
                    case "GBS_oRenameRun":
                    case "GBS_oGetRunStatus":
                    case "GBS_oGetChartsURL":
                        run = runs.FirstOrDefault(r => r.Id.ToString(CultureInfo.InvariantCulture) == Arg(args, "RunID") && r.User == token);
                        if (run == null)
                            error = "No run " + Arg(args, "RunID") + " for this access token.";
                        else if (operation == "GBS_oRenameRun")
                        {
                            if ((Arg(args, "NewTitle") ?? "").Trim().Length == 0)
                                error = "A run needs a title.";
                            else
                                run.Title = Arg(args, "NewTitle").Trim();
                        }
                        if (operation == "GBS_oGetRunStatus")
                        {
                            put("GBS_oGetRunStatusResult", run == null ? error : run.Status);
                            return;
                        }
                        put(operation + "Result", error.Length == 0);
                        if (operation == "GBS_oGetChartsURL")
                            put("urlReturn", run == null ? "" : Url.Substring(0, Url.IndexOf('/', "http://".Length)) + "/charts/" + run.Id
                                + "?culture=" + Uri.EscapeDataString(Arg(args, "cultureInfo") ?? "") + "&si=" + Uri.EscapeDataString(Arg(args, "isSIUnitType") ?? ""));
                        break;
                    case "GBS_oGetRunEnergySimulationDialog":
                        var own = OwnProjects(token).ToList();
                        var lastRun = runs.Where(r => r.User == token).OrderByDescending(r => r.Id).FirstOrDefault();
                        result = new XElement("RunEnergySimulationDialogXml", new XAttribute("utc", DateTime.UtcNow.Ticks), new XAttribute("culture", Arg(args, "culture") ?? ""),
                            ProjectsPage(own, 0, lastRun?.ProjectId ?? -1)).ToString();
                        break;
                    case "GBS_oGetRunEnergySimulationDialogExistingProjectsPage":
                        result = ProjectsPage(OwnProjects(token).ToList(), int.Parse(Arg(args, "nToSkip"), CultureInfo.InvariantCulture), -1).ToString();
                        break;
                    case "GBS_oGetRunEnergySimulationDialogUtilityDataPage":
                        p = FindProject(token, Arg(args, "projectId"), ref error);
                        result = p == null ? "" : BillsPage(p, int.Parse(Arg(args, "nToSkip"), CultureInfo.InvariantCulture)).ToString();
                        break;
                    default:
                        throw new InvalidOperationException("The analysis service stand-in has no operation " + operation + ".");
                }
            if (operation.StartsWith("GBS_oGetRunEnergySimulationDialog", StringComparison.Ordinal))
                put(operation + "Result", result ?? "");
            put("errorInfo", error);
        }

        IEnumerable<Project> OwnProjects(string token)
        {
            // newest first, as a person's project list reads
            return projects.Where(p => p.Owner == token).OrderByDescending(p => p.Id);
        }

        Project FindProject(string token, string id, ref string error)
        {
            Project found = OwnProjects(token).FirstOrDefault(p => p.Id.ToString(CultureInfo.InvariantCulture) == (id ?? "").Trim());
            if (found == null)
                error = "No project " + id + " for this access token.";
            return found;
        }

        XElement ProjectsPage(List<Project> own, int skip, int lastUsedProjectId)
        {
            return new XElement("ExistingProjects", new XAttribute("Count", own.Count), new XAttribute("LastUsedProjectId", lastUsedProjectId),
                own.Skip(skip).Take(PageSize).Select((p, i) => new XElement("Project", new XAttribute("Index", skip + i), new XAttribute("Id", p.Id),
                    new XElement("Title", p.Title),
                    new XElement("Location", new XAttribute("Latitude", p.Latitude.ToString("R", CultureInfo.InvariantCulture)), new XAttribute("Longitude", p.Longitude.ToString("R", CultureInfo.InvariantCulture))),
                    new XElement("WeatherStation", new XAttribute("Id", p.WeatherId), new XAttribute("DataYear", p.WeatherYear)),
                    new XElement("BuildingType", new XAttribute("Id", p.BuildingTypeId), p.BuildingTypeId),
                    new XElement("Schedule", new XAttribute("Id", p.ScheduleId), p.ScheduleId),
                    BillsPage(p, 0))));
        }

        XElement BillsPage(Project p, int skip)
        {
            var own = bills.Where(b => b.ProjectId == p.Id).ToList();
            var lastUsed = runs.Where(r => r.ProjectId == p.Id && r.UtilityBillId != Guid.Empty).OrderByDescending(r => r.Id).FirstOrDefault();
            return new XElement("UtilityData", new XAttribute("Count", own.Count), new XAttribute("LastUsedBillId", lastUsed?.UtilityBillId ?? Guid.Empty),
                own.Skip(skip).Take(PageSize).Select((b, i) => new XElement("Bill", new XAttribute("Index", skip + i), new XAttribute("Id", b.Id), new XElement("Name", b.Name))));
        }

        static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : null;
        }

        static bool Number(Dictionary<string, string> args, string name, out int value)
        {
            return int.TryParse(Arg(args, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        static bool Coordinate(Dictionary<string, string> args, string name, double limit, out double value)
        {
            return double.TryParse(Arg(args, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && Math.Abs(value) <= limit;
        }
    }
}
