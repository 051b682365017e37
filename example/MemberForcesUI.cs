// 009: the member forces server. "memberforces" starts the add-in on the host's member-forces service
// and prints the active server; then, for the analytical sticks given on the command line, it takes
// the steps of the server and its dialog through the dialog's data classes (the dialog is WPF and is
// not shown here): merge the sticks' forces and releases into the six rows, print them, apply the
// value typed into one cell, and write the result to every stick in one transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using MemberForcesUI;
using MemberForcesUI.Properties;

namespace Example
{
    static partial class Program
    {
        /// <summary>
        /// Example stick: "1,2,3,0,0,0/4,5,6,0,0,0/start.Fz,end.Mx" gives start force (1,2,3), end
        /// force (4,5,6), zero moments, and releases start Fz and end Mx. Returns 1 when the chosen
        /// cell is disabled, otherwise 0.
        /// </summary>
        [Verb("memberforces", "<stick>... [set Fx|Fy|Fz|Mx|My|Mz start|end VALUE]: a stick is 'fx,fy,fz,mx,my,mz/fx,fy,fz,mx,my,mz[/start.Fz,end.Mx,...]' (start/end values in kN and kN-m, then its released components)")]
        static int MemberForcesVerb(string[] args)
        {
            // The service is registered before the add-in's OnStartup, whose server then becomes
            // the active server printed below.
            var service = ExternalServiceRegistry.RegisterService(new SingleServerService(ExternalServices.BuiltInExternalServices.MemberForcesService));
            var uiControlled = new UIControlledApplication();
            var addIn = CreateStartClass<IExternalApplication>("MemberForcesUI", "MemberForcesUI.ServerApp");
            Console.WriteLine("OnStartup: " + addIn.OnStartup(uiControlled));
            Console.WriteLine("active server: " + service.GetActiveServer().GetName() + " " + service.GetActiveServerId());

            string[] names = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };
            var document = new Document();
            // The rows format their cells and parse typed values through these document units: kN
            // for rows 0 to 2 and kN-m for rows 3 to 5.
            document.GetUnits().SetFormat(UnitType.UT_Force, "kN", 1.0);
            document.GetUnits().SetFormat(UnitType.UT_Moment, "kN-m", 1.0);
            var sticks = new List<AnalyticalModelStick>();
            // Arguments before "set" are stick specifications. Without "set" the index is -1 and
            // every argument is a stick.
            int set = Array.IndexOf(args, "set");
            using (var t = new Transaction(document, "input"))
            {
                t.Start();
                foreach (string spec in set < 0 ? args : args.Take(set))
                {
                    string[] parts = spec.Split('/');
                    var stick = document.AddElement(new AnalyticalModelStick());
                    for (int end = 0; end < 2; end++)
                    {
                        // Part 0 holds the start values and part 1 the end values. Each needs at
                        // least six comma-separated numbers: three forces, then three moments.
                        double[] v = parts[end].Split(',').Select(double.Parse).ToArray();
                        stick.SetMemberForces(new Autodesk.Revit.DB.Structure.MemberForces(end == 0, new XYZ(v[0], v[1], v[2]), new XYZ(v[3], v[4], v[5])));
                        string[] released = parts.Length > 2 ? parts[2].Split(',') : new string[0];
                        // Checks each of the six names against the released list with the prefix
                        // for this end, so "start.Fz" marks only index 2 at the start.
                        bool[] r = names.Select(n => released.Contains((end == 0 ? "start." : "end.") + n)).ToArray();
                        stick.SetReleases(end == 0, r[0], r[1], r[2], r[3], r[4], r[5]);
                    }
                    sticks.Add(stick);
                }
                t.Commit();
            }

