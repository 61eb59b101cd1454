/*
 * Builds a two-leg spread order from the form's controls, checks it, and hands it to the MDI form
 * for sending. SetSpreadOrdValues looks up the client type, copies the shared fields into
 * mobjSpreadOrder and validates each leg's security. It then calls InitialValidation, which checks
 * the legs against each other and fills the remaining order fields. Both report failures by
 * writing lblErrMsg and returning false, so mobjSpreadOrder may be partly filled after a failure.
 * SendOrder serializes mobjSpreadOrder as those methods left it. UnloadForm tears the form down
 * and may keep the client via SaveRetainClient, and FreezeValidation compares a quantity with the
 * exchange freeze quantity in the security master.
 */
#region Namespace Inclusions
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
#endregion
namespace EvtaNo.BNCSUI
{
	public partial class frmSpreadOrderEntry : Form
	{
       

        #region Private Functions

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL string literal, for
        /// example O'Neil becomes O''Neil; null comes back as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when the client check, both leg lookups and InitialValidation all
        /// pass. The transcode, order number and serial number are stored on the order, with the
        /// serial number used for both legs. Exceptions are rethrown to the caller.
        /// </summary>
        private bool SetSpreadOrdValues(clsConstantsEnums.EnumInternalTranscode transcode, long orderNO, short serialNo)
        {
            string strSecurityID1, strSecurityID2, asset1, asset2;
            string strSecUsrCat = string.Empty;
            bool blnSecValidation = false;
            string strSecMsg = string.Empty;
            try
            {
                // Set first, so it is already on the order even when a later check returns false.
                mobjSpreadOrder.HandleInst = '0';
                string strSql = string.Empty;
                string CliType = string.Empty;
                // For the operator speedex user type no lookup runs and CliType stays empty, so
                // the NRI check below then depends only on gstrOWSClientType.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // With gstrAFI set, only CLIENT_MASTER is queried. Otherwise
                    // REMOTE_CLIENT_MASTER is tried when CLIENT_MASTER has no row.
                    if (clsVariables.gstrAFI)
                    {
                        //NRI
                        strSql = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + EscapeSqlLiteral(txtClientId.Text.Trim()) + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                        if (dt.Rows.Count > 0 && dt != null)
                        {
                            // If several rows match, the last row's type is the one kept.
                            foreach (DataRow Cltype in dt.Rows)
                            {
                                CliType = Cltype["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                    }
                    else
                    {
                        //NRI
                        strSql = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + EscapeSqlLiteral(txtClientId.Text.Trim()) + "'";
                        DataTable cliMaster = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                        if (cliMaster.Rows.Count > 0 && cliMaster != null)
                        {
                            foreach (DataRow CliTypes in cliMaster.Rows)
                            {
                                CliType = CliTypes["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                        else
                        {
                            // Fallback lookup, reached only when CLIENT_MASTER returned no row for
                            // the client id.
                            strSql = "select CM_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID ='" + EscapeSqlLiteral(txtClientId.Text.Trim()) + "'";
                            DataTable remoteclientMaster = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                            if (remoteclientMaster.Rows.Count > 0 && remoteclientMaster != null)
                            {
                                foreach (DataRow RemoteCliType in remoteclientMaster.Rows)
                                {
                                    CliType = RemoteCliType["CM_CLIENT_TYPE"].ToString();
                                }
                            }
                        }
                    }
                }
                //NRI

                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                {
                    // For segment F, an NR type from the lookup or from gstrOWSClientType stops
                    // the order before the remaining order fields are written.
                    if (CliType == "NR" || clsVariables.gstrOWSClientType == "NR")
                    {
                        lblErrMsg.Text = "NRI Clients are not allowed to place Cdx Orders.";
                        cboInstrument.Focus();
                        return false;
                    }
                }
                mobjSpreadOrder.Instrument = cboInstrument.Text.Trim();
                mobjSpreadOrder.Exchange = cboExchange.Text;
                mobjSpreadOrder.Transcode = (short)transcode;
                mobjSpreadOrder.OrderNo = orderNO;
                mobjSpreadOrder.SerialNo = serialNo;
                mobjSpreadOrder.SerialNo2 = serialNo;
                if (txtOINo.Text.Trim() != string.Empty)
                    mobjSpreadOrder.InternalRefID = Convert.ToDouble(txtOINo.Text);
                else
                    mobjSpreadOrder.InternalRefID = 0;
                mobjSpreadOrder.ClientID = txtClientId.Text;
                mobjSpreadOrder.EntityID = clsVariables.gstrEntityID;
                mobjSpreadOrder.ProCli = cboProCli.Text;
                // Only the order's ProCli is changed to CLI; cboProCli.Text still reads FI, and
                // the later checks on cboProCli see that value.
                if (mobjSpreadOrder.Exchange == "NSE")
                {
                    if (mobjSpreadOrder.ProCli == "FI" || mobjSpreadOrder.ProCli == "NCIT-FI")
                        mobjSpreadOrder.ProCli = "CLI";
                }
                // The segment is looked up with the upper-cased instrument text.
                mobjSpreadOrder.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()];
                mobjSpreadOrder.CustID = txtCustID.Text;
                // The customer id entered is also used as the settler.
                mobjSpreadOrder.Settler = txtCustID.Text;

                // A CLI order with no customer id takes both CustID and Settler from the first
                // exchange user detail's settlor.
                if (cboProCli.Text == "CLI" && mobjSpreadOrder.CustID == string.Empty)
                {
                    mobjSpreadOrder.CustID = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    mobjSpreadOrder.Settler = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }

                mobjSpreadOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);
                mobjSpreadOrder.OrdType = cboOrdType.Text;
                // Each indicator is the first character of its combo text; an empty combo makes
                // the indexing throw IndexOutOfRangeException.
                mobjSpreadOrder.BuySellIndicator1 = cboBuySell.Text.ToCharArray()[0];
                mobjSpreadOrder.BuySellIndicator2 = cboBuySell1.Text.ToCharArray()[0];
                mobjSpreadOrder.UV1 = cboUV.Text.ToCharArray()[0];
                mobjSpreadOrder.UV2 = cboUV1.Text.ToCharArray()[0];
                mobjSpreadOrder.OC1 = cboOC.Text.ToCharArray()[0];
                mobjSpreadOrder.OC2 = cboOC1.Text.ToCharArray()[0];

                double dblStkPrc = 0;

                // A sequence number is fetched on every call, before any leg is validated, and is
                // also kept in clsVariables.SeqNoForSpreadOrder.
                clsVariables.SeqNoForSpreadOrder = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                mobjSpreadOrder.SeqNumber = clsVariables.SeqNoForSpreadOrder;

                // The one price box supplies the order price for both legs.
                mobjSpreadOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice1.Text);
                // BSP and SSP share one path, 2L has its own path, and any other order type is
                // rejected.
                switch (cboOrdType.Text)
                {
                    case "BSP":
                    case "SSP":
                        // An unparsable strike leaves dblStkPrc at 0, and that value is passed to
                        // the security check.
                        double.TryParse(txtStkPrc.Text, out dblStkPrc);
                        //Security Leg 1
                        DataRow drLeg1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("",cboExchange.Text, txtSecId.Text,
                            cboInstrument.Text, txtExpDt.Text, cboOptType.Text, dblStkPrc, out blnSecValidation, out strSecMsg);
                        if (blnSecValidation)
                        {
                            // The security row is kept on the order because InitialValidation
                            // reads EXPIRY_DATE from it.
                            mobjSpreadOrder.TokenID1 = drLeg1;
                            strSecurityID1 = drLeg1["SEM_SMST_SECURITY_ID"].ToString();
                            asset1 = drLeg1["SEM_ASSET_TOKEN"].ToString();
                        }
                        else
                        {
                            // On failure the security id box is selected and focused so the user
                            // can retype it.
                            lblErrMsg.Text = "Security 1: " + strSecMsg;
                            txtSecId.SelectAll();
                            txtSecId.Focus();
                            return false;
                        }


                        //Security Leg 2                        
                        double.TryParse(txtStkPrc1.Text, out dblStkPrc);
                        DataRow drLeg2 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("",cboExchange.Text,
                            txtSecId1.Text, cboInstrument1.Text, txtExpDt1.Text, cboOptType1.Text, dblStkPrc,
                            out blnSecValidation, out strSecMsg);
                        if (blnSecValidation)
                        {
                            // The leg 2 row is stored the same way as leg 1, for the expiry checks
                            // in InitialValidation.
                            mobjSpreadOrder.TokenID2 = drLeg2;
                            strSecurityID2 = drLeg2["SEM_SMST_SECURITY_ID"].ToString();
                            asset2 = drLeg2["SEM_ASSET_TOKEN"].ToString();
                        }
                        else
                        {
                            lblErrMsg.Text = "Security 2: " + strSecMsg;
                            txtSecId1.SelectAll();
                            txtSecId1.Focus();
                            return false;
                        }

                        //Underlying for all contracts has to be same with different expiry date
                        if (strSecurityID1 == strSecurityID2)
                        {
                            lblErrMsg.Text = "Underlying for all contracts has to be same with different expiry date";
                            return false;
                        }
                        //Underlying assets for both the Legs
                        if (asset1 != asset2)
                        {
                            lblErrMsg.Text = "Underlying assets for both the Legs are different";
                            return false;
                        }
                        // When an OMS id is given, the two security ids joined as "id1-id2" (for
                        // example "101-202") must equal the token the blotter holds for that id.
                        if (mobjSpreadOrder.InternalRefID != 0)
                        {
                            strSecUsrCat = strSecurityID1 + "-" + strSecurityID2;
                            if (clsMain.gobjFrmMdi.gobjfrmBlotter.GetSprTokenId(mobjSpreadOrder.InternalRefID) != strSecUsrCat)
                            {
                                lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                                return false;
                            }
                        }
                        // A DAY term is refused for any instrument that coll_OPTIONS marks true.
                        if (cboOrdTerm.Text == "DAY" && clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                        {
                            lblErrMsg.Text = cboOrdType.Text + "  Day order are not allowed for " + cboInstrument.Text;
                            return false;
                        }
                        mobjSpreadOrder.Terms = cboOrdTerm.Text;
                        // Must run after both TokenID fields are set, because InitialValidation
                        // reads their expiry dates.
                        if (!InitialValidation())
                        {
                            return false;
                        }
                        mobjSpreadOrder.ExchOrderNo = 0;
                        if (txtClientId.Text == string.Empty)
                            mobjSpreadOrder.ClientID = "Dealer";
                        mobjSpreadOrder.MktType = "NL";
                        mobjSpreadOrder.BookType = "RL";
                        mobjSpreadOrder.CBrokerCode = "0";
                        // BSP gets combined order type 21 and SSP gets 22; 2L below gets 2.
                        if (cboOrdType.Text == "BSP")
                            mobjSpreadOrder.CommOrdType = 21;
                        else if (cboOrdType.Text == "SSP")
                            mobjSpreadOrder.CommOrdType = 22;
                        // Computed from the order's ClientID, which by this point has already
                        // passed client validation.
                        mobjSpreadOrder.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(mobjSpreadOrder.ClientID);
                        mobjSpreadOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                        break;
                    // Unlike BSP/SSP, this path also stores each leg's strike price and option
                    // type on the order. It does not focus a box on failure and skips the OMS
                    // token and DAY term checks.
                    case "2L":
                        double.TryParse(txtStkPrc.Text, out dblStkPrc);
                        //Security Leg 1
                        mobjSpreadOrder.StrikePrice = dblStkPrc;
                        mobjSpreadOrder.OptType = cboOptType.Text;
                        DataRow drLegOne = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("",cboExchange.Text, txtSecId.Text, cboInstrument.Text,
                            txtExpDt.Text, cboOptType.Text, dblStkPrc, out blnSecValidation, out strSecMsg);
                        if (blnSecValidation)
                        {
                            mobjSpreadOrder.TokenID1 = drLegOne;
                            strSecurityID1 = drLegOne["SEM_SMST_SECURITY_ID"].ToString();
                            asset1 = drLegOne["SEM_ASSET_TOKEN"].ToString();

                        }
                        else
                        {
                            lblErrMsg.Text = "Security 1: " + strSecMsg;
                            return false;
                        }
                        //Security Leg 2
                        double.TryParse(txtStkPrc1.Text, out dblStkPrc);
                        mobjSpreadOrder.StrikePrice2 = dblStkPrc;
                        mobjSpreadOrder.OptType2 = cboOptType1.Text;
                        DataRow drLegtwo = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("",cboExchange.Text,
                            txtSecId1.Text, cboInstrument1.Text, txtExpDt1.Text, cboOptType1.Text, dblStkPrc,
                            out blnSecValidation, out strSecMsg);
                        if (blnSecValidation)
                        {
                            mobjSpreadOrder.TokenID2 = drLegtwo;
                            strSecurityID2 = drLegtwo["SEM_SMST_SECURITY_ID"].ToString();
                            asset2 = drLegtwo["SEM_ASSET_TOKEN"].ToString();
                        }
                        else
                        {
                            lblErrMsg.Text = "Security 2: " + strSecMsg;
                            return false;
                        }
                        //Underlying for all contracts has to be same with different expiry date
                        if (strSecurityID1 == strSecurityID2)
                        {
                            lblErrMsg.Text = "Underlying for all contracts has to be same with different expiry date";
                            return false;
                        }
                        //Underlying assets for both the Legs
                        if (asset1 != asset2)
                        {
                            lblErrMsg.Text = "Underlying assets for both the Legs are different";
                            return false;
                        }
                        mobjSpreadOrder.Terms = cboOrdTerm.Text;

                        if (!InitialValidation())
                        {
                            return false;
                        }
                        mobjSpreadOrder.ExchOrderNo = 0;
                        if (txtClientId.Text == string.Empty)
                            mobjSpreadOrder.ClientID = "Dealer";
                        mobjSpreadOrder.MktType = "NL";
                        mobjSpreadOrder.BookType = "RL";
                        mobjSpreadOrder.CBrokerCode = "0";
                        mobjSpreadOrder.CommOrdType = 2;
                        mobjSpreadOrder.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(mobjSpreadOrder.ClientID);
                        mobjSpreadOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                        break;

                    default:
                        lblErrMsg.Text = "Invalid Order Type";
                        return false;

                }
            }
            catch
            {
                // Rethrows unchanged; fields already written to mobjSpreadOrder stay as they are.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Compares the two legs and then fills the remaining order fields. It returns false after
        /// writing lblErrMsg on the first failed rule. It needs TokenID1 and TokenID2 to be set
        /// first, and it throws if either row's EXPIRY_DATE does not convert.
        /// </summary>
        private bool InitialValidation()
        {
            double dblQty = 0;
            double dblQty1 = 0;
            double dblPrice = 0;
            try
            {
                //Buy/sell for two contracts should be opposite. 
                if (cboBuySell.Text == cboBuySell1.Text)
                {
                    lblErrMsg.Text = "Both the legs cannot be Buy/Sell";
                    return false;
                }
                //2.1.4	The Instrument should be same in both the contracts
                if (cboInstrument.Text != cboInstrument1.Text)
                {
                    lblErrMsg.Text = "Both the legs should have the same instrument";
                    return false;
                }
                //2.1.8	‘Price’ is common for two contracts in BSP and SSP. 
                if (txtPrice1.Text.Trim().Length == 0)
                {
                    lblErrMsg.Text = "Price can not be blank";
                    txtPrice1.Focus();
                    return false;
                }
                //2.1.3	Symbol in both the contracts needs to be same in BSP and SSP
                if (txtSecId.Text != txtSecId1.Text)
                {
                    lblErrMsg.Text = "Symbol in both leg should be same";
                    txtSecId.Focus();
                    return false;
                }
                DateTime expiryLeg1 = Convert.ToDateTime(mobjSpreadOrder.TokenID1["EXPIRY_DATE"]);
                DateTime expiryLeg2 = Convert.ToDateTime(mobjSpreadOrder.TokenID2["EXPIRY_DATE"]);
                // Traced through the branches, BSP needs the buy leg to expire strictly later than
                // the sell leg, in either leg order: buy far month with sell near month passes,
                // and equal expiries fail.
                if (cboOrdType.Text == "BSP")
                {
                    if (cboBuySell.Text == "B" && cboBuySell1.Text == "S" && DateTime.Compare(expiryLeg1, expiryLeg2) <= 0)
                    {
                        lblErrMsg.Text = "For BSP Exp. Date in Sell leg should be small";
                        return false;
                    }
                    else if (cboBuySell.Text == "S" && cboBuySell1.Text == "B" && DateTime.Compare(expiryLeg2, expiryLeg1) <= 0)
                    {
                        lblErrMsg.Text = "For BSP Exp. Date in Sell leg should be small";
                        return false;
                    }
                }
                else if (cboOrdType.Text == "SSP")
                {
                    if (cboBuySell.Text == "B" && cboBuySell1.Text == "S" && DateTime.Compare(expiryLeg2, expiryLeg1) <= 0)
                    {
                        lblErrMsg.Text = "For BSP Exp. Date in Sell leg should be small";
                        return false;
                    }
                    else if (cboBuySell.Text == "S" && cboBuySell1.Text == "B" && DateTime.Compare(expiryLeg1, expiryLeg2) <= 0)
                    {
                        lblErrMsg.Text = "For BSP Exp. Date in Sell leg should be small";
                        return false;
                    }
                }
                ////2.1.7	‘Quantity’ is common for two contracts in BSP and SSP. 
                string strMessage = string.Empty;
                if (!clsBALCommon.gobjclsValidation.ValidateQty(dblQty, out strMessage))
                {
                    lblErrMsg.Text = strMessage;
                    txtQty.Focus();
                    return false;
                }
                ////2.1.7	‘Quantity’ is common for two contracts in BSP and SSP. 
                double.TryParse(txtQty1.Text, out dblQty1);
                if (!clsBALCommon.gobjclsValidation.ValidateQty(dblQty1, out strMessage))
                {
                    lblErrMsg.Text = strMessage;
                    txtQty1.Focus();
                    return false;
                }
                // Zero is refused here even if ValidateQty accepts it.
                if (dblQty1 == 0)
                {
                    lblErrMsg.Text = "Quantity cannot be zero";
                    txtQty1.Focus();
                    return false;
                }
                // Leg 1 is always marked as a limit order; only leg 2's market flag depends on the
                // price.
                mobjSpreadOrder.MKTFlg1 = '0';

                // The text MKT skips price validation, sets the leg 2 market flag to '1' and uses
                // 0 as the price.
                if (txtPrice1.Text != "MKT")
                {
                    double.TryParse(txtPrice1.Text, out dblPrice);
                    if (!clsBALCommon.gobjclsValidation.ValidatePrice(dblPrice, out strMessage))
                    {
                        lblErrMsg.Text = strMessage;
                        txtPrice1.Focus();
                        return false;
                    }
                    mobjSpreadOrder.MKTFlg2 = '0';
                }
                else
                {
                    dblPrice = 0;
                    mobjSpreadOrder.MKTFlg2 = '1';
                }
                if (txtClientId.Text.Trim().Length == 0)
                {
                    lblErrMsg.Text = "Client ID can not be blank";
                    txtClientId.Focus();
                    return false;
                }

                //Added for validating Client based on Pro/Cli
                clsOrderEntry.EnumOrderValidation enumOrderValidation;
                string strMsg = string.Empty;

                // There are four outcomes. Valid with a message shows an information box and
                // carries on. Invalid with a message shows that message and fails. Invalid without
                // a message shows a generic error and fails. Valid without a message carries on
                // silently.
                bool isValidateClient = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), cboProCli.Text.Trim(), ref strMsg);

                if (isValidateClient && strMsg != string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    enumOrderValidation = clsOrderEntry.EnumOrderValidation.RECORD_EXISTS;
                }
                if (!isValidateClient && strMsg != string.Empty)
                {
                    lblErrMsg.Text = strMsg;
                    enumOrderValidation = clsOrderEntry.EnumOrderValidation.RNAME_VALIDATION;
                    return false;
                }
                if (!isValidateClient && strMsg == string.Empty)
                {
                    lblErrMsg.Text = "Please enter a valid client id.";
                    enumOrderValidation = clsOrderEntry.EnumOrderValidation.RNAME_VALIDATION;
                    return false;
                }
                // Details are fetched with the order's ClientID, which was set from
                // txtClientId.Text in SetSpreadOrdValues.
                mobjSpreadOrder.ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(mobjSpreadOrder.ClientID);

                mobjSpreadOrder.AccCode = mobjSpreadOrder.ClientDtls["em_exch_client_id"].ToString();
                // An exchange client id of "B" is treated as a PRO/CLI mismatch.
                if (mobjSpreadOrder.AccCode == "B")
                {
                    lblErrMsg.Text = "Invalid Combination of PRO/CLI and ClientId";
                    enumOrderValidation = clsOrderEntry.EnumOrderValidation.RNAME_VALIDATION;
                    txtClientId.Focus();
                    return false;
                }
                // A non-empty customer id must pass ProCliCustIDValidation, and the error shows
                // the enum name it returns. An empty one is allowed only when the combo reads CLI.
                if (mobjSpreadOrder.CustID.Trim().Length != 0)
                {
                    if (!mobjSpreadOrder.ProCliCustIDValidation(out strMessage, out enumOrderValidation))
                    {
                        lblErrMsg.Text = "Invalid " + enumOrderValidation.ToString();
                        txtCustID.Focus();
                        return false;
                    }
                }
                else
                {
                    if (cboProCli.Text != "CLI")
                    {
                        lblErrMsg.Text = "Cust ID cannot be blank";
                        txtCustID.Focus();
                        return false;
                    }
                }
                // BSP/SSP send the entered price as the price difference (0 for MKT); 2L always
                // sends 0.
                if (cboOrdType.Text != "2L")
                {
                    mobjSpreadOrder.CommPriceDiff = dblPrice;
                }
                else
                {
                    mobjSpreadOrder.CommPriceDiff = 0.0000;
                }
                // The total quantity comes from leg 2's box. Convert.ToInt32 rounds halves to
                // even, so 2.5 becomes 2, and it throws OverflowException beyond the int range.
                mobjSpreadOrder.CommTotQty = dblQty1;
                mobjSpreadOrder.TotQty = Convert.ToInt32(dblQty1);
                mobjSpreadOrder.DiscQty = 0;
                mobjSpreadOrder.MFFlg = "0";
                mobjSpreadOrder.MinFillQty = 0;
                mobjSpreadOrder.TrgPrice = 0;
                mobjSpreadOrder.GoodTillDays = 0;
                mobjSpreadOrder.GoodTillDt = string.Empty;
                if (chkAON.Checked)
                {
                    mobjSpreadOrder.AONFlg = "1";
                }
                else
                {
                    mobjSpreadOrder.AONFlg = "0";
                }
                // DAY sets the day flag; every other term is sent as IOC.
                if (cboOrdTerm.Text == "DAY")
                {
                    mobjSpreadOrder.IOCFlg = "0";
                    mobjSpreadOrder.DayFlg = "1";
                }
                else
                {
                    mobjSpreadOrder.IOCFlg = "1";
                    mobjSpreadOrder.DayFlg = "0";
                }
                mobjSpreadOrder.GTCFlg = "0";
                mobjSpreadOrder.StopLossFlg = "0";
                mobjSpreadOrder.MITFlg = "0";
                // A blank remark is sent as ";" so the field is never empty.
                if (txtRemark.Text.Trim() != "")
                {
                    mobjSpreadOrder.Remarks = txtRemark.Text;
                }
                else
                {
                    mobjSpreadOrder.Remarks = ";";
                }
                // The session text set by UpdateMarketStatus becomes the session type: Open is
                // 'N', PostClose is 'P', and anything else is '0'.
                switch (lblSession.Text)
                {
                    case "Open":
                        mobjSpreadOrder.OrdSessType = 'N'; break;
                    case "PostClose":
                        mobjSpreadOrder.OrdSessType = 'P'; break;
                    default:
                        mobjSpreadOrder.OrdSessType = '0'; break;
                }

                mobjSpreadOrder.ParticipantType = "S";
                mobjSpreadOrder.ParticipantCode = "0";
                mobjSpreadOrder.GiveUpFlg = "P";
                mobjSpreadOrder.QtyFillToday = 0;
                mobjSpreadOrder.Product = cboProduct.Text;
                string stri;
                // An unknown product leaves stri null, and Convert.ToChar then throws
                // ArgumentNullException. A mapped value that is not exactly one character throws
                // FormatException.
                clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out stri);
                mobjSpreadOrder.ProdID = Convert.ToChar(stri);
            }
            catch
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// Serializes mobjSpreadOrder with the given transcode and passes the bytes to the MDI
        /// form. No checks run here, so the order holds whatever SetSpreadOrdValues left in it.
        /// </summary>
        private void SendOrder(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] byteRet;
            byteRet = mobjSpreadOrder.SetSpreadOrderReqData(intTranscode);
            clsMain.gobjFrmMdi.SendDataToOrs(byteRet);
        }
        /// <summary>
        /// With Retain checked, CLI and FI clients go into separate field pairs, and the type is
        /// kept only for these two. Unchecked, only the pair for the current type is cleared and
        /// gsRetainCliType is left as it is. Other types change nothing.
        /// </summary>
        private void SaveRetainClient()
        {
            if (chkRetain.Checked)
            {
                if (cboProCli.Text == "CLI")
                {
                    gsRetainCLient = txtClientId.Text;
                    gsRetainCust = txtCustID.Text;
                    gsRetainCliType = cboProCli.Text;
                }
                if (cboProCli.Text == "FI")
                {
                    gsRetainFICLient = txtClientId.Text;
                    gsRetainFICust = txtCustID.Text;
                    gsRetainCliType = cboProCli.Text;
                }
            }
            else
            {
                switch (cboProCli.Text)
                {
                    case "CLI":
                        gsRetainCLient = string.Empty;
                        gsRetainCust = string.Empty;
                        break;
                    case "FI":
                        gsRetainFICLient = string.Empty;
                        gsRetainFICust = string.Empty;
                        break;
                }
            }
        }
        #endregion

        #region Public function
        public void UnloadForm()
        {
            try
            {
                // Retained values are saved only for a new order, meaning the OI box is empty or
                // "0".
                if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                {
					// If the pending order form exists, saving needs both modify flags to be
					// false; otherwise it needs the Buy button not to be in Modify mode.
					if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
					{
						if (!clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
						{
							this.SaveRetainClient();
						}
					}
                    else if (btnBuy.Text != "Modify")
                    {
                        this.SaveRetainClient();
                    }
                }
                // Button states on the pending forms are then set to match this form's Enabled
                // value.
                UnSubscribeEvents();
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible)
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(this.Enabled);
                }
                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingTrades.Visible)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdCanBtn = this.Enabled;
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdModBtn = this.Enabled;
                    }
                }
                IsBulkOrderEntry = false;

                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;
                }
                // The MDI form is told to unload the "SS" entry and release this instance. An
                // exception at any step is logged and not rethrown, so the steps after it do not
                // run.
                clsMain.gobjFrmMdi.ShowOrderEntry("SS", "", "", frmMDI.EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.UNDEFINED);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation
                    (clsConstantsEnums.EnumLogFOR.BOTH, "frmSpreadOrderEntry-btnCancel", "Exception", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }
        /// <summary>
        /// Fetches the NSE market status for the RL book in the given segment. InitialValidation
        /// reads the resulting label to choose the session type.
        /// </summary>
        public void UpdateMarketStatus(string segment)
        {
            string bookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr("RL");
            lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus("NSE", segment, bookType);
        }
        #endregion
        #region frm Events
        /// <summary>
        /// Returns gbQtyPriceFreezeValidtnDrv. It is true when the instrument is neither an option
        /// nor a future in the collections, or when no matching security is found. It is false when
        /// the security exists, whether or not the freeze warning is shown. After an exception the
        /// value reached so far is returned.
        /// </summary>
        private bool FreezeValidation(string securityID,string Inst,long qty,string price,string ExchId,double strikeprice,string Expdate,string OptType)
		{
			try
			{
                clsVariables.gbQtyFreezeValidatn = false;
				string sem_smst_security_id = string.Empty;
				string sem_exchg_token = string.Empty;
				string str_InstrumentName = string.Empty;
				string strOptionType = string.Empty;
				string ExpiryDt = string.Empty;
				double strikePrice = 0,FrezQty = 0;

                clsVariables.gbQtyPriceFreezeValidtnDrv = false;
                sem_smst_security_id = securityID;
				// Despite its name, this variable carries the option type and fills the
				// OPTION_TYPE condition.
				str_InstrumentName = OptType;
                DateTime dateconv;
                DateTime.TryParse(Expdate, out dateconv);
                // ExpiryDt is always a dd/MM/yyyy string. An unparsable date formats
                // DateTime.MinValue, so the non-empty checks below still pass.
                ExpiryDt = dateconv.Day.ToString("00") + "/" + dateconv.Month.ToString("00") + '/' + dateconv.Year.ToString("0000");						
				strikePrice = strikeprice;
                sem_exchg_token=ExchId;
				string strSQLQueryControl = string.Empty;
				// The option branch also needs a non-zero strike and an option type. Futures are
				// matched on symbol, expiry and exchange only.
				if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Inst.Trim()] && sem_smst_security_id != "" && ExpiryDt != "" && str_InstrumentName != "" && strikePrice != 0)
				{
                    strSQLQueryControl = "Select sem_smst_security_id from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSqlLiteral(Inst) + 
                        "'  and SYMBOL= '" + EscapeSqlLiteral(sem_smst_security_id) + "' and  EXPIRY_DATE = '" + ExpiryDt + 
                        "' and STRIKE_PRICE = " + strikePrice + " and OPTION_TYPE ='" + EscapeSqlLiteral(str_InstrumentName) + 
                        "' and SEM_EXM_EXCH_ID = '" + EscapeSqlLiteral(sem_exchg_token) + "'";
					System.Data.DataTable dtSQLQuery = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQueryControl);
					if(dtSQLQuery.Rows.Count > 0)
					{
						string strToken=dtSQLQuery.Rows[0]["sem_smst_security_id"].ToString();
					}
					else
					{
                        clsVariables.gbQtyPriceFreezeValidtnDrv = true;
						return true;
					}
				}
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[Inst.Trim()] && sem_smst_security_id != "" && ExpiryDt != "")
				{
                    strSQLQueryControl = "Select sem_smst_security_id  from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSqlLiteral(Inst) + 
                        "' and SYMBOL= '" + EscapeSqlLiteral(sem_smst_security_id) + "' and EXPIRY_DATE = '" + ExpiryDt + 
                        "' and SEM_EXM_EXCH_ID = '" + EscapeSqlLiteral(sem_exchg_token) + "'";
					System.Data.DataTable dtSQLQuery = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQueryControl);
					if(dtSQLQuery.Rows.Count > 0)
					{
						string strToken=dtSQLQuery.Rows[0]["sem_smst_security_id"].ToString();
					}
					else
					{
                        clsVariables.gbQtyPriceFreezeValidtnDrv = true;
						return true;
					}
				}
                else
                {
                    clsVariables.gbQtyPriceFreezeValidtnDrv = true;
                    return true;
                }

                // The freeze quantity query ignores strike and option type and takes the first
                // row. EQUITY or no row leaves FrezQty at 0.
                if (Inst != "EQUITY" && sem_smst_security_id != "")
                {
                    string strfreezQty = "Select NSE_FREEZE_QUANTITY from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSqlLiteral(Inst) +
                       "' and SYMBOL= '" + EscapeSqlLiteral(sem_smst_security_id) + "' and EXPIRY_DATE = '" + ExpiryDt +
                       "' and SEM_EXM_EXCH_ID = '" + EscapeSqlLiteral(sem_exchg_token) + "'";
                    System.Data.DataTable dtfreezQty = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strfreezQty);
                    if (dtfreezQty.Rows.Count > 0)
                    {
                        FrezQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtfreezQty.Rows[0]["NSE_FREEZE_QUANTITY"].ToString());
                    }
                }

				// Only quantities strictly above the freeze quantity warn: with a freeze quantity
				// of 1800, 1800 passes and 1801 warns. With FrezQty 0, any positive quantity
				// warns.
				if (qty > FrezQty)
				{
					string strMessage=string.Empty;
					strMessage = " Qty Freeze may occur. Freeze Qty is "+FrezQty.ToString()+". "+Environment.NewLine+" Do you want to continue?";
                    // The warning dialog is opened here; the user's answer does not change what
                    // this method returns.
                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.SPREAD_ORDER, true, strMessage);
				}

			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation
					(clsConstantsEnums.EnumLogFOR.BOTH, "frmSpreadOrderEntry-FreezeValidation", "Exception", ex, string.Empty,
					clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty,
					clsConstantsEnums.EnumRequestType.GENERAL);
			}
            return clsVariables.gbQtyPriceFreezeValidtnDrv;
		}

        /// <summary>
        /// Copies leg 2's symbol into leg 1 so the same-symbol rule holds. Clearing it also clears
        /// both expiry dates, and an edit disables Hold and makes Buy the Enter-key button.
        /// </summary>
        private void txtSecId1_TextChanged(object sender, EventArgs e)
        {
            this.txtSecId.Text = txtSecId1.Text;
            if (txtSecId1.Text == string.Empty)
            {
                txtExpDt.Text = string.Empty;
                txtExpDt1.Text = string.Empty;
            }

            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                AcceptButton = btnBuy;
            }
        }
        #endregion

        /// <summary>
        /// Registers this form as the application's active form each time it gains focus.
        /// </summary>
        private void frmSpreadOrderEntry_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        /// <summary>
        /// Focuses the quantity box and then activates the form. Activation raises Activated when
        /// the form was not already active, which updates ActiveForm.
        /// </summary>
        public void SetFocusOnQty()
        {
            this.txtQty.Focus();
            this.Activate();
        }
    }
}
