/*
 * Runs the hold-limit, switch and DP-account screens of the demat balance form, all keyed off the
 * single checked row in the fpsDematBlnc grid. For the hold limit, btnHoldLimit_Click checks the
 * selection and looks up the client's type and limit strategy. It then resolves the row's ISIN to
 * a security id and passes it to SendMaxHoldReqForNri, which builds and sends a binary request.
 * The reply comes back on a socket thread to mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received, which
 * shows a limit window or an error. The hold-limit button is disabled from sending until that
 * reply arrives. The other handlers open switch order entry, store DP account rows received over
 * TCP, refill the DP combo and reformat quantity cells for MF rows.
 */
using RaldeVia;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : Form
    {
#region Hold

        /// <summary>
        /// Validates the grid selection and client, then works out three values for the request.
        /// The segment comes from the client's limit strategy, the security id from the selected
        /// row's ISIN, and the product link from the row's column 9. Any failure is logged, and
        /// nothing is shown to the user.
        /// </summary>
        private void btnHoldLimit_Click(object sender, EventArgs e)
        {
            string lssegment = string.Empty;
            string lslink = string.Empty;
            string lsISIN = string.Empty;
            string qry1 = string.Empty;
            string Query = string.Empty;
            DataTable dtISIN = new DataTable();          
            try
            {
                lsclientId = txtClientId.Text;
                fpsDematBlnc.AllowColumnMove = false;
                fpsDematBlnc.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsDematBlnc_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpsDematBlnc_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                // Counts the checked rows in column 0; bool.TryParse leaves blresult false for any
                // value that does not parse, so such rows are not counted.
                counter = 0;
                for (int ct = 0; ct < fpsDematBlnc_Sheet1.NonEmptyRowCount; ct++)
                {
                    if (fpsDematBlnc_Sheet1.Cells[ct, 0].Value != null)
                    {
                        bool.TryParse(fpsDematBlnc_Sheet1.Cells[ct, 0].Value.ToString(), out blresult);
                        if (blresult == true)
                        {
                            counter++;
                        }
                    }
                }
                // Exactly one checked row is required, because the hold request carries a single
                // security.
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                lsTerminal = mObjDemat.GetUserTerminal();
                dtTble = null;
                lsClientType = string.Empty;

                // Tries the local strategy query first and falls back to the remote one if the
                // local result is null or has no rows. If both come back empty, lsClientType stays
                // empty and lssegment stays empty.
                dtTble = clsQueries.GetClientStrategy(lsclientId);
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        string Strategy=dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        // Only the strategy "CMB_AEAS" gives segment "C". Every other strategy
                        // value, including an empty one, gives "E".
                        if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        { lssegment = "C"; }
                        else
                        {
                            lssegment = "E";
                        }
                    }
                    else
                    {
                        // The local query returned a table but no rows, so the remote query is
                        // tried instead.
                        dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                        if (dtTble != null && dtTble.Rows.Count != 0)
                        {
                            string Strategy = dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString();
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                            if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            { lssegment = "C"; }
                            else
                            {
                                lssegment = "E";
                            }
                        }
                    }

                }
                else
                {
                    // The local query returned null, so the same remote fallback is used.
                    dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                    if (dtTble != null && dtTble.Rows.Count != 0)
                    {
                        string Strategy = dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        { lssegment = "C"; }
                        else
                        {
                            lssegment = "E";
                        }
                    }
                }
                
                // Only clients of type "NR" go on to the request. Because an empty type also stops
                // here, a request is only sent after a strategy row was found, which means
                // lssegment is always "C" or "E" when it is sent.
                if (lsClientType != "NR") 
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Entire quantity present in the Demat account is available for placing hold", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // Both branches do the same per-row work and differ only in presetting lslink
                // before the lookup. Each checked row overwrites lsISIN and lslink, so the last
                // checked row wins, and only one can be checked at this point.
                if (clsVariables.gblnPrivPagination == true)
                {
                    for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString().Trim() == "True")
                            {
                                lslink = "C";
                                lsISIN = fpsDematBlnc_Sheet1.Cells[i, 2].Value.ToString();
                                if (fpsDematBlnc_Sheet1.Cells[i, 7].Value.ToString() == "MF")
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("This feature is not supported for MF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                // Single quotes in the ISIN are doubled so the value stays inside
                                // the SQL string literal; for example, A'B becomes A''B.
                                qry1 = "Select sem_smst_security_id from security_exch_map where isin ='" + lsISIN.Trim().Replace("'", "''") + "'";

                                dtISIN = clsBALCommon.gobjclsFunction.ExecuteReader(qry1);
                                // If no mapping row exists, the security id is sent as an empty
                                // string, which pads to spaces in the request.
                                if (dtISIN.Rows.Count > 0 && dtISIN != null)
                                {
                                    lsISIN = dtISIN.Rows[0]["sem_smst_security_id"].ToString().Trim();
                                }
                                else { lsISIN = ""; }
                                // A row marked "Pledge" in column 9 is sent with product id "M";
                                // any other value is sent with "C".
                                if (fpsDematBlnc_Sheet1.Cells[i, 9].Value.ToString() == "Pledge")
                                {
                                    lslink = "M";
                                }
                                else
                                {
                                    lslink = "C";
                                }
                            }

                        }
                    }
                }
                else
                {
                    for (int j = 0; j < fpsDematBlnc_Sheet1.NonEmptyRowCount; j++)
                    {
                        if (fpsDematBlnc_Sheet1.Cells[j, 0].Value != null)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[j, 0].Value.ToString().Trim() == "True")
                            {

                                lsISIN = fpsDematBlnc_Sheet1.Cells[j, 2].Value.ToString();
                                if (fpsDematBlnc_Sheet1.Cells[j, 7].Value.ToString() == "MF")
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("This feature is not supported for MF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                qry1 = "Select sem_smst_security_id from security_exch_map where isin ='" + lsISIN.Trim().Replace("'", "''") + "'";

                                dtISIN = clsBALCommon.gobjclsFunction.ExecuteReader(qry1);
                                if (dtISIN.Rows.Count > 0 && dtISIN != null)
                                {
                                    lsISIN = dtISIN.Rows[0]["sem_smst_security_id"].ToString().Trim();
                                }
                                else { lsISIN = ""; }
                                if (fpsDematBlnc_Sheet1.Cells[j, 9].Value.ToString() == "Pledge")
                                {
                                    lslink = "M";
                                }
                                else
                                {
                                    lslink = "C";
                                }
                            }

                        }
                    }
                }
               
                // Reached only for an "NR" client with exactly one checked, non-MF row.
                SendMaxHoldReqForNri(lsISIN, lslink, lssegment);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "btnHoldLimit_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.HostCommunication);
            }        
        }

        /// <summary>
        /// Fills an INT_NRI_MAX_HOLD_REQUEST, serializes it and sends it to the ORS connection
        /// through the MDI form. Each char field is right-padded with spaces to a fixed width
        /// before conversion.
        /// </summary>
        private void SendMaxHoldReqForNri(string lsISIN, string lsProductID, string lssegment)
        {
            INT_NRI_MAX_HOLD_REQUEST stNRIMaxHoldReq = new INT_NRI_MAX_HOLD_REQUEST();
            byte[] btmsgtosend = null;
            string lsExchId = string.Empty;
            string addinfo = string.Empty;
            
            short settType = 0;
            string lsClientType = string.Empty;
            try
            {
                // The first exchange flag that is set decides the exchange id. If no flag is set,
                // lsExchId stays empty and the header field is all spaces.
                if (clsVariables.gblnNSE == true)
                {
                    lsExchId = "NSE";
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    lsExchId = "NSE";
                }
                else if (clsVariables.gblnBSE == true)
                {
                    lsExchId = "BSE";
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    lsExchId = "BSE";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    lsExchId = "NSE";
                }

                // When the screen was opened from MF, the MF exchange flags override the choice
                // made above.
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    if (clsVariables.gblnNSEMF == true)
                    {
                        lsExchId = "NSE";
                    }
                    else if (clsVariables.gblnBSEMF == true)
                    {
                        lsExchId = "BSE";
                    }
                }

                // For example, "NSE" is padded to "NSE   " (six chars). The segment is padded to
                // one char, so "C" stays "C" and an empty segment becomes a single space.
                stNRIMaxHoldReq.IntReqHeader.ExcgId = lsExchId.PadRight(6).ToCharArray();
                stNRIMaxHoldReq.IntReqHeader.Segment = lssegment.PadRight(1).ToCharArray();
                stNRIMaxHoldReq.IntReqHeader.InternalTransCode = -7867;
                // The length is the marshalled size of the whole request structure, taken after
                // the struct is created but before any field is serialized.
                stNRIMaxHoldReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stNRIMaxHoldReq);
                stNRIMaxHoldReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                stNRIMaxHoldReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                stNRIMaxHoldReq.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                // An operator user of this type sends the globally selected client id; every other
                // user sends the id typed into txtClientId.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {                    
                    stNRIMaxHoldReq.ClientId = clsVariables.gstrClientId.PadRight(dbDpAccNo).ToCharArray();

                }
                else
                {
                    stNRIMaxHoldReq.ClientId = txtClientId.Text.PadRight(dbDpAccNo).ToCharArray();                
                }
                // The widths come from the form's dbDpAccNo and NPsegtype fields. The same
                // dbDpAccNo width is used for the client id and the security id.
                stNRIMaxHoldReq.DpAccNo = lsDpAcc.PadRight(NPsegtype).ToCharArray();
                settType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(CboDPSettlType.Text);
               stNRIMaxHoldReq.iSettlementType =settType;
                stNRIMaxHoldReq.SecurityId = lsISIN.PadRight(dbDpAccNo).ToCharArray();
                stNRIMaxHoldReq.ProductId = lsProductID.PadRight(1).ToCharArray();
                stNRIMaxHoldReq.cSegment = lssegment.PadRight(1).ToCharArray();            
                // For MF, the product and segment are forced to "M" and "C", whatever was passed
                // in.
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    stNRIMaxHoldReq.ProductId = "M".PadRight(1).ToCharArray();
                    stNRIMaxHoldReq.cSegment = "C".PadRight(1).ToCharArray();
                }
                // Twiddle is applied before serializing. The response handler applies it again
                // after parsing the reply.
                stNRIMaxHoldReq.Twiddle();
                btmsgtosend = clsBALCommon.RawSerialize(stNRIMaxHoldReq);
                clsMain.gobjFrmMdi.SendDataToOrs(btmsgtosend);
                // The button stays disabled until the response handler enables it again, on both
                // error and success. If the send throws, the catch runs first and the button stays
                // enabled.
                btnHoldLimit.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "SendMaxHoldReqForNri", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.HostCommunication);
            }
        }

        /// <summary>
        /// Handles the max-hold reply. It must run on the UI thread because it changes controls and
        /// opens a form.
        /// </summary>
        private void mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received(byte[] data)
        {

            // When called from the socket thread, it queues itself on the UI thread with
            // BeginInvoke and returns without waiting.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new PopulateDpHoldResponse(mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received), new object[] { data });
                return;
            }
            try
            {
                INT_NRI_MAX_HOLD_RESPONSE stIntMaxHoldRes = new INT_NRI_MAX_HOLD_RESPONSE();
                stIntMaxHoldRes = StructureFactory<INT_NRI_MAX_HOLD_RESPONSE>.GetStructure(data);
                stIntMaxHoldRes.Twiddle();


                // A non-zero ErrorId is shown in ErrorMsg and ends the handler. Code 5 shows "No
                // Data Found", code 1 shows a database message and any other code is shown as a
                // number. The button is enabled again in every case.
                if (stIntMaxHoldRes.IntRespHeader.ErrorId != 0)
                {
                    fpsDematBlnc.Focus();
                if (stIntMaxHoldRes.IntRespHeader.ErrorId == 5)
                {
                    ErrorMsg.Text = "No Data Found";
                    btnHoldLimit.Enabled = true;
                }
                else if (stIntMaxHoldRes.IntRespHeader.ErrorId == 1)
                {
                    ErrorMsg.Text = "Some problem with the database, Contact system administrator";
                    btnHoldLimit.Enabled = true;
                }
                else
                {
                    ErrorMsg.Text = "The Error Id is" + stIntMaxHoldRes.IntRespHeader.ErrorId.ToString();
                    btnHoldLimit.Enabled = true;
                }
                return;
                }
                // An open limit window is closed first. Once closed it is no longer visible, so
                // the next check clears the reference and the block after it builds a new window
                // from this response. Each successful reply therefore shows a fresh window.
                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Close();
                }

                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Visible)
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit == null)
                {
                    // The new window gets the socket layer and the parsed response. It is owned by
                    // the MDI form, so it stays above it and is not shown in the taskbar.
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = new frmNriMaxHldLimit(mobjSocketLayer, stIntMaxHoldRes);
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Show();
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Focus();
                }

                btnHoldLimit.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.HostCommunication);
            }
        }

