/*
 * Tests for the duct and pipe fitting and accessory settings dialogs, opened through the managed
 * wrappers of the UI services. The constructor registers the services, a duct calculation server
 * and the wrapper creators, then starts the UI server app. It runs for every test, because xUnit
 * builds a new instance of the class for each one. Wrapper picks a UI server by name and wraps it.
 * Duct builds the dialog's data from entities and hands it to Play. Each test then checks what the
 * dialog showed and what it wrote back into the entities it was given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.Proxy.UI.Mechanical;
using Autodesk.Revit.Proxy.UI.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Mechanical;
using Autodesk.Revit.UI.Plumbing;
using FittingAndAccessoryCalculationManaged;
using Xunit;

namespace Tests
{
    // 011's settings dialogs, shown by its UI servers as the host calls them through 005's wrappers;
    // each test plays the user: one step per timer tick on the open dialog, then Cancel if still open.
    public class FittingAndAccessoryTests
    {
        /// <summary>
        /// A duct pressure drop server whose description the Table Name test expects to see in the
        /// dialog's description box.
        /// </summary>
        class TableServer : IDuctFittingAndAccessoryPressureDropServer
        {
            /// <summary>
            /// A fixed id, so the server is the same one every time it is looked up.
            /// </summary>
            public Guid GetServerId() { return new Guid("3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d13"); }
            public ExternalServiceId GetServiceId() { return ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropService; }
            public string GetName() { return "Table"; }
            public string GetVendorId() { return "HOST"; }
            public string GetDescription() { return "Loss from a table"; }
        }

        public FittingAndAccessoryTests()
        {
            // The calculation service gets TableServer as its server, which gives the Table Name
            // dialog a server description to show.
            ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropService)).AddServer(new TableServer());
            // The UI services start without servers. The servers that Wrapper later looks up by
            // name are not added here.
            ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService));
            ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropUIService));
            // Must run before any call to Wrapper, which asks MapOfManagedWrapperCreators to wrap
            // a server by its interface type.
            IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator.create();
            IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator.create();
            // Any result other than Succeeded fails the constructor, so every test fails with it.
            Assert.Equal(Result.Succeeded, new FittingAndAccessoryCalculationUIServers.ServerApp().OnStartup(new UIControlledApplication()));
        }

        /// <summary>
        /// Single throws if no server, or more than one, has the name, so a misspelled name fails
        /// at once.
        /// </summary>
        static T Wrapper<T>(ExternalServiceId service, Type serverInterface, string serverName)
        {
            var server = ExternalServiceRegistry.GetService(service).Servers.Single(s => s.GetName() == serverName);
            return (T)MapOfManagedWrapperCreators.createManagedWrapper(serverInterface, server);
        }

        /// <summary>
        /// The entities stay owned by the caller. The dialog writes into the same objects, so a
        /// test reads its results straight from the list it passed in.
        /// </summary>
        static bool Duct(string serverName, Units units, List<Entity> entities, params Action<Form>[] steps)
        {
            var wrapper = Wrapper<IDuctFittingAndAccessoryPressureDropUIServerBase>(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService, typeof(IDuctFittingAndAccessoryPressureDropUIServer), serverName);
            var data = new DuctFittingAndAccessoryPressureDropUIDataProxy { Units = units, Items = entities.Select(e => new DuctFittingAndAccessoryPressureDropUIDataItem(e)).ToList() };
            return Play(() => wrapper.ShowSettings(data), steps);
        }

        /// <summary>
        /// A WinForms Timer only ticks while a message loop runs on this thread. So the steps only
        /// run while show() is pumping the dialog's loop, and show() is expected to block until the
        /// dialog closes.
        /// </summary>
        static bool Play(Func<bool> show, Action<Form>[] steps)
        {
            // Shared with the tick handler through the closure, so it advances by one step per
            // tick.
            int step = 0;
            // A step's exception is caught here instead of escaping into the dialog's message
            // loop, and it is thrown again after show() returns.
            Exception failed = null;
            bool shown;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Takes the form opened last. Ticks that come before the dialog appears do
                    // nothing.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (form == null) return;
                    try
                    {
                        // Runs one step and returns, so the dialog stays open for the next tick.
                        // Once the steps run out or one of them has thrown, the handler falls
                        // through to Cancel. If a step's Ok closes the dialog, the steps after it
                        // never run.
                        if (step < steps.Length && failed == null) { steps[step++](form); return; }
                    }
                    catch (Exception ex) { failed = ex; }
                    // The timer stops before Cancel is clicked, so no later tick acts on a form
                    // that is closing.
                    timer.Stop();
                    ((Button)form.CancelButton).PerformClick();
                };
                timer.Start();
                // Leaving the using block after show() returns disposes the timer.
                shown = show();
            }
            // A failed step is thrown here even if the dialog itself returned normally, so the
            // test fails with the step's own assertion.
            if (failed != null) throw failed;
            return shown;
        }

        /// <summary>
        /// The search goes through nested controls, and Single requires exactly one control with
        /// the name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }
        /// <summary>
        /// Clicks the form's AcceptButton, as a user pressing OK would.
        /// </summary>
        static void Ok(Form form) { ((Button)form.AcceptButton).PerformClick(); }

        /// <summary>
        /// Builds an entity that holds one field, which is the per-item setting the dialogs read
        /// and write.
        /// </summary>
        static Entity Settings(string field, object value)
        {
            var entity = new Entity();
            entity.Set(field, value);
            return entity;
        }

        [Fact]
        public void Coefficient_ShownFromTheData_NumberWrittenBack_TextRefused()
        {
            // The pipe wrapper is looked up the same way Duct does it for ducts.
            var wrapper = Wrapper<IPipeFittingAndAccessoryPressureDropUIServerBase>(ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropUIService, typeof(IPipeFittingAndAccessoryPressureDropUIServer), "Specific Coefficient");
            // Two items with different coefficients. The first step expects the combo box to show
            // the first one, 0.5.
            var items = new[] { 0.5, 0.75 }.Select(c => new PipeFittingAndAccessoryPressureDropUIDataItem(Settings("Coefficient", c))).ToList();
            var data = new PipeFittingAndAccessoryPressureDropUIDataProxy { Units = new Units(), Items = items };
            // Set by the second step. If the form is still visible after Ok with "abc", the text
            // was refused and the dialog stayed open.
            bool refused = false;
            // The values are written with the current culture's ToString, so the test does not
            // depend on the decimal separator.
            Assert.True(Play(() => wrapper.ShowSettings(data), new Action<Form>[]
            {
                form => { Assert.Equal(0.5.ToString(), Find<ComboBox>(form, "cmbCoefficient").Text); Find<ComboBox>(form, "cmbCoefficient").Text = "abc"; Ok(form); },
                form => { refused = form.Visible; Find<ComboBox>(form, "cmbCoefficient").Text = 1.5.ToString(); Ok(form); },
            }));
            Assert.True(refused);
            // Both items end up at 1.5, so the one value typed in is written to every item, not
            // only the first.
            Assert.All(items, item => Assert.Equal(1.5, item.GetEntity().Get<double>("Coefficient")));
        }

        [Fact]
        public void Loss_ReadInTheDocumentsUnits_WithOrWithoutSymbol()
        {
            var units = new Units();
            // Formats pressure as "Pa" with factor 0.3048. The stored 3.048 is shown as 3.048 /
            // 0.3048 = 10, so the text "10 Pa" means the value shown is the stored value divided
            // by the factor.
            units.SetFormat(UnitType.UT_HVAC_Pressure, "Pa", 0.3048);
            var entities = new List<Entity> { Settings("PressureLoss", 3.048) };
            Assert.True(Duct("Specific Loss", units, entities, form =>
            {
                Assert.Equal("10 Pa", Find<ComboBox>(form, "cmbPressureLoss").Text);
                Find<ComboBox>(form, "cmbPressureLoss").Text = "12 Pa";
                Ok(form);
            }));
            // On the way back, 12 typed in Pa is stored as 12 × 0.3048 = 3.6576, compared to 9
            // decimal places.
            Assert.Equal(12 * 0.3048, entities[0].Get<double>("PressureLoss"), 9);
            // A bare number with no symbol is read in the document's unit, Pa, giving 7 × 0.3048.
            Assert.True(Duct("Specific Loss", units, entities, form => { Find<ComboBox>(form, "cmbPressureLoss").Text = "7"; Ok(form); }));
            Assert.Equal(7 * 0.3048, entities[0].Get<double>("PressureLoss"), 9);
            // "7 psi" is refused, so the dialog stays open, Play clicks Cancel on the next tick,
            // ShowSettings returns false, and the stored value keeps its previous 7 × 0.3048.
            Assert.False(Duct("Specific Loss", units, entities, form => { Find<ComboBox>(form, "cmbPressureLoss").Text = "7 psi"; Ok(form); }));
            Assert.Equal(7 * 0.3048, entities[0].Get<double>("PressureLoss"), 9);
        }

        /// <summary>
        /// Holds both the current table and the list the dialog may offer.
        /// </summary>
        static Entity TableEntity(string table, params string[] valid)
        {
            var entity = Settings("TableName", table);
            entity.Set<IList<string>>("ValidTables", valid.ToList());
            return entity;
        }

        [Fact]
        public void TableName_ChosenFromThoseGiven()
        {
            // The current table SR4-1 is also the first of the valid tables.
            var entities = new List<Entity> { TableEntity("SR4-1", "SR4-1", "SR5-1") };
            Assert.True(Duct("Table Name", new Units(), entities, form =>
            {
                var combo = Find<ComboBox>(form, "comboBoxASHRAETable");
                // The combo box lists exactly the valid tables, in the order they were given.
                Assert.Equal(new[] { "SR4-1", "SR5-1" }, combo.Items.Cast<string>());
                Assert.Equal("SR4-1", combo.SelectedItem);
                // The description comes from TableServer's GetDescription.
                Assert.Equal("Loss from a table", Find<RichTextBox>(form, "rtbServerDes").Text);
                combo.SelectedItem = "SR5-1";
                Ok(form);
            }));
            Assert.Equal("SR5-1", entities[0].Get<string>("TableName"));
        }

        /// <summary>
        /// Flattens a tree depth-first into text lines, adding one space of indent per level, so a
        /// whole tree can be compared as one sequence.
        /// </summary>
        static IEnumerable<string> Texts(TreeNodeCollection nodes, string indent)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { indent + n.Text }.Concat(Texts(n.Nodes, indent + " ")));
        }

        [Fact]
        public void AshraeTable_TreeOfTheFolderOrderedByClassifier_ChosenTableComesBack()
        {
            // A unique folder, so runs never find each other's tables.
            string folder = Path.Combine(Path.GetTempPath(), "ashrae-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string table in new[] { "ER3-1", "SR5-1", "SD4-1", "CD3-1", "SR4-1" })
                File.WriteAllText(Path.Combine(folder, table + ".tbl"), "header\n" + table + " fitting\n");
            // AshraeGraphics.dll is copied next to the tables. The picture-box check below expects
            // an image for the selected table.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AshraeGraphics.dll"), Path.Combine(folder, "AshraeGraphics.dll"));
            // A static setting, so it stays in effect for whatever runs after this test.
            AshraeTableDuctPressureDropCalculator.TableDirectory = folder;

            // Only three of the five tables are valid. ER3-1 and CD3-1 are on disk but not in the
            // list.
            var entities = new List<Entity> { TableEntity("SR4-1", "SR4-1", "SR5-1", "SD4-1") };
            Assert.True(Duct("ASHRAE Table", new Units(), entities, form =>
            {
                var tree = Find<TreeView>(form, "tvTables");
                // By default the tree shows only the valid tables, grouped under Supply, then
                // shape, then category.
                Assert.Equal(new[] { "Supply", " Round", "  Transitions", "   SD4-1", " Rectangular", "  Transitions", "   SR4-1", "  Junctions", "   SR5-1" }, Texts(tree.Nodes, ""));
                Assert.Equal("SR4-1", tree.SelectedNode.Text);
                Assert.NotNull(Find<PictureBox>(form, "pbImage").Image);
                // View-all adds the tables that are not in the valid list. That makes three
                // top-level groups, in the order shown.
                Find<CheckBox>(form, "cbViewAll").Checked = true;
                Assert.Equal(new[] { "Common", "Supply", "Exhaust/Return" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Index path Exhaust/Return, first child, first child, first child: that is ER3-1,
                // which is not a valid table.
                tree.SelectedNode = tree.Nodes[2].Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("ER3-1", tree.SelectedNode.Text);
                // OK stays disabled while the selected table is not one of the valid ones.
                Assert.False(Find<Button>(form, "buttonOK").Enabled);
                // Index path Supply, Round, Transitions, first child: SD4-1, which is valid, so Ok
                // goes through.
                tree.SelectedNode = tree.Nodes[1].Nodes[0].Nodes[0].Nodes[0];
                Ok(form);
            }));
            // The table chosen in the tree is the one written back into TableName.
            Assert.Equal("SD4-1", entities[0].Get<string>("TableName"));
            Directory.Delete(folder, true);
        }
    }
}
