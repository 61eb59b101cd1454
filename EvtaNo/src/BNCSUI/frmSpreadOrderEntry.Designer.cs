namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private double ltp = 0.0;
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP), new object[] { data });
                }
                else
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP objMultiLatestTradeResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP();
                    objMultiLatestTradeResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP>.GetStructure(data);
                    objMultiLatestTradeResp.Twiddle();
                    double res = objMultiLatestTradeResp.SecResponseInfo[0].LastTradedPrice;
                    LTP = res;
                    ltpRecieved = true;
                }
            }
            catch (System.Exception x)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmSpreadOrderEntry", "frmSpreadOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", x);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