            // Read and merge, as the server and the dialog's UpdateData do.
            MemberForcesUI.MemberForces[] merged = new MemberForcesUI.MemberForces[2];
            foreach (AnalyticalModelStick stick in sticks)
                foreach (var mf in stick.GetMemberForces())
                {
                    // Read back per end, so each merged value carries the releases of its own end.
                    Releases force = new Releases(), moment = new Releases();
                    stick.GetReleases(mf.Start, out force.x, out force.y, out force.z, out moment.x, out moment.y, out moment.z);
                    int end = mf.Start ? 0 : 1;
                    var m = new MemberForcesUI.MemberForces(mf, force, moment);
                    // Index 0 is the start and 1 is the end. The first stick's value is taken as
                    // is, and each later stick is combined into it with the + operator of
                    // MemberForcesUI.MemberForces.
                    merged[end] = merged[end] == null ? m : merged[end] + m;
                }
            // The six rows, as the dialog's UpdateDialog builds them.
            Func<MemberForcesUI.MemberForces, int, double> value = (m, i) => new[] { m.Force.X, m.Force.Y, m.Force.Z, m.Moment.X, m.Moment.Y, m.Moment.Z }[i];
            // The index order Fx, Fy, Fz, Mx, My, Mz matches names and headers, so row i and
            // names[i] always refer to the same component.
            Func<MemberForcesUI.MemberForces, int, Status> status = (m, i) => new[] { m.ForceStatus.X, m.ForceStatus.Y, m.ForceStatus.Z, m.MomentStatus.X, m.MomentStatus.Y, m.MomentStatus.Z }[i];
            string[] headers = { Resources.StringFx, Resources.StringFy, Resources.StringFz, Resources.StringMx, Resources.StringMy, Resources.StringMz };
            var rows = Enumerable.Range(0, 6).Select(i => new PhysicalQuantitie(headers[i], value(merged[0], i), status(merged[0], i), value(merged[1], i), status(merged[1], i),
                i < 3 ? UnitType.UT_Force : UnitType.UT_Moment, document.GetUnits())).ToList();
            foreach (var row in rows)
                Console.WriteLine(row.RowHeaderName + ": start " + Cell(row.Start) + ", end " + Cell(row.End));

            if (set >= 0)
            {
                // For example, "set Fz end 5" picks row 2 and its End cell, and the text "5" is
                // then typed into it.
                var row = rows[Array.IndexOf(names, args[set + 1])];
                var cell = args[set + 2] == "start" ? row.Start : row.End;
                // the dialog's cell of a released component is disabled
                if (!cell.IsCellEnable) { Console.WriteLine("refused: the " + args[set + 1] + " " + args[set + 2] + " cell is not enabled"); return 1; }
                // Setting ValueText parses the text into the cell's value, as typing into the
                // dialog does.
                cell.ValueText = args[set + 3];

                // OK: the rows back into start and end forces, then each stick's modified forces.
                for (int end = 0; end < 2; end++)
                {
                    // Picks the start or end cell of row i for the end being rebuilt on this pass
                    // of the loop.
                    Func<int, PhysicalQuantitie.Data> data = i => end == 0 ? rows[i].Start : rows[i].End;
                    merged[end] = new MemberForcesUI.MemberForces(end == 0, new XYZ(data(0).Value, data(1).Value, data(2).Value), new XYZ(data(3).Value, data(4).Value, data(5).Value));
                    // Each component's IsMulti status from the rows is carried into the rebuilt
                    // value, along with the numbers.
                    merged[end].ForceStatus = new XYZStatus { X = data(0).IsMulti, Y = data(1).IsMulti, Z = data(2).IsMulti };
                    merged[end].MomentStatus = new XYZStatus { X = data(3).IsMulti, Y = data(4).IsMulti, Z = data(5).IsMulti };
                }
                using (var t = new Transaction(document, "Set Member Forces"))
                {
                    t.Start();
                    foreach (AnalyticalModelStick stick in sticks)
                        foreach (var mf in stick.GetMemberForces())
                        {
                            var m = merged[mf.Start ? 0 : 1];
                            // Each stick's own force and moment for that end are passed through
                            // updateModifiedForce and updateModifiedMoment of the merged value
                            // before they are written back.
                            stick.SetMemberForces(new Autodesk.Revit.DB.Structure.MemberForces(mf.Start, m.updateModifiedForce(mf.Force), m.updateModifiedMoment(mf.Moment)));
                        }
                    t.Commit();
                }
                // Lists the "input" and "Set Member Forces" transactions committed on the
                // document.
                Console.WriteLine("transactions: " + string.Join(", ", document.CommittedTransactions));
                foreach (AnalyticalModelStick stick in sticks)
                    foreach (var mf in stick.GetMemberForces().OrderBy(f => !f.Start))
                        Console.WriteLine("stick " + stick.Id + (mf.Start ? " start" : " end") + ": force " + mf.Force + " moment " + mf.Moment);
            }
            Console.WriteLine("OnShutdown: " + addIn.OnShutdown(uiControlled));
            return 0;
        }

        /// <summary>
        /// Prints the value text for a Single status and the status name for any other status.
        /// </summary>
        static string Cell(PhysicalQuantitie.Data data)
        {
            return data.IsMulti == Status.Single ? data.ValueText : data.IsMulti.ToString();
        }
    }
}
