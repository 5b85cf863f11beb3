/*
 * Checks the 3x3 matrix type against hand-worked expected values: construction, element and
 * row/column access, arithmetic, transpose, negation, determinant, inverse, rotation and scaling
 * matrices, and equality. Run opens one suite on the shared test handler and calls each group
 * method in a fixed order. Each group method is bracketed by TestGroupStart and TestGroupEnd and
 * reports every check through the AssertionUtil built on the same handler. Matrices are written in
 * the calls as three rows of three, so each expected value can be checked against its source row
 * and column by eye.
 */
using System;
using SimpleVectorMatrixPlayground.VectorMatrix;

namespace SimpleVectorMatrixPlayground.Tests
{
    /// <summary>
    /// Holds no matrix state between groups; each group builds its own operands, so groups can be
    /// reordered or removed independently.
    /// </summary>
    class Mat3x3Tests
    {
        /// <summary>
        /// Receives suite and group start/end notifications; it must be the same handler the
        /// assertion helper reports to, or results land outside their groups.
        /// </summary>
        private readonly ITestHandler testHandler;
        /// <summary>
        /// Named like a static assertion class but is an instance, so every Assert.X call below
        /// goes through this object and its handler.
        /// </summary>
        private readonly AssertionUtil Assert;

        /// <summary>
        /// Builds the assertion helper from the same handler so that pass/fail results and group
        /// markers share one sink.
        /// </summary>
        public Mat3x3Tests(ITestHandler ts)
        {
            this.testHandler = ts;
            Assert = new AssertionUtil(ts);
        }
    
        
        /// <summary>
        /// Entry point; the group calls sit between TestSuiteStart and TestSuiteEnd, and each group
        /// closes its own group before the next one opens, so groups never nest.
        /// </summary>
        public void Run()
        {
            testHandler.TestSuiteStart("Matrix3x3 Tests");

            RunCreationTests();
            RunElementAccessTests();
            RunRowColumnAccessTests();
            RunAdditionSubtractionTests();
            RunMultiplyScalarTests();
            RunMultiplicationTests();
            RunTransposeTests();
            RunNegateTests();
            RunDeterminantTests();
            RunInverseTests();
            RunRotationTestsX();
            RunRotationTestsY();
            RunRotationTestsZ();
            RunScalingTests();
            RunEqualTests();

            // Must stay after the last group so the suite end follows every group end.
            testHandler.TestSuiteEnd();
        }

        /// <summary>
        /// Covers the four construction paths: zero matrix, identity, nine row-major scalars, and a
        /// two-dimensional array.
        /// </summary>
        void RunCreationTests()
        {
            testHandler.TestGroupStart("Creation");

            // Create with no arguments yields all zeros; later tests use it as the additive zero
            // and as a matrix with determinant zero.
            Assert.AssertEqual(Matrix3x3.Create(),
                0, 0, 0,
                   0, 0, 0,
                      0, 0, 0);
        
            Assert.AssertEqual(Matrix3x3.CreateIdentity(),
                1, 0, 0,
                   0, 1, 0,
                      0, 0, 1);

            // The nine arguments are read row by row: the first three form row 0. A non-integer
            // entry (3.4) checks that values are not truncated.
            Assert.AssertEqual(Matrix3x3.Create(1, -2, 3.4,
                                                4, -5, 8,
                                                9, 7, 6),
                1, -2, 3.4,
                   4, -5, 8,
                      9, 7, 6);

            // In the double[,] form the first index is the row, so the inner brace { 3, 4, 9 }
            // becomes row 1.
            Assert.AssertEqual(Matrix3x3.Create(new double[,]{ { 11, 2,  -4 },
                                                               {  3, 4,   9 },
                                                               { 12, 14, 19 }}),
               11,   2,  -4, 
                   3,  4,   9, 
                      12, 14, 19);
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Checks both indexers: [row, column] and a single flat index, and that out-of-range
        /// indices throw.
        /// </summary>
        void RunElementAccessTests()
        {
            testHandler.TestGroupStart("Element access");

            Matrix3x3 mat1 = Matrix3x3.Create(  -1,  11.1,  -2.5,
                                               7.1,     2,    88,
                                                -7,  -4.5,   0.2);
        
            // Expected values are read straight off the layout above: mat1[1,2] is row 1, third
            // entry, 88.
            Assert.AssertEqual(mat1[0,0], -1);
            Assert.AssertEqual(mat1[0,1], 11.1);
            Assert.AssertEqual(mat1[0,2], -2.5);
            Assert.AssertEqual(mat1[1,0], 7.1);
            Assert.AssertEqual(mat1[1,1], 2);
            Assert.AssertEqual(mat1[1,2], 88);
            Assert.AssertEqual(mat1[2,0], -7);
            Assert.AssertEqual(mat1[2,1], -4.5);
            Assert.AssertEqual(mat1[2,2], 0.2);

            // Only the setter is exercised with a bad index, and only the upper bound 3 for each
            // coordinate; negative indices are not checked here.
            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1[3, 1] = 0);
            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1[1, 3] = 0);
        
