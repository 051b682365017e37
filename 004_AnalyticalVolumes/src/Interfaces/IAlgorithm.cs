namespace AnalyticalVolumes.Interfaces
{
    // An algorithm that splits the voxels of a model into spaces.
    public interface IAlgorithm
    {
        Spaces Spaces { get; }

        // Returns false when no spaces could be computed; environmentSpaceId is the space outside the model.
        bool ComputeSpacesForModel(Model model, bool bStoreVoxelIdsInSpaces, out int environmentSpaceId);
    }
}
