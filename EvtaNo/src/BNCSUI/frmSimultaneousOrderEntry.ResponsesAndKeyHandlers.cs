/*
 * Handles server replies and operator input for a two-leg order entry window. Leg one uses the
 * plain-named controls and leg two the same names ending in "1". Socket replies are decoded into
 * structures: error replies show their text in lblErrMsg, and order-entry replies are counted
 * until one carries _GlobalSeqNumber, which closes the form. Key handlers filter and step prices,
 * expand quantity shortcuts and open security or client pickers. Text-change handlers query the
 * database to fill the client, side and disclosed quantity, and a leg-one quantity edit also
 * rewrites the leg-two quantity, which in turn recomputes the leg-two disclosed quantity.
 */
using System;
using System.Data;
using System.Windows.Forms;

using RaldeVia.BRAVERELComponentLayer;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;

using RaldeVia.MiraVex;
using RKLib.ExportData;
using Microsoft.VisualBasic;

using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using TormeDex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        
        /// <summary>
        /// Builds the "ORDER NOT SENT" text for both legs from what is currently on screen, so it
        /// shows what was entered rather than what the server received. It returns leg one's block
        /// followed directly by leg two's. On any exception it logs and returns an empty string,
        /// because SimMessage is only assigned after both legs have been built.
        /// </summary>
        string GetSimOrderErrorSystemMessage()
        {
            string LegOne = string.Empty;
            string LegTwo = string.Empty;
            string SimMessage = string.Empty;

            try
            {
                // The instrument collections are indexed by the instrument combo text and yield a
                // bool, so the first matching category picks the layout. If the text matches none
                // of the three, that leg's block stays empty.
                if (clsBALCommon.gobjclsVariable.coll_EQUITIES[cboInstrument.Text])
                {
                    // Equity legs carry no expiry, option type or strike fields.
                    LegOne = "ORDER NOT SENT : Exchange : " + cboExchange.Text + " : Buy/Sell : " + cboBuySell.Text + "\n : Security : " + txtSecId.Text + "\n : Price : " + txtPrice.Text + "\n : Quantity : " + txtQty.Text + "\n : Client : " + txtClientId.Text;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    LegOne = "ORDER NOT SENT : Exchange : " + cboExchange.Text + "\n : Buy/Sell : " + cboBuySell.Text + "\n : Security : " + txtSecId.Text + "\n : Exp Date " + mtxtExpDate.Text + "\n : Price : " + txtPrice.Text + "\n : Quantity : " + txtQty.Text + "\n : Client : " + txtClientId.Text;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    // Option legs add the option type and strike price on top of the futures
                    // layout, which already adds the expiry date.
                    LegOne = "ORDER NOT SENT : Exchange : " + cboExchange.Text + "\n : Buy/Sell : " + cboBuySell.Text + "\n : Security : " + txtSecId.Text + "\n : Exp Date " + mtxtExpDate.Text + "\n : Option " + cboOptType.Text + "\n : Strike Price " + txtStkPrc.Text + "\n : Price : " + txtPrice.Text + "\n : Quantity : " + txtQty.Text + "\n : Client : " + txtClientId.Text;
                }

                // Leg two is chosen independently of leg one, so the two legs may use different
                // layouts.
                if (clsBALCommon.gobjclsVariable.coll_EQUITIES[cboInstrument1.Text])
                {
                    LegTwo = "ORDER NOT SENT : Exchange : " + cboExchange1.Text + " : Buy/Sell : " + cboBuySell1.Text + "\n : Security : " + txtSecId1.Text + "\n : Price : " + txtPrice1.Text + "\n : Quantity : " + txtQty1.Text + "\n : Client : " + txtClientId1.Text;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument1.Text])
                {
                    LegTwo = "ORDER NOT SENT : Exchange : " + cboExchange1.Text + "\n : Buy/Sell : " + cboBuySell1.Text + "\n : Security : " + txtSecId1.Text + "\n : Exp Date " + mtxtExpDate1.Text + "\n : Price : " + txtPrice1.Text + "\n : Quantity : " + txtQty1.Text + "\n : Client : " + txtClientId1.Text;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument1.Text])
                {
                    LegTwo = "ORDER NOT SENT : Exchange : " + cboExchange1.Text + "\n : Buy/Sell : " + cboBuySell1.Text + "\n : Security : " + txtSecId1.Text + "\n : Exp Date " + mtxtExpDate1.Text + "\n : Option " + cboOptType1.Text + "\n : Strike Price " + txtStkPrc1.Text + "\n : Price : " + txtPrice1.Text + "\n : Quantity : " + txtQty1.Text + "\n : Client : " + txtClientId1.Text;
                }

                // No separator is added between the blocks, so leg two's "ORDER NOT SENT" follows
                // straight after leg one's client id.
                SimMessage = LegOne + LegTwo;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, string.Empty, " GetSimOrderErrorSystemMessage", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, DateTime.Now.ToString(), EnumRequestType.NONE);
            }

            return SimMessage;
        }

        /// <summary>
        /// Decodes an error reply from the socket and shows its message in the shared error label;
        /// failures are logged, not rethrown.
        /// </summary>
        void mobjSocket_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                INT_ERRORRESPONCESEND objerrstruct = new INT_ERRORRESPONCESEND();
                // The instance created on the line above is replaced by the one StructureFactory
                // builds from the raw bytes. Twiddle is then called on it before any field is
                // read.
                objerrstruct = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objerrstruct.Twiddle();

                // The label write is done while holding a lock on the form instance.
                lock (this)
                {
                    lblErrMsg.Text = objerrstruct.ErrorMessage;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, string.Empty, this.Name + " mobjSocket_TC_INT_ERROR_RSP_Received", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, DateTime.Now.ToString(), EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// On string order response from Server , obj event triggers
        /// </summary>
        /// <param name="data"></param>
        void mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            // on the window's thread, as its other replies are (hidden from the socket's thread, it never returned under Mono)
            if (this.InvokeRequired)
            {
                // Invoke blocks the socket thread until the handler has run on the UI thread, and
                // the return stops the socket-thread call from also processing the reply.
                this.Invoke(new ORSResp(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                return;
            }
            try
            {
                OE_RESPONSE sORDERRESPONSE = new OE_RESPONSE();
                sORDERRESPONSE = StructureFactory<OE_RESPONSE>.GetStructure(data);
                sORDERRESPONSE.Twiddle();

                // Every order-entry reply that reaches the form is counted, whether or not its
                // sequence number matches.
                _countForUnload = _countForUnload + 1;

                // The reply's sequence number goes through a string into ConvertToLong before it
                // is compared with the number this form stored as _GlobalSeqNumber. For example, a
                // stored 5012 closes the form only when a reply with SeqNo 5012 arrives; replies
                // 5010 and 5011 are just counted.
                if (this._GlobalSeqNumber == clsBALCommon.gobjclsFunction.ConvertToLong(sORDERRESPONSE.IntRespHeader.SeqNo.ToString()))
                {
                    if (this.Visible)
                    {
                        UnloadForm();
                    }
                    // Resetting after a match means the counter only holds replies received since
                    // the last matching one.
                    _countForUnload = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, string.Empty, this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, DateTime.Now.ToString(), EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Detaches this form's handlers from mobjSocket so later socket events no longer reach it.
        /// Removing a freshly built delegate works because delegates compare equal when they share
        /// the same target and method. Any exception is logged and swallowed, so a partial detach
        /// is not reported to the caller.
        /// </summary>
        void UnSubscribeEvents()
        {
            try
            {
                mobjSocket.TC_INT_SIMUL_ORDER_VALID_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_SIMUL_ORDER_VALID_RESP);
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_ERROR_RSP_Received -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_RSP_Received);
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LTP_NETPOSITION_RESP);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, string.Empty, " UnSubscribeEvents", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, DateTime.Now.ToString(), EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Gets client Id based on the order instruction number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOINo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txtOINo.Text != string.Empty || this.txtOINo.Text != "0")
                {
                    // A client id stored in clsVariables.gsRetCliLeg1 is applied first, and the
                    // text is cleared when none is stored. The database lookup below can still
                    // overwrite it.
                    if (clsVariables.gsRetCliLeg1 != string.Empty)
                    {
                        this.txtClientId.Text = clsVariables.gsRetCliLeg1;
                    }
                    else
                    {
                        this.txtClientId.Text = string.Empty;
                    }
                }

                DataTable dtOr;
                // An empty box becomes 0, so the lookup still runs and finds a row only if an
                // instruction with id 0 exists.
                double intOINo = this.txtOINo.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOINo.Text);
                // The number is formatted with double.ToString and placed directly into the SQL
                // text.
                dtOr = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT OIB_INT_ORDINSTRUCT_ID, OIB_CLIENT_ID, OIB_SECURITY_ID, oib_side FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " + intOINo.ToString() + "");

                if (dtOr != null)
                    if (dtOr.Rows.Count > 0)
                    {
                        this.txtClientId.Text = dtOr.Rows[0]["OIB_CLIENT_ID"].ToString();
                        // The side column is compared as text, so only "1" gives Buy and any other
                        // value, including an empty one, gives Sell. When no row is found, the
                        // client and side keep the values set above.
                        if (dtOr.Rows[0]["OIB_SIDE"].ToString() == "1")
                            this.cboBuySell.Text = "Buy";
                        else
                            this.cboBuySell.Text = "Sell";
                    }
                // The error label is cleared on every change, whether or not a matching
                // instruction was found.
                this.lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, "txtOINo_TextChanged", "", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Leg-two copy of txtOINo_TextChanged. It uses gsRetCliLeg2, txtClientId1 and cboBuySell1
        /// but clears the same shared lblErrMsg.
        /// </summary>
        private void txtOINo1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txtOINo1.Text != string.Empty || this.txtOINo1.Text != "0")
                {
                    if (clsVariables.gsRetCliLeg2 != string.Empty)
                    {
                        this.txtClientId1.Text = clsVariables.gsRetCliLeg2;
                    }
                    else
                    {
                        this.txtClientId1.Text = string.Empty;
                    }
                }

                DataTable dtOr;
                double intOINo = this.txtOINo1.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOINo1.Text);

                dtOr = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT OIB_INT_ORDINSTRUCT_ID, OIB_CLIENT_ID, OIB_SECURITY_ID, oib_side FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " + intOINo.ToString() + "");

                if (dtOr != null)
                    if (dtOr.Rows.Count > 0)
                    {
                        this.txtClientId1.Text = dtOr.Rows[0]["OIB_CLIENT_ID"].ToString();
                        if (dtOr.Rows[0]["OIB_SIDE"].ToString() == "1")
                            this.cboBuySell1.Text = "Buy";
                        else
                            this.cboBuySell1.Text = "Sell";
                    }
                this.lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, "txtOINo_TextChanged", "", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Quantity shortcut keys append zeros to a nonzero quantity: L adds five, M adds six and T
        /// adds three. For example, "3" then T gives "3000".
        /// </summary>
        private void txtQty_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtQty.Text != "0")
            {
                int qty = 0;
                // Text that is not a whole Int32, such as "1.5" or a value above Int32.MaxValue,
                // leaves qty at 0, so no shortcut is applied.
                Int32.TryParse(txtQty.Text, out qty);

                if (qty != 0)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.L:
                            txtQty.Text = txtQty.Text + "00000";
                            break;
                        case Keys.M:
                            txtQty.Text = txtQty.Text + "000000";
                            break;
                        case Keys.T:
                            txtQty.Text = txtQty.Text + "000";
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same quantity shortcuts as txtQty_KeyUp, applied to the leg-two quantity box.
        /// </summary>
        private void txtQty1_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtQty1.Text != "0")
            {
                int qty = 0;
                Int32.TryParse(txtQty1.Text, out qty);

                if (qty != 0)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.L:
                            txtQty1.Text = txtQty1.Text + "00000";
                            break;
                        case Keys.M:
                            txtQty1.Text = txtQty1.Text + "000000";
                            break;
                        case Keys.T:
                            txtQty1.Text = txtQty1.Text + "000";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Limits leg-one price typing to digits, one decimal point and backspace. A '/' or '\'
        /// switches the price to market, and any other key is dropped with a beep.
        /// </summary>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The accepted character codes are the ASCII digits '0' to '9' (48 to 57), '.' (46)
            // and backspace (8).
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtPrice.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    // Once a point is present, a further digit is blocked when two decimals
                    // already exist, unless the whole text is selected and is about to be
                    // replaced. For example, with "12.34" typing '5' is rejected, but after
                    // selecting all of "12.34" it is accepted.
                    if (txtPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtPrice.SelectedText.Length != txtPrice.Text.Length)
                        e.Handled = true;
                    // Backspace is re-allowed last so that the two rules above can never stop the
                    // operator deleting characters.
                    if (e.KeyChar == Convert.ToChar(8))
                        e.Handled = false;
                }

                // Typing a numeric price disables market protection. On NSE the checkbox is also
                // unchecked.
                if (cboExchange.Text == "NSE")
                {
                    lblMProt.Enabled = false;
                    chkMProt.Enabled = false;
                    chkMProt.Checked = false;
                    txtMProt.Enabled = false;
                    txtMProt.Text = string.Empty;
                }

                // On BSE the protection checkbox is disabled but keeps its checked state, unlike
                // the NSE branch.
                if (cboExchange.Text == "BSE")
                {
                    lblMProt.Enabled = false;
                    chkMProt.Enabled = false;
                    txtMProt.Enabled = false;
                    txtMProt.Text = string.Empty;
                }
            }
            else
            {
                // Character codes 47 and 92 are '/' and '\', the market-order keys.
                if (e.KeyChar == Convert.ToChar(47) || e.KeyChar == Convert.ToChar(92)) // For '/'OR '\'
                {
                    if (cboExchange.Text == "NSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = true;
                    }

                    // For BSE the protection box is enabled and pre-filled with the user's BSE
                    // protection value, while the checkbox stays disabled.
                    if (cboExchange.Text == "BSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = false;
                        txtMProt.Enabled = true;
                        txtMProt.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserBSEProt);
                    }
                    // The text is set directly and the key is marked handled, so the slash itself
                    // never appears in the box.
                    txtPrice.Text = "MKT";
                    e.Handled = true;
                }
                else
                {
                    // Every other character is rejected audibly.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Leg-two copy of txtPrice_KeyPress. It reads cboExchange1 and drives chkMProt1 and
        /// txtMProt1.
        /// </summary>
        private void txtPrice1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtPrice1.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                        e.Handled = true;
                    if (txtPrice1.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtPrice1.SelectedText.Length != txtPrice1.Text.Length)
                        e.Handled = true;
                    if (e.KeyChar == Convert.ToChar(8))
                        e.Handled = false;
                }

                if (cboExchange1.Text == "NSE")
                {
                    lblMProt.Enabled = false;
                    chkMProt1.Enabled = false;
                    chkMProt1.Checked = false;
                    txtMProt1.Enabled = false;
                    txtMProt1.Text = string.Empty;
                }

                if (cboExchange1.Text == "BSE")
                {
                    lblMProt.Enabled = false;
                    chkMProt1.Enabled = false;
                    txtMProt1.Enabled = false;
                    txtMProt1.Text = string.Empty;
                }
            }
            else
            {
                if (e.KeyChar == Convert.ToChar(47) || e.KeyChar == Convert.ToChar(92)) // For '/'OR '\'
                {
                    if (cboExchange1.Text == "NSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt1.Enabled = true;
                    }

                    if (cboExchange1.Text == "BSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt1.Enabled = false;
                        txtMProt1.Enabled = true;
                        txtMProt1.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserBSEProt);
                    }
                    txtPrice1.Text = "MKT";
                    e.Handled = true;
                }
                else
                {
                    Interaction.Beep();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// F7 opens the leg-one security list and the Down arrow starts a security search; other
        /// keys pass through.
        /// </summary>
        private void txtSecId_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F7:
                    ShowSecurityList();
                    break;
                case Keys.Down:
                    SecuritySearch();
                    break;
            }
        }

        /// <summary>
        /// Leg-two counterpart of txtSecId_KeyDown, calling the "1" variants of the list and
        /// search.
        /// </summary>
        private void txtSecId1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F7:
                    ShowSecurityList1();
                    break;
                case Keys.Down:
                    SecuritySearch1();
                    break;
            }
        }
        /// <summary>
        /// Auto populatiing Discloser Qty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the leg-one disclosed quantity and then sets the leg-two quantity from
            // the outstanding quantity.
            DataTable dt;
            string strsql, disclosqty;
            double var_quantity = 0;

            try
            {
                //Chcking the IOC flag
                if (chkBoxIOCFlag.Checked)
                {
                    // With IOC set, the disclosed quantity is cleared and nothing else runs,
                    // including the leg-two quantity update below.
                    txtDQQty.Text = "";
                }
                else
                {
                    if (txtQty.Text == "?")
                    {
                        // Setting the text raises TextChanged again, so the rest of the work runs
                        // on that nested call with "0". The outer call then continues with the
                        // same text.
                        txtQty.Text = "0";
                    }

                    // Client-level disclosure is looked up only when the user-level UserDiscQty is
                    // 0. Otherwise the disclosed quantity is cleared.
                    if (clsBALCommon.gobjclsVariable.UserDiscQty == 0)
                    {

                        if (this.txtQty.Text != string.Empty && this.cboInstrument.Text == "EQUITY")
                        {
                            // Single quotes in the client id are doubled before it is placed in
                            // the SQL literal.
                            strsql = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + this.txtClientId.Text.Replace("'", "''") + "'";

                            dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strsql);
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    // A row whose iDiscQty is "0" or empty leaves txtDQQty as it
                                    // was instead of clearing it.
                                    if ((dt.Rows[0]["iDiscQty"].ToString() != "0") && (dt.Rows[0]["iDiscQty"].ToString() != string.Empty) && (this.txtQty.Text != string.Empty))
                                    {
                                        // iDiscQty is treated as a percentage of the quantity, and
                                        // a result under 1 becomes an empty string. For example,
                                        // 10 percent of 15 gives 1.5, but 10 percent of 5 gives
                                        // 0.5, which is blanked.
                                        disclosqty = ((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text) < 1) ? "" : Convert.ToString((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text));

                                        if (disclosqty != string.Empty)
                                        {
                                            // Fractions are rounded up, so the 1.5 from 10 percent
                                            // of 15 becomes 2.
                                            var_quantity = 1 * Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(disclosqty));
                                            this.txtDQQty.Text = var_quantity.ToString();
                                        }
                                        else
                                        {
                                            this.txtDQQty.Text = "";
                                        }
                                    }
                                }
                            }
                        }

                        // Leg two gets the remainder of lblOutQty after leg one, with a floor of
                        // 1. For example, outstanding 100 and qty 30 gives 70, while qty 100 gives
                        // 0, so "1" is used. Setting txtQty1 fires txtQty1_TextChanged, which
                        // recomputes the leg-two disclosed quantity.
                        if ((clsBALCommon.gobjclsFunction.ConvertToDouble(this.lblOutQty.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text)) <= 1)
                        {
                            this.txtQty1.Text = "1";
                        }
                        else
                        {
                            this.txtQty1.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(this.lblOutQty.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text));
                        }
                    }
                    else
                    {
                        // A nonzero user-level disclosure setting clears the field, and the
                        // leg-two quantity is left untouched.
                        this.txtDQQty.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, "txtQty_TextChanged", "", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Auto populatiing Discloser Qty for the second leg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty1_TextChanged(object sender, EventArgs e)
        {
            // Leg-two disclosed quantity, using the same percentage and round-up rule as leg one.
            // This version does not check UserDiscQty and does not update any other quantity.
            DataTable dt;
            string strsql, disclosqty;
            double var_quantity = 0;

            try
            {
                //Chcking the IOC flag
                if (chkBoxIOCFlag.Checked)
                {
                    txtDQQty1.Text = "";
                }
                else
                {
                    if (txtQty1.Text == "?")
                    {
                        txtQty1.Text = "0";
                    }

                    // The lookup runs only for EQUITY with a quantity entered. Otherwise txtDQQty1
                    // keeps its previous value.
                    if (this.txtQty1.Text != string.Empty && this.cboInstrument1.Text == "EQUITY")
                    {
                        strsql = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + this.txtClientId1.Text.Replace("'", "''") + "'";
                        dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strsql);

                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                if ((dt.Rows[0]["iDiscQty"].ToString() != "0") && (dt.Rows[0]["iDiscQty"].ToString() != string.Empty) && (this.txtQty1.Text != string.Empty))
                                {
                                    disclosqty = ((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty1.Text) < 1) ? "" : Convert.ToString((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty1.Text));


                                    if (disclosqty != string.Empty)
                                    {
                                        var_quantity = 1 * Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(disclosqty));
                                        this.txtDQQty1.Text = var_quantity.ToString();
                                    }
                                    else
                                    {
                                        this.txtDQQty1.Text = "";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLOG, "txtQty1_TextChanged", "", ex, string.Empty, EnumCriticality.HIGH, EnumRespOutputColor.RED, string.Empty, EnumRequestType.NONE);
            }
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The Down arrow opens the leg-one client list and returns straight away. Otherwise the
        /// list opens when a key-up involves Shift while F7 is the key or F7's state is one of the
        /// two checked values, so releasing either key of a Shift+F7 pair can trigger it.
        /// </summary>
        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ShowClientList();
                return;
            }

            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if ((e.KeyCode == Keys.F7 || clsFunctions.GetKeyState((int)Keys.F7) == -127 || clsFunctions.GetKeyState((int)Keys.F7) == -128))
                {
                    ShowClientList();
                }
            }
        }
        /// <summary>
        /// Leg-two counterpart of txtClientId_KeyUp, opening ShowClientList1.
        /// </summary>
        private void txtClientId1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ShowClientList1();
                return;
            }

            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if ((e.KeyCode == Keys.F7 || clsFunctions.GetKeyState((int)Keys.F7) == -127 || clsFunctions.GetKeyState((int)Keys.F7) == -128))
                {
                    ShowClientList1();
                }
            }
        }

        /// <summary>
        /// Up and Down step the leg-one price by TickSizeEquity and show the result with two
        /// decimals. MKT is never stepped.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double lastcharpriceVal, Price;
                if (e.KeyCode == Keys.Down)
                {
                    // Down does nothing on an empty, MKT or "0" price, and refuses to go below
                    // zero. For example, with a tick of 0.05, 100 becomes 99.95, but 0.03 stays as
                    // it is.
                    if (txtPrice.Text != "" && txtPrice.Text != "MKT" && txtPrice.Text != "0")
                    {
                        Double.TryParse(this.txtPrice.Text, out Price);
                        if ((Price - Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity)) >= 0)
                        {
                            lastcharpriceVal = Price - Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity);
                            txtPrice.Text = lastcharpriceVal.ToString("f2");
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (txtPrice.Text != "MKT")
                    {
                        // Up does not check for an empty box: unparsable or empty text leaves
                        // Price at 0, so the first Up shows one tick, such as "0.05".
                        Double.TryParse(this.txtPrice.Text, out Price);
                        lastcharpriceVal = Price + Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity);
                        this.txtPrice.Text = lastcharpriceVal.ToString("f2");
                    }
                }
            }
        }

        /// <summary>
        /// Leg-two copy of txtPrice_KeyDown. It also steps by the equity tick size, whatever
        /// instrument leg two uses.
        /// </summary>
        private void txtPrice1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double lastcharpriceVal, Price;
                if (e.KeyCode == Keys.Down)
                {
                    if (txtPrice1.Text != "" && txtPrice1.Text != "MKT" && txtPrice1.Text != "0")
                    {
                        Double.TryParse(this.txtPrice1.Text, out Price);
                        if ((Price - Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity)) >= 0)
                        {
                            lastcharpriceVal = Price - Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity);
                            txtPrice1.Text = lastcharpriceVal.ToString("f2");
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (txtPrice1.Text != "MKT")
                    {
                        Double.TryParse(this.txtPrice1.Text, out Price);
                        lastcharpriceVal = Price + Convert.ToDouble(clsBALCommon.gobjclsVariable.TickSizeEquity);
                        this.txtPrice1.Text = lastcharpriceVal.ToString("f2");
                    }
                }
            }
        }
    }
}
