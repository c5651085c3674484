/*
 * Reads a fixed text file line by line to the console, and shows that the class's own WriteLine
 * hides the statically imported Console.WriteLine.
 */
using System;
using System.IO;
using static System.Math;
using static System.Console;

namespace cSharp6
{
    public class UsingStatic
    {

        public void ReadFile()
        {
            string[] info = File.ReadAllLines(@"c:/test/sample.txt");

            Console.WriteLine("Reading file:samle.txt");
            Console.WriteLine("--------------------------------------");
            foreach (string s in info)
            {
                Console.WriteLine(s);
            }
        }
        public void Addition(int x, int y)
        {
            // This resolves to the instance WriteLine, so Addition(2, 3) prints "Writeline Method:
            // Addition = 5".
            WriteLine("Addition = " + (x + y));
        }

        public void WriteLine(string str)
        {
            Console.WriteLine("Writeline Method: "+str);
        }

    }
}
