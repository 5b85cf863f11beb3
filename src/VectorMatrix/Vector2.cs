using System;

namespace SimpleVectorMatrixPlayground.VectorMatrix
{

    /// <summary>
    /// Mutable 2D vector of doubles. Methods without a Get prefix (Normalize, Negate,
    /// Perpendicular*, Rotate, Scale, Shear) change this instance and return it for chaining; Get*
    /// variants work on a copy and leave this instance unchanged.
    /// </summary>
    public class Vector2
    {
        public double X
        {
            get; private set;
        }

        public double Y
        {
            get; private set;
        }

        private Vector2()
        {

        }

        private Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Create()
        {
            return new Vector2();
        }

        public static Vector2 Create(double x, double y)
        {
            return new Vector2(x, y);
        }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y);
        }

        public double GetLengthSquared()
        {
            return X * X + Y * Y;
        }

        public static double GetDistance(Vector2 a, Vector2 b)
        {
            return (a - b).GetLength();
        }

        public static Vector2 operator+(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2 operator-(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }

        public static Vector2 operator*(Vector2 a, double b)
        {
            return new Vector2(a.X * b, a.Y * b);
        }

        public static Vector2 operator*(double b, Vector2 a)
        {
            return a * b;
        }

        public static Vector2 operator/(Vector2 a, double b)
        {
            return new Vector2(a.X / b, a.Y / b);
        }

        public Vector2 GetNormalized()
        {
            return Create(X, Y).Normalize();
        }

        /// <summary>
        /// Changes this instance in place. A zero-length vector divides by zero and every component
        /// becomes NaN; no exception is thrown.
        /// </summary>
        public Vector2 Normalize()
        {
            double length = GetLength();

            X /= length;
            Y /= length;

            return this;
        }

        public static double DotProduct(Vector2 a, Vector2 b)
        {
            return a.X * b.X + a.Y * b.Y;
        }

        /// <summary>
        /// Positive when b lies counter-clockwise of a, negative when clockwise, 0 when colinear.
        /// </summary>
        public static double PerpDotProduct(Vector2 a, Vector2 b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        public Vector2 Negate()
        {
            X = -X;
            Y = -Y;

            return this;
        }

        public Vector2 PerpendicularCounterClockwise()
        {
            double xTemp = -Y;

            Y = X;
            X = xTemp;

            return this;
        }

        public Vector2 PerpendicularClockwise()
        {
            double xTemp = Y;

            Y = -X;
            X = xTemp;

            return this;
        }

        /// <summary>
        /// t = 0 returns a copy of this vector, t = 1 returns a, t outside 0..1 extrapolates.
        /// </summary>
        public Vector2 GetInterpolation(Vector2 a, double t)
        {
            return Create(X + t * (a.X - X), Y + t * (a.Y - Y));
        }

        public Vector2 GetAbsolute()
        {
            return Create((X < 0 ? -X : X), (Y < 0 ? -Y : Y));
        }

        public bool IsOrthogonal(Vector2 a)
        {
            return DotProduct(this, a) == 0;
        }

        public bool IsColinear(Vector2 a)
        {
            return PerpDotProduct(this, a) == 0;
        }

        /// <summary>
        /// Rotates counter-clockwise by angle radians.
        /// </summary>
        public Vector2 Rotate(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            double xTemp = X * cosAngle - Y * sinAngle;
            double yTemp = X * sinAngle + Y * cosAngle;

            X = xTemp;
            Y = yTemp;

            return this;
        }

        public Vector2 Scale(double xs, double ys)
        {
            X *= xs;
            Y *= ys;

            return this;
        }

        /// <summary>
        /// Maps (x, y) to (a·x + y, x + b·y).
        /// </summary>
        public Vector2 Shear(double a, double b)
        {
            double xTemp = a * X + Y;
            double yTemp = X + b * Y;

            X = xTemp;
            Y = yTemp;

            return this;
        }

        /// <summary>
        /// The signed length of b projected onto a; a zero-length a yields NaN or infinity.
        /// </summary>
        public static double GetProjectedVectorLength(Vector2 a, Vector2 b)
        {
            return DotProduct(a, b) / a.GetLength();
        }

        public static Vector2 GetProjectedVector(Vector2 a, Vector2 b)
        {
            return a.GetNormalized() * DotProduct(a, b) / a.GetLength();
        }

        /// <summary>
        /// Reflects a about the line with normal n; n must have unit length.
        /// </summary>
        public static Vector2 GetReflectedVector(Vector2 a, Vector2 n)
        {
            return a - 2 * DotProduct(a, n) * n;
        }

        /// <summary>
        /// angle is measured from +X, counter-clockwise.
        /// </summary>
        public static Vector2 GetVectorFromPolar(double mag, double angle)
        {
            return Create(mag * Math.Cos(angle), mag * Math.Sin(angle));
        }

        /// <summary>
        /// Measured as in GetVectorFromPolar, from +X counter-clockwise: (1, 0) gives 0.
        /// </summary>
        public double GetPolarAngle()
        {
            return Math.Atan2(Y, X);
        }

        public override string ToString()
        {
            return "Vector2: x = " + X + ", y = " + Y;
        }
    }
}
