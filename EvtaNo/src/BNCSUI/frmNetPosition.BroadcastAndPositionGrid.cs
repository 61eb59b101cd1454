/*
 * Keeps a net position window's mark-to-market figures current and fills its grids from a returned
 * dataset. PopulateD2C1NetPositions binds the NetPositions table, shows summed totals and builds
 * SecList, which maps a key of exchange, segment code and security master code to the grid row
 * indices holding that security. It then seeds dictM2MLtpValuesNetPos with last traded prices
 * taken from the market watch, or subscribes to broadcast tokens for keys the market watch lacks.
 * The four broadcast handlers run on the UI thread, map each record's exchange token back to the
 * same key form, store the latest traded price for keys found in SecList and call
 * RefreshM2MRealTime for that key. SecList is built only by PopulateD2C1NetPositions, so
 * broadcasts update nothing until it has run.
 */
#region ---------------------------------------------- Namespace --------------------------------------------------------

#region Assembly System, Version=4.0.0.0
// C:\Windows\Microsoft.NET\Framework\v4.0.30319\System.dll
#endregion

#region Assembly System.Data, Version=4.0.0.0
// C:\Windows\Microsoft.NET\Framework\v4.0.30319\System.Data.dll
#endregion

#region Assembly RaldeVia.DrataVex.BcastLib, Version=5.0.0.0
// ..\BNCSWindowsUI\BRAVERELComponentLayer\BroadcastLib\bin\RaldeVia.DrataVex.BcastLib.dll
#endregion

#region Assembly FarPoint.Win.Spread, Version=7.0.20063.2180, Culture=neutral, PublicKeyToken=327c5d658921b89b
// ..\BNCSWindowsUI\BRAVERELComponentLayer\FarPoint.Win.Spread.DLL
#endregion

#region Assembly RaldeVia.DrataVex.MarketWatch, Version=5.0.0.0
// ..\BNCSWindowsUI\BRAVERELComponentLayer\MarketWatch\bin\RaldeVia.DrataVex.MarketWatch.dll
#endregion

#region Assembly System.Drawing, Version=4.0.0.0
// C:\Windows\Microsoft.NET\Framework\v4.0.30319\System.Drawing.dll
#endregion

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
#endregion

namespace EvtaNo.BNCSUI

{
    /// <summary>
    /// Displays the Net Position of the particular login user
    /// </summary>
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        //BroadCast request
        //to Set and get M2M value from Mkt Watch - START
        private void mobjBroadcastSocketLayer_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            // Handles market-by-price broadcasts; an exception from any record is logged in the
            // catch below and the remaining records of that packet are not processed.
            try
            {

                // Broadcasts may arrive on a non-UI thread; the handler calls itself again through
                // Invoke on the form's thread and returns, so the grid and the shared dictionaries
                // are only touched on the UI thread, and the calling thread waits until that pass
                // finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSRespMBP(mobjBroadcastSocketLayer_OnMBPBcastArrival), new object[] { MBP });
                    return;
                }

