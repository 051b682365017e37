/*
 * Tests that build a voxel model by feeding points sampled on box faces into an Importer, and
 * check the spaces it finds. Box samples faces every 0.125, half the 0.25 voxel size; Room wraps
 * the outer walls of a 4 x 4 x 3 room; Add sets the annotation that the following points carry.
 * The order used throughout is: construct the Importer with voxel size and bounds, StartAPC, add
 * points (optionally inside StartElement/EndElement or a horizontal bounding curve), EndAPC, and
 * only then read importer.Model. A model can also be loaded from an XML file holding the same
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnalyticalVolumes;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.ImportExport;
using Xunit;

namespace Tests
{
    public class AnalyticalVolumesTests
    {
        // Points on the faces of a box every half voxel, leaving out those in the hole.
        static IEnumerable<XYZ> Box(double x0, double y0, double z0, double x1, double y1, double z1, Func<XYZ, bool> hole = null)
        {
            // Steps of 0.125 are exact in binary, so from whole-number bounds x lands on x1
            // exactly and the == tests hit the faces; 0 to 4 gives 33 samples per axis.
            for (double x = x0; x <= x1; x += 0.125)
                for (double y = y0; y <= y1; y += 0.125)
                    for (double z = z0; z <= z1; z += 0.125)
                        if ((x == x0 || x == x1 || y == y0 || y == y1 || z == z0 || z == z1) && (hole == null || !hole(new XYZ(x, y, z))))
                            yield return new XYZ(x, y, z);
        }

        // A 4 x 4 x 3 room of 0.25 voxels, walls annotated 1.
        static Importer Room(Func<XYZ, bool> hole = null)
        {
            // Voxel size 0.25, then the low corner (0,0,0) and the high corner (4,4,3), as the XML
            // test spells out.
            var importer = new Importer(0.25, 0, 0, 0, 4, 4, 3);
            // Points are only added between StartAPC and EndAPC; the spaces are read after EndAPC.
            importer.StartAPC();
            Add(importer, 1, Box(0, 0, 0, 4, 4, 3, hole));
            return importer;
        }

        static void Add(Importer importer, int annotation, IEnumerable<XYZ> points)
        {
            importer.SetCurrentAnnotation(annotation);
            foreach (XYZ p in points)
                importer.AddPoint(p.X, p.Y, p.Z);
        }

        [Fact]
        public void ClosedRoomIsOneSpaceBesideTheEnvironment_AHoleJoinsThem()
        {
            var importer = Room();
            importer.EndAPC();
            Model model = importer.Model;
            int inside = model.GetSpaceIdFor3DPoint(new XYZ(2, 2, 1.5));
            // Two spaces: the environment outside and the closed room.
            Assert.Equal(2, model.GetNumSpaces());
            Assert.Equal(model.GetEnvironmentSpaceId(), model.GetSpaceIdFor3DPoint(new XYZ(-0.3, 2, 1.5)));
            Assert.NotEqual(model.GetEnvironmentSpaceId(), inside);
            Assert.Equal(15 * 15 * 11, model.GetNumVoxelsInSpace(inside));
            // Each voxel holds 0.25³ = 1/64, so 2475 voxels give 2475 / 64 ≈ 38.67.
            Assert.Equal(15 * 15 * 11 / 64.0, model.GetVoxelizedSpaceVolume(inside));

            // Leaves out the wall points at x = 0 with 1 < y < 2 and 1 < z < 2, opening about one
            // unit square; the room then joins the environment into one space.
            importer = Room(p => p.X == 0 && p.Y > 1 && p.Y < 2 && p.Z > 1 && p.Z < 2);
            importer.EndAPC();
            Assert.Equal(1, importer.Model.GetNumSpaces());
        }

        [Fact]
        public void CavityInsideASolidElementIsNoSpace()
        {
            var importer = new Importer(0.25, 0, 0, 0, 4, 4, 3);
            importer.StartAPC();
            // Points between StartElement and EndElement belong to element 9. The closed box they
            // form has no space inside it, and the voxel there lists 9 among its annotations.
            importer.StartElement(9);
            Add(importer, 2, Box(1, 1, 1, 2, 2, 2));
            importer.EndElement();
            importer.EndAPC();
            Assert.Equal(1, importer.Model.GetNumSpaces());
            Assert.Equal(Spaces.InvalidSpaceId, importer.Model.GetSpaceIdFor3DPoint(new XYZ(1.5, 1.5, 1.5)));
            Assert.Contains(9, importer.Model.Visualizer.GetAnnotationsFromBVoxel(importer.Model.Vbs.GetVoxelIdForPoint(new XYZ(1.5, 1.5, 1.5))));
        }

        [Fact]
        public void SeparationLineSplitsTheRoom()
        {
            var importer = Room();
            importer.StartHorizontalBoundingCurve(5);
            // 33 points along x = 2 from y = 0 to y = 4 at floor height, given as a bounding curve
            // with annotation 5, split the room into two spaces; with the environment that makes
            // three.
            Add(importer, 5, Enumerable.Range(0, 33).Select(i => new XYZ(2, i * 0.125, 0)));
            importer.EndHorizontalBoundingCurve();
            importer.EndAPC();
            Model model = importer.Model;
            int left = model.GetSpaceIdFor3DPoint(new XYZ(1, 2, 1.5)), right = model.GetSpaceIdFor3DPoint(new XYZ(3, 2, 1.5));
            Assert.Equal(3, model.GetNumSpaces());
            Assert.NotEqual(left, right);
            // The split leaves 7 voxels across in x for each half, against 15 for the whole room.
            Assert.Equal(15 * 11 * 7, model.GetNumVoxelsInSpace(left));
        }

        [Fact]
        public void AnnotationsAlongARayThroughAWallBetweenTwoRooms()
        {
            var importer = Room();
            // Two inner walls one voxel apart, at x = 2 with annotation 7 and at x = 2.25 with
            // annotation 8.
            Add(importer, 7, Box(2, 0, 0, 2, 4, 3));
            Add(importer, 8, Box(2.25, 0, 0, 2.25, 4, 3));
            importer.EndAPC();
            Model model = importer.Model;
            int left = model.GetSpaceIdFor3DPoint(new XYZ(1, 2, 1.5)), right = model.GetSpaceIdFor3DPoint(new XYZ(3, 2, 1.5));

            IList<int> sizes;
            int spaceId, spaceId1, spaceId2;
            // From x = 2.1 towards +x the ray meets wall 7 and then wall 8, each one voxel thick,
            // and ends in the right room.
            Assert.Equal(new[] { 7, 8 }, model.IdentifyOrderedVoxelAnnotations(new XYZ(2.1, 2, 1.5), new XYZ(1, 0, 0), out sizes, out spaceId));
            Assert.Equal(new[] { 1, 1 }, sizes);
            Assert.Equal(right, spaceId);
            // The reversed ray, from x = 2.3 towards -x, meets 8 before 7 and ends in the left
            // room.
            Assert.Equal(new[] { 8, 7 }, model.IdentifyOrderedVoxelAnnotations(new XYZ(2.3, 2, 1.5), new XYZ(-1, 0, 0), out sizes, out spaceId));
            Assert.Equal(left, spaceId);

            // The annotations between the two spaces come back as a set, so they are sorted before
            // comparing; the two space ids come back as left and right.
            ISet<int> between = model.IdentifyInterSpaceStructure(new XYZ(2.1, 2, 1.5), new XYZ(1, 0, 0), 7, out spaceId1, out spaceId2);
            Assert.Equal(new[] { 7, 8 }, between.OrderBy(a => a));
            Assert.Equal(new[] { left, right }, new[] { spaceId1, spaceId2 });
        }

        [Fact]
        public void LoadsAModelSavedAsXml()
        {
            string file = Path.GetTempFileName();
            // Writes points as a flat, space-separated list: "x y z x y z …".
            Func<IEnumerable<XYZ>, string> text = points => string.Join(" ", points.Select(p => p.X + " " + p.Y + " " + p.Z));
            // The XML repeats the room and the separation line, so the same three spaces are
            // expected.
            File.WriteAllText(file, "<Model VoxelSize='0.25' Min='0 0 0' Max='4 4 3'><Points Annotation='1'>" + text(Box(0, 0, 0, 4, 4, 3)) +
                "</Points><HorizontalBoundingCurve Annotation='5'>" + text(Enumerable.Range(0, 33).Select(i => new XYZ(2, i * 0.125, 0))) +
                "</HorizontalBoundingCurve></Model>");
            var importer = new Importer(null, file);
            importer.Load();
            // The file is deleted right after Load, so the checks below need nothing more from it.
            File.Delete(file);
            Assert.Equal(3, importer.Model.GetNumSpaces());
        }

        [Fact]
        public void VisualizerGivesTheVoxelsShellAndInfoOfASpace()
        {
            var importer = Room();
            // Turned on before EndAPC, where the spaces are built, so that SpaceVoxelsForSpace can
            // list the voxels of a space.
            importer.Model.DBGStoreVoxelIdsInSpaces(true);
            importer.EndAPC();
            var visualizer = importer.Model.Visualizer;
            int inside = importer.Model.GetSpaceIdFor3DPoint(new XYZ(2, 2, 1.5));
            List<int> fill = visualizer.SpaceVoxelsForSpace(inside);
            Assert.Equal(15 * 15 * 11, fill.Count);
            // The shell is the block minus its core: 2475 − 13 × 13 × 9 = 2475 − 1521 = 954.
            Assert.Equal(15 * 15 * 11 - 13 * 13 * 9, visualizer.OuterSpaceVoxelsForSameSpace(fill[0]).Count);
            // One voxel per face cell of the 15 × 15 × 11 block: 2 × (225 + 165 + 165) = 1110.
            Assert.Equal(2 * (15 * 15 + 15 * 11 + 15 * 11), visualizer.BoundingVoxelsForSpace(inside).Count);
            // "\\n" here is a literal backslash and n, not a line break. The wall voxel at x = 0
            // carries face tag 1 and space -1, while the voxel at the room's center has no face
            // tags and the room's space id.
            Assert.Equal("Id3402@[0,2,1.5],B,\\n faceTags=1,\\n Spaces=-1", visualizer.AllInfo(visualizer.GetVoxelIdForPoint(0, 2, 1.5)));
            Assert.Equal("Id3410@[2,2,1.5],S,\\n faceTags=,\\n Spaces=" + inside, visualizer.AllInfo(visualizer.GetVoxelIdForPoint(2, 2, 1.5)));
        }

        [Fact]
        public void EmptyBoundingBoxIsRefused()
        {
            // A low x of 1 above a high x of 0 leaves an empty box, which the constructor refuses.
            Assert.Throws<ArgumentException>(() => new Importer(0.25, 1, 0, 0, 0, 1, 1));
        }
    }
}
