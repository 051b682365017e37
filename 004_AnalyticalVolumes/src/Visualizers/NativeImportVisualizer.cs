using System;
using System.Collections.Generic;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.Interfaces;

// This class implements IImportVisualizer.
//
// In the importing regime, it gets hooks called, and passes them on to the
// handlers that have been set on it.
namespace AnalyticalVolumes.Visualizers
{
    public class NativeImportVisualizer : IImportVisualizer
    {
        // Define the delegates for the handlers.
        public delegate void VoxelDelegate(XYZ loc, double size, String kind, List<int> spaceIds);
        public delegate void PointDelegate(XYZ loc);


        public VoxelDelegate VoxelHandler { get; set; } // XYZ location, double unit size, string kind of voxel drawn, list<int> spaceids
        public PointDelegate PointHandler { get; set; }


        // Voxel
        public void Voxel(XYZ loc, double size, String kind, List<int> spaceIds)
        {
            if (VoxelHandler != null)
            {
                VoxelHandler(loc, size, kind, spaceIds);
            }
        }


        // Point
        public void Point(XYZ loc)
        {
            if (PointHandler != null)
            {
                PointHandler(loc);
            }
        }
    }
}
