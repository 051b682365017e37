/*
 * A read-only view of a voxel grid: its size and origin, id lookup from coordinates, which voxels
 * are bounding and with which annotations, and each voxel's space.
 */
using System.Collections.Generic;
using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes.Interfaces
{
    public interface IVoxelizedBoundingSpace
    {
        double VoxelSize { get; }
        XYZ MinXYZ { get; }
        int VoxelCount { get; }
        int VoxelCountX { get; }
        int VoxelCountY { get; }
        int VoxelCountZ { get; }
        int VoxelCoordinatesToId(int nX, int nY, int nZ);
        bool VoxelIsBounding(int voxelId, out ISet<int> annotations);
        int GetSpaceId(int voxelId);
    }
}
