/*
 * Exercises the Matrix2x2 type and its interplay with Vector2 as a suite of grouped checks,
 * reporting to an ITestHandler supplied by the caller. Run is the entry point: it opens one suite,
 * calls each group method in a fixed order, then closes the suite. Each group method opens its own
 * group, builds small matrices through the Create factories, compares results against
 * hand-computed entries through the AssertionUtil, and closes the group. The handler is the only
 * state shared across groups; every matrix and vector is built fresh inside the group that uses
 * it.
 */
using System;
using SimpleVectorMatrixPlayground.VectorMatrix;

namespace SimpleVectorMatrixPlayground.Tests
{
    class Mat2x2Tests
    {
        /// <summary>
        /// Receives the suite and group start and end calls; the same instance is handed to the
        /// AssertionUtil in the constructor.
        /// </summary>
        private readonly ITestHandler testHandler;
        /// <summary>
        /// Every check below goes through this helper: a value, vector or matrix against expected
        /// data, sometimes with a tolerance as the last argument, or a delegate that is expected to
        /// throw a given exception type.
        /// </summary>
        private readonly AssertionUtil Assert;

        /// <summary>
        /// Both fields come from the same ts, so Run can be called as soon as construction returns.
        /// </summary>
        public Mat2x2Tests(ITestHandler ts)
        {
            testHandler = ts;
            Assert = new AssertionUtil(ts);
        }

        /// <summary>
        /// TestSuiteStart comes before all groups and TestSuiteEnd after the last one. Each group
        /// closes itself before the next opens, so groups never nest.
        /// </summary>
        public void Run()
        {
            testHandler.TestSuiteStart("Matrix2x2 Tests");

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
            RunRotationTests();
            RunScaleShearingTests();
            RunEqualTests();

            testHandler.TestSuiteEnd();
        }

        /// <summary>
        /// Where the expected result is four numbers, they are read row by row: the first two are
        /// row 0 and the last two are row 1.
        /// </summary>
        private void RunCreationTests()
        {
            testHandler.TestGroupStart("Creation");

            // default creation
            Assert.AssertEqual(
                Matrix2x2.Create(),
                0, 0,
                0, 0
            );

            // identity
            Assert.AssertEqual(
                Matrix2x2.CreateIdentity(),
                1, 0,
                0, 1
            );

            // create by 4 doubles
            Assert.AssertEqual(
                Matrix2x2.Create(
                    1, -2,
                    3.4, 4
                ),
                1, -2,
                3.4, 4
            );

            // create by array
            Assert.AssertEqual(
                Matrix2x2.Create(new double[,]
                {
                    { 11, 2 },
                    { 3, 4 }
                }),
                11, 2,
                3, 4
                );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The two-index indexer takes [row, column], so for m1 the entry [0, 1] is 11.1, the
        /// top-right value.
        /// </summary>
        private void RunElementAccessTests()
        {
            testHandler.TestGroupStart("Element access");

            var m1 = Matrix2x2.Create(
                -1, 11.1,
                -2.5, 7.1
            );

            // normal access
            Assert.AssertEqual(m1[0, 0], -1);
            Assert.AssertEqual(m1[0, 1], 11.1);
            Assert.AssertEqual(m1[1, 0], -2.5);
            Assert.AssertEqual(m1[1, 1], 7.1);

            // bad access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1[2, 1] = 0);
            // Out-of-range access is tried through assignment, which also shows the indexer has a
            // setter. Index 2 is one past the largest valid index, 1, first for the row and then
            // for the column.
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1[1, 2] = 0);

            // The single-index form is row-major: m2[1] is -25 (row 0, column 1) and m2[2] is -4.5
            // (row 1, column 0). Valid indices are 0 to 3, so 4 is the first bad one.
            var m2 = Matrix2x2.Create(
                -1, -25,
                -4.5, 12
            );

            // linear 1D access
            Assert.AssertEqual(m2[0], -1);
            Assert.AssertEqual(m2[1], -25);
            Assert.AssertEqual(m2[2], -4.5);
            Assert.AssertEqual(m2[3], 12);


            // bad access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m2[4] = 0);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// For the matrix [-1, 2; 5, -4], row 0 is (-1, 2) and column 0 is (-1, 5). The Vector2
        /// forms put the first entry in X and the second in Y. Index 2 must throw
        /// ArgumentOutOfRangeException in all four getters.
        /// </summary>
        private void RunRowColumnAccessTests()
        {
            testHandler.TestGroupStart("Row / Column access");

            var m1 = Matrix2x2.Create(
                -1, 2,
                5, -4
            );

            // row access
            Assert.AssertEqual(m1.GetRow(0)[0], -1);
            Assert.AssertEqual(m1.GetRow(0)[1], 2);
            Assert.AssertEqual(m1.GetRow(1)[0], 5);
            Assert.AssertEqual(m1.GetRow(1)[1], -4);

            // bad access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1.GetRow(2));

            // vector row access
            Assert.AssertEqual(m1.GetRowVector(0).X, -1);
            Assert.AssertEqual(m1.GetRowVector(0).Y, 2);
            Assert.AssertEqual(m1.GetRowVector(1).X, 5);
            Assert.AssertEqual(m1.GetRowVector(1).Y, -4);

            // bad vector row access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1.GetRowVector(2));

            // column access
            Assert.AssertEqual(m1.GetColumn(0)[0], -1);
            Assert.AssertEqual(m1.GetColumn(0)[1], 5);
            Assert.AssertEqual(m1.GetColumn(1)[0], 2);
            Assert.AssertEqual(m1.GetColumn(1)[1], -4);

            // bad access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1.GetColumn(2));

            // vector column access
            Assert.AssertEqual(m1.GetColumnVector(0).X, -1);
            Assert.AssertEqual(m1.GetColumnVector(0).Y, 5);
            Assert.AssertEqual(m1.GetColumnVector(1).X, 2);
            Assert.AssertEqual(m1.GetColumnVector(1).Y, -4);

            // bad vector column access
            Assert.AssertException<ArgumentOutOfRangeException>(() => m1.GetColumnVector(2));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Addition and subtraction work entry by entry.
        /// </summary>
        private void RunAdditionSubtractionTests()
        {
            testHandler.TestGroupStart("Addition / Subtraction");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity() + Matrix2x2.CreateIdentity(),
                2, 0, 0, 2
            );

            // Worked example: 3+1, 2+3, 0+2 and 1+0 give 4, 5, 2, 1. The subtraction further down
            // removes the same right operand and recovers the other.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    3, 2,
                    0, 1
                ) +
                Matrix2x2.Create(
                    1, 3,
                    2, 0
                ),
                4, 5, 2, 1
            );

