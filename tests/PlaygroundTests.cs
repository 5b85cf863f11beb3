/*
 * Runs the playground from xUnit: the whole program through its entry point, each custom suite
 * alone, the failure reporting of AssertionUtil, and a few checks on Vector3 and on matrix index
 * ranges. Console output is redirected through CaptureConsole so the printed report can be
 * searched, and because Console.Out is process-wide state the tests run one at a time. The custom
 * suites record their failure counts in a Testsuite, keyed by the suite name they print, and the
 * tests read those counts back.
 */
using System;
using System.IO;
using SimpleVectorMatrixPlayground.Tests;
using SimpleVectorMatrixPlayground.VectorMatrix;
using Xunit;

// The tests swap Console.Out, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleVectorMatrixPlayground
{
    public class PlaygroundTests
    {
        /// <summary>
        /// Restores the previous writer in finally, so a throwing action still leaves the console
        /// as it was found; the exception then propagates and no text is returned.
        /// </summary>
        private static string CaptureConsole(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }

        [Fact]
        public void ProgramPrintsBannerAndPassesEverySuite()
        {
            // Finds the program through the assembly that holds Testsuite and calls its entry
            // point with a single argument, an empty string array.
            string output = CaptureConsole(() =>
                typeof(Testsuite).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

            Assert.Contains(" Simple Vector and Matrix (2D / 3D) Playground", output);
            foreach (string suite in new[] { "Vector2Tests", "Vector3Tests", "Matrix2x2 Tests", "Matrix3x3 Tests" })
            {
                Assert.Contains(" - " + suite + ": PASSED", output);
            }
            Assert.Contains("Total number of failed testcases: 0", output);
        }

        [Theory]
        [InlineData(typeof(Vector2Tests), "Vector2Tests")]
        [InlineData(typeof(Vector3Tests), "Vector3Tests")]
        [InlineData(typeof(Mat2x2Tests), "Matrix2x2 Tests")]
        [InlineData(typeof(Mat3x3Tests), "Matrix3x3 Tests")]
        public void SuiteRunsWithoutFailedSteps(Type suiteType, string suiteName)
        {
            Testsuite testsuite = new Testsuite();
            // Each suite type is built with a fresh Testsuite as its constructor argument and run
            // by reflection; its printed output is discarded.
            object suite = Activator.CreateInstance(suiteType, testsuite);

            CaptureConsole(() => suiteType.GetMethod("Run").Invoke(suite, null));

            // The key is the printed suite name, which for the matrix suites differs from the type
            // name.
            Assert.Equal(0, testsuite.failedTestsPerTestsuite[suiteName]);
        }

        [Fact]
        public void FailedStepsAreReportedCountedAndSummed()
        {
            Testsuite testsuite = new Testsuite();
            AssertionUtil assertion = new AssertionUtil(testsuite);

            string output = CaptureConsole(() =>
            {
                testsuite.TestSuiteStart("Failing");
                // Four steps, of which three fail: a wrong value, no exception, and the wrong
                // exception type; index 4 is out of range for a 2x2 matrix and throws the expected
                // type, so the count checked below is 3.
                assertion.AssertEqual(1.0, 2.0);
                assertion.AssertException<ArgumentOutOfRangeException>(() => { });
                assertion.AssertException<ArgumentOutOfRangeException>(() => throw new InvalidOperationException());
                assertion.AssertException<ArgumentOutOfRangeException>(() => Matrix2x2.Create()[4] = 0);
                testsuite.TestSuiteEnd();
                testsuite.Run();
            });

            Assert.Equal(3, testsuite.failedTestsPerTestsuite["Failing"]);
            Assert.Contains("F: AssertEqual: Actual value = 1, Expected value = 2", output);
            Assert.Contains("F: AssertException: No exception thrown", output);
            Assert.Contains("F: AssertException: Actual exception = InvalidOperationException", output);
            Assert.Contains("Test: FAILED - 3 test steps :-(", output);
            Assert.Contains(" - Failing: 3", output);
            Assert.Contains("Total number of failed testcases: 3", output);
        }

        [Fact]
        public void Vector3InstanceProjectedLengthMatchesStatic()
        {
            Vector3 a = Vector3.Create(2, 0, 0);
            Vector3 v = Vector3.Create(3, 4, 0);

            Assert.Equal(Vector3.GetProjectedVectorLength(a, v), a.GetProjectedVectorLength(v));
        }

        [Fact]
        public void MatrixAccessRejectsNegativeIndices()
        {
            Matrix2x2 m2 = Matrix2x2.Create();
            Matrix3x3 m3 = Matrix3x3.Create();

            // Each access uses a negative index, which the lower bound in CheckRange turns into
            // ArgumentOutOfRangeException, also when reached through GetRow and GetColumnVector.
            Assert.Throws<ArgumentOutOfRangeException>(() => m2[-1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => m2[0, -1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => m2.GetRow(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => m3[-1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => m3[-1, 0]);
            Assert.Throws<ArgumentOutOfRangeException>(() => m3.GetColumnVector(-1));
        }
    }
}
