using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes.Interfaces
{
    // What an importer feeds into a model: annotated points, elements and horizontal bounding curves.
    public interface IModelPointImporter
    {
        void AddPoint(int annotation, XYZ xyz);
        void StartHorizontalBoundingCurve(int annotation);
        void EndHorizontalBoundingCurve();
        void StartElement(int nCavityAnnotation);
        void EndElement();
        void EndImport();
    }

    public interface IModel : IModelPointImporter
    {
        double VoxelSize { get; }
        int nTotalVoxels { get; }
        void setDebugMode(string strDebugModeName, bool bOnOrOff);
    }
}
