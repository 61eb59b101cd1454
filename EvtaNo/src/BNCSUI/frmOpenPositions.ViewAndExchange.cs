/*
 * Validates a client and product before showing open positions, then sends one open-position
 * request for each exchange and segment pair that the user's choices and the enabled segment flags
 * allow. The View click checks the client against client_master and falls back to
 * remote_client_master, reading product privileges from a flag string. It then resets queryCount
 * and respCount and hands each chosen pair to selectExch. selectExch raises queryCount, turns
 * "ALL" and blank filters into "%" wildcards, fills fixed-width request fields and sends the
 * serialized request. SubscribeEvents wires socket, broadcast and database events to handlers on
 * this form, and previous-day E-margin position packets are gathered in lstEmarginPosition until a
 * "T" packet shows them in a detail window.
 */
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using RaldeVia.DrataVex;
    using RaldeVia.DrataVex.BcastLib;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
    using FarPoint.Win.Spread;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Compression;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using System.Windows.Forms;

    public partial class frmOpenPositions : Form
    {

        #region UI Events

        #region btnView_Click

        /// <summary>
        /// Viewing data from btnView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // flag records whether the client ID was found in either master table; it stays
                // false when neither query returns a row, and that selects the Invalid Client ID
                // branch.
                bool flag;
                DataTable table;
                string str = string.Empty;
                flag = false;
                this.lblErrormsg.Text = string.Empty;
                this.btnSquareOff.Enabled = true;
                this.btnSqrOffATOrder.Enabled = true;
                // The grid is emptied and then given 20 more rows than it has after clearing, so
                // each View starts from a sheet of blank rows.
                this.fpOpenPosition_Sheet1.Rows.Clear();
                this.fpOpenPosition_Sheet1.Rows.Count = this.fpOpenPosition_Sheet1.Rows.Count + 20;
                // The blank checks compare untrimmed text, so a client ID of only spaces passes
                // here; it then skips both master lookups at the Trim check below, leaves flag
                // false and ends as Invalid Client ID.
                if (this.txtClientId.Text == "")
                {
                    this.lblErrormsg.Text = "ClientID cannot be blank";
                    this.txtClientId.Focus();
                }
                else if (this.cboProduct.Text == "")
                {
                    this.lblErrormsg.Text = "Please choose client with a product privilege";
                    this.cboProduct.Focus();
                }
                else
                {
                    // From here View stays disabled. Every early return in the checks below
                    // re-enables it, and so do the invalid-client and exception paths, while the
                    // path that goes on to send requests leaves it disabled.
                    this.hasEntered = false;
                    this.lblErrormsg.Visible = true;
                    this.btnView.Enabled = false;
                    if (this.txtClientId.Text.Trim() != "")
                    {
                        // Single quotes in the ID are doubled before it is placed in the SQL
                        // literal, so an ID A'B appears as A''B in the query text.
                        str = "select  MARGIN_CC_PRIV_FLAG, CM_CLIENT_TYPE from client_master where cm_entity_id='" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";
                        table = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(str);
                        if (table.Rows.Count > 0)
                        {
                            string strClientType = table.Rows[0]["CM_CLIENT_TYPE"].ToString();
                            string strPrivFlags = table.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString();
                            flag = true;
                            // NR clients are refused only for the EQUITY instrument; the
                            // remote-client branch below has no such check, and other instruments
                            // go on to the product checks.
                            if ((strClientType == "NR") && (this.cboInst.Text.Trim() == "EQUITY"))
                            {
                                this.lblErrormsg.Text = "Open Positions Not Available for NRI Clients on EQUITY Segment";
                                this.btnView.Enabled = true;
                                return;
                            }
                            else if ((this.cboProduct.Text.Trim() == "MARGIN") && strPrivFlags.Substring(0, 1) != "Y")
                            {
                                this.lblErrormsg.Text = "Client Does Not Have Privilege onMARGIN Product";
                                this.btnView.Enabled = true;
                                return;
                            }
                            else if ((this.cboProduct.Text.Trim() == "INTRADAY") && strPrivFlags.Substring(2, 1) != "Y")
                            {
                                this.lblErrormsg.Text = "Client Does Not Have Privilege onINTRADAY Product";
                                this.btnView.Enabled = true;
                                return;
                            }
                            else if ((this.cboProduct.Text.Trim() == "E-MARGIN") && strPrivFlags.Substring(6, 1) != "Y")
                            {
                                this.lblErrormsg.Text = "Client Does Not Have Privilege onE-MARGIN Product";
                                this.btnView.Enabled = true;
                                return;
                            }
                        }
                        else
                        {
                            // A client not in client_master is looked up in remote_client_master.
                            // A hit there reports the controller ID the client is under and then
                            // applies the same flag positions, without the NR check.
                            str = "select  MARGIN_CC_PRIV_FLAG,cm_controller_id from remote_client_master where cm_entity_id='" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";
                            table = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(str);
                            if (table.Rows.Count > 0)
                            {
                                string strDealerId = table.Rows[0]["cm_controller_id"].ToString();
                                string strRemotePrivFlags = table.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString();
                                // MessageBox.Show is modal, so the privilege checks and the
                                // requests wait until the user closes it.
                                MessageBox.Show("This Remote Client " + this.txtClientId.Text.Trim() + " is under Dealer " + strDealerId + ".");
                                flag = true;
                                if ((this.cboProduct.Text.Trim() == "MARGIN") && strRemotePrivFlags.Substring(0, 1) != "Y")
                                {
                                    this.lblErrormsg.Text = "Client Does Not Have Privilege onMARGIN Product";
                                    this.btnView.Enabled = true;
                                    return;
                                }
                                else if ((this.cboProduct.Text.Trim() == "INTRADAY") && strRemotePrivFlags.Substring(2, 1) != "Y")
                                {
                                    this.lblErrormsg.Text = "Client Does Not Have Privilege onINTRADAY Product";
                                    this.btnView.Enabled = true;
                                    return;
                                }
                                else if ((this.cboProduct.Text.Trim() == "E-MARGIN") && strRemotePrivFlags.Substring(6, 1) != "Y")
                                {
                                    this.lblErrormsg.Text = "Client Does Not Have Privilege onE-MARGIN Product";
                                    this.btnView.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                    // flag is false when the ID was blank after trimming or matched neither table.
                    if (!flag)
                    {
                        this.lblErrormsg.Visible = true;
                        this.lblErrormsg.Text = "Invalid Client ID";
                        this.btnView.Enabled = true;
                        this.txtClientId.Focus();
                    }
                    else
                    {
                        // Both counters are reset before any request goes out. selectExch
                        // increments queryCount once per call, so after this block it holds the
                        // number of requests attempted for this View.
                        this.queryCount = 0;
                        this.respCount = 0L;
                        // With instrument ALL, segment DRV maps to "D" and CUR to "F", each gated
                        // by the matching enabled flag. Under a named exchange NSE or BSE, a
                        // disabled flag or any other segment choice sends no request.
                        if (this.cboInst.Text.Trim() == "ALL")
                        {
                            if (this.cboExchId.Text == "NSE")
                            {
                                if (clsVariables.gblnNSEDrv && (this.cboSegment.Text == "DRV"))
                                {
                                    this.selectExch("NSE", "D");
                                }
                                else if (clsVariables.gblnNSECdx && (this.cboSegment.Text == "CUR"))
                                {
                                    this.selectExch("NSE", "F");
                                }
                            }
                            else if (this.cboExchId.Text == "BSE")
                            {
                                if (clsVariables.gblnBSEDrv && (this.cboSegment.Text == "DRV"))
                                {
                                    this.selectExch("BSE", "D");
                                }
                                else if (clsVariables.gblnBSECdx && (this.cboSegment.Text == "CUR"))
                                {
                                    this.selectExch("BSE", "F");
                                }
                            }
                            else if ((this.cboExchId.Text == "ALL") && (this.cboSegment.Text == "DRV"))
                            {
                                if (clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv && (this.cboSegment.Text == "DRV"))
                                {
                                    this.selectExch("%", "D");
                                }
                                else if (clsVariables.gblnNSEDrv && (this.cboSegment.Text == "DRV"))
                                {
                                    this.selectExch("NSE", "D");
                                }
                                else if (clsVariables.gblnBSEDrv && (this.cboSegment.Text == "DRV"))
                                {
                                    this.selectExch("BSE", "D");
                                }
                            }
                            else if ((this.cboExchId.Text == "ALL") && (this.cboSegment.Text == "ALL"))
                            {
                                this.selectExch("ALL", "ALL");
                            }
                            else if (clsVariables.gblnBSECdx && clsVariables.gblnNSECdx && (this.cboSegment.Text == "CUR"))
                            {
                                this.selectExch("%", "F");
                            }
                            else if (clsVariables.gblnNSECdx && (this.cboSegment.Text == "CUR"))
                            {
                                this.selectExch("NSE", "F");
                            }
                            else if (clsVariables.gblnBSECdx && (this.cboSegment.Text == "CUR"))
                            {
                                this.selectExch("BSE", "F");
                            }
                        }
                        else
                        {
                            // For a specific instrument, coll_FUTURES and coll_OPTIONS decide
                            // whether it is a future or option, and GetSegment maps its
                            // upper-cased name to the segment letter. "D" and "F" instruments go
                            // to the chosen exchange only when its flag for that segment is on.
                            if ((this.cboExchId.Text == "NSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()]))
                            {
                                if (clsVariables.gblnNSEDrv && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "D"))
                                {
                                    this.selectExch("NSE", "D");
                                }
                                else if (clsVariables.gblnNSECdx && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "F"))
                                {
                                    this.selectExch("NSE", "F");
                                }
                            }
                            else if ((this.cboExchId.Text == "NSE") && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "E"))
                            {
                                if (clsVariables.gblnNSE)
                                {
                                    this.selectExch("NSE", "E");
                                }
                            }
                            else if ((this.cboExchId.Text == "BSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()]))
                            {
                                if (clsVariables.gblnBSEDrv && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "D"))
                                {
                                    this.selectExch("BSE", "D");
                                }
                                else if (clsVariables.gblnBSECdx && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "F"))
                                {
                                    this.selectExch("BSE", "F");
                                }
                            }
                            else if ((this.cboExchId.Text == "BSE") && (this.cboInst.Text.Trim() == "EQUITY"))
                            {
                                if (clsVariables.gblnBSE)
                                {
                                    this.selectExch("BSE", "E");
                                }
                            }
                            else if ((this.cboExchId.Text == "ALL") && (this.cboInst.Text.Trim() == "EQUITY"))
                            {
                                if (clsVariables.gblnNSE && clsVariables.gblnBSE)
                                {
                                    this.selectExch("%", "E");
                                }
                                else if (clsVariables.gblnNSE)
                                {
                                    this.selectExch("NSE", "E");
                                }
                                else if (clsVariables.gblnBSE)
                                {
                                    this.selectExch("BSE", "E");
                                }
                            }
                            else if (this.cboExchId.Text == "ALL")
                            {
                                if (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()])
                                {
                                    if ((clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv) && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "D"))
                                    {
                                        this.selectExch("%", "D");
                                    }
                                    else if (clsVariables.gblnNSEDrv && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "D"))
                                    {
                                        this.selectExch("NSE", "D");
                                    }
                                    else if (clsVariables.gblnBSEDrv && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "D"))
                                    {
                                        this.selectExch("BSE", "D");
                                    }
                                    else if ((clsVariables.gblnBSECdx && clsVariables.gblnNSECdx) && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "F"))
                                    {
                                        this.selectExch("%", "F");
                                    }
                                    else if (clsVariables.gblnNSECdx && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "F"))
                                    {
                                        this.selectExch("NSE", "F");
                                    }
                                    else if (clsVariables.gblnBSECdx && (clsBALCommon.gobjclsVariable.GetSegment[this.cboInst.Text.Trim().ToUpper()] == "F"))
                                    {
                                        this.selectExch("BSE", "F");
                                    }
                                }
                            }
                        }
                        // These steps run whether or not a request was sent: the E-margin details
                        // button is disabled, any previous-position detail window is closed and
                        // disposed, the P&L totals are cleared and the client ID is kept in
                        // OpenPosClientID.
                        this.btnEmarginDetails.Enabled = false;
                        if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                        }
                        this.txtGrossPL.Text = string.Empty;
                        this.txtGrossUnrealizedPL.Text = string.Empty;
                        this.OpenPosClientID = this.txtClientId.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // View was disabled before the lookups, so it is re-enabled here along with the
                // generic message; otherwise a failed attempt would leave the button off.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "frmOpenPositions", "frmOpenPositions_btView_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.InteractiveREQ);
                this.lblErrormsg.Visible = true;
                this.lblErrormsg.Text = "Unable to view open positions";
                this.btnView.Enabled = true;
            }
        }

        #endregion

        #region selectExch

        /// <summary>
        /// Querying for the selected exchange
        /// </summary>
        /// <param name="lsExch"></param>
        /// <param name="Inst"></param>
        public void selectExch(string lsExch, string Inst)
        {
            try
            {
                // queryCount goes up before anything that can throw, so a request that fails while
                // being built or sent is still counted.
                this.queryCount++;
                string str = string.Empty;
                string strExpiryDate = string.Empty;
                str = this.txtSecurityId.Text.Trim();
                // Blank or ALL filters become the "%" wildcard: security ID, instrument, exchange
                // and segment. For example selectExch("ALL", "ALL") with a blank security ID sends
                // exchange "%", segment "%" and symbol "%".
                if (str == "")
                {
                    str = "%";
                }
                string strInstrument = string.Empty;
                strInstrument = this.cboInst.Text.Trim();
                if (strInstrument == "ALL")
                {
                    strInstrument = "%";
                }
                if (lsExch == "ALL")
                {
                    lsExch = "%";
                }
                if (Inst == "ALL")
                {
                    Inst = "%";
                }
                // Expiry is filled only for futures and options. The picker value in dd MMM yyyy,
                // upper-cased, is 11 characters and fits the 11-wide ExpiryDate field. An empty
                // picker or instrument ALL gives "%", and any other instrument leaves it empty,
                // sent as 11 spaces.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()])
                {
                    if (this.dtpExpiryDate.Text.Trim() != string.Empty)
                    {
                        strExpiryDate = this.dtpExpiryDate.Value.ToString("dd MMM yyyy").ToUpper();
                    }
                    if (strExpiryDate == "")
                    {
                        strExpiryDate = "%";
                    }
                }
                else if (this.cboInst.Text == "ALL")
                {
                    strExpiryDate = "%";
                }
                // Strike is set to -0.01 for futures, for instrument ALL and for options whose
                // entered strike converts to 0.0; options with a nonzero strike and all other
                // instruments keep the converted value.
                double lcnConvertToDouble = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtStrikePrice.Text.Trim());
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()])
                {
                    lcnConvertToDouble = -0.01;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()])
                {
                    if (lcnConvertToDouble == 0.0)
                    {
                        lcnConvertToDouble = -0.01;
                    }
                }
                else if (this.cboInst.Text == "ALL")
                {
                    lcnConvertToDouble = -0.01;
                }
                // Option type follows the same split: futures send "XX", options with a blank or
                // ALL type and instrument ALL send "%", and any other instrument sends the
                // combobox text as it is.
                string strOptionType = this.cboOptType.Text.Trim();
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInst.Text.Trim()])
                {
                    strOptionType = "XX";
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInst.Text.Trim()])
                {
                    if ((strOptionType == "") || (strOptionType == "ALL"))
                    {
                        strOptionType = "%";
                    }
                }
                else if (this.cboInst.Text == "ALL")
                {
                    strOptionType = "%";
                }
                // Empty product text is not mapped and goes out as one space after PadRight(1);
                // "ALL" is not mapped either and becomes "%" below.
                string input = this.cboProduct.Text.Trim();
                if (((input != string.Empty) && (input != null)) && (input != "ALL"))
                {
                    string strProductCode;
                    // The product name is mapped to its one-character code. If the name is not in
                    // ProductValues, TryGetValue leaves strProductCode null and the PadRight below throws,
                    // so no request is sent.
                    clsConstantsEnums.ProductValues.TryGetValue(input, out strProductCode);
                    input = strProductCode;
                }
                if (input == "ALL")
                {
                    input = "%";
                }
                InteractiveStructure.INT_OPEN_POSITION_REQ int_req = new InteractiveStructure.INT_OPEN_POSITION_REQ();
                byte[] dataToSerialize = null;
                // The header segment is the one-character segment letter, or "%".
                int_req.IntReqHeader.Segment = Inst.PadRight(1).ToCharArray();
                // The header exchange is chosen from the enabled flags for the segment, NSE first,
                // not from lsExch. With both derivative flags on, selectExch("BSE", "D") sends
                // header exchange NSE while the exchange field carries BSE. Segment "%" uses the
                // gblnNSE and gblnBSE flags, and when no matching flag is on ExcgId is left
                // unassigned.
                if (Inst == "%")
                {
                    if (clsVariables.gblnNSE)
                    {
                        int_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        int_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                else if (Inst == "E")
                {
                    if (clsVariables.gblnNSE)
                    {
                        int_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        int_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                else if (Inst == "D")
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        int_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        int_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                else if (Inst == "F")
                {
                    if (clsVariables.gblnNSECdx)
                    {
                        int_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSECdx)
                    {
                        int_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                int_req.IntReqHeader.InternalTransCode = -5912;
                // UserId and UserType come from the login object; Convert.ToInt32 throws for a
                // non-numeric UserId, and that lands in the catch below.
                int_req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // MsgLength is the marshalled size of the whole request structure from
                // Marshal.SizeOf, cast to short.
                int_req.IntReqHeader.MsgLength = (short)Marshal.SizeOf(int_req);
                int_req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Text fields are right-padded to fixed widths: exchange and instrument 6, symbol
                // and client ID 12, expiry 11, option type 2, product and order type 1. PadRight
                // does not shorten, so each value must already fit its width.
                int_req.exchange = lsExch.PadRight(6).ToCharArray();
                int_req.Instrument = strInstrument.PadRight(6).ToCharArray();
                int_req.Symbol = str.PadRight(12).ToCharArray();
                int_req.ExpiryDate = strExpiryDate.PadRight(11).ToCharArray();
                int_req.strikeprice = lcnConvertToDouble;
                int_req.OptionType = strOptionType.PadRight(2).ToCharArray();
                int_req.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
                int_req.ProductID = input.PadRight(1).ToCharArray();
                int_req.OrderType = this.cboCheck.Text.Trim().PadRight(1).ToCharArray();
                int_req.ClientSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType("");
                // Twiddle and RawSerialize come only after every field is assigned, and the
                // resulting bytes are what SendDataToOrs on the MDI form receives.
                int_req.Twiddle();
                dataToSerialize = clsBALCommon.RawSerialize(int_req);
                clsMain.gobjFrmMdi.SendDataToOrs(dataToSerialize);
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the user sees no message, and View stays as
                // btnView_Click left it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "frmOpenPositions", "frmOpenPositions_selectExch", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.InteractiveREQ);
            }
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Each += adds one more handler, so calling this more than once runs each handler once per
        /// call for every event. OnMBPBcastArrival and OnMBPAssetBcastArrival share one handler,
        /// the other three market-watch broadcasts each have their own, and so do both market-watch
        /// response events.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                DbUpdate.UpdatedOpenPosition += new UpdateOpenPosition(UpdateSelForm);
                this.mobjSocketLayer.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_LTP_OpenPOSITION_RESP);
                this.mobjSocketLayer.TC_INT_CUMM_OPEN_POSITION_DATA_RESP += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_CUMM_OPEN_POSITION_DATA_RESP);
                this.mobjSocketLayer.TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved+= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved);
                this.mobjSocketLayer.TC_INT_EMARGIN_DELIVERY_CONVERT_RESP += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP);
                this.mobjSocketLayer.TC_INT_DRV_CUMM_POSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_DRV_CUMM_POSITION_RESP);
                this.mobjBroadcastSocketLayer.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(this.mobjBroadcastSocketLayer_OnMBPBcastArrival);
                this.mobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(this.mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                this.mobjBroadcastSocketLayer.OnMKTWatchBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(this.mobjBroadcastSocketLayer_OnMKTBcastArrival);
                this.mobjBroadcastSocketLayer.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(this.mobjBroadcastSocketLayer_OnMBPBcastArrival);
                this.mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(this.mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                this.mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                this.mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW += new clsSocketLayer.DataReceivedEventHandler(this.mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
            }
            catch (Exception ex)
            {
                // A failure part way through keeps the subscriptions already made, since each
                // earlier += has already run.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, string.Empty, " SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.InteractiveREQ);
            }
        }

        private void mobjSocketLayer_TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved(byte[] data)
        {
            // Socket events can arrive off the UI thread. BeginInvoke queues this same method with
            // the same bytes on the form's thread and returns at once, so the parsing below runs
            // only on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved), new object[] { data });

            }
            else
            {

                try
                {
                    InteractiveStructure.INT_PREV_DAY_EMAR_POS_DATA_RESP OBJOPEN = new InteractiveStructure.INT_PREV_DAY_EMAR_POS_DATA_RESP();
                    OBJOPEN = InterLib.StructureFactory<InteractiveStructure.INT_PREV_DAY_EMAR_POS_DATA_RESP>.GetStructure(data);
                    OBJOPEN.Twiddle();
                    // An error or an empty result re-enables the details button and returns. An
                    // error drops any "D" packets already collected; after an empty result they
                    // stay in the list and are added to the next set.
                    if (OBJOPEN.IntRespHeader.ErrorId != 0)
                    {
                        lstEmarginPosition = new List<InteractiveStructure.INT_PREV_DAY_EMAR_POS_DATA_RESP>();
                        lblErrormsg.Text = "The Error Id is" + OBJOPEN.IntRespHeader.ErrorId;
                        btnEmarginDetails.Enabled = true;
                        return;
                    }
                    else if (OBJOPEN.IntRespHeader.ErrorId == 0 && OBJOPEN.NoOfRecords == 0)
                    {
                        lblErrormsg.Text = "No records found";
                        btnEmarginDetails.Enabled = true;
                        return;
                    }
                    // Only "D" and "T" data types are handled; a packet of any other type is
                    // parsed and dropped. For example, packets D, D, T put three entries in the
                    // list handed to the detail window.
                    if (clsBALCommon.gobjclsFunction.getString(OBJOPEN.DataType) == "D")
                    {
                        lstEmarginPosition.Add(OBJOPEN);

                    }
                    else if (clsBALCommon.gobjclsFunction.getString(OBJOPEN.DataType) == "T")
                    {
                        lstEmarginPosition.Add(OBJOPEN);
                        // A new window is built only when none is stored or the stored one is
                        // disposed. If one is still open it is just shown and focused and keeps
                        // the list it was built with, and the list gathered here is dropped by the
                        // reset below.
                        if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails == null || clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.IsDisposed)
                        {
                            // The detail window takes its labels from the active grid row (columns
                            // 2, 8, 9, 15, 16 and 17), so the row the user had selected when the
                            // response arrives decides the header. If a cell in those columns is
                            // empty, its label is passed as an empty string. The list is passed
                            // by reference and is replaced just below, so the window keeps this
                            // set.
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails = new frmPreviousOpenPositionDetails(lstEmarginPosition, Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 8].Value), Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 9].Value), Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 15].Value), Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 16].Value), this.txtClientId.Text.Trim(), Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 2].Value).Trim(), Convert.ToString(this.fpOpenPosition_Sheet1.Cells[this.fpOpenPosition_Sheet1.ActiveRow.Index, 17].Value).Trim());
                            // With this form as Owner, the detail window stays in front of it and
                            // closes with it; it is kept out of the taskbar and centered on
                            // screen.
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Owner = this;
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.ShowInTaskbar = false;
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.StartPosition = FormStartPosition.CenterScreen;

                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Show();
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Focus();

                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Show();
                            clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Focus();
                        }

                        lstEmarginPosition = new List<InteractiveStructure.INT_PREV_DAY_EMAR_POS_DATA_RESP>();
                    }

                }
                catch(System.Exception ex)
                {
                    // Failures are logged at HIGH criticality and leave lstEmarginPosition as it
                    // was, so any packets already added stay in it for the next set.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "mobjSocketLayer_TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved",string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.InteractiveREQ);
                }
           
             }
        }


        #endregion
    }
}
