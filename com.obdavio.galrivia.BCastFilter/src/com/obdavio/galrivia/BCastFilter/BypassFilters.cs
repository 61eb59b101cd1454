/*
 * Passes every packet through untouched: isFiltered answers false without reading the data, and
 * all setup is left to GenericFilter's constructor.
 */
using System;

namespace com.obdavio.galrivia.BCastFilter
{
    class BypassFilters : GenericFilter
    {
        public BypassFilters(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID)
            : base(name, toPort, fromPort,  tokenList, outputDir, groupID)
        {
        }

        protected override Boolean isFiltered(ref byte[] data)
        {
            return false;
        }
    }
}
