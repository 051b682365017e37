/*
 * Tracks the smallest voxel-coordinate box around the voxels added to it, starting empty. AddVoxel
 * reports whether a voxel grew the box, Expand pads it on every side, and GetMinMaxCoords reads
 * the corners out.
 */
using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes
{
    // An axis-aligned box of voxel coordinates, min and max included.
    public class VoxelBoundingBox
    {
        private Int3 _min;
        private Int3 _max;
        private bool _isEmpty = true;

        public void MakeEmpty()
        {
            // Only the flag is reset; the old corners stay until the next AddVoxel overwrites
            // them.
            _isEmpty = true;
        }

        public bool IsEmpty()
        {
            return _isEmpty;
        }

        // Grows the box to hold the voxel; fails for coordinates no voxel can have.
        public bool AddVoxel(Int3 coords, ref bool wasExpansionNecessary)
        {
            wasExpansionNecessary = false;
            // Only negative coordinates are rejected; the upper bound is checked separately by
            // VoxelizedBoundingSpace.VoxelBBoxIsValid.
            if (coords.X < 0 || coords.Y < 0 || coords.Z < 0)
            {
                return false;
            }
            if (_isEmpty)
            {
                _min = coords;
                _max = coords;
                _isEmpty = false;
                wasExpansionNecessary = true;
                return true;
            }
            Int3 min = new Int3(System.Math.Min(_min.X, coords.X), System.Math.Min(_min.Y, coords.Y), System.Math.Min(_min.Z, coords.Z));
            Int3 max = new Int3(System.Math.Max(_max.X, coords.X), System.Math.Max(_max.Y, coords.Y), System.Math.Max(_max.Z, coords.Z));
            // Int3 compares field by field: adding (2,5,1) to the box (0,0,0)-(3,3,3) gives max
            // (3,5,3) and reports true.
            wasExpansionNecessary = !min.Equals(_min) || !max.Equals(_max);
            _min = min;
            _max = max;
            return true;
        }

        // Grows the box by nLayers voxels on every side.
        public void Expand(int nLayers)
        {
            if (_isEmpty)
            {
                return;
            }
            // Min can turn negative: (0,2,2) expanded by 2 becomes (-2,0,0), which
            // VoxelBBoxIsValid then rejects.
            _min = new Int3(_min.X - nLayers, _min.Y - nLayers, _min.Z - nLayers);
            _max = new Int3(_max.X + nLayers, _max.Y + nLayers, _max.Z + nLayers);
        }

        public void GetMinMaxCoords(ref Int3 min, ref Int3 max)
        {
            min = _min;
            max = _max;
        }
    }
}
