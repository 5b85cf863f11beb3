/*
 * Console entry point that prints a banner, then builds one Testsuite and runs it, which exercises
 * the vector and matrix types and prints the results.
 */
using SimpleVectorMatrixPlayground.Tests;
using System;

namespace SimpleVectorMatrixPlayground
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            PrintHeader();

            // Run returns nothing, so the process exit code does not reflect failed steps.
            Testsuite testsuite = new Testsuite();
            testsuite.Run();
        }

        private static void PrintHeader()
        {
            Console.WriteLine("===============================================");
            Console.WriteLine(" Simple Vector and Matrix (2D / 3D) Playground");
            Console.WriteLine(" www.matrixplayground.example || www.vectorauthor.example");
            Console.WriteLine("===============================================");
            Console.WriteLine();
        }
    }
}
