/*
 * Top-level runner and result collector: it passes itself as the ITestHandler to four test classes
 * in a fixed order, records failure counts per suite through the handler callbacks, and then
 * prints a summary. Progress goes to the console as it happens, one x per passed step and a
 * message line per failed one. The suite name and failure counter are shared state, so a step is
 * counted against whichever suite was last started.
 */
using SimpleVectorMatrixPlayground.Tests;
using SimpleVectorMatrixPlayground.VectorMatrix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SimpleVectorMatrixPlayground
{
    class Testsuite : ITestHandler
    {
        private int currentTestsuiteNumOfFailedTests;
        private string currentTestSuiteName;

        /// <summary>
        /// Maps each ended suite name to its failed-step count; zero means that suite passed.
        /// </summary>
        public Dictionary<string, int> failedTestsPerTestsuite;

        public Testsuite()
        {
            failedTestsPerTestsuite = new Dictionary<string, int>();
        }

        public void Run()
        {
            Vector2Tests vector2Tests = new Vector2Tests(this);
            vector2Tests.Run();

            Vector3Tests vector3Tests = new Vector3Tests(this);
            vector3Tests.Run();

            Mat2x2Tests matrix2x2Tests = new Mat2x2Tests(this);
            matrix2x2Tests.Run();

            Mat3x3Tests matrix3x3Tests = new Mat3x3Tests(this);
            matrix3x3Tests.Run();

            Console.WriteLine("=========");
            Console.WriteLine("Summary:");
            foreach (var testsuiteName in failedTestsPerTestsuite.Keys)
            {
                Console.WriteLine(" - " + testsuiteName + ": " + (failedTestsPerTestsuite[testsuiteName]==0?"PASSED": failedTestsPerTestsuite[testsuiteName].ToString()));
            }

            // The total counts failed steps as recorded by TestStepFail, summed over all ended
            // suites.
            var totalFailed = failedTestsPerTestsuite.Values.Sum();

            Console.WriteLine("\nTotal number of failed testcases: " + totalFailed);


        }

        public void TestSuiteStart(string name)
        {
            Console.WriteLine("----------------------------");
            Console.WriteLine("Running test suite: " + name);
            currentTestSuiteName = name;
            // Resetting here keeps suites separate; without it, failures would carry over into the
            // next suite's count.
            currentTestsuiteNumOfFailedTests = 0;
        }

        public void TestSuiteEnd()
        {
            Console.WriteLine();

            // Dictionary.Add throws ArgumentException if a suite with the same name already ended,
            // so each suite name may end only once per run.
            failedTestsPerTestsuite.Add(currentTestSuiteName, currentTestsuiteNumOfFailedTests);

            if (currentTestsuiteNumOfFailedTests == 0)
            {
                Console.WriteLine("Test: PASSED");
            }
            else
            {
                Console.WriteLine("Test: FAILED - " + currentTestsuiteNumOfFailedTests + " test steps :-(");
            }

            Console.WriteLine("----------------------------");
            Console.WriteLine();
        }

        public void TestGroupStart(string name)
        {
            Console.Write(name + ": ");
        }

        public void TestGroupEnd()
        {
            Console.WriteLine();
        }


        public void TestStepSuccess()
        {
            Console.Write('x');
        }

        public void TestStepFail(string message)
        {
            // Ends the current line of x progress marks so the failure message starts on its own
            // line.
            Console.WriteLine();
            Console.WriteLine("F: " + message);
            currentTestsuiteNumOfFailedTests++;

        }
    }
}
