/*
 * Resolves the exchange security ID for the instrument picked on the Market By Price form, builds
 * MBPSnapshot structures from the form's controls and grids, and routes incoming market-depth
 * broadcasts to the grid updaters. GetSecID reads the combo boxes and symbol text into the
 * mstrSel* fields, looks up matching rows and stores internal and exchange IDs in fields the rest
 * of the form shares. Both GetMBPSnapshot overloads copy control text into a new snapshot. The
 * side overload also takes a quantity and price from the active row of the opposite grid, and can
 * rewrite the shared proCli field. The three broadcast handlers move onto the UI thread with
 * BeginInvoke, then pass a packet on only when its exchange equals the selected exchange.
 * Exceptions are logged and swallowed, so callers get false or a partly filled snapshot, never an
 * exception.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Represents the Market By Price window.
    /// </summary>
    public partial class frmMBP : Form
    {
        #region "Method's"
        /// <summary>
        /// Gets the security ID.
        /// </summary>
        /// <returns>true if success</returns>
        private bool GetSecID()
        {
            // Every failure path returns false, including an exception, which is logged here
            // instead of being thrown to the caller.
            try
            {
                // Receives the spread security ID through the ref parameter of
                // ValidateSpreadSecurity; it is only used on the "SS" path.
                string msSecID = string.Empty;
                double dOptPrc;
                DateTime dtTempDate;
                string mssExpDt = string.Empty;

                //========================
                // Init all the variable
                //========================
                mstrSelExch = cboExchId.Text;
                // These mstrSel* fields hold the current selection for the rest of the form, so
                // they are refreshed on each call even when the lookup below fails.
                mstrSelInst = cboInst.Text;
                mstrSelSymb = txtSymbol.Text;

                // Both branches copy the expiry combo text, so mstrSelExpDt is the raw combo text
                // whatever the market type.
                if (cboMktTyp.Text == "SS")
                    mstrSelExpDt = cboCombExpDt.Text;
                else
                    mstrSelExpDt = cboCombExpDt.Text;
                
                // TryParse leaves dOptPrc at 0 when the strike text is empty or not a number; for
                // example "" gives 0, and that 0 is what the option lookup receives.
                double.TryParse(cboStrikePrice.Text, out dOptPrc);

                mstrSelOpt = cboOptType.Text;

                //===================================
                // Get the Security ID and set the 
                // Active Row
                //===================================
                DataRow[] drSec;

                // The equity lookup passes "-1" in place of the selected exchange, so it may
                // return rows for more than one exchange; the loop below narrows them.
                if (mstrSelInst == "EQUITY")
                {
                    drSec = clsBALCommon.gobjclsFunction.GetSecurityID("-1", mstrSelInst, txtSymbol.Text);
                }
                else
                {
                    // This test reads the marketType field rather than cboMktTyp.Text read above,
                    // so both must already agree for the spread path to be taken.
                    if (marketType == "SS")
                    {
                        // On success this returns straight away and skips the row loop, so only
                        // mstrNSEExchSecID and mstrSelSec are set; the internal ID fields keep
                        // their earlier values.
                        if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(mstrSelSymb, mstrSelInst, mstrSelExpDt, string.Empty, string.Empty, mstrSelExch, ref msSecID))
                        {
                            mstrNSEExchSecID = msSecID;
                            mstrSelSec = msSecID;
                            return true;
                        }
                        else
                        {
                            mstrSelSec = "";
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                            return false;
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst].ToString().Trim() == "C")
                    {
                        // Instruments whose segment is "C" are looked up by symbol alone, like
                        // equity, with no expiry, strike or option type.
                        drSec = clsBALCommon.gobjclsFunction.GetSecurityID("-1", mstrSelInst, txtSymbol.Text);
                    }
                    else
                    {                        
                        // An expiry that does not parse returns false without setting lblErrMsg or
                        // clearing mstrSelSec, so the previous selection stays in that field.
                        if (!DateTime.TryParse(cboCombExpDt.Text, out dtTempDate))
                            return false;

                        dtTempDate = Convert.ToDateTime(cboCombExpDt.Text).Date;
                        // The lookup expects day/month/year with two-digit day and month; for
                        // example day 5 and month 3 become "05/03/" followed by the four-digit
                        // year.
                        mssExpDt = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();

                        // Unlike the equity lookup, this one is narrowed by the selected exchange,
                        // the formatted expiry, the parsed strike and the option type.
                        drSec = clsBALCommon.gobjclsFunction.GetSecurityID(mstrSelExch, mstrSelInst, txtSymbol.Text, mssExpDt, dOptPrc, mstrSelOpt);                        
                    }
                }

                // A null result and an empty array are handled alike: the selection is cleared and
                // the invalid-ID message is shown.
                if (drSec == null)
                {
                    mstrSelSec = "";
                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                    return false;
                }

                if (drSec.Length == 0)
                {
                    mstrSelSec = "";
                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                    return false;
                }

                // When several rows come back, only rows for the selected exchange are used. Each
                // recognised exchange overwrites mstrSelSec, and an unrecognised row clears it. A
                // later recognised row sets it again, so the error label may stay set while the
                // method still returns true.
                mstrSelSec = "";
                // The outcome depends on the last row processed, since each row overwrites
                // mstrSelSec.
                for (int i = 0; i <= drSec.Length - 1; i++)
                {
                    // The exchange filter applies only when several rows came back; a single row
                    // is used even if its exchange differs from the selected one.
                    if (drSec.Length > 1 && drSec[i]["SEM_EXM_EXCH_ID"].ToString() != mstrSelExch)
                        continue;

                    // For BSE both the internal ID and the exchange ID are kept, in the
                    // BSE-specific fields.
                    if (drSec[i]["SEM_EXM_EXCH_ID"].ToString() == "BSE")
                    {
                        //============================================
                        //Get Internal ID and Exch Security ID.
                        //We have to send both to Back End so that it
                        //can validate and send to Exch.
                        //======================================================
                        mstrBSEIntSecID = drSec[i]["SEM_SMST_SECURITY_ID"].ToString();
                        // mstrSelSec always ends up as the exchange's own security ID, not the
                        // internal one.
                        mstrBSEExchSecID = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else if (drSec[i]["SEM_EXM_EXCH_ID"].ToString() == "NSE")
                    {
                        //============================================
                        //Get Internal ID and Exch Security ID.
                        //We have to send both to Back End so that it
                        //can validate and send to Exch.
                        //======================================================
                        mstrNSEIntSecID = drSec[i]["SEM_SMST_SECURITY_ID"].ToString();
                        // NSE rows fill the mstrNSE* pair of fields.
                        mstrNSEExchSecID = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else if (drSec[i]["SEM_EXM_EXCH_ID"].ToString() == "MCX")
                    {
                        //============================================
                        //Get Internal ID and Exch Security ID.
                        //We have to send both to Back End so that it
                        //can validate and send to Exch.
                        //======================================================
                        mstrNSEIntSecID = drSec[i]["SEM_SMST_SECURITY_ID"].ToString();
                        // MCX rows also write into the mstrNSE* fields, so whatever reads those
                        // fields gets MCX IDs when MCX is selected.
                        mstrNSEExchSecID = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else if (drSec[i]["SEM_EXM_EXCH_ID"].ToString() == "NCDEX")
                    {
                        //============================================
                        //Get Internal ID and Exch Security ID.
                        //We have to send both to Back End so that it
                        //can validate and send to Exch.
                        //======================================================
                        mstrNSEIntSecID = drSec[i]["SEM_SMST_SECURITY_ID"].ToString();
                        // NCDEX rows likewise fill the mstrNSE* fields.
                        mstrNSEExchSecID = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = drSec[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else
                    {
                        // A row from any other exchange clears the selection and shows the error,
                        // although a later recognised row can set mstrSelSec again.
                        mstrSelSec = "";
                        lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                    }
                }

                // Success is decided only by whether some recognised row left a non-empty exchange
                // security ID.
                if (mstrSelSec == "")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged as an error against this form and method name, and
                // execution continues to return false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "GetSecID", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
                return false;
            }
        }

        /// <summary>
        /// Gets the snap shot of MBP grid.
        /// </summary>
        /// <returns>Returns the snap shot structure.</returns>
        public MBPSnapshot GetMBPSnapshot()
        {
            // The snapshot is created before the try block, so a partly filled snapshot is still
            // returned when a step below throws.
            MBPSnapshot snapshot = new MBPSnapshot();
            try
            {
                snapshot.internalRefId = txtIntRefId.Text;
                // msSide and proCli are copied as they stand; this overload does not turn "NC"
                // into "CLI" as the side overload does.
                snapshot.side = msSide;
                snapshot.proCli = proCli;
                snapshot.clientId = txtClientId.Text;
                snapshot.security = txtSymbol.Text;
                snapshot.exchID = cboExchId.Text;
                snapshot.instrument = cboInst.Text;
                snapshot.mktTyp = cboMktTyp.Text;

                // Both branches take the raw expiry combo text; the reformatting below then
                // depends on the instrument and market type.
                if (cboMktTyp.Text == "SS")
                    snapshot.expDt1 = cboCombExpDt.Text;
                else
                    snapshot.expDt1 = cboCombExpDt.Text;


                DateTime dtTempDate;

                // Only non-equity, non-"SS" selections with an expiry are reformatted to
                // day/month/year; Convert.ToDateTime throws on unparseable text, and the catch
                // then leaves the option type, strike and later fields unset.
                if (snapshot.instrument != "EQUITY" && cboCombExpDt.Text != "" && cboMktTyp.Text!="SS")
                {
                    dtTempDate = Convert.ToDateTime(snapshot.expDt1).Date;
                    snapshot.expDt1 = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();
                }

                snapshot.optTyp = cboOptType.Text;
                snapshot.strikePrc = cboStrikePrice.Text;

              
                    // For the "SS" market type the expiry pair comes from getExpiryDatesForSpread;
                    // this also sets the shared isSpread and dtexpiryDates fields that other form
                    // code can read.
                    if (cboMktTyp.Text == "SS")
                    {
                        isSpread = true;
                        dtexpiryDates = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(txtSymbol.Text, cboInst.Text, cboCombExpDt.Text, isSpread);
                        // When no rows come back, expDt1 keeps the raw combo text and expDt2 stays
                        // unset.
                        if (dtexpiryDates.Rows.Count > 0)
                        {
                            // Column 0 of the first row is the first expiry and column 1 the
                            // second; each is then reformatted to day/month/year.
                            snapshot.expDt1 = dtexpiryDates.Rows[0][0].ToString();
                            snapshot.expDt2 = dtexpiryDates.Rows[0][1].ToString();

                            dtTempDate = Convert.ToDateTime(snapshot.expDt1).Date;
                            snapshot.expDt1 = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();

                            dtTempDate = Convert.ToDateTime(snapshot.expDt2).Date;
                            snapshot.expDt2 = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();
                        }
                    }
                
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "GetMBPSnapshot", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
            }

            // The snapshot is returned whether or not the steps above completed.
            return snapshot;
        }

        /// <summary>
        /// Builds an order snapshot for one side: a Buy reads the sell grid and a Sell reads the
        /// buy grid, taking the quantity and price from that grid's active row.
        /// </summary>
        public MBPSnapshot GetMBPSnapshot(clsConstantsEnums.EnumOrderSide side)
        {
            // As in the other overload, this object is returned even if a step below throws.
            MBPSnapshot snapshot = new MBPSnapshot();
          
            try
            {
                // msOrderOutQty is a field, so when the active cell is empty or the grid has no
                // rows it keeps whatever value it had from an earlier call.
                if (side == clsConstantsEnums.EnumOrderSide.Buy)
                {
                    if (fpSell_Sheet1.Rows.Count > 0 && fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 1].Value != null && fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 1].Value.ToString() != string.Empty)
                    { msOrderOutQty = fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 1].Value.ToString(); }

                }
                else if (side == clsConstantsEnums.EnumOrderSide.Sell)
                {
                    if (fpBuy_Sheet1.Rows.Count > 0 && fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 1].Value != null && fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 1].Value.ToString() != string.Empty)
                    { msOrderOutQty = fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 1].Value.ToString(); }
                }
                // For any side other than Buy or Sell, the reference, side, pro/client and client
                // fields are left unset.
                if (side == clsConstantsEnums.EnumOrderSide.Buy)
                {

                    snapshot.internalRefId = txtIntRefId.Text;
                    snapshot.side = msSide;
                    // The "NC" to "CLI" change is made on the proCli field itself, so later calls,
                    // including the parameterless overload, see "CLI".
                    if (proCli == "NC")
                    {
                        proCli = "CLI";
                    }
                    snapshot.proCli = proCli;
                    // For the operator user type the client comes from the shared
                    // clsVariables.gstrClientId instead of the text box.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        snapshot.clientId = clsVariables.gstrClientId;
                    }
                    else
                    {
                        snapshot.clientId = txtClientId.Text;
                    }
                }
                else if (side == clsConstantsEnums.EnumOrderSide.Sell)
                {

                    // The Sell branch fills the same fields in the same way as the Buy branch.
                    snapshot.internalRefId = txtIntRefId.Text;
                    snapshot.side = msSide;
                    if (proCli == "NC")
                    {
                        proCli = "CLI";
                    }
                    snapshot.proCli = proCli;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        snapshot.clientId = clsVariables.gstrClientId;
                    }
                    else
                    {
                        snapshot.clientId = txtClientId.Text;
                    }
                }
                //======================================
                // Following applies for both Buy/Sell
                //======================================

                snapshot.security = txtSymbol.Text;
                // These fields are filled for every side, including sides that skip the branches
                // above.
                snapshot.exchID = cboExchId.Text;
                snapshot.instrument = cboInst.Text;
                snapshot.mktTyp = cboMktTyp.Text;

                //===================================
                //    Set  CumQty Start 
                //===================================
                DateTime dtTempDate;
                string mstrTempDate;

                // Equity quantity: when UserOrdQty is 1 the default is "1", otherwise the quantity
                // read from the grid.
                if (cboInst.Text == "EQUITY")
                {
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        snapshot.cumQty = "1";
                    }
                    else
                    {
                        snapshot.cumQty = msOrderOutQty;
                    }
                }
                else if (cboMktTyp.Text != "SS")
                {
                    // coll_OPTIONS, keyed by the instrument text, decides whether the lot lookup
                    // also needs option type and strike.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                    {
                        // minLot is a field; it is set to 0 when symbol or expiry is empty so no
                        // lookup runs and no earlier lot is carried over.
                        if (txtSymbol.Text == "" || cboCombExpDt.Text == "")
                        {
                            minLot = 0;
                        }
                        else
                        {
                            // Convert.ToDateTime throws on expiry text that does not parse,
                            // sending control to the catch and leaving the quantity and price
                            // unset.
                            dtTempDate = Convert.ToDateTime(cboCombExpDt.Text).Date;
                            mstrTempDate = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();
                            // The option lot lookup uses the day/month/year expiry together with
                            // the option type and strike text.
                            minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSymbol.Text, cboInst.Text, mstrTempDate, cboOptType.Text, cboStrikePrice.Text);
                        }
                        // Here expDt1 keeps the raw combo text; only the lot lookup uses the
                        // reformatted date.
                        snapshot.expDt1 = cboCombExpDt.Text;
                        snapshot.optTyp = cboOptType.Text;
                        snapshot.strikePrc = cboStrikePrice.Text;
                    }
                    else
                    {
                        if (txtSymbol.Text == "" || cboCombExpDt.Text == "")
                        {
                            minLot = 0;
                        }
                        else
                        {
                            dtTempDate = Convert.ToDateTime(cboCombExpDt.Text).Date;
                            mstrTempDate = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();
                            // Non-option lot lookup needs only symbol, instrument and formatted
                            // expiry.
                            minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSymbol.Text, cboInst.Text, mstrTempDate);
                        }
                        snapshot.expDt1 = cboCombExpDt.Text;
                    }
                    // When UserOrdQty is 1 the default is one lot: for example a minLot of 50
                    // gives "50", and a minLot of 0 falls back to "1"; otherwise the grid quantity
                    // is used.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        if (minLot == 0)
                        {
                            snapshot.cumQty = "1";
                        }
                        else
                        {
                            snapshot.cumQty = minLot.ToString();
                        }
                    }
                    else
                    {
                        snapshot.cumQty = msOrderOutQty;
                    }
                }
                else
                {
                    // This is the "SS" path; orderTyp is "BSP" for Buy and "SSP" for every other
                    // side.
                    dtexpiryDates = new DataTable();
                    if (side == clsConstantsEnums.EnumOrderSide.Buy)
                    {
                        snapshot.orderTyp = "BSP";
                    }
                    else
                    {
                        snapshot.orderTyp = "SSP";
                    }
                    // These calls set the shared isSpread and dtexpiryDates fields as well as
                    // filling the snapshot.
                    isSpread = true;
                    dtexpiryDates = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(txtSymbol.Text, cboInst.Text, cboCombExpDt.Text, isSpread);
                    // With no rows, minLot is not refreshed and keeps its value from an earlier
                    // call, which then feeds the quantity below.
                    if (dtexpiryDates.Rows.Count > 0)
                    {
                        snapshot.expDt1 = dtexpiryDates.Rows[0][0].ToString();
                        snapshot.expDt2 = dtexpiryDates.Rows[0][1].ToString();

                        // The lot is looked up with the first expiry only; expDt1 and expDt2 keep
                        // the text as it came from the table.
                        dtTempDate = Convert.ToDateTime(snapshot.expDt1).Date;
                        mstrTempDate = dtTempDate.Day.ToString("00") + "/" + dtTempDate.Month.ToString("00") + "/" + dtTempDate.Year.ToString();
                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSymbol.Text, cboInst.Text, mstrTempDate);
                    }
                    // The same one-lot rule as above applies: minLot 0 gives "1", otherwise the
                    // lot size or, when UserOrdQty is not 1, the grid quantity.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        if (minLot == 0)
                        {
                            snapshot.cumQty = "1";
                        }
                        else
                        {
                            snapshot.cumQty = minLot.ToString();
                        }
                    }
                    else
                    {
                        snapshot.cumQty = msOrderOutQty;
                    }
                }
                //===================================
                //    Set  CumQty End
                //===================================

                //===================================
                //    Set VWAP Start 
                //===================================

                double price = 0;
                // VWAP is left unset when the opposite grid has no rows or its active price cell
                // is empty.
                switch (side)
                {
                    //buy
                    case clsConstantsEnums.EnumOrderSide.Buy:
                        {
                            // Buy prices come from column 0 of the sell grid's active row.
                            if (fpSell_Sheet1.Rows.Count > 0)
                            {
                                if (fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0].Value != null &&
                                    fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0].Value.ToString() != "")
                                {
                                    // A limit price that is empty or not a number parses to 0, and
                                    // the grid price is then used.
                                    double.TryParse(msLimitPrice, out price);
                                    if (price != 0)
                                    {
                                        // A Buy takes the lower of the two: for example limit 100
                                        // against a grid price of 101.5 gives "100", while limit
                                        // 102 gives "101.5"; Double.Parse throws if the cell value
                                        // is not numeric.
                                        if (price < Double.Parse(fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0].Value.ToString()))
                                        {
                                            snapshot.VWAP = msLimitPrice;
                                        }
                                        else
                                        {
                                            // The grid price is read from the cell's Text and
                                            // passed through ConvertToDouble, then turned back
                                            // into a string.
                                            snapshot.VWAP =
                                                System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble
                                                                (fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0
                                                                 ].Text.
                                                                     ToString()));
                                        }
                                    }
                                    else
                                    {
                                        snapshot.VWAP = System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpSell_Sheet1.Cells[
                                                            fpSell_Sheet1.ActiveRowIndex, 0].Text.ToString()));
                                    }
                                }
                            }
                            // Ends the Buy case so the Sell price logic does not run.
                            break;

                        }


                    //sell
                    case clsConstantsEnums.EnumOrderSide.Sell:
                        {
                            // Sell prices come from column 2 of the buy grid's active row.
                            if (fpBuy_Sheet1.Rows.Count > 0)
                            {
                                if (fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2].Value != null &&
                                    fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2].Value.ToString() != "")
                                {
                                    // As for Buy, a limit price that is missing or not a number
                                    // gives 0 and the grid price is used.
                                    double.TryParse(msLimitPrice, out price);
                                    if (price != 0)
                                    {
                                        // A Sell takes the higher of the two: for example limit
                                        // 100 against a grid price of 99 gives "100", while limit
                                        // 98 gives "99".
                                        if (price > Double.Parse(fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2].Value.ToString()))
                                        {
                                            snapshot.VWAP = msLimitPrice;
                                        }
                                        else
                                        {
                                            snapshot.VWAP =
                                                System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble
                                                                (fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2
                                                                 ].Text.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        // With no usable limit price, the grid price is used as it
                                        // is.
                                        snapshot.VWAP = System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuy_Sheet1.Cells[
                                                          fpBuy_Sheet1.ActiveRowIndex, 2].Text.ToString()));

                                    }
                                }
                            }
                            // Ends the Sell case; any other side leaves VWAP unset.
                            break;

                        }

                }
                //===================================
                //    Set VWAP End
                //===================================
            }

            catch (Exception ex)
            {
                // Any exception above is logged, and the snapshot keeps whatever fields were
                // filled before it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "GetMBPSnapshot", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
            }


            // The caller gets a snapshot in every case and must not assume every field is set.
            return snapshot;
        }


        /// <summary>
        /// To fill up the Market Walk
        /// </summary>
        /// <param name="MBP">INT_MBP_BCAST</param>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            // Errors, including those from the grid update, are logged and not passed back to the
            // broadcast thread.
            try
            {
                // The check is made on the form reference held by the MDI parent, so packets are
                // dropped once that reference is cleared or the form is disposed.
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed)
                    {
                        //==================================
                        //Control must be invoked, since 
                        //we are getting the broadcast from 
                        //a different thread called 
                        //clsHotTrack.
                        //==================================
                        if (InvokeRequired)
                        {
                            // The packet is queued onto the UI thread and this call returns; the
                            // queued call runs the same checks again, now with InvokeRequired
                            // false.
                            BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), new object[] { MBP });
                            return;
                        }

                        // NSE packets go to UpdateFromNSEBroadcast only when the selected exchange
                        // text matches exactly; the header ID is trimmed but the combo text is
                        // not.
                        if (MBP.bHeader.ExchID.Trim() == "NSE" && MBP.bHeader.ExchID.Trim() == cboExchId.Text)
                        {
                        UpdateFromNSEBroadcast(MBP);
                        }
                        // MCX packets go to the same NSE updater, under the same exact-match rule.
                        if (MBP.bHeader.ExchID.Trim() == "MCX" && MBP.bHeader.ExchID.Trim() == cboExchId.Text)
                        {
                            UpdateFromNSEBroadcast(MBP);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under this handler's name with error criticality.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// To fill up the Market Walk
        /// </summary>
        /// <param name="MBP">INT_MBP_BCAST</param>
        private void mobjBroadCastSocket_OnMBPAssetBcastArrival(INT_MBP_BCAST MBP)
        {
            // Handles the asset form of the same packet type, so it shares the ORSResp delegate
            // with the handler above.
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed)
                    {
                        //==================================
                        //Control must be invoked, since 
                        //we are getting the broadcast from 
                        //a different thread called 
                        //clsHotTrack.
                        //==================================
                        if (InvokeRequired)
                        {
                            // Queues itself onto the UI thread with the same packet and returns,
                            // as the handler above does.
                            BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPAssetBcastArrival), new object[] { MBP });
                            return;
                        }

                        // Only NSE packets matching the selected exchange reach
                        // UpdateFromNSECdxAssetBroadcast; other exchanges are ignored here.
                        if (MBP.bHeader.ExchID.Trim() == "NSE" && MBP.bHeader.ExchID.Trim() == cboExchId.Text)
                        {
                            UpdateFromNSECdxAssetBroadcast(MBP);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log entries from this handler carry the name of the MBP handler, so both appear
                // under one name in the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// To fill up the Market Walk
        /// </summary>
        /// <param name="MKT_PIC">INT_MKT_PIC_DETAIL_BCAST_BSE</param>
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            // Receives BSE market-picture packets, which use their own structure and the ORSResp1
            // delegate.
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed)
                    {
                        //==================================
                        //Control must be invoked, since 
                        //we are getting the broadcast from 
                        //a different thread called 
                        //clsHotTrack.
                        //==================================
                        if (InvokeRequired)
                        {
                            // Queues itself onto the UI thread with the packet and returns, as the
                            // other handlers do.
                            BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                            return;
                        }

                        // Only BSE packets reach UpdateFromBSEBroadcast, and only when BSE is the
                        // selected exchange.
                        if (MKT_PIC.bHeader.ExchID.Trim() == "BSE" && MKT_PIC.bHeader.ExchID.Trim() == cboExchId.Text)
                        {
                            UpdateFromBSEBroadcast(MKT_PIC);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as the other handlers, and also under the MBP handler's
                // name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTLOG, "frmMBP",
                                                            "mobjBroadCastSocket_OnMBPBcastArrival", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion
    }
}
