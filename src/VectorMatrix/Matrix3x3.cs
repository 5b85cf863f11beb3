using System;

namespace SimpleVectorMatrixPlayground.VectorMatrix
{

    /// <summary>
    /// 3x3 matrix of doubles, indexed [row, column] from 0. Operators, Transpose, Negate and
    /// Inverse return a new matrix and leave their operands unchanged.
    /// </summary>
    public class Matrix3x3
    {
        private readonly double[,] m = new double[3, 3];

        private Matrix3x3()
        {

        }

        private static Matrix3x3 Build(Func<int, int, double> entry)
        {
            Matrix3x3 result = new Matrix3x3();

            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 3; column++)
                {
                    result.m[row, column] = entry(row, column);
                }
            }

            return result;
        }

        public static Matrix3x3 Create()
        {
            return new Matrix3x3();
        }

        public static Matrix3x3 CreateIdentity()
        {
            return Build((row, column) => row == column ? 1 : 0);
        }

        public static Matrix3x3 Create(double m11, double m12, double m13,
                                       double m21, double m22, double m23,
                                       double m31, double m32, double m33)
        {
            return Create(new double[,] { { m11, m12, m13 }, { m21, m22, m23 }, { m31, m32, m33 } });
        }

        /// <summary>
        /// The array is read as [row, column].
        /// </summary>
        public static Matrix3x3 Create(double[,] values)
        {
            return Build((row, column) => values[row, column]);
        }

        private static void CheckRange(int index, int count, string name)
        {
            if (index < 0 || index >= count)
            {
                throw new ArgumentOutOfRangeException(name);
            }
        }

        public double this[int row, int column]
        {
            get
            {
                CheckRange(row, 3, nameof(row));
                CheckRange(column, 3, nameof(column));
                return m[row, column];
            }
            set
            {
                CheckRange(row, 3, nameof(row));
                CheckRange(column, 3, nameof(column));
                m[row, column] = value;
            }
        }

        /// <summary>
        /// Row-major: index = row * 3 + column.
        /// </summary>
        public double this[int index]
        {
            get
            {
                CheckRange(index, 9, nameof(index));
                return m[index / 3, index % 3];
            }
            set
            {
                CheckRange(index, 9, nameof(index));
                m[index / 3, index % 3] = value;
            }
        }

        public double[] GetRow(int row)
        {
            return new double[] { this[row, 0], this[row, 1], this[row, 2] };
        }

        public double[] GetColumn(int column)
        {
            return new double[] { this[0, column], this[1, column], this[2, column] };
        }

        public Vector3 GetRowVector(int row)
        {
            return Vector3.Create(this[row, 0], this[row, 1], this[row, 2]);
        }

        public Vector3 GetColumnVector(int column)
        {
            return Vector3.Create(this[0, column], this[1, column], this[2, column]);
        }

        public static Matrix3x3 operator+(Matrix3x3 a, Matrix3x3 b)
        {
            return Build((row, column) => a.m[row, column] + b.m[row, column]);
        }

        public static Matrix3x3 operator-(Matrix3x3 a, Matrix3x3 b)
        {
            return Build((row, column) => a.m[row, column] - b.m[row, column]);
        }

        public static Matrix3x3 operator*(Matrix3x3 a, double b)
        {
            return Build((row, column) => a.m[row, column] * b);
        }

        public static Matrix3x3 operator/(Matrix3x3 a, double b)
        {
            return Build((row, column) => a.m[row, column] / b);
        }

        public static Matrix3x3 operator*(Matrix3x3 a, Matrix3x3 b)
        {
            return Build((row, column) =>
                a.m[row, 0] * b.m[0, column] + a.m[row, 1] * b.m[1, column] + a.m[row, 2] * b.m[2, column]);
        }

        /// <summary>
        /// v is taken as a column vector.
        /// </summary>
        public static Vector3 operator*(Matrix3x3 a, Vector3 v)
        {
            return Vector3.Create(
                Vector3.DotProduct(a.GetRowVector(0), v),
                Vector3.DotProduct(a.GetRowVector(1), v),
                Vector3.DotProduct(a.GetRowVector(2), v));
        }

        /// <summary>
        /// v is taken as a row vector, so v * M equals M^T * v.
        /// </summary>
        public static Vector3 operator*(Vector3 v, Matrix3x3 a)
        {
            return a.Transpose() * v;
        }

        public Matrix3x3 Transpose()
        {
            return Build((row, column) => m[column, row]);
        }

        public Matrix3x3 Negate()
        {
            return Build((row, column) => -m[row, column]);
        }

        /// <summary>
        /// The signed cofactor of entry [row, column]: with the indices taken cyclically, the
        /// 2x2 minor's sign comes out right without a (-1)^(row + column) factor.
        /// </summary>
        private double Cofactor(int row, int column)
        {
            int r1 = (row + 1) % 3, r2 = (row + 2) % 3;
            int c1 = (column + 1) % 3, c2 = (column + 2) % 3;

            return m[r1, c1] * m[r2, c2] - m[r1, c2] * m[r2, c1];
        }

        /// <summary>
        /// Expands along the first row.
        /// </summary>
        public double Determinant()
        {
            return m[0, 0] * Cofactor(0, 0) + m[0, 1] * Cofactor(0, 1) + m[0, 2] * Cofactor(0, 2);
        }

        /// <summary>
        /// Each cofactor of the transposed matrix divided by the determinant; a singular matrix
        /// gives infinities or NaN.
        /// </summary>
        public Matrix3x3 Inverse()
        {
            double determinant = Determinant();

            return Build((row, column) => Cofactor(column, row) / determinant);
        }

        /// <summary>
        /// Right-handed rotation about X by angle radians: +Y turns towards +Z.
        /// </summary>
        public static Matrix3x3 GetRotationMatrixX(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            return Create(1, 0, 0,
                          0, cosAngle, -sinAngle,
                          0, sinAngle, cosAngle);
        }

        /// <summary>
        /// Right-handed rotation about Y by angle radians: +X turns towards -Z.
        /// </summary>
        public static Matrix3x3 GetRotationMatrixY(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            return Create(cosAngle, 0, sinAngle,
                          0, 1, 0,
                          -sinAngle, 0, cosAngle);
        }

        /// <summary>
        /// Right-handed rotation about Z by angle radians: +X turns towards +Y.
        /// </summary>
        public static Matrix3x3 GetRotationMatrixZ(double angle)
        {
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);

            return Create(cosAngle, -sinAngle, 0,
                          sinAngle, cosAngle, 0,
                          0, 0, 1);
        }

        public static Matrix3x3 GetScalingMatrix(double xs, double ys, double zs)
        {
            return Create(xs, 0, 0,
                          0, ys, 0,
                          0, 0, zs);
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix3x3 other && this == other;
        }

        public override int GetHashCode()
        {
            HashCode hash = new HashCode();
            for (int index = 0; index < 9; index++)
            {
                hash.Add(this[index]);
            }

            return hash.ToHashCode();
        }

        public static bool operator!=(Matrix3x3 a, Matrix3x3 b)
        {
            return !(a == b);
        }

        public static bool operator==(Matrix3x3 a, Matrix3x3 b)
        {
            // Exact comparison of the nine entries; no null check, as in Vector3.
            for (int index = 0; index < 9; index++)
            {
                if (a[index] != b[index])
                {
                    return false;
                }
            }

            return true;
        }

        public override string ToString()
        {
            string text = "";

            for (int row = 0; row < 3; row++)
            {
                text += "| " + m[row, 0] + " | " + m[row, 1] + " | " + m[row, 2] + " |" + Environment.NewLine;
            }

            return text;
        }
    }
}
