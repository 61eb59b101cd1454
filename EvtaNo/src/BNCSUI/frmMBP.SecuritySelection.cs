/*
 * Drives the cascading security pickers of the market-by-price form and handles its depth
 * responses. Picking an exchange reloads instruments and market types. A market type of "SS"
 * switches the instrument list to spread combinations; other types reload it from the exchange's
 * instrument table. Picking an instrument enables the expiry, strike and option-type boxes to suit
 * it and fills the expiry list. Editing the symbol refills the dependent lists and triggers a
 * refresh. A shared security-list window on the MDI parent can fill all the fields through a
 * one-shot callback, and socket replies are marshalled to the UI thread before the depth data is
 * loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using static System.Math;
namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : System.Windows.Forms.Form
    {
        #region "Event Handling Procedures"

        /// <summary>
        /// Fills cboMktTyp with the distinct market types for the chosen exchange, then selects
        /// "NL" if present and otherwise the first entry. Which book tables are queried depends on
        /// the global segment flags: equity plus derivatives unions all three tables, otherwise
        /// only the enabled segment's table is read.
        /// </summary>
        private void PopulateMKTType()
        {
            string strQuery = string.Empty;
            string strExch = string.Empty;
            int drvFlag = 0;

            try
            {
                // "ALL" becomes an empty prefix, so the LIKE pattern is just '%' and matches every
                // exchange id; "NSE" gives 'NSE%'.
                if (cboExchId.Text.Trim() == "ALL")
                {
                    strExch = string.Empty;
                }
                else
                {
                    // Single quotes are doubled because the value is pasted straight into the SQL
                    // text.
                    strExch = cboExchId.Text.Trim().Replace("'", "''");
                }
                if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    // Set for derivative and commodity queries; it decides later whether "SS" is
                    // offered.
                    drvFlag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                }
                else
                {
                    if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                    else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        drvFlag = 1;
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                    }
                    else if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                    {
                        drvFlag = 1;
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER  where BTM_EMM_EXM_EXCH_ID like '" + strExch + "%' ";
                    }
                }
                DataTable resultArray = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                if (resultArray != null)
                {
                    
                    // Cleared only when the query returned a table, so a null result leaves the
                    // previous market types in place.
                    this.cboMktTyp.Items.Clear();
                    if (resultArray.Rows.Count > 0)
                    {
                        for (int counter = 0; counter < resultArray.Rows.Count; counter++)
                        {
                            // Per-exchange exclusions: "SP" is hidden for NSE and "AU" for BSE;
                            // other exchanges keep every row.
                            if (cboExchId.Text == "NSE")
                            {
                                if (resultArray.Rows[counter][0].ToString() != "SP")
                                {
                                    cboMktTyp.Items.Add(resultArray.Rows[counter][0]);
                                }
                            }
                            else if (cboExchId.Text == "BSE")
                            {
                                if (resultArray.Rows[counter][0].ToString() != "AU")
                                {
                                    cboMktTyp.Items.Add(resultArray.Rows[counter][0]);
                                }

                            }
                            else
                            {
                                cboMktTyp.Items.Add(resultArray.Rows[counter][0]);
                            }
                        }
                    }
                }
                // Choosing the selection here can raise cboMktTyp_SelectedIndexChanged, which
                // reloads the instrument list.
                if (cboMktTyp.Items.Count > 0)
                {
                    if (this.cboMktTyp.Items.Contains("NL") == true)
                        this.cboMktTyp.SelectedItem = "NL";
                    else
                        this.cboMktTyp.SelectedItem = cboMktTyp.Items[0];
                }

                // "SS" is appended after the default was chosen, so it is never the default; if
                // the query returned nothing, it becomes the only item and nothing is selected.
                if ((drvFlag == 1 && cboExchId.Text.Trim() == "NSE") || (drvFlag == 1 && cboExchId.Text.Trim() == "MCX"))
                    cboMktTyp.Items.Add("SS");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eFileLog, ex);
            }

        }

        /// <summary>
        /// Instruments are loaded before market types, because choosing a market type may reload
        /// the instrument list again.
        /// </summary>
        private void cboExchId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PopulateInst();
            PopulateMKTType();
        }

        /// <summary>
        /// Caches the chosen market type in marketType. For "SS" it loads spread instrument names
        /// and their expiries; for any other type it restores the exchange's normal instrument
        /// list.
        /// </summary>
        private void cboMktTyp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strQuery = string.Empty;

            marketType = cboMktTyp.Text;

            if (cboMktTyp.Text == "SS")
            {
                // Segment 'D' rows are read when equity derivatives are enabled and 'F' rows when
                // currency derivatives are; with both, both segments are read.
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    if (clsVariables.gblnNSECdx)
                        strQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D' or SCM_SEGMENT='F'";
                    else
                        strQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='D'";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strQuery = "select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER where SCM_SEGMENT='F'";

                }
                // Spread names come from the masters query, not the common query used elsewhere in
                // this form.
                DataTable resultArray = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

                if (resultArray != null)
                {
                    // The data source must be detached before Items can be cleared or added to.
                    cboInst.DataSource = null;
                    cboInst.Items.Clear();
                    if (resultArray.Rows.Count > 0)
                    {


                        for (int counter = 0; counter < resultArray.Rows.Count; counter++)
                        {
                            cboInst.Items.Add(resultArray.Rows[counter][0]);
                        }
                    }
                }
                if (cboInst.Items.Count != 0)
                    cboInst.SelectedItem = cboInst.Items[0];
                // Called directly so the spread expiries load even if the instrument selection
                // does not change.
                PopulateExpiry();
            }
            else
            {
                PopulateInst();
            }


        }

        /// <summary>
        /// Loads the chosen exchange's instruments, skipping the 'ALL' row, and shows the value
        /// from column index 2 of each row.
        /// </summary>
        private void PopulateInst()
        {
            DataTable resultArray;

            string strQuery = "select * from INSTRUMENT_MASTER where ins_exch_id = '" + cboExchId.Text.Replace("'", "''") + "' and ins_instrument_id <> 'ALL'";
            resultArray = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

            if (resultArray != null)
            {
                cboInst.Items.Clear();
                if (resultArray.Rows.Count > 0)
                {
                    for (int counter = 0; counter < resultArray.Rows.Count; counter++)
                    {
                        cboInst.Items.Add(resultArray.Rows[counter][2]);
                    }
                }
            }
            // The user's saved instrument is preferred when it appears in the list; otherwise the
            // first instrument is selected.
            if (cboInst.Items.Count != 0)
            {
                if (cboInst.Items.Contains(clsBALCommon.gobjclsVariable.UserInstrument))
                    cboInst.SelectedItem = clsBALCommon.gobjclsVariable.UserInstrument;
                else
                    cboInst.SelectedItem = cboInst.Items[0];
            }

        }

        /// <summary>
        /// Resets the expiry, strike and option-type boxes, then enables them according to whether
        /// the instrument is an option, a future or neither. The lookups use the instrument text as
        /// a key into the shared option and future collections.
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each box is unbound before it is cleared, because bound items cannot be cleared
            // directly.
            cboStrikePrice.DataSource = null;
            cboStrikePrice.Items.Clear();
            cboOptType.DataSource = null;
            cboOptType.Items.Clear();
            cboCombExpDt.DataSource = null;
            cboCombExpDt.Items.Clear();

            //	To Activate Strike Price, Opttype colums for Option Instruments	
            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
            {
                // Options need expiry, strike and option type, so all three stay enabled and the
                // expiry list is reloaded.
                cboCombExpDt.Enabled = true;
                cboStrikePrice.Enabled = true;
                cboOptType.Enabled = true;
                cboCombExpDt.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                PopulateExpiry();

            }
            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])
            {
                // Futures only need an expiry: strike and option type are blanked and disabled.
                cboCombExpDt.Enabled = true;
                cboCombExpDt.Enabled = true;
                cboStrikePrice.Enabled = false;
                cboCombExpDt.Text = string.Empty;
                cboStrikePrice.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                cboOptType.Enabled = false;
                cboOptType.DataSource = null;
                cboOptType.Items.Clear();
                cboOptType.Enabled = false;
                PopulateExpiry();
            }
            else
            {
                // Other instruments, such as equity, need none of the three boxes, so all are
                // disabled and blanked and no expiry list is loaded.
                cboCombExpDt.Enabled = false;
                cboStrikePrice.Enabled = false;
                cboOptType.Enabled = false;
                cboCombExpDt.Text = string.Empty;
                cboStrikePrice.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                cboOptType.DataSource = null;
                cboOptType.Items.Clear();
                cboOptType.Enabled = false;
            }

        }

        /// <summary>
        /// Fills cboCombExpDt. For ordinary market types it lists single expiries sorted ascending
        /// as plain strings. For "SS" it binds to spread expiry rows sorted by both leg dates. Any
        /// exception is logged rather than thrown.
        /// </summary>
        private void PopulateExpiry()
        {
            cboCombExpDt.DataSource = null;
            cboCombExpDt.Items.Clear();
            try
            {
                DataTable resultArray;

                if (cboMktTyp.Text.Trim() != "SS")
                {
                    // Expiries are skipped for "ALL", for equity and for instruments whose text
                    // starts with "UND"; the non-short-circuit & evaluates all three tests.
                    if ((cboExchId.Text != "ALL") & (cboInst.Text != "EQUITY") & (cboInst.Text.Substring(0, 3) != "UND"))
                    {
                        resultArray = clsBALCommon.gobjclsFunction.GetExpiryDates(cboExchId.Text.ToString(), cboInst.Text.ToString(), txtSymbol.Text.ToString());

                        if (resultArray != null)
                        { 
                            // Dates are copied into an array so they can be sorted as DateTime
                            // values rather than as text.
                            DateTime[] dates = new DateTime[resultArray.Rows.Count];

                            for (int counter = 0; counter < resultArray.Rows.Count; counter++)
                            {
                                dates[counter] = Convert.ToDateTime(resultArray.Rows[counter]["EXPIRY_DATE"]);
                            }


                            // For each position i, every later element that is earlier swaps in,
                            // so position i ends holding the minimum of the rest. For example,
                            // 3,1,2 becomes 1,3,2 after i=0, then 1,2,3 after i=1.
                            for (int i = 0; i < dates.Length; i++)
                            {
                                for (int j = i + 1; j < dates.Length; j++)
                                {
                                    if (dates[i] > dates[j])
                                    {
                                        DateTime temp = dates[i];
                                        dates[i] = dates[j];
                                        dates[j] = temp;
                                    }
                                }
                            }

                            for (int i = 0; i < dates.Length; i++)
                            {
                                // The new row is only a scratch holder for the formatted string;
                                // it is never added to the table.
                                DataRow row = resultArray.NewRow();
                                // Formatted as two-digit day, short month name and four-digit
                                // year; SetSecurityDataSent writes expiries back in this same
                                // format.
                                row["EXPIRY_DATE"] = dates[i].ToString("dd-MMM-yyyy");
                                cboCombExpDt.Items.Add(row["EXPIRY_DATE"]);
                            }

                            // The earliest expiry is selected by default, since the list is
                            // ascending.
                            if (cboCombExpDt.Items.Count > 0)
                                cboCombExpDt.SelectedIndex = 0;
                        }


                    }
                }
                else
                {
                    // Spread expiries come with two leg dates per combination, in SCM_EXPIRY_DATE1
                    // and SCM_EXPIRY_DATE2.
                    resultArray = clsBALCommon.gobjclsFunction.GetSpreadExpiryDates(cboInst.Text.ToString(), txtSymbol.Text.ToString());
                    if (resultArray != null)
                    {
                        // Typed DateTime columns are added so the view can sort chronologically
                        // rather than by the text in the source columns.
                        resultArray.Columns.Add("Expiry_Date_Type", typeof(DateTime));
                        resultArray.Columns.Add("Expiry_Date_Type_1", typeof(DateTime));
                        resultArray.Columns.Add("month", typeof(Int16));

                        int iCounter = 0;
                        foreach (DataRow drData in resultArray.Rows)
                        {
                            // The scratch row converts the leg values into the new DateTime
                            // columns' type before they are copied onto the real row at iCounter;
                            // the scratch row itself is discarded.
                            DataRow drDataTemp = resultArray.NewRow();
                            DateTime result;
                            result = new DateTime();
                            // Rows whose first leg does not parse as a date keep null in the three
                            // added columns.
                            if (DateTime.TryParse(drData["SCM_EXPIRY_DATE1"].ToString(), out result))
                            {
                                if (drData["SCM_EXPIRY_DATE1"].ToString() != "" && drData["SCM_EXPIRY_DATE1"].ToString() != null)
                                {
                                    drDataTemp["Expiry_Date_Type"] = drData["SCM_EXPIRY_DATE1"];
                                    drDataTemp["Expiry_Date_Type_1"] = drData["SCM_EXPIRY_DATE2"];
                                    resultArray.Rows[iCounter]["Expiry_Date_Type"] = drDataTemp["Expiry_Date_Type"];
                                    resultArray.Rows[iCounter]["Expiry_Date_Type_1"] = drDataTemp["Expiry_Date_Type_1"];
                                    // Calendar month numbers are subtracted, ignoring the year:
                                    // legs in months 3 and 5 give 2, and legs in months 11 and 1
                                    // give -10.
                                    int month = Convert.ToDateTime(resultArray.Rows[iCounter]["Expiry_Date_Type_1"]).Month - Convert.ToDateTime(resultArray.Rows[iCounter]["Expiry_Date_Type"]).Month;
                                    resultArray.Rows[iCounter]["month"] = month;
                                }
                            }
                            iCounter++;
                        }
                        // Sorted by first leg, then second, so combinations sharing a near leg are
                        // ordered by their far leg.
                        resultArray.DefaultView.Sort = "Expiry_Date_Type" + " ASC,Expiry_Date_Type_1" + " ASC";
                        cboCombExpDt.DataSource = resultArray.DefaultView;
                        // The combination expiry text is shown and used as the value.
                        cboCombExpDt.DisplayMember = "SCM_COMB_EXP";
                        cboCombExpDt.ValueMember = "SCM_COMB_EXP";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eFileLog, ex);
            }
        }

        /// <summary>
        /// Fills cboOptType through the shared helper, which receives the combo box boxed in an
        /// object passed by reference. It then restores the user's saved option type or falls back
        /// to the first entry.
        /// </summary>
        private void PopulateOptTyp()
        {
            object objov = cboOptType;
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref objov, cboExchId.Text, cboInst.Text, false);
            if (cboOptType.Items.Count > 0)
            {
                if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                    cboOptType.SelectedIndex = 0;
                else
                    cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;


            }

        }

        /// <summary>
        /// Binds the strike prices for the current exchange, instrument and symbol, using
        /// STRIKE_PRICE as both the shown text and the value. Skipped for "ALL" and for equity.
        /// </summary>
        private void PopulateStrikePrice()
        {
            try
            {
                if ((cboExchId.Text != "ALL") & (cboInst.Text != "EQUITY"))
                {
                    DataTable resultArray = clsBALCommon.gobjclsFunction.GetStrikePrices(cboExchId.Text.ToString(), cboInst.Text.ToString(), txtSymbol.Text.ToString());
                    if (resultArray != null)
                    {
                        cboStrikePrice.DataSource = resultArray;
                        cboStrikePrice.DisplayMember = "STRIKE_PRICE";
                        cboStrikePrice.ValueMember = "STRIKE_PRICE";
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eFileLog, ex);
            }
        }



        /// <summary>
        /// Double-clicking the symbol box opens the security picker.
        /// </summary>
        private void txtSymbol_DoubleClick(object sender, System.EventArgs e)
        {
            ShowSecurityList();
        }

        /// <summary>
        /// Opens the security-list window shared on the MDI parent and seeds it with this form's
        /// current selections. The window is created on first use; later calls reuse it and call
        /// LoadForm to reload it with the new filters. Each call subscribes SetSecurityDataSent,
        /// and that handler removes itself after one pick.
        /// </summary>
        private void ShowSecurityList()
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                // The window is shared by several forms, so enumForm tells it which caller to
                // report back to.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.eMarketByPrice;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                // Strike, expiry and option type mean nothing for equity, so they are passed only
                // for other instruments.
                if (cboInst.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = cboStrikePrice.Text.ToString();
                    // Both branches pass the combined expiry text, whether or not the market type
                    // is "SS".
                    if (cboMktTyp.Text == "SS")
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = cboCombExpDt.Text.ToString();
                    else
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = cboCombExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                }


                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();

            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.eMarketByPrice;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();

                if (cboInst.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = cboStrikePrice.Text.ToString();
                    if (cboMktTyp.Text == "SS")
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = cboCombExpDt.Text.ToString();
                    else
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = cboCombExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                // An existing window already holds earlier filters, so LoadForm is called after
                // the new values are set.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }

        }

        /// <summary>
        /// Callback raised by the shared security list. It copies the pick into this form only when
        /// the event is addressed to market-by-price, then unsubscribes and hides the list so the
        /// window can be reused.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.eMarketByPrice)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    // Exchange and instrument are set before the symbol, because changing the
                    // symbol text reloads expiries and refreshes using the other boxes.
                    cboExchId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    cboInst.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType;
                    txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        if (cboMktTyp.Text == "SS")
                            cboCombExpDt.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString("dd-MMM-yyyy");
                        else
                            cboCombExpDt.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString("dd-MMM-yyyy");

                        cboStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;

                    }
                    // A new delegate for the same method and target is equal to the one added, so
                    // this removes one subscription and stops repeated callbacks.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// Shift+F7 or the Down arrow opens the security picker from the symbol box; Shift+Down
        /// meets the second test and also opens it.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                ShowSecurityList();

            }
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                ShowSecurityList();
            }
        }

        /// <summary>
        /// Type-ahead search in the strike list: digit and decimal keys are appended to
        /// mstrSearchBuffer, and the list jumps to a strike starting with the buffer, searching
        /// from after the current item and then wrapping from the top. Any other key empties the
        /// buffer. tmrSearchBufferReset is restarted on each digit.
        /// </summary>
        private void cboStrikePrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                Keys key = e.KeyCode;
                if ((key >= Keys.D0 && key <= Keys.D9) ||
                   (key >= Keys.NumPad0 && key <= Keys.NumPad9) ||
                   key == Keys.Decimal || key == Keys.OemPeriod)
                {
                    int itemIndex = 0;
                    char ch;
                    int totalItems = cboStrikePrice.Items.Count;
                    int selectedIndex = cboStrikePrice.SelectedIndex;

                    // Disabling and re-enabling the timer restarts its interval, so the buffer
                    // lasts as long as keys keep arriving.
                    tmrSearchBufferReset.Enabled = false;
                    if ((int)key >= (int)Keys.NumPad0 && (int)key <= (int)Keys.NumPad9)
                    {
                        // Numpad key codes are 48 above the digit characters: NumPad5 is 101, and
                        // 101 minus 48 is 53, the character '5'.
                        mstrSearchBuffer += Convert.ToString((char)((int)e.KeyCode - 48));
                    }
                    else
                    {
                        // Top-row digit key codes already equal their characters: D7 is 55, which
                        // is '7'.
                        mstrSearchBuffer += Convert.ToString((char)(int)e.KeyCode);
                    }
                    tmrSearchBufferReset.Enabled = true;

                    // TryParse succeeds only when the buffer holds exactly one character, so this
                    // branch handles the first key of a new search; later keys take the else
                    // branch.
                    if (char.TryParse(mstrSearchBuffer, out ch))
                    {
                        // On a first key, the item after the current one is tested first; when it
                        // matches, the current index is assigned back.
                        if (cboStrikePrice.GetItemText(cboStrikePrice.Items[selectedIndex + 1]).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                        {
                            cboStrikePrice.SelectedIndex = selectedIndex;
                            return;
                        }
                        else
                        {
                            itemIndex = selectedIndex + 1;
                            for (; itemIndex <= totalItems - 1; itemIndex++)
                            {
                                if (cboStrikePrice.GetItemText(cboStrikePrice.Items[itemIndex]).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                {
                                    // This branch assigns the index one before the match, while
                                    // the multi-character branch below assigns the match itself.
                                    cboStrikePrice.SelectedIndex = itemIndex - 1;
                                    return;
                                }
                            }
                            if (selectedIndex != 0)
                            {
                                itemIndex = 0;
                                for (; itemIndex <= selectedIndex; itemIndex++)
                                {
                                    if (cboStrikePrice.GetItemText(cboStrikePrice.Items[itemIndex]).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                    {
                                        cboStrikePrice.SelectedIndex = itemIndex - 1;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Multi-character search: scans forward from the item after the current
                        // one, then wraps to scan from the top up to the current index.
                        itemIndex = selectedIndex + 1;
                        for (; itemIndex <= totalItems - 1; itemIndex++)
                        {
                            if (cboStrikePrice.GetItemText(cboStrikePrice.Items[itemIndex]).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                            {
                                cboStrikePrice.SelectedIndex = itemIndex;
                                return;
                            }
                        }

                        // With the first item selected, the forward scan has already covered every
                        // later item, so there is no wrap-around pass.
                        if (selectedIndex != 0)
                        {
                            itemIndex = 0;
                            for (; itemIndex <= selectedIndex; itemIndex++)
                            {
                                if (cboStrikePrice.GetItemText(cboStrikePrice.Items[itemIndex]).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                {
                                    cboStrikePrice.SelectedIndex = itemIndex;
                                    return;
                                }
                            }
                        }
                    }

                    // Reached only when no item matched; the timer is restarted and the unchanged
                    // strike is logged.
                    tmrSearchBufferReset.Enabled = true;
                    tmrSearchBufferReset.Start();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eFileLog, "cboStrikePrice_KeyDown", "Changing Strike Price : " + cboStrikePrice.Text);
                }
                else
                    mstrSearchBuffer = string.Empty;
            }
            catch (Exception ex)
            {
                // Errors are logged as information and not rethrown, so a bad key press never
                // leaves the handler.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eFileLog, "cboStrikePrice_KeyDown", string.Empty, ex);
            }
        }

        /// <summary>
        /// Each change to the symbol text reloads expiries, reloads option types and strikes for
        /// option instruments, and then runs the refresh handler.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, System.EventArgs e)
        {
            this.PopulateExpiry();
            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
            {
                PopulateOptTyp();
                PopulateStrikePrice();
            }
            this.btnRefresh_Click(sender, e);
        }

        /// <summary>
        /// Lists equity security ids starting with the typed symbol for the chosen exchange in a
        /// new popup list. The popup is shown modally over the symbol box only when something
        /// matched. Non-equity instruments get an empty popup that is never shown.
        /// </summary>
        private void SecuritySearch()
        {
            string strQuery;
            string strInst = string.Empty; string strExch = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSymbol.Left;

                //	We use this only for Equity Security Search
                strInst = cboInst.Text.Trim().Replace("'", "''");
                strExch = cboExchId.Text.Trim().Replace("'", "''");
                if (cboInst.Text.Trim() == "EQUITY")
                {
                    // The trailing % makes this a prefix match; every value is quote-doubled
                    // because it is built into the SQL text.
                    strQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + txtSymbol.Text.Trim().Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strInst + "' and SEM_EXM_EXCH_ID = '" + strExch + "' ";
                    DataTable resultArray = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                    if (resultArray != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();
                        if (resultArray.Rows.Count > 0)
                        {
                            for (int counter = 0; counter < resultArray.Rows.Count; counter++)
                            {
                                clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(resultArray.Rows[counter][0]);
                            }
                        }
                    }

                    // The popup is placed over the symbol box, in screen terms from the form's
                    // position, 4 pixels lower and as wide as the box.
                    clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + txtSymbol.Top + 4;
                    clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSymbol.Left;
                    clsMain.gobjFrmMdi.gobjfrmList.Width = txtSymbol.Width;
                    if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                        clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                        // The popup uses this value to know that a chosen item belongs to this
                        // form's symbol box.
                        clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.eMarketByPriceSymbol;
                        clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                    }
                }




            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eFileLog, ex);
            }
        }

        /// <summary>
        /// Selecting all text on entry lets a new symbol be typed over the old one.
        /// </summary>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            this.txtSymbol.SelectAll();
        }

        private void frmMBP_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Docks this form to the bottom position through the shared settings manager.
        /// </summary>
        private void SetPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.eBottom);
        }

        #endregion "Event Handling Procedures"

        /// <summary>
        /// Handles a depth response arriving as raw bytes from the socket. It does nothing once the
        /// shared form has been disposed. From a worker thread it re-invokes itself on the UI
        /// thread; on the UI thread it decodes the reply and loads it unless the header reports an
        /// error.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_MBP_RESP(byte[] data)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null && !clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed)
                {
                    if (this.InvokeRequired)
                    {
                        // Invoke blocks until the UI thread has run this same method with the same
                        // bytes.
                        this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_MBP_RESP), new object[] { data });
                    }
                    else
                    {
                        RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MBP_RESP mobjstrint_MBP_SPEC_RESP;
                        mobjstrint_MBP_SPEC_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MBP_RESP();
                        lblErrMsg.Text = string.Empty;
                        // The bytes are converted into the response structure, and twiddle is
                        // called on it before any field is read.
                        mobjstrint_MBP_SPEC_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, mobjstrint_MBP_SPEC_RESP.GetType());
                        mobjstrint_MBP_SPEC_RESP.twiddle();

                        // The header's exchange id is passed to LoadExchData as the segment.
                        string mstrSegment = clsBALCommon.gobjclsFunction.getString(mobjstrint_MBP_SPEC_RESP.IntRespHeader.ExcgId).Trim();
                       
                            // Focus goes back to the symbol box on every decoded reply, before the
                            // error check.
                            clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();

                        // A nonzero ErrorId ends handling with nothing loaded; lblErrMsg was
                        // already cleared above.
                        if (mobjstrint_MBP_SPEC_RESP.IntRespHeader.ErrorId != 0)
                        {
                            return;
                        }
                        else
                        {
                            LoadExchData(mobjstrint_MBP_SPEC_RESP, mstrSegment);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Failures are logged as critical and swallowed, so a bad packet cannot break the
                // socket callback.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eFileLog, "frmMBP", "mobjSocket_TC_INT_DRV_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.eCritical);
            }
        }
    }
}
