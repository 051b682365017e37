/*
 * Flood-fill variant of the voxel crawling algorithm: it passes the model's voxelized bounding
 * space to the base CollectContiguousSpaceVoxels, which throws InvalidOperationException, and the
 * base ComputeSpatialDataFor rethrows that without logging. In debug mode it also logs grid
 * dimensions and the top space count.
 */
using System;
using System.Diagnostics;
using System.Linq;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes.Algorithms
{
    /// <summary>
    /// Flood the existing boundary and identify all the spaces
    /// </summary>
    public class FloodFillSpacesAlgorithm : VoxelCrawlingAlgorithm
    {
        public override String Name
        {
            get
            {
                return "FloodFillSpacesAlgorithm";
            }
        }

        protected override Spaces ComputeSpaces(IModel imodel)
        {
            // The as cast yields null when the model's bounding space is another
            // IVoxelizedBoundingSpace implementation.
            var vbs = imodel.VoxelizedBoundingSpace as VoxelizedBoundingSpace;

            Spaces spaces = CollectContiguousSpaceVoxels(vbs);
            if (imodel.isDebugModeSet("AV_DumpVoxelModelStatistics"))
            {
                Statistics.Log(string.Format("{0}.Process called", Name));
                Statistics.Log(String.Format(" VBS dimensions: {0}*{1}*{2}={3} voxels",
                            vbs.VoxelCountX, vbs.VoxelCountY, vbs.VoxelCountZ, vbs.VoxelCount));
                Statistics.Accumulate("Spaces Reported", spaces.TopSpaces.Count);
            }
            return spaces;
        }
    }
}
