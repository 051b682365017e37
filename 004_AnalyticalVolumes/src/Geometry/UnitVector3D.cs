/*
 * Wraps an XYZ scaled to length 1. When the input is too short to normalize, it warns and uses (1,
 * 0, 0) instead. DotProduct of two such vectors is the cosine of the angle between them.
 */
using System;

namespace AnalyticalVolumes.Geometry
{
    public class UnitVector3D
    {
        private XYZ _vector;
        public UnitVector3D(XYZ vector)
        {
            // A null input only warns and leaves _vector null, so NormalizedXYZ then returns null.
            if (vector == null)
            {
                DebugMessage.Warn("Input XYZ is null.", "Chris Porter", "02/10/2012");
                return;
            }
            double length = vector.Length;
            if (MathUtils.AlmostZero(length))
            {
                DebugMessage.Warn("Input XYZ has zero length which cannot be converted to UnitVector3D, " +
                    "a default vector {1.0, 0.0, 0.0} is created instead.", "Chris Porter", "07/09/2012");
                _vector = new XYZ(1.0, 0.0, 0.0);
                return;
            }            
            // For example, (3, 4, 0) has length 5 and becomes (0.6, 0.8, 0).
            _vector = new XYZ(vector.X / length, vector.Y / length, vector.Z / length);
        }

        public UnitVector3D(double x, double y, double z)
        {
            double l2 = x * x + y * y + z * z;
            // This tests the squared length, so the cutoff is a length of 1e-9, not the
            // MathUtils.AlmostZero test used by the XYZ constructor.
            if (l2 < 1e-18)
            {
                DebugMessage.Warn("Zero x, y and z are passed so that UnitVector3D cannot be constructed, " +
                    "a default vector {1.0, 0.0, 0.0} is created instead.", "Chris Porter", "07/09/2012");
                _vector = new XYZ(1.0, 0.0, 0.0);
                return;
            }            
            double l = Math.Sqrt(l2);
            _vector = new XYZ(x / l, y / l, z / l);
        }

        public double DotProduct(UnitVector3D vector2)
        {
            XYZ v2 = vector2.NormalizedXYZ;
            return v2.X * _vector.X + v2.Y * _vector.Y + v2.Z * _vector.Z;
        }

        public XYZ NormalizedXYZ { get { return _vector; } }
    }
}
