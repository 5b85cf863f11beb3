/*
 * Checks the two-dimensional vector type against hand-computed expected values, with one themed
 * group for each family of operations. Run brackets the whole suite between TestSuiteStart and
 * TestSuiteEnd on the injected handler. In between it calls thirteen group methods in a fixed
 * order. Each group brackets its own assertions between TestGroupStart and TestGroupEnd, so groups
 * never overlap or nest. All assertions go through an AssertionUtil built on that same handler.
 * Cases with exact binary results are compared directly, and results that involve roots or
 * trigonometry use a three-argument form.
 */
using System;
using SimpleVectorMatrixPlayground.VectorMatrix;

namespace SimpleVectorMatrixPlayground.Tests
{
    internal class Vector2Tests
    {
        /// <summary>
        /// Receives the suite and group start/end calls. The same instance is handed to
        /// AssertionUtil in the constructor, so assertions and grouping share one handler.
        /// </summary>
        private readonly ITestHandler testHandler;
        /// <summary>
        /// An instance field named like a type. Every check in this class goes through it rather
        /// than through a static helper.
        /// </summary>
        private readonly AssertionUtil Assert;

        /// <summary>
        /// Both fields come from the single argument. Nothing here checks ts for null.
        /// </summary>
        public Vector2Tests(ITestHandler ts)
        {
            testHandler = ts;
            Assert = new AssertionUtil(ts);
        }

        /// <summary>
        /// No group reads anything another group produced, because each one builds fresh vectors
        /// through Create. Reordering the calls only changes the order of the report. TestSuiteEnd
        /// must still come after the last group.
        /// </summary>
        public void Run()
        {
            testHandler.TestSuiteStart("Vector2Tests");


            RunLengthTests();
            RunBasicArithmeticTests();
            RunNormalizeTests();
            RunDotProductTests();
            RunPerpDotProductTests();
            RunNegatePerpendicularTests();
            RunInterpolationTests();
            RunAbsOrthogonalColinearTests();
            RunRotationTests();
            RunShearingScalingTests();
            RunProjectionTests();
            RunReflectionTests();
            RunPolarTests();


            testHandler.TestSuiteEnd();
        }

        private void RunLengthTests()
        {
            // (3,4) is the 3-4-5 triangle: sqrt(9 + 16) = 5. LengthSquared skips the root and
            // expects 25, and (1,1) gives exactly 2 with no rounding from a square root.
            testHandler.TestGroupStart("Length / LengthSquared / Distance");

            Assert.AssertEqual(Vector2.Create().GetLength(), 0);
            Assert.AssertEqual(Vector2.Create(0, 1).GetLength(), 1);
            Assert.AssertEqual(Vector2.Create(1, 0).GetLength(), 1);
            Assert.AssertEqual(Vector2.Create(3, 4).GetLength(), 5);

            Assert.AssertEqual(Vector2.Create().GetLengthSquared(), 0);
            Assert.AssertEqual(Vector2.Create(1, 1).GetLengthSquared(), 2);
            Assert.AssertEqual(Vector2.Create(3, 4).GetLengthSquared(), 25);

            /* the order in which vectors are given to GetDistance doesn't matter */
            Assert.AssertEqual(Vector2.GetDistance(
                Vector2.Create(), Vector2.Create()
            ), 0);

            Assert.AssertEqual(Vector2.GetDistance(
                Vector2.Create(1, 0), Vector2.Create()
            ), 1);

            Assert.AssertEqual(Vector2.GetDistance(
                Vector2.Create(), Vector2.Create(1, 0)
            ), 1);

            // (-1,-2) and (2,2) differ by (3,4) whichever way round they are taken, so the
            // expected distance is again 5.
            Assert.AssertEqual(Vector2.GetDistance(
                Vector2.Create(-1, -2), Vector2.Create(2, 2)
            ), 5);

            testHandler.TestGroupEnd();
        }