#endregion
#region Release

        /// <summary>
        /// Opens switch order entry for the single checked row, and only when the form's
        /// hold/release flag is Hold; otherwise it does nothing after the selection check. The
        /// start time is collected in strb so that it appears in the log if an exception is caught.
        /// </summary>
        private void btnSwitch_Click(object sender, EventArgs e)
        {
            StringBuilder strb = new StringBuilder();
            string lssegment = string.Empty;
            double lsQty = 0;
            string lsISIN = string.Empty;
            string lsDPCode = string.Empty;
            string lsDPAccNo = string.Empty;
            string lsSegment = string.Empty;
            try
            {
                strb.Append("Time of starting the request: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                string lsClientId = txtClientId.Text.Trim();
                // The same rule as the hold button applies: exactly one checked row in column 0.
                counter = 0;
                for (int ct = 0; ct < fpsDematBlnc_Sheet1.NonEmptyRowCount; ct++)
                {
                    if (fpsDematBlnc_Sheet1.Cells[ct, 0].Value != null)
                    {
                        bool.TryParse(fpsDematBlnc_Sheet1.Cells[ct, 0].Value.ToString(), out blresult);
                        if (blresult == true)
                        {
                            counter++;
                        }
                    }
                }
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                {
                    for (int ct = 0; ct < fpsDematBlnc_Sheet1.NonEmptyRowCount; ct++)
                    {
                        if (fpsDematBlnc_Sheet1.Cells[ct, 0].Value != null)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[ct, 0].Value.ToString().Trim() == "True")
                            {
                                lsISIN = fpsDematBlnc_Sheet1.Cells[ct, 2].Value.ToString();
                                // The quantity is read from the display text of column 8 rather
                                // than the cell value.
                                lsQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[ct, 8].Text);
                                break;
                            }
                        }
                    }
                    // Passes the fixed type "W" together with the client id, the settlement type
                    // text and the exchange id looked up from the ISIN.
                    clsMain.gobjFrmMdi.OpenSwitchOrderEntryFromDemat(lsISIN, lsQty, "W", txtClientId.Text.Trim(), CboDPSettlType.Text, clsBALCommon.gobjclsFunction.GetExchangeId(lsISIN));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmDematBalance:btnSwitch_Click", strb.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.HostCommunication);
            }

        }
