/*
 * Wraps an algo order entry as a request header followed by the order body. Twiddle converts both
 * parts to network byte order by calling each part's own Twiddle and has no numeric fields of its
 * own.
 */
#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Order Entry Request Structure
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct ALGO_ORD_ENTRY
    {
        #region Member variables
        public INT_REQUEST_HEADER   ReqHeader;

        public SUB_ALGO_ORD_ENTRY SubAlgoOrdEntry;
        #endregion
        public ALGO_ORD_ENTRY Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            ReqHeader.Twiddle();

            SubAlgoOrdEntry.Twiddle();
            return ( this );
        }

    }
    #endregion
}
