/*
 * Checks the member-forces add-in from the outside. Its startup class registers a server only when
 * the forces service accepts a single server. Merging two force sets marks each component as
 * single, multiple or released. The rows shown to the user format their cells and lock them
 * according to that status. Values read back from the dialog replace a stick's own value only for
 * single components. A unit format of kN with a factor of 1000 is used to check how typed cell
 * text is parsed into internal units.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;
using MemberForcesUI;
using Xunit;
using HostMemberForces = Autodesk.Revit.DB.Structure.MemberForces;

namespace Tests
{
    public class MemberForcesUITests
    {
        /// <summary>
        /// The id the startup class looks up; the first test registers a service of each kind under
        /// it.
        /// </summary>
        static readonly ExternalServiceId ServiceId = ExternalServices.BuiltInExternalServices.MemberForcesService;

        /// <summary>
        /// Called once for each startup below, so each OnStartup runs against whichever service is
        /// registered at that moment.
        /// </summary>
        static IExternalApplication StartClass()
        {
            return Host.StartClass<IExternalApplication>("MemberForcesUI", "MemberForcesUI.ServerApp");
        }

        [Fact]
        public void StartupRegistersAndActivatesServerOnlyOnASingleServerService()
        {
            var service = ExternalServiceRegistry.RegisterService(new SingleServerService(ServiceId));
            // With a single-server service, startup succeeds and its server becomes the active
            // one.
            Assert.Equal(Result.Succeeded, StartClass().OnStartup(new UIControlledApplication()));
            Assert.Equal("Internal Forces Server", service.GetActiveServer().GetName());

            // When a service that allows several servers is registered under the same id, the next
            // startup reports failure.
            ExternalServiceRegistry.RegisterService(new MultiServerService(ServiceId));
            Assert.Equal(Result.Failed, StartClass().OnStartup(new UIControlledApplication()));
        }

        [Fact]
        public void MergedRowsShowCommonValuesMultipleAndReleasedAndWriteOnlySingleComponents()
        {
            var units = new Units();
            // 1000 internal units display as 1 kN, so the 2500 below shows as 2.5.
            units.SetFormat(UnitType.UT_Force, "kN", 1000.0);
            // Only the first stick releases Z; X is 2500 in both sticks, Y is 1000 and 3000, and Z
            // is 0 in both.
            var releasedZ = new Releases { z = true };
            var merged = new MemberForces(new HostMemberForces(true, new XYZ(2500, 1000, 0), new XYZ(0, 0, 0)), releasedZ, new Releases())
                + new MemberForces(new HostMemberForces(true, new XYZ(2500, 3000, 0), new XYZ(0, 0, 0)), new Releases(), new Releases());
            // Equal X values merge to Single and differing Y values to Multiple; a release on
            // either stick makes Z Released even though both Z values are 0.
            Assert.Equal(Status.Single, merged.ForceStatus.X);
            Assert.Equal(Status.Multiple, merged.ForceStatus.Y);
            Assert.Equal(Status.Released, merged.ForceStatus.Z);

            // Start takes the X value and status and End takes the Y ones, so End holds the
            // multiple component.
            var fx = new PhysicalQuantitie("Axial Force ", merged.Force.X, merged.ForceStatus.X, merged.Force.Y, merged.ForceStatus.Y, UnitType.UT_Force, units);
            Assert.Equal("Axial Force (kN)", fx.RowHeaderName);
            Assert.Equal("2.5", fx.Start.ValueText);
            // A Multiple cell shows no text rather than either stick's value.
            Assert.Equal("", fx.End.ValueText);
            // A released component's cell cannot be edited.
            Assert.False(new PhysicalQuantitie("Fz", 0, Status.Released, 0, Status.Single, UnitType.UT_Force, units).Start.IsCellEnable);

            // The user's 4 kN for Fx is written; Fy (multiple) and Fz (released) keep each stick's own value.
            var fromDialog = new MemberForces(true, new XYZ(4000, 0, 0), new XYZ(0, 0, 0));
            fromDialog.ForceStatus = new XYZStatus { X = Status.Single, Y = Status.Multiple, Z = Status.Released };
            // Called with one stick's present force: X 2500 becomes the dialog's 4000, while Y
            // 3000 and Z 7 pass through unchanged.
            XYZ written = fromDialog.updateModifiedForce(new XYZ(2500, 3000, 7));
            Assert.Equal(new[] { 4000.0, 3000, 7 }, new[] { written.X, written.Y, written.Z });
        }

        [Fact]
        public void ValueThatDoesNotParseIsStoredAsZero()
        {
            var units = new Units();
            units.SetFormat(UnitType.UT_Force, "kN", 1000.0);
            // This cell starts as Multiple.
            var cell = new PhysicalQuantitie("Fx", 0, Status.Multiple, 0, Status.Single, UnitType.UT_Force, units).Start;
            // Typed kN text is scaled by the unit factor, so 7.5 kN is stored as 7500.
            cell.ValueText = "7.5 kN";
            Assert.Equal(7500, cell.Value);
            cell.ValueText = "12 apples";
            // Text that fails to parse is stored as 0 rather than rejected.
            Assert.Equal(0, cell.Value);
            // After text has been typed, the cell that began as Multiple reports Single.
            Assert.Equal(Status.Single, cell.IsMulti);
        }
    }
}
