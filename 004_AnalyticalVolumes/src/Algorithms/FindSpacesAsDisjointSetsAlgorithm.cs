/*
 * Splits the non-bounding voxels of a model's grid into face-connected spaces with a union-find
 * over voxel ids, then numbers the spaces and writes each voxel's space id into the grid.
 * ComputeSpacesForModel builds the parent array, joins each free voxel with its +x, +y and +z
 * neighbours through Union and Find, and then groups voxels by root. The parent array lives only
 * for that call, while the Spaces property keeps the result of the latest call.
 */
using System.Collections.Generic;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes.Algorithms
{
    /// <summary>
    /// Joins face-adjacent non-bounding voxels into disjoint sets; each set is a space.
    /// The space holding the grid's first voxel (in the buffer layers around the model) is the environment.
    /// </summary>
    public class FindSpacesAsDisjointSetsAlgorithm : IAlgorithm
    {
        private int[] _parents;

        public Spaces Spaces { get; private set; }

        public bool ComputeSpacesForModel(Model model, bool bStoreVoxelIdsInSpaces, out int environmentSpaceId)
        {
            environmentSpaceId = Spaces.InvalidSpaceId;
            VoxelizedBoundingSpace vbs = model.Vbs;
            _parents = new int[vbs.VoxelCount];
            for (int voxelId = 0; voxelId < _parents.Length; voxelId++)
            {
                // -1 marks a bounding voxel, which never joins a set; every other voxel starts as
                // its own root.
                _parents[voxelId] = vbs.VoxelIsBounding(voxelId) ? -1 : voxelId;
            }
            for (int z = 0; z < vbs.VoxelCountZ; z++)
                for (int y = 0; y < vbs.VoxelCountY; y++)
                    for (int x = 0; x < vbs.VoxelCountX; x++)
                    {
                        int voxelId = vbs.VoxelCoordinatesToId(x, y, z);
                        if (_parents[voxelId] < 0)
                            continue;
                        // Only forward neighbours are joined, because the backward ones were
                        // joined when those voxels were visited, so each face pair is tried once.
                        if (x + 1 < vbs.VoxelCountX)
                            Union(voxelId, voxelId + 1);
                        if (y + 1 < vbs.VoxelCountY)
                            Union(voxelId, voxelId + vbs.StrideY);
                        if (z + 1 < vbs.VoxelCountZ)
                            Union(voxelId, voxelId + vbs.StrideZ);
                    }

            Spaces = new Spaces();
            Dictionary<int, Space> spaceOfRoot = new Dictionary<int, Space>();
            for (int voxelId = 0; voxelId < _parents.Length; voxelId++)
            {
                if (_parents[voxelId] < 0)
                    continue;
                int root = Find(voxelId);
                Space space;
                // Spaces are created in order of the smallest voxel id of each set: in a 3x1x1
                // grid with a bounding middle voxel, voxel 0 gets the first space and voxel 2 the
                // second.
                if (!spaceOfRoot.TryGetValue(root, out space))
                {
                    space = Spaces.NewSpace();
                    spaceOfRoot.Add(root, space);
                }
                space.AddVoxel(voxelId, bStoreVoxelIdsInSpaces);
                vbs.SetSpaceId(voxelId, space.Id);
            }
            _parents = null;
            // If voxel 0 is bounding, this call sets no space id for it, so environmentSpaceId
            // takes whatever value it already held, which is InvalidSpaceId after construction.
            environmentSpaceId = vbs.GetSpaceId(0);
            return Spaces.NumSpaces > 0;
        }

        private void Union(int voxelId, int otherVoxelId)
        {
            // Joining with a bounding voxel is skipped, so bounding voxels separate the spaces.
            if (_parents[otherVoxelId] < 0)
                return;
            int root = Find(voxelId);
            int otherRoot = Find(otherVoxelId);
            if (root != otherRoot)
                _parents[otherRoot] = root;
        }

        private int Find(int voxelId)
        {
            int root = voxelId;
            while (_parents[root] != root)
                root = _parents[root];
            // path compression
            while (_parents[voxelId] != root)
            {
                int next = _parents[voxelId];
                _parents[voxelId] = root;
                voxelId = next;
            }
            return root;
        }
    }
}
