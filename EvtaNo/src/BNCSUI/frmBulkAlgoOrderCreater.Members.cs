/*
 * Sends bulk algo order entry requests for the ticked rows of the report grid, and holds the
 * helpers that lock the form while replies are pending. SendBulkAlgoData walks the grid and
 * matches each ticked row's OI number to a generated entry in PrivarrAlgoBulkOrders. It then calls
 * SendBulkAlgoOrder once per exchange leg. Each call fills an ALGO_ORD_ENTRY from the entry and
 * the active strategy's controls, builds the two parameter strings, logs the request, serialises
 * it and passes it to the main window's SendDataToOrs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// Non-mandatory fields per key for ValidateData; a key that is not listed counts as valid.
        /// </summary>
        private Dictionary<string, string[]> NonMandDictionary = new Dictionary<string, string[]>();

        /// <summary>
        /// The form that opened this one (the main window) holds the shared tick and time helpers.
        /// </summary>
        private frmMDI _frmCaller
        {
            // The global main window is read on every access, so the property returns whatever
            // clsMain.gobjFrmMdi holds at that moment.
            get { return clsMain.gobjFrmMdi; }
        }

        /// <summary>
        /// The slice box keeps minutes; its value in seconds bounds the sub-slice box, which holds
        /// seconds.
        /// </summary>
        private void ChangeSliceIntervalToSec(TextBox txt)
        {
            // The text box is passed through unchanged, and SetSubSliceIntervalRange sets the
            // range.
            SetSubSliceIntervalRange(txt);
        }

        /// <summary>
        /// Locks the parameters while the sent orders wait for their replies, as the single algo
        /// creator does; tmr_Unload enables the form again.
        /// </summary>
        private void DisableFormControls()
        {
            // The group boxes of every strategy are disabled, mandatory and optional alike, not
            // only those of the strategy being sent.
            gbPOVMandatory.Enabled = false;
            gbVWAPMandatory.Enabled = false;
            gbTWAPMandatory.Enabled = false;
            gbIcebergMandatory.Enabled = false;
            gbPOVNonMandatory.Enabled = false;
            gbVWAPNonMandatory.Enabled = false;
            gbTWAPNonMandatory.Enabled = false;
            gbIcebergNonMandatory.Enabled = false;
            txtNSE.Enabled = false;
            txtBSE.Enabled = false;
            chkNonMandatory.Enabled = false;
            gbTime.Enabled = false;

            // Disabling the form itself also blocks input to every child control, including the
            // grid and anything not listed above.
            this.Enabled = false;
        }

        /// <summary>
        /// Sends one algo entry request per ticked row of the report, built from the row's generated
        /// order the way the single algo creator builds it. A row for ALL goes out as an NSE leg and
        /// a BSE leg (split numbers 11 and 12). True when at least one row was sent.
        /// </summary>
        private bool SendBulkAlgoData(string algoStrategy)
        {
            // Stays false when no row is ticked, no ticked row has a generated entry, or an
            // exception is thrown before the first send.
            bool blnSent = false;
            bool blnTicked;
            try
            {
                for (int i = 0; i < fpsErrorReport_Sheet.RowCount; i++)
                {
                    // A checkbox value that is null, does not parse as a boolean, or is false
                    // skips the row.
                    if (fpsErrorReport_Sheet.Cells[i, 0].Value == null || !bool.TryParse(fpsErrorReport_Sheet.Cells[i, 0].Value.ToString(), out blnTicked) || !blnTicked)
                        continue;
                    double dblOINum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsErrorReport_Sheet.Cells[i, fpsErrorReport_Sheet.Columns[OINumber].Index].Text);
                    // The OI number must match exactly and GenStatus must be true. FindIndex
                    // returns the first such entry, so with duplicate OI numbers only the first is
                    // sent.
                    int intIndex = PrivarrAlgoBulkOrders.FindIndex(o => o.OINum == dblOINum && o.GenStatus);
                    if (intIndex < 0)
                        continue;
                    BULK_ALGO_DATA objData = PrivarrAlgoBulkOrders[intIndex];
                    // Both legs are sent whatever their quantities, so a zero leg quantity still
                    // produces a request.
                    if (objData.exch == "ALL")
                    {
                        SendBulkAlgoOrder(algoStrategy, objData, "NSE", objData.OIQtyNSE, 11);
                        SendBulkAlgoOrder(algoStrategy, objData, "BSE", objData.OIQtyBSE, 12);
                    }
                    else
                    {
                        // Any exchange other than BSE takes the NSE quantity. Indicator 0 marks an
                        // order that is not split.
                        SendBulkAlgoOrder(algoStrategy, objData, objData.exch, objData.exch == "BSE" ? objData.OIQtyBSE : objData.OIQtyNSE, 0);
                    }
                    // Called after the legs are sent, with the full OIQty rather than the leg
                    // quantities.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(objData.OINum, true, objData.OIQty);
                    blnSent = true;
                }
            }
            catch (Exception ex)
            {
                // The catch is outside the loop, so one failure ends the loop. Rows already sent
                // stay sent, and blnSent keeps its value.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Algo, "frmBulkAlgoCreator-SendBulkAlgoData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.UI_Call);
            }
            return blnSent;
        }

        /// <summary>
        /// One ALGO_ORD_ENTRY for one exchange leg. For ALL the max and min quantities are
        /// percentages of the leg quantity.
        /// </summary>
        private void SendBulkAlgoOrder(string algoStrategy, BULK_ALGO_DATA objData, string exch, double qty, int exchAllAlgoIndicator)
        {
            InteractiveStructure.ALGO_ORD_ENTRY structure = new InteractiveStructure.ALGO_ORD_ENTRY();
            string sHour1, sHour2, sHour3, sEndHour1, sEndHour2, sEndHour3, startupParameter, input;
            string exchange = exch;
            // Each time text is split into three strings, which strTimes sends as hour, minute and
            // second.
            clsBALCommon.gobjclsAlgo.AlgoTime(2, dtStartTime.Text, string.Empty, out sHour1, out sHour2, out sHour3);
            clsBALCommon.gobjclsAlgo.AlgoTime(2, dtEndTime.Text, string.Empty, out sEndHour1, out sEndHour2, out sEndHour3);
            // For ALL the stored value is a percentage of this leg, rounded up: 10% of 455 is
            // 45.5, sent as 46. For a single exchange it is used as an absolute quantity.
            double maxQty = (objData.exch == "ALL") ? Math.Ceiling(objData.MaxAlgoOrderQty * qty / 100) : objData.MaxAlgoOrderQty;
            double minQty = (objData.exch == "ALL") ? Math.Ceiling(objData.MinAlgoOrderQty * qty / 100) : objData.MinAlgoOrderQty;

            structure.ReqHeader.SeqNo = 123;
            // Marshal.SizeOf gives the structure's unmanaged size, cast to short for the header.
            structure.ReqHeader.MsgLength = (short)Marshal.SizeOf(structure);
            structure.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            structure.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            structure.ReqHeader.ExcgId = exch.PadRight(6).ToCharArray();
            // Any non-EQUITY instrument uses segment D and the NSEDRV symbol set, even on a BSE
            // leg. Equity keeps the leg exchange as its symbol set.
            if (objData.Instrument != "EQUITY")
            {
                structure.ReqHeader.Segment = "D".PadRight(1).ToCharArray();
                exchange = "NSEDRV";
            }
            else
            {
                structure.ReqHeader.Segment = "E".PadRight(1).ToCharArray();
            }
            structure.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ALGO_ORD_ENTRY_RQ);

            // An NSE leg takes seriesNSE and any other leg takes seriesBSE. A null series becomes
            // spaces.
            structure.SubAlgoOrdEntry.stSeries = ((exch == "NSE" ? objData.seriesNSE : objData.seriesBSE) ?? string.Empty).PadRight(2).ToCharArray();
            structure.SubAlgoOrdEntry.stIntSecId = objData.SecurityId.PadRight(12).ToCharArray();
            structure.SubAlgoOrdEntry.fIntOINum = objData.OINum;
            structure.SubAlgoOrdEntry.stDealerId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
            structure.SubAlgoOrdEntry.stAccount = objData.ClientId.PadRight(12).ToCharArray();
            // Only the first character of buysell is sent.
            structure.SubAlgoOrdEntry.cSide = objData.buysell.Substring(0, 1).PadRight(1).ToCharArray();
            // The leg quantity is truncated to an int.
            structure.SubAlgoOrdEntry.dOrdQty = (int)qty;

            object[] objParams = { objData.Instrument, objData.SecurityId, exch };
            // Looks up the exchange-side security id for this instrument, security and leg
            // exchange. With no row, the symbol is 20 spaces.
            DataTable dtSec = clsBALCommon.gobjSqlLiteDB.ExecuteReader("BulkAlgoExchSecurity", "Select SEM_EXCH_SECURITY_ID from SECURITY_EXCH_MAP where INSTRUMENT_NAME = @inst and SEM_SMST_SECURITY_ID = @sec and SEM_EXM_EXCH_ID = @exch", ref objParams);
            structure.SubAlgoOrdEntry.stSymbol = ((dtSec != null && dtSec.Rows.Count > 0) ? dtSec.Rows[0][0].ToString() : string.Empty).PadRight(20).ToCharArray();

            structure.SubAlgoOrdEntry.cOrdType = objData.OrdType.PadRight(1).ToCharArray();
            structure.SubAlgoOrdEntry.fLmtPrice = objData.LimitPrice;
            structure.SubAlgoOrdEntry.iAlgoIdentifier = 3;
            structure.SubAlgoOrdEntry.dTimeInForce = "0".PadRight(1).ToCharArray();
            structure.SubAlgoOrdEntry.dHandleInstruction = clsBALCommon.gobjclsFunction.ConvertToInt(objData.HandleInst);
            // The split indicator (0, 11 or 12) is carried as text in cReserved1.
            structure.SubAlgoOrdEntry.cReserved1 = exchAllAlgoIndicator.ToString().PadRight(10).ToCharArray();
            structure.SubAlgoOrdEntry.cReserved2 = string.Empty.PadRight(10).ToCharArray();
            structure.SubAlgoOrdEntry.cReserved3 = string.Empty.PadRight(10).ToCharArray();
            // Instruments that coll_INDEXES maps to true get ID source 8, and all others get 4.
            structure.SubAlgoOrdEntry.cIDSource = (clsBALCommon.gobjclsVariable.coll_INDEXES[objData.Instrument.Trim()] ? "8" : "4").PadRight(1).ToCharArray();
            // Whole seconds from midnight, 1 January 1980, to the local current time.
            structure.SubAlgoOrdEntry.dOrderEntryTime = (Int32)DateAndTime.DateDiff(DateInterval.Second, Convert.ToDateTime("01/01/1980"), DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            // The strategy id is looked up by strategy name and is also sent below as field 847.
            structure.SubAlgoOrdEntry.dStrategyId = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.Coll_GetAlgoStrategyId[algoStrategy].ToString());
            structure.SubAlgoOrdEntry.sOISerialNum = 1;

            ALGO_LTP_SNAPSHOT algoVolumeSnapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetAlgoVolumeSnapshot(objData.OINum);
            string strTimes = ";startHour:" + sHour1 + ";startMinute:" + sHour2 + ";startSec:" + sHour3 + ";endHour:" + sEndHour1 + ";endMinute:" + sEndHour2 + ";endSec:" + sEndHour3;
            // Character code 1 separates the 847 and 848 fields. strVolumes ends with the same
            // separator.
            string strHeader = "847=" + structure.SubAlgoOrdEntry.dStrategyId.ToString() + Convert.ToChar(1) + "848=symbolset:" + exchange;
            // strTail ends with "MP:", so each strategy appends its market-protection text right
            // after it.
            string strTail = ";LS:" + objData.MktLot.ToString() + ";ICT:False;MP:";
            string strVolumes = ";VN:" + algoVolumeSnapshot.NSELTP.ToString() + ";VB:" + algoVolumeSnapshot.BSELTP.ToString() + Convert.ToChar(1);
            string strUseCurrent = (chkRollOverTime.Checked) ? "true" : "false";

            // Any strategy name other than POV or TWAP is built as Iceberg.
            if (algoStrategy == "POV")
            {
                // The aggression level is the 1-based list position, so index 0 ("Prev CP") gives
                // 1.
                int iMaxAggrLvl = cboPOVRefPriceLevel.SelectedIndex + 1;
                startupParameter = strHeader + strTimes + ";clipRoundingSize:1;intervalSize:" + txtPOVSliceInterval.Text + ";haltScenario:false;percentageQtyToTrade:100;minChildQty:1;intervalSizeRandomness:" + clsBALCommon.gobjclsFunction.ConvertToDouble(txtPOVRandomness.Text).ToString() + ";maxAggressionLevel:" + iMaxAggrLvl.ToString() + ";";
                // maxChildQty is in lots: a maxQty of 150 with a lot of 50 gives 3. A maxQty that
                // is not a multiple of the lot gives a fraction.
                input = "maxChildQty:" + (maxQty / objData.MktLot).ToString() + ";targetPOV:" + txtPOVTargetPerVolume.Text + ";maxPercentOfADV:" + txtPOVBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + strUseCurrent + ";inputADV:50000;isAuto:" + ((cboPOVAggressiveness.Text.ToUpper() == "AUTO") ? "true" : "false") + ";maxModifications:0;monitorInterval:" + txtPOVAggressionMonitoringInterval.Text + ";initialAggression:" + iMaxAggrLvl.ToString() + ";tick:" + objData.TickSize.ToString() + strTail + txtPOVMktProtPct.Text + ";CV:" + cboPOVVolAtExch.Text + strVolumes;
            }
            else if (algoStrategy == "TWAP")
            {
                string strInitialAggression = clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboTWAPRefPriceLevel.Text);
                // The slice interval text is sent as both sliceIntervalSize and SF. Randomness is
                // sent only when its box is ticked, and otherwise 0. initialAggression is fixed at
                // 5, and the chosen level goes in Ref_Price.
                startupParameter = strHeader + strTimes + ";onClose:0;onOpen:0;clipRoundingSize:1;sliceIntervalSize:" + txtTWAPSliceInterval.Text + ";SF:" + txtTWAPSliceInterval.Text + ";initialAggression:5;subslicingFrequencyVariation:" + ((chkTWAPRandomness.Checked) ? txtTWAPRandomness.Text : "0") + ";";
                input = "MnChQty:1;maxChildQty:" + (maxQty / objData.MktLot).ToString() + ";MxChCf:1.75;MxChBd:1000;maxPercentOfADV:" + txtTWAPBulkTrdQtyToBeExcluded.Text + ";useCurrentTime:" + strUseCurrent + ";MaxPercentVolume:" + txtTWAPMaxPerVolume.Text + ";Ref_Price:" + strInitialAggression + ";tick:" + objData.TickSize.ToString() + ";isAuto:" + ((cboTWAPRefPriceType.Text == "Auto") ? "true" : "false") + ";MI:" + txtTWAPAggressionMonitoringInterval.Text + strTail + txtTWAPMktProtPct.Text + ";CV:" + cboTWAPVolAtExch.Text + strVolumes;
            }
            else
            {
                string aggr = clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboIcebergRefPriceLevel.Text);
                // Ref_Price is AUTO when the type is Auto and the aggression level otherwise. The
                // level is sent as initAggressionLevel in both cases.
                string strRefPrice = (cboIcebergRefPriceType.Text.ToUpper() == "AUTO") ? "AUTO" : aggr;
                // Iceberg places the clip size before the times and writes True/False capitalised,
                // unlike POV and TWAP.
                startupParameter = strHeader + ";Max_Clip_Size:" + (maxQty / objData.MktLot).ToString() + ";Time_Delay:" + txtIcebergSliceInterval.Text + ";randomness:" + (chkIcebergRandomnessFlag.Checked ? "True" : "False") + strTimes + ";useCurrentTime:" + ((chkRollOverTime.Checked) ? "True" : "False") + ";";
                // The minimum clip size is also converted to lots, from minQty.
                input = "Min_Clip_Size:" + (minQty / objData.MktLot).ToString() + ";Ref_Price:" + strRefPrice + ";initAggressionLevel:" + aggr + ";tick:" + objData.TickSize.ToString() + ";MaxPercentVolume:" + txtIcebergMaxPerVolume.Text + ";MI:" + txtIcebergAggressionMonitoringInterval.Text + ";LS:" + objData.MktLot.ToString() + ";maxPercentOfADV:" + txtICEBERGBulkTrdQtyToBeExcluded.Text + ";UR:True;MP:" + txtIcebergMktProtPct.Text + ";CV:" + cboIcebergVolAtExch.Text + strVolumes;
            }
            // PadRight only pads, so a string longer than 250 characters keeps its full length.
            structure.SubAlgoOrdEntry.stParameter1 = startupParameter.PadRight(250).ToCharArray();
            structure.SubAlgoOrdEntry.stParameter2 = input.PadRight(250).ToCharArray();

            // The log text starts with the indicator's last digit: 0, then 1 for 11 and 2 for 12.
            // The OI number and the quantity follow.
            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Native, clsConstantsEnums.EnumAlgoMessageType.NewRequestSent, exchAllAlgoIndicator.ToString().Substring(exchAllAlgoIndicator.ToString().Length - 1, 1) + " " + structure.SubAlgoOrdEntry.fIntOINum.ToString() + "-" + structure.SubAlgoOrdEntry.dOrdQty.ToString());
            // Twiddle runs after the fields are filled and logged, and before RawSerialize turns
            // the structure into the bytes handed to SendDataToOrs.
            structure.Twiddle();
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(structure));
        }
    }
}
