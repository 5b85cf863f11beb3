/*
 * Holds a 2x2 double matrix and provides arithmetic, products with Vector2, determinant, inverse,
 * 2D transform factories, equality and text output. Every instance comes from the private
 * constructor. All factories and operators except the parameterless Create fill a fresh matrix
 * through Build, so results never share storage with their operands or with a caller's array. The
 * indexers check ranges before touching the backing array and throw ArgumentOutOfRangeException,
 * while the operators read m directly and skip those checks.
 */
using System;

namespace SimpleVectorMatrixPlayground.VectorMatrix
{

    /// <summary>
    /// 2x2 matrix of doubles, indexed [row, column] from 0. Operators, Transpose, Negate and
    /// Inverse return a new matrix and leave their operands unchanged.
    /// </summary>
    public class Matrix2x2
    {
        /// <summary>
        /// Backing store read and written as m[row, column]; a new matrix starts with every entry
        /// 0, which is what the parameterless Create returns.
        /// </summary>
        private readonly double[,] m = new double[2, 2];

        private Matrix2x2()
        {

        }

        /// <summary>
        /// Calls entry once per cell, row by row, and stores each value in a new matrix; the
        /// lambdas read their operands at once, so later changes to those operands do not reach the
        /// result.
        /// </summary>
        private static Matrix2x2 Build(Func<int, int, double> entry)
        {
            Matrix2x2 result = new Matrix2x2();

            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < 2; column++)
                {
                    result.m[row, column] = entry(row, column);
                }
            }