        private void RunBasicArithmeticTests()
        {
            testHandler.TestGroupStart("Basic Arithmetic");

            //// Addition ////
            Assert.AssertEqual(
                Vector2.Create() + Vector2.Create(),
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(1, 0) + Vector2.Create(0, 1),
                Vector2.Create(1, 1)
            );

            Assert.AssertEqual(
                Vector2.Create(-1, 0) + Vector2.Create(-2, 8),
                Vector2.Create(-3, 8)
            );

            // -10.5 + 10.5 cancels exactly and 344 + 344 = 688. Every input in this group is exact
            // in binary, which lets these checks compare without a tolerance.
            Assert.AssertEqual(
                Vector2.Create(-10.5, 344) + Vector2.Create(10.5, 344),
                Vector2.Create(0, 688)
            );


            //// Subtraction ////
            Assert.AssertEqual(
                Vector2.Create() - Vector2.Create(),
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(1, 1) - Vector2.Create(1, 1),
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(1, 0) - Vector2.Create(0, 1),
                Vector2.Create(1, -1)
            );

            // 8 − (-2) = 10 and -4 − (-1) = -3, because subtracting a negative component adds its
            // magnitude.
            Assert.AssertEqual(
                Vector2.Create(8, -4) - Vector2.Create(-2, -1),
                Vector2.Create(10, -3)
            );

            Assert.AssertEqual(
                Vector2.Create(-11, 4) - Vector2.Create(-2, -1),
                Vector2.Create(-9, 5)
            );


            //// Scaling ////
            Assert.AssertEqual(
                Vector2.Create(1, -5) * 0,
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(1, -5) * 2,
                Vector2.Create(2, -10)
            );

            // 1.5 is exact in binary, so 3 · 1.5 = 4.5 compares exactly, and the sign carries
            // through to -4.5.
            Assert.AssertEqual(
                Vector2.Create(3, -3) * 1.5,
                Vector2.Create(4.5, -4.5)
            );


            Assert.AssertEqual(
                Vector2.Create() / 1,
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(10, 12) / 2,
                Vector2.Create(5, 6)
            );

            // 25 / 2.5 = 10 and -17.5 / 2.5 = -7. Dividing by a fractional scalar matches scaling
            // by its reciprocal, 0.4.
            Assert.AssertEqual(
                Vector2.Create(25, -17.5) / 2.5,
                Vector2.Create(10, -7)
            );

            testHandler.TestGroupEnd();
        }

        private void RunNormalizeTests()
        {
            testHandler.TestGroupStart("Normalize");

            Assert.AssertEqual(
                Vector2.Create(1, 0).GetNormalized(),
                Vector2.Create(1, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).GetNormalized().GetLength(),
                1
            );

            Assert.AssertEqual(
                Vector2.Create(0, 1).GetNormalized(),
                Vector2.Create(0, 1)
            );
            Assert.AssertEqual(
                Vector2.Create(0, 1).GetNormalized().GetLength(),
                1
            );

            // (3,4) has length 5, so each component is divided by 5 to give (0.6, 0.8). The length
            // check that follows confirms the unit result.
            Assert.AssertEqual(
                Vector2.Create(3, 4).GetNormalized(),
                Vector2.Create(0.6, 0.8)
            );
            Assert.AssertEqual(
                Vector2.Create(3, 4).GetNormalized().GetLength(),
                1
            );

            Assert.AssertEqual(
                Vector2.Create(-3, 4).GetNormalized(),
                Vector2.Create(-0.6, 0.8)
            );
            Assert.AssertEqual(
                Vector2.Create(-3, 4).GetNormalized().GetLength(),
                1
            );

            // (12,-5) has length 13, since 144 + 25 = 169. The literals are 12/13 and -5/13
            // written out to full double precision.
            Assert.AssertEqual(
                Vector2.Create(12, -5).GetNormalized(),
                Vector2.Create(0.9230769230769231, -0.38461538461538464)
            );
            Assert.AssertEqual(
                Vector2.Create(12, -5).GetNormalized().GetLength(),
                1
            );

            // The magnitudes are the same as in the previous case with the components swapped and
            // both made negative, so the expected quotients swap and are both negated.
            Assert.AssertEqual(
                Vector2.Create(-5, -12).GetNormalized(),
                Vector2.Create(-0.38461538461538464, -0.9230769230769231)
            );
            Assert.AssertEqual(
                Vector2.Create(-5, -12).GetNormalized().GetLength(),
                1
            );

            // unfortunate but predictable normalization of vector of length 0
            // will result in NaN
            Assert.AssertEqual(
                double.IsNaN(Vector2.Create().GetNormalized().X),
                true
            );
            Assert.AssertEqual(
                double.IsNaN(Vector2.Create().GetNormalized().Y),
                true
            );
            // The length of a NaN vector is itself NaN. Each of these checks uses double.IsNaN
            // because NaN is unequal under == to every double, itself included.
            Assert.AssertEqual(
                double.IsNaN(Vector2.Create().GetNormalized().GetLength()),
                true
            );

            // (1,1) normalizes to components of 1/sqrt(2). Their rounding can leave the recomputed
            // length a few bits away from 1, so a 0.001 third argument is passed.
            Assert.AssertEqual(
                Vector2.Create(1, 1).GetNormalized().GetLength(),
                1,
                0.001
            );

            testHandler.TestGroupEnd();
        }

