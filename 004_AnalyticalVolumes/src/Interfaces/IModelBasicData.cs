namespace AnalyticalVolumes.Interfaces
{
    /// <summary>
    /// Data methods independent of the model
    /// these methods are needed by the calculation module 
    /// that is to have a independ structure without any of the
    /// model file structure  intefaces in it.
    /// </summary>
    public interface IModelBasicData : IModelPointImporter
    {
        double VoxelSize { get; }

        IVoxelizedBoundingSpace VoxelizedBoundingSpace { get; }

        Voxels BoundingVoxels { get; }

        IStatistics Statistics { get; set; }
    }
}
