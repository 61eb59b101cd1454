/*
 * Builds fixed-width order messages for a form that enters two orders at once. FillFirstLeg locks
 * both legs' input controls, gathers the first leg's values from the unsuffixed controls, derives
 * flags, price, settlor and a basket number and type, then hands them to FillStructEquLeg1 or
 * FillStructDrvLeg1 depending on the instrument. FillStructDrvLeg2 writes a derivative second leg
 * into the shared Dual_OE_STRUCT.DrvRequest, reading the second leg's exchange and
 * disclosed-quantity boxes (suffix 1) and a book-type mapping from the masters database.
 * FillFirstLeg stores the basket number and type in the _BasketOrderNumber and _BasketType fields,
 * while FillStructDrvLeg2 takes a basket number and type as arguments. Both methods log any
 * failure and rethrow it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Form for Simultaneous Order Entry, allowing entry of two orders at once
    /// </summary>
    public partial class frmSimultaneousOrderEntry : Form
    {
        /// <summary>
        /// Fills the interactive structure for the second leg (drv product)
        /// </summary>
        private void FillStructDrvLeg2(double orderNo, string exchange, string userId, EnumInternalTranscode transcode,
            string userType, string securityId, string marketType, string entityId, string clientID, string proCli,
            string cbrokerId, string orderType, string buySell, long discQty, long totalQty, long minFillQty,
            int marketFlag, double priceVal, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag,
            int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, EnumInternalTranscode transcode_28,
            long goodTillDays, string participantType, string openCloseFlag, string coverUncoverFlag, int mitFlag,
            string productId, string ordOrigin, double _BasketOrderNumber, string _BasketType, int settlementType)
        {
            // Every field is written in place into the shared Dual_OE_STRUCT.DrvRequest, and
            // nothing is reset first. String fields are padded with PadRight and stored as char
            // arrays, so a securityId of "ABC" becomes "ABC" followed by nine spaces. PadRight
            // never truncates, so a longer value keeps its full length.
            try
            {
                string strQuery;
                DataTable dtMktType;

                // The account code looked up for the client is used only when proCli is neither
                // PRO nor OWN.
                string Acccode = clsBALCommon.gobjclsValidation.GetAccCode(clientID);

                Dual_OE_STRUCT.DrvRequest.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                // The message length is the marshaled size of the whole dual structure, not just
                // the DrvRequest part.
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(Dual_OE_STRUCT);
                // A fresh sequence number is kept in _Leg2SequenceNo and also written to the
                // header after a string round trip through ConvertToInt.
                _Leg2SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg2SequenceNo.ToString());
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(transcode);
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // The user type comes from the login object, not from the userType argument, which
                // is used later for SourceFlag.
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.IntReqHeader.Segment = "D".ToCharArray();

                // PRO and OWN orders use the settlor as the account code; every other value uses
                // the code looked up for the client.
                if (proCli == "PRO" || proCli == "OWN")
                    Dual_OE_STRUCT.DrvRequest.Acccode = settler.PadRight(12).ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.Acccode = Acccode.PadRight(12).ToCharArray();

                Dual_OE_STRUCT.DrvRequest.AONFlag = aonFlag.ToString().ToCharArray();
                Dual_OE_STRUCT.DrvRequest.SecurityId = securityId.PadRight(12).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.BookType = marketType.PadRight(2).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.BuyOrSell = buySell.PadRight(1).ToCharArray();

                // The test reads back the book type just stored from marketType. Only book type
                // "NT" keeps the broker code; any other type gets seven blanks.
                if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.BookType) != "NT")
                    Dual_OE_STRUCT.DrvRequest.CBrokerCode = "".PadRight(7).ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.CBrokerCode = cbrokerId.PadRight(7).ToCharArray();

                Dual_OE_STRUCT.DrvRequest.ClientId = clientID.PadRight(12).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.DayFlag = dayFlag.ToString().ToCharArray();

                // For a BSE second leg with a zero discQty, the disclosed quantity is parsed from
                // txtDQQty1. int.TryParse writes 0 when parsing fails or the value exceeds int
                // range, so 3000000000 yields 0.
                if (cboExchange1.Text == "BSE")
                {
                    if (discQty == 0)
                        int.TryParse(txtDQQty1.Text, out Dual_OE_STRUCT.DrvRequest.DiscQty);
                    else
                        int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);
                }
                else
                {
                    if (discQty == 0)
                        Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
                    else
                        int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);
                }

                // The remaining disclosed quantity starts out equal to the disclosed quantity. It
                // is cleared again below for AON orders.
                Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = Dual_OE_STRUCT.DrvRequest.DiscQty;

                // DQFlag follows the discQty argument, not the stored DiscQty. A BSE leg whose
                // quantity came from txtDQQty1 therefore still gets "0".
                if (discQty == 0)
                    Dual_OE_STRUCT.DrvRequest.DQFlag = "0".ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.DQFlag = "1".ToCharArray();

                Dual_OE_STRUCT.DrvRequest.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();

                // When goodTillDate is "1", GoodTillDate is not written at all and keeps whatever
                // the shared structure already held.
                if (goodTillDate != "1")
                    Dual_OE_STRUCT.DrvRequest.GoodTillDate = goodTillDate.ToString().PadRight(10).ToCharArray();

                // short.TryParse stores 0 when goodTillDays exceeds 32767.
                short.TryParse(goodTillDays.ToString(), out Dual_OE_STRUCT.DrvRequest.GoodTillDays);
                Dual_OE_STRUCT.DrvRequest.GTCFlag = gtcFlag.ToString().ToCharArray();
                Dual_OE_STRUCT.DrvRequest.IOCFlag = iocFlag.ToString().ToCharArray();

                // Single quotes are doubled so a quote in the inputs cannot end the SQL literal.
                // The lookup uses the second-leg exchange box, as does the BSE test above.
                strQuery = " select BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + marketType.Replace("'", "''") +
                           "' And BTM_EMM_EXM_EXCH_ID ='" + cboExchange1.Text.Replace("'", "''") + "'";
                // The query maps the book type and second-leg exchange to the market type stored
                // below.
                dtMktType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);

                // Without a mapping row the method throws, so the caller does not send the partly
                // filled structure.
                if (dtMktType.Rows.Count == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No record for selected exchange, Contact System Admin",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    throw new InvalidOperationException("No book type record for selected exchange");
                }

                // The lower-case column name still finds BTM_EMM_MKT_TYPE, because DataRow column
                // lookup falls back to a case-insensitive match. The value is padded to five
                // characters.
                Dual_OE_STRUCT.DrvRequest.MarketType = dtMktType.Rows[0]["btm_emm_mkt_type"].ToString().PadRight(5).ToCharArray();

                // A zero minimum fill sets MFFlag "0"; any other value sets "1" and copies the
                // quantity, or 0 if it exceeds int range.
                if (minFillQty == 0)
                {
                    Dual_OE_STRUCT.DrvRequest.MFFlag = "0".ToCharArray();
                    Dual_OE_STRUCT.DrvRequest.MinFillQty = 0;
                }
                else
                {
                    Dual_OE_STRUCT.DrvRequest.MFFlag = "1".ToCharArray();
                    int.TryParse(minFillQty.ToString(), out Dual_OE_STRUCT.DrvRequest.MinFillQty);
                }

                Dual_OE_STRUCT.DrvRequest.MKTFlag = marketFlag.ToString().ToCharArray();
                Dual_OE_STRUCT.DrvRequest.OrderNum = orderNo;
                // Participant code "0" and participant type "S" are written as fixed values.
                Dual_OE_STRUCT.DrvRequest.ParticipantCode = "0".PadRight(12).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.Price = priceVal;
                Dual_OE_STRUCT.DrvRequest.ProCLi = proCli.PadRight(1).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.QtyFilledToday = 0;
                Dual_OE_STRUCT.DrvRequest.Remarks = remarks.PadRight(24).ToCharArray();
                // SerialNum is always 1 and QtyFilledToday always 0 for this new order.
                Dual_OE_STRUCT.DrvRequest.SerialNum = 1;
                Dual_OE_STRUCT.DrvRequest.Settlor = settler.PadRight(12).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.ParticipantType = "S".PadRight(1).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.OpenCloseFlg = openCloseFlag.ToCharArray();
                Dual_OE_STRUCT.DrvRequest.CoverUncoverFlg = coverUncoverFlag.ToCharArray();

                // Both flags come from marketType: "SL" gives StopLossFlag "1", "MT" gives MITFlag
                // "1", and anything else sets both to "0". For example, "RL" from FillFirstLeg
                // gives "0" for both.
                if (marketType == "SL")
                    Dual_OE_STRUCT.DrvRequest.StopLossFlag = "1".ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.StopLossFlag = "0".ToCharArray();

                if (marketType == "MT")
                    Dual_OE_STRUCT.DrvRequest.MITFlag = "1".ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.MITFlag = "0".ToCharArray();

                // The exchange transaction code is always the derivative new-order-limit code,
                // whatever transcode was passed.
                Dual_OE_STRUCT.DrvRequest.ExchTcode = Convert.ToInt16(EnumInternalTranscode.ET_DRV_NEW_ORDER_LIMIT);
                // Total and remaining quantity both start at totalQty, or at 0 if it exceeds int
                // range.
                int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQty);
                int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQtyRemaining);

                // This must run after TotalQty is set. With AON "1" and totalQty 500, MinFillQty
                // becomes 500 and disclosed quantities are cleared, overriding the values set
                // above; MFFlag and DQFlag are left as they were.
                if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.AONFlag) == "1")
                {
                    Dual_OE_STRUCT.DrvRequest.MinFillQty = Dual_OE_STRUCT.DrvRequest.TotalQty;
                    Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
                    Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = 0;
                }

                if (triggerPrice == 0)
                    Dual_OE_STRUCT.DrvRequest.TriggerPrice = 0.0;
                else
                    Dual_OE_STRUCT.DrvRequest.TriggerPrice = triggerPrice;

                // SourceFlag takes the userType argument; the give-up, buy-back, D2C1 and retail
                // flags are fixed letters.
                Dual_OE_STRUCT.DrvRequest.SourceFlag = userType.PadRight(1).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.GiveUpFlag = "P".PadRight(1).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.BuyBackFlag = "N".ToCharArray();
                Dual_OE_STRUCT.DrvRequest.D2C1Flag = "N".ToCharArray();
                Dual_OE_STRUCT.DrvRequest.RetailFIFlag = "L".ToCharArray();
                Dual_OE_STRUCT.DrvRequest.InternalRefID = 0;

                // With InternalRefID set to 0 just above, the else branch runs and HandleInst is
                // "0".
                if (Dual_OE_STRUCT.DrvRequest.InternalRefID > 0)
                    Dual_OE_STRUCT.DrvRequest.HandleInst = _HandInst[1].ToCharArray();
                else
                    Dual_OE_STRUCT.DrvRequest.HandleInst = "0".ToCharArray();

                // The basket type travels in the four-character Reserved field.
                Dual_OE_STRUCT.DrvRequest.BasketOrderNo = _BasketOrderNumber;
                Dual_OE_STRUCT.DrvRequest.Reserved = _BasketType.PadRight(4).ToCharArray();
                Dual_OE_STRUCT.DrvRequest.SecSeriesInd = "N".ToCharArray();
                Dual_OE_STRUCT.DrvRequest.ProductID = productId.ToCharArray();
                Dual_OE_STRUCT.DrvRequest.OrderSessionType = ordOrigin.ToCharArray();
                // The CA client type is looked up from the client id already stored, padding
                // included, in the structure.
                Dual_OE_STRUCT.DrvRequest.CAClientType =
                    (short)clsBALCommon.gobjclsValidation.GetCAClientType(
                        clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.ClientId));
                Dual_OE_STRUCT.DrvRequest.MktProtectPer = 0;
                // A settlementType outside short range is stored as 0.
                short.TryParse(settlementType.ToString(), out Dual_OE_STRUCT.DrvRequest.ClientSettlemenType);

                // Checked last, the IOC box clears DiscQty even after the AON step.
                // DiscQtyRemaining and DQFlag keep their earlier values.
                if (chkBoxIOCFlag.Checked)
                    Dual_OE_STRUCT.DrvRequest.DiscQty = 0;

            }
            catch (Exception ex)
            {
                // Failures are logged, with no message to the user, and passed on so the caller
                // does not send the partly filled structure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ENGINE_INTERFACE, "FillStructDrvLeg2", "", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.OE_OM_REQUEST);
                // Rethrowing keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Fills the first leg of the order
        /// </summary>
        private void FillFirstLeg()
        {
            // Locals start at empty or zero. Some, such as cbrokerId and orderType, are never
            // assigned later and are passed on as empty strings.
            double orderNo = 0.0;
            string exchange = string.Empty;
            string userId = string.Empty;
            string userType = string.Empty;
            string securityId = string.Empty;
            EnumInternalTranscode transcode;
            string marketType = string.Empty;
            string entityId = string.Empty;
            string clientID = string.Empty;
            string proCli = string.Empty;
            string cbrokerId = string.Empty;
            string orderType = string.Empty;
            string buySell = string.Empty;
            long serialNo = 0;
            long discQty = 0;
            long totalQty = 0;
            long minFillQty = 0;
            double priceVal = 0.0;
            string remarks = string.Empty;
            string settler = string.Empty;
            string participantType = string.Empty;
            string openCloseFlag = string.Empty;
            string coverUncoverFlag = string.Empty;
            string participantCode = string.Empty;
            string validity = string.Empty;
            long goodTillDays = 0;
            string goodTillDate = string.Empty;
            int marketFlag = 0;
            int gtcFlag = 0;
            int iocFlag = 0;
            int dayFlag = 0;
            int slFlag = 0;
            int aonFlag = 0;
            double triggerPrice = 0;
            int settlementType = 0;
            string price = "0";
            double protPrice = 0.0;
            string productId = string.Empty;

            try
            {
                // Whichever radio button is checked, both send-to-exchange buttons end up
                // disabled.
                if (rdoSentToExch.Checked)
                {
                    rdoSentToExch1.Enabled = false;
                    rdoSentToExch.Enabled = false;
                }
                else
                {
                    rdoSentToExch.Enabled = false;
                    rdoSentToExch1.Enabled = false;
                }

                // The customer id box stays enabled only for user type 'W'.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    txtCustID.Enabled = false;

                // Both legs' inputs, plus OK and Cancel, are disabled here; neither this method
                // nor its catch block enables them again.
                txtClientId.Enabled = false;
                txtDQQty.Enabled = false;
                txtPrice.Enabled = false;
                txtQty.Enabled = false;
                txtMProt.Enabled = false;
                cboOptType.Enabled = false;
                txtStkPrc.Enabled = false;
                mtxtExpDate.Enabled = false;
                cboInstrument.Enabled = false;
                txtOINo.Enabled = false;
                txtSecId.Enabled = false;
                cboBuySell.Enabled = false;
                cboExchange.Enabled = false;

                txtCustID1.Enabled = false;
                txtClientId1.Enabled = false;
                txtDQQty1.Enabled = false;
                txtPrice1.Enabled = false;
                txtQty1.Enabled = false;
                txtMProt1.Enabled = false;
                cboOptType1.Enabled = false;
                txtStkPrc1.Enabled = false;
                mtxtExpDate1.Enabled = false;
                cboInstrument1.Enabled = false;
                txtOINo1.Enabled = false;
                txtSecId1.Enabled = false;
                cboBuySell1.Enabled = false;
                cboExchange1.Enabled = false;

                btnOk.Enabled = false;
                btnCancel.Enabled = false;

                // The order number is 0 for this new order.
                orderNo = 0;
                exchange = cboExchange.Text;
                userId = clsBALCommon.gobjclsLogin.UserId;
                userType = clsBALCommon.gobjclsLogin.UserType.ToString();
                securityId = txtSecId.Text;
                entityId = clsVariables.gstrEntityID;
                // The client id comes from the first leg's box, like the other first-leg values.
                clientID = txtClientId.Text;

                DataTable dtBSE_InterFaceType;
                // The client type is fetched for every exchange, but only the BSE branch below
                // reads it.
                string strQuery = "Select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + clientID.Replace("'", "''") + "'";
                dtBSE_InterFaceType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);

                // On BSE, a client type of "FI" keeps proCli "FI" and any other row gives "CLI".
                // With no row, proCli stays empty. Other exchanges always use "CLI" with dayFlag
                // 1.
                if (cboExchange.Text == "BSE")
                {
                    dayFlag = 0;
                    if (dtBSE_InterFaceType != null && dtBSE_InterFaceType.Rows.Count > 0)
                    {
                        proCli = dtBSE_InterFaceType.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        if (proCli == "FI")
                            proCli = "FI";
                        else
                            proCli = "CLI";
                    }
                }
                else
                {
                    dayFlag = 1;
                    proCli = "CLI";
                }

                // The first leg is always sent as book type "RL" with DAY validity.
                serialNo = 0;
                coverUncoverFlag = "0";
                participantCode = "0";
                marketType = "RL";
                validity = "DAY";
                buySell = cboBuySell.Text;

                // An empty disclosed-quantity box means zero; it may be replaced further down.
                if (txtDQQty.Text != string.Empty)
                    discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtDQQty.Text);
                else
                    discQty = 0;

                totalQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text);
                minFillQty = 0;

                // Market text (_MKT or _MLT) in the price box becomes price "0"; any other text is
                // used as typed.
                if (txtPrice.Text == _MKT || txtPrice.Text == _MLT)
                    price = "0";
                else
                    price = txtPrice.Text;

                triggerPrice = 0;
                goodTillDate = string.Empty;
                aonFlag = 0;
                iocFlag = 0;
                gtcFlag = 0;
                slFlag = 0;
                // Trigger price, AON, IOC, GTC and stop-loss all start at zero, and remarks is a
                // single semicolon.
                remarks = ";";

                // The equity test and the currency segment lookup ("G") both use the first leg's
                // instrument.
                if (cboInstrument.Text == "EQUITY")
                    transcode = EnumInternalTranscode.ET_EQT_NEW_ORDER_BOOK;
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "G")
                    transcode = EnumInternalTranscode.ET_CURFUT_NEW_ORDER_BOOK;
                else
                    transcode = EnumInternalTranscode.ET_DRV_NEW_ORDER_BOOK;

                goodTillDays = 0;
                participantType = "S";


                // On BSE, both _MKT and _MLT set the market flag. Protection is computed only for
                // equity at _MKT: an empty box gives -1, otherwise the value times 100, so 2.5
                // becomes 250.
                if (cboExchange.Text == "BSE")
                {
                    if (txtPrice.Text == _MKT || txtPrice.Text == _MLT)
                        marketFlag = 1;
                    else
                        marketFlag = 0;

                    if (cboInstrument.Text == "EQUITY" && txtPrice.Text == _MKT)
                    {
                        protPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMProt.Text);
                        protPrice = txtMProt.Text == string.Empty ? -1 : protPrice * 100;
                    }
                    else
                    {
                        protPrice = 0;
                    }
                }
                else
                {
                    // Outside BSE, only _MKT sets the market flag and protection is always 0.
                    if (txtPrice.Text == _MKT)
                        marketFlag = 1;
                    else
                        marketFlag = 0;

                    protPrice = 0;
                }

                // A typed customer id wins; otherwise the settlor comes from the ExchUserDetail
                // entry chosen by exchange, index 4 for BSE and 0 for any other.
                if (txtCustID.Text.Trim() != "")
                    settler = txtCustID.Text;
                else if (cboExchange.Text == "BSE")
                    settler = clsVariables.ExchUserDetail[4].Settlor.ToString();
                else
                    settler = clsVariables.ExchUserDetail[0].Settlor.ToString();

                // NSE gets an empty open/close flag and other exchanges get "C". Only the equity
                // call below receives it; the derivative call passes "O" literally.
                if (exchange == "NSE")
                    openCloseFlag = "";
                else
                    openCloseFlag = "C";

                // Check IOC flag
                if (discQty == 0)
                {
                    // On BSE without IOC, an empty disclosed quantity becomes the full order
                    // quantity: with quantity 100 and the DQ box empty, discQty becomes 100.
                    if (!chkBoxIOCFlag.Checked && exchange == "BSE")
                        discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text);
                }
                else
                {
                    // A nonzero disclosed quantity is read again from the same box, which gives
                    // the same value.
                    discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtDQQty.Text);
                }

                // The indexer throws if the product text has no entry; the catch below logs it and
                // passes it on.
                productId = clsConstantsEnums.ProductValues[cboProduct.Text];
                // This status text is set before the basket number is generated and the leg is
                // filled.
                lblErrMsg.Text = "Waiting For Response...";

                // Generate Basket order number
                _BasketOrderNumber = GetIntRefBasketNum();

                // Determine basket type
                if (cboExchange.Text == cboExchange1.Text && cboInstrument.Text == "EQUITY" && cboInstrument1.Text == "EQUITY")
                    _BasketType = "S"; // Single exchange equity
                else if (cboExchange.Text != cboExchange1.Text && cboInstrument.Text == "EQUITY" && cboInstrument1.Text == "EQUITY")
                    _BasketType = "D"; // Dual exchange equity
                else if (cboExchange.Text == cboExchange1.Text && cboInstrument.Text != "EQUITY" && cboInstrument1.Text != "EQUITY")
                    _BasketType = "T";
                else if ((cboInstrument.Text == "EQUITY" && cboInstrument1.Text != "EQUITY") ||
                         (cboInstrument.Text != "EQUITY" && cboInstrument1.Text == "EQUITY"))
                    _BasketType = "F";

                // If both instruments are non-equity on different exchanges, none of the
                // basket-type branches above matches, and _BasketType keeps its earlier value.
                settlementType = 0;
                // For a market price the string is "0", so priceVal is 0.
                priceVal = clsBALCommon.gobjclsFunction.ConvertToDouble(price);

                // IOC overrides the validity flags: day, GTC and good-till-days become 0 and
                // iocFlag 1, even on non-BSE where dayFlag was 1.
                if (chkBoxIOCFlag.Checked == true)
                {
                    goodTillDays = 0;
                    dayFlag = 0;
                    gtcFlag = 0;
                    iocFlag = 1;
                }

                // Call appropriate message interface function
                if (cboInstrument.Text == "EQUITY")
                {
                    // Equity legs pass the market-protection price, participant code and
                    // open/close flag, and pass the same transcode twice.
                    FillStructEquLeg1(orderNo, exchange, userId, transcode, userType, securityId, marketType, entityId, clientID, proCli,
                        serialNo, cbrokerId, validity, buySell, discQty, totalQty, minFillQty, marketFlag, priceVal, triggerPrice,
                        goodTillDate, aonFlag, iocFlag, gtcFlag, dayFlag, slFlag, remarks, settler, transcode, goodTillDays,
                        participantType, coverUncoverFlag, participantCode, openCloseFlag, _BasketOrderNumber, _BasketType,
                        productId, protPrice, settlementType);
                }
                else
                {
                    // Derivative legs pass literal "O", "U", 0 and "N" where the equity call
                    // passes the computed flags, so coverUncoverFlag and openCloseFlag are not
                    // used on this path.
                    FillStructDrvLeg1(orderNo, exchange, userId, transcode, userType, securityId, marketType, entityId, clientID, proCli,
                        cbrokerId, orderType, buySell, discQty, totalQty, minFillQty, marketFlag, priceVal, triggerPrice, goodTillDate,
                        aonFlag, iocFlag, gtcFlag, dayFlag, slFlag, remarks, settler, transcode, goodTillDays, participantType,
                        "O", "U", 0, productId, "N", _BasketOrderNumber, _BasketType, settlementType);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown, and the controls disabled above stay
                // disabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ENGINE_INTERFACE, "FillFirstLeg", "", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.OE_OM_REQUEST);
                throw;
            }
        }
    }
}
