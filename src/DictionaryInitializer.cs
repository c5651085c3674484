/*
 * Builds a public dictionary of two named customers keyed by letter.
 */
using System.Collections.Generic;

namespace cSharp6
{
   public class DictionaryInitializer
    {
        /// <summary>
        /// Index initializers go through the indexer, so a repeated key overwrites rather than
        /// throws.
        /// </summary>
        public Dictionary<string, Customer> clist = new Dictionary<string, Customer>()
        {
            ["a"] = new Customer(){CustomerName = "Ron" },
            ["b"] = new Customer(){CustomerName = "Robert" }
        };
    }
}
