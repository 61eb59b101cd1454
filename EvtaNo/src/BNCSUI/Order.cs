using System.Runtime.InteropServices;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Algo order request handed to the execution adapter library (BnZ_APIs.dll, the BnZAPI_
    /// entry points of frmAlgoOrderCreater). A class, since the form clears its request to null
    /// after sending; laid out in sequence for the native call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class Order
    {
        public int nExchange;
        public int nOrderMappedCode;
        public int nOrderActionID;
        public int nOrderStatus;
        public int nAlgoID;
        public int nAlgoOrdCategory;
        public int nBatchGroupID;
    }
}
