/*
 * Voxelized bounding space exposing imported voxels, fixable to final min/max corners with an
 * optional outside buffer.
 */
using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes.Interfaces
{
    public interface IResizableVoxelizedBoundingSpace : IVoxelizedBoundingSpace
    {
        Voxels ImportedVoxels { get; }
        void FixSpaceSize(XYZ finalMin, XYZ finalMax);
        void FixSpaceSize(XYZ finalMin, XYZ finalMax, XYZ outsideSpaceBuffer);
    }
}
