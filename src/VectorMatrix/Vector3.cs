/*
 * Three-component double vector whose components can be changed only by its own methods, built
 * through static Create factories rather than public constructors. The arithmetic operators each
 * delegate to a named static method that returns a new instance. Several transforms come in pairs:
 * a mutating method such as Normalize, Negate, RotateX or Scale changes this instance and returns
 * it for chaining, while its Get-prefixed twin copies the vector with Create(v) and mutates the
 * copy. Equality, orthogonality and colinearity tests compare doubles exactly.
 */
using System;

namespace SimpleVectorMatrixPlayground.VectorMatrix
{

    public class Vector3
    {
        public double X
        {
            get; private set;
        }

        public double Y
        {
            get; private set;
        }

        public double Z
        {
            get; private set;
        }

        /// <summary>
        /// Leaves every component at its default 0, so Create() yields the zero vector that
        /// IsColinear compares against.
        /// </summary>
        private Vector3()
        {

        }

        private Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Create()
        {
            return new Vector3();
        }

        public static Vector3 Create(double x, double y, double z)
        {
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// Builds the vector pointing from point (x1,y1,z1) to point (x2,y2,z2); for example
        /// (1,1,1) to (4,5,1) gives (3,4,0).
        /// </summary>
        public static Vector3 Create(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return new Vector3(x2 - x1, y2 - y1, z2 - z1);
        }

        /// <summary>
        /// Copy used by GetNormalized, GetNegated, GetRotatedX/Y/Z and GetScaled, so the mutating
        /// call that follows leaves the source vector unchanged.
        /// </summary>
        public static Vector3 Create(Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// Same sum as GetLength without the square root; the order of non-negative lengths is
        /// kept, so comparisons still work.
        /// </summary>
        public double GetLengthSquared()
        {
            return X * X + Y * Y + Z * Z;
        }

        public static double GetDistance(Vector3 a, Vector3 b)
        {
            double x = (a.X - b.X);
            double y = (a.Y - b.Y);
            double z = (a.Z - b.Z);

            return Math.Sqrt(x * x + y * y + z * z);
        }

        public static Vector3 operator+(Vector3 a, Vector3 b)
        {
            return Vector3.Add(a, b);
        }

        public static Vector3 Add(Vector3 a, Vector3 b)
        {
            double x = a.X + b.X;
            double y = a.Y + b.Y;
            double z = a.Z + b.Z;

            return new Vector3(x, y, z);
        }

        public static Vector3 operator-(Vector3 a, Vector3 b)
        {
            return Vector3.Sub(a, b);
        }

        public static Vector3 Sub(Vector3 a, Vector3 b)
        {
            double x = a.X - b.X;
            double y = a.Y - b.Y;
            double z = a.Z - b.Z;

            return new Vector3(x, y, z);
        }

        public static Vector3 operator*(Vector3 a, double b)
        {
            return Vector3.Mul(a, b);
        }

        /// <summary>
        /// Lets the scalar sit on the left; GetReflectedVector's 2 * dot * n depends on this
        /// overload.
        /// </summary>
        public static Vector3 operator*(double b, Vector3 a)
        {
            return Vector3.Mul(a, b);
        }

        public static Vector3 Mul(Vector3 a, double b)
        {
            double x = a.X * b;
            double y = a.Y * b;
            double z = a.Z * b;

            return new Vector3(x, y, z);
        }

        public static Vector3 operator/(Vector3 a, double b)
        {
            return Vector3.Div(a, b);
        }

        /// <summary>
        /// Dividing by zero follows IEEE double rules and yields infinities or NaN rather than
        /// throwing.
        /// </summary>
        public static Vector3 Div(Vector3 a, double b)
        {
            double x = a.X / b;
            double y = a.Y / b;
            double z = a.Z / b;

            return new Vector3(x, y, z);
        }

        public Vector3 GetNormalized()
        {
            return Vector3.Create(this).Normalize();
        }

        /// <summary>
        /// Length is read once before any division; recomputing it after X changes would scale Y
        /// and Z by a different factor. A zero vector becomes NaN in every component (0/0).
        /// </summary>
        public Vector3 Normalize()
        {
            double length = this.GetLength();

            X /= length;
            Y /= length;
            Z /= length;

            return this;
        }

        public static double DotProduct(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public double DotProduct(Vector3 a)
        {
            return DotProduct(this, a);
        }

        /// <summary>
        /// Right-hand rule: (1,0,0) × (0,1,0) gives (0,0,1).
        /// </summary>
        public static Vector3 CrossProduct(Vector3 a, Vector3 b)
        {
            double x = a.Y * b.Z - a.Z * b.Y;
            double y = a.Z * b.X - a.X * b.Z;
            double z = a.X * b.Y - a.Y * b.X;

            return Vector3.Create(x, y, z);
        }

        public Vector3 CrossProduct(Vector3 a)
        {
            return CrossProduct(this, a);
        }

        public Vector3 GetNegated()
        {
            return Vector3.Create(this).Negate();
        }

        public Vector3 Negate()
        {
            X = -X;
            Y = -Y;
            Z = -Z;

            return this;
        }

        /// <summary>
        /// Computes a + t(b - a): t = 0 gives a, t = 1 gives b, t = 0.5 the midpoint, and t outside
        /// [0,1] extrapolates along the line.
        /// </summary>
        public static Vector3 GetInterpolation(Vector3 a, Vector3 b, double t)
        {
            double x = b.X - a.X;
            double y = b.Y - a.Y;
            double z = b.Z - a.Z;

            return Vector3.Create(a.X + t * x, a.Y + t * y, a.Z + t * z);
        }

        public Vector3 GetInterpolation(Vector3 a, double t)
        {
            return GetInterpolation(this, a, t);
        }

        public Vector3 GetAbsolute()
        {
            return Vector3.Create((X < 0 ? -X : X), (Y < 0 ? -Y : Y), (Z < 0 ? -Z : Z));
        }

        public static bool IsOrthogonal(Vector3 a, Vector3 b)
        {
            return DotProduct(a, b) == 0;
        }

        public bool IsOrthogonal(Vector3 a)
        {
            return DotProduct(this, a) == 0;
        }

        /// <summary>
        /// Parallel and antiparallel vectors both pass: (1,2,3) and (-2,-4,-6) have cross product
        /// (0,0,0).
        /// </summary>
        public static bool IsColinear(Vector3 a, Vector3 b)
        {
            return CrossProduct(a, b) == Vector3.Create();
        }

        public bool IsColinear(Vector3 a)
        {
            return CrossProduct(this, a) == Vector3.Create();
        }

        public Vector3 GetRotatedX(double angle)
        {
            return Create(this).RotateX(angle);
        }

        /// <summary>
        /// Angle is in radians. Both new values depend on the old Y and Z, so they go into
        /// temporaries before either is written. A positive angle turns +Y toward +Z.
        /// </summary>
        public Vector3 RotateX(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            double yTemp = Y * cosAngle - Z * sinAngle;
            double zTemp = Y * sinAngle + Z * cosAngle;

            Y = yTemp;
            Z = zTemp;

            return this;
        }

        public Vector3 GetRotatedY(double angle)
        {
            return Create(this).RotateY(angle);
        }

        /// <summary>
        /// A positive angle turns +Z toward +X: (0,0,1) rotated by π/2 becomes about (1,0,0).
        /// </summary>
        public Vector3 RotateY(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            double xTemp = X * cosAngle + Z * sinAngle;
            double zTemp = -X * sinAngle + Z * cosAngle;

            X = xTemp;
            Z = zTemp;

            return this;
        }

        public Vector3 GetRotatedZ(double angle)
        {
            return Create(this).RotateZ(angle);
        }

        /// <summary>
        /// A positive angle turns +X toward +Y: (1,0,0) rotated by π/2 becomes about (0,1,0), with
        /// a tiny rounding residue in X.
        /// </summary>
        public Vector3 RotateZ(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            double xTemp = X * cosAngle - Y * sinAngle;
            double yTemp = X * sinAngle + Y * cosAngle;

            X = xTemp;
            Y = yTemp;

            return this;
        }

        public Vector3 GetScaled(double xs, double ys, double zs)
        {
            return Create(this).Scale(xs, ys, zs);
        }

        /// <summary>
        /// Each axis gets its own factor, so (1,2,3) scaled by (2,1,0) becomes (2,2,0).
        /// </summary>
        public Vector3 Scale(double xs, double ys, double zs)
        {
            X *= xs;
            Y *= ys;
            Z *= zs;

            return this;
        }

        /// <summary>
        /// Signed length of b's projection onto a's direction: a = (2,0,0), b = (3,4,0) gives 6 / 2
        /// = 3; an obtuse angle gives a negative value.
        /// </summary>
        public static double GetProjectedVectorLength(Vector3 a, Vector3 b)
        {
            return DotProduct(a, b) / a.GetLength();
        }

        public double GetProjectedVectorLength(Vector3 v)
        {
            return GetProjectedVectorLength(this, v);
        }

        public static Vector3 GetProjectedVector(Vector3 a, Vector3 b)
        {
            // Unit a times dot / |a| equals a·(a·b)/|a|²: a = (2,0,0), b = (3,4,0) gives (1,0,0) *
            // 6 / 2 = (3,0,0).
            return a.GetNormalized() * DotProduct(a, b) / a.GetLength();
        }

        public Vector3 GetProjectedVector(Vector3 v)
        {
            return GetNormalized() * DotProduct(this, v) / GetLength();
        }

        public static Vector3 GetReflectedVector(Vector3 a, Vector3 n)
        {
            // With a unit-length n this mirrors a across the plane perpendicular to n: a =
            // (1,-1,0), n = (0,1,0) gives a dot of -1 and the result (1,1,0).
            return a - 2 * DotProduct(a, n) * n;
        }

        /// <summary>
        /// angle1 is measured from +Z and angle2 around Z from +X: mag 2, angle1 π/2, angle2 0
        /// gives about (2,0,0).
        /// </summary>
        public static Vector3 GetVectorFromSpherical(double mag, double angle1, double angle2)
        {
            double x = mag * Math.Sin(angle1) * Math.Cos(angle2);
            double y = mag * Math.Sin(angle1) * Math.Sin(angle2);
            double z = mag * Math.Cos(angle1);

            return Vector3.Create(x, y, z);
        }

        public double GetSphericalMagnitude()
        {
            return GetLength();
        }

        public static double GetPolarAngle(Vector3 v)
        {
            // Acos of z / length gives a value in [0, π], which takes the sign of X; a zero-length
            // vector gives NaN.
            return (v.X < 0 ? -1 : 1) * Math.Acos(v.Z / v.GetLength());
        }

        public double GetPolarAngle()
        {
            return GetPolarAngle(this);
        }

        public static double GetAzimuthalAngle(Vector3 v)
        {
            // Atan2 returns the angle of (X, Y) from +X in the range -π to π, and 0 when both are
            // zero.
            return Math.Atan2(v.Y, v.X);
        }

        public double GetAzimuthalAngle()
        {
            return GetAzimuthalAngle(this);
        }

        public override bool Equals(object obj)
        {
            // The runtime types must match exactly before the typed overload is used.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            return Equals(obj as Vector3);
        }

        /// <summary>
        /// Null is unequal and the same reference is equal; otherwise components are compared
        /// through operator==.
        /// </summary>
        public bool Equals(Vector3 obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return this == obj;
        }

        public override int GetHashCode()
        {
            // Combines the same three components that operator== compares.
            return HashCode.Combine(X, Y, Z);
        }

        public static bool operator!=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Exact component-wise comparison with no tolerance, so a rotation residue such as 6e-17
        /// instead of 0 makes two vectors unequal.
        /// </summary>
        public static bool operator==(Vector3 a, Vector3 b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public override string ToString()
        {
            return "Vector3: x = " + X + ", y = " + Y + ", z = " + Z;
        }
    }
}