            Matrix3x3 mat2 = Matrix3x3.Create( -1, -25,  -4.5,
                                               12,  16,    17,
                                               -2,   3,   4.5);
        
            // The flat index is row-major, index = row * 3 + column: index 3 is row 1, column 0
            // (12), and index 5 is row 1, column 2 (17).
            Assert.AssertEqual(mat2[0], -1);
            Assert.AssertEqual(mat2[1], -25);
            Assert.AssertEqual(mat2[2], -4.5);
            Assert.AssertEqual(mat2[3], 12);
            Assert.AssertEqual(mat2[4], 16);
            Assert.AssertEqual(mat2[5], 17);
            Assert.AssertEqual(mat2[6], -2);
            Assert.AssertEqual(mat2[7], 3);
            Assert.AssertEqual(mat2[8], 4.5);

            // Index 9 is one past the last element (row 2, column 2 = 8).
            Assert.AssertException<ArgumentOutOfRangeException>(() => mat2[9] = 0);

            testHandler.TestGroupEnd();
        }
    
    
        /// <summary>
        /// GetRow and GetColumn return indexable sequences; the Vector variants return a vector
        /// with X, Y, Z in the same order as indices 0, 1, 2.
        /// </summary>
        void RunRowColumnAccessTests()
        {
            testHandler.TestGroupStart("Row / Column access");

            Matrix3x3 mat1 = Matrix3x3.Create(   -1,    2,     5,
                                                 -4, 0.25,    13,
                                                  3,  -23,   -11);
        
            // Row 0 is the first line of the Create call, read left to right.
            Assert.AssertEqual(mat1.GetRow(0)[0], -1);
            Assert.AssertEqual(mat1.GetRow(0)[1], 2);
            Assert.AssertEqual(mat1.GetRow(0)[2], 5);

            Assert.AssertEqual(mat1.GetRow(1)[0], -4);
            Assert.AssertEqual(mat1.GetRow(1)[1], 0.25);
            Assert.AssertEqual(mat1.GetRow(1)[2], 13);

            Assert.AssertEqual(mat1.GetRow(2)[0], 3);
            Assert.AssertEqual(mat1.GetRow(2)[1], -23);
            Assert.AssertEqual(mat1.GetRow(2)[2], -11);

            // Row index 3 must throw ArgumentOutOfRangeException for each of the four accessors,
            // not only for the indexers.
            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1.GetRow(3));
            
            // GetRowVector(r).X equals GetRow(r)[0]; both are checked against the same literals to
            // keep the two accessors consistent.
            Assert.AssertEqual(mat1.GetRowVector(0).X, -1);
            Assert.AssertEqual(mat1.GetRowVector(0).Y, 2);
            Assert.AssertEqual(mat1.GetRowVector(0).Z, 5);

            Assert.AssertEqual(mat1.GetRowVector(1).X, -4);
            Assert.AssertEqual(mat1.GetRowVector(1).Y, 0.25);
            Assert.AssertEqual(mat1.GetRowVector(1).Z, 13);