            // Adding a matrix to its entry-wise negation must give the all-zero matrix that the
            // parameterless Create returns.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    1, 2,
                    3, 4
                ) + Matrix2x2.Create(
                    -1, -2,
                    -3, -4
                ),
                Matrix2x2.Create()
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    2, 0,
                    0, 2
                ) - Matrix2x2.CreateIdentity(),
                Matrix2x2.CreateIdentity()
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    4, 5,
                    2, 1
                ) -
                Matrix2x2.Create(
                    3, 2,
                    0, 1
                ),
                Matrix2x2.Create(
                    1, 3,
                    2, 0
                )
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The scalar sits on the right of the operator and scales every entry: [3, 2; 0, 1] times
        /// -2 gives -6, -4, 0, -2.
        /// </summary>
        private void RunMultiplyScalarTests()
        {
            testHandler.TestGroupStart("Multiplication (scalar)");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity() * 12,
                12, 0, 0, 12
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    3, 2,
                    0, 1
                ) * -2,
                -6, -4, 0, -2
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The product pairs rows of the left operand with columns of the right one, so operand
        /// order matters.
        /// </summary>
        private void RunMultiplicationTests()
        {
            testHandler.TestGroupStart("Multiplication");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity() * Matrix2x2.CreateIdentity(),
                Matrix2x2.CreateIdentity()
            );

            // Row 0 of the result: 2*3 + 5*1 = 11 and 2*4 + 5*1 = 13. Row 1: 1*3 + 0*1 = 3 and 1*4
            // + 0*1 = 4.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    2, 5,
                    1, 0
                ) *
                Matrix2x2.Create(
                    3, 4,
                    1, 1
                ),
                Matrix2x2.Create(
                    11, 13,
                    3, 4
                )
            );

            // With fractions: 0.5*(-4) + 5*5 = 23, 0.5*7 + 5*23 = 118.5, -2*(-4) + (-13)*5 = -57,
            // and -2*7 + (-13)*23 = -313.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    .5, 5,
                    -2, -13
                ) *
                Matrix2x2.Create(
                    -4, 7,
                    5, 23
                ),
                Matrix2x2.Create(
                    23, 118.5,
                    -57, -313
                )
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Transpose swaps the off-diagonal entries, so [1, 2; 3, 4] becomes [1, 3; 2, 4]. The
        /// identity is symmetric, so it is unchanged.
        /// </summary>
        private void RunTransposeTests()
        {
            testHandler.TestGroupStart("Transpose");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity().Transpose(),
                Matrix2x2.CreateIdentity()
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    1, 2,
                    3, 4
                ).Transpose(),
                Matrix2x2.Create(
                    1, 3,
                    2, 4
                )
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Negate flips the sign of every entry, zeros included.
        /// </summary>
        private void RunNegateTests()
        {
            testHandler.TestGroupStart("Negation");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity().Negate(),
                Matrix2x2.Create(
                    -1, 0,
                    0, -1
                )
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    1, 2,
                    3, 4
                ).Negate(),
                Matrix2x2.Create(
                    -1, -2,
                    -3, -4
                )
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The expected values follow a*d - b*c for the matrix [a, b; c, d]. The all-zero matrix
        /// gives 0.
        /// </summary>
        private void RunDeterminantTests()
        {
            testHandler.TestGroupStart("Determinant");

            Assert.AssertEqual(
                Matrix2x2.CreateIdentity().Determinant(),
                1
            );

            Assert.AssertEqual(
                Matrix2x2.Create().Determinant(),
                0
            );

            // -3*5 - 2*7 = -15 - 14 = -29.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    -3, 2,
                    7, 5
                ).Determinant(),
                -29
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    4, 0,
                    0, 6
                ).Determinant(),
                24
            );

            // Here only the off-diagonal product counts: 0*0 - (-4)*6 = 24. Flipping the sign of
            // -4 in the next case gives -24.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    0, -4,
                    6, 0
                ).Determinant(),
                24
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    0, 4,
                    6, 0
                ).Determinant(),
                -24
            );

            // The inverse's determinant is checked against the reciprocal 1/24. Tolerance 0.000001
            // is used because the inverse's entries come from division and 1/24 has no exact
            // binary form.
            Assert.AssertEqual(
                Matrix2x2.Create(
                    4, 0,
                    0, 6
                ).Inverse().Determinant(), 1 / 24.0, 0.000001
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    0, -4,
                    6, 0
                ).Inverse().Determinant(), 1 / 24.0, 0.000001
            );

            Assert.AssertEqual(
                Matrix2x2.Create(
                    0, 4,
                    6, 0
                ).Inverse().Determinant(), -1 / 24.0, 0.000001
            );

            // Determinant 20*70 - 30*45 = 1400 - 1350 = 50.
            Matrix2x2 m1 = Matrix2x2.Create(
                20, 30,
                45, 70
            );

            Assert.AssertEqual(m1.Determinant(), 50);
            // The perp dot product of the two rows, 20*70 - 30*45, is expected to equal the
            // determinant.
            Assert.AssertEqual(Vector2.PerpDotProduct(m1.GetRowVector(0), m1.GetRowVector(1)), 50);
            // The columns (20, 45) and (30, 70) give 20*70 - 45*30, also 50, which matches the
            // transpose having the same determinant.
            Assert.AssertEqual(Vector2.PerpDotProduct(m1.GetColumnVector(0), m1.GetColumnVector(1)), 50);

            // The inverse's determinant is expected to be the reciprocal of 50, within 0.000001.
            Assert.AssertEqual(m1.Inverse().Determinant(), 1 / 50.0, 0.000001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The inverse is checked directly and also by multiplying back to the identity.
        /// </summary>
        private void RunInverseTests()
        {
            testHandler.TestGroupStart("Inverse");

            // I ^ -1 = I
            Assert.AssertEqual(
                Matrix2x2.CreateIdentity().Inverse(),
                Matrix2x2.Create(
                    1, 0,
                    0, 1
                )
            );

            // The identity times the identity written out entry by entry gives the identity again.
            Assert.AssertEqual(
                Matrix2x2.CreateIdentity()
                * Matrix2x2.Create(
                    1, 0,
                    0, 1
                ),
                Matrix2x2.CreateIdentity()
            );

            // The determinant is 1*1 - 2*(-2) = 5, so the inverse is [1, -2; 2, 1] divided by 5.
            Matrix2x2 mat = Matrix2x2.Create(
                1, 2,
                -2, 1
            );

            // Dividing [1, -2; 2, 1] by 5 gives 0.2, -0.4, 0.4, 0.2.
            Assert.AssertEqual(
                mat.Inverse(),
                Matrix2x2.Create(
                    0.2, -0.4,
                    0.4, 0.2
                )
            );

            // Check: 1*0.2 + 2*0.4 = 1, 1*(-0.4) + 2*0.2 = 0, -2*0.2 + 1*0.4 = 0, and -2*(-0.4) +
            // 1*0.2 = 1.
            Assert.AssertEqual(
                mat * Matrix2x2.Create(
                    0.2, -0.4,
                    0.4, 0.2
                ),
                Matrix2x2.CreateIdentity()
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Public, unlike the other groups, so it can be called on its own as well as through Run.
        /// Every vector check here passes 0.0001 as the tolerance, because sine and cosine of
        /// multiples of pi are not exact in doubles.
        /// </summary>
        public void RunRotationTests()
        {
            testHandler.TestGroupStart("Rotation");

            // rotate relative to origin

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(0) * Vector2.Create(-8.0, 4),
                Vector2.Create(-8.0, 4), 0.0001
            );

            // A full turn of 2*pi must bring the vector back where it started.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(2 * Math.PI) * Vector2.Create(12, -2),
                Vector2.Create(12, -2), 0.0001
            );

            // GetRotationMatrix turns counter-clockwise for positive angles: at pi/2 the vector
            // (1, 0) becomes (0, 1). That matches the matrix [cos, -sin; sin, cos] applied to a
            // column vector.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(1, 0),
                Vector2.Create(0, 1), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(1, 0),
                Vector2.Create(0, 1), 0.0001
            );

            // Using that matrix form, (0, 5) becomes (cos*0 - sin*5, sin*0 + cos*5) = (-5, 0).
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(0, 5),
                Vector2.Create(-5, 0), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(-2.5, 0),
                Vector2.Create(0, -2.5), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(0, -88),
                Vector2.Create(88, 0), 0.0001
            );

            // At 45 degrees, cos and sin are both sqrt(2)/2, so (1, 1) becomes (0, sqrt(2)). Its
            // length sqrt(2) is kept.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(45 * Math.PI / 180) * Vector2.Create(1, 1),
                Vector2.Create(0, Math.Sqrt(2)), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(-45 * Math.PI / 180) * Vector2.Create(1, 1),
                Vector2.Create(Math.Sqrt(2), 0), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(45 * Math.PI / 180) * Vector2.Create(4, 4),
                Vector2.Create(0, Math.Sqrt(32)), 0.0001
            );

            // At -pi/2, cos is 0 and sin is -1, so (-4, 3) becomes (0*(-4) + 1*3, -1*(-4) + 0*3) =
            // (3, 4).
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(-Math.PI / 2) * Vector2.Create(-4, 3),
                Vector2.Create(3, 4), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(-Math.PI) * Vector2.Create(-4, 3),
                Vector2.Create(4, -3), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(-Math.PI / 2) * Vector2.Create(1, 0),
                Vector2.Create(0, -1), 0.0001
            );

            // GetRotationMatrixCW turns clockwise, so pi/2 here matches GetRotationMatrix(-pi/2):
            // (1, 0) becomes (0, -1).
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrixCW(Math.PI / 2) * Vector2.Create(1, 0),
                Vector2.Create(0, -1), 0.0001
            );

            // At 45 degrees clockwise, (4, 4), with length sqrt(32), lands on the positive x axis.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrixCW(45 * Math.PI / 180) * Vector2.Create(4, 4),
                Vector2.Create(Math.Sqrt(32), 0), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrixCW(Math.PI / 2) * Vector2.Create(0, -3),
                Vector2.Create(-3, 0), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrixCW(Math.PI / 2) * Vector2.Create(-4, 0),
                Vector2.Create(0, 4), 0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrixCW(Math.PI / 2) * Vector2.Create(0, 5),
                Vector2.Create(5, 0), 0.0001
            );

            // 30 degrees counter-clockwise and 330 degrees clockwise end at the same place,
            // because -330 and 30 differ by a full turn.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(30 * Math.PI / 180) * Vector2.Create(-7, 8),
                Matrix2x2.GetRotationMatrixCW(330 * Math.PI / 180) * Vector2.Create(-7, 8),
                0.0001
            );

            // 13*pi/7 equals 2*pi - pi/7, so it matches a clockwise turn of pi/7.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(13 * Math.PI / 7) * Vector2.Create(56, -9.1),
                Matrix2x2.GetRotationMatrixCW(Math.PI / 7) * Vector2.Create(56, -9.1),
                0.0001
            );

            // A vector on the left of a matrix is expected to act as a row vector: v times the
            // transpose of R gives the same result as R times v.
            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 2) * Vector2.Create(0, 2.5),
                Vector2.Create(0, 2.5) * Matrix2x2.GetRotationMatrix(Math.PI / 2).Transpose(),
                0.0001
            );

            Assert.AssertEqual(
                Matrix2x2.GetRotationMatrix(Math.PI / 3) * Vector2.Create(-1.1, -7.9),
                Vector2.Create(-1.1, -7.9) * Matrix2x2.GetRotationMatrix(Math.PI / 3).Transpose(),
                0.0001
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Scaling and shearing matrices are applied to column vectors. The zero vector must stay
        /// at the origin in every case.
        /// </summary>
        private void RunScaleShearingTests()
        {
            testHandler.TestGroupStart("Scaling / Shearing");

            Assert.AssertEqual(
                Matrix2x2.GetScalingMatrix(3.0, 3.0) * Vector2.Create(),
                Vector2.Create(),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetScalingMatrix(3.0, 3.0) * Vector2.Create(1, 1),
                Vector2.Create(3, 3),
                0.00001
            );

            // Each axis is scaled by its own factor: 4*4.5 = 18 and 2*1.2 = 2.4. Negative factors
            // mirror as well as scale.
            Assert.AssertEqual(
                Matrix2x2.GetScalingMatrix(4.5, 1.2) * Vector2.Create(4, 2),
                Vector2.Create(18, 2.4),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetScalingMatrix(-3, -1) * Vector2.Create(4, 2),
                Vector2.Create(-12, -2),
                0.00001
            );

            // GetShearingMatrixX(k) maps (x, y) to (x + k*y, y). Points on the x axis, where y is
            // 0, do not move.
            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(2.0) * Vector2.Create(),
                Vector2.Create(),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(2.0) * Vector2.Create(1, 0),
                Vector2.Create(1, 0),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(4.0) * Vector2.Create(1, 1),
                Vector2.Create(5, 1),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(3.4) * Vector2.Create(0, 1),
                Vector2.Create(3.4, 1),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(-2.0) * Vector2.Create(0, 1),
                Vector2.Create(-2, 1),
                0.00001
            );

            // With k = 3.4 and y = -2, x becomes 0 + 3.4*(-2) = -6.8 and y is unchanged. The next
            // case flips k and gets 6.8.
            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(3.4) * Vector2.Create(0, -2),
                Vector2.Create(-6.8, -2),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixX(-3.4) * Vector2.Create(0, -2),
                Vector2.Create(6.8, -2),
                0.00001
            );




            // GetShearingMatrixY(k) maps (x, y) to (x, y + k*x). Points on the y axis do not move,
            // and (1, 0) becomes (1, 2) for k = 2.
            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(2.0) * Vector2.Create(),
                Vector2.Create(),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(2.0) * Vector2.Create(1, 0),
                Vector2.Create(1, 2),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(2.0) * Vector2.Create(0, 1),
                Vector2.Create(0, 1),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(2.0) * Vector2.Create(1, 1),
                Vector2.Create(1, 3),
                0.00001
            );

            // With k = 4, (-1, 2) becomes (-1, 2 + 4*(-1)) = (-1, -2). With k = -4 in the next
            // case it becomes (-1, 6).
            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(4.0) * Vector2.Create(-1, 2),
                Vector2.Create(-1, -2),
                0.00001
            );

            Assert.AssertEqual(
                Matrix2x2.GetShearingMatrixY(-4.0) * Vector2.Create(-1, 2),
                Vector2.Create(-1, 6),
                0.00001
            );

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The equality checks compare the bool results of ==, != and Equals against literals.
        /// </summary>
        private void RunEqualTests()
        {
            testHandler.TestGroupStart("Equal");

            Matrix2x2 mat = Matrix2x2.Create(
                0.1, 0,
                -6, -0.9
            );

            // Both sides are built from the same literals, including 0.1 and -0.9, so the entries
            // match exactly and no tolerance is involved.
            Assert.AssertEqual(
                mat == Matrix2x2.Create(
                    0.1, 0,
                    -6, -0.9
                ),
                true
            );

            // != must be false exactly when == is true for the same operands.
            Assert.AssertEqual(
                mat != Matrix2x2.Create(
                    0.1, 0,
                    -6, -0.9
                ),
                false
            );

            // Equals is checked on two separately created identities, not on one instance compared
            // with itself.
            Assert.AssertEqual(
                Matrix2x2.CreateIdentity().Equals(Matrix2x2.CreateIdentity()),
                true
            );

            testHandler.TestGroupEnd();
        }
    }
}
