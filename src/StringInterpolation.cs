/*
 * Prints the same player sentence by concatenation, interpolation and string.Format, then two
 * formatted variants.
 */
using System;

namespace cSharp6
{
   public class StringInterpolation
    {

        public void FunctionCall(string firstName, string lastName, int age)
        {
            Console.WriteLine("My fav football player is " +firstName +" " +lastName);
            Console.WriteLine($"My fav football player is {firstName} {lastName}");
            Console.WriteLine(string.Format("My fav football player is {0} {1}", firstName, lastName));
            // c2 formats age as currency with two decimals in the current culture, e.g. 30 as
            // $30.00 under en-US.
            Console.WriteLine(string.Format("{0} {1} {2:c2}", firstName, lastName, age));
            // Ages over 35 print "retired"; 35 itself prints "playing".
            Console.WriteLine("{0} {1} {2}", firstName, lastName, age > 35 ? "retired" : "playing");
        }
    }
}
