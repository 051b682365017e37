/*
 * A 3D point or vector of doubles. Mult, Divide, Add and Subtract change the object itself and
 * return it for chaining, so take Clone first when the original must survive. Clone, ReverseCopy,
 * AsUnit, VectorTo, CrossProduct and NextXYZAlongDirection return new objects. Equality compares
 * coordinates exactly.
 */
using System;

namespace AnalyticalVolumes.Geometry
{
    public class XYZ
    {
        public const double LENGTH_TOLERANCE = 0.0001;
        private double _x;
        private double _y;
        private double _z;

        public XYZ(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public XYZ(XYZ other)
        {
            _x = other.X;
            _y = other.Y;
            _z = other.Z;
        }

        public double X
        {
            get { return _x; }
        }

        public double Y
        {
            get { return _y; }
        }

        public double Z
        {
            get { return _z; }
        }

        public XYZ AsUnit
        {
            get
            {
                // Returns null instead of throwing when the length is near zero, so callers must
                // check the result.
                if (MathUtils.AlmostZero(Length))
                {
                    DebugMessage.Warn("The length of the XYZ is 0.0 so it cannot be normalized.", "Chris Porter", "03/14/2012");
                    return null;
                }
                return new XYZ(X / Length, Y / Length, Z / Length);
            }
        }

        public override int GetHashCode()
        {
            int hashCode = 17;
            // Combines the coordinate hashes in X, Y, Z order with the multiply-by-23 scheme, so
            // swapped coordinates such as (1, 2, 0) and (2, 1, 0) usually hash differently.
            hashCode = hashCode * 23 + X.GetHashCode();
            hashCode = hashCode * 23 + Y.GetHashCode();
            hashCode = hashCode * 23 + Z.GetHashCode();
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            XYZ other = obj as XYZ;
            // Compares with == rather than LENGTH_TOLERANCE, so two points a rounding error apart
            // are not equal.
            return other != null &&
                   other.X == X &&
                   other.Y == Y &&
                   other.Z == Z;
        }

        public XYZ VectorTo(XYZ To)
        {
            return new XYZ(To.X - X, To.Y - Y, To.Z - Z);
        }
        
        public XYZ CrossProduct(XYZ vec)
        {
            // Right-handed cross product: (1, 0, 0) x (0, 1, 0) gives (0, 0, 1).
            return new XYZ(Y * vec.Z - Z * vec.Y, Z * vec.X - X * vec.Z, X * vec.Y - Y * vec.X);
        }

        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        public XYZ Mult(double step)
        {
            _x *= step;
            _y *= step;
            _z *= step;
            return this;
        }

        public XYZ Divide(double step)
        {
            if (MathUtils.AlmostZero(step))
            {
                DebugMessage.Warn("Divide function is passed a 0.0 parameter.", "Chris Porter", "03/14/2012");
                // On a near-zero step it returns null and leaves the coordinates unchanged.
                return null;
            }
            _x /= step;
            _y /= step;
            _z /= step;
            return this;
        }

        public XYZ Add(XYZ other)
        {
            _x += other.X;
            _y += other.Y;
            _z += other.Z;
            return this;
        }

        public XYZ Subtract(XYZ other)
        {
            _x -= other.X;
            _y -= other.Y;
            _z -= other.Z;
            return this;
        }

        public XYZ Clone
        {
            get
            {
                return new XYZ(X, Y, Z);
            }
        }

        public XYZ ReverseCopy
        {
            get
            {
                return new XYZ(-X, -Y, -Z);
            }
        }

        public XYZ NextXYZAlongDirection(XYZ dir, double distance)
        {
            // Scales dir to the given distance, so the result lies that far from this point
            // whatever dir's length. From (0, 0, 0) with dir (0, 0, 2) and distance 3, dirMult is
            // 1.5 and the result is (0, 0, 3). A zero-length dir makes dirMult non-finite.
            double dirMult = distance / dir.Length;
            return new XYZ(X + dir.X * dirMult, Y + dir.Y * dirMult, Z + dir.Z * dirMult);
        }
    }
}
