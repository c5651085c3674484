/*
 * Its constructor splits a null string into names, prints them, then reads the length with ?. and
 * waits for console input.
 */
using System;

namespace cSharp6
{
   public class NullCheckOperator
    {
        public NullCheckOperator()
        {
         // NullConditionalOperator

            string data = null;

            string firstname=null;
            string lastname =null;
            int? length;

            if (data != null)
            {
                var name = data.Split();
                firstname = name[0];
                // A single-word input leaves lastname null instead of indexing past the array.
                lastname = name.Length > 1 ? name[1] : null;
            }

            Console.WriteLine("Splited Data FrstName :{0}  LastName :{1}", firstname, lastname);
       
            //Null Conditional Operator
            length = data?.Length;

            Console.Read();
        }
    }
}
