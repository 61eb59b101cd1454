/*
 * Builds the fixed-width binary basket requests from the form's spread grids and hands the
 * serialized bytes to SendDataToOrs on the main MDI form. SendBasketCreationRequest sends every
 * non-empty row of the creation grid as a new basket (action 'A'). SendBasketOrderPlacementRequest
 * sends only the rows ticked in the placement grid (action 'N') for the basket chosen in
 * cboBasketId. Both fill the same CLIENT_ORDER_BASKET_CREATION_REQ layout in the same order:
 * header, basket fields, per-row records, then Twiddle and RawSerialize. The file also has a
 * pipe-delimiting helper, an FTP upload routine, a reset of the basket metadata fields and a
 * handler that clears the error label.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : System.Windows.Forms.Form
    {
        #region Send Request

        /// <summary>
        /// Sends the creation grid as a new basket, with BasketId 0 and one record per grid row at
        /// the same index. Any exception while reading a cell is logged and nothing is sent,
        /// because sending is the last step of the try block.
        /// </summary>
        private void SendBasketCreationRequest()
        {
            try
            {
                string lstrClientId = string.Empty;

                byte[] lbyteBasketCreation = null;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ lRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ();
                // The default-constructed instance is used only for Marshal.SizeOf. The working
                // instance comes from a zero-filled buffer of that size, so its per-row array
                // exists before rows are written, and fields left unset stay zero.
                lRequest = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ>.GetStructure(new byte[Marshal.SizeOf(lRequest)]);

                // A fresh order sequence number is taken on each call, so every request carries
                // its own SeqNo. MsgLength is the marshalled size of the whole struct, whatever
                // the number of rows used.
                lRequest.intReqHeader.SeqNo = (int)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                lRequest.intReqHeader.MsgLength = (short)Marshal.SizeOf(lRequest);
                // Char-array fields are space-padded with PadRight to the width used for that
                // field, for example 6 for the exchange id and 1 for user type and segment.
                lRequest.intReqHeader.ExcgId = (RaldeVia.MiraVex.clsVariables.gsExchToBeSent).PadRight(6).ToCharArray();
                lRequest.intReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.BASKET_CREATION);
                lRequest.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                lRequest.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                lRequest.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();
                // A zero BasketId marks a creation; the placement path instead reads an existing
                // id from cboBasketId.
                lRequest.BasketId = 0;
                lRequest.BasketName = txtBasketName.Text.PadRight(41).ToCharArray();

                // The settlement type is resolved once from the combo text and reused for the
                // header AccType and for every row's AccType.
                int intSettlmentType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                lRequest.AccType = (short)intSettlmentType;
                // The record count is set up front from NonEmptyRowCount, because every non-empty
                // row is sent. The placement path sets it only after counting the ticked rows.
                lRequest.NoOfRecord = (short)fpBasketClientOrder_Sheet1.NonEmptyRowCount;

                lRequest.MktProtectPer = -1;
                lRequest.SubCliType = (short)RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text.Trim());
                lRequest.SourceFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // Each settlor field reads a fixed position of ExchUserDetail (4, 0, 1 and 3) and
                // pads it to 12 characters.
                lRequest.BseEquSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseEquSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseDrvSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseCdxSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[3].Settlor.ToString().PadRight(12).ToCharArray();

                // For the OPERATOR_SPEEDEX_USER type, the client id comes from the global
                // gstrClientId rather than the text box. SubCliType above is still derived from
                // txtClientId in both cases.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    lstrClientId = clsVariables.gstrClientId;
                }
                else
                {
                    lstrClientId = txtClientId.Text.Trim();
                }

                lRequest.ClientId = lstrClientId.PadRight(12).ToCharArray();
                // With no non-empty rows, the else branch still sends a header-only request with
                // NoOfRecord 0.
                if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                {
                    // Grid rows 0 to NonEmptyRowCount-1 map one-to-one onto
                    // SubClientOrdBasketSecDetails[i]. If the row count exceeds the array length,
                    // the index throws and the whole request is dropped.
                    for (int i = 0; i < (fpBasketClientOrder_Sheet1.NonEmptyRowCount); i++)
                    {
                        // New rows have SerialNo 0. For the side, BUY and SSP map to 'B', and SELL
                        // and BSP map to 'S'; any other text leaves the indicator at its
                        // zero-filled value.
                        lRequest.SubClientOrdBasketSecDetails[i].SerialNo = 0;

                        //_Buy/Sell flag
                        if ((fpBasketClientOrder_Sheet1.Cells[i, 2].Text.Trim() == "BUY") || (fpBasketClientOrder_Sheet1.Cells[i, 2].Text.Trim() == "SSP"))
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].BuySellIndictor = 'B';
                        }
                        else if ((fpBasketClientOrder_Sheet1.Cells[i, 2].Text.Trim() == "SELL") || (fpBasketClientOrder_Sheet1.Cells[i, 2].Text.Trim() == "BSP"))
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].BuySellIndictor = 'S';
                        }

                        // Column 3 equal to EQUITY gives segment 'E'. Otherwise the instrument
                        // text in column 5, upper-cased, is looked up in GetSegment.
                        // Convert.ToChar needs that value to be exactly one character, or it
                        // throws and nothing is sent.
                        if (fpBasketClientOrder_Sheet1.Cells[i, 3].Text.Trim() == "EQUITY")
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].Segment = Convert.ToChar("E");
                        }
                        else
                        {
                            string strSeg = fpBasketClientOrder_Sheet1.Cells[i, 5].Text.Trim().ToString();
                            string strValue = clsBALCommon.gobjclsVariable.GetSegment[strSeg.ToUpper()];
                            lRequest.SubClientOrdBasketSecDetails[i].Segment = Convert.ToChar(strValue);
                        }

                        lRequest.SubClientOrdBasketSecDetails[i].AccType = (short)intSettlmentType;
                        // Grid columns used per row: 4 exchange, 5 instrument, 22 symbol, 7
                        // expiry, 8 strike, 9 option type, 10 quantity, 11 price, 12 disclosed
                        // quantity, 13 trigger, 14 order type, 15 product, 16 e-margin date, 17
                        // and 18 second-leg symbol and expiry, and 20 spread flag.
                        lRequest.SubClientOrdBasketSecDetails[i].exchange = fpBasketClientOrder_Sheet1.Cells[i, 4].Text.Trim().ToString().PadRight(6).ToCharArray();
                        lRequest.SubClientOrdBasketSecDetails[i].Instrument = fpBasketClientOrder_Sheet1.Cells[i, 5].Text.Trim().ToString().PadRight(6).ToCharArray();
                        lRequest.SubClientOrdBasketSecDetails[i].Symbol = fpBasketClientOrder_Sheet1.Cells[i, 22].Text.Trim().ToString().PadRight(12).ToCharArray();
                        lRequest.SubClientOrdBasketSecDetails[i].ExpiryDate = fpBasketClientOrder_Sheet1.Cells[i, 7].Text.Trim().ToString().PadRight(11).ToCharArray();
                        lRequest.SubClientOrdBasketSecDetails[i].strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[i, 8].Text.Trim().ToString());
                        lRequest.SubClientOrdBasketSecDetails[i].OptionType = fpBasketClientOrder_Sheet1.Cells[i, 9].Text.Trim().ToString().PadRight(2).ToCharArray();

                        // The emptiness test uses the cell's Text, but the number is converted
                        // from its Value; a blank cell gives 0.
                        if (fpBasketClientOrder_Sheet1.Cells[i, 12].Text.Trim() != string.Empty)
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].DiscQuantity = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[i, 12].Value.ToString());
                        }
                        else
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].DiscQuantity = 0;
                        }
                        lRequest.SubClientOrdBasketSecDetails[i].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[i, 11].Text.Trim().ToString());
                        lRequest.SubClientOrdBasketSecDetails[i].OrderType = fpBasketClientOrder_Sheet1.Cells[i, 14].Text.Trim().ToString().PadRight(3).ToCharArray();

                        if (fpBasketClientOrder_Sheet1.Cells[i, 10].Text.Trim() != string.Empty)
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].Quantity = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[i, 10].Value.ToString());
                        }
                        else
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].Quantity = 0;
                        }
                        // Convert.ToChar on column 20 requires exactly one character, so an empty
                        // or longer spread flag throws and aborts the request.
                        lRequest.SubClientOrdBasketSecDetails[i].SpreadIndicator = Convert.ToChar(fpBasketClientOrder_Sheet1.Cells[i, 20].Text.Trim().ToString());
                        lRequest.SubClientOrdBasketSecDetails[i].TriggerPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[i, 13].Text.Trim().ToString());
                        // The product text must be a key of ProductValues; the mapped value is
                        // padded to a single character.
                        lRequest.SubClientOrdBasketSecDetails[i].ProductID = RaldeVia.MiraVex.clsConstantsEnums.ProductValues[fpBasketClientOrder_Sheet1.Cells[i, 15].Text.Trim()].ToString().PadRight(1).ToCharArray();
                        // Only E-MARGIN rows with a date in column 16 carry a date. It is
                        // formatted as yyyyMMdd and converted to a double, giving an eight-digit
                        // number; all other rows send 0.
                        if (fpBasketClientOrder_Sheet1.Cells[i, 15].Text == "E-MARGIN" && fpBasketClientOrder_Sheet1.Cells[i, 16].Text.ToString() != string.Empty)
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].EMarginDate = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToDateTime(fpBasketClientOrder_Sheet1.Cells[i, 16].Text.ToString()).Date.ToString("yyyyMMdd"));
                        }
                        else
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].EMarginDate = 0;
                        }

                        // A spread flag of "Y" fills the second-leg symbol and expiry from columns
                        // 17 and 18. Otherwise both fields are sent as blanks of width 12 and 11.
                        if (fpBasketClientOrder_Sheet1.Cells[i, 20].Text.Trim().ToString() == "Y")
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].Symbol1 = fpBasketClientOrder_Sheet1.Cells[i, 17].Text.Trim().ToString().PadRight(12).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[i].ExpiryDate1 = fpBasketClientOrder_Sheet1.Cells[i, 18].Text.Trim().ToString().PadRight(11).ToCharArray();
                        }
                        else
                        {
                            lRequest.SubClientOrdBasketSecDetails[i].Symbol1 = "".PadRight(12).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[i].ExpiryDate1 = "".PadRight(11).ToCharArray();
                        }
                        // Every record built here carries action 'A'; placement records carry 'N'.
                        lRequest.SubClientOrdBasketSecDetails[i].Action = Convert.ToChar("A");
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmClientRetailBasket", "SendBasketCreationRequest : Request to ORS", null, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                    // Twiddle runs only after every field is set and immediately before
                    // RawSerialize, so any field written after this point would not be reflected
                    // in the sent bytes.
                    lRequest.Twiddle();
                    lbyteBasketCreation = clsBALCommon.RawSerialize(lRequest);
                    clsMain.gobjFrmMdi.SendDataToOrs(lbyteBasketCreation);

                }
                else
                {
                    // This path sends the header and basket fields with NoOfRecord 0 and no row
                    // details.
                    lRequest.Twiddle();
                    lbyteBasketCreation = clsBALCommon.RawSerialize(lRequest);
                    clsMain.gobjFrmMdi.SendDataToOrs(lbyteBasketCreation);
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged and the method returns without sending, because
                // SendDataToOrs is the last statement in each branch.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmCreateRetailBasket", "SaveBasketOrder", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                return;
            }
        }

        /// <summary>
        /// Sends the ticked rows of the placement grid for the basket id in cboBasketId. Unticked
        /// rows are skipped, and the ticked ones are packed from record 0 upward. If the grid is
        /// empty or nothing is ticked, lblErrorMsg is set and no request is sent.
        /// </summary>
        private void SendBasketOrderPlacementRequest()
        {
            try
            {
                string lstrClientId = string.Empty;

                int lintCount = 0;

                byte[] lbyteMultModOrdReq = null;

                bool isBasketSelected = false;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ lRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ();
                lRequest = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.CLIENT_ORDER_BASKET_CREATION_REQ>.GetStructure(new byte[Marshal.SizeOf(lRequest)]);

                lRequest.intReqHeader.SeqNo = (int)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                lRequest.intReqHeader.MsgLength = (short)Marshal.SizeOf(lRequest);
                lRequest.intReqHeader.ExcgId = (RaldeVia.MiraVex.clsVariables.gsExchToBeSent).PadRight(6).ToCharArray();
                lRequest.intReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.BASKET_ORDER_PLACEMENT);
                lRequest.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                lRequest.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                lRequest.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();
                // The basket id text is converted to a double for BasketId.
                lRequest.BasketId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text);
                lRequest.BasketName = txtBasketName.Text.PadRight(41).ToCharArray();

                int intSettlmentType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                lRequest.AccType = (short)intSettlmentType;
                lRequest.MktProtectPer = -1;
                lRequest.SubCliType = (short)RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text.Trim());
                lRequest.SourceFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                lRequest.BseEquSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseEquSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseDrvSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].Settlor.ToString().PadRight(12).ToCharArray();
                lRequest.NseCdxSettlor = RaldeVia.MiraVex.clsVariables.ExchUserDetail[3].Settlor.ToString().PadRight(12).ToCharArray();

                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    lstrClientId = clsVariables.gstrClientId;
                }
                else
                {
                    lstrClientId = txtClientId.Text.Trim();
                }

                lRequest.ClientId = lstrClientId.PadRight(12).ToCharArray();
                if (fpBasketPlacement_Sheet1.NonEmptyRowCount > 0)
                {
                    // The grid index i and the record index lintCount differ. For example, with
                    // five rows where rows 1 and 3 are ticked, row 1 goes to record 0, row 3 goes
                    // to record 1, and lintCount ends at 2.
                    for (int i = 0; i < fpBasketPlacement_Sheet1.NonEmptyRowCount; i++)
                    {
                        // Column 0 holds the selection checkbox, and its Value is read as a
                        // boolean.
                        if (Convert.ToBoolean(fpBasketPlacement_Sheet1.Cells[i, 0].Value))
                        {
                            isBasketSelected = true;
                            short sn = clsBALCommon.gobjclsFunction.ConvertToShort(fpBasketPlacement_Sheet1.Cells[i, 1].Text.Trim());
                            // The serial number comes from column 1 of the grid, unlike creation,
                            // where it is always 0.
                            lRequest.SubClientOrdBasketSecDetails[lintCount].SerialNo = sn;

                            //_Buy/Sell flag
                            if ((fpBasketPlacement_Sheet1.Cells[i, 2].Text.Trim() == "BUY") || (fpBasketPlacement_Sheet1.Cells[i, 2].Text.Trim() == "SSP"))
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].BuySellIndictor = 'B';
                            }
                            else if ((fpBasketPlacement_Sheet1.Cells[i, 2].Text.Trim() == "SELL") || (fpBasketPlacement_Sheet1.Cells[i, 2].Text.Trim() == "BSP"))
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].BuySellIndictor = 'S';
                            }

                            if (fpBasketPlacement_Sheet1.Cells[i, 3].Text.Trim() == "EQUITY")
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Segment = Convert.ToChar("E");
                            }
                            else
                            {
                                string strSeg = fpBasketPlacement_Sheet1.Cells[i, 5].Text.Trim().ToString();
                                string strValue = clsBALCommon.gobjclsVariable.GetSegment[strSeg.ToUpper()];
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Segment = Convert.ToChar(strValue);
                            }

                            lRequest.SubClientOrdBasketSecDetails[lintCount].AccType = (short)intSettlmentType;
                            lRequest.SubClientOrdBasketSecDetails[lintCount].exchange = fpBasketPlacement_Sheet1.Cells[i, 4].Text.Trim().ToString().PadRight(6).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[lintCount].Instrument = fpBasketPlacement_Sheet1.Cells[i, 5].Text.Trim().ToString().PadRight(6).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[lintCount].Symbol = fpBasketPlacement_Sheet1.Cells[i, 22].Text.Trim().ToString().PadRight(12).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[lintCount].ExpiryDate = fpBasketPlacement_Sheet1.Cells[i, 7].Text.Trim().ToString().PadRight(11).ToCharArray();
                            lRequest.SubClientOrdBasketSecDetails[lintCount].strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketPlacement_Sheet1.Cells[i, 8].Text.Trim().ToString());
                            lRequest.SubClientOrdBasketSecDetails[lintCount].OptionType = fpBasketPlacement_Sheet1.Cells[i, 9].Text.Trim().ToString().PadRight(2).ToCharArray();

                            if (fpBasketPlacement_Sheet1.Cells[i, 12].Text.Trim() != string.Empty)
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].DiscQuantity = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketPlacement_Sheet1.Cells[i, 12].Value.ToString());
                            }
                            else
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].DiscQuantity = 0;
                            }
                            lRequest.SubClientOrdBasketSecDetails[lintCount].Price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketPlacement_Sheet1.Cells[i, 11].Text.Trim().ToString());
                            lRequest.SubClientOrdBasketSecDetails[lintCount].OrderType = fpBasketPlacement_Sheet1.Cells[i, 14].Text.Trim().ToString().PadRight(3).ToCharArray();

                            if (fpBasketPlacement_Sheet1.Cells[i, 10].Text.Trim() != string.Empty)
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Quantity = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketPlacement_Sheet1.Cells[i, 10].Value.ToString());
                            }
                            else
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Quantity = 0;
                            }
                            lRequest.SubClientOrdBasketSecDetails[lintCount].SpreadIndicator = Convert.ToChar(fpBasketPlacement_Sheet1.Cells[i, 20].Text.Trim().ToString());
                            lRequest.SubClientOrdBasketSecDetails[lintCount].TriggerPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketPlacement_Sheet1.Cells[i, 13].Text.Trim().ToString());
                            lRequest.SubClientOrdBasketSecDetails[lintCount].ProductID = RaldeVia.MiraVex.clsConstantsEnums.ProductValues[fpBasketPlacement_Sheet1.Cells[i, 15].Text.Trim()].ToString().PadRight(1).ToCharArray();
                            if (fpBasketPlacement_Sheet1.Cells[i, 15].Text == "E-MARGIN" && fpBasketPlacement_Sheet1.Cells[i, 16].Text.ToString() != string.Empty)
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].EMarginDate = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToDateTime(fpBasketPlacement_Sheet1.Cells[i, 16].Text.ToString()).Date.ToString("yyyyMMdd"));
                            }
                            else
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].EMarginDate = 0;
                            }

                            if (fpBasketPlacement_Sheet1.Cells[i, 20].Text.Trim().ToString() == "Y")
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Symbol1 = fpBasketPlacement_Sheet1.Cells[i, 17].Text.Trim().ToString().PadRight(12).ToCharArray();
                                lRequest.SubClientOrdBasketSecDetails[lintCount].ExpiryDate1 = fpBasketPlacement_Sheet1.Cells[i, 18].Text.Trim().ToString().PadRight(11).ToCharArray();
                            }
                            else
                            {
                                lRequest.SubClientOrdBasketSecDetails[lintCount].Symbol1 = "".PadRight(12).ToCharArray();
                                lRequest.SubClientOrdBasketSecDetails[lintCount].ExpiryDate1 = "".PadRight(11).ToCharArray();
                            }
                            // Placed records carry action 'N' instead of the creation path's 'A'.
                            lRequest.SubClientOrdBasketSecDetails[lintCount].Action = Convert.ToChar("N");

                            // lintCount advances only for ticked rows, so it is both the next free
                            // record slot and the final record count.
                            lintCount = lintCount + 1;
                        }
                    }
                    // The grid had rows but none was ticked, so the message is shown and the
                    // method returns before anything is serialized.
                    if (isBasketSelected == false)
                    {
                        lblErrorMsg.Text = "Please select atleast one order from basket.";
                        return;
                    }

                    // NoOfRecord is the number of ticked rows, set after the loop; records beyond
                    // it stay zero-filled.
                    lRequest.NoOfRecord = (short)lintCount;
                    clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmClientRetailBasket", "SendBasketCreationRequest : Request to ORS", null, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                    lRequest.Twiddle();
                    lbyteMultModOrdReq = clsBALCommon.RawSerialize(lRequest);

                    clsMain.gobjFrmMdi.SendDataToOrs(lbyteMultModOrdReq);
                }
                else
                {
                    // An empty placement grid shows the same message as an all-unticked one.
                    lblErrorMsg.Text = "Please select atleast one order from basket.";
                }

            }
            catch (Exception Ex)
            {
                // Any conversion or lookup failure on a ticked row is logged, and no request is
                // sent for the batch.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmCreateRetailBasket", "SaveBasketOrder", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                return;
            }
        }
        #endregion Send Request

        /// <summary>
        /// Resets the basket metadata fields after a save. All are emptied except mstrCreatedBy,
        /// which is set to the current LoginID.
        /// </summary>
        private void ClearVariablesOnSave()
        {
            try
            {
                mstrBktType = string.Empty;
                mstrMultiLeg = string.Empty;
                mstrForUser = string.Empty;
                mstrClientSpec = string.Empty;
                mstrCreatedBy = clsBALCommon.gobjclsVariable.LoginID;
                mstrCreateDate = string.Empty;
                mstrUpdatedBy = string.Empty;
                mstrUpdateDate = string.Empty;
                mstrCreateDate = string.Empty;
                mstrPublicBkt = string.Empty;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmCreateRetailBasket", "ClearVariablesOnSave", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                return;
            }
        }

        /// <summary>
        /// Returns the value followed by a "|" delimiter. An empty value becomes a single space
        /// plus the delimiter, so no field is zero-width: "ABC" gives "ABC|" and "" gives " |".
        /// </summary>
        private string CheckForEmptyColumn(string pstrCheckEmpty)
        {
            try
            {
                // A null argument is not equal to string.Empty, so it takes the else branch, and
                // string concatenation then yields just "|".
                if (pstrCheckEmpty == string.Empty)
                {
                    pstrCheckEmpty = " |";
                }
                else
                {
                    pstrCheckEmpty = pstrCheckEmpty + "|";
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmCreateRetailBasket", "CheckForEmptyColumn", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                // On failure the caller receives an empty string, with no delimiter.
                pstrCheckEmpty = string.Empty;
            }
            return pstrCheckEmpty;
        }

        #region FTP File Upload

        /// <summary>
        /// Uploads a local file to the FTP server. The remote path is the login's FTPDirectory
        /// followed by the given file name. Returns true only when the whole file has been written
        /// to the request stream, and false after logging any exception.
        /// </summary>
        public bool FtpFileUpload(string pstrServer, string ftpUserid, string fptPassword, string pstrftpFileName, string pstrLocalFileName)
        {
            string ftpFileName = null; ;
            string hostName = pstrServer;
            bool flag = false;

            try
            {
                ftpFileName = clsBALCommon.gobjclsLogin.FTPDirectory + "/" + pstrftpFileName;
                // Get the object used to communicate with the server.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + hostName + "/" + ftpFileName);
                request.Credentials = new NetworkCredential(ftpUserid, fptPassword);
                // KeepAlive false closes the control connection once the request finishes, rather
                // than leaving it open for reuse.
                request.KeepAlive = false;

                request.Proxy = null;
                // Setting Proxy to null bypasses any system proxy, and UseBinary false selects
                // ASCII transfer mode instead of binary.
                request.UseBinary = false;

                request.Method = WebRequestMethods.Ftp.UploadFile;

                // The entire local file is read into memory before the connection is used; a
                // missing file throws here, so the method returns false.
                byte[] fileContents = System.IO.File.ReadAllBytes(pstrLocalFileName);

                Stream requestStream = request.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);

                requestStream.Close();
                requestStream.Dispose();
                // The flag is set only after the stream is closed, so a failure while writing or
                // closing leaves it false.
                flag = true;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BACKGROUND_PROCESS, "frmCreateRetailBasket", "FtpFileUpload", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NO, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.OUTPUTCOLOR_BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ALL);
                flag = false;
            }
            return flag;
        }

        #endregion FTP File Upload

        /// <summary>
        /// The error message is cleared as soon as the mouse moves over the label, so each message
        /// stays visible only until the user points at it.
        /// </summary>
        private void lblErrorMsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

    }
}
