// Stand-in for the CAD host's 3D vector: three coordinates, kept as given.
namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }
}
