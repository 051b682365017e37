/*
 * Keeps the voxel grid geometry, the annotations of bounding voxels in a dictionary keyed by voxel
 * id, and one space id per voxel in an array sized at construction. Points map to voxel ids
 * through GetVoxelIdForPoint, and ids map back to coordinates, corners and centres. Importers mark
 * bounding voxels with AddAnnotationToBoundingVoxel. A space-finding algorithm reads
 * VoxelIsBounding and writes SetSpaceId. GetFaceConnectedComponents flood-fills the voxels that
 * satisfy any predicate inside a sub-box.
 */
using System;
using System.Collections.Generic;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes
{
    // A box split into cubic voxels. A voxel id is x + y * StrideY + z * StrideZ.
    // Bounding voxels hold the annotations of the points that fell into them; every other voxel
    // belongs to a space once the spaces were computed.
    public class VoxelizedBoundingSpace : IVoxelizedBoundingSpace
    {
        /// <summary>
        /// Only bounding voxels get an entry, so this grows with the number of bounding voxels
        /// rather than with the grid.
        /// </summary>
        private Dictionary<int, BoundingVoxelInfo> _boundingVoxels = new Dictionary<int, BoundingVoxelInfo>();
        /// <summary>
        /// One entry per voxel, holding InvalidSpaceId until a space is assigned.
        /// </summary>
        private int[] _spaceIds;

        public VoxelizedBoundingSpace(double voxelSize, XYZ minXYZ, XYZ maxXYZ)
        {
            VoxelSize = voxelSize;
            MinXYZ = new XYZ(minXYZ);
            // Counts round up so the grid covers the box, and the tolerance stops an exact
            // multiple from gaining a voxel. With size 0.25, a length of 1.0 gives 4 and a length
            // of 1.01 gives 5. A zero or negative length still gives 1.
            VoxelCountX = Math.Max(1, (int)Math.Ceiling((maxXYZ.X - minXYZ.X) / voxelSize - CountTolerance));
            VoxelCountY = Math.Max(1, (int)Math.Ceiling((maxXYZ.Y - minXYZ.Y) / voxelSize - CountTolerance));
            VoxelCountZ = Math.Max(1, (int)Math.Ceiling((maxXYZ.Z - minXYZ.Z) / voxelSize - CountTolerance));
            // MaxXYZ is recomputed from the counts, so it can lie beyond the given max; points are
            // tested against this grid-aligned box.
            MaxXYZ = new XYZ(MinXYZ.X + VoxelCountX * voxelSize, MinXYZ.Y + VoxelCountY * voxelSize, MinXYZ.Z + VoxelCountZ * voxelSize);
            _spaceIds = new int[VoxelCount];
            for (int i = 0; i < _spaceIds.Length; i++)
            {
                _spaceIds[i] = Spaces.InvalidSpaceId;
            }
        }

        private const double CountTolerance = 1e-9;

        public double VoxelSize { get; private set; }
        public XYZ MinXYZ { get; private set; }
        public XYZ MaxXYZ { get; private set; }
        public int VoxelCountX { get; private set; }
        public int VoxelCountY { get; private set; }
        public int VoxelCountZ { get; private set; }
        /// <summary>
        /// Ids run x fastest: in a 4x3x2 grid StrideY is 4 and StrideZ is 12, so (1,2,1) has id
        /// 1+8+12=21.
        /// </summary>
        public int StrideY { get { return VoxelCountX; } }
        public int StrideZ { get { return VoxelCountX * VoxelCountY; } }
        public int VoxelCount { get { return VoxelCountX * VoxelCountY * VoxelCountZ; } }

        /*************************
         * Ids, coordinates and points
         * *************************/

        public bool IsVoxelIdValid(int voxelId)
        {
            return 0 <= voxelId && voxelId < VoxelCount;
        }

        /// <summary>
        /// Callers must pass in-range coordinates because there is no check here; for example, x
        /// equal to VoxelCountX gives the id of (0, y+1, z).
        /// </summary>
        public int VoxelCoordinatesToId(int nX, int nY, int nZ)
        {
            return nX + nY * StrideY + nZ * StrideZ;
        }

        public void VoxelIdToVoxelCoordinates(int voxelId, ref Int3 coords)
        {
            // This is the inverse of VoxelCoordinatesToId. In the 4x3x2 grid, id 21 gives 21 % 12
            // = 9, so x = 9 % 4 = 1, y = 9 / 4 = 2 and z = 21 / 12 = 1.
            int tmp = voxelId % StrideZ;
            coords = new Int3(tmp % StrideY, tmp / StrideY, voxelId / StrideZ);
        }

        public bool IsPointOutOfRange(XYZ point)
        {
            // Min faces count as inside and max faces as outside, so each in-range point falls
            // into exactly one half-open voxel.
            return point.X < MinXYZ.X || point.Y < MinXYZ.Y || point.Z < MinXYZ.Z ||
                   point.X >= MaxXYZ.X || point.Y >= MaxXYZ.Y || point.Z >= MaxXYZ.Z;
        }

        // Returns an invalid id (-1) for a point outside the bounding space.
        public int GetVoxelIdForPoint(XYZ point)
        {
            if (IsPointOutOfRange(point))
            {
                return -1;
            }
            // Math.Min clamps a floor result that rounding pushes up to the count back onto the
            // last voxel.
            int nX = Math.Min(VoxelCountX - 1, (int)Math.Floor((point.X - MinXYZ.X) / VoxelSize));
            int nY = Math.Min(VoxelCountY - 1, (int)Math.Floor((point.Y - MinXYZ.Y) / VoxelSize));
            int nZ = Math.Min(VoxelCountZ - 1, (int)Math.Floor((point.Z - MinXYZ.Z) / VoxelSize));
            return VoxelCoordinatesToId(nX, nY, nZ);
        }

        public XYZ MinCorner(int voxelId)
        {
            Int3 c = default(Int3);
            VoxelIdToVoxelCoordinates(voxelId, ref c);
            return new XYZ(MinXYZ.X + c.X * VoxelSize, MinXYZ.Y + c.Y * VoxelSize, MinXYZ.Z + c.Z * VoxelSize);
        }

        public XYZ Center(int voxelId)
        {
            return MinCorner(voxelId).Add(new XYZ(VoxelSize / 2, VoxelSize / 2, VoxelSize / 2));
        }

        // The face neighbours of a voxel that lie inside the bounding space.
        public List<int> Neighbors(int voxelId)
        {
            List<int> neighbors = new List<int>();
            Int3 c = default(Int3);
            VoxelIdToVoxelCoordinates(voxelId, ref c);
            // Each neighbour is built from coordinates, not by id arithmetic, so a voxel at a grid
            // edge does not pick up a voxel from the next row or layer; neighbours outside the
            // grid are left out.
            foreach (Direction dir in Directions.Faces)
            {
                Int3 d = dir.ToInt3();
                int nX = c.X + d.X, nY = c.Y + d.Y, nZ = c.Z + d.Z;
                if (0 <= nX && nX < VoxelCountX && 0 <= nY && nY < VoxelCountY && 0 <= nZ && nZ < VoxelCountZ)
                {
                    neighbors.Add(VoxelCoordinatesToId(nX, nY, nZ));
                }
            }
            return neighbors;
        }

        /*************************
         * Bounding voxels and spaces
         * *************************/

        // bMakeBounding: a voxel that is not bounding yet becomes bounding (else the annotation is dropped);
        // bReplaceAnnotations: the annotation replaces those the voxel holds.
        public void AddAnnotationToBoundingVoxel(int voxelId, int annotation, bool bMakeBounding, bool bReplaceAnnotations)
        {
            // An invalid id is warned about and ignored rather than thrown.
            if (!IsVoxelIdValid(voxelId))
            {
                DebugMessage.Warn(string.Format("AddAnnotationToBoundingVoxel: voxel id {0} is outside the bounding space.", voxelId), "", "");
                return;
            }
            BoundingVoxelInfo info;
            if (!_boundingVoxels.TryGetValue(voxelId, out info))
            {
                if (!bMakeBounding)
                {
                    return;
                }
                info = new BoundingVoxelInfo();
                _boundingVoxels.Add(voxelId, info);
            }
            else if (bReplaceAnnotations)
            {
                // Replacing applies only to a voxel that is already bounding, because a new entry
                // starts with no annotations.
                info.ClearVoxelInfo();
            }
            info.AddAnnotation(annotation);
        }

        public bool VoxelIsBounding(int voxelId)
        {
            return _boundingVoxels.ContainsKey(voxelId);
        }

        // annotations is null for a voxel that is not bounding.
        public bool VoxelIsBounding(int voxelId, out ISet<int> annotations)
        {
            BoundingVoxelInfo info;
            bool bIsBounding = _boundingVoxels.TryGetValue(voxelId, out info);
            annotations = bIsBounding ? info.Annotations : null;
            return bIsBounding;
        }

        public int GetSpaceId(int voxelId)
        {
            // An out-of-range id reads as InvalidSpaceId instead of throwing.
            return IsVoxelIdValid(voxelId) ? _spaceIds[voxelId] : Spaces.InvalidSpaceId;
        }

        internal void SetSpaceId(int voxelId, int spaceId)
        {
            // Unlike GetSpaceId, this does no range check, so callers must pass ids below
            // VoxelCount.
            _spaceIds[voxelId] = spaceId;
        }

        /*************************
         * Regions
         * *************************/

        public bool VoxelBBoxIsValid(VoxelBoundingBox voxelBB)
        {
            if (voxelBB == null || voxelBB.IsEmpty())
            {
                return false;
            }
            Int3 min = default(Int3);
            Int3 max = default(Int3);
            voxelBB.GetMinMaxCoords(ref min, ref max);
            // Both ends of the box are inclusive and must lie within the grid's voxel coordinates.
            return min.X >= 0 && min.Y >= 0 && min.Z >= 0 &&
                   max.X < VoxelCountX && max.Y < VoxelCountY && max.Z < VoxelCountZ;
        }

        // The face-connected components of the voxels inside voxelBB for which predicate holds.
        public HashSet<int>[] GetFaceConnectedComponents(VoxelPredicate predicate, VoxelBoundingBox voxelBB)
        {
            List<HashSet<int>> components = new List<HashSet<int>>();
            if (!VoxelBBoxIsValid(voxelBB))
            {
                // An invalid or empty box yields an empty array, not an error.
                return components.ToArray();
            }
            Int3 min = default(Int3);
            Int3 max = default(Int3);
            voxelBB.GetMinMaxCoords(ref min, ref max);
            // visited is shared across all seeds, so each voxel lands in at most one component;
            // voxels are marked when pushed, not when popped, so none is pushed twice.
            HashSet<int> visited = new HashSet<int>();
            for (int z = min.Z; z <= max.Z; z++)
                for (int y = min.Y; y <= max.Y; y++)
                    for (int x = min.X; x <= max.X; x++)
                    {
                        int seed = VoxelCoordinatesToId(x, y, z);
                        if (visited.Contains(seed) || !predicate(seed))
                        {
                            continue;
                        }
                        HashSet<int> component = new HashSet<int>();
                        Stack<int> stack = new Stack<int>();
                        visited.Add(seed);
                        stack.Push(seed);
                        while (stack.Count != 0)
                        {
                            int voxelId = stack.Pop();
                            component.Add(voxelId);
                            Int3 c = default(Int3);
                            foreach (int neighbor in Neighbors(voxelId))
                            {
                                VoxelIdToVoxelCoordinates(neighbor, ref c);
                                // Neighbors covers the whole grid, so neighbours outside voxelBB
                                // are filtered out here and the fill never leaves the box.
                                if (c.X < min.X || c.Y < min.Y || c.Z < min.Z || c.X > max.X || c.Y > max.Y || c.Z > max.Z)
                                {
                                    continue;
                                }
                                if (!visited.Contains(neighbor) && predicate(neighbor))
                                {
                                    visited.Add(neighbor);
                                    stack.Push(neighbor);
                                }
                            }
                        }
                        // Components come out in order of their smallest voxel id, because the
                        // scan runs x fastest like the ids. For example, a 3x1x1 box where only
                        // (0,0,0) and (2,0,0) pass gives two one-voxel components, with (0,0,0)'s
                        // first.
                        components.Add(component);
                    }
            return components.ToArray();
        }
    }
}