#endregion 
        #region NRIAccDetails
        /// <summary>
        /// Stores DP account rows received over TCP in ENTITY_DP_DETAILS and then records the
        /// update in the history table. Each list element holds NoOfRecs account records, and only
        /// that many entries of AccDetail are read.
        /// </summary>
        public void TcpUpdateEntityDPDetails(ref List<INT_DP_ACC_DETAILS_RESP> lstArrOWSCliDPdl)
        {
            try
            {
                int i = 0;
                int j;
                int k;
                object[] arrPara = null;

                try
                {
                    // For this operator user type, the table is emptied first so that the new rows
                    // replace the old ones. For other users, rows are added to what is already
                    // there.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from ENTITY_DP_DETAILS");
                    }                                                               
                    var loopTo = lstArrOWSCliDPdl.Count - 1;
                    // For example, two responses with NoOfRecs 3 and 2 produce five inserts. A
                    // response with NoOfRecs 0 adds none.
                    for (i = 0; i <= loopTo; i++)
                    {
                        var loopTo1 = lstArrOWSCliDPdl[i].NoOfRecs - 1;
                        for (k = 0; k <= loopTo1; k++)
                        {
                            j = 0;
                            j = j + 1;
                           
                            // Eight parameters are passed in the same order as the column list of
                            // the insert. Seven are converted with getString, and POA eligibility
                            // uses ToString.
                            arrPara = new object[] { clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].EntityId), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].DPCode), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].AccountNo), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].AccountType), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].DefaultAcc), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].AccountStatus), clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[i].AccDetail[k].ResStatus), lstArrOWSCliDPdl[i].AccDetail[k].POAEligibility.ToString() };
                            try
                            {
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery("mstrTcpUpdtEntDPDet", "insert into ENTITY_DP_DETAILS ( EDD_EM_ENTITY_ID , EDD_DP_CODE , EDD_AC_NO , EDD_AC_TYPE , EDD_DEFAULT_AC , EDD_AC_STATUS , EDD_RES_STATUS , EDD_POA_STATUS ) values ( @EDD_EM_ENTITY_ID ,  @EDD_DP_CODE ,  @EDD_AC_NO ,  @EDD_AC_TYPE ,  @EDD_DEFAULT_AC ,  @EDD_AC_STATUS ,  @EDD_RES_STATUS ,  @EDD_POA_STATUS  ) ", ref arrPara);
                            }
                            catch (Exception ex)
                            {
                                // A failed insert is logged with the whole response structure and
                                // skipped, so the remaining records are still inserted.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "TcpUpdateEntityDPDetails", "TcpUpdateEntityDPDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSCliDPdl[i]) + Environment.NewLine + "Error:" + ex.Message);

                            }
                        }
                    }                  
                    // This runs once after all inserts, even if some of them failed. If the delete
                    // or a loop step throws, the outer catch skips it.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_DP_DETAILS", true, 0, DateTime.Today.ToString());
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmDematBalance", "TcpUpdateEntityDPDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.COMPLETE, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.HostCommunication);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmDematBalance", "TcpUpdateEntityBankDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.COMPLETE, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.HostCommunication);
            }
        }
        /// <summary>
        /// Refills CboDpName with the DP details for the current client id. It uses Invoke, so a
        /// caller on another thread waits until the UI thread has finished.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails), null);
                return;
            }
            clsBALCommon.gobjclsFunction.Populate_Dp_Details_Demat(ref CboDpName, txtClientId.Text.Trim(), clsBALCommon.gobjclsVariable.gblnFromMF);
        }

        #endregion

        #region ErrorHandling

        /// <summary>
        /// For MF rows, a change in a grid combo clears the quantity-to-be-held cell and swaps its
        /// number format. "CASH" uses the MF format and "Pledge" uses the equity format. Any other
        /// choice clears the cell and keeps the current format.
        /// </summary>
        private void FpsDematBlnc_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                if (fpsDematBlnc_Sheet1.Cells[e.Row, 7].Text == "MF")
                {
                    // The cell is cleared before the format changes, so a value typed in the old
                    // format is not kept under the new one.
                    fpsDematBlnc_Sheet1.Cells[e.Row, dBQTYTOBE_HELD].Text = string.Empty;
                    if (((FarPoint.Win.FpCombo)e.EditingControl).SelectedItem.ToString() == "CASH")
                    {
                        fpsDematBlnc_Sheet1.Cells[e.Row, dBQTYTOBE_HELD].CellType = MFNoFormat;
                    }
                    else if (((FarPoint.Win.FpCombo)e.EditingControl).SelectedItem.ToString() == "Pledge")
                    {
                        fpsDematBlnc_Sheet1.Cells[e.Row, dBQTYTOBE_HELD].CellType = EquityNoFormat;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "FpsDematBlnc_ComboSelChange", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.HostCommunication);
            }
        }

        #endregion

        #region Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Designer generated code
    }
}
