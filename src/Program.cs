/*
 * Runs the null-check demo through its constructor, then waits for a keypress.
 */
using System;

namespace cSharp6
{
    class Program
    {
        static void Main(string[] args)
        {

            NullCheckOperator nulltest = new NullCheckOperator();

            Console.ReadKey();
        }
    }
}
