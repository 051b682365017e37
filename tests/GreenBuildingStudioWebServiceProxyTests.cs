/*
 * Drives the Green Building Studio client proxies, each pointed at the Url of one AnalysisService.
 * It creates two projects, reads one back, renames the other, then submits a run and reads the
 * run's status and chart link. Last, it checks that a request from another user comes back as an
 * error.
 */
using System.ServiceModel;
using GreenBuildingStudioWebServiceProxy;
using Xunit;

namespace Tests
{
    public class GreenBuildingStudioWebServiceProxyTests
    {
        [Fact]
        public void TheClientsCreateReadAndRenameProjectsAndReadARunsStatusAndCharts()
        {
            // Disposing the service at the end of the using block ends it once the test is done.
            using (var service = new AnalysisService.AnalysisService())
            {
                // The same ref variables are shared by every call, so each call overwrites what
                // the one before it left.
                string error = null;
                int office = 0, school = 0;
                bool specified = false, ok = false;
                var create = new BasicHttpBinding_IGBS_oCreateProject { Url = service.Url };
                // Parameters are positional strings. The two projects are given different values,
                // so the read-back below can tell them apart.
                create.GBS_oCreateProject("tester", "Office", "false", "2", "3", "45.5", "-122.7", "", "4", "2006", "0.1", "0.8", "en-US", ref error, ref office, ref specified);
                create.GBS_oCreateProject("tester", "School", "false", "5", "6", "40", "-100", "", "7", "2007", "0.2", "0.9", "en-US", ref error, ref school, ref specified);
                Assert.True(specified);
                // Each create returns a new project id.
                Assert.NotEqual(office, school);

                string title = null, demo = null, building = null, schedule = null, lat = null, lon = null, weather = null, elec = null, fuel = null, culture = null;
                var invariants = new BasicHttpBinding_IGBS_oGetProjectInvariants { Url = service.Url };
                invariants.GBS_oGetProjectInvariants("tester", school.ToString(), ref title, ref demo, ref building, ref schedule, ref lat, ref lon, ref weather, ref elec, ref fuel, ref culture, ref error, "en-US", ref ok, ref specified);
                Assert.True(ok);
                // Compares chosen outputs with the School project's inputs, position by position:
                // title "School", building 5, schedule 6, latitude 40, longitude -100, weather 7
                // and fuel 0.9.
                Assert.Equal(new[] { "School", "5", "6", "40", "-100", "7", "0.9" }, new[] { title, building, schedule, lat, lon, weather, fuel });

                new BasicHttpBinding_IGBS_oRenameProject { Url = service.Url }.GBS_oRenameProject("tester", office.ToString(), "Office 2", ref error, "en-US", ref ok, ref specified);
                // Reading the office project again shows the new title, so the rename is stored,
                // not just acknowledged.
                invariants.GBS_oGetProjectInvariants("tester", office.ToString(), ref title, ref demo, ref building, ref schedule, ref lat, ref lon, ref weather, ref elec, ref fuel, ref culture, ref error, "en-US", ref ok, ref specified);
                Assert.Equal("Office 2", title);

                int run = 0;
                // A WCF client from a different library, bound with BasicHttpBinding to the same
                // Url. Its ref output is the new run's id.
                new RunEnergySimulationLib.CEAService.GBS_oNewRunClient(new BasicHttpBinding(), new EndpointAddress(service.Url)).GBS_oNewRun("tester", "Run", office, "<gbXML/>", ref run);
                Assert.Equal("Submitted", new BasicHttpBinding_IGBS_oGetRunStatus { Url = service.Url }.GBS_oGetRunStatus("tester", run.ToString(), "en-US"));
                string link = null;
                new BasicHttpBinding_IGBS_oGetChartsURL { Url = service.Url }.GBS_oGetChartsURL("tester", run.ToString(), "en-US", "true", ref link, ref error, ref ok, ref specified);
                Assert.True(ok);
                // The link contains a path that holds the run id.
                Assert.Contains("/charts/" + run, link);

                // the service's error answer comes back through errorInfo
                invariants.GBS_oGetProjectInvariants("someone else", school.ToString(), ref title, ref demo, ref building, ref schedule, ref lat, ref lon, ref weather, ref elec, ref fuel, ref culture, ref error, "en-US", ref ok, ref specified);
                // A request by a user who does not own the project gives ok false and a non-empty
                // error.
                Assert.False(ok);
                Assert.NotEmpty(error);
            }
        }
    }
}
