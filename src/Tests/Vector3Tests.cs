/*
 * Checks the Vector3 type against hand-worked expected values: lengths and distances, arithmetic
 * operators, normalisation, dot and cross products, negation, interpolation, absolute value,
 * orthogonality and colinearity tests, axis rotations, scaling, projection and spherical
 * coordinates. Run opens a suite on the handler, calls each group method in a fixed order, then
 * closes the suite. Each group method wraps its checks in TestGroupStart and TestGroupEnd. Every
 * check builds fresh vectors with Vector3.Create and passes actual then expected to AssertEqual,
 * adding a tolerance where rounding or trigonometry rules out an exact match. The only state the
 * groups share is the handler and the assertion helper set in the constructor.
 */
using System;
using SimpleVectorMatrixPlayground.VectorMatrix;

namespace SimpleVectorMatrixPlayground.Tests
{
    class Vector3Tests
    {
        /// <summary>
        /// Receives the suite and group start and end calls, so every group below is reported under
        /// this handler.
        /// </summary>
        private readonly ITestHandler testHandler;
        /// <summary>
        /// Assertion helper built from the same handler as testHandler; all checks go through it.
        /// Its name mirrors a class name, so calls read like static assertions.
        /// </summary>
        private readonly AssertionUtil Assert;

        /// <summary>
        /// Both fields are set here and nothing reassigns them, so Run can be called only after
        /// construction.
        /// </summary>
        public Vector3Tests(ITestHandler ts)
        {
            this.testHandler = ts;
            Assert = new AssertionUtil(ts);
        }

        /// <summary>
        /// The suite start and end calls must bracket all group calls. Each group opens and closes
        /// its own group, so groups can be reordered or removed without touching the others.
        /// </summary>
        public void Run()
        {
            testHandler.TestSuiteStart("Vector3Tests");

            RunLengthTests();
            RunBasicArithmeticTests();
            RunNormalizeTests();
            RunDotProductTests();
            RunCrossProductTests();
            RunNegateTests();
            RunInterpolationTests();
            RunAbsOrthogonalColinearTests();
            RunRotationTests();
            RunScalingTests();
            RunProjectionTests();
            RunSphericalCoordsTests();

            testHandler.TestSuiteEnd();
        }

