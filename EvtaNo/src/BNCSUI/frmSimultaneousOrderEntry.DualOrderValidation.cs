/*
 * Builds a two-leg arbitrage order request from the form and sends it as one byte buffer.
 * DualOEValidation resets the shared Dual_OE_STRUCT, has FillFirstLeg and then FillSecondLeg write
 * their legs into it, locks Ok and Cancel, starts tmrSimultaneous, then serialises the struct and
 * hands it to the MDI form for sending. FillSecondLeg reads the second set of leg controls (names
 * ending in 1), works out flags, quantities, basket number and basket type, and passes them to the
 * equity or derivative filler. FillStructEquLeg2 writes fixed-width character fields into the
 * equity request, using the book type master and the current market status. A failure in any step
 * is logged and rethrown up to DualOEValidation, whose catch sends nothing and gives the buttons
 * back.
 */
using System;
using System.Data;
using RaldeVia.MiraVex;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Security.AccessControl;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;



namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : Form
    {
               private void DualOEValidation()
               {
                   // The struct is replaced at the start of every call, so a retry does not reuse
                   // field values that were written into it by an earlier request.
                   Dual_OE_STRUCT = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ARBITRAGE_REQ();
                   byte[] ByteArr;
                   try
                   {
                       // The buffer is new and therefore all zero, sized to the struct's
                       // marshalled size. StructureFactory then builds the struct that both legs
                       // fill in from it.
                       ByteArr = new byte[Marshal.SizeOf(Dual_OE_STRUCT)];
                       Dual_OE_STRUCT = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ARBITRAGE_REQ>.GetStructure(ByteArr);
                       // The order matters: both legs write into the same Dual_OE_STRUCT, and
                       // FillSecondLeg also sets the shared basket number and basket type fields
                       // before the struct is serialised.
                       FillFirstLeg();
                       FillSecondLeg();
                       // The buttons are disabled before sending, so the user cannot submit the
                       // pair a second time while a reply is awaited. The catch below re-enables
                       // them if anything fails.
                       btnOk.Enabled = false;
                       btnCancel.Enabled = false;
                       // The timer is started before the send, so it is already running by the
                       // time SendDataToOrs is reached.
                       tmrSimultaneous.Enabled = true;
                       Dual_OE_STRUCT.Twiddle();


                       // If an earlier step throws inside FillFirstLeg or FillSecondLeg, those
                       // methods pass the failure on, so nothing is sent.
                       ByteArr = clsBALCommon.RawSerialize(Dual_OE_STRUCT);
                       // The whole two-leg struct goes out as one serialised buffer through the
                       // MDI form's connection.
                       clsMain.gobjFrmMdi.SendDataToOrs(ByteArr);

                   }
                   catch (Exception ex)
                   {
                       clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Log_MODULE,
                                                                        "DualOEValidation", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Major, clsConstantsEnums.EnumRespOutputColor.RED,
                                                                            string.Empty, clsConstantsEnums.EnumRequestType.OrderRelated);
                       // Nothing was sent, so no reply will come: Ok and Cancel are given back
                       // and the wait in btnOk_Click is released here.
                       btnOk.Enabled = true;
                       btnCancel.Enabled = true;
                       // Setting this flag is what releases the wait in btnOk_Click. Without it, a
                       // failed build would leave that wait pending.
                       _TcpSimOrderDualValidation = true;
                   }
               }

               /// <summary>
               /// Builds the second leg from the controls whose names end in 1. FillSecondLeg
               /// itself only picks the values; the selected FillStruct method writes them into
               /// Dual_OE_STRUCT. It also sets the form-level _BasketOrderNumber and _BasketType,
               /// which are shared across the request, and shows the waiting message.
               /// </summary>
               private void FillSecondLeg()
               {
                   double price = 0;


                   int validityType = 0;
                   string exchange = string.Empty, userId = string.Empty, userType = string.Empty, securityId = string.Empty, marketType = string.Empty;
                   RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode transcode;
                   string entityId = string.Empty, failClientID = string.Empty, proCli = string.Empty, account = "";
                   long auctionNo;
                   string cbrokerId = string.Empty, product = string.Empty, order_Type = string.Empty, buySell;
                   long discQty, Quantity, minFillQty;
                   int dayFlag, marketFlag;
                   int slFlag, aonFlag, gtcFlag, iocFlag;
                   double triggerPrice = 0;
                   string priceVal = "0";
                   double orderPrice = 0;
                   string goodTillDate, orderSessionType,
                       token, userTypeorLogInfoType, securityName;
                   string bseNoticeNum;
                   string bseDelFlag = "";
                   double marketProt1;
                   string PartCode;
                   long goodTillDays = 0;
                   string Clienttype;
                   try
                   {
                       price = 0;
                       exchange = cboExchange1.Text;
                       userId = clsBALCommon.gobjclsLogin.UserId;
                       userType = clsBALCommon.gobjclsLogin.UserType.ToString();
                       securityId = txtSecId1.Text;
                       entityId = clsVariables.gstrEntityID;
                       failClientID = txtClientId1.Text;
                       DataTable dtMain;
                       // Single quotes in the client id are doubled before the id is put into the
                       // query text. The same row is used both for Clienttype and for the BSE
                       // proCli value below.
                       string strSql = "Select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + failClientID.Replace("'", "''") + "'";
                       dtMain = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSql);
                       if (dtMain != null && dtMain.Rows.Count > 0)
                           Clienttype = dtMain.Rows[0]["CM_CLIENT_TYPE"].ToString();
                       // On BSE the value is "FI" only when the client type is FI, and "CLI" for
                       // every other type. If no client row is found, proCli stays empty. Any
                       // other exchange always gets "CLI".
                       if (cboExchange1.Text == "BSE")
                       {
                           dayFlag = 0;
                           if (dtMain != null && dtMain.Rows.Count > 0)
                           {
                               proCli = dtMain.Rows[0]["CM_CLIENT_TYPE"].ToString();

                               if (proCli == "FI")
                                   proCli = "FI";
                               else
                                   proCli = "CLI";
                           }
                       }
                       else
                       {
                           // dayFlag is 1 only for exchanges other than BSE, and even then it is
                           // cleared again further down when the IOC box is ticked.
                           dayFlag = 1;
                           proCli = "CLI";
                       }

                       auctionNo = 0;
                       cbrokerId = "0";
                       bseDelFlag = "0";
                       userTypeorLogInfoType = "RL";
                       orderSessionType = "DAY";
                       buySell = cboBuySell1.Text;
                       // An empty disclosed-quantity box counts as 0. That 0 can later be replaced
                       // by the full quantity on BSE.
                       if (txtDQQty1.Text != string.Empty)
                           discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtDQQty1.Text);
                       else
                           discQty = 0;
                       Quantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtQty1.Text);
                       minFillQty = 0;
                       // Either market price marker turns the price into "0", so orderPrice is 0
                       // for market orders. For example, a price box holding _MKT sends a price of
                       // 0 with marketFlag set.
                       if (txtPrice1.Text == _MKT || txtPrice1.Text == _MLT)
                           priceVal = "0";
                       else
                           priceVal = txtPrice1.Text;
                       triggerPrice = 0;
                       goodTillDate = "";
                       slFlag = 0;
                       aonFlag = 0;
                       gtcFlag = 0;
                       iocFlag = 0;
                       // The transcode follows the instrument. EQUITY gets NEWORDER; a segment
                       // code of "G" from GetSegment (looked up by the upper-cased instrument)
                       // gets the swap request; every other instrument gets DER_NEW_REQUEST.
                       if (cboInstrument1.Text == "EQUITY")
                           transcode = clsConstantsEnums.EnumInternalTranscode.NEWORDER;
                       else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument1.Text.ToUpper()] == "G")
                           transcode = clsConstantsEnums.EnumInternalTranscode.SWP_Order_Cove_New_Request;
                       else
                           transcode = clsConstantsEnums.EnumInternalTranscode.DER_NEW_REQUEST;
                       goodTillDays = 0;
                       token = ";";
                       securityName = "S";

                       // On BSE both _MKT and _MLT set marketFlag to 1. On other exchanges only
                       // _MKT does.
                       if (cboExchange1.Text == "BSE")
                       {
                           if (txtPrice1.Text == _MKT || txtPrice1.Text == _MLT)
                           {
                               marketFlag = 1;
                           }
                           else
                           {
                               marketFlag = 0;
                           }

                           // Only Equity
                           if (cboInstrument1.Text == "EQUITY" && txtPrice1.Text == _MKT)
                           {
                               // The protection box is scaled by 100, for example 1.5 becomes 150.
                               // An empty box sends -1 instead. This applies only to a BSE equity
                               // order at _MKT; every other case sends 0.
                               marketProt1 = clsBALCommon.gobjclsFunction.ConvertToDouble(txtMProt1.Text);
                               marketProt1 = txtMProt1.Text == string.Empty ? -1 : (marketProt1) * 100;
                           }
                           else
                           {
                               marketProt1 = 0;
                           }
                       }
                       else
                       {
                           if (txtPrice1.Text == _MKT)
                           {
                               marketFlag = 1;
                           }
                           else
                           {
                               marketFlag = 0;
                           }
                           marketProt1 = 0;
                       }

                       // A non-blank customer id box wins. Otherwise the settlor comes from
                       // ExchUserDetail, using entry 4 for BSE and entry 0 for any other exchange.
                       if (txtCustID1.Text.Trim() != "")
                       {
                           PartCode = txtCustID1.Text;
                       }

                       else if (cboExchange1.Text == "BSE")
                       {
                           PartCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                       }
                       else
                       {
                           PartCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                       }

                       // bseNoticeNum is blank only for NSE. Every other exchange, including BSE,
                       // gets "C".
                       if (exchange == "NSE")
                       {
                           bseNoticeNum = "";
                       }
                       else
                       {
                           bseNoticeNum = "C";
                       }

                       // On BSE with no disclosed quantity and IOC not ticked, the disclosed
                       // quantity becomes the full quantity. For example, quantity 500 and an
                       // empty DQ box gives discQty 500. A non-zero value is simply re-read from
                       // the same text box.
                       if (discQty == 0)
                       {
                           if (chkBoxIOCFlag.Checked == false)
                           {
                               if (exchange == "BSE")
                               {
                                   discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtQty1.Text);
                               }
                           }
                       }
                       else
                           discQty = clsBALCommon.gobjclsFunction.ConvertToLong(txtDQQty1.Text);
                       // The product code is looked up by the product combo's visible text.
                       product = RaldeVia.MiraVex.clsConstantsEnums.ProductValues[cboProduct1.Text];

                       lblErrMsg.Text = "Waiting For Response...";


                       // A new basket number is taken for this request and written into the leg as
                       // BasketOrderNo.
                       _BasketOrderNumber = GetIntRefBasketNum();
                       // The basket type compares both legs. Same exchange with both legs EQUITY
                       // gives "S"; different exchanges with both EQUITY gives "D"; same exchange
                       // with neither EQUITY gives "T"; one EQUITY and one not gives "F". Two
                       // non-equity legs on different exchanges match no branch, so _BasketType
                       // keeps its earlier value.
                       if (cboExchange.Text == cboExchange1.Text && cboInstrument.Text == "EQUITY" && cboInstrument1.Text == "EQUITY")
                           _BasketType = "S";
                       else if (cboExchange.Text != cboExchange1.Text && cboInstrument.Text == "EQUITY" && cboInstrument1.Text == "EQUITY")
                           _BasketType = "D";
                       else if (cboExchange.Text == cboExchange1.Text && cboInstrument.Text != "EQUITY" && cboInstrument1.Text != "EQUITY")
                           _BasketType = "T";
                       else if ((cboInstrument.Text == "EQUITY" && cboInstrument1.Text != "EQUITY") || (cboInstrument.Text != "EQUITY" && cboInstrument1.Text == "EQUITY"))
                           _BasketType = "F";


                       validityType = 0;
                       orderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(priceVal);
                       // Ticking IOC overrides the validity fields: day and GTC flags are cleared,
                       // IOC is set, and goodTillDays is 0.
                       if (chkBoxIOCFlag.Checked == true)
                       {
                           goodTillDays = 0;
                           dayFlag = 0;
                           gtcFlag = 0;
                           iocFlag = 1;
                       }
                       // Arguments are passed by position. The equity filler therefore receives
                       // "RL" as its marketType, ";" as remarks, account as cbrokerId, and
                       // validityType as settlementType.
                       if (cboInstrument1.Text == "EQUITY")
                       {
                           FillStructEquLeg2(price, exchange, userId, transcode, userType, securityId, userTypeorLogInfoType, entityId, failClientID, proCli,
                               auctionNo, account, orderSessionType, buySell, discQty, Quantity, minFillQty,
                               marketFlag, orderPrice, triggerPrice, goodTillDate, aonFlag, iocFlag, gtcFlag,
                               dayFlag, slFlag, token, PartCode, transcode, goodTillDays, securityName,
                               cbrokerId, bseDelFlag, bseNoticeNum, _BasketOrderNumber, _BasketType, product, marketProt1, validityType);
                       }
                       else
                       {
                           // The derivative leg is built by FillStructDrvLeg2 with its own
                           // argument list, including the fixed values "O", "U", 0 and "N".
                           FillStructDrvLeg2(price, exchange, userId, transcode, userType, securityId, userTypeorLogInfoType, entityId, failClientID, proCli,
                                    account, order_Type, buySell, discQty, Quantity, minFillQty,
                                    marketFlag, orderPrice, triggerPrice, goodTillDate, aonFlag, iocFlag, gtcFlag,
                                    dayFlag, slFlag, token, PartCode, transcode, goodTillDays, securityName,
                                    "O", "U", 0, product, "N", _BasketOrderNumber, _BasketType, validityType);
                       }


                   }
                   catch (Exception ex)
                   {
                       clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Log_MODULE,
                                                                        "FillSecondLeg", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Major, clsConstantsEnums.EnumRespOutputColor.RED,
                                                                            string.Empty, clsConstantsEnums.EnumRequestType.OrderRelated);
                       // Rethrowing lets DualOEValidation's catch restore the buttons and release
                       // the wait, so a half-built leg is never sent.
                       throw;
                   }
               }

               /// <summary>
               /// Writes the equity fields of the second leg into Dual_OE_STRUCT.EquRequest. Text
               /// values are padded with PadRight to their field width before being turned into
               /// char arrays. PadRight only lengthens a string, so a longer value keeps all of its
               /// characters. Any exception is logged and rethrown.
               /// </summary>
               private void FillStructEquLeg2(double orderNo, String exchange, String userId, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode transcode, String userType,
                   String securityId, String marketType, String entityId, String clientID, String proCli,
                   long auctionNo, String cbrokerId, String order_Type, String buySell,
                   long discQty, long totalQty, long minFillQty,
                   int marketFlag, double priceVal, double triggerPrice, String goodTillDate,
                   int aonFlag, int iocFlag, int gtcFlag,
                   int dayFlag, int slFlag, String remarks, String settler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode transcode_29,
                   long goodTillDays, String participantType,
                   String bseNoticeNum, String bseDelFlag, string ORD_CARRY_FORWARD_FLG
                   , double _BasketOrderNumber, string _BasketType, string productId, double marketProt1, int settlementType)
               {
                   try
                   {
                       string strSql;
                       DataTable dt;
                       string MktStatus;
                       // The account code is looked up for the client. Since FillSecondLeg only
                       // passes "FI", "CLI" or an empty proCli, Acccode is taken from this account
                       // and not from settler.
                       string account = clsBALCommon.gobjclsValidation.GetAccCode(clientID);
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                       // MsgLength is the marshalled size of the equity request alone, not of the
                       // whole arbitrage struct.
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(Dual_OE_STRUCT.EquRequest);
                       // A new sequence number is fetched for this leg. It is kept in
                       // _Leg2SequenceNo and also written into the header.
                       _Leg2SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg2SequenceNo.ToString());
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(transcode);
                       // LoginID is converted with Convert.ToInt32, so a non-numeric login id
                       // throws here and stops the request.
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.OpenCloseFlg = "0".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.GiveUpFlag = "0".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.MITFlag = "0".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.CoverUncoverFlg = "0".PadRight(1).ToCharArray();
                       //Account
                       if (proCli == "PRO" || proCli == "OWN")
                           Dual_OE_STRUCT.EquRequest.Acccode = settler.PadRight(12).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.Acccode = account.PadRight(12).ToCharArray();

                       Dual_OE_STRUCT.EquRequest.AONFlag = aonFlag.ToString().PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.SecurityId = securityId.PadRight(12).ToCharArray();
                       // Called from FillSecondLeg, marketType is "RL". That value becomes the
                       // book type, which means CBrokerCode is left blank and StopLossFlag ends up
                       // as "0".
                       Dual_OE_STRUCT.EquRequest.BookType = marketType.PadRight(2).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.BuyOrSell = buySell.PadRight(1).ToCharArray();

                       if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.EquRequest.BookType) != "NT")
                           Dual_OE_STRUCT.EquRequest.CBrokerCode = "".PadRight(7).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.CBrokerCode = cbrokerId.PadRight(7).ToCharArray();

                       // If the client id turns out blank, "Dealer" is stored in its place. The CA
                       // client type lookup further down then uses that stored value.
                       Dual_OE_STRUCT.EquRequest.ClientId = clientID.PadRight(12).ToCharArray();
                       if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.EquRequest.ClientId) == "")
                           Dual_OE_STRUCT.EquRequest.ClientId = "Dealer".PadRight(12).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.DayFlag = dayFlag.ToString().PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                       // The value "1" leaves GoodTillDate as it already was in the struct.
                       // FillSecondLeg passes "", which is written as ten spaces.
                       if (goodTillDate != "1")
                           Dual_OE_STRUCT.EquRequest.GoodTillDate = goodTillDate.PadRight(10).ToCharArray();
                       // TryParse writes 0 when the value does not fit in a short. For example,
                       // 40000 days would be sent as 0.
                       Int16.TryParse(goodTillDays.ToString(), out Dual_OE_STRUCT.EquRequest.GoodTillDays);
                       Dual_OE_STRUCT.EquRequest.GTCFlag = gtcFlag.ToString().PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.IOCFlag = iocFlag.ToString().PadRight(1).ToCharArray();

                       // The book type is looked up against this leg's exchange argument.
                       strSql = " select BTM_EMM_MKT_TYPE from equity_BOOK_TYPE_MASTER" +
                               " where BTM_BOOK_TYPE = '" + marketType.Replace("'", "''") + "' And BTM_EMM_EXM_EXCH_ID ='" + exchange.Replace("'", "''") + "'";

                       dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSql);
                       // Throwing here skips every field after this and stops DualOEValidation
                       // from serialising and sending the request.
                       if (dt.Rows.Count == 0)
                       {
                           clsBALCommon.gobjclsFunction.MessageBoxShow("No record for selected exchange, Contact System Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                           throw new InvalidOperationException("No book type record for selected exchange");
                       }

                       // The first matching row supplies the market type, which is also the key
                       // for the market status lookup that follows.
                       Dual_OE_STRUCT.EquRequest.MarketType = dt.Rows[0]["btm_emm_mkt_type"].ToString().PadRight(5).ToCharArray();

                       // The market status decides the disclosed quantity, BuyBackFlag, and the
                       // session-type chain further down.
                       MktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(exchange, "E", clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.EquRequest.MarketType));

                       // In PreOpen, BSE discloses the full quantity and NSE discloses 0. Any
                       // other exchange leaves DiscQty as it already was.
                       if (MktStatus == "PreOpen")
                       {
                           if (exchange == "BSE")
                               Int32.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.EquRequest.DiscQty);
                           else if (exchange == "NSE")
                               Dual_OE_STRUCT.EquRequest.DiscQty = 0;
                       }
                       else
                       {
                           // Outside PreOpen, BSE falls back to the full quantity when no
                           // disclosed quantity was given; other exchanges send the disclosed
                           // quantity as it is. For example, on BSE a quantity of 500 with DQ 0
                           // gives 500.
                           if (exchange == "BSE")
                           {
                               if (discQty == 0)
                                   Int32.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.EquRequest.DiscQty);
                               else
                                   Int32.TryParse(discQty.ToString(), out Dual_OE_STRUCT.EquRequest.DiscQty);
                           }
                           else
                           {
                               if (discQty == 0)
                                   Dual_OE_STRUCT.EquRequest.DiscQty = 0;
                               else
                                   Int32.TryParse(discQty.ToString(), out Dual_OE_STRUCT.EquRequest.DiscQty);
                           }
                       }

                       // The remaining disclosed quantity starts equal to DiscQty. Only DiscQty is
                       // changed by the AON and IOC steps below.
                       Dual_OE_STRUCT.EquRequest.DiscQtyRemaining = Dual_OE_STRUCT.EquRequest.DiscQty;

                       // DQFlag follows the discQty argument, not the DiscQty just stored. For
                       // example, BSE with no DQ typed still gets flag "1", because FillSecondLeg
                       // already replaced the 0 with the full quantity.
                       if (discQty == 0)
                           Dual_OE_STRUCT.EquRequest.DQFlag = "0".PadRight(1).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.DQFlag = "1".PadRight(1).ToCharArray();

                       // FillSecondLeg always passes 0, so from that path MFFlag is "0" and
                       // MinFillQty is 0.
                       if (minFillQty == 0)
                       {
                           Dual_OE_STRUCT.EquRequest.MFFlag = "0".PadRight(1).ToCharArray();
                           Dual_OE_STRUCT.EquRequest.MinFillQty = 0;
                       }
                       else
                       {
                           Dual_OE_STRUCT.EquRequest.MFFlag = "1".PadRight(1).ToCharArray();
                           Int32.TryParse(minFillQty.ToString(), out Dual_OE_STRUCT.EquRequest.MinFillQty);
                       }
                       Dual_OE_STRUCT.EquRequest.MKTFlag = marketFlag.ToString().PadRight(1).ToCharArray();
                       // orderNo receives the price argument, which FillSecondLeg sets to 0, so a
                       // new order goes out with order number 0.
                       Dual_OE_STRUCT.EquRequest.OrderNum = orderNo;
                       Dual_OE_STRUCT.EquRequest.ParticipantCode = "0".PadRight(12).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.Price = priceVal;
                       Dual_OE_STRUCT.EquRequest.ProCLi = proCli.PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.QtyFilledToday = 0;
                       // Remarks are padded to 24 characters; from FillSecondLeg this is the token
                       // ";".
                       Dual_OE_STRUCT.EquRequest.Remarks = remarks.PadRight(24).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.SerialNum = 1;
                       Dual_OE_STRUCT.EquRequest.Settlor = settler.PadRight(12).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.ParticipantType = "S".PadRight(1).ToCharArray();
                       if (marketType == "SL")
                           Dual_OE_STRUCT.EquRequest.StopLossFlag = "1".PadRight(1).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.StopLossFlag = "0".PadRight(1).ToCharArray();

                       Dual_OE_STRUCT.EquRequest.ExchTcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NEWORDERCONFIRM);
                       // A quantity beyond int range makes TryParse store 0 in both the total and
                       // the remaining quantity.
                       Int32.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.EquRequest.TotalQty);
                       Int32.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.EquRequest.TotalQtyRemaining);

                       // An all-or-none order needs the whole quantity filled and nothing
                       // disclosed. FillSecondLeg passes aonFlag 0, though, so this branch does
                       // not run from that path.
                       if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.EquRequest.AONFlag) == "1")
                       {
                           Dual_OE_STRUCT.EquRequest.MinFillQty = Dual_OE_STRUCT.EquRequest.TotalQty;
                           Dual_OE_STRUCT.EquRequest.DiscQty = 0;
                           Dual_OE_STRUCT.EquRequest.DiscQtyRemaining = 0;
                       }
                       if (triggerPrice == 0)
                       {
                           Dual_OE_STRUCT.EquRequest.TriggerPrice = 0;
                       }
                       else
                       {
                           Dual_OE_STRUCT.EquRequest.TriggerPrice = triggerPrice;
                       }

                       // SourceFlag reuses the login user type that FillSecondLeg passed as
                       // userType.
                       Dual_OE_STRUCT.EquRequest.SourceFlag = userType.PadRight(1).ToCharArray();

                       // BuyBackFlag is "P" only in PreOpen; every other market status sends "N".
                       if (MktStatus == "PreOpen")
                           Dual_OE_STRUCT.EquRequest.BuyBackFlag = "P".PadRight(1).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.BuyBackFlag = "N".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.D2C1Flag = "N".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.RetailFIFlag = "N".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.InternalRefID = 0;
                       if (Dual_OE_STRUCT.EquRequest.InternalRefID > 0)
                       {
                           Dual_OE_STRUCT.EquRequest.HandleInst = _HandInst[1].PadRight(1).ToCharArray();
                       }
                       else
                       {
                           Dual_OE_STRUCT.EquRequest.HandleInst = "0".PadRight(1).ToCharArray();
                       }

                       // For Arbitrage
                       Dual_OE_STRUCT.EquRequest.BasketOrderNo = _BasketOrderNumber;
                       // The basket type travels in the Reserved field, padded to 18 characters,
                       // next to BasketOrderNo. Together they tie this leg to the first one.
                       Dual_OE_STRUCT.EquRequest.Reserved = _BasketType.PadRight(18).ToCharArray(); ;
                       Dual_OE_STRUCT.EquRequest.SecSeriesInd = "N".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.ProductID = productId.PadRight(1).ToCharArray();
                       if (MktStatus == "PostClose")
                           Dual_OE_STRUCT.EquRequest.OrderSessionType = "P".PadRight(1).ToCharArray();
                       else if (MktStatus == "Open")
                           Dual_OE_STRUCT.EquRequest.OrderSessionType = "N".PadRight(1).ToCharArray();
                       else
                           Dual_OE_STRUCT.EquRequest.OrderSessionType = "O".PadRight(1).ToCharArray();
                       Dual_OE_STRUCT.EquRequest.OrderSessionType = "N".PadRight(1).ToCharArray();
                       // The CA client type is looked up from the client id actually stored in the
                       // struct, so it may be "Dealer".
                       Dual_OE_STRUCT.EquRequest.CAClientType = (short)RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetCAClientType(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.EquRequest.ClientId));
                       // The scaled percent is rounded to the nearest whole number, e.g. a
                       // protection text of 2.555 gives 255.5 and goes out as 256. A value beyond
                       // short range throws and lands in the catch, which passes it on so the
                       // caller does not send the partly filled struct.
                       Dual_OE_STRUCT.EquRequest.MktProtectPer = Convert.ToInt16(marketProt1);
                       // settlementType comes from FillSecondLeg's validityType, which is 0, and a
                       // value outside short range would be stored as 0.
                       Int16.TryParse(settlementType.ToString(), out Dual_OE_STRUCT.EquRequest.ClientSettlemenType);
                       // With IOC ticked, DiscQty is set to 0 last, after every branch above has
                       // run. DiscQtyRemaining keeps the value copied earlier.
                       if (chkBoxIOCFlag.Checked)
                       {
                           Dual_OE_STRUCT.EquRequest.DiscQty = 0;
                       }
                   }
                   catch (Exception ex)
                   {
                       clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Log_MODULE,
                                                                        "FillStructEquLeg2", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Major, clsConstantsEnums.EnumRespOutputColor.RED,
                                                                            string.Empty, clsConstantsEnums.EnumRequestType.OrderRelated);
                       // Rethrowing sends the failure through FillSecondLeg to DualOEValidation,
                       // so the partly filled struct is never serialised.
                       throw;
                   }
               }
    }
}
