/*
 * Builds the basket modify and basket delete requests for the retail basket form from the basket
 * order grid, and sends them to ORS; it also handles the form's close button. Both senders start
 * from a zero-filled CLIENT_ORDER_BASKET_CREATION_REQ and fill the same header and basket-level
 * fields from the login, global exchange settings and the form's text boxes. Only the internal
 * transaction code and the per-row handling differ between them. Each sender then calls Twiddle on
 * the struct, turns it into bytes with RawSerialize, and passes them to the MDI parent's
 * SendDataToOrs. Any exception during building is logged, and nothing is sent.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the modify transaction for the basket shown in the form. Grid rows go into one of
        /// two packed arrays. A row that already has a serial number and has column 23 checked adds
        /// only that serial to deletedBasketSrNo. Every other row becomes a full entry in
        /// SubClientOrdBasketSecDetails, with an Action code taken from its check columns. Nothing
        /// is sent when the grid has no non-empty rows.
        /// </summary>
        public void sendClientOrderBasketModifyRequest()
        {
            try
            {
                byte[] TMsg = null;
                InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ objClientOrderBasketCreationReq = new InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ();
                // The struct is rebuilt from a zero-filled buffer of its marshaled size, so its
                // fixed-size arrays exist and every field not set below stays zero. The instance
                // from the previous line is only used to measure that size.
                objClientOrderBasketCreationReq = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ>.GetStructure(new byte[Marshal.SizeOf(objClientOrderBasketCreationReq)]);

                // A fresh order sequence number is taken on each call, so every request sent
                // carries its own SeqNo.
                objClientOrderBasketCreationReq.intReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                // The length is always the marshaled size of the whole struct, however many grid
                // rows are actually filled in.
                objClientOrderBasketCreationReq.intReqHeader.MsgLength = (short)Marshal.SizeOf(objClientOrderBasketCreationReq);
                // PadRight only widens a string and never cuts it, so a value longer than the
                // width gives a longer char array, not a truncated one.
                objClientOrderBasketCreationReq.intReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                objClientOrderBasketCreationReq.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CLIENT_ORDER_BASKET_MODIFY);
                objClientOrderBasketCreationReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objClientOrderBasketCreationReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objClientOrderBasketCreationReq.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();

                // The basket id comes from the combo box's text, so the modify targets whichever
                // id is currently selected or typed there.
                objClientOrderBasketCreationReq.BasketId = clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text);
                objClientOrderBasketCreationReq.BasketName = txtBasketName.Text.PadRight(41).ToCharArray();
                objClientOrderBasketCreationReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                int AccType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                objClientOrderBasketCreationReq.AccType = (short)AccType;
                // This counts every non-empty grid row, including rows that go to the deleted list
                // rather than the detail array.
                objClientOrderBasketCreationReq.NoOfRecord = (short)fpBasketClientOrder_Sheet1.NonEmptyRowCount;
                objClientOrderBasketCreationReq.MktProtectPer = -1;
                objClientOrderBasketCreationReq.SubCliType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text.Trim());
                objClientOrderBasketCreationReq.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // Each settlor field reads a fixed index of ExchUserDetail: index 4 for
                // BseEquSettlor, 0 for NseEquSettlor, 3 for NseCdxSettlor and 1 for NseDrvSettlor.
                objClientOrderBasketCreationReq.BseEquSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseEquSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseCdxSettlor = clsVariables.ExchUserDetail[3].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseDrvSettlor = clsVariables.ExchUserDetail[1].Settlor.ToString().PadRight(12).ToCharArray();

                // The order type field shared with the rest of the form is set to the first
                // letter, "M" for a price box reading "MKT" and "L" for any other non-empty text.
                // An empty price box leaves the earlier value as it is.
                if (txtPrice.Text != string.Empty)
                {
                    if (txtPrice.Text == "MKT")
                    {
                        mstrOrderType = "MKT".Substring(0, 1);
                    }

                    else
                    {
                        mstrOrderType = "LMT".Substring(0, 1);
                    }
                }
                // The two counters index separate arrays, so each array is filled from slot 0 with
                // no gaps. For example, say row 0 has serial 5 with column 23 checked, row 1 has
                // serial 0, and row 2 has serial 7 unchecked. That gives deletedBasketSrNo[0] = 5,
                // detail slot 0 from row 1, and detail slot 1 from row 2.
                int intCounter = 0;
                int intCounter1 = 0;

                if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                {
                    // Rows are read from 0 up to NonEmptyRowCount − 1, so this relies on the
                    // non-empty rows sitting at the top of the sheet.
                    for (int Row = 0; Row < fpBasketClientOrder_Sheet1.NonEmptyRowCount; Row++)
                    {
                        short BasketSrNo = clsBALCommon.gobjclsFunction.ConvertToShort(fpBasketClientOrder_Sheet1.Cells[Row, 1].Text.Trim());

                        // A row counts as a pure deletion only when it has a non-zero serial and
                        // column 23 is checked. A new row with serial 0 and column 23 checked
                        // falls to the else branch, and gets Action 'D' there unless column 0 is
                        // also checked.
                        if (BasketSrNo != 0 && Convert.ToBoolean(fpBasketClientOrder_Sheet1.Cells[Row, 23].Value) == true)
                        {

                            objClientOrderBasketCreationReq.deletedBasketSrNo[intCounter].deletedBasketSrNo = BasketSrNo;
                            intCounter++;
                        }
                        else
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].AccType = (short)AccType;
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].SerialNo = BasketSrNo;
                            // Column 2 text BUY or SSP gives 'B', and SELL or BSP gives 'S'. Any
                            // other text leaves the indicator at its zeroed value.
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "BUY" || fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "SSP")
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].BuySellIndictor = 'B';
                            }
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "SELL" || fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "BSP")
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].BuySellIndictor = 'S';
                            }
                            // Equity rows get segment 'E'. Other rows look up their segment string
                            // by the upper-cased instrument in column 5. Convert.ToChar throws
                            // unless that string is exactly one character long, which aborts the
                            // whole request through the catch.
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 3].Text.Trim() == "EQUITY")
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Segment = Convert.ToChar("E");
                            }
                            else
                            {
                                string Ins = fpBasketClientOrder_Sheet1.Cells[Row, 5].Text.Trim().ToString();
                                
                                string strSeg = clsBALCommon.gobjclsVariable.GetSegment[Ins.ToUpper()];
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Segment = Convert.ToChar(strSeg);
                            }

                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].exchange = fpBasketClientOrder_Sheet1.Cells[Row, 4].Text.Trim().ToString().PadRight(6).ToCharArray();//Added for FO Commercial Client
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Instrument = fpBasketClientOrder_Sheet1.Cells[Row, 5].Text.Trim().ToString().PadRight(6).ToCharArray();
                            // The symbol comes from column 22, not from a column next to the
                            // instrument.
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Symbol = fpBasketClientOrder_Sheet1.Cells[Row, 22].Text.Trim().ToString().PadRight(12).ToCharArray();
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].ExpiryDate = fpBasketClientOrder_Sheet1.Cells[Row, 7].Text.Trim().ToString().PadRight(11).ToCharArray();
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 8].Text.Trim().ToString());
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].OptionType = fpBasketClientOrder_Sheet1.Cells[Row, 9].Text.Trim().ToString().PadRight(2).ToCharArray();

                            // The emptiness check uses the cell's Text, but the quantity is
                            // converted from its Value. A blank cell sends 0.
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 12].Text.Trim() != string.Empty)
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].DiscQuantity = clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(fpBasketClientOrder_Sheet1.Cells[Row, 12].Value));
                            }
                            else
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].DiscQuantity = 0;
                            }
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 11].Text.Trim().ToString());

                            if (fpBasketClientOrder_Sheet1.Cells[Row, 10].Text.Trim() != string.Empty)
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Quantity = clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(fpBasketClientOrder_Sheet1.Cells[Row, 10].Value));
                            }
                            else
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Quantity = 0;
                            }

                            // Convert.ToChar on an empty or multi-character column 20 throws, so
                            // every detail row needs exactly one character there, or no request is
                            // sent.
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].SpreadIndicator = Convert.ToChar(fpBasketClientOrder_Sheet1.Cells[Row, 20].Text.Trim().ToString());



                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 13].Text.Trim().ToString());

                            // The product code is found by the trimmed column 15 text in
                            // ProductValues. PadRight(1) only makes sure at least one character is
                            // sent.
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].ProductID = clsConstantsEnums.ProductValues[fpBasketClientOrder_Sheet1.Cells[Row, 15].Text.Trim()].ToString().PadRight(1).ToCharArray();
                            // Only E-MARGIN rows with a column 16 value get a date. It is parsed
                            // with Convert.ToDateTime, formatted as yyyyMMdd and converted to a
                            // number, so it arrives as an eight-digit year-month-day value. All
                            // other rows send 0.
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 15].Text == "E-MARGIN" && fpBasketClientOrder_Sheet1.Cells[Row, 16].Text.ToString() != string.Empty)
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].EMarginDate = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToDateTime(fpBasketClientOrder_Sheet1.Cells[Row, 16].Text.ToString()).Date.ToString("yyyyMMdd"));
                            else
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].EMarginDate = 0;

                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].OrderType = fpBasketClientOrder_Sheet1.Cells[Row, 14].Text.Trim().ToString().PadRight(3).ToCharArray();

                            // Spread rows ("Y" in column 20) carry the second leg's symbol and
                            // expiry from columns 17 and 18. Other rows get blanks of the same
                            // widths.
                            if (fpBasketClientOrder_Sheet1.Cells[Row, 20].Text.Trim().ToString() == "Y")
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Symbol1 = fpBasketClientOrder_Sheet1.Cells[Row, 17].Text.Trim().ToString().PadRight(12).ToCharArray();
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].ExpiryDate1 = fpBasketClientOrder_Sheet1.Cells[Row, 18].Text.Trim().ToString().PadRight(11).ToCharArray();
                            }
                            else
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Symbol1 = "".ToString().PadRight(12).ToCharArray();
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].ExpiryDate1 = "".ToString().PadRight(11).ToCharArray();
                            }
                            // Column 0 wins over column 23. If column 0 is checked, the row
                            // becomes 'A' when its serial is 0 and 'M' otherwise. If only column
                            // 23 is checked, it becomes 'D'. A row with neither checked is sent as
                            // 'N'.
                            if (Convert.ToBoolean(fpBasketClientOrder_Sheet1.Cells[Row, 0].Value) == true || Convert.ToBoolean(fpBasketClientOrder_Sheet1.Cells[Row, 23].Value) == true)
                            {
                                if (Convert.ToBoolean(fpBasketClientOrder_Sheet1.Cells[Row, 0].Value) == true)
                                {
                                    if (clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[Row, 1].Text.Trim()) == 0)
                                    {
                                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Action = Convert.ToChar("A");
                                    }
                                    else
                                    {
                                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Action = Convert.ToChar("M");
                                    }
                                }
                                else if (Convert.ToBoolean(fpBasketClientOrder_Sheet1.Cells[Row, 23].Value) == true)
                                {
                                    objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Action = Convert.ToChar("D");
                                }
                            }
                            else
                            {
                                objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[intCounter1].Action = Convert.ToChar("N");
                            }

                            // The detail index moves forward only for rows written into the detail
                            // array. Rows sent as deleted serials take no slot here.
                            intCounter1 = intCounter1 + 1;
                        }                        
                    }//for

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientRetailBasket", "sendClientOrderBasketModifyRequest : Request to ORS", null, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, "", clsConstantsEnums.EnumRequestType.NOTANALYSED);
                    // The bytes sent are whatever RawSerialize produces after Twiddle has been
                    // applied, so these two calls must stay in this order and both must come after
                    // every field is set.
                    objClientOrderBasketCreationReq.Twiddle();
                    TMsg = clsBALCommon.RawSerialize(objClientOrderBasketCreationReq);
                    // The request goes out through the MDI parent's connection. This method does
                    // not wait for or handle any reply.
                    clsMain.gobjFrmMdi.SendDataToOrs(TMsg);
                }//if
            }
            catch (Exception ex)
            {
                // Any failure while reading the grid or converting values ends the method here,
                // with the error logged to file only. The user sees no message and nothing is
                // sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmCreateRetailBasket", "SaveBasketOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, string.Empty,clsConstantsEnums.EnumRequestType.NOTANALYSED);
            }
        }

        /// <summary>
        /// Sends the delete transaction for the basket in the form. It uses the same header and
        /// basket fields as the modify request, but with the delete transaction code. Every
        /// non-empty grid row is written to the detail slot with the same index, with SerialNo 0
        /// and Action 'D'. Unlike the modify request, the message is still sent when the grid is
        /// empty.
        /// </summary>
        public void sendClientOrderBasketDeleteRequest()
        {
            try
            {
                byte[] TMsg = null;

                InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ objClientOrderBasketCreationReq = new InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ();
                // Starting from a zero-filled buffer means detail slots past the last grid row,
                // and any field skipped below, go out as zeros.
                objClientOrderBasketCreationReq = InterLib.StructureFactory<InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ>.GetStructure(new byte[Marshal.SizeOf(objClientOrderBasketCreationReq)]);

                objClientOrderBasketCreationReq.intReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objClientOrderBasketCreationReq.intReqHeader.MsgLength = (short)Marshal.SizeOf(objClientOrderBasketCreationReq);
                objClientOrderBasketCreationReq.intReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                objClientOrderBasketCreationReq.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ClIENT_ORDER_BASKET_DELETE);
                objClientOrderBasketCreationReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objClientOrderBasketCreationReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objClientOrderBasketCreationReq.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();

                objClientOrderBasketCreationReq.BasketId = clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text);
                // The basket name is padded to 30 characters here.
                objClientOrderBasketCreationReq.BasketName = txtBasketName.Text.PadRight(30).ToCharArray();
                objClientOrderBasketCreationReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                int AccType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                objClientOrderBasketCreationReq.AccType = (short)AccType;
                objClientOrderBasketCreationReq.NoOfRecord = (short)fpBasketClientOrder_Sheet1.NonEmptyRowCount;
                objClientOrderBasketCreationReq.MktProtectPer = -1;
                objClientOrderBasketCreationReq.SubCliType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text.Trim());
                objClientOrderBasketCreationReq.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objClientOrderBasketCreationReq.BseEquSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseEquSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseCdxSettlor = clsVariables.ExchUserDetail[3].Settlor.ToString().PadRight(12).ToCharArray();
                objClientOrderBasketCreationReq.NseDrvSettlor = clsVariables.ExchUserDetail[1].Settlor.ToString().PadRight(12).ToCharArray();
                if (txtPrice.Text != string.Empty)
                {
                    if (txtPrice.Text == "MKT")
                    {
                        mstrOrderType = "MKT".Substring(0, 1);
                    }

                    else
                    {
                        mstrOrderType = "LMT".Substring(0, 1);
                    }
                }
                // Both branches below log, twiddle, serialize and send. The only difference is
                // whether detail rows are filled first.
                if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                {
                    // The grid row index is used directly as the detail slot, so row N always
                    // fills slot N.
                    for (int Row = 0; Row < fpBasketClientOrder_Sheet1.NonEmptyRowCount; Row++)
                    {
                        // The serial number is always sent as 0, whatever serial the grid row
                        // holds.
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].SerialNo = 0;
                        // Column 2 text BUY or BSP gives 'B', and SELL or SSP gives 'S'. Any other
                        // text leaves the indicator zeroed.
                        if (fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "BUY" || fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "BSP")
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].BuySellIndictor = 'B';
                        }
                        if (fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "SELL" || fpBasketClientOrder_Sheet1.Cells[Row, 2].Text.Trim() == "SSP")
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].BuySellIndictor = 'S';
                        }
                        if (fpBasketClientOrder_Sheet1.Cells[Row, 3].Text.Trim() == "EQUITY")
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Segment = Convert.ToChar("E");
                        }
                        else
                        {
                            // Non-equity rows take their segment from GetSegment, keyed by the
                            // upper-cased instrument. As in the modify request, a result that is
                            // not a single character throws and stops the send.
                            string Ins = fpBasketClientOrder_Sheet1.Cells[Row, 5].Text.Trim().ToString();
                            
                            string strSeg = clsBALCommon.gobjclsVariable.GetSegment[Ins.ToUpper()];
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Segment = Convert.ToChar(strSeg);
                        }
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].AccType = (short)AccType;
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].exchange = fpBasketClientOrder_Sheet1.Cells[Row, 4].Text.Trim().ToString().PadRight(6).ToCharArray();//Added for FO Commercial Client
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Instrument = fpBasketClientOrder_Sheet1.Cells[Row, 5].Text.Trim().ToString().PadRight(6).ToCharArray();
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Symbol = fpBasketClientOrder_Sheet1.Cells[Row, 22].Text.Trim().ToString().PadRight(12).ToCharArray();
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].ExpiryDate = fpBasketClientOrder_Sheet1.Cells[Row, 7].Text.Trim().ToString().PadRight(11).ToCharArray();
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 8].Text.Trim().ToString());
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].OptionType = fpBasketClientOrder_Sheet1.Cells[Row, 9].Text.Trim().ToString().PadRight(2).ToCharArray();

                        if (fpBasketClientOrder_Sheet1.Cells[Row, 12].Text.Trim() != string.Empty)
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].DiscQuantity = clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(fpBasketClientOrder_Sheet1.Cells[Row, 12].Value));
                        }
                        else
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].DiscQuantity = 0;
                        }
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 11].Text.Trim().ToString());

                        if (fpBasketClientOrder_Sheet1.Cells[Row, 10].Text.Trim() != string.Empty)
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Quantity = clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(fpBasketClientOrder_Sheet1.Cells[Row, 10].Value));
                        }
                        else
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Quantity = 0;
                        }

                        // An empty or multi-character column 20 throws here, which abandons the
                        // delete request as well.
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].SpreadIndicator = Convert.ToChar(fpBasketClientOrder_Sheet1.Cells[Row, 20].Text.Trim().ToString());
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[Row, 13].Text.Trim().ToString());

                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].ProductID = clsConstantsEnums.ProductValues[fpBasketClientOrder_Sheet1.Cells[Row, 15].Text.Trim()].ToString().PadRight(1).ToCharArray();
                        // The E-MARGIN date is sent as a yyyyMMdd number only when column 16 has a
                        // value, and as 0 otherwise.
                        if (fpBasketClientOrder_Sheet1.Cells[Row, 15].Text == "E-MARGIN" && fpBasketClientOrder_Sheet1.Cells[Row, 16].Text.ToString() != string.Empty)
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].EMarginDate = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToDateTime(fpBasketClientOrder_Sheet1.Cells[Row, 16].Text.ToString()).Date.ToString("yyyyMMdd"));
                        else
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].EMarginDate = 0;

                        // There is no else branch here, so non-spread rows keep the zeroed
                        // second-leg fields from the initial buffer instead of space padding.
                        if (fpBasketClientOrder_Sheet1.Cells[Row, 20].Text.Trim().ToString() == "Y")
                        {
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Symbol1 = fpBasketClientOrder_Sheet1.Cells[Row, 17].Text.Trim().ToString().PadRight(12).ToCharArray();
                            objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].ExpiryDate1 = fpBasketClientOrder_Sheet1.Cells[Row, 18].Text.Trim().ToString().PadRight(11).ToCharArray();
                        }


                        // Each row is marked for deletion, no matter what its check columns say.
                        objClientOrderBasketCreationReq.SubClientOrdBasketSecDetails[Row].Action = Convert.ToChar("D");
                    }//for
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientRetailBasket", "SendBasketCreationRequest : Request to ORS", null, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, "", clsConstantsEnums.EnumRequestType.NOTANALYSED);
                    objClientOrderBasketCreationReq.Twiddle();
                    TMsg = clsBALCommon.RawSerialize(objClientOrderBasketCreationReq);
                    clsMain.gobjFrmMdi.SendDataToOrs(TMsg);
                }//if
                else
                {
                    // With an empty grid, the request still goes out with NoOfRecord 0 and only
                    // header and basket-level fields filled.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientRetailBasket", "SendBasketCreationRequest : Request to ORS", null, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, "", clsConstantsEnums.EnumRequestType.NOTANALYSED);
                    objClientOrderBasketCreationReq.Twiddle();
                    TMsg = clsBALCommon.RawSerialize(objClientOrderBasketCreationReq);
                    clsMain.gobjFrmMdi.SendDataToOrs(TMsg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged to file under this method's name, and no request is sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmCreateRetailBasket", "sendClientOrderBasketDeleteRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, string.Empty, clsConstantsEnums.EnumRequestType.NOTANALYSED);
            }
        }

        /// <summary>
        /// The handler has an empty body, so clicking this button does nothing.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tears the form down in order. It unsubscribes events, brings the window forward,
        /// releases the form from the MDI parent, saves both grids' column settings and writes the
        /// settings out, clears the parent's reference, and disposes the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Events are unsubscribed first, so no handler on this form runs while it is being
                // released and disposed.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                // Both sheets save their column layout under the "ClientOrderBasket" key before
                // SaveSettings writes the settings out.
                SettingsManager.SaveFarPointColumnSettting(this.fpBasketClientOrder_Sheet1, "ClientOrderBasket");
                SettingsManager.SaveFarPointColumnSettting(this.fpBasketPlacement_Sheet1, "ClientOrderBasket");
                SettingsManager.SaveSettings();
                // The parent's field is cleared before Dispose, so the parent no longer holds this
                // form once it is disposed.
                clsMain.gobjFrmMdi.gobjfrmCreateRetailBasket = null;
                this.Dispose();
            }
            catch (Exception ex)
            {
                // If any teardown step throws, the remaining steps are skipped and the error is
                // only logged. The form can then stay open and not disposed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmCreateRetailBasket", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ORS, string.Empty, clsConstantsEnums.EnumRequestType.NOTANALYSED);
            }
        }
    }
}
