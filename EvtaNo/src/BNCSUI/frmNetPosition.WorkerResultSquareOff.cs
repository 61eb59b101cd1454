/*
 * Finishes the net-position query when its background worker completes, and guards the Square Off
 * button. On completion the handler clears the previous lookup tables, unlocks and configures the
 * three spreads, and either reports that no data was found or shows the form and fills the grid.
 * It then maps each row to keys made of exchange, segment and security id in SecList. For each key
 * it takes the last traded price from the market watch or subscribes to broadcast, then refreshes
 * M2M for that key. The Square Off handler checks privilege and pending orders, copies the active
 * grid row into instance fields, and only then calls checkingForSquareOff.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using RaldeVia.DrataVex.MarketWatch;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmNetPosition : Form
    {
        /// <summary>
        /// Query object whose dtNetPos table and ProCli value drive the completion handler's empty
        /// check, column relabelling and row-to-key mapping.
        /// </summary>
        private clsClientQueries mobjQuery;
        /// <summary>
        /// Grid-selection flags read by the Square Off handler: when the net-position grid is not
        /// selected for one organisation value, a selected buy or sell grid that has rows blocks
        /// square off.
        /// </summary>
        private bool buyGridSelected = false;
        private bool sellGridSelected = false;
        private bool netpositionGridSelected = false;
        /// <summary>
        /// Column indexes of the net-position sheet. The handlers below read the same positions as
        /// literals, for example 15 for net quantity, 0x12 (18) for book type and 0x16 (22) for
        /// settlement type.
        /// </summary>
        private const int frmNetPosition_mnCOL_NET_NETQTY = 15;
        private const int frmNetPosition_mnCOL_NET_BOOK_TYPE = 0x12;
        private const int frmNetPosition_mnCOL_NET_M2M = 0x15;
        private const int frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE = 0x16;
        private const int frmNetPosition_mnCOL_NET_BOOK_NO = 0x18;

        /// <summary>
        /// Does nothing with the worker result or error in e; it reads everything from
        /// mobjQuery.dtNetPos, which the worker is expected to have filled.
        /// </summary>
        private void bwNetPosition_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Scratch list reused across rows. Every list stored in SecList is a copy of it, so
            // clearing it later never empties a stored entry.
            List<int> intTokenList = new List<int>();
            // Both tables are rebuilt from scratch, so row indexes and prices from an earlier
            // query do not leak into this one.
            this.SecList.Clear();
            this.dictOLDM2MLtpValuesNetPos.Clear();
            try
            {
                // UnsubifSubbed runs before any new key is built, so the subscription step further
                // down starts from this query's rows only.
                this.UnsubifSubbed();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlyFile, "frmNetPosition bwNetPosition_RunWorkerCompleted ", " In bwNetPosition_RunWorkerCompleted " + DateTime.Now.ToString());
                this.pnlNetPosition.Enabled = true;
                this.fpNetPosition.Enabled = true;
                this.fpNetPosition_Sheet1.DataAutoSizeColumns = false;
                this.fpNetPosition_Sheet1.DataAutoCellTypes = false;
                this.fpNetPosition.AllowColumnMove = false;
                this.fpBuySpread_Sheet1.DataAutoSizeColumns = false;
                this.fpSellSpread_Sheet1.DataAutoSizeColumns = false;
                this.fpBuySpread_Sheet1.DataAutoCellTypes = false;
                this.fpSellSpread_Sheet1.DataAutoCellTypes = false;
                this.fpBuySpread.AllowColumnMove = false;
                this.fpSellSpread.AllowColumnMove = false;
                // With no rows the form is not shown. If the client query form is open it gets the
                // no-data message and focus, and the method returns. Otherwise the message goes to
                // this form's error label.
                if (this.mobjQuery.dtNetPos.Rows.Count == 0)
                {
                    bool flag = false;
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(flag, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                        if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                        {
                            clsMain.gobjFrmMdi._objfrmClientQuery.Focus();
                        }
                        return;
                    }
                    this.lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.Focus();
                    }
                }
                else
                {
                    // Column relabelling applies only when gstrAFI is set. Column 1 and column
                    // 0x18 (24) swap between book id, client id and exchange client id depending
                    // on ProCli. For "ALL", column 0x15 (21), the M2M column index, is hidden.
                    if (clsVariables.gstrAFI)
                    {
                        if (this.mobjQuery.ProCli == "CLI-PRO")
                        {
                            this.fpNetPosition_Sheet1.Columns[1].Label = "BookId";
                            this.fpNetPosition_Sheet1.Columns[0x18].Label = "Cli Id";
                        }
                        if ((this.mobjQuery.ProCli == "CLI") || (this.mobjQuery.ProCli == "FI"))
                        {
                            this.fpNetPosition_Sheet1.Columns[1].Label = "Cli Id";
                            this.fpNetPosition_Sheet1.Columns[0x18].Label = "ExchClientId";
                        }
                        if (this.mobjQuery.ProCli == "ALL")
                        {
                            this.fpNetPosition_Sheet1.Columns[0x15].Visible = false;
                        }
                    }
                    // Shows the form held by the MDI parent as an owned window, centred on its
                    // parent and kept out of the taskbar, then moves focus to the net-position
                    // grid.
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.StartPosition = FormStartPosition.CenterParent;
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
                    base.Focus();
                    this.fpNetPosition.Focus();
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        // The query form is closed only on this branch, once results exist; on the
                        // empty branch it stays open to show the message.
                        clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                    }
                    // The grid is populated first, then formulae and gross M2M are computed from
                    // the same table, and the caption is updated last.
                    this.PopulateSpread(this.mobjQuery.dtNetPos);
                    this.PopulateFormulae(this.mobjQuery.dtNetPos);
                    this.PopulateGrossM2M(this.mobjQuery.dtNetPos);
                    this.DisplayFormCaption();
                    DataTable dtNetPostion = new DataTable();
                    if (this.mobjQuery.dtNetPos.Rows.Count > 0)
                    {
                        dtNetPostion = this.mobjQuery.dtNetPos;
                        // Builds SecList, which maps each key to the list of row indexes that
                        // share it. For example, rows 0 and 2 with key "XYZE123" give
                        // SecList["XYZE123"] = [0, 2].
                        for (int i = 0; i < dtNetPostion.Rows.Count; i++)
                        {
                            // With interoperability on, the row's own exchange is ignored. The
                            // security is validated against two exchange codes, and the row is
                            // registered under one key per exchange where it is valid.
                            if (clsBALCommon.gobjclsVariable.Interoperability)
                            {
                                bool isExcActVoild = false;
                                bool isBseActVoild = false;
                                string lstrValidationMsg = string.Empty;
                                // GetSegment maps the instrument name to a segment code. Segment
                                // "E" takes the equity validation against both exchanges; every
                                // other segment takes the derivative validation.
                                string segment = clsBALCommon.gobjclsVariable.GetSegment[dtNetPostion.Rows[i]["instrument_name"].ToString()];
                                if (segment.Equals("E"))
                                {
                                    clsBALCommon.gobjclsValidation.ValidateEqSecurity(dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "NSE", 0L, string.Empty, out isExcActVoild, out lstrValidationMsg);
                                    clsBALCommon.gobjclsValidation.ValidateEqSecurity(dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "BSE", 0L, string.Empty, out isBseActVoild, out lstrValidationMsg);
                                }
                                else
                                {
                                    // Blank expiry, option type or strike cells are passed as an
                                    // empty string or 0.0 rather than converted.
                                    string expiry_Date = string.Empty;
                                    string option_Type = string.Empty;
                                    double strike_Price = 0.0;
                                    if (dtNetPostion.Rows[i]["expiry_date"].ToString().Trim() != string.Empty)
                                    {
                                        expiry_Date = dtNetPostion.Rows[i]["expiry_date"].ToString();
                                    }
                                    if (dtNetPostion.Rows[i]["option_type"].ToString().Trim() != string.Empty)
                                    {
                                        option_Type = dtNetPostion.Rows[i]["option_type"].ToString();
                                    }
                                    if (dtNetPostion.Rows[i]["strike_price"].ToString().Trim() != string.Empty)
                                    {
                                        strike_Price = Convert.ToDouble(dtNetPostion.Rows[i]["strike_price"]);
                                    }
                                    clsBALCommon.gobjclsValidation.ValidateDrvSecurity(dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "NSE", dtNetPostion.Rows[i]["symbol"].ToString(), dtNetPostion.Rows[i]["instrument_name"].ToString(), expiry_Date, option_Type, strike_Price, out isExcActVoild, out lstrValidationMsg);
                                    // Derivative rows are validated against the first exchange
                                    // only, so they are never registered under the second
                                    // exchange's key.
                                    isBseActVoild = false;
                                }
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlyFile, "frmNetPosition : bwNetPosition_RunWorkerCompleted", "Security ID; " + dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim() + " NSE Validity : " + isExcActVoild.ToString());
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlyFile, "frmNetPosition : bwNetPosition_RunWorkerCompleted", "Security ID; " + dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim() + " BSE Validity : " + isBseActVoild.ToString());
                                // A row valid on both exchanges lands under two keys; for example,
                                // security 123 in segment "E" gets a key for each exchange prefix.
                                if (isBseActVoild)
                                {
                                    intTokenList.Clear();
                                    string lstBSETokenMapping_Key = "BSE" + segment + dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();
                                    if (!this.SecList.ContainsKey(lstBSETokenMapping_Key))
                                    {
                                        intTokenList.Add(i);
                                        this.SecList.Add(lstBSETokenMapping_Key, new List<int>(intTokenList));
                                    }
                                    else
                                    {
                                        // This adds the index to the stored list itself, then
                                        // swaps that entry for a fresh copy. The dictionary
                                        // therefore never shares a list object with intTokenList,
                                        // which is cleared for later rows.
                                        intTokenList = this.SecList[lstBSETokenMapping_Key];
                                        intTokenList.Add(i);
                                        this.SecList.Remove(lstBSETokenMapping_Key);
                                        this.SecList.Add(lstBSETokenMapping_Key, new List<int>(intTokenList));
                                    }
                                }
                                if (isExcActVoild)
                                {
                                    intTokenList.Clear();
                                    string lstNSETokenMapping_Key = "NSE" + segment + dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();
                                    if (!this.SecList.ContainsKey(lstNSETokenMapping_Key))
                                    {
                                        intTokenList.Add(i);
                                        this.SecList.Add(lstNSETokenMapping_Key, new List<int>(intTokenList));
                                    }
                                    else
                                    {
                                        intTokenList = this.SecList[lstNSETokenMapping_Key];
                                        intTokenList.Add(i);
                                        this.SecList.Remove(lstNSETokenMapping_Key);
                                        this.SecList.Add(lstNSETokenMapping_Key, new List<int>(intTokenList));
                                    }
                                }
                                // Skips the key-building below, which without interoperability
                                // takes the exchange from the row's ord_exch_id.
                                continue;
                            }
                            // The key is the row's exchange id, then the segment, then the
                            // security id, the same layout used under interoperability.
                            string Key = dtNetPostion.Rows[i]["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[dtNetPostion.Rows[i]["instrument_name"].ToString()] + dtNetPostion.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();
                            if (!this.SecList.ContainsKey(Key))
                            {
                                intTokenList.Clear();
                                intTokenList.Add(i);
                                this.SecList.Add(Key, new List<int>(intTokenList));
                                continue;
                            }
                            intTokenList = this.SecList[Key];
                            intTokenList.Add(i);
                            this.SecList.Remove(Key);
                            this.SecList.Add(Key, new List<int>(intTokenList));
                        }
                        // Each key first tries the market watch. If a market-watch row exists, its
                        // LTP is stored as the key's starting price, replacing any earlier value.
                        // Otherwise the key is subscribed to broadcast. RefreshM2MRealTime runs
                        // for every key either way.
                        foreach (string lstrKeys in this.SecList.Keys)
                        {
                            if (clsVariables.dictM2MValuesMktWatch.ContainsKey(lstrKeys))
                            {
                                MarketWatchSnapShot objMarketWtchSnp = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[lstrKeys]);
                                if (!this.dictM2MLtpValuesNetPos.ContainsKey(lstrKeys))
                                {
                                    this.dictM2MLtpValuesNetPos.Add(lstrKeys, objMarketWtchSnp.LTP);
                                }
                                else
                                {
                                    this.dictM2MLtpValuesNetPos.Remove(lstrKeys);
                                    this.dictM2MLtpValuesNetPos.Add(lstrKeys, objMarketWtchSnp.LTP);
                                }
                            }
                            else
                            {
                                // Splits the key back into parts: the first three characters are
                                // taken as the exchange id, and everything after the fourth as the
                                // security id. For "XYZE123" that gives exchange "XYZ", a dropped
                                // segment "E", and security "123".
                                string strTBTokeId = lstrKeys.Substring(4);
                                // The instrument name is taken from the first net-position row
                                // with that security id.
                                DataRow[] drInst = dtNetPostion.Select("ord_sem_smst_security_id = '" + strTBTokeId + "'");
                                string instrument_type = drInst[0]["instrument_name"].ToString();
                                string lstrExchId = lstrKeys.Substring(0, 3);
                                // Looks up the security's own exchange id in the master table,
                                // matching on security id and exchange. If nothing matches, the id
                                // stays empty and the subscription string is just exchange plus
                                // instrument.
                                DataRow[] drTBSymTemp = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strTBTokeId + "' AND SEM_EXM_EXCH_ID = '" + lstrExchId + "'");
                                string lstrExchSecurityId = string.Empty;
                                if (drTBSymTemp.Length != 0)
                                {
                                    lstrExchSecurityId = drTBSymTemp[0]["SEM_EXCH_SECURITY_ID"].ToString();
                                }
                                // BCastNetPosSubList holds every exchange + instrument +
                                // exchange-security-id string already subscribed, so a security
                                // shared by several keys or queries is subscribed only once.
                                if (!this.BCastNetPosSubList.Contains(lstrExchId + instrument_type + lstrExchSecurityId))
                                {
                                    this.BCastNetPosSubList.Add(lstrExchId + instrument_type + lstrExchSecurityId);
                                    this.SubscribeToBcastToken(lstrExchId + instrument_type + lstrExchSecurityId, dtNetPostion, strTBTokeId);
                                }
                            }
                            this.RefreshM2MRealTime(lstrKeys);
                        }
                    }
                    base.Focus();
                    this.fpNetPosition.Focus();
                }
            }
            catch (Exception excep)
            {
                // Any failure is logged at low criticality and swallowed, leaving the form as it
                // was set up when the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlyFile, "bwNetPosition_RunWorkerCompleted", "bwNetPosition_RunWorkerCompleted", excep, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.AMBER, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        /// <summary>
        /// Each rejection shows a message and returns before checkingForSquareOff, so that call
        /// runs only when every check has passed.
        /// </summary>
        private void btnSquareOff_Click(object sender, EventArgs e)
        {
            try
            {
                // Under interoperability this global flag is set before any check, and this method
                // never clears it, even when square off is refused.
                if (clsBALCommon.gobjclsVariable.Interoperability)
                {
                    clsBALCommon.gobjclsVariable.isSquareOff = true;
                }
                // An operator-type user is refused when gstrBuySell is "N".
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (clsVariables.gstrBuySell == "N"))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Square Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // This check applies only when the organisation is "NORBENO" and the
                    // net-position grid is not the selected one. Any rows in the selected buy or
                    // sell grid then count as pending orders and block square off.
                    if ((clsVariables.gstrOrganisation == "NORBENO") && !this.netpositionGridSelected)
                    {
                        if (this.buyGridSelected && (this.fpBuySpread_Sheet1.NonEmptyRowCount > 0))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Pending Orders cannot be Squared Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (this.sellGridSelected && (this.fpSellSpread_Sheet1.NonEmptyRowCount > 0))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Pending Orders cannot be Squared Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // Copies the active net-position row into instance fields by column position:
                    // 0 exchange, 1 client id, 2 product, 3 security id, 4 instrument, 5 symbol, 6
                    // option type, 7 expiry, 8 strike, 15 quantity, 0x12 (18) book type.
                    this.lstrSecurityId = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[3].Index].Value.ToString();
                    this.lstrExchange = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[0].Index].Value.ToString();
                    this.lstrInstrument = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[4].Index].Value.ToString();
                    this.lstrProductId = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[2].Index].Value.ToString();
                    this.lstrClientId = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();
                    this.lstrSymbol = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[5].Index].Value.ToString();
                    this.lstrExpiryDt = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[7].Index].Value.ToString();
                    this.bookType = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[0x12].Index].Value.ToString();
                    // lsClientId is read from column 1, the same column as lstrClientId, so the
                    // two always hold the same value.
                    this.lsClientId = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();
                    this.lsStrikePrice = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[8].Index].Value.ToString();
                    this.lsOptType = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[6].Index].Value.ToString();
                    this.ldQty = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[15].Index].Value.ToString();
                    // lsSett is only overwritten when the settlement cell (column 22) has text;
                    // otherwise it keeps whatever value it held before.
                    if (!string.IsNullOrEmpty(this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[0x16].Index].Value.ToString()))
                    {
                        this.lsSett = this.fpNetPosition_Sheet1.Cells[this.fpNetPosition_Sheet1.ActiveRowIndex, this.fpNetPosition_Sheet1.Columns[0x16].Index].Value.ToString();
                    }
                    // Any pending buy order on the same security, product and exchange blocks
                    // square off. Equity rows compare the security id with the order's SYMBOL
                    // column; other instruments compare it with ORD_SEM_SMST_SECURITY_ID.
                    for (int i = 0; i < this.fpBuySpread_Sheet1.NonEmptyRowCount; i++)
                    {
                        if ((this.lstrInstrument == "EQUITY") && ((this.lstrSecurityId == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["SYMBOL"].Index].Value.ToString()) && ((this.lstrProductId == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString()) && (this.lstrExchange == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString()))))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if ((this.lstrInstrument != "EQUITY") && ((this.lstrSecurityId == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString()) && ((this.lstrProductId == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString()) && (this.lstrExchange == this.fpBuySpread_Sheet1.Cells[i, this.fpBuySpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString()))))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // Same check as the buy loop, run on the sell grid with identical matching
                    // rules.
                    for (int i = 0; i < this.fpSellSpread_Sheet1.NonEmptyRowCount; i++)
                    {
                        if ((this.lstrInstrument == "EQUITY") && ((this.lstrSecurityId == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["SYMBOL"].Index].Value.ToString()) && ((this.lstrProductId == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString()) && (this.lstrExchange == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString()))))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if ((this.lstrInstrument != "EQUITY") && ((this.lstrSecurityId == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString()) && ((this.lstrProductId == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["ORD_PRODUCTID"].Index].Value.ToString()) && (this.lstrExchange == this.fpSellSpread_Sheet1.Cells[i, this.fpSellSpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString()))))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // Called on the MDI parent's net-position form instance, after the active
                    // row's values have been stored in the fields above.
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.checkingForSquareOff();
                }
            }
            catch (Exception excep)
            {
                // Errors, such as reading a cell with no active row, are logged at low criticality
                // and swallowed, and no square off happens.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlyFile, "btnSquareOff_Click", "btnSquareOff_Click", excep, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.AMBER, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }
    }
}
