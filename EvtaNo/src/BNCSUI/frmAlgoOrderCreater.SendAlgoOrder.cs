/*
 * Builds and sends native algo order requests from the order creation form, and checks the inputs
 * they rely on. Security_Validation looks up the exchange security id and series for the chosen
 * instrument and symbol. SendAlgoOrder fills an ALGO_ORD_ENTRY structure from form controls and
 * shared fields, and packs the strategy parameters chosen by the form caption (POV, TWAP or
 * ICEBERG) into two delimited strings. It refuses a modification that changes nothing, then
 * serializes the structure and hands the bytes to the main window. ChkNoOfSlices checks whether
 * the time window and slice interval give a workable number of slices, and DisableFormControls
 * locks the form while a response is awaited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;




namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : System.Windows.Forms.Form
    {
        /// <summary>
        /// Looks up the instrument in SECURITY_EXCH_MAP by the instrument text box, the Symbol
        /// field and exch, doubling single quotes in each value before it goes into the query. On a
        /// match it returns the first row's exchange security id and sets isValid. With no rows it
        /// returns an empty string, isValid stays false and series keeps whatever the caller passed
        /// in.
        /// </summary>
        public string Security_Validation(string exch, out bool isValid,ref string series)
        {
            string querystr; 
            System.Data.DataTable dt;
            string returnvalue = String.Empty;

            // Both outputs are reset first. SecurityID is blanked here and is not refilled by this
            // method.
            isValid = false;
            SecurityID = 
                "";

            querystr = "Select SEM_EXCH_SECURITY_ID, SERIES from SECURITY_EXCH_MAP where INSTRUMENT_NAME = '" + (txtInst.Text ?? string.Empty).Replace("'", "''") + "'  and SEM_SMST_SECURITY_ID = '" + (Symbol ?? string.Empty).Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + (exch ?? string.Empty).Replace("'", "''") + "'";

            dt = clsBALCommon.gobjclsFunction.ExecuteReader(querystr);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnvalue = dt.Rows[0]["SEM_EXCH_SECURITY_ID"].ToString();
                // For NSE the series comes straight from the row. For any other exchange the id
                // must be numeric, since Convert.ToInt64 throws on other text. An id whose integer
                // quotient by 100000 is 6, for example 612345, gets series IL, and any other id
                // leaves series unchanged.
                if(exch == "NSE")
                {
                    series = dt.Rows[0]["SERIES"] == null ? string.Empty : dt.Rows[0]["series"].ToString();
                }
                else if(Convert.ToInt64(returnvalue) / 100000 == 6)
                {
                    series = "IL";
                }
                isValid = true;

            }
            return returnvalue;
        }

        /// <summary>
        /// qty becomes the order quantity. exchAllAlgoIndicator is written into a reserved field,
        /// decides whether the form locks after sending, and is quoted in the log entry. The method
        /// reads many form fields, so Symbol, SecurityID, ClientId, OINumber, the per-exchange
        /// child numbers and MktLotSize must be filled before it runs.
        /// </summary>
        private void SendAlgoOrder(string exch, int qty, int exchAllAlgoIndicator)
        {
            double iMaxOrdQty, iMinDisclosedQty;

            string orderType, start, stop;

            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY structure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY();
            byte[] bytes;

            string sHour1, sHour2, sHour3, sEndHour1, sEndHour2, sEndHour3;
            string exchange = "";
            
            string aggr;

            int iSerialNo;
            string startupParameter = string.Empty;
            string input = string.Empty;

            start = dtStartTime.Text;
            // AlgoTime returns the reformatted time and splits it into three out parts, which
            // later fill the start hour, minute and second keys of the parameter strings. The end
            // time is handled the same way below.
            start = clsBALCommon.gobjclsAlgo.AlgoTime(2, start,string.Empty, out sHour1, out sHour2, out sHour3 );

            stop = dtEndTime.Text;
            stop = clsBALCommon.gobjclsAlgo.AlgoTime(2, stop, string.Empty, out sEndHour1, out sEndHour2, out sEndHour3);

            structure.ReqHeader.SeqNo = 123;
            // MsgLength is the marshaled size of the whole structure, so it does not depend on the
            // values set below.
            structure.ReqHeader.MsgLength = (short)Marshal.SizeOf(structure);
            structure.ReqHeader.UserIdOrLogPktId = Convert.ToInt32( clsBALCommon.gobjclsVariable.LoginID);
            structure.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            // exchange id
            structure.ReqHeader.ExcgId = exch.PadRight(6).ToCharArray();

            // exchange segment ID
            if (txtInst.Text != "EQUITY")
            {
                structure.ReqHeader.Segment = "D".PadRight(1).ToCharArray();
                exchange = "NSEDRV";
            }
            else
            {
                structure.ReqHeader.Segment = "E".PadRight(1).ToCharArray();
                exchange = exch;
            }


            // The button caption decides between create and modify. With any other caption the
            // transcode keeps its default value, and the later checks then treat the request as
            // new.
            if (btnCreate.Text == "Cre&ate")
            {
                structure.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ALGO_ORD_ENTRY_RQ);
            }
            else if (btnCreate.Text == "&Modify")
            {
                structure.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ALGO_ORD_MOD_RQ);
            }

            // Series 
            if (exch == "NSE")
            {
                if (seriesType != null)
                {
                    structure.SubAlgoOrdEntry.stSeries = seriesTypeNSE.PadRight(2).ToCharArray();
                }
            }
            else if (exch == "BSE")
            {

                if (seriesType != null)
                {
                    structure.SubAlgoOrdEntry.stSeries = seriesTypeBSE.PadRight(2).ToCharArray();

                }
            }

            //Instrument ID 
            structure.SubAlgoOrdEntry.stIntSecId = Symbol.PadRight(12).ToCharArray();
            structure.SubAlgoOrdEntry.fIntOINum = OINumber;

            // ChildOIBNum is stored in the form field because the modification query and the
            // blotter update at the end reuse it.
            if (exch == "NSE")
            {
                ChildOIBNum = ChildOIBNumNSE;
            }
            else
            {
                ChildOIBNum = ChildOIBNumBSE;
            }
            structure.SubAlgoOrdEntry.fChildOIBNum = ChildOIBNum; 

            // Dealer Id
            structure.SubAlgoOrdEntry.stDealerId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
            
            

            // Client Id
            structure.SubAlgoOrdEntry.stAccount = ClientId.PadRight(12).ToCharArray();
            // Side is the first character of the side text box, and an empty box makes Substring
            // throw.
            structure.SubAlgoOrdEntry.cSide = txtSide.Text.Substring(0, 1).PadRight(1).ToCharArray();
            structure.SubAlgoOrdEntry.dOrdQty = qty;
            
            
            // Order type
            structure.SubAlgoOrdEntry.stSymbol = SecurityID.PadRight(20).ToCharArray();
            // Only the exact text LIMIT selects code 2. Every other order type text, including an
            // empty one, is sent as code 1.
            string Limit = "2", MKT = "1";
            orderType = (cboOrderType.Text == "LIMIT") ? Limit : MKT;
            structure.SubAlgoOrdEntry.cOrdType = orderType.PadRight(1).ToCharArray();
            structure.SubAlgoOrdEntry.fLmtPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimitPrice.Text);
            structure.SubAlgoOrdEntry.iAlgoIdentifier = 3;
            structure.SubAlgoOrdEntry.dTimeInForce = "0".PadRight(1).ToCharArray();
            structure.SubAlgoOrdEntry.dHandleInstruction = clsBALCommon.gobjclsFunction.ConvertToInt(HandleInst);
            // The indicator and FixalgoFlag are carried as text in reserved fields, padded to 10
            // characters.
            structure.SubAlgoOrdEntry.cReserved1 = exchAllAlgoIndicator.ToString().PadRight(10).ToCharArray();
            structure.SubAlgoOrdEntry.cReserved3 = FixalgoFlag.ToString().PadRight(10).ToCharArray();

            // The trimmed instrument text must be a key in coll_INDEXES. A true entry sends ID
            // source 8, otherwise 4.
            if (clsBALCommon.gobjclsVariable.coll_INDEXES[txtInst.Text.Trim()])
            {
                structure.SubAlgoOrdEntry.cIDSource = "8".PadRight(1).ToCharArray();
            }
            else
            {
                structure.SubAlgoOrdEntry.cIDSource = "4".PadRight(1).ToCharArray();
            }

            
            // hr, min and sec1 hold the hour, minute and second components of the elapsed span.
            // The entry time itself is the full count of seconds since midnight on 01/01/1980, so
            // one day after that moment gives 86400.
            DateTime dt1 = Convert.ToDateTime("01/01/1980");
            DateTime dt2 = DateTime.Now;
            TimeSpan ts2 = dt2 - dt1;

            int hr = ts2.Hours * 3600;
            int min = ts2.Minutes * 60;
            int sec1 = ts2.Seconds;
            sec1 = hr + min + sec1;

            
            structure.SubAlgoOrdEntry.dOrderEntryTime = (Int32)DateAndTime.DateDiff(DateInterval.Second, dt1, dt2, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);

            // The strategy id is looked up by the form caption, the same caption that picks the
            // parameter branch below.
            structure.SubAlgoOrdEntry.dStrategyId = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.Coll_GetAlgoStrategyId[this.Text].ToString());
            

            // For a modification the serial is one more than the highest AO_SERIAL_NUM stored for
            // this child, strategy and exchange, so a stored maximum of 3 sends 4. The same row
            // supplies the previous order type and limit price used by the no-change check further
            // down. If no row is found the serial keeps its default value, while a new order
            // always starts at 1.
            if (structure.ReqHeader.InternalTransCode == (short)clsConstantsEnums.EnumInternalTranscode.ALGO_ORD_MOD_RQ)
            {
                // ExcgId was padded to six characters, so it is trimmed back before going into the
                // query.
                string exchangeIdForQuery = (clsBALCommon.gobjclsFunction.getString(structure.ReqHeader.ExcgId) ?? string.Empty).Trim().Replace("'", "''");
                string serialQuery = "Select AO_SERIAL_NUM, AO_ORD_TYPE, AO_LMT_PRICE from ALGO_OIB where AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB where AO_CHILD_OIB_NUM = " + ChildOIBNum + " and AO_STRATEGY_ID = " + structure.SubAlgoOrdEntry.dStrategyId + " and AO_EXCH_ID = '" + exchangeIdForQuery + "') and AO_CHILD_OIB_NUM = " + ChildOIBNum + " and AO_STRATEGY_ID = " + structure.SubAlgoOrdEntry.dStrategyId + " and AO_EXCH_ID = '" + exchangeIdForQuery + "'";
                DataTable dtChk = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(serialQuery);
                if (dtChk !=  null && dtChk.Rows.Count > 0)
                {
                    iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtChk.Rows[0]["AO_SERIAL_NUM"].ToString());
                    iSerialNo = iSerialNo + 1;
                    structure.SubAlgoOrdEntry.sOISerialNum = clsBALCommon.gobjclsFunction.ConvertToShort(iSerialNo.ToString());
                    OrdType = dtChk.Rows[0]["AO_ORD_TYPE"].ToString() == "1" ? "MKT" : "Limit";
                    LimitPrice = dtChk.Rows[0]["AO_LMT_PRICE"].ToString();
                }
            }
            else
            {
                structure.SubAlgoOrdEntry.sOISerialNum = 1;
            }
            // The snapshot's NSE and BSE prices are appended as VN and VB to each strategy's
            // second parameter string.
            algoVolumeSnapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetAlgoVolumeSnapshot(OINumber);

            if (this.Text == "POV")
            {
                // The aggression level is the list position counted from 1, so the first entry
                // gives 1 and no selection gives 0.
                int iMaxAggrLvl = cboPOVRefPriceLevel.SelectedIndex + 1;
                
                // Pov Parameter 1
                startupParameter = "847=" + structure.SubAlgoOrdEntry.dStrategyId.ToString() + Convert.ToChar(1) + "848=symbolset:" + exchange + ";startHour:" + sHour1 + ";startMinute:" + sHour2 + ";startSec:" + sHour3 + ";endHour:" + sEndHour1 + ";endMinute:" + sEndHour2 + ";endSec:" + sEndHour3 + ";clipRoundingSize:1;intervalSize:" + txtPOVSliceInterval.Text + ";haltScenario:false;percentageQtyToTrade:100;minChildQty:1;intervalSizeRandomness:" + clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVRandomness.Text).ToString() + ";maxAggressionLevel:" + iMaxAggrLvl.ToString() + ";";

                // POV Parameter 2
                if (cboExchange.Text == "ALL")
                {
                    // maxChildQty is the maximum order quantity expressed in lots, so 500 with a
                    // lot size of 50 gives 10. When the text converts to zero it is sent as typed.
                    // Both exchange branches build the same text, so a change to one must be made
                    // in the other too.
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) / MktLotSize;

                        input = "maxChildQty:" + ((clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) != 0) ? iMaxOrdQty.ToString() : txtPOVMaxOrderQty.Text) + ";targetPOV:" + txtPOVTargetPerVolume.Text + ";maxPercentOfADV:" + txtPOVBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "true" : "false") + ";inputADV:50000;isAuto:" + ((cboPOVAggressiveness.Text.ToUpper() == "Auto".ToUpper()) ? "true" : "false") + ";maxModifications:0;monitorInterval:" + txtPOVAggressionMonitoringInterval.Text + ";initialAggression:" + iMaxAggrLvl.ToString() + ";tick:" + txtPOVTickSize.Text + ";LS:" + MktLotSize.ToString() + ";ICT:False;MP:"+  txtPOVMktProtPct.Text + ";CV:" + cboPOVVolAtExch.Text + ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);
                }
                else
                {
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) / MktLotSize;
                    input = "maxChildQty:" + ((clsBALCommon.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text) != 0) ? iMaxOrdQty.ToString() : txtPOVMaxOrderQty.Text) + ";targetPOV:" + txtPOVTargetPerVolume.Text + ";maxPercentOfADV:" + txtPOVBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "true" : "false") + ";inputADV:50000;isAuto:" + ((cboPOVAggressiveness.Text.ToUpper() == "Auto".ToUpper()) ? "true" : "false") + ";maxModifications:0;monitorInterval:" + txtPOVAggressionMonitoringInterval.Text + ";initialAggression:" + iMaxAggrLvl.ToString() + ";tick:" + txtPOVTickSize.Text + ";LS:" + MktLotSize.ToString() + ";ICT:False;MP:" + txtPOVMktProtPct.Text + ";CV:" + cboPOVVolAtExch.Text + ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);
                }

                // Each string is padded to 250 characters before conversion, but PadRight never
                // shortens, so a longer string keeps its full length. Character code 1 separates
                // the strategy id from the key list and also ends the second string.
                structure.SubAlgoOrdEntry.stParameter1 = startupParameter.PadRight(250).ToCharArray();
                structure.SubAlgoOrdEntry.stParameter2 = input.PadRight(250).ToCharArray();

                
            }
            else if (this.Text == "TWAP")
            {
                string strInitialAggression;

                // Ref_Price takes the aggression level derived from the reference price level,
                // while the startup string always sends initialAggression 5. The slice interval
                // text is sent twice, as sliceIntervalSize and SF. Randomness is sent only when
                // its box is ticked, and 0 otherwise.
                strInitialAggression = clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboTWAPRefPriceLevel.Text);
                
                startupParameter = "847=" + structure.SubAlgoOrdEntry.dStrategyId.ToString() + Convert.ToChar(1) + "848=symbolset:" + exchange + ";startHour:" + sHour1 + ";startMinute:" + sHour2 + ";startSec:" + sHour3 + ";endHour:" + sEndHour1 + ";endMinute:" + sEndHour2 + ";endSec:" + sEndHour3 + ";onClose:0;onOpen:0;clipRoundingSize:1;sliceIntervalSize:" + txtTWAPSliceInterval.Text + ";SF:"+ txtTWAPSliceInterval.Text + ";initialAggression:5;subslicingFrequencyVariation:" + ((chkTWAPRandomness.Checked)?txtTWAPRandomness.Text:"0") + ";";
                
                

                if (cboExchange.Text == "ALL")
                {
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) / MktLotSize;
                    // In the ALL branch maxChildQty is always the quantity in lots, so a zero
                    // maximum sends 0, whereas the single-exchange branch sends the typed text in
                    // that case. isAuto here matches the reference price type Auto
                    // case-sensitively.
                    input = "MnChQty:1;maxChildQty:" + iMaxOrdQty.ToString() + ";MxChCf:1.75;MxChBd:1000;maxPercentOfADV:" + txtTWAPBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "true" : "false") + ";MaxPercentVolume:" + txtTWAPMaxPerVolume.Text + ";Ref_Price:" + strInitialAggression + ";tick:" + txtTWAPTickSize.Text + ";isAuto:" + ((cboTWAPRefPriceType.Text == "Auto")?"true":"false") + ";MI:" + txtTWAPAggressionMonitoringInterval.Text + ";LS:" + MktLotSize.ToString() + ";ICT:False;MP:" + txtTWAPMktProtPct.Text.ToString() + ";CV:" + cboTWAPVolAtExch.Text + ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);                    
                }
                else
                {
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) / MktLotSize;
                    input = "MnChQty:1;maxChildQty:" + ((clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text) != 0) ? iMaxOrdQty.ToString() : txtTWAPMaxOrderQty.Text) + ";MxChCf:1.75;MxChBd:1000;maxPercentOfADV:" + txtTWAPBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "true" : "false") + ";MaxPercentVolume:" + txtTWAPMaxPerVolume.Text + ";Ref_Price:"+ strInitialAggression + ";tick:" + txtTWAPTickSize.Text + ";isAuto:" + ((cboTWAPRefPriceType.Text == "Auto") ? "true" : "false") + ";MI:" + txtTWAPAggressionMonitoringInterval.Text + ";LS:" + MktLotSize.ToString() + ";ICT:False;MP:" + txtTWAPMktProtPct.Text.ToString() + ";CV:" + cboTWAPVolAtExch.Text + ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);
                }

                structure.SubAlgoOrdEntry.stParameter1 = startupParameter.PadRight(250).ToCharArray();
                structure.SubAlgoOrdEntry.stParameter2 = input.PadRight(250).ToCharArray();
            }
            else if (this.Text == "ICEBERG")
            {
                string strRefPrice = string.Empty;
                
                // The reference price is the text AUTO when the type is Auto in any case.
                // Otherwise it is the aggression level from the chosen price level, which is also
                // sent as initAggressionLevel.
                string randomness = chkIcebergRandomnessFlag.Checked ? "True" : "False";

                aggr = clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboIcebergRefPriceLevel.Text);

                if (cboIcebergRefPriceType.Text.ToUpper() == "AUTO")
                {
                    strRefPrice = cboIcebergRefPriceType.Text.ToUpper();
                }
                else
                {
                    strRefPrice = aggr;
                }

                // With randomness off, the minimum disclosed quantity box is overwritten with 1 on
                // the form itself, and that value feeds Min_Clip_Size below.
                if (!chkIcebergRandomnessFlag.Checked)
                {
                    txtIcebergMinDisclosedQty.Text = "1";
                }

                if (cboExchange.Text == "ALL")
                {
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text) / MktLotSize;
                    // Max_Clip_Size is compared as text, so only the exact string 0 is passed
                    // through unchanged, and any other text is divided by the lot size. For
                    // ICEBERG the clip size and timing go in the first string and the pricing
                    // limits in the second.
                    startupParameter = "847=" + structure.SubAlgoOrdEntry.dStrategyId.ToString() + Convert.ToChar(1) + "848=symbolset:" + exchange + ";Max_Clip_Size:" + ((txtIcebergMaxOrderQty.Text != "0") ? iMaxOrdQty.ToString() : txtIcebergMaxOrderQty.Text) + ";Time_Delay:" + txtIcebergSliceInterval.Text + ";randomness:" + randomness + ";startHour:" + sHour1 + ";startMinute:" + sHour2 + ";startSec:" + sHour3 + ";endHour:" + sEndHour1 + ";endMinute:" + sEndHour2 + ";endSec:" + sEndHour3 + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "True" : "False") + ";";
                }
                else 
                {
                    iMaxOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text) / MktLotSize;
                    startupParameter = "847=" + structure.SubAlgoOrdEntry.dStrategyId.ToString() + Convert.ToChar(1) + "848=symbolset:" + exchange + ";Max_Clip_Size:" + ((txtIcebergMaxOrderQty.Text != "0") ? iMaxOrdQty.ToString() : txtIcebergMaxOrderQty.Text) + ";Time_Delay:" + txtIcebergSliceInterval.Text + ";randomness:" + randomness + ";startHour:" + sHour1 + ";startMinute:" + sHour2 + ";startSec:" + sHour3 + ";endHour:" + sEndHour1 + ";endMinute:" + sEndHour2 + ";endSec:" + sEndHour3 + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "True" : "False") + ";";
                }

                // Min_Clip_Size follows the same rule, so 100 with a lot size of 25 becomes 4.
                iMinDisclosedQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMinDisclosedQty.Text) / MktLotSize;
                input = "Min_Clip_Size:" + ((txtIcebergMinDisclosedQty.Text != "0") ? iMinDisclosedQty.ToString() : txtIcebergMinDisclosedQty.Text) + ";Ref_Price:" + strRefPrice + ";initAggressionLevel:" + aggr + ";tick:" + txtIcebergTicksize.Text + ";MaxPercentVolume:" + txtIcebergMaxPerVolume.Text + ";MI:" + txtIcebergAggressionMonitoringInterval.Text + ";LS:" + MktLotSize.ToString() + ";maxPercentOfADV:" + txtICEBERGBulkTrdQtyToBeExcluded.Text + ";UR:True;MP:" + txtIcebergMktProtPct.Text.ToString() + ";CV:" + cboIcebergVolAtExch.Text + ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);
                structure.SubAlgoOrdEntry.stParameter1 = startupParameter.PadRight(250).ToCharArray();
                structure.SubAlgoOrdEntry.stParameter2 = input.PadRight(250).ToCharArray();
            }


            // A modification is refused when it goes to a single exchange, keeps the quantity, and
            // leaves the parameter strings, order type and limit price as they were. The freshly
            // built strings are compared with AlgoOriginalString, and the order type and price
            // with OrdType and LimitPrice loaded from ALGO_OIB above.
            if (structure.ReqHeader.InternalTransCode == (short)clsConstantsEnums.EnumInternalTranscode.ALGO_ORD_MOD_RQ && exchAllAlgoIndicator == 0 && ActualQty == clsBALCommon.gobjclsFunction.ConvertToDouble(txtTotalQty.Text))
            {
                AlgoModifiedString = startupParameter + input;
                if (AlgoOriginalString == AlgoModifiedString && cboOrderType.Text == OrdType && clsBALCommon.gobjclsFunction.ConvertToDouble(txtLimitPrice.Text) == clsBALCommon.gobjclsFunction.ConvertToDouble(LimitPrice))
                {
                    lblErrorMsg.Text = "Modification not allowed as no " + Environment.NewLine + "Algo Parameters have been Modifed";

                    // When the form is loaded for FixAlgo it is shown again with
                    // PopulateControlsForDSA raised only for the duration of Show. Either way the
                    // method then returns without sending anything.
                    if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo == true)
                    {
                        clsMain.gobjFrmMdi.PopulateControlsForDSA = true;
                        this.Show();
                        clsMain.gobjFrmMdi.PopulateControlsForDSA = false;
                    }
                    return;
                }
            }

            structure.SubAlgoOrdEntry.cReserved2 = FixalgoFlag.PadRight(10).ToCharArray();
            

            // The last digit of the indicator decides whether to lock the form. A value such as 0
            // or 1 locks it and starts the unload timer, while 2 or 12 leave it open.
            if (exchAllAlgoIndicator.ToString().Substring(exchAllAlgoIndicator.ToString().Length - 1, 1) != "2")
            {
                tmr_Unload.Enabled = true;
                btnCreate.Enabled = false;
                btnCancel.Enabled = false;
                DisableFormControls();
                lblErrorMsg.Text = "Waiting for Response......";
            }
            // The log line starts with the indicator's last digit and the parent OI number, and
            // modifications also record the child number.
            if (btnCreate.Text == "&Modify")
            {
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Native, clsConstantsEnums.EnumAlgoMessageType.ModifyRequestSent, exchAllAlgoIndicator.ToString().Substring(exchAllAlgoIndicator.ToString().Length - 1, 1) + " " + structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString() + "-" + structure.SubAlgoOrdEntry.dOrdQty.ToString());
            }
            else
            {
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Native, clsConstantsEnums.EnumAlgoMessageType.NewRequestSent, exchAllAlgoIndicator.ToString().Substring(exchAllAlgoIndicator.ToString().Length - 1, 1) + " " + structure.SubAlgoOrdEntry.fIntOINum.ToString() + "-" + structure.SubAlgoOrdEntry.dOrdQty.ToString());
            }

            // Logging has already read the fields before Twiddle runs. Every field must be set
            // before this call, since the serialized bytes are taken from the structure after it.
            structure.Twiddle();
            bytes = clsBALCommon.RawSerialize(structure);

            clsMain.gobjFrmMdi.SendDataToOrs(bytes);

            if (btnCreate.Text == "&Modify")
            {
                // After a modification is sent, the child row is set to transit only if the algo
                // order blotter is open and shows this same OI number.
                if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter != null && clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.oiRefID == OINumber)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ChildOIBNum);
                }
            }
        }


        /// <summary>
        /// Disables the exchange, order type and price inputs and the parameter groups of every
        /// strategy, then the whole form, so nothing can be edited while the response is pending.
        /// </summary>
        private void DisableFormControls()
        {
            cboExchange.Enabled = false;
            cboOrderType.Enabled = false;
            txtLimitPrice.Enabled = false;

            gbPOVMandatory.Enabled = false;
            gbVWAPMandatory.Enabled = false;
            gbTWAPMandatory.Enabled = false;
            gbIcebergMandatory.Enabled = false;
            gbPOVNonMandatory.Enabled = false;
            gbVWAPNonMandatory.Enabled = false;
            gbTWAPNonMandatory.Enabled = false;
            gbIcebergNonMandatory.Enabled = false;
            gbExchangeAll.Enabled = false;
            chkNonMandatory.Enabled = false;
            gbRollOverTime.Enabled = false;

            this.Enabled = false;
        }

        /// <summary>
        /// Detaches the two reject handlers from the socket layer. Each removal builds a new
        /// delegate to the same method, which matches a handler added with that method because
        /// delegates compare by target and method.
        /// </summary>
        private void UnSubscribeEvents()
        {
            mobjSocketLayer.TC_INT_ALGO_REJECT_Received -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
            mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received);
        }

        /// <summary>
        /// Returns false when the chosen window cannot hold enough slices, or when the user cancels
        /// a warning, and any strategy other than ICEBERG or TWAP passes. The slice count is the
        /// whole seconds from startTime to the end time box divided by the interval, truncated, so
        /// 09:15:00 to 10:15:00 with a 60 second interval gives 60. An end time that does not parse
        /// leaves enddt at DateTime.MinValue, giving a negative count.
        /// </summary>
        private bool ChkNoOfSlices(string Strategy, DateTime startTime)
        {
            DateTime startdt, enddt;
            int noOfSlice;
            string strBSENSESliceMessage = "";
            bool returnValue = true;

            if (Strategy == "ICEBERG")
            {
                // An interval of 0 or blank skips the ICEBERG check completely.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergSliceInterval.Text) == 0)
                {
                    return true;
                }
                DateTime.TryParse(startTime.ToString(), out startdt);
                DateTime.TryParse(dtEndTime.Text, out enddt);
                noOfSlice = (int)((DateAndTime.DateDiff(DateInterval.Second, startdt, enddt, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) / (clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergSliceInterval.Text)));
                // For one exchange the slices must cover total quantity divided by maximum order
                // quantity, both whole numbers. For example, 10000 over 100 needs 100 slices, so
                // 60 fails and focus returns to the interval box.
                if (cboExchange.Text != "ALL")
                {
                    if (noOfSlice < (clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) / clsBALCommon.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text)))
                    {
                        lblErrorMsg.Text = "Insufficient no. of Slices generated";
                        txtIcebergSliceInterval.SelectAll();
                        txtIcebergSliceInterval.Focus();
                        return false;
                    }

                }
                else
                {
                    double NseSlice;
                    double BseSlice;

                    // For ALL, each exchange's clip is the given percentage of its own quantity,
                    // so the slices needed are 100 divided by that percentage, truncated, and 10
                    // percent needs 10 slices on each exchange. NSE is checked first, and its
                    // failure stops the BSE check.
                    NseSlice = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) / 100) * clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text);
                    BseSlice = (clsBALCommon.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQtyPer.Text) / 100) * clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text);

                    if (noOfSlice < (int)(clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text) / NseSlice))
                    {
                        lblErrorMsg.Text = "Insufficient no. of Slices generated for NSE";
                        txtIcebergSliceInterval.SelectAll();
                        txtIcebergSliceInterval.Focus();
                        return false;
                    }

                    if (noOfSlice < (int)(clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text) / BseSlice))
                    {
                        lblErrorMsg.Text = "Insufficient no. of Slices generated for BSE";
                        txtIcebergSliceInterval.SelectAll();
                        txtIcebergSliceInterval.Focus();
                        return false;
                    }
                }

            }
            else if (Strategy == "TWAP")
            {
                // TWAP never blocks on its own: too many slices only raises a question, and Cancel
                // is the only answer that returns false.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text) == 0)
                {
                    return true;
                }
                DateTime.TryParse(startTime.ToString(), out startdt);
                DateTime.TryParse(dtEndTime.Text, out enddt);
                noOfSlice = (int)((DateAndTime.DateDiff(DateInterval.Second, startdt, enddt, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) / (clsBALCommon.gobjclsFunction.ConvertToInt(txtTWAPSliceInterval.Text)));
                if (cboExchange.Text != "ALL")
                {
                    // Slices are compared with whole lots, so 3000 with a lot size of 50 is 60
                    // lots and 61 slices triggers the question.
                    if (noOfSlice > (int)(clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text) / MktLotSize))
                    {
                        if ((DialogResult)clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No. of slices > No. of lots, hence algo will auto-calculate the slicing interval", MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            returnValue = false;
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }

                }
                else
                {
                    // Both exchanges are checked before asking, so a single question names NSE,
                    // BSE or NSE & BSE. When neither exceeds its lots, no question is shown.
                    if (noOfSlice > (int)(clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQty.Text) / MktLotSize))
                    {
                        strBSENSESliceMessage = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for NSE";
                    }

                    if (noOfSlice > (int)(clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQty.Text) / MktLotSize))
                    {
                        if (strBSENSESliceMessage == string.Empty)
                        {
                            strBSENSESliceMessage = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for BSE";
                        }
                        else
                        {
                            strBSENSESliceMessage += " & BSE";
                        }

                    }
                    if (strBSENSESliceMessage != string.Empty)
                    {
                        if ((DialogResult)clsBALCommon.gobjclsFunction.MessageBoxShowReturn(strBSENSESliceMessage, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            returnValue = false;
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }
    }
}
