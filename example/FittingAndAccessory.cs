// 011 through 005: the host's part for the pressure-drop settings of fittings and accessories —
// register the services and the host's calculation servers, start the settings add-in, find the UI
// server paired with a calculation server through its 005 wrapper, hand it the selected elements'
// settings and print what comes back. With --answer the host plays the user's part as a journal
// replay does: it types the answer into the dialog and presses OK (a dialog still open after that
// is cancelled); without it the dialog waits for a person.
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
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.Proxy.UI.Mechanical;
using Autodesk.Revit.Proxy.UI.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Mechanical;
using Autodesk.Revit.UI.Plumbing;
using FittingAndAccessoryCalculationManaged;

namespace Example
{
    static partial class Program
    {
        /// <summary>The host's own calculation servers (their settings are what the UI servers show).</summary>
        class HostCalculationServer : IDuctFittingAndAccessoryPressureDropServer, IPipeFittingAndAccessoryPressureDropServer
        {
            /// <summary>
            /// These values are set at construction and returned by the getters. The server has no
            /// other state.
            /// </summary>
            readonly Guid id; readonly ExternalServiceId service; readonly string name;
            /// <summary>
            /// new Guid throws FormatException when the id text is not a GUID.
            /// </summary>
            public HostCalculationServer(string id, ExternalServiceId service, string name) { this.id = new Guid(id); this.service = service; this.name = name; }
            public Guid GetServerId() { return id; }
            public ExternalServiceId GetServiceId() { return service; }
            public string GetName() { return name; }
            /// <summary>
            /// Every host server reports the same vendor id, "HOST".
            /// </summary>
            public string GetVendorId() { return "HOST"; }
            public string GetDescription() { return name + ": the pressure drop of a fitting or accessory from its " + name.ToLower() + "."; }
        }

        /// <summary>
        /// These are the server ids of the four host calculation servers. The matching UI server is
        /// found by comparing its GetDBServerId with one of them at 467 and 551.
        /// </summary>
        const string CoefficientDB = "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d11", LossDB = "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d12",
            TableDB = "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d13", AshraeDB = "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d14";

