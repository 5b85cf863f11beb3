/*
 * Assertion helpers for the test classes: each overload compares an actual value with an expected
 * one and reports exactly one outcome to the injected ITestHandler, either a success step or a
 * failure step whose message shows both values. Nothing throws or stops on a mismatch, so later
 * assertions still run and each mismatch is counted separately. Overloads without an epsilon
 * compare with ==, and those with one accept a component whose absolute difference is strictly
 * below it.
 */
using SimpleVectorMatrixPlayground.VectorMatrix;
using System;

namespace SimpleVectorMatrixPlayground.Tests
{
    class AssertionUtil
    {
        /// <summary>
        /// Receiver of every outcome, set once in the constructor and not checked for null, so a
        /// null handler shows up as a NullReferenceException at the first assertion.
        /// </summary>
        private readonly ITestHandler testHandler;

        public AssertionUtil(ITestHandler ts)
        {
            testHandler = ts;
        }

        public void AssertEqual(Boolean actual, Boolean expected)
        {
            if (actual == expected)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("Assert: Actual value = " + actual.ToString()+ ", Expected value = "+expected.ToString());
            }
        }

        /// <summary>
        /// Exact comparison: results of arithmetic can miss by rounding, for example 0.1 + 0.2
        /// compares unequal to 0.3, so computed values normally need the epsilon overload. NaN
        /// never equals anything, itself included, so it always fails here.
        /// </summary>
        public void AssertEqual(double actualVal, double expectedVal)
        {
            if (actualVal == expectedVal)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual value = " + actualVal + ", Expected value = " + expectedVal);
            }
        }

        /// <summary>
        /// The test is strict, so an epsilon of 0 rejects even identical values and a difference
        /// exactly equal to epsilon fails; with epsilon 1e-9, 0.1 + 0.2 against 0.3 differs by
        /// about 5.6e-17 and passes. NaN on either side makes the comparison false and reports a
        /// failure.
        /// </summary>
        public void AssertEqual(double actualVal, double expectedVal, double epsilon)
        {
            if (Math.Abs(actualVal - expectedVal) < epsilon)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual value = " + actualVal + ", Expected value = " + expectedVal);
            }
        }

        /// <summary>
        /// Exact match on X and Y; the failure message uses the vectors' string form, with actual
        /// and expected on separate lines.
        /// </summary>
        public void AssertEqual(Vector2 a, Vector2 b)
        {
            if (a.X == b.X && a.Y == b.Y)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    a + Environment.NewLine + "Expected values: " + Environment.NewLine + b);
            }
        }

        /// <summary>
        /// Each component is tested against epsilon on its own, so the tolerance is a per-axis box,
        /// not a distance: (0, 0) against (0.9, 0.9) with epsilon 1 passes although the points are
        /// about 1.27 apart.
        /// </summary>
        public void AssertEqual(Vector2 a, Vector2 b, double epsilon)
        {
            if (Math.Abs(a.X - b.X) < epsilon && Math.Abs(a.Y - b.Y) < epsilon)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    a + Environment.NewLine + "Expected values: " + Environment.NewLine + b);
            }
        }

        public void AssertEqual(Vector3 a, Vector3 b)
        {
            if (a.X == b.X && a.Y == b.Y && a.Z == b.Z)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    a + Environment.NewLine + "Expected values: " + Environment.NewLine + b);
            }
        }

        public void AssertEqual(Vector3 a, Vector3 b, double epsilon)
        {
            if (Math.Abs(a.X - b.X) < epsilon && Math.Abs(a.Y - b.Y) < epsilon && Math.Abs(a.Z - b.Z) < epsilon)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    a + Environment.NewLine + "Expected values: " + Environment.NewLine + b);
            }
        }

        /// <summary>
        /// Expected entries are given row by row, so m12 is compared with row 0, column 1 of the
        /// indexer and the arguments read like the printed matrix. The expected block is built by
        /// hand in the message because no expected Matrix2x2 exists.
        /// </summary>
        public void AssertEqual(Matrix2x2 matrix2x2, double m11, double m12, double m21, double m22)
        {
            if (matrix2x2[0, 0] == m11 && matrix2x2[0, 1] == m12 && matrix2x2[1, 0] == m21 && matrix2x2[1, 1] == m22)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    matrix2x2 + "Expected values: " + Environment.NewLine +
                    "| " + m11 + " | " + m12 + " |" + Environment.NewLine +
                    "| " + m21 + " | " + m22 + " |" + Environment.NewLine);
            }
        }

        public void AssertEqual(Matrix2x2 m22Act, Matrix2x2 m22Exp)
        {
            if (m22Act[0, 0] == m22Exp[0, 0] && m22Act[0, 1] == m22Exp[0, 1] && m22Act[1, 0] == m22Exp[1, 0] && m22Act[1, 1] == m22Exp[1, 1])
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    m22Act + "Expected values: " + Environment.NewLine + m22Exp);
            }
        }

        /// <summary>
        /// Nine expected entries in row-major order, named with rows and columns counted from 1
        /// while the indexer counts from 0, so m23 is compared with [1, 2].
        /// </summary>
        public void AssertEqual(Matrix3x3 matrix3x3, double m11, double m12, double m13, double m21, double m22, double m23, double m31, double m32, double m33)
        {
            if (matrix3x3[0, 0] == m11 && matrix3x3[0, 1] == m12 && matrix3x3[0, 2] == m13 &&
                matrix3x3[1, 0] == m21 && matrix3x3[1, 1] == m22 && matrix3x3[1, 2] == m23 &&
                matrix3x3[2, 0] == m31 && matrix3x3[2, 1] == m32 && matrix3x3[2, 2] == m33)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    matrix3x3 + "Expected values: " + Environment.NewLine +
                    "| " + m11 + " | " + m12 + " |" + m13 + " |" + Environment.NewLine +
                    "| " + m21 + " | " + m22 + " |" + m23 + " |" + Environment.NewLine +
                    "| " + m31 + " | " + m32 + " |" + m33 + " |" + Environment.NewLine);
            }
        }

        public void AssertEqual(Matrix3x3 m33Act, Matrix3x3 m33Exp)
        {
            if (m33Act[0, 0] == m33Exp[0, 0] && m33Act[0, 1] == m33Exp[0, 1] && m33Act[0, 2] == m33Exp[0, 2] &&
                m33Act[1, 0] == m33Exp[1, 0] && m33Act[1, 1] == m33Exp[1, 1] && m33Act[1, 2] == m33Exp[1, 2] &&
                m33Act[2, 0] == m33Exp[2, 0] && m33Act[2, 1] == m33Exp[2, 1] && m33Act[2, 2] == m33Exp[2, 2])
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    m33Act + "Expected values: " + Environment.NewLine + m33Exp);
            }
        }

        /// <summary>
        /// All nine entries must each lie strictly within epsilon; a single entry outside it
        /// reports the whole matrix as a failure.
        /// </summary>
        public void AssertEqual(Matrix3x3 m33Act, Matrix3x3 m33Exp, double epsilon)
        {
            if (Math.Abs(m33Act[0, 0] - m33Exp[0, 0]) < epsilon && Math.Abs(m33Act[0, 1] - m33Exp[0, 1]) < epsilon && Math.Abs(m33Act[0, 2] - m33Exp[0, 2]) < epsilon &&
                Math.Abs(m33Act[1, 0] - m33Exp[1, 0]) < epsilon && Math.Abs(m33Act[1, 1] - m33Exp[1, 1]) < epsilon && Math.Abs(m33Act[1, 2] - m33Exp[1, 2]) < epsilon &&
                Math.Abs(m33Act[2, 0] - m33Exp[2, 0]) < epsilon && Math.Abs(m33Act[2, 1] - m33Exp[2, 1]) < epsilon && Math.Abs(m33Act[2, 2] - m33Exp[2, 2]) < epsilon)
            {
                testHandler.TestStepSuccess();
            }
            else
            {
                testHandler.TestStepFail("AssertEqual: Actual values " + Environment.NewLine +
                    m33Act + "Expected values: " + Environment.NewLine + m33Exp);
            }
        }

        /// <summary>
        /// Runs the action: one success step when it throws a T, one failure step when it throws
        /// nothing or another exception.
        /// </summary>
        public void AssertException<T>(Action action) where T : Exception
        {
            // Exactly one step is reported per call. catch (T) must come before catch (Exception):
            // it also accepts subclasses of T, and when T is Exception itself every thrown
            // exception counts as success.
            try
            {
                action();
            }
            catch (T)
            {
                testHandler.TestStepSuccess();
                return;
            }
            catch (Exception e)
            {
                testHandler.TestStepFail("AssertException: Actual exception = " + e.GetType().Name + ", Expected exception = " + typeof(T).Name);
                return;
            }

            // Reached only when the action returned normally, since both catch blocks return.
            testHandler.TestStepFail("AssertException: No exception thrown, Expected exception = " + typeof(T).Name);
        }
    }
}
