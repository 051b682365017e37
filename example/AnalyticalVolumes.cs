// 004: import annotated points (or a model saved as XML), compute the spaces and print them; optionally
// the space holding a point, and the annotations crossed along a ray from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AnalyticalVolumes;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.ImportExport;

namespace Example
{
    static partial class Program
    {
        [Verb("spaces", "<points file | model .xml> [x y z [dx dy dz annotation]]: spaces of the model; the space at a point; the annotations along a ray")]
        static int AnalyticalSpaces(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("spaces needs a points file"); return 1; }
            // Numbers after the file name are parsed with the invariant culture, so "1.5" reads
            // the same under any locale; "m.txt 1 2 3" gives q = {1, 2, 3}.
            double[] q = args.Skip(1).Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray();
            // A name ending in .xml, in any letter case, is loaded as a saved model; anything else
            // is read as a points file.
            Model model = args[0].EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? LoadXmlModel(args[0]) : ImportPoints(args[0]);
            var vbs = model.Vbs;
            Console.WriteLine("grid {0}x{1}x{2} = {3} voxels of {4}", vbs.VoxelCountX, vbs.VoxelCountY, vbs.VoxelCountZ, model.nTotalVoxels, model.VoxelSize);
            Console.WriteLine("spaces {0}, environment {1}", model.GetNumSpaces(), model.GetEnvironmentSpaceId());
            var visualizer = model.Visualizer;
            foreach (int spaceId in visualizer.GetAllVSpaces())
            {
                Console.Write("space {0}: {1} voxels, volume {2}", spaceId, model.GetNumVoxelsInSpace(spaceId), model.GetVoxelizedSpaceVolume(spaceId));
                // The shell and bounding counts are printed only when the space has voxels,
                // because the shell query starts from the first of them.
                List<int> fill = visualizer.SpaceVoxelsForSpace(spaceId);
                if (fill.Count > 0)
                    Console.Write(", shell {0}, bounding {1}", visualizer.OuterSpaceVoxelsForSameSpace(fill[0]).Count, visualizer.BoundingVoxelsForSpace(spaceId).Count);
                Console.WriteLine();
            }
            // Three numbers ask for the space holding that point.
            if (q.Length >= 3)
            {
                var point = new XYZ(q[0], q[1], q[2]);
                Console.WriteLine("point {0} {1} {2}: space {3}", q[0], q[1], q[2], model.GetSpaceIdFor3DPoint(point));
                int voxelId = visualizer.GetVoxelIdForPoint(q[0], q[1], q[2]);
                // Voxel details are printed only when the point maps to a valid voxel id.
                if (visualizer.IsValidVoxelId(voxelId))
                    Console.WriteLine("voxel " + visualizer.AllInfo(voxelId));
            }
            // Seven numbers add a ray direction and an annotation; q[6] is truncated to an int.
            if (q.Length >= 7)
            {
                var point = new XYZ(q[0], q[1], q[2]);
                var direction = new XYZ(q[3], q[4], q[5]);
                IList<int> sizes;
                int spaceId, spaceId1, spaceId2;
                // Returns the annotations met along the ray in order, with per-voxel counts in
                // sizes and the space reached in spaceId.
                IList<int> annotations = model.IdentifyOrderedVoxelAnnotations(point, direction, out sizes, out spaceId);
                Console.WriteLine("along ray: annotations [{0}] (per voxel [{1}]), reaching space {2}", string.Join(",", annotations), string.Join(",", sizes), spaceId);
                // The annotation from q[6] is looked up between the two spaces the ray separates,
                // returned through spaceId1 and spaceId2.
                ISet<int> between = model.IdentifyInterSpaceStructure(point, direction, (int)q[6], out spaceId1, out spaceId2);
                Console.WriteLine("between spaces {0} and {1}: [{2}]", spaceId1, spaceId2, string.Join(",", between));
            }
            return 0;
        }

        static Model LoadXmlModel(string fileName)
        {
            // The importer is built from the file name with a null first argument, and Load must
            // run before Model is read.
            var importer = new Importer(null, fileName);
            importer.Load();
            return importer.Model;
        }

        // One command a line; '#' starts a comment:
        //   voxel <size> <minX> <minY> <minZ> <maxX> <maxY> <maxZ>   (first line)
        //   annotation <n>                                            (annotation of the points that follow)
        //   <x> <y> <z>                                               (a point)
        //   element <cavity annotation> ... endelement                (points of one solid element)
        //   curve <annotation> ... endcurve                           (points of a horizontal separation line)
        static Model ImportPoints(string fileName)
        {
            Importer importer = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                // Text from the first '#' on is dropped, then the line is split on spaces and
                // tabs; "annotation 3 # walls" gives ["annotation", "3"], and blank lines are
                // skipped.
                string[] w = raw.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                // A first word that starts with a letter is a command whose numbers follow it;
                // otherwise every word is a number, so "-1 0 2" gives n = {-1, 0, 2}.
                double[] n = w.Skip(char.IsLetter(w[0][0]) ? 1 : 0).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                switch (w[0])
                {
                    case "voxel":
                        // The voxel line must come first, because it creates the importer that
                        // every other command uses.
                        importer = new Importer(n[0], n[1], n[2], n[3], n[4], n[5], n[6]);
                        importer.Model.DBGStoreVoxelIdsInSpaces(true);
                        importer.StartAPC();
                        break;
                    // The annotation applies to the points that follow it.
                    case "annotation": importer.SetCurrentAnnotation((int)n[0]); break;
                    case "element": importer.StartElement((int)n[0]); break;
                    case "endelement": importer.EndElement(); break;
                    case "curve": importer.StartHorizontalBoundingCurve((int)n[0]); break;
                    case "endcurve": importer.EndHorizontalBoundingCurve(); break;
                    // Any word not matched above is taken as a point from the first three numbers,
                    // so "p 1 2 3" adds the point (1, 2, 3).
                    default: importer.AddPoint(n[0], n[1], n[2]); break;
                }
            }
            // Point collection ends only after every line is read; then the model is handed back.
            importer.EndAPC();
            return importer.Model;
        }
    }
}
