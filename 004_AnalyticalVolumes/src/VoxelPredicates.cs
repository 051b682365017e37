/*
 * VoxelPredicate tests a voxel id; the two classes wrap a set lookup and a negation so that their
 * methods can be passed as predicates, e.g. new VoxelPredicateNegation(new
 * VoxelIdIsInSet(s).IsVoxelInSet).GetNegation.
 */
using System.Collections.Generic;

namespace AnalyticalVolumes
{
    public delegate bool VoxelPredicate(int voxelId);

    public class VoxelIdIsInSet
    {
        private ISet<int> _voxelIds;

        public VoxelIdIsInSet(ISet<int> voxelIds)
        {
            _voxelIds = voxelIds;
        }

        public bool IsVoxelInSet(int voxelId)
        {
            return _voxelIds.Contains(voxelId);
        }
    }

    public class VoxelPredicateNegation
    {
        private VoxelPredicate _predicate;

        public VoxelPredicateNegation(VoxelPredicate predicate)
        {
            _predicate = predicate;
        }

        public bool GetNegation(int voxelId)
        {
            return !_predicate(voxelId);
        }
    }
}
