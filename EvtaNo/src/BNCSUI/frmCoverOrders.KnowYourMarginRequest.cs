/*
 * Checks the cover-order form and, once every check passes, builds one of four fixed-layout
 * request structures, serializes it to bytes and sends it with SendDataToOrs. The order type picks
 * the layout. Cover and Bracket use a two-leg bracket structure, and any other type uses a single
 * order-entry structure. clsVariables.oldORS == 1 then picks the _OLD layout of either one. Each
 * failed check writes lblErrMsg, focuses the control at fault and returns before anything is sent.
 * After sending, the OK, Cancel and margin buttons are disabled, tmrResp is started and shared
 * flags in clsVariables are set to true.
 */
using RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads every value from the form's controls rather than from parameters, so the form must
        /// be filled before this is called. The work runs in three stages: check the security and
        /// the fields, build and serialize a request structure, then send it and update the UI and
        /// the shared flags. Any return before the send leaves the buttons, the timer and the flags
        /// untouched.
        /// </summary>
        public void SendKnowYourMarginReq()
        {
            // Any exception thrown while checking, building or sending is logged by the catch
            // block at the end. In that case no message is written to lblErrMsg.
            try
            {
                // bstrTkn holds the exchange token of the validated security. Derivative requests
                // use it as the SecurityId, while equity requests use the typed security id
                // instead.
                string bstrTkn = string.Empty;
                string bstrErrMsgs = string.Empty;
                string strTemp = string.Empty;
                // strProCli is filled only for NSE or BSE further down and is copied into ProCLi
                // of the order-entry structures. For any other exchange it stays an empty string.
                string strMktType = string.Empty;
                string strProCli = string.Empty;
                bool loading_values;
                // objByte receives the serialized request from whichever of the four build paths
                // runs. It is what gets sent at the end.
                byte[] objByte = null;
                System.Data.DataRow drSecurity = null;
                // ValidateSecurity overwrites this through its out parameter, so a valid security
                // is shown only by the value it returns.
                loading_values = true;
                // Equity lookups pass empty expiry, option type and strike, plus a zero strike
                // price. Every other instrument passes the expiry, option type and strike typed on
                // the form.
                if (cboInstrument.Text == "EQUITY")
                {
                    drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchId.Text, txtSecurityId.Text, "EQUITY", string.Empty, string.Empty, 0, 0, out loading_values, out bstrErrMsgs);
                }
                else
                {
                    double dblStkPrice = 0;
                    // If the strike text is not a number, TryParse leaves dblStkPrice at 0, and
                    // the lookup runs with a zero strike instead of failing here.
                    double.TryParse(txtStkPrc.Text.Trim(), out dblStkPrice);
                    drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchId.Text, txtSecurityId.Text, cboInstrument.Text, txtExpDate.Text, cboOptType.Text.Trim(), dblStkPrice, 0, out loading_values, out bstrErrMsgs);
                }
                // drSecurity is indexed only when the lookup reported success. On failure the
                // method stops before it reads the row.
                if (loading_values == true)
                {
                    // SEM_EXCH_SECURITY_ID from the matched row becomes the token used as
                    // SecurityId for non-equity requests.
                    bstrTkn = drSecurity["SEM_EXCH_SECURITY_ID"].ToString();
                }
                else
                {
                    bstrTkn = "";
                    txtSecurityId.Focus();
                    lblErrMsg.Text = "Invalid security";
                    return;
                }


                // The quantity checks run in order: blank, then not a 32-bit integer, then zero.
                // After they pass, the Convert.ToInt32(txtQty.Text) calls further down cannot fail
                // on format.
                if (txtQty.Text == "")
                {
                    txtQty.Focus();
                    lblErrMsg.Text = "Quantity can not be blank";
                    return;
                }
                int result;
                if (int.TryParse(txtQty.Text, out result) == false)
                {
                    txtQty.Focus();
                    lblErrMsg.Text = "Please Check the Quantity Field";
                    return;
                }
                // This conversion cannot throw, because int.TryParse above has already accepted
                // the text. For example, "0" passes TryParse and is stopped here.
                if (Convert.ToInt64(txtQty.Text) == 0)
                {
                    txtQty.Focus();
                    lblErrMsg.Text = "Qty should not be zero";
                    return;
                }
                // Cover orders get the full set of leg-2, trigger, price-range and direction
                // checks. All other types only need txtTrlLeg2Price to be non-empty before the
                // shared checks below.
                if (cboOrdType.Text == "Cover")
                {
                    if (txtLeg2Price.Text == "")
                    {
                        txtLeg2Price.Focus();
                        lblErrMsg.Text = "Leg2Price can not be blank";
                        return;
                    }
                    double result2;
                    // && binds tighter than ||, so the check reads as (not a number and not "MKT"
                    // and exchange not "B") or ("MKT" with book type "NT"). For example, "MKT"
                    // with book "RL" passes, "MKT" with book "NT" is rejected, and "abc" on
                    // exchange "B" passes this line.
                    if (double.TryParse(txtLeg2Price.Text, out result2) == false && txtLeg2Price.Text != "MKT" && cboExchId.Text != "B" || txtLeg2Price.Text == "MKT" && cboBookType.Text == "NT")
                    {
                        lblErrMsg.Text = "Enter a valid Leg2Price";
                        txtLeg2Price.Focus();
                        return;
                    }
                    // This compares text, so only the exact string "0" is caught here. A value
                    // such as "0.00" reaches the later checks.
                    if (txtLeg2Price.Text != "MKT" && txtLeg2Price.Text == "0")
                    {
                        lblErrMsg.Text = "Leg2Price can not be 0";
                        txtLeg2Price.Focus();
                        return;
                    }
                    if (txtTriggerPrice.Text == "")
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = "Trigger Price can not be blank";
                        return;
                    }
                    // A market leg-1 price ("MKT") skips the zero check. Any other text that
                    // ConvertToDouble turns into 0 is rejected.
                    if (txtLeg1Price.Text != "MKT" && clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg1Price.Text) == 0)
                    {
                        txtLeg1Price.Focus();
                        lblErrMsg.Text = "Price can not be zero";
                        return;
                    }
                    // A client id is needed only when the Pro/Cli choice is "CLI". "FI" is still
                    // checked against Client_Validation below, even if its id is blank.
                    if (cboProClient.Text == "CLI" && txtClientId.Text == "")
                    {
                        txtClientId.Focus();
                        lblErrMsg.Text = "ClientId can not be blank";
                        return;
                    }
                    if (cboProClient.Text == "CLI" || cboProClient.Text == "FI")
                    {
                        string returnMessage = "";
                        if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text, cboProClient.Text, ref returnMessage) == false)
                        {
                            txtClientId.Focus();
                            lblErrMsg.Text = "returnMessage";
                            return;
                        }
                    }
                    // For NSE, "FI" is sent as "CLI" and every other choice is copied unchanged.
                    // For other exchanges strProCli is not set in this block.
                    if (cboExchId.Text == "NSE")
                    {
                        if (cboProClient.Text == "FI")
                        {
                            strProCli = "CLI";
                        }
                        else
                        {
                            strProCli = cboProClient.Text;
                        }
                    }
                    // ValidateQty rejects quantities outside its allowed range. Its detailed
                    // message in bstrErrMsgs is not shown, and a fixed "too large" text is shown
                    // instead.
                    if (clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtQty.Text), out bstrErrMsgs) == false)
                    {
                        txtQty.Focus();
                        lblErrMsg.Text = "Quantity Entered is too large.";
                        return;
                    }
                    // The disclosed quantity is checked only when its box is visible and
                    // non-empty. A hidden or empty box skips the check.
                    if ((txtDisclQty.Visible) && ( txtDisclQty.Text.Length > 0) && (clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtDisclQty.Text), out bstrErrMsgs) == false))
                    {
                        txtDisclQty.Focus();
                        lblErrMsg.Text = "Quantity Entered is too large.";
                        return;
                    }
                    // Each price range check is skipped when the price is the text "MKT", because
                    // a market price carries no number to compare.
                    if (txtLeg1Price.Text != "MKT" && clsBALCommon.gobjclsValidation.ValidatePrice(clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg1Price.Text), out bstrErrMsgs) == false)
                    {
                        txtLeg1Price.Focus();
                        lblErrMsg.Text = "Price Entered is too large.";
                        return;
                    }
                    if (txtLeg2Price.Text != "MKT" && clsBALCommon.gobjclsValidation.ValidatePrice(clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text), out bstrErrMsgs) == false)
                    {
                        txtLeg2Price.Focus();
                        lblErrMsg.Text = "Price Entered is too large.";
                        return;
                    }
                    // The trigger price is range-checked only when its box is visible and filled.
                    // Its blank check above already applies to every Cover order.
                    if ((txtTriggerPrice.Visible) && (txtTriggerPrice.Text.Length > 0) && (clsBALCommon.gobjclsValidation.ValidatePrice(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text), out bstrErrMsgs) == false))
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = "Trigger Price Entered is too large.";
                        return;
                    }
                    // The direction rule follows the leg-1 label. Under "BUY PRICE" the trigger
                    // must be at least the leg-2 price, and otherwise it must be at most the leg-2
                    // price. For example, a buy with leg-2 100 and trigger 99 is rejected, while a
                    // sell with leg-2 100 and trigger 101 is rejected.
                    if (lblLeg1Price.Text.ToUpper() == "BUY PRICE")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text))
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = "TriggerPrice cannot be Lower than Sell Price";
                            return;
                        }
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text))
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = "Limit price must be greater than trigger price";
                        return;
                    }
                }
                else if (txtTrlLeg2Price.Text == "")
                {
                    txtTrlLeg2Price.Focus();
                    lblErrMsg.Text = " Price can not be blank";
                    return;
                }


                // The client, Pro/Cli and quantity checks from here on run for every order type,
                // including Cover orders that already passed the same checks above.
                if (cboProClient.Text == "CLI" && txtClientId.Text == "")
                {
                    txtClientId.Focus();
                    lblErrMsg.Text = "ClientId can not be blank";
                    return;
                }
                if (cboProClient.Text == "CLI" || cboProClient.Text == "FI")
                {
                    string returnMessage = "";
                    if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text, cboProClient.Text, ref returnMessage) == false)
                    {
                        txtClientId.Focus();
                        lblErrMsg.Text = "returnMessage";
                        return;
                    }
                }
                // NSE and BSE both map "FI" to "CLI" and copy any other choice. For every other
                // exchange strProCli remains empty.
                if (cboExchId.Text == "NSE")
                {
                    if (cboProClient.Text == "FI")
                    {
                        strProCli = "CLI";
                    }
                    else
                    {
                        strProCli = cboProClient.Text;
                    }
                }
                else if (cboExchId.Text == "BSE")
                {
                    if (cboProClient.Text == "FI")
                    {
                        strProCli = "CLI";
                    }
                    else
                    {
                        strProCli = cboProClient.Text;
                    }
                }
                if (clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtQty.Text), out bstrErrMsgs) == false)
                {
                    txtQty.Focus();
                    lblErrMsg.Text = "Quantity Entered is too large.";
                    return;
                }
                if (txtDisclQty.Visible && txtDisclQty.Text.Length > 0 && clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtDisclQty.Text), out bstrErrMsgs) == false)
                {
                    txtDisclQty.Focus();
                    lblErrMsg.Text = "Quantity Entered is too large.";
                    return;
                }
                // strTemp receives the order-type code for the selected type, or null when the
                // type is not in dictOrderType. Only the newer layouts read it, through
                // Convert.ToInt16, which turns a null string into 0.
                clsConstantsEnums.dictOrderType.TryGetValue(cboOrdType.Text, out strTemp);
                // Cover and Bracket both build a two-leg bracket request. Their legs differ only
                // in which text boxes supply leg 2's price and trigger.
                if (cboOrdType.Text == "Cover" || cboOrdType.Text == "Bracket")
                {
                    // oldORS == 1 selects the _OLD bracket layout. Compared with the other branch,
                    // this one never sets ATOrderType, ClientSetType, UserIpAddr or FEProvider.
                    if (clsVariables.oldORS == 1)
                    {
                        InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ_OLD objAT = default(InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ_OLD);
                        // The structure is created from an all-zero buffer sized to its marshalled
                        // size, so every field not assigned below keeps the value GetStructure
                        // gives it from that buffer.
                        objAT = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ_OLD>.GetStructure(new byte[Marshal.SizeOf(objAT)]);
                        string strSeries = string.Empty;
                        if (cboInstrument.Text == "EQUITY")
                        {
                            strSeries = Conversions.ToString(clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecurityId.Text, cboExchId.Text));
                        }
                        // MsgLength carries the marshalled size of the whole structure, cast to
                        // short.
                        objAT.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objAT);
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_AT_BRACKET_NEW);
                        // PadRight fills each text field to its fixed width with spaces. For
                        // example, "NSE".PadRight(6) gives "NSE   ". It never shortens text, so a
                        // longer value stays longer than the width.
                        objAT.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();
                        objAT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        objAT.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        // These fields first get blank defaults. SecurityId, MktType, EntityId and
                        // ClientId are overwritten with real values further down, so this order of
                        // assignments must be kept.
                        objAT.SecurityId = " ".PadRight(12).ToCharArray();
                        objAT.MktType = " ".PadRight(5).ToCharArray();
                        objAT.CoverUncoverFlag = " ".PadRight(1).ToCharArray();
                        objAT.OpenCLoseFlag = " ".PadRight(1).ToCharArray();
                        objAT.BuyBackFlag = " ".PadRight(1).ToCharArray();
                        objAT.GiveUpFlag = " ".PadRight(1).ToCharArray();
                        objAT.DQFlag = " ".PadRight(1).ToCharArray();
                        objAT.Reserved = string.Empty.PadRight(20).ToCharArray();
                        objAT.AtCommonStruct[0].EntityId = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ClientId = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ProCli = " ".PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].ParticipantCode = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].CBrokerCode = " ".PadRight(7).ToCharArray();
                        objAT.AtCommonStruct[0].AccCode = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].Remarks = ";".PadRight(24).ToCharArray();
                        objAT.AtCommonStruct[0].Settlor = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ParticipantType = "S".PadRight(1).ToCharArray();
                        // GetD2C1Flag works from the typed client id, and the result is padded to
                        // one character.
                        objAT.AtCommonStruct[0].D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text).PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].RetailFIFlag = "L".PadRight(1).ToCharArray();
                        string strProductId;
                        // If the selected product is not in ProductValues, strProductId stays
                        // null. Convert.ToChar then receives that null.
                        clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out strProductId);
                        objAT.AtCommonStruct[0].ProductId = Convert.ToChar(strProductId).ToString().PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].AtOrdType = "C".PadRight(2).ToCharArray();
                        objAT.AtCommonStruct[0].SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        // The series comes from GetSecuritySeries when it returns text. Only for
                        // equities with no series found there does the code fall back to querying
                        // security_exch_map directly.
                        if ((strSeries.ToString() != ""))
                        {
                            objAT.AtCommonStruct[0].SecSeriesInd = (Conversions.ToString(strSeries)).PadRight(1).ToCharArray();
                        }
                        else if (cboInstrument.Text == "EQUITY")
                        {
                            DataTable dtSeries = new DataTable();
                            // Single quotes in the security id and exchange are doubled before
                            // they are concatenated into the SQL literal.
                            string sqlQry = "select series from security_exch_map where sem_smst_security_id='" + txtSecurityId.Text.Trim().Replace("'", "''") + "' and sem_exm_exch_id='" + cboExchId.Text.Trim().Replace("'", "''") + "'";
                            dtSeries = clsBALCommon.gobjclsFunction.ExecuteReader(sqlQry);
                            // More than one matching row is treated as a database problem. A
                            // message box is shown and the method returns without sending
                            // anything.
                            if (dtSeries.Rows.Count > 1)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("There is some problem with the database"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(dtSeries.Rows[0]["Series"].ToString(), cboExchId.Text.Trim()))
                            {
                                objAT.AtCommonStruct[0].SecSeriesInd = "N".ToString().PadRight(1).ToCharArray();
                            }
                            else
                            {
                                objAT.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                            }
                        }
                        objAT.Bracket_Leg_Details[0].BookType = " ".PadRight(2).ToCharArray();
                        objAT.Bracket_Leg_Details[1].BookType = " ".PadRight(2).ToCharArray();
                        // Leg 1 takes the side chosen on the form and leg 2 takes the opposite.
                        // For example, BUY gives B then S. Any other text leaves both BuyOrSell
                        // fields as GetStructure produced them.
                        if (cboBuySell.Text.ToUpper() == "BUY")
                        {
                            objAT.Bracket_Leg_Details[0].BuyOrSell = "B".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[1].BuyOrSell = "S".PadRight(1).ToCharArray();
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL")
                        {
                            objAT.Bracket_Leg_Details[0].BuyOrSell = "S".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[1].BuyOrSell = "B".PadRight(1).ToCharArray();
                        }
                        objAT.Bracket_Leg_Details[0].LegNo = 1;
                        objAT.Bracket_Leg_Details[1].LegNo = 2;
                        // Leg 1 is sent with zero price and zero trigger. Only leg 2 carries
                        // prices: Cover reads txtLeg2Price and txtTriggerPrice, while Bracket
                        // reads txtTrlLeg2Price and txtTrlTgPrice.
                        objAT.Bracket_Leg_Details[0].Price = 0;
                        if (cboOrdType.Text == "Cover")
                        {
                            objAT.Bracket_Leg_Details[1].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text);
                        }
                        else
                        {
                            objAT.Bracket_Leg_Details[1].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                        }
                        objAT.Bracket_Leg_Details[0].TriggerPrice = 0;
                        if (cboOrdType.Text == "Cover")
                        {
                            objAT.Bracket_Leg_Details[1].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text);
                        }
                        else
                        {
                            objAT.Bracket_Leg_Details[1].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text);
                        }

                        // Both legs (indexes 0 and 1) get blank day, IOC, stop-loss and market
                        // flags.
                        for (int _leg = 0; _leg <= 1; _leg++)
                        {
                            objAT.Bracket_Leg_Details[_leg].DayFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].IOCFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].StopLossFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].MktFlag = " ".PadRight(1).ToCharArray();
                        }

                        // The segment decides both the header code and the security id. Equity
                        // sends "E" with the typed security id, and everything else sends "D" with
                        // the exchange token taken from drSecurity.
                        if (cboInstrument.Text == "EQUITY")
                        {
                            objAT.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                            objAT.SecurityId = txtSecurityId.Text.PadRight(12).ToCharArray();
                        }
                        else
                        {
                            objAT.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                            objAT.SecurityId = (bstrTkn.PadRight(12)).ToCharArray();
                        }

                        // Bracket requests always go with market type "RL" and zero disclosed
                        // quantity, whatever the form shows in those fields.
                        objAT.MktType = "RL".PadRight(5).ToCharArray();
                        objAT.DiscQty = 0;
                        objAT.DiscQtyRemaining = 0;
                        objAT.TotalQty = Convert.ToInt32(txtQty.Text);
                        objAT.TotalQtyRemaining = 0;
                        objAT.AtCommonStruct[0].BasketOrderNo = 0;
                        objAT.AtCommonStruct[0].EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                        // The sequence number is taken only after every check and field has
                        // succeeded, so failed attempts do not use one up. Twiddle is called on
                        // the finished structure before it is serialized.
                        objAT.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                        objAT.Twiddle();
                        objByte = clsBALCommon.RawSerialize(objAT);
                    }
                    else
                    {
                        // The newer bracket layout fills the same fields as the _OLD one, plus
                        // ATOrderType, ClientSetType, UserIpAddr and FEProvider near the end.
                        InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ objAT = default(InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ);
                        objAT = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.AT_BRACKET_ORDER_REQ>.GetStructure(new byte[Marshal.SizeOf(objAT)]);
                        string strSeries = string.Empty;
                        if (cboInstrument.Text == "EQUITY")
                        {
                            strSeries = Conversions.ToString(clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecurityId.Text, cboExchId.Text));
                        }
                        objAT.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objAT);
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_AT_BRACKET_NEW);
                        objAT.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();
                        objAT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        objAT.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        objAT.SecurityId = " ".PadRight(12).ToCharArray();
                        objAT.MktType = " ".PadRight(5).ToCharArray();
                        objAT.CoverUncoverFlag = " ".PadRight(1).ToCharArray();
                        objAT.OpenCLoseFlag = " ".PadRight(1).ToCharArray();
                        objAT.BuyBackFlag = " ".PadRight(1).ToCharArray();
                        objAT.GiveUpFlag = " ".PadRight(1).ToCharArray();
                        objAT.DQFlag = " ".PadRight(1).ToCharArray();
                        objAT.Reserved = " ".PadRight(20).ToCharArray();
                        objAT.AtCommonStruct[0].EntityId = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ClientId = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ProCli = " ".PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].ParticipantCode = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].CBrokerCode = " ".PadRight(7).ToCharArray();
                        objAT.AtCommonStruct[0].AccCode = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].Remarks = ";".PadRight(24).ToCharArray();
                        objAT.AtCommonStruct[0].Settlor = " ".PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ParticipantType = "S".PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text).PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].RetailFIFlag = "L".PadRight(1).ToCharArray();
                        string strProductId;
                        clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out strProductId);
                        objAT.AtCommonStruct[0].ProductId = Convert.ToChar(strProductId).ToString().PadRight(1).ToCharArray();
                        objAT.AtCommonStruct[0].AtOrdType = "C".PadRight(2).ToCharArray();
                        objAT.AtCommonStruct[0].SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        if ((strSeries.ToString() != ""))
                        {
                            objAT.AtCommonStruct[0].SecSeriesInd = (Conversions.ToString(strSeries)).PadRight(1).ToCharArray();
                        }
                        else if (cboInstrument.Text == "EQUITY")
                        {
                            DataTable dtSeries = new DataTable();
                            // Same fallback lookup as the _OLD branch. Quotes are doubled, and
                            // more than one row stops the send with a message box.
                            string sqlQry = "select series from security_exch_map where sem_smst_security_id='" + txtSecurityId.Text.Trim().Replace("'", "''") + "' and sem_exm_exch_id='" + cboExchId.Text.Trim().Replace("'", "''") + "'";
                            dtSeries = clsBALCommon.gobjclsFunction.ExecuteReader(sqlQry);
                            if (dtSeries.Rows.Count > 1)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("There is some problem with the database"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                            else if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(dtSeries.Rows[0]["Series"].ToString(), cboExchId.Text.Trim()))
                            {
                                objAT.AtCommonStruct[0].SecSeriesInd = "N".ToString().PadRight(1).ToCharArray();
                            }
                            else
                            {
                                objAT.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                            }
                        }
                        objAT.Bracket_Leg_Details[0].BookType = " ".PadRight(2).ToCharArray();
                        objAT.Bracket_Leg_Details[1].BookType = " ".PadRight(2).ToCharArray();
                        // The legs mirror each other here too: leg 1 follows the form's side and
                        // leg 2 is the opposite.
                        if (cboBuySell.Text.ToUpper() == "BUY")
                        {
                            objAT.Bracket_Leg_Details[0].BuyOrSell = "B".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[1].BuyOrSell = "S".PadRight(1).ToCharArray();
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL")
                        {
                            objAT.Bracket_Leg_Details[0].BuyOrSell = "S".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[1].BuyOrSell = "B".PadRight(1).ToCharArray();
                        }
                        objAT.Bracket_Leg_Details[0].LegNo = 1;
                        objAT.Bracket_Leg_Details[1].LegNo = 2;
                        objAT.Bracket_Leg_Details[0].Price = 0;
                        if (cboOrdType.Text == "Cover")
                        {
                            objAT.Bracket_Leg_Details[1].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text);
                        }
                        else
                        {
                            objAT.Bracket_Leg_Details[1].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                        }
                        objAT.Bracket_Leg_Details[0].TriggerPrice = 0;
                        if (cboOrdType.Text == "Cover")
                        {
                            objAT.Bracket_Leg_Details[1].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text);
                        }
                        else
                        {
                            objAT.Bracket_Leg_Details[1].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text);
                        }
                        for (int _leg = 0; _leg <= 1; _leg++)
                        {
                            objAT.Bracket_Leg_Details[_leg].DayFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].IOCFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].StopLossFlag = " ".PadRight(1).ToCharArray();
                            objAT.Bracket_Leg_Details[_leg].MktFlag = " ".PadRight(1).ToCharArray();
                        }

                        if (cboInstrument.Text == "EQUITY")
                        {
                            objAT.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                            objAT.SecurityId = txtSecurityId.Text.PadRight(12).ToCharArray();
                        }
                        else
                        {
                            objAT.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                            objAT.SecurityId = (bstrTkn.PadRight(12)).ToCharArray();
                        }
                        // Market type is fixed to "RL" and disclosed quantities to 0, as in the
                        // _OLD branch.
                        objAT.MktType = "RL".PadRight(5).ToCharArray();
                        objAT.DiscQty = 0;
                        objAT.DiscQtyRemaining = 0;
                        objAT.TotalQty = Convert.ToInt32(txtQty.Text);
                        objAT.TotalQtyRemaining = 0;
                        objAT.AtCommonStruct[0].BasketOrderNo = 0;
                        objAT.AtCommonStruct[0].EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                        objAT.AtCommonStruct[0].ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                        // The order-type code looked up from dictOrderType is sent here. A type
                        // missing from the dictionary is sent as 0.
                        objAT.AtCommonStruct[0].ATOrderType = Convert.ToInt16(strTemp);
                        // The settlement type chosen on the form is turned into a number by
                        // GetSettlementType and then cast to short.
                        objAT.AtCommonStruct[0].ClientSetType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(Conversions.ToString(cboSettlementType.Text));
                        objAT.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                        // FEProvider takes only the first character of gstrUserType.
                        objAT.FEProvider = clsVariables.gstrUserType.ToCharArray()[0];
                        objAT.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                        objAT.Twiddle();
                        objByte = clsBALCommon.RawSerialize(objAT);
                    }
                }
                else if (clsVariables.oldORS == 1)
                {
                    InteractiveLib.InteractiveStructure.OE_REQUEST_OLD objAT = default(InteractiveLib.InteractiveStructure.OE_REQUEST_OLD);
                    objAT = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.OE_REQUEST_OLD>.GetStructure(new byte[Marshal.SizeOf(objAT)]);
                    // The series is fetched for every instrument in this path and copied into
                    // SecSeriesInd without padding.
                    string sSeries = Conversions.ToString(clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecurityId.Text, cboExchId.Text));
                    objAT.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objAT);
                    // This default transaction code is replaced in both branches just below.
                    // Equities keep TR_ADD_OE, and other instruments switch to TR_ADD_DER_OE.
                    objAT.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_ADD_OE);
                    objAT.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();
                    objAT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    objAT.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    if (cboInstrument.Text == "EQUITY")
                    {
                        objAT.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        objAT.SecurityId = txtSecurityId.Text.PadRight(12).ToCharArray();
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_ADD_OE);
                    }
                    else
                    {
                        objAT.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        objAT.SecurityId = (bstrTkn.PadRight(12)).ToCharArray();
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_ADD_DER_OE);
                    }
                    objAT.BookType = cboBookType.Text.PadRight(2).ToCharArray();
                    objAT.BuyOrSell = Conversions.ToString(cboBuySell.Text).PadRight(1).ToCharArray();
                    objAT.CBrokerCode = " ".PadRight(7).ToCharArray();
                    objAT.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    objAT.DayFlag = "1".PadRight(1).ToCharArray();
                    // An empty disclosed-quantity box becomes 0. The remaining disclosed quantity
                    // then starts equal to the disclosed quantity.
                    if (txtDisclQty.Text == "")
                    {
                        objAT.DiscQty = 0;
                    }
                    else
                    {
                        objAT.DiscQty = Convert.ToInt32(txtDisclQty.Text);
                    }
                    objAT.DiscQtyRemaining = objAT.DiscQty;
                    objAT.DQFlag = "0".PadRight(1).ToCharArray();
                    objAT.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                    objAT.GoodTillDate = " ".PadRight(10).ToCharArray();
                    objAT.GoodTillDays = 0;
                    objAT.IOCFlag = "0".PadRight(1).ToCharArray();
                    objAT.GTCFlag = "0".PadRight(1).ToCharArray();
                    // GetMktType receives the exchange, the book type and the segment letter set
                    // just above, turned back into a string.
                    strMktType = GetMktType(cboExchId.Text, cboBookType.Text, new string(objAT.IntReqHeader.Segment));
                    if (strMktType == string.Empty)
                    {
                        lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    }
                    else
                    {
                        objAT.MarketType = strMktType.PadRight(5).ToCharArray();
                    }
                    objAT.MFFlag = "0".PadRight(1).ToCharArray();
                    objAT.MinFillQty = 0;
                    // "MKT" in txtTrlLeg1Price marks a market order, with flag "1" and price 0.
                    // Otherwise the limit price is read from txtTrlLeg2Price.
                    if ((txtTrlLeg1Price.Text.ToString() != "") && (txtTrlLeg1Price.Text.ToString() == "MKT"))
                    {
                        objAT.MKTFlag = "1".PadRight(1).ToCharArray();
                        objAT.Price = 0;
                    }
                    else
                    {
                        objAT.MKTFlag = "0".PadRight(1).ToCharArray();
                        objAT.Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text.Trim());
                    }

                    objAT.OrderNum = 0;
                    objAT.ParticipantCode = "0".PadRight(12).ToCharArray();
                    objAT.ProCLi = strProCli.ToCharArray();
                    objAT.QtyFilledToday = 0;
                    objAT.Remarks = " ".PadRight(24).ToCharArray();
                    objAT.SerialNum = 1;
                    // A non-blank customer id fills Settlor, padded to 30 characters. Otherwise
                    // Settlor is 30 spaces.
                    if (txtCustId.Text.Trim() != "")
                    {
                        objAT.Settlor = (txtCustId.Text).PadRight(30).ToCharArray();
                    }
                    else
                    {
                        objAT.Settlor = " ".PadRight(30).ToCharArray();
                    }
                    objAT.ParticipantType = "S".PadRight(1).ToCharArray();
                    objAT.StopLossFlag = "0".PadRight(1).ToCharArray();
                    objAT.ExchTcode = -6853;
                    // Both the total and the remaining quantity start as the full typed quantity.
                    // No part of the order has been filled yet.
                    objAT.TotalQty = Convert.ToInt32(txtQty.Text);
                    objAT.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);
                    if (txtTriggerPrice.Text.Length == 0)
                    {
                        objAT.TriggerPrice = 0;
                    }
                    else
                    {
                        objAT.TriggerPrice = Convert.ToDouble(txtTriggerPrice.Text);
                    }
                    objAT.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    objAT.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).PadRight(1).ToCharArray();
                    objAT.InternalRefID = Convert.ToDouble(0);
                    // GetRetailFIFlg derives this flag from the client id. Its result is copied
                    // unpadded.
                    string strRetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                    objAT.RetailFIFlag = strRetailFIFlag.ToCharArray();
                    objAT.BasketOrderNo = 0;
                    objAT.Reserved = " ".PadRight(4).ToCharArray();
                    string strProductId;
                    clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out strProductId);
                    objAT.ProductID = Convert.ToChar(strProductId).ToString().PadRight(1).ToCharArray();
                    objAT.OrderSessionType = 'N'.ToString().PadRight(1).ToCharArray();
                    objAT.SecSeriesInd = sSeries.ToString().ToCharArray();
                    objAT.AuctionNum = 0;
                    objAT.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text);
                    objAT.MktProtectPer = 0;
                    objAT.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();
                    objAT.MITFlag = "0".PadRight(1).ToCharArray();
                    objAT.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                    // PRO and FI orders send a blank account code. Any other Pro/Cli choice sends
                    // the client id as the account code.
                    if (cboProClient.Text == "PRO" || cboProClient.Text == "FI")
                    {
                        objAT.Acccode = " ".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        objAT.Acccode = (txtClientId.Text).PadRight(12).ToCharArray();
                    }
                    objAT.AONFlag = "0".PadRight(1).ToCharArray();
                    objAT.GiveUpFlag = "0".PadRight(1).ToCharArray();
                    objAT.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    objAT.HandleInst = " ".PadRight(1).ToCharArray();
                    // The sequence number is drawn last, just before Twiddle and serialization,
                    // once every field is filled.
                    objAT.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    objAT.Twiddle();
                    objByte = clsBALCommon.RawSerialize(objAT);
                }
                else
                {
                    // The newer order-entry layout matches the _OLD one field for field, then adds
                    // the IP address, basket, SOR, trailing-at-market and AT order-type fields
                    // after BuyBackFlag.
                    InteractiveLib.InteractiveStructure.OE_REQUEST objAT = default(InteractiveLib.InteractiveStructure.OE_REQUEST);
                    objAT = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.OE_REQUEST>.GetStructure(new byte[Marshal.SizeOf(objAT)]);
                    string sSeries = Conversions.ToString(clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecurityId.Text, cboExchId.Text));
                    objAT.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objAT);
                    objAT.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_ADD_OE);
                    objAT.IntReqHeader.ExcgId = cboExchId.Text.PadRight(6).ToCharArray();
                    objAT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    objAT.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    if (cboInstrument.Text == "EQUITY")
                    {
                        objAT.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        objAT.SecurityId = txtSecurityId.Text.PadRight(12).ToCharArray();
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_ADD_OE);
                    }
                    else
                    {
                        objAT.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        objAT.SecurityId = (bstrTkn.PadRight(12)).ToCharArray();
                        // Non-equity instruments use the derivative order-entry code and the
                        // exchange token from the security lookup.
                        objAT.IntReqHeader.InternalTransCode = Conversions.ToShort(clsConstantsEnums.EnumInternalTranscode.TR_ADD_DER_OE);
                    }
                    objAT.BookType = cboBookType.Text.PadRight(2).ToCharArray();
                    objAT.BuyOrSell = Conversions.ToString(cboBuySell.Text).PadRight(1).ToCharArray();
                    objAT.CBrokerCode = " ".PadRight(7).ToCharArray();
                    objAT.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    objAT.DayFlag = "1".PadRight(1).ToCharArray();
                    if (txtDisclQty.Text == "")
                    {
                        objAT.DiscQty = 0;
                    }
                    else
                    {
                        objAT.DiscQty = Convert.ToInt32(txtDisclQty.Text);
                    }
                    objAT.DiscQtyRemaining = objAT.DiscQty;
                    objAT.DQFlag = "0".PadRight(1).ToCharArray();
                    objAT.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                    objAT.GoodTillDate = " ".PadRight(10).ToCharArray();
                    objAT.GoodTillDays = 0;
                    objAT.IOCFlag = "0".PadRight(1).ToCharArray();
                    objAT.GTCFlag = "0".PadRight(1).ToCharArray();
                    // The market type comes from the same GetMktType lookup as in the _OLD layout,
                    // keyed by exchange, book type and segment.
                    strMktType = GetMktType(cboExchId.Text, cboBookType.Text, new string(objAT.IntReqHeader.Segment));
                    if (strMktType == string.Empty)
                    {
                        lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    }
                    else
                    {
                        objAT.MarketType = strMktType.PadRight(5).ToCharArray();
                    }
                    objAT.MFFlag = "0".PadRight(1).ToCharArray();
                    objAT.MinFillQty = 0;
                    // A leg-1 text of "MKT" sends a market order at price 0. Anything else sends
                    // txtTrlLeg2Price as the limit.
                    if ((txtTrlLeg1Price.Text.ToString() != "") && (txtTrlLeg1Price.Text.ToString() == "MKT"))
                    {
                        objAT.MKTFlag = "1".PadRight(1).ToCharArray();
                        objAT.Price = 0;
                    }
                    else
                    {
                        objAT.MKTFlag = "0".PadRight(1).ToCharArray();
                        objAT.Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text.Trim());
                    }

                    objAT.OrderNum = 0;
                    objAT.ParticipantCode = "0".PadRight(12).ToCharArray();
                    objAT.ProCLi = (strProCli).ToCharArray();
                    objAT.QtyFilledToday = 0;
                    objAT.Remarks = " ".PadRight(24).ToCharArray();
                    objAT.SerialNum = 1;
                    if (txtCustId.Text.Trim() != "")
                    {
                        objAT.Settlor = (txtCustId.Text).PadRight(30).ToCharArray();
                    }
                    else
                    {
                        objAT.Settlor = " ".PadRight(30).ToCharArray();
                    }
                    objAT.ParticipantType = "S".PadRight(1).ToCharArray();
                    objAT.StopLossFlag = "0".PadRight(1).ToCharArray();
                    objAT.ExchTcode = -6853;
                    objAT.TotalQty = Convert.ToInt32(txtQty.Text);
                    objAT.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);
                    // As in the _OLD layout, an empty trigger box is 0, and text that is not a
                    // number ends in the catch block.
                    if (txtTriggerPrice.Text.Length == 0)
                    {
                        objAT.TriggerPrice = 0;
                    }
                    else
                    {
                        objAT.TriggerPrice = Convert.ToDouble(txtTriggerPrice.Text);
                    }
                    objAT.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    objAT.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).PadRight(1).ToCharArray();
                    objAT.InternalRefID = Convert.ToDouble(0);
                    string strRetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                    objAT.RetailFIFlag = strRetailFIFlag.ToCharArray();
                    objAT.BasketOrderNo = 0;
                    objAT.Reserved = string.Empty.PadRight(20).ToCharArray();
                    string strProductId;
                    clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out strProductId);
                    objAT.ProductID = Convert.ToChar(strProductId).ToString().PadRight(1).ToCharArray();
                    objAT.OrderSessionType = 'N'.ToString().PadRight(1).ToCharArray();
                    objAT.SecSeriesInd = sSeries.ToString().ToCharArray();
                    objAT.AuctionNum = 0;
                    objAT.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text);
                    objAT.MktProtectPer = 0;
                    objAT.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();
                    objAT.MITFlag = "0".PadRight(1).ToCharArray();
                    objAT.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                    if (cboProClient.Text == "PRO" || cboProClient.Text == "FI")
                    {
                        objAT.Acccode = " ".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        objAT.Acccode = (txtClientId.Text).PadRight(12).ToCharArray();
                    }
                    objAT.AONFlag = "0".PadRight(1).ToCharArray();
                    objAT.GiveUpFlag = "0".PadRight(1).ToCharArray();
                    objAT.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    objAT.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                    {
                        string basketType = string.Empty;
                        // An empty string padded to width 1 is a single space, so BasketType is
                        // always ' ' here.
                        objAT.BasketType = basketType.PadRight(1).ToCharArray()[0];

                        objAT.SORIndicator = ' ';
                        objAT.TrlAtMktFlag = 'N';
                        objAT.HandleInst = " ".PadRight(1).ToCharArray();
                        // The looked-up order-type code, or 0 when the type was not found, is sent
                        // with the order-entry request.
                        objAT.ATOrderType = Convert.ToInt16(strTemp);
                        objAT.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                        objAT.Twiddle();
                        objByte = clsBALCommon.RawSerialize(objAT);
                    }
                }
                // These lines run only once a request has been built, so every validation failure
                // above leaves the buttons enabled and the timer stopped.
                btnOK.Enabled = false;
                btnCancel.Enabled = false;
                btnKnowYourMargin.Enabled = false;
                // The response timer is set to 75000 ms, which is 75 seconds, before the request
                // is sent.
                tmrResp.Interval = 75000;
                tmrResp.Enabled = true;
                // CovTcpMarginRequest is set before SendDataToOrs is called. The equity or
                // derivative flag below is set only after the send returns.
                clsVariables.CovTcpMarginRequest = true;
                clsMain.gobjFrmMdi.SendDataToOrs(objByte);
                // The instrument decides which flag is set: equity requests set
                // EqOrdEntryMarginRequest, and all others set DrvOrdEntryMarginRequest.
                if (cboInstrument.Text == "EQUITY")
                {
                    clsVariables.EqOrdEntryMarginRequest = true;
                }
                else
                {
                    clsVariables.DrvOrdEntryMarginRequest = true;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged with the form and method names as context. The user sees no
                // message box, and if the failure came before the send, the buttons and flags stay
                // as they were.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRMSG, nameof(frmCoverOrders), nameof(SendKnowYourMarginReq), ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.OLDADOLOG);
            }
        }
    }
}
