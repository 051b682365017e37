using System.Collections.Generic;

namespace AnalyticalVolumes
{
    // A set of voxel ids.
    public class Voxels : HashSet<int>
    {
    }
}