        /// <summary>
        /// Each fitting verb calls this once. The calculation services get their servers first (one
        /// on pipe, three on duct), then the two UI services are registered, then the wrapper
        /// creators run, and only then does the add-in's OnStartup run.
        /// </summary>
        static void StartFittingSettings()
        {
            // One HostCalculationServer class serves both services. Which service a server belongs
            // to depends only on the ServiceId given to its constructor.
            var duct = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropService));
            var pipe = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropService));
            pipe.AddServer(new HostCalculationServer(CoefficientDB, pipe.ServiceId, "Specific Coefficient"));
            duct.AddServer(new HostCalculationServer(LossDB, duct.ServiceId, "Specific Loss"));
            duct.AddServer(new HostCalculationServer(TableDB, duct.ServiceId, "Table"));
            duct.AddServer(new HostCalculationServer(AshraeDB, duct.ServiceId, "ASHRAE Table"));
            ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService));
            ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropUIService));
            IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator.create();
            IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator.create();
            // OnStartup's result is printed but not checked, and the verb goes on either way.
            Console.WriteLine("OnStartup: " + CreateStartClass<IExternalApplication>("FittingAndAccessoryCalculationUIServers", "FittingAndAccessoryCalculationUIServers.ServerApp").OnStartup(new UIControlledApplication()));
        }

        /// <summary>The wrappers the host calls the UI servers of a service through.</summary>
        static IEnumerable<T> UIServerWrappers<T>(ExternalServiceId uiService, Type serverInterface)
        {
            // Select is deferred, so a server is wrapped only when it is enumerated. With First at
            // 467 or 551, wrapping stops at the first match. The cast to T throws if a wrapper is
            // not a T.
            return ExternalServiceRegistry.GetService(uiService).Servers.Select(server => (T)MapOfManagedWrapperCreators.createManagedWrapper(serverInterface, server));
        }

        static bool ShowDuctSettings(string dbId, Units units, IList<Entity> entities, string answer)
        {
            // First throws InvalidOperationException when no UI server reports dbId.
            var wrapper = UIServerWrappers<IDuctFittingAndAccessoryPressureDropUIServerBase>(ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService, typeof(IDuctFittingAndAccessoryPressureDropUIServer))
                .First(w => w.GetDBServerId() == new Guid(dbId));
            // Each entity gets its own item, in list order.
            var data = new DuctFittingAndAccessoryPressureDropUIDataProxy { Units = units, Items = entities.Select(e => new DuctFittingAndAccessoryPressureDropUIDataItem(e)).ToList() };
            bool shown;
            using (AnswerDialog(answer))
                shown = wrapper.ShowSettings(data);
            Console.WriteLine("ShowSettings: " + shown);
            // Each item's entity is written back into the caller's list at the same index, so
            // callers read the edited values from their own list. This needs Items to keep the
            // count and order it was given.
            for (int i = 0; i < entities.Count; i++)
                entities[i] = data.Items[i].GetEntity();
            return shown;
        }

        static IDisposable AnswerDialog(string answer)
        {
            // A Windows Forms timer raises Tick on the UI thread, so it keeps firing every 300 ms
            // inside the modal dialog's message loop.
            var timer = new Timer { Interval = 300 };
            // Without an answer the timer is returned unstarted. The using block still has
            // something to dispose, and nothing is typed.
            if (answer == null) return timer;
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // Ticks before any form is open return early without counting, so the first
                // counted tick is the first one that sees the dialog.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null) return;
                // The first tick that finds a form fills it in. Any later tick that still finds a
                // form treats the dialog as left open.
                if (ticks++ == 0)
                {
                    // found starts true and each matching control sets it again. The last
                    // drop-down list or tree therefore decides the result, and a form with only
                    // editable combo boxes counts as found.
                    bool found = true;
                    foreach (Control control in form.Controls)
                    {
                        // A drop-down list accepts only one of its own items, so the answer is
                        // selected only if it is offered. An editable combo box takes the answer
                        // as typed text.
                        if (control is ComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList) found = (combo.SelectedItem = combo.Items.Contains(answer) ? answer : null) != null;
                        else if (control is ComboBox) control.Text = answer;
                        else if (control is TreeView tree) { PrintNodes(tree.Nodes, "  "); found = (tree.SelectedNode = FindNode(tree.Nodes, answer)) != null; }
                    }
                    Console.WriteLine("dialog \"" + form.Text + "\": " + (found ? "chose \"" + answer + "\", pressed OK" : "\"" + answer + "\" is not offered"));
                    // Pressing OK needs the form's AcceptButton to be a Button. When the answer
                    // was not found, no button is pressed here and a later tick presses Cancel.
                    if (found) ((Button)form.AcceptButton).PerformClick();
                }
                else
                {
                    // The timer stops before Cancel, so no further tick runs on the closing form.
                    timer.Stop();
                    Console.WriteLine("dialog \"" + form.Text + "\" stayed open: pressed Cancel");
                    ((Button)form.CancelButton).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        static void PrintNodes(TreeNodeCollection nodes, string indent)
        {
            foreach (TreeNode node in nodes)
            {
                // Nodes drawn in gray are printed with "(does not apply)".
                Console.WriteLine(indent + node.Text + (node.ForeColor == System.Drawing.Color.Gray ? " (does not apply)" : ""));
                PrintNodes(node.Nodes, indent + "  ");
            }
        }

        static TreeNode FindNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                // Only a leaf can match. The search is depth-first, in order, so a group node with
                // the answer's text is passed over and its children searched.
                TreeNode found = node.Text == text && node.Nodes.Count == 0 ? node : FindNode(node.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Removes the first "--answer" and its value from args, wherever they stand: ["1.5",
        /// "--answer", "2"] gives "2" and leaves ["1.5"]. A final "--answer" with no value returns
        /// null and stays in args.
        /// </summary>
        static string Answer(ref string[] args)
        {
            int at = Array.IndexOf(args, "--answer");
            if (at < 0 || at + 1 >= args.Length) return null;
            string answer = args[at + 1];
            args = args.Take(at).Concat(args.Skip(at + 2)).ToArray();
            return answer;
        }

        static List<string> Tables(string list)
        {
            // Empty entries are dropped, so "a,,b," gives a and b.
            return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        [Verb("fitting-coefficient", "<coefficient>[,<coefficient>...] [--answer <text>]: the specific coefficient of pipe fittings, one value per selected element")]
        static int FittingCoefficient(string[] args)
        {
            string answer = Answer(ref args);
            if (args.Length < 1) { Console.WriteLine("fitting-coefficient needs the elements' coefficients"); return 1; }
            StartFittingSettings();
            var wrapper = UIServerWrappers<IPipeFittingAndAccessoryPressureDropUIServerBase>(ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropUIService, typeof(IPipeFittingAndAccessoryPressureDropUIServer))
                .First(w => w.GetDBServerId() == new Guid(CoefficientDB));
            // Each comma-separated value becomes one item with its own entity. double.Parse
            // follows the current culture and throws on text that is not a number.
            var items = args[0].Split(',').Select(value => { var e = new Entity(); e.Set("Coefficient", double.Parse(value)); return new PipeFittingAndAccessoryPressureDropUIDataItem(e); }).ToList();
            var data = new PipeFittingAndAccessoryPressureDropUIDataProxy { Units = new Units(), Items = items };
            using (AnswerDialog(answer))
                Console.WriteLine("ShowSettings: " + wrapper.ShowSettings(data));
            for (int i = 0; i < items.Count; i++)
                Console.WriteLine("element " + (i + 1) + ": Coefficient = " + items[i].GetEntity().Get<double>("Coefficient"));
            return 0;
        }

        [Verb("fitting-loss", "<loss in Pa>[,<loss>...] [--answer <text>]: the fixed pressure loss of duct fittings, one value per selected element")]
        static int FittingLoss(string[] args)
        {
            string answer = Answer(ref args);
            if (args.Length < 1) { Console.WriteLine("fitting-loss needs the elements' losses"); return 1; }
            StartFittingSettings();
            var units = new Units();
            // One Units object holding the pressure format both parses the inputs at 572 and
            // formats the results at 579.
            units.SetFormat(UnitType.UT_HVAC_Pressure, "Pa", 0.3048);
            var entities = args[0].Split(',').Select(value =>
            {
                double loss;
                // The text is parsed through the pressure format, and the parsed value is what the
                // entity stores.
                UnitFormatUtils.TryParse(units, UnitType.UT_HVAC_Pressure, value, out loss);
                var e = new Entity(); e.Set("PressureLoss", loss); return e;
            }).ToList();
            ShowDuctSettings(LossDB, units, entities, answer);
            for (int i = 0; i < entities.Count; i++)
            {
                double loss = entities[i].Get<double>("PressureLoss");
                // Each loss is printed twice: as stored, and formatted back through the same
                // units.
                Console.WriteLine("element " + (i + 1) + ": PressureLoss = " + loss + " (internal units) = " + UnitFormatUtils.Format(units, UnitType.UT_HVAC_Pressure, loss, false, false));
            }
            return 0;
        }

        static int ShowTableSettings(string dbId, string table, string validTables, string answer)
        {
            // A single element holds its current table and the tables allowed for it. "TableName"
            // is read back after the dialog.
            var entity = new Entity();
            entity.Set("TableName", table);
            entity.Set<IList<string>>("ValidTables", Tables(validTables));
            var entities = new List<Entity> { entity };
            ShowDuctSettings(dbId, new Units(), entities, answer);
            Console.WriteLine("element 1: TableName = " + entities[0].Get<string>("TableName"));
            return 0;
        }

        [Verb("fitting-table", "<table> <valid table>[,<valid table>...] [--answer <table>]: the table of a duct fitting, chosen from those given")]
        static int FittingTable(string[] args)
        {
            string answer = Answer(ref args);
            if (args.Length < 2) { Console.WriteLine("fitting-table needs the element's table and the valid tables"); return 1; }
            StartFittingSettings();
            return ShowTableSettings(TableDB, args[0], args[1], answer);
        }

        [Verb("fitting-ashrae", "<folder of *.tbl> <table> <valid table>[,...] [--answer <table>]: the ASHRAE table of a duct fitting, from the tree of the folder's tables")]
        static int FittingAshrae(string[] args)
        {
            string answer = Answer(ref args);
            if (args.Length < 3) { Console.WriteLine("fitting-ashrae needs a table folder, the element's table and the valid tables"); return 1; }
            // The host's install: its table folder holds the tables and the graphics library.
            string folder = Path.Combine(Path.GetTempPath(), "ashrae-tables-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Only the *.tbl files directly in the given folder are copied, not its subfolders.
            foreach (string file in Directory.GetFiles(args[0], "*.tbl"))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // AshraeGraphics.dll is copied from the program's own base directory, and File.Copy
            // throws if it is missing there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AshraeGraphics.dll"), Path.Combine(folder, "AshraeGraphics.dll"));
            // TableDirectory is set before StartFittingSettings runs the add-in's OnStartup.
            AshraeTableDuctPressureDropCalculator.TableDirectory = folder;
            StartFittingSettings();
            int result = ShowTableSettings(AshraeDB, args[1], args[2], answer);
            // The copied folder is deleted after the dialog, but only when ShowTableSettings
            // returns without throwing.
            Directory.Delete(folder, true);
            return result;
        }
    }
}
