using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Serial number of a basket line to delete. The parent CLIENT_ORDER_BASKET_CREATION_REQ swaps
    /// it in its own Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DELETE_CLIENT_ORDER_BASKET_NO
    {
        public Int16 deletedBasketSrNo;
    }
}