        /// <summary>
        /// Length should be the square root of LengthSquared, and distance should be the length of
        /// the difference between the two points.
        /// </summary>
        private void RunLengthTests()
        {
            testHandler.TestGroupStart("Length / LengthSquared / Distance");

            // Create with no arguments is treated as the zero vector throughout the file, so its
            // length is expected to be exactly 0.
            Assert.AssertEqual(Vector3.Create().GetLength(), 0);
            Assert.AssertEqual(Vector3.Create(1, 0, 0).GetLength(), 1);
            Assert.AssertEqual(Vector3.Create(0, 1, 0).GetLength(), 1);
            Assert.AssertEqual(Vector3.Create(0, 0, 1).GetLength(), 1);
            // A 3-4-5 triangle in the Y/Z plane: sqrt(0 + 9 + 16) = 5, an exact result in floating
            // point, so no tolerance is given.
            Assert.AssertEqual(Vector3.Create(0, 3, 4).GetLength(), 5);

            Assert.AssertEqual(Vector3.Create().GetLengthSquared(), 0);
            Assert.AssertEqual(Vector3.Create(1, 1, 1).GetLengthSquared(), 3);
            // Squared length skips the square root: 3² + 4² + 6² = 9 + 16 + 36 = 61.
            Assert.AssertEqual(Vector3.Create(3, 4, 6).GetLengthSquared(), 61);

            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(), Vector3.Create()), 0);
            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(1, 0, 0), Vector3.Create()), 1);
            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(0, 1, 0), Vector3.Create()), 1);
            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(0, 0, 1), Vector3.Create()), 1);
            // Swapping the arguments must not change the result; the distance is expected to be
            // symmetric.
            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(), Vector3.Create(1, 0, 0)), 1);
            // The component differences are 3, 4 and 5, so the distance is sqrt(9 + 16 + 25) =
            // sqrt(50). A tolerance is passed because the square root is irrational.
            Assert.AssertEqual(Vector3.GetDistance(Vector3.Create(-1,-2,-3), Vector3.Create(2,2,2)), Math.Sqrt(50), 0.00001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// All operators work component by component. Every operand here is a whole number or a
        /// half, which double stores exactly, so exact equality is expected.
        /// </summary>
        private void RunBasicArithmeticTests()
        {
            testHandler.TestGroupStart("Basic Arithmetic");

            Assert.AssertEqual(Vector3.Create() + Vector3.Create(), Vector3.Create());
            Assert.AssertEqual(Vector3.Create(1, 0, 1) + Vector3.Create(0, 1, 0), Vector3.Create(1, 1, 1));
            Assert.AssertEqual(Vector3.Create(-1, 0, 7) + Vector3.Create(-2, 8, -1), Vector3.Create(-3, 8, 6));
            // The X components cancel to exactly 0, and the Y components add without rounding: 344
            // + 344 = 688.
            Assert.AssertEqual(Vector3.Create(-10.5, 344, -11) + Vector3.Create(10.5, 344, -12), Vector3.Create(0, 688, -23));

            Assert.AssertEqual(Vector3.Create() - Vector3.Create(), Vector3.Create());
            Assert.AssertEqual(Vector3.Create(1, 1, 1) - Vector3.Create(1, 1, 1), Vector3.Create());
            Assert.AssertEqual(Vector3.Create(1, 0, -1) - Vector3.Create(0, 1, -1), Vector3.Create(1, -1, 0));
            Assert.AssertEqual(Vector3.Create(8, -4, 5) - Vector3.Create(-2, -1, 9), Vector3.Create(10, -3, -4));
            Assert.AssertEqual(Vector3.Create(-11, 4, 678) - Vector3.Create(-2, -1, 1.5), Vector3.Create(-9, 5, 676.5));

            // Multiplying by 0 must give the zero vector, which also covers the sign of the
            // negative component becoming zero.
            Assert.AssertEqual(Vector3.Create(1, -5, 8) * 0, Vector3.Create());
            Assert.AssertEqual(Vector3.Create(1, -5, 7) * 2, Vector3.Create(2, -10, 14));
            Assert.AssertEqual(Vector3.Create(3, -3, -5) * 1.5, Vector3.Create(4.5, -4.5, -7.5));

            Assert.AssertEqual(Vector3.Create() / 1, Vector3.Create());
            Assert.AssertEqual(Vector3.Create(10, 12, -16) / 2, Vector3.Create(5, 6, -8));
            // Division by a non-integer scalar: 25 / 2.5 = 10, -17.5 / 2.5 = -7, 10 / 2.5 = 4.
            // These are all exact, so no tolerance is given.
            Assert.AssertEqual(Vector3.Create(25, -17.5, 10) / 2.5, Vector3.Create(10, -7, 4));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Each normalised result is checked twice: against explicit components, and for length 1,
        /// which catches scaling errors that happen to keep the direction.
        /// </summary>
        private void RunNormalizeTests()
        {
            testHandler.TestGroupStart("Normalize");

            Assert.AssertEqual(Vector3.Create(1, 0, 0).GetNormalized(), Vector3.Create(1, 0, 0));
            Assert.AssertEqual(Vector3.Create(1, 0, 0).GetNormalized().GetLength(), 1);

            Assert.AssertEqual(Vector3.Create(0, 1, 0).GetNormalized(), Vector3.Create(0, 1, 0));
            Assert.AssertEqual(Vector3.Create(0, 1, 0).GetNormalized().GetLength(), 1);

            Assert.AssertEqual(Vector3.Create(0, 0, 1).GetNormalized(), Vector3.Create(0, 0, 1));
            Assert.AssertEqual(Vector3.Create(0, 0, 1).GetNormalized().GetLength(), 1);

            // |(3,4,5)| = sqrt(50), so each component is divided by sqrt(50). The results are
            // irrational and need a tolerance.
            Assert.AssertEqual(Vector3.Create(3, 4, 5).GetNormalized(), Vector3.Create(3 / Math.Sqrt(50), 4 / Math.Sqrt(50), 5 / Math.Sqrt(50)), 0.0001);
            Assert.AssertEqual(Vector3.Create(3, 4, 5).GetNormalized().GetLength(), 1, 0.00001);

            Assert.AssertEqual(Vector3.Create(-3, 4, -5).GetNormalized(), Vector3.Create(-3 / Math.Sqrt(50), 4 / Math.Sqrt(50), -5 / Math.Sqrt(50)), 0.0001);
            Assert.AssertEqual(Vector3.Create(-3, 4, -5).GetNormalized().GetLength(), 1, 0.00001);

            // |(12,-5,0)| = 13, so the unit vector is (12/13, -5/13, 0) ≈ (0.923077, -0.384615,
            // 0).
            Assert.AssertEqual(Vector3.Create(12, -5, 0).GetNormalized(), Vector3.Create(0.92307692307692307692307692307692, -0.38461538461538461538461538461538, 0), 0.00001);
            Assert.AssertEqual(Vector3.Create(12, -5, 0).GetNormalized().GetLength(), 1, 0.00001);

            Assert.AssertEqual(Vector3.Create(-5, -12, 0).GetNormalized(), Vector3.Create(-0.38461538461538461538461538461538, -0.92307692307692307692307692307692, 0), 0.00001);
            Assert.AssertEqual(Vector3.Create(-5, -12, 0).GetNormalized().GetLength(), 1, 0.00001);

            // Normalising the zero vector gives 0/0 in each component, and the tests expect NaN
            // rather than an exception or a zero vector. NaN then spreads into the length.
            Assert.AssertEqual(Double.IsNaN(Vector3.Create().GetNormalized().X), true);
            Assert.AssertEqual(Double.IsNaN(Vector3.Create().GetNormalized().Y), true);
            Assert.AssertEqual(Double.IsNaN(Vector3.Create().GetNormalized().GetLength()), true);

            // Vectors along the space diagonals have length sqrt(3). Only the length is checked
            // here, since the components are 1/sqrt(3) in magnitude.
            Assert.AssertEqual(Vector3.Create(1, 1, 1).GetNormalized().GetLength(), 1, 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, -1, -1).GetNormalized().GetLength(), 1, 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, -1, 1).GetNormalized().GetLength(), 1, 0.00001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The dot product is the sum of the component products: 0 for perpendicular vectors,
        /// positive for acute angles, negative for obtuse ones.
        /// </summary>
        private void RunDotProductTests()
        {
            testHandler.TestGroupStart("DotProduct");

            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(), Vector3.Create()), 0);

            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, 1, 0)), 0);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, 1, 0)), 0);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, 0, 1)), 0);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, -1, 0), Vector3.Create(0, 0, -1)), 0);
            // Non-axis perpendicular vectors: -2·3 + 3·2 + 1·0 = 0. The opposite-sign partner
            // below gives 6 − 6 = 0 as well.
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(-2, 3, 1), Vector3.Create(3, 2, 0)), 0);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(-2, 3, 1), Vector3.Create(-3, -2, 0)), 0);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, 4, 0), Vector3.Create(1, 0, 2)), 0);

            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 0, 1), Vector3.Create(-1, 0, -1)), -2);
            // A vector dotted with itself gives its squared length: 9 + 16 + 25 = 50. Negating one
            // side flips the sign to -50.
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(3, 4, 5), Vector3.Create(3, 4, 5)), 50);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(-3, -4, -5), Vector3.Create(3, 4, 5)), -50);
            // The expected value is written as |a|·|b|·cos θ with |a| = sqrt(2), |b| = 1 and θ =
            // π/4, which equals the direct sum 1. The tolerance absorbs the rounding in sqrt and
            // cos.
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 1, 0), Vector3.Create(1, 0, 0)), Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(1, 0, 1), Vector3.Create(0, 0, 1)), Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);
            // (0,-1,-1)·(0,1,0) = -1, which is the same product with θ = 3π/4, written here as a
            // negated π/4 expression.
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, -1, -1), Vector3.Create(0, 1, 0)), -Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, -1, -1), Vector3.Create(0, 0, 1)), -Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, -1, -1), Vector3.Create(0, -1, 0)), Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);
            Assert.AssertEqual(Vector3.DotProduct(Vector3.Create(0, -1, -1), Vector3.Create(0, 0, -1)), Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4), 0.0001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The cross product of parallel or zero vectors must be the zero vector. For independent
        /// vectors the result follows the right-hand rule.
        /// </summary>
        private void RunCrossProductTests()
        {
            testHandler.TestGroupStart("CrossProduct");

            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(), Vector3.Create()), Vector3.Create());

            // Same direction, different lengths, and opposite directions all give the zero vector,
            // because each component difference of products cancels.
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(1, 0, 0), Vector3.Create(1, 0, 0)), Vector3.Create());
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(5, 0, 0), Vector3.Create(3, 0, 0)), Vector3.Create());
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(3, 4, 1), Vector3.Create(-3, -4, -1)), Vector3.Create());

            // X cross Y gives +Z, which fixes the right-handed orientation that the rotation and
            // spherical groups also rely on.
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, 1, 0)), Vector3.Create(0, 0, 1));
            // (0,-5,0)×(4,0,0): the Z component is 0·0 − (-5)·4 = 20. The magnitude scales with
            // both lengths.
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(0, -5, 0), Vector3.Create(4, 0, 0)), Vector3.Create(0, 0, 20));
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(-4, 0, 0), Vector3.Create(0, -3, 0)), Vector3.Create(0, 0, 12));

            // Reversing one factor's direction flips the result: X cross -Y gives -Z, the mirror
            // of the positive cases above.
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, -1, 0)), Vector3.Create(0, 0, -1));
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(0, -5, 0), Vector3.Create(-4, 0, 0)), Vector3.Create(0, 0, -20));
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(-4, 0, 0), Vector3.Create(0, 3, 0)), Vector3.Create(0, 0, -12));

            // (1,0,0)×(0,0,2): the Y component is 0·0 − 1·2 = -2, so X cross Z points along -Y.
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(1, 0, 0), Vector3.Create(0, 0, 2)), Vector3.Create(0, -2, 0));
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(0, 3, 0), Vector3.Create(0, 0, -5)), Vector3.Create(-15, 0, 0));
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(0, 3, 0), Vector3.Create(-2, 0, 0)), Vector3.Create(0, 0, 6));

            // General case: (3·8 − 4·(-5), 4·2 − 1·8, 1·(-5) − 3·2) = (24 + 20, 8 − 8, -5 − 6) =
            // (44, 0, -11).
            Assert.AssertEqual(Vector3.CrossProduct(Vector3.Create(1, 3, 4), Vector3.Create(2, -5, 8)), Vector3.Create(44, 0, -11));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Negate flips the sign of every component. Zero components stay zero and compare equal
        /// under exact equality.
        /// </summary>
        private void RunNegateTests()
        {
            testHandler.TestGroupStart("Negation");

            Assert.AssertEqual(Vector3.Create().Negate(), Vector3.Create());
            Assert.AssertEqual(Vector3.Create(1, 2, 3).Negate(), Vector3.Create(-1, -2, -3));
            Assert.AssertEqual(Vector3.Create(1, 0, -3).Negate(), Vector3.Create(-1, 0, 3));
            Assert.AssertEqual(Vector3.Create(-6, -8, -12).Negate(), Vector3.Create(6, 8, 12));
            Assert.AssertEqual(Vector3.Create(1, -3, 0).Negate(), Vector3.Create(-1, 3, 0));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The expected values match a + (b − a)·t. At t = 0 the result is the first vector, and at
        /// t = 1 it is the second.
        /// </summary>
        private void RunInterpolationTests()
        {
            testHandler.TestGroupStart("Interpolation");

            // When both ends are the zero vector, the result is zero for any t, including negative
            // and large values.
            Assert.AssertEqual(Vector3.Create().GetInterpolation(Vector3.Create(), 0), Vector3.Create());
            Assert.AssertEqual(Vector3.Create().GetInterpolation(Vector3.Create(), -1), Vector3.Create());
            Assert.AssertEqual(Vector3.Create().GetInterpolation(Vector3.Create(), 90), Vector3.Create());
            Assert.AssertEqual(Vector3.Create().GetInterpolation(Vector3.Create(1, 1, 1), 0.5), Vector3.Create(0.5, 0.5, 0.5));
            Assert.AssertEqual(Vector3.Create(1, 0, 2).GetInterpolation(Vector3.Create(-3, 0, 4), 0.5), Vector3.Create(-1, 0, 3));
            // From (0,-4,-1) to (0,2,-9) at t = 0.25: Y = -4 + 6·0.25 = -2.5 and Z = -1 +
            // (-8)·0.25 = -3.
            Assert.AssertEqual(Vector3.Create(0, -4, -1).GetInterpolation(Vector3.Create(0, 2, -9), 0.25), Vector3.Create(0, -2.5, -3));

            Assert.AssertEqual(Vector3.Create(212, -3232, 311).GetInterpolation(Vector3.Create(1221, 24, 32434), 0), Vector3.Create(212, -3232, 311));
            Assert.AssertEqual(Vector3.Create(-66212, -1.12, -4.5).GetInterpolation(Vector3.Create(433453, -2334.1, -56.7), 1), Vector3.Create(433453, -2334.1, -56.7));
            // t is not clamped, so values outside [0,1] extrapolate: (1,1,1) + (1,1,1)·(-1) =
            // (0,0,0).
            Assert.AssertEqual(Vector3.Create(1, 1, 1).GetInterpolation(Vector3.Create(2, 2, 2), -1), Vector3.Create());
            // Extrapolation past the far end: -5 + 5·3 = 10 in each component.
            Assert.AssertEqual(Vector3.Create(-5, -5, -5).GetInterpolation(Vector3.Create(), 3), Vector3.Create(10, 10, 10));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Orthogonality is expected to hold exactly when the dot product is 0. Colinearity is
        /// expected to hold for parallel or anti-parallel vectors of any length.
        /// </summary>
        private void RunAbsOrthogonalColinearTests()
        {
            testHandler.TestGroupStart("Absolute / Orthogonal / Colinear");

            Assert.AssertEqual(Vector3.Create().GetAbsolute(), Vector3.Create());
            // GetAbsolute takes the magnitude of each component independently; positive components
            // pass through unchanged.
            Assert.AssertEqual(Vector3.Create(-1.2, 6, -3).GetAbsolute(), Vector3.Create(1.2, 6, 3));
            Assert.AssertEqual(Vector3.Create(-2.6, -4, -4.5).GetAbsolute(), Vector3.Create(2.6, 4, 4.5));
            Assert.AssertEqual(Vector3.Create(0.4, -3, 0.8).GetAbsolute(), Vector3.Create(0.4, 3, 0.8));
            Assert.AssertEqual(Vector3.Create(7, 8.7, 12.3).GetAbsolute(), Vector3.Create(7, 8.7, 12.3));

            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsOrthogonal(Vector3.Create(0, 1, 0)), true);
            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsOrthogonal(Vector3.Create(0, -1, 0)), true);
            // Opposite directions are not orthogonal: their dot product is -1, not 0.
            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsOrthogonal(Vector3.Create(-1, 0, 0)), false);
            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsOrthogonal(Vector3.Create(1, 1, 0)), false);
            Assert.AssertEqual(Vector3.Create(0, 0, 1).IsOrthogonal(Vector3.Create(0, -1, 0)), true);

            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsColinear(Vector3.Create(2, 0, 0)), true);
            // Colinearity ignores sign and length, so a vector pointing the opposite way with
            // double the length still counts.
            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsColinear(Vector3.Create(-2, 0, 0)), true);
            Assert.AssertEqual(Vector3.Create(-2, -2, -2).IsColinear(Vector3.Create(5, 5, 5)), true);
            // Not colinear: (1,0,0) and (1,1,0) span a plane. Their cross product is (0,0,1),
            // which is not zero.
            Assert.AssertEqual(Vector3.Create(1, 0, 0).IsColinear(Vector3.Create(1, 1, 0)), false);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Every rotation check uses a tolerance, because sin and cos of multiples of π are not
        /// exact zeros or ones in double precision.
        /// </summary>
        private void RunRotationTests()
        {
            testHandler.TestGroupStart("Rotations");

            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateX(0), Vector3.Create(2, 2, 2), 0.00001);
            // A full turn of 2π must return the input, apart from rounding.
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateX(2 * Math.PI), Vector3.Create(2, 2, 2), 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateX(Math.PI), Vector3.Create(2, -2, -2), 0.00001);
            Assert.AssertEqual(Vector3.Create(-2, 3, 3).RotateX(Math.PI), Vector3.Create(-2, -3, -3), 0.00001);
            // For RotateX, the expected values match y' = y·cosθ − z·sinθ and z' = y·sinθ +
            // z·cosθ, with X unchanged: (5,1,0) at π/2 becomes (5,0,1).
            Assert.AssertEqual(Vector3.Create(5, 1, 0).RotateX(Math.PI / 2), Vector3.Create(5, 0, 1), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 1, 0).RotateX(-Math.PI / 2), Vector3.Create(5, 0, -1), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 1, 0).RotateX(Math.PI), Vector3.Create(5, -1, 0), 0.00001);

            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateY(0), Vector3.Create(2, 2, 2), 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateY(2 * Math.PI), Vector3.Create(2, 2, 2), 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateY(Math.PI), Vector3.Create(-2, 2, -2), 0.00001);
            // For RotateY, the expected values match x' = x·cosθ + z·sinθ and z' = −x·sinθ +
            // z·cosθ, so +X turns to -Z at π/2.
            Assert.AssertEqual(Vector3.Create(1, 0, 0).RotateY(Math.PI / 2), Vector3.Create(0, 0, -1), 0.00001);
            Assert.AssertEqual(Vector3.Create(0, 0, -1).RotateY(Math.PI / 2), Vector3.Create(-1, 0, 0), 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, 0, 0).RotateY(Math.PI), Vector3.Create(1, 0, 0), 0.00001);
            // (5,5,1) at π/2: x' = 5·0 + 1·1 = 1 and z' = −5·1 + 1·0 = -5, giving (1,5,-5).
            Assert.AssertEqual(Vector3.Create(5, 5, 1).RotateY(Math.PI / 2), Vector3.Create(1, 5, -5), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 5, 1).RotateY(-Math.PI / 2), Vector3.Create(-1, 5, 5), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 5, 1).RotateY(Math.PI), Vector3.Create(-5, 5, -1), 0.00001);
            // At -π/4, x' = cos − sin = 0 and z' = sin + cos = sqrt(2), using the 1/sqrt(2)
            // values, so (1,1,1) becomes (0,1,sqrt(2)).
            Assert.AssertEqual(Vector3.Create(1, 1, 1).RotateY(-Math.PI / 4), Vector3.Create(0, 1, Math.Sqrt(2)), 0.00001);

            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateZ(0), Vector3.Create(2, 2, 2), 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateZ(2 * Math.PI), Vector3.Create(2, 2, 2), 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).RotateZ(Math.PI), Vector3.Create(-2, -2, 2), 0.00001);
            // For RotateZ, the expected values match x' = x·cosθ − y·sinθ and y' = x·sinθ +
            // y·cosθ: +X turns to +Y at π/2, and Z is left alone.
            Assert.AssertEqual(Vector3.Create(1, 0, 0).RotateZ(Math.PI / 2), Vector3.Create(0, 1, 0), 0.00001);
            Assert.AssertEqual(Vector3.Create(0, 1, 0).RotateZ(Math.PI / 2), Vector3.Create(-1, 0, 0), 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, 0, 0).RotateZ(Math.PI / 2), Vector3.Create(0, -1, 0), 0.00001);
            // (5,1,5) at π/2: x' = −1 and y' = 5, giving (-1,5,5). A negative angle turns the
            // other way.
            Assert.AssertEqual(Vector3.Create(5, 1, 5).RotateZ(Math.PI / 2), Vector3.Create(-1, 5, 5), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 1, 5).RotateZ(-Math.PI / 2), Vector3.Create(1, -5, 5), 0.00001);
            Assert.AssertEqual(Vector3.Create(5, 1, 5).RotateZ(Math.PI), Vector3.Create(-5, -1, 5), 0.00001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// Scale multiplies each component by its own factor, so negative factors flip single axes.
        /// </summary>
        private void RunScalingTests()
        {
            testHandler.TestGroupStart("Scaling");

            Assert.AssertEqual(Vector3.Create(1, 0, -3).Scale(8, 2, 4), Vector3.Create(8, 0, -12));
            // -2·4 = -8, -3·(-1.5) = 4.5, -0.5·(-0.5) = 0.25. All of these are exact in binary, so
            // no tolerance is given.
            Assert.AssertEqual(Vector3.Create(-2, -3, -0.5).Scale(4, -1.5, -0.5), Vector3.Create(-8, 4.5, 0.25));
            Assert.AssertEqual(Vector3.Create(4, 2, 1).Scale(0.5, 0.25, 0.8), Vector3.Create(2, 0.5, 0.8));

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// GetProjectedVectorLength is a signed scalar. GetProjectedVector is expected to return a
        /// vector along the first argument with that length.
        /// </summary>
        private void RunProjectionTests()
        {
            testHandler.TestGroupStart("Projection");

            // The projected length is the dot product divided by the length of the first vector:
            // 15 / 5 = 3, not 15 / sqrt(13).
            Assert.AssertEqual(Vector3.GetProjectedVectorLength(Vector3.Create(5, 0, 0), Vector3.Create(3, 2, 0)), 3);
            // Projecting a vector onto itself gives its own length: 48 / sqrt(48) = sqrt(48).
            Assert.AssertEqual(Vector3.GetProjectedVectorLength(Vector3.Create(4, 4, 4), Vector3.Create(4, 4, 4)), Math.Sqrt(48), 0.00001);
            // (1,0,1)·(1,1,1) = 2, and |(1,0,1)| = sqrt(2), so the result is 2 / sqrt(2) =
            // sqrt(2).
            Assert.AssertEqual(Vector3.GetProjectedVectorLength(Vector3.Create(1, 0, 1), Vector3.Create(1, 1, 1)), Math.Sqrt(2), 0.0001);
            // Perpendicular inputs give a dot product of exactly 0, so the result is exactly 0
            // without a tolerance.
            Assert.AssertEqual(Vector3.GetProjectedVectorLength(Vector3.Create(1, 1, 1), Vector3.Create(-1, 1, 0)), 0);
            Assert.AssertEqual(Vector3.GetProjectedVectorLength(Vector3.Create(-1, 0, -1), Vector3.Create(0, 1, 0)), 0);

            // The result lies along (5,0,0) with length 3, giving (3,0,0). The Y part of the
            // second vector is discarded.
            Assert.AssertEqual(Vector3.GetProjectedVector(Vector3.Create(5, 0, 0), Vector3.Create(3, 2, 0)), Vector3.Create(3, 0, 0));
            // The unit vector (1,0,1)/sqrt(2) multiplied by the projected length sqrt(2) gives
            // back (1,0,1).
            Assert.AssertEqual(Vector3.GetProjectedVector(Vector3.Create(1, 0, 1), Vector3.Create(1, 1, 1)), Vector3.Create(1, 0, 1), 0.00001);

            testHandler.TestGroupEnd();
        }

        /// <summary>
        /// The arguments are radius, polar angle and azimuth. The expected values match x =
        /// r·sinθ·cosφ, y = r·sinθ·sinφ and z = r·cosθ, with θ measured from +Z.
        /// </summary>
        private void RunSphericalCoordsTests()
        {
            testHandler.TestGroupStart("Spherical coordinates");

            // A polar angle of 0 points along +Z whatever the azimuth, as the π/2-azimuth case
            // below also shows.
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, 0, 0), Vector3.Create(0, 0, 1), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, 0.5 * Math.PI, 0), Vector3.Create(1, 0, 0), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, -0.5 * Math.PI, 0), Vector3.Create(-1, 0, 0), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, Math.PI, 0), Vector3.Create(0, 0, -1), 0.00001);
            // A negative radius is accepted and mirrors the point: z = -5·cos π = 5.
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(-5, Math.PI, 0), Vector3.Create(0, 0, 5), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, 0, 0.5 * Math.PI), Vector3.Create(0, 0, 1), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, 0.5 * Math.PI, 0.5 * Math.PI), Vector3.Create(0, 1, 0), 0.00001);
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, -0.5 * Math.PI, 0.5 * Math.PI), Vector3.Create(0, -1, 0), 0.00001);
            // Azimuth -π/2 puts the vector on -Y. The negative polar angle in the case above
            // reaches the same point from the other side.
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(1, 0.5 * Math.PI, -0.5 * Math.PI), Vector3.Create(0, -1, 0), 0.00001);
            // x = 5·sin(-π/2)·cos π = 5·(-1)·(-1) = 5 and y = 5·(-1)·0 = 0, giving (5,0,0).
            Assert.AssertEqual(Vector3.GetVectorFromSpherical(5, -0.5 * Math.PI, Math.PI), Vector3.Create(5, 0, 0), 0.00001);

            // GetPolarAngle is expected to be the angle from +Z, signed by the X component:
            // (-1,0,1) gives -π/4 and -Z gives π.
            Assert.AssertEqual(Vector3.Create(0, 0, 1).GetPolarAngle(), 0, 0.00001);
            Assert.AssertEqual(Vector3.Create(1, 0, 0).GetPolarAngle(), 0.5 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(1, 0, 1).GetPolarAngle(), 0.25 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, 0, 1).GetPolarAngle(), -0.25 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, 0, 0).GetPolarAngle(), -0.5 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(0, 0, -1).GetPolarAngle(), Math.PI, 0.00001);
            // (2,2,2) makes an angle arccos(2 / sqrt(12)) = arccos(1/sqrt(3)) ≈ 0.95531 radians
            // with +Z.
            Assert.AssertEqual(Vector3.Create(2, 2, 2).GetPolarAngle(), 0.95531, 0.00001);

            // A vector on the Z axis has no X or Y part, and its azimuth is expected to be 0
            // rather than NaN.
            Assert.AssertEqual(Vector3.Create(0, 0, 1).GetAzimuthalAngle(), 0, 0.00001);
            // Azimuth is measured from +X toward +Y, so +X gives 0 and +Y gives π/2.
            Assert.AssertEqual(Vector3.Create(0, 1, 0).GetAzimuthalAngle(), 0.5 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(1, 0, 0).GetAzimuthalAngle(), 0, 0.00001);
            // The range reaches π on the -X axis, and the -Y side gives negative angles down to
            // -π/2 and beyond.
            Assert.AssertEqual(Vector3.Create(-1, 0, 0).GetAzimuthalAngle(), Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(0, -1, 0).GetAzimuthalAngle(), -0.5 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(1, 1, 0).GetAzimuthalAngle(), 0.25 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(-1, 1, 0).GetAzimuthalAngle(), 0.75 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(1, -1, 0).GetAzimuthalAngle(), -0.25 * Math.PI, 0.00001);
            // Z is ignored and only the ratio of Y to X matters, so (1,1,1) and (2,2,2) both give
            // π/4, the same as (1,1,0).
            Assert.AssertEqual(Vector3.Create(1, 1, 1).GetAzimuthalAngle(), 0.25 * Math.PI, 0.00001);
            Assert.AssertEqual(Vector3.Create(2, 2, 2).GetAzimuthalAngle(), 0.25 * Math.PI, 0.00001);

            testHandler.TestGroupEnd();
        }
    }
}
