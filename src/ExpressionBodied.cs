/*
 * Pairs block-bodied members with expression-bodied equivalents that behave the same; FirstNameO
 * is never assigned and FirstNameN always returns null.
 */
using System;

namespace cSharp6
{
    public class ExpressionBodied
    {

        public string GetName0(string fullname)
        {
            return fullname;
        }

        public void Calculate0(int x, int y)
        {
            Console.WriteLine("Total:" + (x + y));
        }

        public string FirstNameO { get; }
        public string GetNameN(string fullname) => fullname;

        public void CalculateN(int x, int y) => Console.WriteLine("Total:" + (x + y));

        public string FirstNameN => null;

    }
}