                // Both arrays are sized to the record count; only strSecMstSecurityCode is filled
                // here, holding the security master code at each record's index.
                string[] strSecMstSecurityCode = new string[MBP.NoOfRecords];
                string[] strExchSecuritycode = new string[MBP.NoOfRecords];

                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] drSecurity = null;

                    // NoOfRecords bounds the loop, so MboMbpData must hold at least that many
                    // entries.
                    double dLastPrice = MBP.MboMbpData[i].LastTradedPrice;
                    int iSecurityId = MBP.MboMbpData[i].Token_Id;

                    //Get the details of row associated with the record view
                    drSecurity = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + iSecurityId.ToString() + "'");

                    // The token is matched as a quoted string against SEM_EXCH_SECURITY_ID; a
                    // token missing from the security master gives an empty array and the record
                    // is skipped, and when several rows match only the first is used.
                    if (drSecurity != null && drSecurity.Length > 0)
                    {
                        // Columns are read by position: 0 gives the security master code, 1 the
                        // instrument and 6 the exchange, so the key built below has the same
                        // layout as the non-interoperable SecList keys, for example exchange
                        // "NSE", segment "E" and code "1234" give "NSEE1234".
                        string strInstrument = drSecurity[0][1].ToString();
                        string strExch = drSecurity[0][6].ToString();

                        strSecMstSecurityCode[i] = drSecurity[0][0].ToString();
                        string strKey = string.Empty;
                        strKey = strExch.Trim() + clsBALCommon.gobjclsVariable.GetSegment[strInstrument.Trim()] + strSecMstSecurityCode[i].Trim();

                        // Records for securities with no row in the net position grid are ignored.
                        if (SecList.ContainsKey(strKey)) // check if current security is there in grid
                        {
                            #region add to temp Dictionary

                            // Removing and re-adding leaves exactly one entry per key holding the
                            // latest price from this packet.
                            if (!dictM2MLtpValuesNetPos.ContainsKey(strKey)) //saving the Security related to LTP in dictionary for reconnection purpose
                            {
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            else
                            {
                                dictM2MLtpValuesNetPos.Remove(strKey);
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            #endregion

                            // The entry added just above makes the count at least one, so the
                            // refresh runs for every matched record.
                            if (dictM2MLtpValuesNetPos.Count > 0)
                            {
                                RefreshM2MRealTime(strKey);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition", "mobjBroadcastSocketLayer_OnMBPBcastArrival", ex, string.Empty);
            }
        }

        private void mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival(INT_MKT_BCAST MBP)
        {

            // Handles the market broadcast routed through the Cdx event; unlike the other
            // handlers, the exchange comes from the packet header rather than from the security
            // master row, and a developer trace is written for every packet.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSRespMKT(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival), new object[] { MBP });
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition", " -> mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival ", null, "");

                string[] strSecMstSecurityCode = new string[MBP.NoOfRecords];
                string[] strExchSecuritycode = new string[MBP.NoOfRecords];

                for (int i = 0; i < MBP.NoOfRecords; i++)
                {

                    double dLastPrice = MBP.MboMbpData[i].LastTradedPrice;
                    int iSecurityId = MBP.MboMbpData[i].Token_Id;

                    string strExch = MBP.bHeader.ExchID.Trim().ToString();

                    // The token is kept per record index; the lookup below uses the token
                    // directly.
                    strExchSecuritycode[i] = iSecurityId.ToString();
                    DataRow[] drSecurity = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + iSecurityId.ToString() + "'");
                    // Unknown tokens are skipped with continue, so one missing security does not
                    // stop the rest of the packet.
                    if (drSecurity == null || drSecurity.Length == 0)
                        continue;
                    string strKey = string.Empty;
                    // The key uses segment "F" and the security master code looked up from the
                    // exchange token, so it matches the SecList keys.
                    strKey = strExch.Trim() + "F" + drSecurity[0]["SEM_SMST_SECURITY_ID"].ToString().Trim();

                    if (SecList.ContainsKey(strKey)) // check if current security is there in grid
                    {
                        #region add to temp Dictionary

                        if (!dictM2MLtpValuesNetPos.ContainsKey(strKey)) //saving the Security related to LTP in dictionary for reconnection purpose
                        {
                            dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                        }
                        else
                        {
                            dictM2MLtpValuesNetPos.Remove(strKey);
                            dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                        }
                        #endregion

                        if (dictM2MLtpValuesNetPos.Count > 0)
                        {
                            RefreshM2MRealTime(strKey);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition", "mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival", ex, string.Empty);
            }
        }

        private void mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival(INT_MKT_WATCH_DETAIL_BCAST_BSE MBP)
        {
            // Handles BSE market watch detail broadcasts with the same token-to-key mapping as the
            // market-by-price handler, re-invoked through the ORSResp1 delegate.
            try
            {

                // Marshals to the UI thread before any shared state is read, then returns so the
                // record loop runs only once.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp1(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival), new object[] { MBP });
                    return;
                }
                string[] strSecMstSecurityCode = new string[MBP.NoOfRecords];
                string[] strExchSecuritycode = new string[MBP.NoOfRecords];

                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] drSecurity = null;

                    double dLastPrice = MBP.MboMbpData[i].LastTradedPrice;
                    int iSecurityId = MBP.MboMbpData[i].Token_Id;

                    //Get the details of row associated with the record view
                    drSecurity = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + iSecurityId.ToString() + "'");

                    if (drSecurity != null && drSecurity.Length > 0)
                    {
                        // Instrument, exchange and security master code are read by column
                        // position, so the security master table's column order must match these
                        // indexes.
                        string strInstrument = drSecurity[0][1].ToString();
                        string strExch = drSecurity[0][6].ToString();

                        strSecMstSecurityCode[i] = drSecurity[0][0].ToString();
                        string strKey = string.Empty;
                        strKey = strExch.Trim() + clsBALCommon.gobjclsVariable.GetSegment[strInstrument.Trim()] + strSecMstSecurityCode[i].Trim();

                        if (SecList.ContainsKey(strKey)) // check if current security is there in grid
                        {
                            #region add to temp Dictionary

                            // One latest traded price is kept per key; an older price for the same
                            // key is replaced.
                            if (!dictM2MLtpValuesNetPos.ContainsKey(strKey)) //saving the Security related to LTP in dictionary for reconnection purpose
                            {
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            else
                            {
                                dictM2MLtpValuesNetPos.Remove(strKey);
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            #endregion

                            if (dictM2MLtpValuesNetPos.Count > 0)
                            {
                                RefreshM2MRealTime(strKey);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition", "mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival", ex, string.Empty);
            }
        }

        private void mobjBroadcastSocketLayer_OnMKTBcastArrival(INT_MKT_BCAST MBP)
        {
            // Handles market broadcasts through the ORSRespMKT delegate, using the same security
            // master lookup and key layout as the other position-based handlers.
            try
            {

                // The re-entrant Invoke call ensures dictM2MLtpValuesNetPos and the grid are
                // updated only on the form's thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSRespMKT(mobjBroadcastSocketLayer_OnMKTBcastArrival), new object[] { MBP });
                    return;
                }
                string[] strSecMstSecurityCode = new string[MBP.NoOfRecords];
                string[] strExchSecuritycode = new string[MBP.NoOfRecords];

                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] drSecurity = null;

                    double dLastPrice = MBP.MboMbpData[i].LastTradedPrice;
                    int iSecurityId = MBP.MboMbpData[i].Token_Id;

                    //Get the details of row associated with the record view
                    drSecurity = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + iSecurityId.ToString() + "'");

                    // A token with no security master row is skipped silently.
                    if (drSecurity != null && drSecurity.Length > 0)
                    {
                        string strInstrument = drSecurity[0][1].ToString();
                        string strExch = drSecurity[0][6].ToString();

                        strSecMstSecurityCode[i] = drSecurity[0][0].ToString();
                        string strKey = string.Empty;
                        strKey = strExch.Trim() + clsBALCommon.gobjclsVariable.GetSegment[strInstrument.Trim()] + strSecMstSecurityCode[i].Trim();

                        if (SecList.ContainsKey(strKey)) // check if current security is there in grid
                        {
                            #region add to temp Dictionary

                            if (!dictM2MLtpValuesNetPos.ContainsKey(strKey)) //saving the Security related to LTP in dictionary for reconnection purpose
                            {
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            else
                            {
                                dictM2MLtpValuesNetPos.Remove(strKey);
                                dictM2MLtpValuesNetPos.Add(strKey, dLastPrice);
                            }
                            #endregion

                            // The count is non-zero after the add above, so every security present
                            // in the grid gets its M2M refreshed.
                            if (dictM2MLtpValuesNetPos.Count > 0)
                            {
                                RefreshM2MRealTime(strKey);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition", "mobjBroadcastSocketLayer_OnMKTBcastArrival", ex, string.Empty);
            }
        }

        //BroadCast request
        //to Set and get M2M value from Mkt Watch - END

        /// <summary>
        /// function to populate all the set of information from the record set returned
        /// </summary>
        /// <param name="ldatasetOrdersReturn">returned dataset whose NetPositions table is used for population</param>
        public void PopulateD2C1NetPositions(DataSet ldatasetOrdersReturn)
        {
            #region local variable definition

            // Running totals across all rows; dblTotalNetValuetemp collects net value only from
            // rows whose NETQTY is zero and feeds the square-off net value box.
            double dblTotalBuyQty = 0, dblTotalSellQty = 0, dblTotalSellValue = 0, dblTotalBuyValue = 0;
            double dblBuyQty = 0, dblBuyValue = 0, dblSellQty = 0, dblSellValue = 0, dblNetValue = 0, dblNetAvgPrc = 0;
            double dblGrossValue = 0;
            double dblTotalGrossValue = 0;
            double dblGrossQty = 0;
            double dblTotalGrossQty = 0;
            double dblTotalNetAvgPrc = 0;
            double dblTotalNetValue = 0;
            double dblTotalNetValuetemp = 0;

            // Both factors start at 1 and are overwritten for each row from MULTIPLIER_FACTOR.
            double dbLMultipFactorFO = 1, dbLSliceMultFactor =1;

            // Scratch list used while building SecList entries; every stored entry is a new copy,
            // so clearing this list never empties a stored one.
            List<int> SecList_Rows = new List<int>();
            // Clearing SecList stops keys from an earlier load matching new broadcasts;
            // dictM2MLtpValuesNetPos is not cleared here, so prices stored earlier stay available.
            SecList.Clear();
            dictOLDM2MLtpValuesNetPos.Clear();

            #endregion

            try
            {
                // Called before the grid is rebound and new subscriptions are made.
                UnsubifSubbed();

                // Automatic column sizing, automatic cell types and column moving are turned off
                // on all three sheets before the DataSource is assigned below.
                fpNetPosition_Sheet1.DataAutoSizeColumns = false;  //for the 7.0.20062.2066 build where data auto size columns becomes true
                fpNetPosition_Sheet1.DataAutoCellTypes = false;
                fpNetPosition.AllowColumnMove = false;

                

                fpBuySpread_Sheet1.DataAutoSizeColumns = false;  //for the 7.0.20062.2066 build where data auto size columns becomes true
                fpSellSpread_Sheet1.DataAutoSizeColumns = false;
                fpBuySpread_Sheet1.DataAutoCellTypes = false;
                fpSellSpread_Sheet1.DataAutoCellTypes = false;

                fpBuySpread.AllowColumnMove = false;
                fpSellSpread.AllowColumnMove = false;
                //Filling the dataset with the values returned from the Response object
                DataTable dtNetPositions = new DataTable();

                // The table is looked up by name; if it is absent the loop below throws and the
                // catch only logs it.
                dtNetPositions = ldatasetOrdersReturn.Tables["NetPositions"];

                // Quantities are scaled by the row's multiplier while values are added as they
                // are; for example buy_qty 2 with MULTIPLIER_FACTOR 50 adds 100 to dblTotalBuyQty,
                // and buy_value is summed unchanged.
                for (int i = 0; i < dtNetPositions.Rows.Count; i++)
                {
                    dbLMultipFactorFO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["MULTIPLIER_FACTOR"].ToString());
                    // Both factors read the same column, so buy and sell quantities of a row are
                    // scaled identically.
                    dbLSliceMultFactor = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["MULTIPLIER_FACTOR"].ToString());

                    dblBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["buy_qty"].ToString());
                    dblTotalBuyQty = dblTotalBuyQty + dblBuyQty * dbLMultipFactorFO;

                    dblSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["sell_qty"].ToString());
                    dblTotalSellQty = dblTotalSellQty + dblSellQty * dbLSliceMultFactor;

                    dblBuyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["buy_value"].ToString());
                    dblTotalBuyValue = dblTotalBuyValue + dblBuyValue;

                    dblSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["sell_value"].ToString());
                    dblTotalSellValue = dblTotalSellValue + dblSellValue;

                    dblNetValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["NETVALUE"].ToString());
                    dblTotalNetValue = dblTotalNetValue + dblNetValue;

                    // Rows whose net quantity is zero also add their net value to the square-off
                    // total.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["NETQTY"].ToString()) == 0)
                        dblTotalNetValuetemp = dblTotalNetValuetemp + dblNetValue;

                    dblGrossQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["GROSSQTY"].ToString());
                    dblTotalGrossQty = dblTotalGrossQty + dblGrossQty;
                    dblGrossValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["GROSSVALUE"].ToString());
                    dblTotalGrossValue = dblTotalGrossValue + dblGrossValue;

                    dblNetAvgPrc = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetPositions.Rows[i]["NETAVGPRICE"].ToString());
                    dblTotalNetAvgPrc = dblTotalNetAvgPrc + dblNetAvgPrc;
                }

                // Net average rate is total net value divided by the sum of total buy and sell
                // quantities, for example 5000 over 100 gives 50; when that sum is zero the
                // division is skipped and the total net value itself is shown.
                if ((dblTotalBuyQty + dblTotalSellQty) != 0)
                {
                    double dblAv = 0;
                    dblAv = (dblTotalNetValue / (dblTotalBuyQty + dblTotalSellQty));
                    // Moneyformat rounds to the user's decimal setting for the net position
                    // window.
                    txtNetAvgRate.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblAv.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString();
                }
                else
                {
                    txtNetAvgRate.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString();
                }

                txtBuyQty.Text = Convert.ToString(dblTotalBuyQty);
                txtSellQty.Text = Convert.ToString(dblTotalSellQty);

                txtBuyValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                txtSellValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(dblTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);



                // Net quantity shows the sum of the two totals and gross quantity their
                // difference; totals of 300 and 100 give 400 and 200.
                txtNetQty.Text = Convert.ToString(dblTotalBuyQty + dblTotalSellQty);
                txtNetValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalNetValue), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                txtGrossQty.Text = Convert.ToString(dblTotalBuyQty - dblTotalSellQty);
                txtGrossValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalGrossValue), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                txtNetValueforSqrOff.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dblTotalNetValuetemp), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                // Colours are chosen by parsing the already formatted text back to a number: below
                // zero is red, zero or above is blue.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetQty.Text.ToString()) < 0)
                {
                    this.txtNetQty.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtNetQty.ForeColor = System.Drawing.Color.Blue;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetValue.Text.ToString()) < 0)
                {
                    this.txtNetValue.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtNetValue.ForeColor = System.Drawing.Color.Blue;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetValueforSqrOff.Text.ToString()) < 0)
                {
                    this.txtNetValueforSqrOff.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.txtNetValueforSqrOff.ForeColor = System.Drawing.Color.Blue;
                }

                // Sell fields are always red and buy fields always blue, whatever their sign.
                this.txtSellQty.ForeColor = System.Drawing.Color.Red;
                this.txtSellValue.ForeColor = System.Drawing.Color.Red;
                this.txtBuyQty.ForeColor = System.Drawing.Color.Blue;
                this.txtBuyValue.ForeColor = System.Drawing.Color.Blue;


                // dtRemoteTable keeps a reference to the same table that is bound to the grid.
                fpNetPosition.DataSource = dtNetPositions;
                dtRemoteTable = dtNetPositions;

                // Saved column layouts are loaded under these names; the visibility settings after
                // this override the layout for those columns.
                SettingsManager.LoadFarPointColumnSettting(fpNetPosition_Sheet1, "NetPositionD2C1");
                SettingsManager.LoadFarPointColumnSettting(fpBuySpread_Sheet1, "PENDING_ORDERS_D2C1");
                SettingsManager.LoadFarPointColumnSettting(fpSellSpread_Sheet1, "PENDING_ORDERS_D2C1_SELL");

                #region Columns to be made Visible = False
                // Column 3 is hidden by position, so it depends on the bound table's column order.
                fpNetPosition_Sheet1.Columns[3].Visible = false;
                #endregion

                // The multiplier column is forced visible and the book number column hidden after
                // the saved layout is applied.
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].Visible = true;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Visible = false;

                // For the two organisation values listed, the algo flag column is shown on both
                // pending order grids under the label "SOR Status".
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true; fpBuySpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true; fpSellSpread_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                }

                #region WebClient Mode Disable Columns
                // For user type 'W', client ID, settlement type and multiplier columns are hidden;
                // the good-till-date column is hidden too unless at least one row has INSTRUMENT
                // 'EQUITY'.
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    this.fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                    this.fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                    this.fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    DataRow[] drExp = dtNetPositions.Select("INSTRUMENT = 'EQUITY'");
                    if (drExp == null || drExp.Length <= 0)
                        this.fpNetPosition_Sheet1.Columns[fpNetPosition_Sheet1.Columns["ORD_GOOD_TILL_DATE"].Index].Visible = false;


                }

                // The same user type also hides client, cover/uncover, settlement, remarks,
                // open/close, multiplier and account code columns on both order grids.
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_CLIENT_ID"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_REMARKS"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["MULTIPLIER_FACTOR"].Index].Visible = false;
                    this.fpBuySpread_Sheet1.Columns[fpBuySpread_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                    this.fpSellSpread_Sheet1.Columns[fpSellSpread_Sheet1.Columns["ORD_ACC_CODE"].Index].Visible = false;
                }
                #endregion
                DisableEnableButtons(true);

                //Broadcast Subscription
                DataTable dtPositions = new DataTable();
                // With no rows, SecList stays empty and no broadcast can update this window.
                if (dtNetPositions.Rows.Count > 0)
                {
                    dtPositions = dtNetPositions;
                    for (int i = 0; i < dtPositions.Rows.Count; i++)
                    {                

                        // In interoperable mode a security may be keyed under both NSE and BSE,
                        // independent of the row's own exchange.
                        if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            #region Interoperability
                            bool bISubNSE = false;
                            bool bISubBSE = false;
                            string strTradingsymbol = string.Empty;
                            // The segment code comes from the instrument; segment "E" is validated
                            // on both NSE and BSE, every other segment only on NSE, with BSE
                            // forced to false.
                            string strWatchListSegment = clsBALCommon.gobjclsVariable.GetSegment[dtPositions.Rows[i]["instrument"].ToString()];


                            if (strWatchListSegment.Equals("E"))
                            {
                                clsBALCommon.gobjclsValidation.ValidateEqSecurity(dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "NSE", 0, string.Empty, out bISubNSE, out strTradingsymbol);
                                clsBALCommon.gobjclsValidation.ValidateEqSecurity(dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "BSE", 0, string.Empty, out bISubBSE, out strTradingsymbol);
                            }
                            else
                            {
                                string strExpDate = string.Empty;
                                string scrOptionType = string.Empty;
                                double dblStrikePrice = 0;
                                // Blank expiry, option type or strike are passed as an empty
                                // string or 0.
                                if (dtPositions.Rows[i]["EXPDATE"].ToString().Trim() != string.Empty)
                                    strExpDate = dtPositions.Rows[i]["EXPDATE"].ToString();
                                if (dtPositions.Rows[i]["OPTIONTYPE"].ToString().Trim() != string.Empty)
                                    scrOptionType = dtPositions.Rows[i]["OPTIONTYPE"].ToString();
                                if (dtPositions.Rows[i]["STRIKEPRICE"].ToString().Trim() != string.Empty)
                                    dblStrikePrice = Convert.ToDouble(dtPositions.Rows[i]["STRIKEPRICE"]);
                                clsBALCommon.gobjclsValidation.ValidateDrvSecurity(dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim(), "NSE", dtPositions.Rows[i]["symbol"].ToString(), dtPositions.Rows[i]["instrument"].ToString(), strExpDate, scrOptionType, dblStrikePrice, out bISubNSE, out strTradingsymbol);
                                bISubBSE = false;


                            }


                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition : bwNetPosition_PopulateD2C1NetPositions", "Security ID; " + dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim() + " NSE Validity : " + bISubNSE.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPosition : bwNetPosition_PopulateD2C1NetPositions", "Security ID; " + dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim() + " BSE Validity : " + bISubBSE.ToString());

                            // Each exchange that validates gets its own key holding the same row
                            // index, so one grid row can be listed under two keys.
                            if (bISubBSE)
                            {
                                SecList_Rows.Clear();
                                string strKey = "BSE" + strWatchListSegment + dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();

                                if (!SecList.ContainsKey(strKey))
                                {
                                    SecList_Rows.Add(i);
                                    SecList.Add(strKey, new List<int>(SecList_Rows));
                                }
                                else
                                {
                                    // The row is appended to the stored list and a fresh copy is
                                    // stored; SecList_Rows then points at the removed list, so
                                    // clearing it for the next key leaves SecList intact.
                                    SecList_Rows = SecList[strKey];
                                    SecList_Rows.Add(i);
                                    SecList.Remove(strKey);
                                    SecList.Add(strKey, new List<int>(SecList_Rows));
                                }
                            }
                            if (bISubNSE)
                            {
                                SecList_Rows.Clear();
                                string strKey = "NSE" + strWatchListSegment + dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();

                                if (!SecList.ContainsKey(strKey))
                                {
                                    SecList_Rows.Add(i);
                                    SecList.Add(strKey, new List<int>(SecList_Rows));
                                }
                                else
                                {
                                    SecList_Rows = SecList[strKey];
                                    SecList_Rows.Add(i);
                                    SecList.Remove(strKey);
                                    SecList.Add(strKey, new List<int>(SecList_Rows));
                                }
                            #endregion
                            }
                        }
                        else
                        {
                            // Outside interoperable mode the key uses the row's own exchange id
                            // with its segment code and security master code.
                            string strKey = dtPositions.Rows[i]["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[dtPositions.Rows[i]["instrument"].ToString()] + dtPositions.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();


                            if (!SecList.ContainsKey(strKey))
                            {
                                // Clearing first makes the new entry hold only this row index.
                                SecList_Rows.Clear();
                                SecList_Rows.Add(i);
                                SecList.Add(strKey, new List<int>(SecList_Rows));
                            }
                            else
                            {
                                SecList_Rows = SecList[strKey];
                                SecList_Rows.Add(i);
                                SecList.Remove(strKey);
                                SecList.Add(strKey, new List<int>(SecList_Rows));
                            }

                        }
                       
                        // Each row's M2M cell gets a sheet formula built from that row's Y, P, Z
                        // and Q cells; sheet rows are 1-based, so row index 0 gets
                        // "(Y1*P1*Z1)-Q1".
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Formula = "(Y" + (i + 1).ToString() + "*P" + (i + 1).ToString() + "*Z" + (i + 1).ToString() + ")-Q" + (i + 1).ToString();
                    }
                    // Called after every row's M2M formula is set.
                    PopulateGrossM2M(dtPositions);
                    // Seeds a price for every security key: from the market watch when it already
                    // tracks the key, otherwise by subscribing to its broadcast.
                    foreach (string SecListKeys in SecList.Keys)
                    {
                        if (clsVariables.dictM2MValuesMktWatch.ContainsKey(SecListKeys))
                        {
                            // The market watch dictionary's value for this key selects the market
                            // watch row whose snapshot LTP is stored.
                            MarketWatchSnapShot _MarketWatchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[SecListKeys]);
                            if (!dictM2MLtpValuesNetPos.ContainsKey(SecListKeys)) //saving the Security related to LTP in dictionary for reconnection purpose
                            {
                                dictM2MLtpValuesNetPos.Add(SecListKeys, _MarketWatchSnapShot.LTP);
                            }
                            else
                            {
                                dictM2MLtpValuesNetPos.Remove(SecListKeys);
                                dictM2MLtpValuesNetPos.Add(SecListKeys, _MarketWatchSnapShot.LTP);
                            }
                        }
                        else  //BroadCast request
                        {
                            // The key is split assuming a three-letter exchange followed by a
                            // one-character segment, for example "NSEE1234" gives exchange "NSE"
                            // and security code "1234".
                            string scripId = SecListKeys.Substring(4);
                            // Instrument comes from the first grid row with that security code and
                            // the exchange token from the security master; if either Select finds
                            // nothing, indexing [0] throws and the catch ends the remaining
                            // seeding.
                            string instrument = dtPositions.Select("ord_sem_smst_security_id = '" + scripId + "'")[0]["instrument"].ToString();
                            string exchangeId = SecListKeys.Substring(0, 3);
                            string bseExchangaId = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + scripId + "' AND SEM_EXM_EXCH_ID = '" + exchangeId + "'")[0]["SEM_EXCH_SECURITY_ID"].ToString();
                            string strKey = exchangeId + instrument + bseExchangaId;

                            // Subscribing to such scrips which are presnt in grid and not in m2m token dictionary
                            if (!BCastNetPosSubList.Contains(strKey))
                            {
                                // BCastNetPosSubList is not cleared here, so each subscription key
                                // is subscribed at most once across repeated populates.
                                BCastNetPosSubList.Add(strKey);
                                SubscribeToBcastToken(strKey, dtPositions, scripId);
                            }
                            //Subscribing to such scrips which are presnt in grid and not in m2m token dictionary ends

                        }

                        // Refresh runs for every key, whether a price was seeded or only a
                        // subscription was made.
                        RefreshM2MRealTime(SecListKeys);
                    }

                }

                // Focus moves to the form and then to the net position grid.
                this.Focus();
                fpNetPosition.Focus();
            }
            catch (Exception ex)
            {
                // Any failure is logged; work already done, such as the binding or earlier
                // subscriptions, is kept.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmNetPositions", "frmNetPositions_PopulateD2C1NetPositions", ex, string.Empty);
            }
        }
    }
}
