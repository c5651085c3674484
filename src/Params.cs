using System.Linq;

namespace cSharp6
{
   public class Params
    {
        /// <summary>
        /// No arguments gives an empty array and a total of 0. The sum is checked, so overflow
        /// throws.
        /// </summary>
        public int Gettotal0(params int[] value)
        {
            //access with in method normally as array 
            return value.Sum(d=>d);
        }
        public int GettotalN(params int[] values) => values.Sum(s => s);
    }
}
