/*
 * Declares callbacks for reporting suite and group start and end, and each test step's success or
 * failure message.
 */
using System;

namespace SimpleVectorMatrixPlayground.Tests
{
    interface ITestHandler
    {
        void TestSuiteStart(String name);
        void TestSuiteEnd();
        void TestGroupStart(String name);
        void TestGroupEnd();
        void TestStepSuccess();
        void TestStepFail(String message);


    }
}