            Assert.AssertEqual(mat1.GetRowVector(2).X, 3);
            Assert.AssertEqual(mat1.GetRowVector(2).Y, -23);
            Assert.AssertEqual(mat1.GetRowVector(2).Z, -11);

            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1.GetRowVector(3));
        
            // Column c collects entry c from each row, top to bottom: column 1 is 2, 0.25, -23.
            Assert.AssertEqual(mat1.GetColumn(0)[0], -1);
            Assert.AssertEqual(mat1.GetColumn(0)[1], -4);
            Assert.AssertEqual(mat1.GetColumn(0)[2], 3);

            Assert.AssertEqual(mat1.GetColumn(1)[0], 2);
            Assert.AssertEqual(mat1.GetColumn(1)[1], 0.25);
            Assert.AssertEqual(mat1.GetColumn(1)[2], -23);

            Assert.AssertEqual(mat1.GetColumn(2)[0], 5);
            Assert.AssertEqual(mat1.GetColumn(2)[1], 13);
            Assert.AssertEqual(mat1.GetColumn(2)[2], -11);

            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1.GetColumn(3));

            Assert.AssertEqual(mat1.GetColumnVector(0).X, -1);
            Assert.AssertEqual(mat1.GetColumnVector(0).Y, -4);
            Assert.AssertEqual(mat1.GetColumnVector(0).Z, 3);

            Assert.AssertEqual(mat1.GetColumnVector(1).X, 2);
            Assert.AssertEqual(mat1.GetColumnVector(1).Y, 0.25);
            Assert.AssertEqual(mat1.GetColumnVector(1).Z, -23);

            Assert.AssertEqual(mat1.GetColumnVector(2).X, 5);
            Assert.AssertEqual(mat1.GetColumnVector(2).Y, 13);
            Assert.AssertEqual(mat1.GetColumnVector(2).Z, -11);

            Assert.AssertException<ArgumentOutOfRangeException>(() => mat1.GetColumnVector(3));

            testHandler.TestGroupEnd();
        }
    

        /// <summary>
        /// Addition and subtraction are element-wise; each expected entry is the sum or difference
        /// of the entries at the same position.
        /// </summary>
        private void RunAdditionSubtractionTests()
        {
            testHandler.TestGroupStart("Addition / Subtraction");
        
            #region Addition
        
            // Identity plus identity doubles only the diagonal; off-diagonal zeros stay zero.
            Assert.AssertEqual(Matrix3x3.CreateIdentity() + Matrix3x3.CreateIdentity(),
                2, 0, 0,
                   0, 2, 0,
                      0, 0, 2);

            // Worked entry: row 1, column 2 is 11 + 13 = 24; row 2, column 0 is 12 + 7 = 19.
            Assert.AssertEqual(Matrix3x3.Create(3,  2,  0,
                                                1,  4,  11,
                                                12, 7,  3)
                             + Matrix3x3.Create(1, 3, 2,
                                                0, 5, 13, 
                                                7, 8, 1),
                4,  5,  2,
                1,  9,  24,
                19, 15, 4);

            // A matrix plus its element-wise negation must equal the zero matrix from Create(),
            // here compared matrix to matrix rather than against nine values.
            Assert.AssertEqual(Matrix3x3.Create(1, 2, 3,
                                                4, 5, 6,
                                                7, 8, 9)
                + Matrix3x3.Create(-1, -2, -3,
                                   -4, -5, -6,
                                   -7, -8, -9), 
                Matrix3x3.Create() );

            #endregion

            #region Subtraction

            Assert.AssertEqual(Matrix3x3.Create(2, 0, 0,
                                                0, 2, 0,
                                                0, 0, 2)
                               - Matrix3x3.CreateIdentity(),
                Matrix3x3.CreateIdentity());
        
            // Worked entries: row 2, column 2 is -4 - (-9) = 5; row 1, column 1 is 5 - 6 = -1.
            Assert.AssertEqual(Matrix3x3.Create(4,  5,  2,
                                                1,  5,  8,
                                                2, -3, -4)
                               - Matrix3x3.Create( 3, 2, 0,
                                                   1, 6, 3,
                                                   5, 4, -9),
                Matrix3x3.Create(1, 3,  2,
                                 0, -1, 5,
                                 -3, -7, 5));

            #endregion 
        
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Scalar multiply and divide scale every element, including zeros, which stay zero.
        /// </summary>
        void RunMultiplyScalarTests()
        {
            testHandler.TestGroupStart("Multiplication (scalar)");

            // The scalar is the right operand; only matrix * scalar is used, not scalar * matrix.
            Assert.AssertEqual(Matrix3x3.CreateIdentity() * 12,
                12,  0,  0,    
                 0, 12,  0,    
                 0,  0, 12);

            Assert.AssertEqual(Matrix3x3.Create( 3,  2,  0,
                                                 1,  5, -6,
                                                 7,  4, 12) * -2,
                -6,  -4,   0,    
                -2, -10,  12,    
               -14,  -8, -24);

        
            // Dividing by 0.5 doubles each element; this is exact in floating point, so no
            // tolerance is passed.
            Assert.AssertEqual(Matrix3x3.CreateIdentity() / 0.5,
                2,  0,  0,
                0,  2,  0,
                0,  0,  2);

            // Division by 2 keeps the sign of the one negative entry: -14 / 2 = -7.
            Assert.AssertEqual(Matrix3x3.Create( 2,  4,  6,
                                                 8, 10, 12,
                                                -14, 16, 18) / 2,
                1,   2,  3,
                4,   5,  6,
                -7,  8,  9);

            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Matrix product in row-by-column order: entry (i, j) is the dot product of row i of the
        /// left operand with column j of the right.
        /// </summary>
        void RunMultiplicationTests()
        {
            testHandler.TestGroupStart("Multiplication");

            Assert.AssertEqual(Matrix3x3.CreateIdentity() * Matrix3x3.CreateIdentity(),
                Matrix3x3.CreateIdentity());

            // Worked entry (0,0): row (1, -5, 3) with column (-8, 7, 2) gives -8 - 35 + 6 = -37;
            // (0,1) with column (6, 0, 4) gives 6 + 0 + 12 = 18.
            Assert.AssertEqual(Matrix3x3.Create( 1, -5,  3,
                                                 0, -2,  6,
                                                 7,  2, -4) * Matrix3x3.Create(-8,  6, 1,
                                                                               7,  0, -3,
                                                                               2,  4,  5),
                -37, 18,  31,
                -2,  24,  36,
                -50, 26, -19);

            // Worked entry (0,0): row (5, -3, 11) with column (12, 5, 8) gives 60 - 15 + 88 = 133.
            Assert.AssertEqual(Matrix3x3.Create(  5, -3, 11,
                                                  5,  6, 22,
                                                  8, 19,  0) * Matrix3x3.Create(12,  3, -4,
                                                                                5, 16,  9,
                                                                                8, -3,  4),
                133, -66, -3,
                266,  45, 122,
                191, 328, 139);

            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Transpose moves entry (i, j) to (j, i), so the identity is unchanged and rows become
        /// columns.
        /// </summary>
        void RunTransposeTests()
        {
            testHandler.TestGroupStart("Transpose");

            Assert.AssertEqual(Matrix3x3.CreateIdentity().Transpose(),
                Matrix3x3.CreateIdentity());

            // Row 0 (1, 2, 3) of the source becomes column 0 of the result.
            Assert.AssertEqual(Matrix3x3.Create(1, 2, 3,
                                                4, 5, 6, 
                                                7, 8, 9).Transpose(),
                Matrix3x3.Create(1, 4, 7,
                                 2, 5, 8,
                                 3, 6, 9));

            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Negate flips the sign of every element; zeros stay zero.
        /// </summary>
        void RunNegateTests()
        {
            testHandler.TestGroupStart("Negation");

            Assert.AssertEqual(Matrix3x3.CreateIdentity().Negate(),
                Matrix3x3.Create(-1, 0, 0,
                      0, -1, 0,
                      0, 0, -1));

            Assert.AssertEqual(Matrix3x3.Create(1, 2, 3,
                                                4, 5, 6,
                                                7, 10, 11).Negate(),
                Matrix3x3.Create(-1, -2, -3,
                                 -4, -5, -6,
                                 -7, -10, -11));

            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Determinant is checked on the identity (1), the zero matrix (0) and one general case.
        /// </summary>
        void RunDeterminantTests()
        {
            testHandler.TestGroupStart("Determinant");

            Assert.AssertEqual(Matrix3x3.CreateIdentity().Determinant(), 1);

            Assert.AssertEqual(Matrix3x3.Create().Determinant(), 0);

            // Worked by cofactors along row 0: -4 * (2 * -1 - (-2) * 4) + 3 * (0 * -1 - (-2) * 1)
            // + 3 * (0 * 4 - 2 * 1) = -24 + 6 - 6 = -24.
            Assert.AssertEqual(Matrix3x3.Create(-4, -3, 3,
                                                0, 2, -2,
                                                1, 4, -1).Determinant(), -24);
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Inverse is checked directly against known results and indirectly by multiplying back to
        /// the identity.
        /// </summary>
        void RunInverseTests()
        {
            testHandler.TestGroupStart("Inverse");

            Assert.AssertEqual(Matrix3x3.CreateIdentity().Inverse(),
                Matrix3x3.CreateIdentity());

            // This matrix has an integer inverse, so the expected result is compared without a
            // tolerance.
            Assert.AssertEqual(Matrix3x3.Create(2, -1, 0,
                                                1, 2,  -2,
                                                0, -1, 1).Inverse(),
                Matrix3x3.Create(0,  1, 2,
                                 -1, 2, 4,
                                 -1, 2, 5));
                               
            // Multiplying the matrix by the expected inverse above must give I, confirming that
            // expected result independently of Inverse; e.g. row 0 (2, -1, 0) with column 0 (0,
            // -1, -1) gives 1.
            Assert.AssertEqual(Matrix3x3.Create(2, -1, 0,
                                                1, 2, -2,
                                                0, -1, 1) * Matrix3x3.Create(0, 1, 2,
                                                                             -1, 2, 4,
                                                                             -1, 2, 5), 
                Matrix3x3.CreateIdentity());

            // The inverse is the adjugate divided by the determinant -24, giving thirds and
            // twelfths that are not exact in double, hence the tolerance 0.00001; entry (0,0) is
            // cofactor 6 / -24 = -0.25.
            Assert.AssertEqual(Matrix3x3.Create(-4, -3,  3,
                                                0,   2, -2,
                                                1,   4, -1).Inverse(),
                Matrix3x3.Create(-0.25, -0.375,            0,
                                 0.08333333333333333, -0.041666666666666664, 0.3333333333333333,
                                 0.08333333333333333, -0.5416666666666666, 0.3333333333333333), 0.00001);
        
            // Inverse on the left, original on the right; this check passes no tolerance argument,
            // unlike the direct comparison above.
            Assert.AssertEqual(Matrix3x3.Create(-4,-3,  3,
                                                0,   2, -2,
                                                1,   4, -1).Inverse() * Matrix3x3.Create(-4, -3,  3,
                                                                                         0,   2, -2,
                                                                                         1,   4, -1),
                Matrix3x3.CreateIdentity());
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Each rotation result is a matrix applied to a column vector (matrix * vector) and
        /// compared with a tolerance, because sin and cos of multiples of pi are not exact.
        /// </summary>
        void RunRotationTestsX()
        {
            testHandler.TestGroupStart("RotationX");

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(0) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(2 * Math.PI) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            // A half turn about X negates Y and Z and leaves X alone: (2, -2, -2) becomes (2, 2,
            // 2).
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(Math.PI) * Vector3.Create(2, -2, -2),
                Vector3.Create(2, 2, 2), 0.00001);

            // Positive angles turn +Y toward +Z: y' = y cos a - z sin a and z' = y sin a + z cos a
            // give (5, 0, 1) for a = pi/2.
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(Math.PI / 2) * Vector3.Create(5, 1, 0),
                Vector3.Create(5, 0, 1), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(-Math.PI / 2) * Vector3.Create(5, 1, 0),
                Vector3.Create(5, 0, -1), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(Math.PI) * Vector3.Create(5, 1, 0),
                Vector3.Create(5, -1, 0), 0.00001);

            // vector * matrix treats the vector as a row, so v * M^T must equal M * v; this pins
            // the meaning of the vector-on-the-left operator.
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixX(Math.PI / 2) * Vector3.Create(5, 1, 0),
                Vector3.Create(5, 1, 0) * Matrix3x3.GetRotationMatrixX(Math.PI / 2).Transpose(), 0.00001);

            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Rotation about Y leaves the Y component unchanged in every case below.
        /// </summary>
        void RunRotationTestsY()
        {
            testHandler.TestGroupStart("RotationY");

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(0) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(2 * Math.PI) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI) * Vector3.Create(2, 2, 2),
                Vector3.Create(-2, 2, -2), 0.00001);

            // Positive angles turn +X toward -Z: x' = x cos a + z sin a and z' = -x sin a + z cos
            // a, so (1, 0, 0) goes to (0, 0, -1).
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI / 2) * Vector3.Create(1, 0, 0),
                Vector3.Create(0, 0, -1), 0.00001);  

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI / 2) * Vector3.Create(0, 0, -1),
                Vector3.Create(-1, 0, 0), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI) * Vector3.Create(-1, 0, 0),
                Vector3.Create(1, 0, 0), 0.00001);

            // Worked: x' = 5 * 0 + 1 * 1 = 1 and z' = -5 * 1 + 1 * 0 = -5, giving (1, 5, -5).
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI / 2) * Vector3.Create(5, 5, 1),
                Vector3.Create(1, 5, -5), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(-Math.PI / 2) * Vector3.Create(5, 5, 1),
                Vector3.Create(-1, 5, 5), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(Math.PI) * Vector3.Create(5, 5, 1),
                Vector3.Create(-5, 5, -1), 0.00001);

            // For a = -pi/4, cos a = sqrt(2)/2 and sin a = -sqrt(2)/2, so x' = 0 and z' = sqrt(2);
            // the Y component 1 is untouched.
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixY(-Math.PI / 4) * Vector3.Create(1, 1, 1),
                Vector3.Create(0, 1, Math.Sqrt(2)), 0.00001);
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Rotation about Z leaves the Z component unchanged in every case below.
        /// </summary>
        void RunRotationTestsZ()
        {
            testHandler.TestGroupStart("RotationZ");

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(0) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(2 * Math.PI) * Vector3.Create(2, 2, 2),
                Vector3.Create(2, 2, 2), 0.00001);

            // A half turn about Z negates X and Y: (2, 2, 2) becomes (-2, -2, 2).
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI) * Vector3.Create(2, 2, 2),
                Vector3.Create(-2, -2, 2), 0.00001);

            // A quarter turn about Z sends +X to +Y, and the next case sends +Y to -X.
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI / 2) * Vector3.Create(1, 0, 0),
                Vector3.Create(0, 1, 0), 0.00001);  

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI / 2) * Vector3.Create(0, 1, 0),
                Vector3.Create(-1, 0, 0), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI / 2) * Vector3.Create(-1, 0, 0),
                Vector3.Create(0, -1, 0), 0.00001);

            // Worked with x' = x cos a - y sin a and y' = x sin a + y cos a at a = pi/2: x' = -1
            // and y' = 5, Z stays 5.
            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI / 2) * Vector3.Create(5, 1, 5),
                Vector3.Create(-1, 5, 5), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(-Math.PI / 2) * Vector3.Create(5, 1, 5),
                Vector3.Create(1, -5, 5), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetRotationMatrixZ(Math.PI) * Vector3.Create(5, 1, 5),
                Vector3.Create(-5, -1, 5), 0.00001);
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// The scaling matrix is diagonal, so each vector component is multiplied by the matching
        /// factor.
        /// </summary>
        private void RunScalingTests()
        {
            testHandler.TestGroupStart("Scaling");

            // Scaling the zero vector from Vector3.Create() leaves it at zero whatever the
            // factors.
            Assert.AssertEqual(Matrix3x3.GetScalingMatrix(3, 3, 3) * Vector3.Create(),
                Vector3.Create(), 0.00001);
        
            Assert.AssertEqual(Matrix3x3.GetScalingMatrix(3, 3, 3) * Vector3.Create(1, 1, 1),
                Vector3.Create(3, 3, 3), 0.00001);

            // Worked: 4.5 * 4 = 18, 1.2 * 2 = 2.4, 7.5 * 3 = 22.5; 2.4 is not exact in double,
            // hence the tolerance.
            Assert.AssertEqual(Matrix3x3.GetScalingMatrix(4.5, 1.2, 7.5) * Vector3.Create(4, 2, 3),
                Vector3.Create(18, 2.4, 22.5), 0.00001);

            Assert.AssertEqual(Matrix3x3.GetScalingMatrix(-3, -1, -2) * Vector3.Create(4, 2, 3),
                Vector3.Create(-12, -2, -6), 0.00001);
        
            testHandler.TestGroupEnd();
        }


        /// <summary>
        /// Checks ==, != and Equals on matrices with identical elements.
        /// </summary>
        void RunEqualTests()
        {
            testHandler.TestGroupStart("Equal");

            Matrix3x3 mat1 = Matrix3x3.Create(0.1, 0, -6, -0.9, -8.5, 2.1, -3.5, 2, 89);
        
            // The nine values on one line are in row-major order like the other Create calls; both
            // operands are built separately from the same literals, so == is compared on values of
            // distinct instances.
            Assert.AssertEqual(mat1 == Matrix3x3.Create(0.1, 0, -6, -0.9, -8.5, 2.1, -3.5, 2, 89), true);
            Assert.AssertEqual(mat1 != Matrix3x3.Create(0.1, 0, -6, -0.9, -8.5, 2.1, -3.5, 2, 89), false);
        
            // Equals is checked only on the identity, and only for the true case.
            Assert.AssertEqual(Matrix3x3.CreateIdentity().Equals(Matrix3x3.CreateIdentity()), true);

            testHandler.TestGroupEnd();
        }
    }
}
