/*
 * Handles the keyboard and control events of the new order instruction form. Arrow keys step the
 * quantity by lot size and the price by tick size, and letter keys append zeros to the quantity.
 * Retained client and dealer values are kept in static clsVariables fields, in separate slots for
 * equity and for other instruments and for CLI and FI client types. The retain-client checkbox
 * handler, the client-type handler and the closing handler all read or write those slots, and they
 * do so only while SnapShot.OIB_CLIENT_ID is empty. Two buttons build an ActiveDealer request,
 * send it through the MDI parent and then disable both buttons.
 */
#region " Imports "
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : System.Windows.Forms.Form
    {
        #region Events


        #region " Form Events "


        #endregion

        #region " Control Events "

        /// <summary>
        /// User input of this text box through up and down arrow move the quantity by mod/ LOT size after increment/decrement
        /// Based on new user setting, system will do (increment /decrement) operation
        /// </summary>
        private void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Up and Down keys are handled, and the key event is never marked handled.
            // The first branch covers market type "-" or any non-equity instrument. It calls
            // MinMktLotPopulation and then reads minLot. The else branch covers equity with any
            // other market type and loads the lot from the masters table itself.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (cboMktType.Text == "-" || cboInstrument.Text != "EQUITY")
                {
                    // This call comes before the minLot test. A zero lot skips all stepping, which
                    // also keeps the modulo and division below from dividing by zero.
                    MinMktLotPopulation();
                    if (minLot != 0)
                    {
                        if (e.KeyCode == Keys.Down)
                        {
                            int intQty = 0;
                            // If parsing fails, intQty stays 0, so text that is not a number
                            // changes nothing on Down.
                            int.TryParse(txtQuantity.Text, out intQty);
                            if (txtQuantity.Text != string.Empty)
                            {
                                // When the user setting equals 1, Down moves by a single unit
                                // instead of by the lot, and it stops at 0. For example, 5 becomes
                                // 4, 1 becomes 0, and 0 stays 0.
                                if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                                {
                                    if (intQty != 0)
                                    {
                                        intQty = intQty - 1;
                                        txtQuantity.Text = intQty.ToString();
                                        return;
                                    }
                                }
                                else
                                {
                                    if (intQty != 0)
                                    {
                                        // An exact multiple drops by one lot, but only while the
                                        // result stays above zero. With minLot 50, 150 becomes
                                        // 100, while 50 stays 50, so Down never produces 0 here.
                                        if (intQty % minLot == 0)
                                        {
                                            if ((intQty - minLot) > 0)
                                            {
                                                int Qty = intQty - minLot;
                                                txtQuantity.Text = Qty.ToString();
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            int Division = 0;
                                            // Integer division truncates, so this rounds down to
                                            // the lot below. With minLot 50, 130 gives Division 2
                                            // and becomes 100. A value under one lot, such as 30,
                                            // gives Division 0 and is raised to 50 instead.
                                            Division = intQty / minLot;
                                            if (Division == 0)
                                            {
                                                txtQuantity.Text = minLot.ToString();
                                                return;
                                            }
                                            else
                                            {
                                                int Qty = Division * minLot;
                                                txtQuantity.Text = Qty.ToString();
                                                return;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else if (e.KeyCode == Keys.Up && txtQuantity.Text != string.Empty)
                        {
                            int intQty;
                            // Up returns early on unparsable text. Unlike Down, it does not
                            // require a nonzero quantity in the one-unit mode.
                            if (!int.TryParse(txtQuantity.Text, out intQty))
                            {
                                return;
                            }
                            // In one-unit mode, Up adds 1 from any parsed value, including 0, so
                            // an empty-looking "0" becomes 1.
                            if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)//option for derivative
                            {
                                intQty = intQty + 1;
                                txtQuantity.Text = intQty.ToString();
                                return;
                            }
                            if (intQty != 0)
                            {
                                // An exact multiple rises by one lot. With minLot 50, 100 becomes
                                // 150. A quantity of 0 is left as it is in lot mode.
                                if (intQty % minLot == 0)
                                {
                                    int Qty = intQty + minLot;
                                    txtQuantity.Text = Qty.ToString();
                                    return;
                                }
                                else
                                {
                                    int Division = 0;
                                    Division = intQty / minLot;
                                    if (Division == 0)
                                    {
                                        txtQuantity.Text = minLot.ToString();
                                        return;
                                    }
                                    // A value that is not a multiple rounds up to the next lot.
                                    // With minLot 50, 130 gives Division 2 and becomes 150, and 30
                                    // gives Division 0 and becomes 50.
                                    int Qty = (Division + 1) * minLot;
                                    txtQuantity.Text = Qty.ToString();
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (cboInstrument.Text == "EQUITY")
                    {
                        // Equity stepping happens only when the user's equity-lot setting is on.
                        // Otherwise the arrow keys leave the quantity alone.
                        if (clsBALCommon.gobjclsVariable.UserEquityLot == true)
                        {
                            // Single quotes in the security text are doubled so that they stay
                            // inside the SQL literal. Rows are ordered by expiry, so row 0 carries
                            // the lot of the earliest-expiring FUTSTK contract for this security.
                            string sql = "select MKT_LOT,expiry_date from security_exch_map where SEM_ASSET_TOKEN = '" + txtSecurity.Text.Replace("'", "''") + "' and instrument_name ='FUTSTK' order by expiry_date asc";
                            DataTable dt = new DataTable();
                            dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sql);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["MKT_LOT"].ToString() != null)
                                {
                                    // This overwrites the shared minLot field, and the derivative
                                    // branch then reads it on its next use after
                                    // MinMktLotPopulation. If the query returns no rows, minLot
                                    // keeps whatever value it had and nothing is stepped.
                                    minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString());
                                }
                                if (minLot != 0)
                                {
                                    if (e.KeyCode == Keys.Down)
                                    {
                                        int intQty = 0;
                                        int.TryParse(txtQuantity.Text, out intQty);
                                        // Equity Down has no one-unit mode. It needs nonempty text
                                        // that parses to a nonzero value, and it then applies the
                                        // same lot rounding as above.
                                        if (txtQuantity.Text != string.Empty && intQty != 0)
                                        {
                                            if (intQty % minLot == 0)
                                            {
                                                if ((intQty - minLot) > 0)
                                                {
                                                    // With minLot 100, 300 becomes 200, and 100 stays
                                                    // 100 because 0 is not above zero.
                                                    int Qty = intQty - minLot;
                                                    txtQuantity.Text = Qty.ToString();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                int Division = 0;
                                                Division = intQty / minLot;
                                                if (Division == 0)
                                                {
                                                    txtQuantity.Text = minLot.ToString();
                                                    return;
                                                }
                                                // With minLot 100, 250 floors to 200, while 40 jumps
                                                // to 100 through the Division 0 case above.
                                                int Qty = Division * minLot;
                                                txtQuantity.Text = Qty.ToString();
                                                return;
                                            }
                                        }
                                    }
                                    else if (e.KeyCode == Keys.Up && txtQuantity.Text != string.Empty)
                                    {
                                        int intQty;
                                        // Equity Up likewise ignores unparsable text and leaves 0
                                        // unchanged. Nonzero values step to the next lot, so 300
                                        // becomes 400 and 250 becomes 300.
                                        if (!int.TryParse(txtQuantity.Text, out intQty))
                                        {
                                            return;
                                        }
                                        if (intQty != 0)
                                        {
                                            if (intQty % minLot == 0)
                                            {
                                                int Qty = intQty + minLot;
                                                txtQuantity.Text = Qty.ToString();
                                                return;
                                            }
                                            else
                                            {
                                                int Division = 0;
                                                Division = intQty / minLot;
                                                if (Division == 0)
                                                {
                                                    txtQuantity.Text = minLot.ToString();
                                                    return;
                                                }
                                                int Qty = (Division + 1) * minLot;
                                                txtQuantity.Text = Qty.ToString();

                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The checkbox stores or clears the retained client only for a new or copied order, that
        /// is, when the OI number is blank or "0", and only when SnapShot.OIB_CLIENT_ID is empty.
        /// cboProCli_SelectedIndexChanged also sets Checked. That raises this handler only when the
        /// value actually changes.
        /// </summary>
        private void chkRetainClient_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SnapShot.OIB_CLIENT_ID))
            {
                if (chkRetainClient.Checked == true)
                {
                    if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                    {
                        if (cboInstrument.Text == "EQUITY")
                        {
                            // For equity, as for derivatives, the current client type is
                            // stored. The entered client ID is then
                            // kept per type, so CLI and FI clients are remembered in separate
                            // slots.
                            clsVariables.gsRetainNewOICliType = cboProCli.Text;

                            if (cboProCli.Text == "CLI")
                            {
                                // An empty client ID does not overwrite the slot. When the type
                                // combo ticks the box right after clearing txtClientId, the stored
                                // client therefore survives and is copied back into the textbox.
                                if (txtClientId.Text != string.Empty)
                                {
                                    clsVariables.gsRetainNewOICLient = txtClientId.Text;
                                }
                            }
                            else if (cboProCli.Text == "FI")
                            {
                                if (txtClientId.Text != string.Empty)
                                {
                                    clsVariables.gsRetainNewOIFICLient = txtClientId.Text;
                                }
                            }
                        }
                        else if (cboInstrument.Text != "EQUITY")
                        {
                            // Non-equity instruments use the Drv set of fields, so an equity
                            // client and a derivative client can be retained at the same time.
                            clsVariables.gsRetainNewOICliTypeDrv = cboProCli.Text;
                            if (cboProCli.Text == "CLI")
                            {
                                if (txtClientId.Text != string.Empty)
                                {
                                    clsVariables.gsRetainNewOICLientDrv = txtClientId.Text;
                                }
                            }
                            else if (cboProCli.Text == "FI")
                            {
                                if (txtClientId.Text != string.Empty)
                                {
                                    clsVariables.gsRetainNewOIFICLientDrv = txtClientId.Text;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unticking clears the stored type and only the slot of the currently selected
                    // type. A retained client of the other type (CLI or FI) is kept.
                    if (cboInstrument.Text == "EQUITY")
                    {
                        if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                        {
                            clsVariables.gsRetainNewOICliType = string.Empty;
                            if (cboProCli.Text == "CLI")
                            {
                                clsVariables.gsRetainNewOICLient = string.Empty;
                            }
                            else if (cboProCli.Text == "FI")
                            {
                                clsVariables.gsRetainNewOIFICLient = string.Empty;
                            }
                        }
                    }
                    else if (cboInstrument.Text != "EQUITY")
                    {
                        if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                        {
                            clsVariables.gsRetainNewOICliTypeDrv = string.Empty;
                            if (cboProCli.Text == "CLI")
                            {
                                clsVariables.gsRetainNewOICLientDrv = string.Empty;
                            }
                            else if (cboProCli.Text == "FI")
                            {
                                clsVariables.gsRetainNewOIFICLientDrv = string.Empty;
                            }
                        }
                    }
                }
            }

        }

        ///When user changes this dropdown, system should provide the "blank" in the client id textbox
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The client ID is blanked before the retained value is looked up. That makes the
            // Checked change below see an empty textbox, so it cannot replace the stored client
            // with the previous type's ID.
            txtClientId.Text = string.Empty;
            // When SnapShot.OIB_CLIENT_ID is not empty, the method stops after the blanking. The
            // checkbox is left untouched and nothing is restored.
            if (string.IsNullOrEmpty(SnapShot.OIB_CLIENT_ID))
            {
                if (cboInstrument.Text == "EQUITY")
                {
                    switch (cboProCli.Text)
                    {
                        case "CLI":
                            // A stored client for the newly chosen type ticks the box. The stored
                            // ID is copied back only for a new order. With no stored client, the
                            // box is unticked, which also clears that type's slot through
                            // chkRetainClient_CheckedChanged.
                            if (clsVariables.gsRetainNewOICLient != string.Empty)
                            {
                                chkRetainClient.Checked = true;
                                if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                                {
                                    txtClientId.Text = clsVariables.gsRetainNewOICLient;
                                }
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                            break;

                        case "FI":
                            if (clsVariables.gsRetainNewOIFICLient != string.Empty)
                            {
                                chkRetainClient.Checked = true;
                                if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                                {
                                    txtClientId.Text = clsVariables.gsRetainNewOIFICLient;
                                }
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                            break;
                    }
                }
                else if (cboInstrument.Text != "EQUITY")
                {
                    // Same restore logic as the equity switch, but reading the Drv slots. Types
                    // other than CLI and FI match no case and leave the checkbox as it was.
                    switch (cboProCli.Text)
                    {
                        case "CLI":
                            if (clsVariables.gsRetainNewOICLientDrv != string.Empty)
                            {
                                chkRetainClient.Checked = true;
                                if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                                {
                                    txtClientId.Text = clsVariables.gsRetainNewOICLientDrv;
                                }
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                            break;

                        case "FI":
                            if (clsVariables.gsRetainNewOIFICLientDrv != string.Empty)
                            {
                                chkRetainClient.Checked = true;
                                if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                                {
                                    txtClientId.Text = clsVariables.gsRetainNewOIFICLientDrv;
                                }
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// If the operation of New/Copy is used( OINUMBER =0 or blank), and
        /// a) Equity, client checkbox is check the values should be stored in session cache in their designated panels
        /// b)Equity, Client Checkbox is uncheck, the values in cache for that panel's id is unset
        /// </summary>
        private void frmNewOrderInstruction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On close, the retained values are written from the final state of the form. The
            // close then always continues with SaveRetainDealer, SetForegroundWindow,
            // ReleaseMyForm and clearing the MDI parent's reference. An exception at any step
            // skips the remaining steps, is logged, and the close itself goes ahead because
            // e.Cancel is never set.
            try
            {
                if (string.IsNullOrEmpty(SnapShot.OIB_CLIENT_ID))
                {
                    // The checkbox state is stored whatever the instrument or OI number, as long
                    // as SnapShot.OIB_CLIENT_ID is empty.
                    clsVariables.gsRetainNewOIState = chkRetainClient.Checked;
                    if (cboInstrument.Text == "EQUITY")
                    {
                        if ((txtOINumber.Text == string.Empty || txtOINumber.Text == "0"))
                        {
                            if (chkRetainClient.Checked == true)
                            {
                                // Besides the per-type slot, the type and client are also written
                                // to the gsRetainNewOIEquity pair. The client text is stored as it
                                // is, even when it is empty.
                                if (cboProCli.Text == "CLI")
                                {
                                    clsVariables.gsRetainNewOICLient = txtClientId.Text;
                                    clsVariables.gsRetainNewOICliType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIEquityClientType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIEquityClient = txtClientId.Text;
                                }
                                else if (cboProCli.Text == "FI")
                                {
                                    clsVariables.gsRetainNewOIFICLient = txtClientId.Text;
                                    clsVariables.gsRetainNewOICliType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIEquityClientType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIEquityClient = txtClientId.Text;
                                }
                            }
                            else
                            {
                                // Unticked at close, the per-type slot, the type and the equity
                                // pair are all cleared, but only for CLI or FI. Any other type
                                // leaves everything as it was.
                                switch (cboProCli.Text)
                                {
                                    case "CLI":
                                        clsVariables.gsRetainNewOICLient = string.Empty;
                                        clsVariables.gsRetainNewOICliType = string.Empty;
                                        clsVariables.gsRetainNewOIEquityClientType = string.Empty;
                                        clsVariables.gsRetainNewOIEquityClient = string.Empty;
                                        break;
                                    case "FI":
                                        clsVariables.gsRetainNewOIFICLient = string.Empty;
                                        clsVariables.gsRetainNewOICliType = string.Empty;
                                        clsVariables.gsRetainNewOIEquityClientType = string.Empty;
                                        clsVariables.gsRetainNewOIEquityClient = string.Empty;
                                        break;
                                }

                            }
                        }
                    }
                    else
                    {
                        // Unlike the equity branch, the derivative branch runs without checking
                        // the OI number. It writes or clears the Drv slot, the Drv type and the
                        // gsRetainNewOIDrv pair in the same pattern.
                        if (cboInstrument.Text != "EQUITY")
                        {
                            if (chkRetainClient.Checked == true)
                            {
                                if (cboProCli.Text == "CLI")
                                {
                                    clsVariables.gsRetainNewOICLientDrv = txtClientId.Text;
                                    clsVariables.gsRetainNewOICliTypeDrv = cboProCli.Text;
                                    clsVariables.gsRetainNewOIDrvClientType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIDrvClient = txtClientId.Text;
                                }
                                else if (cboProCli.Text == "FI")
                                {
                                    clsVariables.gsRetainNewOIFICLientDrv = txtClientId.Text;
                                    clsVariables.gsRetainNewOICliTypeDrv = cboProCli.Text;
                                    clsVariables.gsRetainNewOIDrvClientType = cboProCli.Text;
                                    clsVariables.gsRetainNewOIDrvClient = txtClientId.Text;
                                }
                            }
                            else
                            {
                                switch (cboProCli.Text)
                                {
                                    case "CLI":
                                        clsVariables.gsRetainNewOICLientDrv = string.Empty;
                                        clsVariables.gsRetainNewOICliTypeDrv = string.Empty;
                                        clsVariables.gsRetainNewOIDrvClientType = string.Empty;
                                        clsVariables.gsRetainNewOIDrvClient = string.Empty;
                                        break;
                                    case "FI":
                                        clsVariables.gsRetainNewOIFICLientDrv = string.Empty;
                                        clsVariables.gsRetainNewOICliTypeDrv = string.Empty;
                                        clsVariables.gsRetainNewOIDrvClientType = string.Empty;
                                        clsVariables.gsRetainNewOIDrvClient = string.Empty;
                                        break;
                                }
                            }
                        }
                    }
                }
                SaveRetainDealer();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                // The form is handed back to the MDI parent, and the parent's field is then
                // nulled. Any later access through gobjfrmNewOrderInstruction therefore sees no
                // open form.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmNewOrderInstruction_FormClosing", "frmNewOrderInstruction_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.DarkBlue, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Down is tested first, so Shift+Down still triggers the search. Shift+F7 opens the list
        /// instead.
        /// </summary>
        private void txtSecurity_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                SecuritySearch();
            }
            else if (e.Shift == true && e.KeyCode == Keys.F7)
            {
                ShowSecurityList();
            }
        }

        /// <summary>
        /// Arrow keys move the price by TickSizeEquity and reformat it to two decimals. For
        /// example, 10.10 minus 0.05 shows 10.05, because "f2" rounds away binary error, and a tick
        /// finer than 0.01 would be lost to that rounding. Text equal to _market is never stepped.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            double dblPrice, dblInitPrice;
            if (cboMktType.Text == "SS")
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        // Under market type "SS", Down has no lower bound. A price of 0.03 with a
                        // tick of 0.05 becomes -0.02.
                        if (txtPrice.Text != string.Empty && txtPrice.Text != _market)
                        {
                            double.TryParse(txtPrice.Text, out dblInitPrice);
                            dblPrice = dblInitPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                            txtPrice.Text = dblPrice.ToString("f2");
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Up && txtPrice.Text != _market)
                    {
                        // Up does not require text. Empty or unparsable text parses as 0, so the
                        // first Up shows exactly one tick.
                        double.TryParse(txtPrice.Text, out dblInitPrice);
                        dblPrice = dblInitPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                        txtPrice.Text = dblPrice.ToString("f2");
                        return;
                    }

                }
            }
            else
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        // For other market types, Down skips a price of "0" and any step that
                        // would go below zero. With a tick of 0.05, 0.05 becomes 0.00, while 0.03
                        // is left unchanged.
                        if (txtPrice.Text != string.Empty && txtPrice.Text != _market && txtPrice.Text != "0")
                        {
                            double.TryParse(txtPrice.Text, out dblInitPrice);
                            if ((dblInitPrice - clsBALCommon.gobjclsVariable.TickSizeEquity) >= 0)
                            {
                                dblPrice = dblInitPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                txtPrice.Text = dblPrice.ToString("f2");
                                return;
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up && txtPrice.Text != _market)
                    {
                        double.TryParse(txtPrice.Text, out dblInitPrice);
                        dblPrice = dblInitPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                        txtPrice.Text = dblPrice.ToString("f2");
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// On key release, L, M or T appends 5, 6 or 3 zeros, so "25" plus T gives "25000". The
        /// caret then moves to the end. Appending happens only when the text parses to a nonzero
        /// int and CheckMod is 0.
        /// </summary>
        private void txtQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            //if is is not shift M,then only we should work of KeyUP event for acceleration to M
            if (!clsBALCommon.gobjclsVariable.IsShiftMPressed)
            {
                if (txtQuantity.Text != "0")
                {
                    int value;
                    // Text that does not parse, including digits already past the int range,
                    // yields 0 and blocks appending. So "5" plus M gives "5000000", a second M
                    // gives "5000000000000", and further presses do nothing.
                    int.TryParse(txtQuantity.Text, out value);
                    if (value != 0)
                    {
                        if (clsBALCommon.gobjclsVariable.CheckMod == 0)
                        {
                            switch (e.KeyCode)
                            {
                                case Keys.L:
                                    {

                                        txtQuantity.Text = txtQuantity.Text + "00000";
                                        txtQuantity.Select(txtQuantity.Text.Length, txtQuantity.Text.Length);
                                        break;
                                    }
                                case Keys.M:
                                    {

                                        txtQuantity.Text = txtQuantity.Text + "000000";
                                        txtQuantity.Select(txtQuantity.Text.Length, txtQuantity.Text.Length);
                                        break;
                                    }
                                case Keys.T:
                                    {

                                        txtQuantity.Text = txtQuantity.Text + "000";
                                        txtQuantity.Select(txtQuantity.Text.Length, txtQuantity.Text.Length);
                                        break;
                                    }
                            }
                        }
                        // CheckMod is reset after every release on a nonzero quantity, so a
                        // nonzero CheckMod suppresses only the next expansion.
                        clsBALCommon.gobjclsVariable.CheckMod = 0;

                    }
                }
            }
            else
            {
                // The release that follows a Shift+M sets nothing in the textbox. It only clears
                // the flag, so the next release is processed normally.
                clsBALCommon.gobjclsVariable.IsShiftMPressed = false;
            }
        }

        /// <summary>
        /// The first letter of the side text, compared without case, picks the buy or sell
        /// background colour. Any other text leaves the current colour.
        /// </summary>
        private void cboSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSide.Text != string.Empty)
            {
                if (cboSide.Text.ToUpper().StartsWith("B"))
                {
                    this.BackColor = clsVariables.buyColor;
                }
                else if (cboSide.Text.ToUpper().StartsWith("S"))
                {
                    this.BackColor = clsVariables.sellColor;
                }

            }
        }

        /// <summary>
        /// Dealer retention applies only when gstrUserType equals the name of EnumUserType.H and
        /// OIValues is not OIDerivBulk. Ticking with an empty dealer box keeps any previously
        /// stored dealer, and unticking clears it.
        /// </summary>
        private void chkRetainDealer_CheckedChanged(object sender, EventArgs e)
        {
            if (clsVariables.gstrUserType == EnumUserType.H.ToString() && clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.OIDerivBulk)
            {
                if (chkRetainDealer.Checked)
                {
                    if (txtDealer.Text != string.Empty)
                    {
                        clsVariables.gsRetainNewOIDealer = txtDealer.Text;
                    }
                }
                else
                {
                    clsVariables.gsRetainNewOIDealer = string.Empty;
                }
            }
        }

        /// <summary>
        /// While Cancel is disabled, each tick asks whether to unload the screen. Only a return
        /// value of 1 re-enables Cancel and stops the timer, so any other answer repeats the prompt
        /// on the next tick. If Cancel is already enabled, the timer simply stops.
        /// </summary>
        private void tmrNewOI_Tick(object sender, EventArgs e)
        {
            if (!btnCancel.Enabled)
            {
                int rslt = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Instruction Screen? ", MessageBoxIcon.Asterisk);
                if (rslt == 1)
                {
                    btnCancel.Enabled = true;
                    tmrNewOI.Enabled = false;
                }
            }
            else
            {
                tmrNewOI.Enabled = false;
            }
        }

        /// <summary>
        /// Builds an ActiveDealer request for the dealer typed in txtDealer, with blank security
        /// and client IDs, and sends it to the ORS through the MDI parent. The segment comes from
        /// the blotter snapshot's instrument type, not from this form's instrument combo.
        /// </summary>
        private void btnActiveDealer_Click(object sender, EventArgs e)
        {
            try
            {
                _activeDealer = new ActiveDealer();
                _activeDealer.Exchange = "NSE";
                _activeDealer.Transcode = -7054;
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot().InstrumentType == "EQUITY")
                {
                    _activeDealer.Segment = "E";
                }
                else
                {
                    _activeDealer.Segment = "D";
                }
                // DrvFlag is set only for these four OIValues. For any other value, it keeps
                // whatever default ActiveDealer gives it.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIDeriv
                   || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIActiveDea)
                {
                    _activeDealer.DrvFlag = "A";

                }
                else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIDerivBulk ||
                    clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIDerivCopyBulk)
                {
                    _activeDealer.DrvFlag = "D";

                }
                _activeDealer.SecurityId = string.Empty;
                _activeDealer.ClientId = string.Empty;
                _activeDealer.DealerId = clsBALCommon.gobjclsFunction.ConvertToLong(txtDealer.Text);
                clsMain.gobjFrmMdi.SendDataToOrs(_activeDealer.SendDealerRequest());
                // Both request buttons are disabled only after a successful send. If anything
                // above throws, the exception is logged and the buttons stay enabled.
                btnRuleEngine.Enabled = false;
                btnActiveDealer.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmnewOI-btnOk_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.DarkBlue, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// The request is sent only after the client and the security both validate. Each failure
        /// writes lblErrMessage, clears the bad input and moves focus to it, and the buttons stay
        /// enabled.
        /// </summary>
        private void btnRuleEngine_Click(object sender, EventArgs e)
        {
            try
            {
                _activeDealer = new ActiveDealer();
                _activeDealer.Exchange = "NSE";
                _activeDealer.Transcode = -7050;
                BlotterSnapShot _snapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot();
                // As in the active-dealer request, the segment comes from the blotter snapshot.
                // Here DrvFlag is "N" for equity and "Y" otherwise.
                if (_snapShot.InstrumentType == "EQUITY")
                {
                    _activeDealer.Segment = "E";
                    _activeDealer.DrvFlag = "N";
                }
                else
                {
                    _activeDealer.Segment = "D";
                    _activeDealer.DrvFlag = "Y";
                }
                if (txtClientId.Text == string.Empty)
                {
                    lblErrMessage.Text = "Client ID can not be blank for rule engine";
                    txtClientId.Focus();
                    return;
                }
                else
                {
                    // The client is validated against the selected client type. An invalid ID is
                    // cleared rather than kept for editing.
                    if (!clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text, cboProCli.Text))
                    {
                        lblErrMessage.Text = "Enter a valid client ID";
                        txtClientId.Text = string.Empty;
                        txtClientId.Focus();
                        return;
                    }
                }

                double strikePr;
                // A blank strike price becomes 0, so the validation calls receive "0" as the
                // strike text.
                if (txtStrikePrice.Text == string.Empty)
                {
                    strikePr = 0;
                }
                else
                {
                    strikePr = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text);
                }
                string SecId = string.Empty;
                string SecIdBSE = string.Empty;
                if (cboInstrument.Text == "EQUITY")
                {
                    // Equity passes if either exchange validates the security. Because of
                    // short-circuiting, the second call, which fills SecIdBSE, runs only when the
                    // first fails.
                    if (!(clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, strikePr.ToString(), "NSE", ref SecId)
                                            || clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, strikePr.ToString(), "BSE", ref SecIdBSE)))
                    {
                        lblErrMessage.Text = "Invalid security";
                        txtSecurity.Text = string.Empty;
                        dtpExpiryDate.Text = string.Empty;
                        txtStrikePrice.Text = string.Empty;
                        txtSecurity.Focus();
                        return;
                    }
                }
                else
                {
                    // Non-equity securities are validated against the exchange chosen in
                    // cboExchange only.
                    if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstrument.Text, dtpExpiryDate.Text, cboOptType.Text, strikePr.ToString(), cboExchange.Text, ref SecId) == false)
                    {

                        lblErrMessage.Text = "Invalid security";
                        txtSecurity.Text = string.Empty;
                        dtpExpiryDate.Text = string.Empty;
                        txtStrikePrice.Text = string.Empty;
                        txtSecurity.Focus();
                        return;
                    }
                }
                // The request carries the security and client validated above.
                _activeDealer.SecurityId = SecId != string.Empty ? SecId : SecIdBSE;
                _activeDealer.ClientId = txtClientId.Text;
                _activeDealer.DealerId = clsBALCommon.gobjclsFunction.ConvertToLong(txtDealer.Text);
                clsMain.gobjFrmMdi.SendDataToOrs(_activeDealer.SendDealerRequest());
                btnRuleEngine.Enabled = false;
                btnActiveDealer.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-btnOk_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.DarkBlue, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion

        #endregion

        #region " Overrides "

        /// <summary>
        /// WinForms reads CreateParams when it creates the window handle, so the extra style
        /// applies from creation. The permission demand runs first and can throw before any
        /// parameters are returned.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style from the base parameters and adds this single
                // bit.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }


        #endregion

        #region Resolve Block order
        /// <summary>
        /// function will activate new order from block order from whenever form will activate
        /// </summary>
        private void frmNewOrderInstruction_Activated(object sender, EventArgs e)
        {
            // Each time this form is activated, it stores itself as the shared ActiveForm. Code
            // that reads that variable then acts on whichever form was activated most recently.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion

        /// <summary>
        /// Selecting all the text on entry lets a typed value replace the old price instead of
        /// being inserted into it.
        /// </summary>
        private void txtPrice_Enter(object sender, EventArgs e)
        {
            txtPrice.SelectAll();
        }

        /// <summary>
        /// Same select-all behaviour for the quantity, so typing on entry starts a fresh number,
        /// which the KeyUp letter shortcuts then extend.
        /// </summary>
        private void txtQuantity_Enter(object sender, EventArgs e)
        {
            txtQuantity.SelectAll();
        }
    }
}
