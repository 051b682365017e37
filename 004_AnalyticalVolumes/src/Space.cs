using System.Collections.Generic;

namespace AnalyticalVolumes
{
    // A face-connected set of non-bounding voxels. Voxel ids are kept only when the model asks for them
    // (Model.DBGStoreVoxelIdsInSpaces); the count is always kept.
    public class Space
    {
        private List<int> _voxelIds = new List<int>();
        private int _numVoxels;

        public Space(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public int NumVoxels
        {
            get { return _numVoxels; }
        }

        public IEnumerable<int> VoxelIds
        {
            get { return _voxelIds; }
        }

        internal void AddVoxel(int voxelId, bool bStoreVoxelId)
        {
            _numVoxels++;
            if (bStoreVoxelId)
            {
                _voxelIds.Add(voxelId);
            }
        }
    }
}