        private void RunDotProductTests()
        {
            testHandler.TestGroupStart("DotProduct");

            // vector with itself
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(), Vector2.Create()),
                0
            );

            // orthogonal vectors
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(1, 0), Vector2.Create(0, 1)),
                0
            );

            // (-2)(3) + (3)(2) = 0, and likewise with (-3,-2). Both are quarter turns of (-2,3) in
            // opposite directions, so both are orthogonal to it.
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-2, 3), Vector2.Create(3, 2)),
                0
            );

            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-2, 3), Vector2.Create(-3, -2)),
                0
            );

            // colinear vectors
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(1, 0), Vector2.Create(-1, 0)),
                -1
            );

            // A vector dotted with itself gives its squared length, 9 + 16 = 25. Flipping the sign
            // of one side in the next check flips the result to -25.
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(3, 4), Vector2.Create(3, 4)),
                25
            );

            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-3, -4), Vector2.Create(3, 4)),
                -25
            );

            // AcosRad(1 / sqrt(2)) = Math.PI / 4

            // the magnitude is taken into account
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(1, 1), Vector2.Create(1, 0)),
                Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );
            // The expected value is written as |a||b|cos θ = sqrt(2) · 1 · cos(π/4), which is 1 up
            // to rounding. Because the trigonometric form carries rounding, these checks pass
            // 0.0001.
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(1, 1), Vector2.Create(0, 1)),
                Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-1, -1), Vector2.Create(1, 0)),
                -Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-1, -1), Vector2.Create(0, 1)),
                -Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );
            // Both vectors lie in the negative quadrant, so the angle between them is π/4 and the
            // result is +1. In the two checks above, the angle between them is 3π/4 and the result
            // is -1.
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-1, -1), Vector2.Create(-1, 0)),
                Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.DotProduct(Vector2.Create(-1, -1), Vector2.Create(0, -1)),
                Math.Sqrt(2) * 1 * Math.Cos(Math.PI / 4),
                0.0001
            );

            testHandler.TestGroupEnd();
        }

        private void RunPerpDotProductTests()
        {
            testHandler.TestGroupStart("PerpDotProduct");

            // vector with itself
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(), Vector2.Create()),
                0
            );

            // colinear vectors -> 0, since sin = 0
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(5, 0), Vector2.Create(4, 0)),
                0
            );
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(1, 0), Vector2.Create(-1, 0)),
                0
            );
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(3, 4), Vector2.Create(3, 4)),
                0
            );
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(-3, -4), Vector2.Create(3, 4)),
                0
            );
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(1, 2), Vector2.Create(-8, -16)),
                0
            );

            // x: x-axis, y: y-axis, now count counterclockwise

            // perpDot((1, 0), (0, 1)) = 1
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(1, 0), Vector2.Create(0, 1)),
                1
            );

            // perpDot((2, 0), (0, 3)) = 6
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(2, 0), Vector2.Create(0, 3)),
                6
            );
            // perpDot((-2, 0), (0, 3)) = -6
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(-2, 0), Vector2.Create(0, 3)),
                -6
            );

            // The expected values fit a.X · b.Y − a.Y · b.X: 2 · 3 − 1 · 1 = 5. A positive result
            // means the second vector lies counterclockwise of the first.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(2, 1), Vector2.Create(1, 3)),
                5
            );

            // (-2) · 0 − 1 · (-1) = 1. Going from about 153 degrees to 180 degrees is a
            // counterclockwise turn, so the result is positive.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(-2, 1), Vector2.Create(-1, 0)),
                1
            );

            // (-8) · 1 − 1 · (-16) = 8. The result is the signed area of the parallelogram the two
            // vectors span, so it grows with their lengths.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(-8, 1), Vector2.Create(-16, 1)),
                8
            );

            // (1,1) sits 45 degrees counterclockwise of the x-axis, and 1 = |a||b|sin(π/4) = 1 ·
            // sqrt(2) · (1/sqrt(2)). The larger case that follows gives 20 · 70 − 30 · 45 = 1400 −
            // 1350 = 50.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(1, 0), Vector2.Create(1, 1)),
                1
            );


            // larger values
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(20, 30), Vector2.Create(45, 70)),
                50
            );

            // negative perpDots
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(2, 2), Vector2.Create(3, 1)),
                -4
            );

            // 1 · (-0.5) − 0 · 1 = -0.5. (1,-0.5) dips below the x-axis, which is clockwise of
            // (1,0), so the sign is negative.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(1, 0), Vector2.Create(1, -0.5)),
                -0.5
            );

            // (-4) · 1 − (-1) · (-2) = -4 − 2 = -6.
            Assert.AssertEqual(
                Vector2.PerpDotProduct(Vector2.Create(-4, -1), Vector2.Create(-2, 1)),
                -6
            );

            testHandler.TestGroupEnd();
        }

        private void RunNegatePerpendicularTests()
        {
            testHandler.TestGroupStart("Negate / Perpendicular vectors");

            Assert.AssertEqual(
                Vector2.Create().Negate(),
                Vector2.Create()
            );
            Assert.AssertEqual(
                Vector2.Create(1, 1).Negate(),
                Vector2.Create(-1, -1)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Negate(),
                Vector2.Create(-1, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(-6, -8).Negate(),
                Vector2.Create(6, 8)
            );
            Assert.AssertEqual(
                Vector2.Create(1, -3).Negate(),
                Vector2.Create(-1, 3)
            );

            Assert.AssertEqual(
                Vector2.Create().PerpendicularCounterClockwise(),
                Vector2.Create()
            );
            // A counterclockwise quarter turn maps (x, y) to (-y, x), so (1,2) becomes (-2,1). The
            // zero vector above stays zero.
            Assert.AssertEqual(
                Vector2.Create(1, 2).PerpendicularCounterClockwise(),
                Vector2.Create(-2, 1)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).PerpendicularCounterClockwise(),
                Vector2.Create(0, 1)
            );
            Assert.AssertEqual(
                Vector2.Create(0, 1).PerpendicularCounterClockwise(),
                Vector2.Create(-1, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(0, -2).PerpendicularCounterClockwise(),
                Vector2.Create(2, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(-3.5, 0).PerpendicularCounterClockwise(),
                Vector2.Create(0, -3.5)
            );


            Assert.AssertEqual(
                Vector2.Create().PerpendicularClockwise(),
                Vector2.Create()
            );
            // A clockwise quarter turn maps (x, y) to (y, -x), the negation of the
            // counterclockwise result, so (1,2) gives (2,-1).
            Assert.AssertEqual(
                Vector2.Create(1, 2).PerpendicularClockwise(),
                Vector2.Create(2, -1)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).PerpendicularClockwise(),
                Vector2.Create(0, -1)
            );
            Assert.AssertEqual(
                Vector2.Create(0, 1).PerpendicularClockwise(),
                Vector2.Create(1, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(-1, 0).PerpendicularClockwise(),
                Vector2.Create(0, 1)
            );
            Assert.AssertEqual(
                Vector2.Create(0, -1).PerpendicularClockwise(),
                Vector2.Create(-1, 0)
            );

            testHandler.TestGroupEnd();
        }

        private void RunInterpolationTests()
        {
            testHandler.TestGroupStart("Interpolation");

            // Interpolating zero with zero yields zero for every t tried, including negative and
            // far out-of-range values.
            Assert.AssertEqual(
                Vector2.Create().GetInterpolation(Vector2.Create(), 0),
                Vector2.Create()
            );
            Assert.AssertEqual(
                Vector2.Create().GetInterpolation(Vector2.Create(), -1),
                Vector2.Create()
            );
            Assert.AssertEqual(
                Vector2.Create().GetInterpolation(Vector2.Create(), 90),
                Vector2.Create()
            );

            // The expected values fit a + (b − a) · t. Going from zero towards (1,1) at t = 0.5
            // gives (0.5, 0.5).
            Assert.AssertEqual(
                Vector2.Create().GetInterpolation(Vector2.Create(1, 1), 0.5),
                Vector2.Create(0.5, 0.5)
            );

            Assert.AssertEqual(
                Vector2.Create(1, 0).GetInterpolation(Vector2.Create(-3, 0), 0.5),
                Vector2.Create(-1, 0)
            );

            // -4 + (2 − (-4)) · 0.25 = -4 + 1.5 = -2.5, while x stays 0.
            Assert.AssertEqual(
                Vector2.Create(0, -4).GetInterpolation(Vector2.Create(0, 2), 0.25),
                Vector2.Create(0, -2.5)
            );

            // t = 0 is expected to give back the start, and t = 1 in the next check the end, both
            // compared exactly even with large and fractional components.
            Assert.AssertEqual(
                Vector2.Create(212, -3232).GetInterpolation(Vector2.Create(1221, 24), 0),
                Vector2.Create(212, -3232)
            );

            Assert.AssertEqual(
                Vector2.Create(-66212, -1.12).GetInterpolation(Vector2.Create(433453, -2334.1), 1),
                Vector2.Create(433453, -2334.1)
            );

            // t is expected not to be clamped to [0, 1]. At t = -1, going from (1,1) towards (2,2)
            // steps back a full length to (0,0). In the next check, t = 3 gives -5 + 5 · 3 = 10 on
            // each axis.
            Assert.AssertEqual(
                Vector2.Create(1, 1).GetInterpolation(Vector2.Create(2, 2), -1),
                Vector2.Create()
            );

            Assert.AssertEqual(
                Vector2.Create(-5, -5).GetInterpolation(Vector2.Create(), 3),
                Vector2.Create(10, 10)
            );


            testHandler.TestGroupEnd();
        }

        private void RunAbsOrthogonalColinearTests()
        {
            testHandler.TestGroupStart("Absolute / Orthogonal / Colinear");

            Assert.AssertEqual(
                Vector2.Create().GetAbsolute(),
                Vector2.Create()
            );
            Assert.AssertEqual(
                Vector2.Create(-1.2, 6).GetAbsolute(),
                Vector2.Create(1.2, 6)
            );
            Assert.AssertEqual(
                Vector2.Create(-2.6, -4).GetAbsolute(),
                Vector2.Create(2.6, 4)
            );
            Assert.AssertEqual(
                Vector2.Create(0.4, -3).GetAbsolute(),
                Vector2.Create(0.4, 3)
            );
            Assert.AssertEqual(
                Vector2.Create(7, 8.7).GetAbsolute(),
                Vector2.Create(7, 8.7)
            );

            // (1,0) is orthogonal to both (0,1) and (0,-1). (-1,0) is colinear with it and (1,1)
            // sits at 45 degrees, so both of those report false.
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsOrthogonal(Vector2.Create(0, 1)),
                true
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsOrthogonal(Vector2.Create(0, -1)),
                true
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsOrthogonal(Vector2.Create(-1, 0)),
                false
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsOrthogonal(Vector2.Create(1, 1)),
                false
            );

            // Colinearity is expected regardless of direction or length: (1,0) with (-2,0), and
            // (-2,-2) with (5,5), whose perp dot is (-2) · 5 − (-2) · 5 = 0.
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsColinear(Vector2.Create(2, 0)),
                true
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsColinear(Vector2.Create(-2, 0)),
                true
            );
            Assert.AssertEqual(
                Vector2.Create(-2, -2).IsColinear(Vector2.Create(5, 5)),
                true
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).IsColinear(Vector2.Create(1, 1)),
                false
            );

            testHandler.TestGroupEnd();
        }

        private void RunRotationTests()
        {
            testHandler.TestGroupStart("Rotation");

            // Only the rotation by 0 is compared exactly. Every other angle is built from Math.PI,
            // and for example Math.Cos(Math.PI / 2) is about 6e-17 rather than 0, so those checks
            // pass 0.0001.
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(0),
                Vector2.Create(1, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * 0.5),
                Vector2.Create(0, 1),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * 1),
                Vector2.Create(-1, 0),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * 1.5),
                Vector2.Create(0, -1),
                0.0001
            );
            // A full turn of 2π is expected to come back to (1,0), within the tolerance.
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * 2),
                Vector2.Create(1, 0),
                0.0001
            );
            // Negative angles turn clockwise, so -π/2 takes (1,0) to (0,-1), the same place as
            // 1.5π.
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * -0.5),
                Vector2.Create(0, -1),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Rotate(Math.PI * -1),
                Vector2.Create(-1, 0),
                0.0001
            );
            // (1,1) turned by π/4 lands on the y-axis with its length sqrt(2) kept: x = cos − sin
            // = 0 and y = sin + cos = sqrt(2).
            Assert.AssertEqual(
                Vector2.Create(1, 1).Rotate(Math.PI * 0.25),
                Vector2.Create(0, Math.Sqrt(2)),
                0.0001
            );

            testHandler.TestGroupEnd();
        }

        private void RunShearingScalingTests()
        {
            testHandler.TestGroupStart("Shearing / Scaling");

            // The expected values match x' = a · x + y and y' = x + b · y for Shear(a, b). With
            // (2,2) and (2,1), that gives 2 · 2 + 2 = 6 and 2 + 1 · 2 = 4. With (1,0), the factor
            // on x is the only one that shows.
            Assert.AssertEqual(
                Vector2.Create(1, 1).Shear(2, 1),
                Vector2.Create(3, 2)
            );
            Assert.AssertEqual(
                Vector2.Create(2, 2).Shear(2, 1),
                Vector2.Create(6, 4)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Shear(0, 8),
                Vector2.Create(0, 1)
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).Shear(8, 0),
                Vector2.Create(8, 1)
            );

            // Scale multiplies each component by its own factor: (-2) · 4 = -8 and (-3) · (-1.5) =
            // 4.5. A negative factor mirrors that axis.
            Assert.AssertEqual(
                Vector2.Create(1, 0).Scale(8, 2),
                Vector2.Create(8, 0)
            );
            Assert.AssertEqual(
                Vector2.Create(-2, -3).Scale(4, -1.5),
                Vector2.Create(-8, 4.5)
            );
            Assert.AssertEqual(
                Vector2.Create(4, 2).Scale(0.5, 0.25),
                Vector2.Create(2, 0.5)
            );

            testHandler.TestGroupEnd();
        }

        private void RunProjectionTests()
        {
            testHandler.TestGroupStart("Projection");

            // The expected values match dot(a, b) / |a|, the signed length of the second argument
            // along the first. For example, (5,0) · (3,2) = 15, and 15 / 5 = 3. The first
            // argument's length drops out, as (0,1) and (1,0) against (4,4) both give 4.
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(5, 0), Vector2.Create(3, 2)),
                3
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(0, 1), Vector2.Create(4, 4)),
                4
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(1, 0), Vector2.Create(4, 4)),
                4
            );
            // A perpendicular pair projects to length 0, as does (1,1) against (-1,1) in the next
            // check.
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(0, 1), Vector2.Create(-4, 0)),
                0
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(1, 1), Vector2.Create(-1, 1)),
                0
            );
            // Opposite directions give a negative length: (1,1) · (-1,-1) = -2, and -2 / sqrt(2) =
            // -sqrt(2), minus the length of (-1,-1). With these equal magnitudes, swapping the
            // arguments in the next check gives the same value.
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(1, 1), Vector2.Create(-1, -1)),
                -Vector2.Create(-1, -1).GetLength(),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVectorLength(Vector2.Create(-1, -1), Vector2.Create(1, 1)),
                -Vector2.Create(-1, -1).GetLength(),
                0.0001
            );


            // The projected vector is the first argument scaled by dot(a, b) / |a|². Here (5,0)
            // scaled by 15/25 = 0.6 gives (3,0).
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(5, 0), Vector2.Create(3, 2)),
                Vector2.Create(3, 0)
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(0, 1), Vector2.Create(4, 4)),
                Vector2.Create(0, 4)
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(0, 1), Vector2.Create(-4, 0)),
                Vector2.Create()
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(1, 1), Vector2.Create(-1, -1)),
                Vector2.Create(-1, -1),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(-1, -1), Vector2.Create(1, 1)),
                Vector2.Create(1, 1),
                0.0001
            );
            // (-2,-1) · (1,1) = -3 and |a|² = 5, so (-2,-1) · (-3/5) = (1.2, 0.6). With the
            // arguments swapped in the next check, (1,1) · (-3/2) = (-1.5, -1.5), so argument
            // order matters.
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(-2, -1), Vector2.Create(1, 1)),
                Vector2.Create(1.2, 0.6),
                0.0001
            );
            Assert.AssertEqual(
                Vector2.GetProjectedVector(Vector2.Create(1, 1), Vector2.Create(-2, -1)),
                Vector2.Create(-1.5, -1.5),
                0.0001
            );

            testHandler.TestGroupEnd();
        }

        private void RunReflectionTests()
        {
            testHandler.TestGroupStart("Reflection");

            // The expected values match v − 2(v · n)n for a unit normal n. For (1,-1) against
            // (0,1), v · n = -1, so the result is (1,-1) + (0,2) = (1,1). The component along n
            // flips and the other component stays.
            Assert.AssertEqual(
                Vector2.GetReflectedVector(Vector2.Create(1, -1), Vector2.Create(0, 1)),
                Vector2.Create(1, 1)
            );
            Assert.AssertEqual(
                Vector2.GetReflectedVector(Vector2.Create(-1, -1), Vector2.Create(0, 1)),
                Vector2.Create(-1, 1)
            );
            Assert.AssertEqual(
                Vector2.GetReflectedVector(Vector2.Create(-1, -1), Vector2.Create(1, 0)),
                Vector2.Create(1, -1)
            );
            Assert.AssertEqual(
                Vector2.GetReflectedVector(Vector2.Create(5, -5), Vector2.Create(0, 1)),
                Vector2.Create(5, 5)
            );
            // The normal (1,2) is first brought to unit length. Then v · n = 6/sqrt(5), so 2(v ·
            // n)n = (12/5)(1,2) = (2.4, 4.8), and (4,1) minus that is (1.6, -3.8).
            Assert.AssertEqual(
                Vector2.GetReflectedVector(Vector2.Create(4, 1), Vector2.Create(1, 2).Normalize()),
                Vector2.Create(1.6, -3.8)
            );

            testHandler.TestGroupEnd();
        }

        private void RunPolarTests()
        {
            testHandler.TestGroupStart("Polar");

            // A zero radius with angle 0 gives the zero vector, compared exactly.
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(0, 0),
                Vector2.Create()
            );
            // The expected vectors are (r · cos θ, r · sin θ). The quarter-turn angles come from
            // Math.PI, so their sine and cosine are not exactly 0 or ±1 in double, and these
            // checks pass a tolerance.
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(5, 0),
                Vector2.Create(5, 0),
                0.00001
            );
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(5, Math.PI * 0.5),
                Vector2.Create(0, 5),
                0.00001
            );
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(5, Math.PI * 1),
                Vector2.Create(-5, 0),
                0.00001
            );
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(5, Math.PI * 1.5),
                Vector2.Create(0, -5),
                0.00001
            );
            // sqrt(32) · cos(π/4) = sqrt(32) / sqrt(2) = sqrt(16) = 4 on both axes.
            Assert.AssertEqual(
                Vector2.GetVectorFromPolar(Math.Sqrt(32), Math.PI * 0.25),
                Vector2.Create(4, 4),
                0.0001
            );

            // Expected angles are measured counterclockwise from the positive x-axis and lie in
            // (-π, π]. Vectors below the axis give negative angles, such as -π/2 for (0,-1) and
            // -3π/4 for (-1,-1). (-1,0) gives π rather than -π.
            Assert.AssertEqual(
                Vector2.Create(1, 1).GetPolarAngle(),
                Math.PI * 0.25,
                0.00001
            );
            Assert.AssertEqual(
                Vector2.Create(-1, 0).GetPolarAngle(),
                1 * Math.PI,
                0.00001
            );
            Assert.AssertEqual(
                Vector2.Create(1, 0).GetPolarAngle(),
                0,
                0.00001
            );
            Assert.AssertEqual(
                Vector2.Create(0, -1).GetPolarAngle(),
                -0.5 * Math.PI,
                0.00001
            );
            Assert.AssertEqual(
                Vector2.Create(-1, -1).GetPolarAngle(),
                -0.75 * Math.PI,
                0.00001
            );

            testHandler.TestGroupEnd();
        }
    }
}
