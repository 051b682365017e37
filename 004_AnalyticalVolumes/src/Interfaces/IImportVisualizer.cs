/*
 * Callback sink an importer reports to: each voxel with location, size, kind label and space ids,
 * and each point.
 */
using System;
using System.Collections.Generic;
using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes.Interfaces
{
    public interface IImportVisualizer
    {
        void Voxel(XYZ       loc, 
                   Double    size, 
                   String    kind, 
                   List<int> spaceIds);
        void Point(XYZ loc);
    }
}
