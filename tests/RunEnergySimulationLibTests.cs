/*
 * Drives the energy-simulation dialog against the analysis service object created for each test
 * with a page size of two. The dialog is opened the way the host opens it, and its buttons are
 * pressed from a timer on the UI thread. Each test seeds projects, runs and utility bills through
 * the service's client classes, then checks the dialog's controls and the choices the simulation
 * object exposes afterwards. That includes the per-key cache file the dialog writes and later
 * reads when the service is gone. A temporary cache folder per test instance is removed in
 * Dispose, together with the service.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using GreenBuildingStudioWebServiceProxy;
using RunEnergySimulationLib;
using Xunit;

namespace Tests
{
    public class RunEnergySimulationLibTests : IDisposable
    {
        /// <summary>
        /// The cache file pattern in the first test includes this value.
        /// </summary>
        const string Token = "tester";
        readonly AnalysisService.AnalysisService service = new AnalysisService.AnalysisService { PageSize = 2 };
        readonly string cacheDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            service.Dispose();
            Directory.Delete(cacheDir, true);
        }

        /// <summary>
        /// Only the title and latitude vary between projects; the third test shows that a project
        /// with the same title at latitude 40 is not taken as a match for the simulation at 45.5.
        /// </summary>
        int CreateProject(string title, double latitude)
        {
            string error = null;
            int id = 0;
            bool specified = false;
            new BasicHttpBinding_IGBS_oCreateProject { Url = service.Url }.GBS_oCreateProject(Token, title, "false", "2", "3",
                latitude.ToString(CultureInfo.InvariantCulture), "-122.7", "", "4", "2006", "0.1", "0.8", "en-US", ref error, ref id, ref specified);
            return id;
        }

        void NewRun(int projectId, string title)
        {
            int id = 0;
            // Adds a run with an empty gbXML document to the project; the returned run id is not
            // needed.
            new RunEnergySimulationLib.CEAService.GBS_oNewRunClient(new BasicHttpBinding(), new EndpointAddress(service.Url)).GBS_oNewRun(Token, title, projectId, "<gbXML/>", ref id);
        }

        RunEnergySimulation Simulation(string accessKey)
        {
            // Weather 4, year 2006, building type 2, schedule 3 and location 45.5, -122.7, which
            // the first test reads back unchanged.
            return new RunEnergySimulation(cacheDir, service.Url, accessKey, "tester", "Run", "Office", 4, 2006, 2, 3, 45.5, -122.7);
        }

        // Shows the dialog as the host does; once its service calls are done, hands it to `look` and
        // presses Continue (or Cancel, where Continue is disabled).
        static int ShowAndPress(RunEnergySimulation simulation, Action<Form> look)
        {
            Exception failed = null;
            int quiet = 0, ticks = 0;
            // A WinForms timer ticks on the UI thread, so it can act while ShowDialog holds this
            // method in its modal loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<RunEnergySimulationDialog>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                // The dialog loads projects and runs on two background workers, read here by
                // reflection; acting while either is busy would see partly filled lists.
                bool busy = new[] { "CeaApiGetProjectListBackgroundWorker", "CeaApiListRunsBackgroundWorker" }.Any(name =>
                    ((BackgroundWorker)typeof(RunEnergySimulationDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).IsBusy);
                // Waits for three quiet ticks in a row (about 600 ms), or stops waiting after 150
                // ticks (about 30 s) and acts anyway.
                quiet = busy ? 0 : quiet + 1;
                if (quiet < 3 && ++ticks < 150) return;
                timer.Stop();
                // A failing assertion is caught and kept, then rethrown after ShowDialog returns;
                // the button is pressed regardless so the dialog closes.
                try { look(dialog); } catch (Exception x) { failed = x; }
                var continueButton = (Button)dialog.AcceptButton;
                (continueButton.Enabled ? continueButton : (Button)dialog.CancelButton).PerformClick();
            };
            timer.Start();
            int result = simulation.ShowDialog();
            timer.Dispose();
            if (failed != null) throw failed;
            return result;
        }

        static T Find<T>(Form dialog, string name) where T : Control
        {
            // Searches child controls recursively and requires exactly one control with that name.
            return (T)dialog.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ContinueOnTheMatchingProjectGivesItsChoicesAndTheNextDialogReadsThemFromTheCache()
        {
            // Four projects that do not match are created before the one that does.
            for (int i = 0; i < 4; i++)
                CreateProject("Other " + i, 40);
            int office = CreateProject("Office", 45.5);
            // Runs named Run and Run (1) already exist, so the new run should take Run (2).
            NewRun(office, "Run");
            NewRun(office, "Run (1)");
            service.AddUtilityBill(office, "Bills 2010");
            string[] projects = null, bills = null;
            var simulation = Simulation(Token);

            int result = ShowAndPress(simulation, dialog =>
            {
                Assert.True(Find<RadioButton>(dialog, "ExistingProjectRadioButton").Checked);
                projects = Find<ComboBox>(dialog, "ProjectNameComboBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                bills = Find<ComboBox>(dialog, "UtilityDataWeatherPeriodComboBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
            });

            // Continue returns OK and exposes the matched project, the next free run name and the
            // settings passed in, with the utility data id left as an empty GUID.
            Assert.Equal((int)DialogResult.OK, result);
            Assert.Equal(new[] { "Office", "Other 3", "Other 2", "Other 1", "Other 0" }, projects); // three pages of two
            // The added bill appears last among the bill choices.
            Assert.Equal("Bills 2010", bills.Last());
            Assert.Equal(office, simulation.ProjectId);
            Assert.Equal("Run (2)", simulation.RunName);
            Assert.Equal(new object[] { 4, 2006, 2, 3, 45.5, -122.7, Guid.Empty.ToString() },
                new object[] { simulation.WeatherId, simulation.WeatherYear, simulation.BuildingTypeId, simulation.ScheduleId, simulation.Latitude, simulation.Longitude, simulation.UtilityDataId });
            // One cache file is written for this key.
            Assert.Single(Directory.GetFiles(cacheDir, "RunEnergySimulation.tester.*.xml"));

            service.Dispose(); // the next dialog lists the cached projects without the service
            // A new simulation with the same key lists all five projects from the cache and still
            // finds the matching one.
            var next = Simulation(Token);
            Assert.Equal((int)DialogResult.OK, ShowAndPress(next, dialog =>
                Assert.Equal(5, Find<ComboBox>(dialog, "ProjectNameComboBox").Items.Count)));
            Assert.Equal(office, next.ProjectId);
        }

        [Fact]
        public void CancellingTheBillListKeepsTheBillChosenBefore()
        {
            int office = CreateProject("Office", 45.5);
            NewRun(office, "Run");
            // Eleven bills are added to the single project.
            for (int i = 0; i < 11; i++)
                service.AddUtilityBill(office, "Bills " + (2000 + i));
            var simulation = Simulation(Token);

            int result = ShowAndPress(simulation, dialog =>
            {
                var bills = Find<ComboBox>(dialog, "UtilityDataWeatherPeriodComboBox");
                // A second timer waits for the bill-list dialog, which the handler below opens
                // modally, and cancels it from the UI thread.
                var cancel = new Timer { Interval = 200 };
                cancel.Tick += (s, e) =>
                {
                    var list = Application.OpenForms.OfType<RunEnergySimulationSelectUtilityDataDialog>().FirstOrDefault();
                    if (list == null) return;
                    cancel.Stop();
                    Find<Button>(list, "CancelSelectUtilityDataButton").PerformClick();
                };
                cancel.Start();
                bills.SelectedIndex = 10; // "more...": opens the list of all bills, which is cancelled
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
                // private handler is invoked by reflection, as a user's choice would invoke it.
                typeof(RunEnergySimulationDialog).GetMethod("UtilityDataWeatherPeriodComboBox_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dialog, new object[] { bills, EventArgs.Empty });
                // Reached only after the handler returns, that is after the list has been
                // cancelled.
                cancel.Dispose();
            });

            Assert.Equal((int)DialogResult.OK, result);
            Assert.Equal(office, simulation.ProjectId);
            // After the cancel, the utility data id keeps the empty GUID it held before.
            Assert.Equal(Guid.Empty.ToString(), simulation.UtilityDataId);
        }

        [Fact]
        public void AProjectOfTheSameNameElsewhereLeavesANewProjectUnderAnUnusedName()
        {
            // The only Office project is at latitude 40, so the dialog picks a new project,
            // exposes id -1, and names it Office (1) to avoid the taken title.
            CreateProject("Office", 40);
            var simulation = Simulation(Token);

            Assert.Equal((int)DialogResult.OK, ShowAndPress(simulation, dialog =>
                Assert.True(Find<RadioButton>(dialog, "NewProjectRadioButton").Checked)));
            Assert.Equal(-1, simulation.ProjectId);
            Assert.Equal("Office (1)", simulation.ProjectName);
        }

        [Fact]
        public void AnErrorAnswerShowsTheWarningAndKeepsContinueDisabled()
        {
            CreateProject("Office", 45.5);
            bool warned = false, existing = true, canContinue = true;
            var simulation = Simulation(""); // no access key: the service answers with errorInfo

            int result = ShowAndPress(simulation, dialog =>
            {
                // Read inside the tick: the warning image is set, the existing-project choice is
                // disabled, and Continue is disabled, so the helper presses Cancel.
                warned = Find<PictureBox>(dialog, "WarningImageButton").Image != null;
                existing = Find<RadioButton>(dialog, "ExistingProjectRadioButton").Enabled;
                canContinue = dialog.AcceptButton is Button b && b.Enabled;
            });

            Assert.True(warned);
            Assert.False(existing);
            Assert.False(canContinue);
            Assert.Equal((int)DialogResult.Cancel, result);
            // An error answer leaves no cache file behind.
            Assert.Empty(Directory.GetFiles(cacheDir));
        }

        [Fact]
        public void TheGlyphSetOfTheNameFontDropsWhatTheFontCannotDraw()
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                // The glyph set built from the font has at least one range, and RemoveAbsent drops
                // the control character and U+FFFF from the text both with and without the fast
                // lookup.
                var glyphs = new FontLibrary.FontGlyphSet(font);
                Assert.True(glyphs.RangeCount > 0);
                Assert.Equal("Run 1", glyphs.RemoveAbsent("Run\u0001 1\uFFFF"));
                glyphs.IsFastContains = true;
                Assert.Equal("Run 1", glyphs.RemoveAbsent("Run\u0001 1\uFFFF"));
            }
        }
    }
}
