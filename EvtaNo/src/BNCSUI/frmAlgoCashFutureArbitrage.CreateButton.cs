/*
 * Builds a two-leg algo order request from the form's inputs and sends it when the create/modify
 * button is clicked; two small handlers manage the message label and the optional-settings panel.
 * The click handler starts from a zero-filled request struct and fills a shared header. The button
 * caption chooses create or modify, and MultiLegStrategyType chooses a cash/futures leg pair or a
 * rollover leg pair, each with two semicolon-delimited parameter strings. It then locks the form,
 * logs the legs, serializes the struct and passes the bytes to the MDI form. On modify it also
 * marks the child order numbers as in transit on the open blotter.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region CREATE_BUTTON
        /// <summary>
        /// Reads the whole form into one ML_OE_REQUEST and sends it. Nothing is sent when
        /// validation fails or a modify is refused. Any exception thrown while building or sending
        /// is logged as a blocker by the catch at the end.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {

                // The struct is built over a byte array of its own marshalled size, so every field
                // starts zeroed, including both legs and both parameter arrays; any field not set
                // below goes out as zeros.
                InteractiveStructure.ML_OE_REQUEST Request = StructureFactory<InteractiveStructure.ML_OE_REQUEST>.GetStructure(new byte[Marshal.SizeOf(default(InteractiveStructure.ML_OE_REQUEST))]);

                // These hold the hour, minute and second parts of the start time
                // (strHr/strMn/strSc) and of the end time (strEx*), filled by AlgoTime through out
                // arguments.
                string strHr = string.Empty; string strMn = string.Empty; string strSc = string.Empty;  
                string strExHr = string.Empty; string strExMn = string.Empty; string strExSc = string.Empty;
                string strParameterStr; string strParameter2;
                string strExpiryDate_SerialNo = string.Empty;
                // Fixed instrument type sent as Tag167_L1 in the rollover parameters.
                string strInstrumentType1 = "FUT";
                string strSymbol1Month=string.Empty;
                byte[] bytAlgoLeg;
                TimeSpan tsDateDiff = new TimeSpan();

                int iOISerialNum=0; int iAggressionLevel=0;
                // For rollover, dLot1/dMaxQty1/dFactor hold the first leg's total qty, max order
                // qty and lot size, and dLot2/dtemp/dFactor2 hold the second leg's; in the cash
                // arbitrage path they stay 0.0.
                double dLot1 = 0.0; double dLot2 = 0.0;
                double dFactor = 0.0; double dMinTargetPriceDiff = 0.0;
                double dtemp = 0.0; double dMaxQty1 = 0.0;
                double dFactor2 = 0.0; double dTargetPriceDiff = 0.0;

                // Moving focus to the button makes the control being edited lose focus before any
                // values are read.
                btnCreate.Focus();
                // Validation runs before anything is built; a false result returns with no request
                // sent and the form left as it is.
                if (InitialValidations() == false)
                    return;

                Request.ReqHeader.SeqNo = 123;

                // MsgLength is the marshalled size of the whole struct, not of the characters
                // actually used; Convert.ToInt16 throws if that size exceeds 32767, which ends in
                // the catch.
                var byteSize = Marshal.SizeOf(Request);
                Request.ReqHeader.MsgLength = Convert.ToInt16(byteSize);
                // LoginID must convert to an Int32; text that does not convert throws into the
                // catch.
                Request.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                Request.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                Request.ReqHeader.Segment = "D".PadRight(1).ToCharArray();
                // PadRight fixes field widths: "NSE" becomes "NSE" plus three spaces, six
                // characters in all. Single-letter values are already one character wide.
                Request.ReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();

                // The button caption doubles as the mode flag. With any other caption neither
                // branch runs, so the transaction code and fMLNum stay zero and iOISerialNum stays
                // 0.
                if (btnCreate.Text == "Create")
                {
                    Request.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MULTILEGORDERCREATE);
                    Request.fMLNum = 0;
                    // A new algo uses serial number 1 on both legs.
                    iOISerialNum = 1;
                }
                else if (btnCreate.Text == "Modify")//modify
                {
                    Request.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MULTILEGORDERMODIFY);
                    // Modify targets the multi-leg order number already held in ldMLOrdNum.
                    Request.fMLNum = ldMLOrdNum;
                    // The call fills iOISerialNum through ref with the serial used on both legs. A
                    // false result means one of the orders is in transit. The handler then returns
                    // before the form is locked, so the user can try again.
                    if (clsBALCommon.gobjclsAlgo.MultiLegAlgoDetailsForMaxSerialNo(ldMLOrdNum, ref iOISerialNum) == false)
                    {
                        lblErrorMsg.Text = "Cannot Modify Algo as one of the OI is in Transit";

                        return;
                    }
                }

                // Both strategy paths fill exactly MLOrder[0] and MLOrder[1]. If
                // MultiLegStrategyType matches neither, the request is still sent with two zeroed
                // legs and zeroed parameters.
                Request.iNoOfLegs = 2;
                Request.cReserved1 = "0".PadRight(30).ToCharArray();

                #region CASHARB
                // ToUpper makes the strategy-name comparison case-insensitive.
                if (MultiLegStrategyType.ToUpper() == "CASHARB")
                {
                    strParameterStr = dtStartTime.Text.ToString();
                    // AlgoTime splits the start and end time text into hour, minute and second
                    // through its out arguments. The returned strings are overwritten when the
                    // parameter strings are built, so only the six parts are used.
                    strParameterStr = clsBALCommon.gobjclsAlgo.AlgoTime(2, strParameterStr, string.Empty, out strHr, out strMn, out strSc);
                    strParameter2 = dtEndTime.Text.ToString();
                    strParameter2 = clsBALCommon.gobjclsAlgo.AlgoTime(2, strParameter2, string.Empty, out strExHr, out strExMn, out strExSc);

                    // Shared fields are set for both legs first. Index 0 is the cash leg and index
                    // 1 the futures leg.
                    for (int i = 0; i < 2; i++)
                    {
                        Request.MLOrder[i].iLegNo = Convert.ToInt16(i + 1);
                        Request.MLOrder[i].cIDSource = "4".PadRight(1).ToCharArray();
                        // The dealer id is the entity id right-padded to 12 characters; the same
                        // value goes on both legs.
                        Request.MLOrder[i].stDealerId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                        Request.MLOrder[i].dTimeInForce = "0".PadRight(1).ToCharArray();
                        Request.MLOrder[i].iAlgoIdentifier = clsBALCommon.gobjclsFunction.ConvertToShort("3");
                        // The strategy id is looked up by strategy-type name and is identical on
                        // both legs; parameter 1 later repeats it from leg 1.
                        Request.MLOrder[i].dStrategyId = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.Coll_GetAlgoStrategyId[MultiLegStrategyType].ToString());
                        DateTime dFromDate = Convert.ToDateTime("01/01/1980");
                        DateTime dToDate = DateTime.Now;
                        // Order entry time is the number of whole seconds from the fixed base date
                        // to now, using VisualBasic DateDiff; exactly one day after the base gives
                        // 86400. Convert.ToInt32 throws if the count leaves the Int32 range.
                        Request.MLOrder[i].dOrderEntryTime = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, dFromDate, dToDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
                        Request.MLOrder[i].sOISerialNum = clsBALCommon.gobjclsFunction.ConvertToShort(iOISerialNum.ToString());
                        // Both cash arbitrage legs carry the same total quantity from txtTotalQty.
                        Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtTotalQty.Text);

                        if (i == 0)
                        {
                            Request.MLOrder[i].cSegment = "E".PadRight(1).ToCharArray();
                            Request.MLOrder[i].stAccount = CA_ClientIDCash.PadRight(12).ToCharArray();
                            Request.MLOrder[i].stIntSecId = CA_SymbolIDCash.PadRight(12).ToCharArray();
                            Request.MLOrder[i].cSide = CA_SideCash.PadRight(1).ToCharArray();
                            // Order type text "MKT" maps to "1"; any other text maps to "2".
                            Request.MLOrder[i].cOrdType = (CA_OrderTypeCash == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                            Request.MLOrder[i].dHandleInstruction = CA_HandleInstCash;
                            Request.MLOrder[i].fIntOINum = CA_OINumCash;

                            // On modify the leg carries ldChildOINum1 (the futures leg uses
                            // ldChildOINum2); on create the child number is 0.
                            if (btnCreate.Text == "Modify")
                                Request.MLOrder[i].fChildOIBNum = ldChildOINum1;
                            else
                                Request.MLOrder[i].fChildOIBNum = 0;

                        }
                        else if (i == 1)
                        {
                            // The futures leg uses segment "D", matching the header segment; the
                            // cash leg uses "E".
                            Request.MLOrder[i].cSegment = "D".PadRight(1).ToCharArray();
                            Request.MLOrder[i].stAccount = CA_ClientIDFut.PadRight(12).ToCharArray();
                            Request.MLOrder[i].stIntSecId = CA_SymbolIDFut.PadRight(12).ToCharArray();
                            Request.MLOrder[i].cSide = CA_SideFut.PadRight(1).ToCharArray();
                            Request.MLOrder[i].cOrdType = (CA_OrderTypeFut == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                            Request.MLOrder[i].dHandleInstruction = CA_HandleInstFut;
                            Request.MLOrder[i].fIntOINum = CA_OINumFut;
                            if (btnCreate.Text == "Modify")
                                Request.MLOrder[i].fChildOIBNum = ldChildOINum2;
                            else
                                Request.MLOrder[i].fChildOIBNum = 0;
                        }
                    }



                    // Days to expiry is the parsed expiry minus now. TimeSpan.Days truncates
                    // toward zero and Math.Abs is applied when it is sent, so an expiry 2 days 20
                    // hours ahead and one 2 days 20 hours past both give DTE 2.
                    tsDateDiff = Convert.ToDateTime(txtExpiry.Text).Subtract(Microsoft.VisualBasic.DateAndTime.Now);
                    // The aggression combo text is mapped into iAggressionLevel through ref; the
                    // result is sent as RfPrc in parameter 2.
                    clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboAggressionLevel.Text, ref iAggressionLevel);

                    #region PARAMETERS1

                    // Parameter 1 is a key=value pair, a character with code 0x01, then a second
                    // key=value pair. Its value is a list of Name:value items, each ending in a
                    // semicolon. SymType and Side take the first character of leg 1's order type
                    // and side, so they describe the cash leg. QCV is always 0 on this path.
                    strParameterStr = "847=" + Request.MLOrder[0].dStrategyId
                        + Convert.ToString('\x01') + "848=" + "SymEq:" + CA_SymbolIDCash.ToString() + ";" +
                                "SymFO:" + CA_SymbolIDFut.ToString() + ";" +
                                "DrvSymSet:" + "NSEDRV" + ";" +
                                "SymType:" + Request.MLOrder[0].cOrdType[0] + ";" +
                                "Side:" + Request.MLOrder[0].cSide[0] + ";" +
                                "ArbType:" + cboTargetDiffType.Text + ";" +
                                "ArbVal:" + txtTargetPriceDiff.Text + ";" +
                                 "StHr:" + strHr + ";" +
                                "StMn:" + strMn + ";" +
                                "StSc:" + strSc + ";" +
                                "EnHr:" + strExHr + ";" +
                                "EnMn:" + strExMn + ";" +
                                "EnSc:" + strExSc + ";" +
                                "SymSet:" + "NSE" + ";" +
                                "MxDQ:" + txtMaxOrderQty.Text + ";" +
                                "DTE:" + Math.Abs(tsDateDiff.Days) + ";" +
                                "UCT:" + (chkTime.Checked == true ? "True" : "False") + ";" +
                                "QCF:" + cboQtyCap.Text + ";" +
                                "QCV:" + 0 + ";" +
                                "StPD:" + (chkStrictPriceDiff.Checked == true ? "True" : "False") + ";" + "";
                        
                    #endregion

                    #region PARAMETERS2

                    // Parameter 2 continues the Name:value; list with no key prefix and ends with
                    // an empty CompId:. FzLot is the freeze quantity in lots: 1800 with a lot size
                    // of 50 gives 36. AlgoPr is True only when the process combo reads Parallel.
                    strParameter2 = "Lot:" + ldMktLotSize.ToString() + ";" +
                    "FctLot:" + txtFactorofLeg2Per.Text + ";" +
                    "AlgoPr:" + (cboAlgoProcess.Text == "Parallel" ? "True" : "False") + ";" +
                    "FzLot:" + Convert.ToString(ldFreezeQty / ldMktLotSize) + ";" +
                    "MI:" + txtAutoAggressionMonitoringInterval.Text + ";" +
                    "RfPrc:" + iAggressionLevel + ";" +
                    "Tick:" + txtTickSize.Text + ";" +
                    "MnPD:" + txtMinTargetPriceDiff.Text + ";" +
                    "VCQty:" + txtVisibleCashQty.Text + ";" +
                    "WT:" + txtWaitTime.Text + ";" +
                    "ThQty:" + txtThresholdQty.Text + ";" +
                    "MP:" + txtMktProtPct.Text + ";" +
                    "CompId:";

                    // Each parameter is right-padded with spaces to 250 characters before becoming
                    // a char array. PadRight never shortens a string, so a longer one keeps its
                    // full length.
                    strParameterStr = strParameterStr.PadRight(250);
                    Request.stParameter1 = strParameterStr.ToCharArray();

                    strParameter2 = strParameter2.PadRight(250);
                    Request.stParameter2 = strParameter2.ToCharArray();
                    #endregion
                }
                #endregion CASHARB

                #region ROLLOVER
                if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                {
                    #region PARAMETERS1

                    // Rollover reads its own start and end time pickers, split into the same six
                    // parts as the cash path.
                    strParameterStr = dtRollOverStartTime.Text.ToString();
                    strParameterStr = clsBALCommon.gobjclsAlgo.AlgoTime(2, strParameterStr, string.Empty, out strHr, out strMn, out strSc);
                    strParameter2 = dtRollOverEndTime.Text.ToString();
                    strParameter2 = clsBALCommon.gobjclsAlgo.AlgoTime(2, strParameter2, string.Empty, out strExHr, out strExMn, out strExSc);


                    for (int i = 0; i < 2; i++)
                    {
                        Request.MLOrder[i].iLegNo = Convert.ToInt16(i + 1);
                        // cIDSource depends on the instrument, trimmed and upper-cased, as looked
                        // up in coll_INDEXES: "8" when it maps to true and "4" otherwise.
                        if (clsBALCommon.gobjclsVariable.coll_INDEXES[lsInstrument.ToUpper().Trim()] == true)
                            Request.MLOrder[i].cIDSource = "8".PadRight(1).ToCharArray();
                        else
                            Request.MLOrder[i].cIDSource = "4".PadRight(1).ToCharArray();
                        Request.MLOrder[i].stDealerId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                        Request.MLOrder[i].dTimeInForce = "0".PadRight(1).ToCharArray();
                        Request.MLOrder[i].iAlgoIdentifier = clsBALCommon.gobjclsFunction.ConvertToShort("3");
                        Request.MLOrder[i].dStrategyId = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.Coll_GetAlgoStrategyId[MultiLegStrategyType].ToString());
                        DateTime dFromDate = Convert.ToDateTime("01/01/1980");
                        DateTime dToDate = DateTime.Now;
                        Request.MLOrder[i].dOrderEntryTime = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, dFromDate, dToDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
                        Request.MLOrder[i].sOISerialNum = clsBALCommon.gobjclsFunction.ConvertToShort(iOISerialNum.ToString());
                        

                        // RO_LongRoll sets leg order and sign. A long roll puts the sell leg first
                        // and the buy leg second and negates both price differences. Otherwise buy
                        // comes first, sell second, and the differences are sent as typed.
                        if (RO_LongRoll == true)
                        {
                            if (i == 0)
                            {
                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtySell.Text);
                                Request.MLOrder[i].cSegment = "D".PadRight(1).ToCharArray();
                                Request.MLOrder[i].stAccount = RO_ClientIDSell.PadRight(12).ToCharArray();
                                Request.MLOrder[i].stIntSecId = RO_SymbolIDSell.PadRight(12).ToCharArray();
                                Request.MLOrder[i].cSide = "S".PadRight(1).ToCharArray();
                                // Rollover legs take their order type from CA_OrderTypeCash, with
                                // the same MKT-to-"1" mapping.
                                Request.MLOrder[i].cOrdType = (CA_OrderTypeCash == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                                Request.MLOrder[i].dHandleInstruction = RO_HandleInstSell;
                                Request.MLOrder[i].fIntOINum = RO_OINumSell;

                                if (btnCreate.Text == "Modify")
                                    Request.MLOrder[i].fChildOIBNum = ldChildOINum2;
                                else
                                    Request.MLOrder[i].fChildOIBNum = 0;

                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtySell.Text);
                                // Whichever leg is first supplies dLot1, dMaxQty1, dFactor and the
                                // Tag200/Tag205 values; the second leg supplies dLot2, dtemp and
                                // dFactor2.
                                dLot1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text);
                                dMaxQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text);
                                dFactor=ldMktLotSizeSell;
                                // The symbol month is the four characters from index 7 of the
                                // expiry text followed by its parsed month as two digits, so a
                                // month of 3 appends "03". Text shorter than 11 characters makes
                                // Substring throw into the catch.
                                strSymbol1Month = txtSellExpiry.Text.Substring(7, 4) + Convert.ToDateTime(txtSellExpiry.Text).Month.ToString("00");
                                // The first two characters of the first leg's expiry text are sent
                                // as Tag205_L1.
                                strExpiryDate_SerialNo = txtSellExpiry.Text.Substring(0, 2); 
                            }
                            else
                            {
                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtyBuy.Text);
                                Request.MLOrder[i].cSegment = "D".PadRight(1).ToCharArray();
                                Request.MLOrder[i].stAccount = RO_ClientIDBuy.PadRight(12).ToCharArray();
                                Request.MLOrder[i].stIntSecId = RO_SymbolIDBuy.PadRight(12).ToCharArray();
                                Request.MLOrder[i].cSide = "B".PadRight(1).ToCharArray();
                                Request.MLOrder[i].cOrdType = (CA_OrderTypeCash == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                                Request.MLOrder[i].dHandleInstruction = RO_HandleInstBuy;
                                Request.MLOrder[i].fIntOINum = RO_OINumBuy;

                                if (btnCreate.Text == "Modify")
                                    Request.MLOrder[i].fChildOIBNum = ldChildOINum1;
                                else
                                    Request.MLOrder[i].fChildOIBNum = 0;

                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtyBuy.Text);
                                dLot2 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text);
                                dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text);
                                dFactor2 = ldMktLotSizeBuy;
                            }

                            // In a long roll DTE is the buy expiry minus the sell expiry. These
                            // lines run on both loop passes and give the same result each time.
                            tsDateDiff = Convert.ToDateTime(txtBuyExpiry.Text).Subtract(Convert.ToDateTime(txtSellExpiry.Text));
                            // The values are negated here, so a target of 5 in the box is sent as
                            // TPDVal -5; the minimum difference is handled the same way.
                            dTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text) * -1;
                            dMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text) * -1;
                        }
                        else
                        {
                            if (i == 0)
                            {
                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtyBuy.Text);
                                Request.MLOrder[i].cSegment = "D".PadRight(1).ToCharArray();
                                Request.MLOrder[i].stAccount = RO_ClientIDBuy.PadRight(12).ToCharArray();
                                Request.MLOrder[i].stIntSecId = RO_SymbolIDBuy.PadRight(12).ToCharArray();
                                Request.MLOrder[i].cSide = "B".PadRight(1).ToCharArray();
                                Request.MLOrder[i].cOrdType = (CA_OrderTypeCash == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                                Request.MLOrder[i].dHandleInstruction = RO_HandleInstBuy;
                                Request.MLOrder[i].fIntOINum = RO_OINumBuy;

                                if (btnCreate.Text == "Modify")
                                    Request.MLOrder[i].fChildOIBNum = ldChildOINum1;
                                else
                                    Request.MLOrder[i].fChildOIBNum = 0;

                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtyBuy.Text);
                                dLot1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtyBuy.Text);
                                dMaxQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtyBuy.Text);
                                dFactor = ldMktLotSizeBuy;
                                strSymbol1Month = txtBuyExpiry.Text.Substring(7, 4) + Convert.ToDateTime(txtBuyExpiry.Text).Month.ToString("00");
                                strExpiryDate_SerialNo = txtBuyExpiry.Text.Substring(0, 2); 
                            }
                            else
                            {
                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtySell.Text);
                                Request.MLOrder[i].cSegment = "D".PadRight(1).ToCharArray();
                                Request.MLOrder[i].stAccount = RO_ClientIDSell.PadRight(12).ToCharArray();
                                Request.MLOrder[i].stIntSecId = RO_SymbolIDSell.PadRight(12).ToCharArray();
                                Request.MLOrder[i].cSide = "S".PadRight(1).ToCharArray();
                                Request.MLOrder[i].cOrdType = (CA_OrderTypeCash == "MKT" ? "1" : "2").PadRight(1).ToCharArray();
                                Request.MLOrder[i].dHandleInstruction = RO_HandleInstSell;
                                Request.MLOrder[i].fIntOINum = RO_OINumSell;

                                if (btnCreate.Text == "Modify")
                                    Request.MLOrder[i].fChildOIBNum = ldChildOINum2;
                                else
                                    Request.MLOrder[i].fChildOIBNum = 0;

                                Request.MLOrder[i].dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(txtROTotalQtySell.Text);
                                dLot2 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTotalQtySell.Text);
                                dtemp = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMaxOrderQtySell.Text);
                                dFactor2 = ldMktLotSizeSell;
                            }

                            // The subtraction order is reversed from the long-roll case. Math.Abs
                            // in DTE makes both orders give the same day count.
                            tsDateDiff = Convert.ToDateTime(txtSellExpiry.Text).Subtract(Convert.ToDateTime(txtBuyExpiry.Text));
                            dTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROTargetPriceDiff.Text);
                            dMinTargetPriceDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(txtROMinTargetPriceDiff.Text);
                        }

                    }



                    // The rollover aggression combo feeds RfPrc the same way as in the cash path.
                    clsBALCommon.gobjclsAlgo.GetInitialAggressionLevel(cboROAggressionLevel.Text, ref iAggressionLevel);

                    // Side comes from leg 2 (index 1), so it reads B in a long roll and S
                    // otherwise. Qty1 and MxDQ1 are the first leg's total and max quantity, and
                    // MxDQ2 is the second leg's max. CMHr/CMMn/CMSc repeat the start-time parts.
                    strParameterStr = "847=" + Request.MLOrder[0].dStrategyId.ToString()
                        + Convert.ToString('\x01') + "848=SymSet:" + "NSEDRV" + ";" +
                                  "SymType:" + Request.MLOrder[0].cOrdType[0] + ";" +
                                   "Side:" + Request.MLOrder[1].cSide[0] + ";" +
                                   "TPDType:" + cboROTargetDiffType.Text + ";" +
                                   "TPDVal:" + dTargetPriceDiff + ";" +
                                   "StHr:" + strHr + ";" +
                                   "StMn:" + strMn + ";" +
                                   "StSc:" + strSc + ";" +
                                   "EnHr:" + strExHr + ";" +
                                   "EnMn:" + strExMn + ";" +
                                   "EnSc:" + strExSc + ";" +
                                   "Qty1:" + dLot1 + ";" +
                                   "QCF:" + cboROQtyCap.Text + ";" +
                                   "ASet:" + cboActionSetting.Text + ";" + 
                                   "ASetVal:" + txtActionSetting.Text + ";" + 
                                   "MxDQ1:" + dMaxQty1 + ";" +
                                   "MxDQ2:" + dtemp + ";" +
                                   "DTE:" + Math.Abs(tsDateDiff.Days) + ";" +
                                   "UCT:" + (chkRollOverTime.Checked == true ? "True" : "False") + ";" +
                                   "CMMn:" + strMn + ";" +
                                   "CMSc:" + strSc + ";" +
                                   "CMHr:" + strHr + ";" +"";

                    #endregion

                    #region PARAMETERS2

                    string Algoprocess = (cboROAlgoProcess.Text == "Parallel" ? "True" : "False");
                    // Lot1 and Lot2 are the lot sizes of the first and second legs. FzLot always
                    // divides the freeze quantity by the buy-side lot size, whatever the leg
                    // order. RT is 1 for a long roll and 2 otherwise, and the Tag*_L1 items
                    // describe the first leg.
                    strParameter2 = "QCV:" + txtROCapValue.Text + ";" +
                                    "StPD:" + (chkROStrictPriceDiff.Checked == true ? "True" : "False") + ";" +
                                    "CMFlg:" + (chkRollOverTime.Checked == true ? "True" : "False")+ ";" +
                                    "AlgoPr:" + Algoprocess + ";" +
                                    "Lot1:" + dFactor.ToString() + ";" +
                                    "MnPD:" + dMinTargetPriceDiff.ToString() + ";" +
                                    "MI:" + txtROAutoAggressionMonitoringInterval.Text + ";" +
                                    "RfPrc:" + iAggressionLevel + ";" +
                                    "Tick:" + txtROTickSize.Text + ";" +
                                    "FctLot:" + txtROFactorofLeg2Per.Text + ";" +
                                    "Lot2:" + dFactor2.ToString() + ";" +
                                    "FzLot:" + Convert.ToString(ldFreezeQty/ ldMktLotSizeBuy) + ";" +
                                    "Qty2:" + dLot2.ToString() + ";" +
                                    "SymSet2:" + "NSEDRV" + ";" +
                                    "WT:" + txtROWaitTime.Text + ";" +
                                    "RT:" + (RO_LongRoll == true ? "1" : "2")+ ";" +
                                    "MP:" + txtROMktProtPct.Text + ";" +
                                    "Tag200_L1:" + strSymbol1Month + ";" + 
                                    "Tag167_L1:" + strInstrumentType1 + ";" +
                                    "Tag205_L1:" + strExpiryDate_SerialNo + ";" +
                                    "CompId:";
                    
                    // Padding and copying match the cash arbitrage path and replace both parameter
                    // arrays.
                    strParameterStr = strParameterStr.PadRight(250);
                    Request.stParameter1 = strParameterStr.ToCharArray();

                    strParameter2 = strParameter2.PadRight(250);
                    Request.stParameter2 = strParameter2.ToCharArray();
                    #endregion PARAMETERS2
                }
                #endregion  ROLLOVER

                // The form is locked before sending: the timer starts, both buttons and the inputs
                // are disabled, and the label shows a wait message. The catch only logs, so an
                // exception after this point leaves the form locked.
                tmr_Unload.Enabled = true;
                btnCreate.Enabled = false;
                btnCancel.Enabled = false;
                DisableFormControls();
                lblErrorMsg.Text = "Waiting for Response......";
                // The log lists each leg as internal order number, the child number on modify, a
                // dash and the quantity, with legs separated by a pipe. A create with orders 101
                // and 102 of 50 each logs "101-50|102-50".
                if (btnCreate.Text == "Modify")
                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.MULTILEG, clsConstantsEnums.EnumAlgoMessageType.MODIFY, Request.MLOrder[0].fIntOINum + "," + Request.MLOrder[0].fChildOIBNum + "-" + Request.MLOrder[0].dOrdQty + "|" + Request.MLOrder[1].fIntOINum + "," + Request.MLOrder[1].fChildOIBNum + "-" + Request.MLOrder[1].dOrdQty);
                else
                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.MULTILEG, clsConstantsEnums.EnumAlgoMessageType.NEW, Request.MLOrder[0].fIntOINum + "-" + Request.MLOrder[0].dOrdQty + "|" + Request.MLOrder[1].fIntOINum + "-" + Request.MLOrder[1].dOrdQty);

                // Twiddle is called on the filled struct before RawSerialize turns it into the
                // byte array, so any change it makes is included in the bytes sent.
                Request.Twiddle();
                bytAlgoLeg = clsBALCommon.RawSerialize(Request);
                // The serialized request is handed to the MDI form's SendDataToOrs.
                clsMain.gobjFrmMdi.SendDataToOrs(bytAlgoLeg);

                // After a modify sent while a blotter is open, both child order numbers are marked
                // in transit. This happens only when the order the blotter currently references is
                // one of this algo's two leg orders.
                if (btnCreate.Text == "Modify" && clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter != null)
                {
                    
                    if (MultiLegStrategyType.ToUpper() == "CASHARB")
                    {
                        // A match on either leg marks the same pair of child numbers; if both
                        // checks match, the pair is marked twice.
                        if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.oiRefID == CA_OINumCash)
                         {
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum1);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum2);
                         }

                        if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.oiRefID == CA_OINumFut)
                         {
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum1);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum2);
                         }
                     
                    }
                    else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                    {
                        // Rollover checks the buy and sell order numbers the same way as the cash
                        // and futures ones above.
                        if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.oiRefID == RO_OINumBuy)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum1);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum2);
                        }

                        if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.oiRefID == RO_OINumSell)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum1);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(ldChildOINum2);
                        }

                    
                    }

                }                    
            }
            catch (Exception ex)
            {
                // Every exception from building, logging or sending is written to the log file as
                // a blocker with the form and method name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFILE, "frmAlgoCashFutureArbitrage", "btnCreate_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.BLOCKER, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }
        #endregion

        /// <summary>
        /// Any key press handled here clears the error or status message shown in lblErrorMsg.
        /// </summary>
        private void frmAlgoCashFutureArbitrage_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrorMsg.Text = "";
        }
        private void chkNonMandatory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The optional-settings group is visible only while the box is checked. Focus
                // moves to its first field, the auto aggression monitoring interval.
                if (chkNonMandatory.Checked == true)
                {
                    gbNonMandatory.Visible = true;
                    txtAutoAggressionMonitoringInterval.Focus();
                }
                else
                {
                    gbNonMandatory.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFILE, "frmAlgoCashFutureArbitrage", "chkNonMandatory_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.BLOCKER, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.REQUEST);
            };
        }
    }
}
