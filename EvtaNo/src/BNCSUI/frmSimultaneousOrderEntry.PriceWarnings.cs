/*
 * Supports the two-leg simultaneous order form in three ways: it builds the next internal basket
 * reference number from the highest basket order numbers stored in the order tables, it sends a
 * one-security price request through the main window's routing connection, and it checks the order
 * instruction id typed for either leg against that id's latest 'Dealing' database row. Validation
 * fills _HandInst for the leg, writes each failure to lblErrMsg, and calls OpenPriceWarningForOI
 * to ask for confirmation. After each confirmation it reads clsVariables.gbOrderDontSend to decide
 * whether to stop. Leg 1 reads the unsuffixed controls and leg 2 reads the controls ending in 1.
 * Each method logs its exceptions and falls back to a default result.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        /// <summary>
        /// Returns the number from clsVariables.gstrBasketIntDate plus the larger of the two
        /// six-character counter tails, plus one. Example: tails "000120" from ORDERS and "000245"
        /// from DRV_ORDERS give date value + 245 + 1. The counters are read from ORDERS and
        /// DRV_ORDERS only when the matching segment flags are set.
        /// </summary>
        private double GetIntRefBasketNum()
        {
            string strIntRefNum, strMInstr, strMaxNumBse, strMaxNumNse;
            double dblIntRefNum = 0;
            try
            {
                // Both tails start at "000001" and keep that value when their table is not
                // queried, returns a null table or no rows, or has an empty or "0" maximum.
                strMaxNumBse = "000001";
                strMaxNumNse = "000001";

                // Only the cash-segment flags cause ORDERS to be read.
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    strMInstr = "select MAX(ORD_BOB_BASKET_ORD_NO) as MaxNumber " ;
                    strMInstr = strMInstr + " from ORDERS ";
                    strMInstr = strMInstr + " ";
                    DataTable dtb = clsBALCommon.gobjclsFunction.ExecuteReader(strMInstr);
                    if (dtb != null)
                    {
                        if (dtb.Rows.Count > 0)
                        {
                            if (dtb.Rows[0]["MaxNumber"].ToString() != string.Empty)
                            {
                                if (dtb.Rows[0]["MaxNumber"].ToString() != "0")
                                {
                                    // Characters 9 through 14 of the stored maximum are taken as
                                    // the running counter. A stored value shorter than 15
                                    // characters makes Substring throw, and the catch then turns
                                    // the result into 0.
                                    strMaxNumBse = dtb.Rows[0]["MaxNumber"].ToString().Substring(9, 6);
                                }
                            }
                        }
                    }
                }

                // The derivative flags read DRV_ORDERS instead. With no segment flag set, neither
                // table is read and both tails stay at their default.
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    strMInstr = "select MAX(ORD_BOB_BASKET_ORD_NO) as MaxNumber " ;
                    strMInstr = strMInstr + " from DRV_ORDERS ";
                    strMInstr = strMInstr + " ";
                    DataTable dtb = clsBALCommon.gobjclsFunction.ExecuteReader(strMInstr);
                    if (dtb != null)
                    {
                        if (dtb.Rows.Count > 0)
                        {
                            if (dtb.Rows[0]["MaxNumber"].ToString() != string.Empty)
                            {
                                if (dtb.Rows[0]["MaxNumber"].ToString() != "0")
                                {
                                    // This block writes to strMaxNumNse, so when both flag
                                    // pairs are set, the DRV_ORDERS value is kept apart from the
                                    // ORDERS value.
                                    strMaxNumNse = dtb.Rows[0]["MaxNumber"].ToString().Substring(9, 6);
                                }
                            }
                        }
                    }
                }

                // Neither table supplied a counter, so the default tail is added to the date value
                // and then one more is added.
                if (strMaxNumBse == "000001" && strMaxNumNse == "000001")
                {
                    // The sum goes through a string and back to a double before the increment, so
                    // the date text must convert to a number for the result to carry the date.
                    strIntRefNum = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(clsVariables.gstrBasketIntDate) + clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumNse));
                    dblIntRefNum = clsBALCommon.gobjclsFunction.ConvertToDouble(strIntRefNum) + 1;
                    return dblIntRefNum;
                }

                // Ties pick the DRV_ORDERS tail, and since the two values are equal the result is
                // the same either way.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumNse) >= clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumBse))
                {
                    strIntRefNum = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(clsVariables.gstrBasketIntDate) + clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumNse));
                    dblIntRefNum = clsBALCommon.gobjclsFunction.ConvertToDouble(strIntRefNum) + 1;
                    return dblIntRefNum;
                }

                // Reached when the ORDERS tail is the larger one, so its counter is added to the
                // date value.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumBse) >= clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumNse))
                {
                    strIntRefNum = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(clsVariables.gstrBasketIntDate) + clsBALCommon.gobjclsFunction.ConvertToDouble(strMaxNumBse));
                    dblIntRefNum = clsBALCommon.gobjclsFunction.ConvertToDouble(strIntRefNum) + 1;
                    return dblIntRefNum;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "GetIntRefBasketNum", "", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.NA);
            }
            // After a caught exception this returns the initial 0, which callers receive in place
            // of a reference number.
            return dblIntRefNum;
        }

        /// <summary>
        /// Builds a fixed-layout price request for one security and hands its bytes to the main
        /// window for sending. It does not wait for a reply. A missing book type stops it before
        /// anything is sent.
        /// </summary>
        private void ShowSimOrderPriceWarning(string exchange, string secID, string orderType, string instrument)
        {
            try
            {
                string strSqlQuery;
                DataTable objDataTable;
                Byte[] bytData;

                var objReqHeaderNew = new InteractiveStructure.MULTI_SEC_LTP_REQ();
                // Marshal.SizeOf gives the unmanaged size of the layout, and a buffer of that many
                // zero bytes is passed to StructureFactory as the starting content of the request.
                objReqHeaderNew = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new Byte[Marshal.SizeOf(objReqHeaderNew)]);
                objReqHeaderNew.IntReqHeader.SeqNo = 1000;
                // MsgLength repeats the same marshalled size cast to Int16, so the layout has to
                // stay below 32768 bytes for the value to remain positive.
                objReqHeaderNew.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(objReqHeaderNew);
                // Convert.ToInt32 throws on a non-numeric login id. The catch logs that exception,
                // and nothing is sent.
                objReqHeaderNew.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objReqHeaderNew.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Text fields are space-padded to fixed widths: exchange to 6, security id to 12
                // and market type to 5. PadRight never shortens its input, so a longer value
                // produces a longer char array than the width.
                objReqHeaderNew.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                objReqHeaderNew.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                objReqHeaderNew.IntReqHeader.InternalTransCode = -6798;
                // The market type for this exchange and book type comes from
                // equity_book_type_master. Single quotes are doubled so that the typed values stay
                // inside their SQL string literals.
                strSqlQuery = " select btm_emm_mkt_type ";
                strSqlQuery = strSqlQuery + " from equity_book_type_master ";
                strSqlQuery = strSqlQuery + " where btm_emm_exm_exch_id = '" + exchange.Trim().Replace("'", "''") + "' ";
                strSqlQuery = strSqlQuery + " and btm_book_type = '" + orderType.Trim().Replace("'", "''") + "' ";
                objDataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQuery);

                // With no matching book type, the error is shown and the method returns before
                // sending, so PriceWarningResp keeps whatever value it already had.
                if (objDataTable.Rows.Count == 0)
                {
                    lblErrMsg.Text = "Book type not found" ;
                    return;
                }

                // When several rows match, only the first row's first column is used.
                var strMktTyp = objDataTable.Rows[0][0].ToString();

                // Exactly one record is filled, at index 0 of SecRequestInfo, to match
                // NoOfRecords.
                objReqHeaderNew.NoOfRecords = 1;

                objReqHeaderNew.SecRequestInfo[0].SecurityId = secID.PadRight(12).ToCharArray();
                objReqHeaderNew.SecRequestInfo[0].MktType = strMktTyp.PadRight(5).ToCharArray();

                // Twiddle runs after every field has been set and before serialization, so it
                // works on the final values that go on the wire.
                objReqHeaderNew.Twiddle();

                bytData = clsBALCommon.RawSerialize(objReqHeaderNew);

                clsMain.gobjFrmMdi.SendDataToOrs(bytData);

                // The flag is reset only after SendDataToOrs returns without throwing. An
                // exception anywhere above skips this reset and is logged instead.
                clsVariables.PriceWarningResp = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmOrderEntry-ShowOrderPriceWarning", "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Checks the order instruction id typed for leg 1 or leg 2 against the latest 'Dealing'
        /// row for that id. It returns true only when the leg's security, side, client and product
        /// all match, and every enabled price warning either did not fire or was confirmed. Each
        /// failure writes lblErrMsg and returns false, and an exception is logged and also returns
        /// false.
        /// </summary>
        private bool ValidateSimultaneousOINumber(string oiNumber, int legNo)
        {
            string strSqlQuery;
            DataTable objDataTable;
            string strProd = string.Empty;
            string strProd1 = string.Empty;
            string strOIPrice = string.Empty;
            bool bRetVal = false;
            double dblPrice;
            double dblOIPrice;
            string strMsgBoxText;
            string strSecurityType = string.Empty;
            string strSecurityType1 = string.Empty;

            try
            {
                // Product codes for both legs are looked up first, and each leg later compares its
                // own code with OIB_PRODUCT instead of comparing the combo text.
                strProd = clsConstantsEnums.ProductValues[cboProduct.Text];
                strProd1 = clsConstantsEnums.ProductValues[cboProduct1.Text];

                // Only an all-digit id, optionally surrounded by spaces, is placed into the SQL.
                // Anything else, including null, becomes the literal NULL, which an equality test
                // never matches, so the query returns no rows. Example: "1234 " is used as typed,
                // while "12a" becomes NULL.
                string strOINumber = Regex.IsMatch(oiNumber ?? string.Empty, @"^\s*\d+\s*$") ? oiNumber : "NULL";

                strSqlQuery = "Select oib_int_ordinstruct_id, oib_client_id, oib_security_id, ";
                strSqlQuery = strSqlQuery + " oib_side, oib_price, OIB_PRODUCT, OIB_SOURCE_FLAG,OIB_ORDER_TYPE ";
                strSqlQuery = strSqlQuery + " from    order_instruction OO";
                // The subquery keeps only the highest OIB_SL_NO among the id's 'Dealing' rows, so
                // the checks run against the latest dealing version of the instruction.
                strSqlQuery = strSqlQuery + " where OIB_INT_ORDINSTRUCT_ID  = " + strOINumber + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";

                // The query runs before the empty-id and leg checks, so it executes even when
                // validation then stops at once.
                objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSqlQuery);
                // legNo selects the controls. A value of 2 reads the controls ending in 1 and
                // fills _HandInst[1]. Any value other than 1 or 2 skips the per-leg checks, and
                // the price checks below then read Rows[0], which throws on an empty result and
                // returns false through the catch.
                if (legNo == 2)
                {
                    // An empty id is reported before the empty-result check. A null id falls
                    // through to the not-found message, because the query was then run with NULL.
                    if (oiNumber == "")
                    {
                        lblErrMsg.Text =  "Please enter valid OMS id" ;
                        return bRetVal;
                    }
                    if (objDataTable.Rows.Count == 0)
                    {
                        lblErrMsg.Text =  "OMS id not found in the database" ;
                        return bRetVal;
                    }

                    // The source flag is stored before the remaining checks, so it stays set even
                    // when a later check fails.
                    _HandInst[1] = objDataTable.Rows[0]["OIB_SOURCE_FLAG"].ToString();

                    // For non-EQUITY instruments, ValidateSecurity must succeed, and the string it
                    // returns through the ref argument is compared with the stored security id.
                    // For EQUITY, the typed id is compared directly.
                    if (cboInstrument1.Text != "EQUITY")
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId1.Text, cboInstrument1.Text,
                                                     mtxtExpDate1.Text, cboOptType1.Text, txtStkPrc1.Text, cboExchange1.Text,
                                                     ref strSecurityType1) == false)
                        {
                            lblErrMsg.Text =  "Invalid Security" ;
                            return bRetVal;
                        }
                        else if (objDataTable.Rows[0]["OIB_SECURITY_ID"].ToString().ToUpper() != strSecurityType1)
                        {
                            lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                            return bRetVal;
                        }
                    }
                    else
                    {
                        // The stored id is upper-cased but the typed text is not, so an entry
                        // typed in lower case does not match.
                        if (objDataTable.Rows[0]["OIB_SECURITY_ID"].ToString().ToUpper() != txtSecId1.Text)
                        {
                            lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                            return bRetVal;
                        }
                    }

                    // Going by the messages, side "1" means buy and "2" means sell. Only the first
                    // letter of the buy/sell combo is compared, and an empty combo text makes
                    // Substring throw, which returns false through the catch.
                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1" && cboBuySell1.Text.Substring(0, 1) == "S")
                    {
                        lblErrMsg.Text =  "OMS id is for buying above security" ;
                        return bRetVal;
                    }
                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "2" && cboBuySell1.Text.Substring(0, 1) == "B")
                    {
                        lblErrMsg.Text =  "OMS id is for selling above security" ;
                        return bRetVal;
                    }

                    // Client ids are compared exactly, with no trimming and no case change.
                    if (objDataTable.Rows[0]["OIB_CLIENT_ID"].ToString() != txtClientId1.Text)
                    {
                        lblErrMsg.Text =  "Client id that you have entered is different from that of the OMS id" ;
                        return bRetVal;
                    }
                    // The stored product is compared with the code looked up from ProductValues
                    // for this leg.
                    if (objDataTable.Rows[0]["OIB_PRODUCT"].ToString() != strProd1)
                    {
                        lblErrMsg.Text =  "Product ID that you have entered is different from that of the OMS ID" ;
                        return bRetVal;
                    }
                }
                else if (legNo == 1)
                {
                    // Leg 1 runs the same sequence against the unsuffixed controls and fills
                    // _HandInst[0].
                    if (oiNumber == "")
                    {
                        lblErrMsg.Text =  "Please enter valid OMS id" ;
                        return bRetVal;
                    }
                    if (objDataTable.Rows.Count == 0)
                    {
                        lblErrMsg.Text =  "OMS id not found in the database" ;
                        return bRetVal;
                    }

                    _HandInst[0] = objDataTable.Rows[0]["OIB_SOURCE_FLAG"].ToString();

                    if (cboInstrument.Text != "EQUITY")
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, mtxtExpDate.Text,
                                                     cboOptType.Text, txtStkPrc.Text, cboExchange.Text,
                                                     ref strSecurityType) == false)
                        {
                            lblErrMsg.Text =  "Invalid Security" ;
                            return bRetVal;
                        }
                        else if (objDataTable.Rows[0]["OIB_SECURITY_ID"].ToString().ToUpper() != strSecurityType)
                        {
                            lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                            return bRetVal;
                        }
                    }
                    else
                    {
                        if (objDataTable.Rows[0]["OIB_SECURITY_ID"].ToString().ToUpper() != txtSecId.Text)
                        {
                            lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                            return bRetVal;
                        }
                    }

                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1" && cboBuySell.Text.Substring(0, 1) == "S")
                    {
                        lblErrMsg.Text =  "OMS id is for buying above security" ;
                        return bRetVal;
                    }
                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "2" && cboBuySell.Text.Substring(0, 1) == "B")
                    {
                        lblErrMsg.Text =  "OMS id is for selling above security" ;
                        return bRetVal;
                    }

                    if (objDataTable.Rows[0]["OIB_CLIENT_ID"].ToString() != txtClientId.Text)
                    {
                        lblErrMsg.Text =  "Client id that you have entered is different from that of the OMS id" ;
                        return bRetVal;
                    }
                    if (objDataTable.Rows[0]["OIB_PRODUCT"].ToString() != strProd)
                    {
                        lblErrMsg.Text =  "Product ID that you have entered is different from that of the OMS ID" ;
                        return bRetVal;
                    }
                }

                // The limit-price check runs only when UserLimitOIPrcWarn is 1. A stored price
                // that fails to parse or equals 0 leaves dblOIPrice at 0 or below, which skips the
                // whole check.
                if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == 1)
                {
                    Double.TryParse(objDataTable.Rows[0]["OIB_PRICE"].ToString(), out dblOIPrice);
                    if (dblOIPrice > 0)
                    {
                        if (legNo == 2)
                        {
                            // Any text other than MKT or MLT is treated as a limit price and
                            // parsed in the current culture. Unparseable text gives 0, which never
                            // exceeds a positive buy limit but is always below a positive sell
                            // limit.
                            if (txtPrice1.Text.ToString() != "MKT" && txtPrice1.Text.ToString() != "MLT")
                            {

                                if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                {
                                    Double.TryParse(txtPrice1.Text, out dblPrice);
                                    // Example: for a buy instruction at 100.50, an entered price
                                    // of 101 triggers the warning, while 100.50 or 100 passes. The
                                    // sell branch mirrors this with lower prices.
                                    if (dblPrice > dblOIPrice)
                                    {
                                        // When UserRestrictNBOLimitOI is 0, the user is asked to
                                        // confirm. Any other value blocks the leg outright.
                                        if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                        {
                                            strMsgBoxText = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " +
                                                objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                            OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                                            // The flag is read after the modal dialog returns. If
                                            // it is clear, validation continues with the next
                                            // check.
                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return bRetVal;
                                            }
                                        }
                                        else
                                        {
                                            // This path blocks without a dialog, so the message
                                            // leaves out the confirmation question.
                                            lblErrMsg.Text = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                            return bRetVal;
                                        }
                                    }
                                }
                                else if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "2")
                                {
                                    Double.TryParse(txtPrice1.Text, out dblPrice);
                                    if (dblPrice < dblOIPrice)
                                    {
                                        if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                        {
                                            strMsgBoxText = "You are trying to Sell Security at a Price Lower than"
                                                            + Environment.NewLine + "the Limit Price " +
                                                            objDataTable.Rows[0]["OIB_PRICE"].ToString() +
                                                            " Specified in the Order Instruction." +
                                                            Environment.NewLine + Environment.NewLine +
                                                            "Do You Want to Continue?";

                                            OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true,
                                                                      strMsgBoxText);

                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return bRetVal;
                                            }
                                        }
                                        else
                                        {
                                            lblErrMsg.Text = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                            return bRetVal;
                                        }
                                    }
                                }
                            }
                            else if (txtPrice1.Text.ToString() == "MKT" || txtPrice1.Text.ToString() == "MLT")
                            {
                                // An MKT or MLT price against a positive limit instruction warns
                                // on either side. Any OIB_SIDE other than "1" is worded as Sell.
                                if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                {
                                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                    {
                                        strOIPrice = "Buy";
                                    }
                                    else
                                    {
                                        strOIPrice = "Sell";
                                    }
                                    strMsgBoxText = "You are trying to " + strOIPrice + " Security " + txtSecId1.Text + " at MKT Price. " + Environment.NewLine + " But the Price Specified in the Order Instruction is Limit Price: " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + "." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                                    if (clsVariables.gbOrderDontSend)
                                    {
                                        return bRetVal;
                                    }
                                }
                                else
                                {
                                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                    {
                                        strOIPrice = "Buy";
                                    }
                                    else
                                    {
                                        strOIPrice = "Sell";
                                    }
                                    lblErrMsg.Text = "You are trying to " + strOIPrice + " Security " + txtSecId1.Text + " at MKT Price. " + Environment.NewLine + "But the Price Specified in the Order Instruction is Limit Price: " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + ".";
                                    return bRetVal;
                                }
                            }
                        }
                        else if (legNo == 1)
                        {
                            // Leg 1 mirrors the leg 2 limit checks, using txtPrice and txtSecId.
                            if (txtPrice.Text.ToString() != "MKT" && txtPrice.Text.ToString() != "MLT")
                            {

                                if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                {
                                    Double.TryParse(txtPrice.Text, out dblPrice);
                                    if (dblPrice > dblOIPrice)
                                    {
                                        if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                        {
                                            strMsgBoxText = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " +
                                                objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                            OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return bRetVal;
                                            }
                                        }
                                        else
                                        {
                                            lblErrMsg.Text = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                            return bRetVal;
                                        }
                                    }
                                }
                                else if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "2")
                                {
                                    Double.TryParse(txtPrice.Text, out dblPrice);
                                    if (dblPrice < dblOIPrice)
                                    {
                                        if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                        {
                                            strMsgBoxText = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " +
                                                objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";

                                            OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return bRetVal;
                                            }
                                        }
                                        else
                                        {
                                            lblErrMsg.Text = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                            return bRetVal;
                                        }
                                    }
                                }
                            }
                            else if (txtPrice.Text.ToString() == "MKT" || txtPrice.Text.ToString() == "MLT")
                            {
                                if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                {
                                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                    {
                                        strOIPrice = "Buy";
                                    }
                                    else
                                    {
                                        strOIPrice = "Sell";
                                    }
                                    strMsgBoxText = "You are trying to " + strOIPrice + " Security " + txtSecId.Text + " at MKT Price. " + Environment.NewLine + " But the Price Specified in the Order Instruction is Limit Price: " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + "." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                                    if (clsVariables.gbOrderDontSend)
                                    {
                                        return bRetVal;
                                    }
                                }
                                else
                                {
                                    if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                                    {
                                        strOIPrice = "Buy";
                                    }
                                    else
                                    {
                                        strOIPrice = "Sell";
                                    }
                                    lblErrMsg.Text = "You are trying to " + strOIPrice + " Security " + txtSecId.Text + " at MKT Price. " + Environment.NewLine + "But the Price Specified in the Order Instruction is Limit Price: " + objDataTable.Rows[0]["OIB_PRICE"].ToString() + ".";
                                    return bRetVal;
                                }
                            }
                        }
                    }
                }

                // The market-instruction check reads the price and security controls of the leg
                // being validated.
                if (clsBALCommon.gobjclsVariable.UserMktOIPrcWarn == 1)
                {
                    // The warning fires when OIB_ORDER_TYPE is "1" and the leg's price is anything
                    // but MKT. Unlike the limit check, MLT is not exempt here. Because this runs
                    // after the limit check, one leg can see two confirmations in turn.
                    if ((objDataTable.Rows[0]["OIB_ORDER_TYPE"].ToString() == "1") && ((legNo == 2 ? txtPrice1.Text : txtPrice.Text) != "MKT"))
                    {
                        if (objDataTable.Rows[0]["OIB_SIDE"].ToString() == "1")
                        {
                            strOIPrice = "Buy";
                        }
                        else
                        {
                            strOIPrice = "Sell";
                        }
                        // Any leg other than 2 uses the leg 1 controls in the message text.
                        if (legNo != 2)
                        {
                            strMsgBoxText = "You are trying to " + strOIPrice + " Security " + txtSecId.Text + " at a Price: " + txtPrice.Text + "  But the Price Specified in the Order Instruction is MKT." + Environment.NewLine + "Do You Want to Continue?";
                        }
                        else
                        {
                            strMsgBoxText = "You are trying to " + strOIPrice + " Security " + txtSecId1.Text + " at a Price: " + txtPrice1.Text + "  But the Price Specified in the Order Instruction is MKT." + Environment.NewLine + "Do You Want to Continue?";
                        }

                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrder, true, strMsgBoxText);

                        if (clsVariables.gbOrderDontSend)
                        {
                            return bRetVal;
                        }
                    }
                }

                // Reached only when no check returned early, so a confirmed warning counts as
                // passed.
                bRetVal = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "ValidateSimultaneousOINumber", "", ex, String.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
            return bRetVal;
        }

        /// <summary>
        /// Shows the warning modally, owned by this form, but only when the shared
        /// gobjfrmPriceWarning is null or disposed. Otherwise nothing is shown, and callers read
        /// whatever value gbOrderDontSend already holds.
        /// </summary>
        private void OpenPriceWarningForOI(clsConstantsEnums.EnumForms anyForm, bool isOIWarning, string msg)
        {
            if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                // The form kind, message and warning flag are set before ShowDialog so that the
                // dialog has them from the moment it opens.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = isOIWarning;
                // ShowDialog blocks until the dialog closes, so each caller's gbOrderDontSend
                // check runs only after the user has answered.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
            }
        }
    }
}
