/*
 * Lists, lazily and in order, the ids of the voxels a ray crosses in the grid of the bounding
 * space, using an incremental grid walk. The constructor only stores the space, start and
 * direction, so each enumeration recomputes the walk from them. The enumerator converts the start
 * into voxel units, finds its cell, and then steps one axis at a time until a step leaves the
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes
{
    // The voxels a ray passes through, in order, from the voxel holding the start point until the ray leaves
    // the voxelized bounding space. Consecutive voxels share a face. Empty when the start point is outside.
    public class VoxelsAlongLineCollection : IEnumerable<int>
    {
        private IVoxelizedBoundingSpace _space;
        private XYZ _start;
        private UnitVector3D _direction;

        public VoxelsAlongLineCollection(IVoxelizedBoundingSpace space, XYZ start, UnitVector3D direction)
        {
            _space = space;
            _start = start;
            _direction = direction;
        }

        public IEnumerator<int> GetEnumerator()
        {
            XYZ dir = _direction.NormalizedXYZ;
            double[] d = { dir.X, dir.Y, dir.Z };
            // the start point in voxel units
            double[] p = { (_start.X - _space.MinXYZ.X) / _space.VoxelSize,
                           (_start.Y - _space.MinXYZ.Y) / _space.VoxelSize,
                           (_start.Z - _space.MinXYZ.Z) / _space.VoxelSize };
            int[] counts = { _space.VoxelCountX, _space.VoxelCountY, _space.VoxelCountZ };
            int[] cell = new int[3];
            int[] step = new int[3];
            double[] tMax = new double[3];
            double[] tDelta = new double[3];
            for (int i = 0; i < 3; i++)
            {
                // Floor gives the cell index on this axis; a start exactly on the far face (p
                // equal to the count) already falls outside and yields nothing.
                cell[i] = (int)Math.Floor(p[i]);
                if (cell[i] < 0 || cell[i] >= counts[i])
                {
                    yield break;
                }
                step[i] = Math.Sign(d[i]);
                // tDelta is the ray distance, in voxel units, that crosses one whole voxel on this
                // axis; a zero component gets infinity so that axis is never chosen.
                tDelta[i] = step[i] == 0 ? double.PositiveInfinity : 1.0 / Math.Abs(d[i]);
                // tMax is the distance to the first boundary on this axis: with p = 2.3 and d =
                // 0.5 it is (3 - 2.3) / 0.5 = 1.4, and with d = -0.5 it is (2 - 2.3) / -0.5 = 0.6.
                tMax[i] = step[i] == 0 ? double.PositiveInfinity : (cell[i] + (step[i] > 0 ? 1 : 0) - p[i]) / d[i];
            }
            while (true)
            {
                yield return _space.VoxelCoordinatesToId(cell[0], cell[1], cell[2]);
                // Takes the nearest boundary, and on ties the lower axis (x, then y, then z), so
                // each step moves along one axis only and the next voxel shares a face.
                int axis = tMax[0] <= tMax[1] ? (tMax[0] <= tMax[2] ? 0 : 2) : (tMax[1] <= tMax[2] ? 1 : 2);
                cell[axis] += step[axis];
                if (cell[axis] < 0 || cell[axis] >= counts[axis])
                {
                    yield break;
                }
                // Pushes the next boundary on this axis one voxel further along the ray.
                tMax[axis] += tDelta[axis];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