            return result;
        }

        public static Matrix2x2 Create()
        {
            return new Matrix2x2();
        }

        public static Matrix2x2 CreateIdentity()
        {
            return Build((row, column) => row == column ? 1 : 0);
        }

        /// <summary>
        /// Arguments are in row-major order, so m12 is row 0, column 1 and m21 is row 1, column 0.
        /// </summary>
        public static Matrix2x2 Create(double m11, double m12, double m21, double m22)
        {
            return Create(new double[,] { { m11, m12 }, { m21, m22 } });
        }

        /// <summary>
        /// The array is read as [row, column].
        /// </summary>
        public static Matrix2x2 Create(double[,] values)
        {
            // Copies the top-left 2x2 block, so changing the array afterwards leaves the matrix
            // unchanged; extra entries of a larger array are ignored, a smaller array throws
            // IndexOutOfRangeException, and a null one throws NullReferenceException.
            return Build((row, column) => values[row, column]);
        }

        private static void CheckRange(int index, int count, string name)
        {
            // Both bounds are checked so that a negative index fails with
            // ArgumentOutOfRangeException named after the argument, rather than with an exception
            // from the array; the negative-index tests expect this type.
            if (index < 0 || index >= count)
            {
                throw new ArgumentOutOfRangeException(name);
            }
        }

        public double this[int row, int column]
        {
            get
            {
                CheckRange(row, 2, nameof(row));
                CheckRange(column, 2, nameof(column));
                return m[row, column];
            }
            set
            {
                CheckRange(row, 2, nameof(row));
                CheckRange(column, 2, nameof(column));
                m[row, column] = value;
            }
        }

        /// <summary>
        /// Row-major: index = row * 2 + column.
        /// </summary>
        public double this[int index]
        {
            get
            {
                CheckRange(index, 4, nameof(index));
                // Example: index 3 gives m[1, 1] and index 2 gives m[1, 0].
                return m[index / 2, index % 2];
            }
            set
            {
                CheckRange(index, 4, nameof(index));
                m[index / 2, index % 2] = value;
            }
        }

        public double[] GetRow(int row)
        {
            // Reads through the checked indexer, so an invalid row throws
            // ArgumentOutOfRangeException; the returned array is a new copy.
            return new double[] { this[row, 0], this[row, 1] };
        }

        public double[] GetColumn(int column)
        {
            return new double[] { this[0, column], this[1, column] };
        }

        public Vector2 GetRowVector(int row)
        {
            return Vector2.Create(this[row, 0], this[row, 1]);
        }

        public Vector2 GetColumnVector(int column)
        {
            return Vector2.Create(this[0, column], this[1, column]);
        }

        public static Matrix2x2 operator+(Matrix2x2 a, Matrix2x2 b)
        {
            return Build((row, column) => a.m[row, column] + b.m[row, column]);
        }

        public static Matrix2x2 operator-(Matrix2x2 a, Matrix2x2 b)
        {
            return Build((row, column) => a.m[row, column] - b.m[row, column]);
        }

        public static Matrix2x2 operator*(Matrix2x2 a, double b)
        {
            return Build((row, column) => a.m[row, column] * b);
        }

        public static Matrix2x2 operator*(Matrix2x2 a, Matrix2x2 b)
        {
            // Row of a times column of b, e.g. result[0, 1] = a[0,0]·b[0,1] + a[0,1]·b[1,1]; a * b
            // and b * a generally differ.
            return Build((row, column) => a.m[row, 0] * b.m[0, column] + a.m[row, 1] * b.m[1, column]);
        }

        /// <summary>
        /// v is taken as a column vector.
        /// </summary>
        public static Vector2 operator*(Matrix2x2 a, Vector2 v)
        {
            // Each component is the dot product of one row with v; example: GetScalingMatrix(2, 3)
            // * (1, 1) gives (2, 3).
            return Vector2.Create(Vector2.DotProduct(a.GetRowVector(0), v), Vector2.DotProduct(a.GetRowVector(1), v));
        }

        /// <summary>
        /// v is taken as a row vector, so v * M equals M^T * v.
        /// </summary>
        public static Vector2 operator*(Vector2 v, Matrix2x2 a)
        {
            // Builds a transposed copy on each call, then reuses the column-vector product.
            return a.Transpose() * v;
        }

        public Matrix2x2 Transpose()
        {
            return Build((row, column) => m[column, row]);
        }

        public Matrix2x2 Negate()
        {
            return Build((row, column) => -m[row, column]);
        }

        public double Determinant()
        {
            // Example: for rows (1, 2) and (3, 4) this is 1·4 − 2·3 = −2.
            return m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0];
        }

        /// <summary>
        /// Each entry of the adjugate divided by the determinant; a singular matrix gives
        /// infinities or NaN.
        /// </summary>
        public Matrix2x2 Inverse()
        {
            double determinant = Determinant();

            // Swaps the diagonal and negates the off-diagonal before dividing; example: rows (1,
            // 2) and (3, 4) have determinant −2 and give rows (−2, 1) and (1.5, −0.5).
            return Create(
                m[1, 1] / determinant, -m[0, 1] / determinant,
                -m[1, 0] / determinant, m[0, 0] / determinant);
        }

        /// <summary>
        /// Rotates counter-clockwise by angle radians.
        /// </summary>
        public static Matrix2x2 GetRotationMatrix(double angle)
        {
            return Create(
                Math.Cos(angle), -Math.Sin(angle),
                Math.Sin(angle), Math.Cos(angle));
        }

        /// <summary>
        /// Rotates clockwise by angle radians.
        /// </summary>
        public static Matrix2x2 GetRotationMatrixCW(double angle)
        {
            // Negating the angle works because cos is even and sin is odd, giving rows (cos, sin)
            // and (−sin, cos).
            return GetRotationMatrix(-angle);
        }

        public static Matrix2x2 GetScalingMatrix(double xs, double ys)
        {
            return Create(
                xs, 0,
                0, ys);
        }

        /// <summary>
        /// x' = x + k * y.
        /// </summary>
        public static Matrix2x2 GetShearingMatrixX(double k)
        {
            return Create(
                1, k,
                0, 1);
        }

        /// <summary>
        /// y' = y + k * x.
        /// </summary>
        public static Matrix2x2 GetShearingMatrixY(double k)
        {
            return Create(
                1, 0,
                k, 1);
        }

        public override bool Equals(object obj)
        {
            // A null or non-matrix argument fails the pattern and returns false before == is
            // reached.
            return obj is Matrix2x2 other && this == other;
        }

        public override int GetHashCode()
        {
            // Hashes the four entries in row-major order through the index indexer, the same
            // entries that == compares.
            HashCode hash = new HashCode();
            for (int index = 0; index < 4; index++)
            {
                hash.Add(this[index]);
            }

            return hash.ToHashCode();
        }

        public static bool operator!=(Matrix2x2 a, Matrix2x2 b)
        {
            // Defined through == so the two operators always agree.
            return !(a == b);
        }

        public static bool operator==(Matrix2x2 a, Matrix2x2 b)
        {
            // Exact comparison of the four entries; no null check, as in Vector3.
            for (int index = 0; index < 4; index++)
            {
                // Uses double !=, so 0.0 equals −0.0, and any NaN entry makes a matrix unequal to
                // every matrix, itself included.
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

            for (int row = 0; row < 2; row++)
            {
                // Each row ends with Environment.NewLine, so the identity prints "| 1 | 0 |" then
                // "| 0 | 1 |"; numbers use the current culture's formatting.
                text += "| " + m[row, 0] + " | " + m[row, 1] + " |" + Environment.NewLine;
            }

            return text;
        }
    }
}
