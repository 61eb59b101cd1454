/*
 * Fills the form's shared Dual_OE_STRUCT with the first leg of a combined order, either as a
 * derivative leg marked "D" or as an equity leg marked "E". Each fill writes the outer header for
 * the whole request first, then the leg header and order fields in DrvRequest. The values come
 * from the arguments, from form controls such as cboExchange, txtDQQty and chkBoxIOCFlag, and from
 * login and entity globals. Both methods draw two order sequence numbers, leaving the second in
 * _Leg1SequenceNo, and look up the exchange market type in a book type master table keyed by book
 * type and the exchange combo text. A missing row or any other failure is logged and rethrown, so
 * the caller gets an exception instead of a normal return. The InteractiveStructure alias names
 * the request types whose marshalled sizes become message lengths.
 */
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
  using System;
  using System.Data;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using RaldeVia.MiraVex;
  using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
  using RaldeVia.DrataVex.BcastLib;
  using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
  using RaldeVia.DrataVex.MarketWatch;
  using FarPoint.Win.Spread;

  public partial class frmSimultaneousOrderEntry : System.Windows.Forms.Form
  {
    /// <summary>
    /// Fills the shared Dual_OE_STRUCT with the derivative ("D") leg. The outer header describes
    /// the combined request and DrvRequest holds the leg itself. If no book type row is found, the
    /// method throws. Exceptions are logged and rethrown, so the caller does not send a partly
    /// filled struct.
    /// </summary>
    private void FillStructDrvLeg1(double orderNo, string exchange, string userId, clsConstantsEnums.EnumInternalTranscode transcode, string userType, string securityId, string marketType, string entityId, string clientID, string proCli, string cbrokerId, string orderType, string buySell, long discQty, long totalQty, long minFillQty, int marketFlag, double priceVal, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode transcode_28, long goodTillDays, string participantType, string openCloseFlag, string coverUncoverFlag, int mitFlag, string productId, string ordOrigin, double _BasketOrderNumber, string _BasketType, int settlementType)
    {
      try
      {
        string strGetBookType;
        DataTable dtBookType;

        // The account code is resolved before any field is written. Every trade type except PRO
        // and OWN uses it.
        string strClientCode = clsBALCommon.gobjclsValidation.GetAccCode(clientID);

        // ExcgId is a fixed-width char field. PadRight(6) lengthens a short name such as "BSE" to
        // six chars but never cuts a longer one.
        this.Dual_OE_STRUCT.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
        // The outer length is the marshalled size of the whole ARBITRAGE_REQ. The leg header below
        // gets its own length.
        Dual_OE_STRUCT.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(InteractiveStructure.ARBITRAGE_REQ));
        // A second number is fetched for the leg header below, so the two headers carry different
        // sequence numbers.
        _Leg1SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
        this.Dual_OE_STRUCT.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg1SequenceNo.ToString());
        // The outer header always carries OE_COMBO_REJ. The caller's transcode goes only into the
        // leg header.
        Dual_OE_STRUCT.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OE_COMBO_REJ);
        Dual_OE_STRUCT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
        Dual_OE_STRUCT.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
        Dual_OE_STRUCT.IntReqHeader.Segment = "D".ToCharArray();

        Dual_OE_STRUCT.DrvRequest.IntReqHeader.ExcgId = (exchange.PadRight(6).ToCharArray());
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.MsgLength = 256;
        // This overwrites _Leg1SequenceNo, so after the call the field holds the leg header's
        // number, not the outer header's.
        _Leg1SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
        this.Dual_OE_STRUCT.DrvRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg1SequenceNo.ToString());
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(transcode);

        Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.Segment = "D".ToCharArray();

        // Own-account orders book against the settler code, and client orders use the account code
        // looked up from clientID. Example: proCli "CLI" with clientID "C001" sends
        // GetAccCode("C001") padded to 12.
        if ((proCli == "PRO") || (proCli == "OWN"))
        {
          Dual_OE_STRUCT.DrvRequest.Acccode = settler.PadRight(12).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.Acccode = strClientCode.PadRight(12).ToCharArray();
        }
        Dual_OE_STRUCT.DrvRequest.AONFlag = aonFlag.ToString().ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SecurityId = securityId.PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.BookType = marketType.PadRight(2).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.BuyOrSell = buySell.PadRight(1).ToCharArray();
        // The counter broker code is filled only for book type "NT". Any other book type, e.g.
        // "RL", sends seven blanks.
        if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.BookType) != "NT")
        {
          Dual_OE_STRUCT.DrvRequest.CBrokerCode = "".PadRight(7).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.CBrokerCode = cbrokerId.PadRight(7).ToCharArray();
        }

        Dual_OE_STRUCT.DrvRequest.ClientId = clientID.PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.DayFlag = dayFlag.ToString().ToCharArray();


        // The exchange check here uses the combo box text, not the exchange argument. On BSE a
        // zero discQty falls back to the txtDQQty box, e.g. discQty 0 with box text "500" gives
        // 500. Box text that does not parse leaves 0, and so does a discQty above int.MaxValue. On
        // any other exchange, zero stays zero.
        if (cboExchange.Text == "BSE")
        {
          if (discQty == 0)
          {
            int.TryParse(txtDQQty.Text, out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.
          }
          else int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.
        }
        else if (discQty == 0)
        {
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
        }
        else
          int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.

        // Remaining disclosed starts equal to the disclosed quantity. This happens before the AON
        // and IOC overrides further down zero DiscQty.
        Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = Dual_OE_STRUCT.DrvRequest.DiscQty;

        if (discQty == 0)
        {
          Dual_OE_STRUCT.DrvRequest.DQFlag = "0".ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.DQFlag = "1".ToCharArray();
        }

        Dual_OE_STRUCT.DrvRequest.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
        // A goodTillDate of "1" skips this assignment, so GoodTillDate keeps whatever the shared
        // struct already held.
        if (!(goodTillDate == "1"))
        {
          Dual_OE_STRUCT.DrvRequest.GoodTillDate = goodTillDate.ToString().PadRight(10).ToCharArray();
        }
        // goodTillDays is narrowed to short through its text. A value above 32767 fails to parse
        // and sends 0.
        short.TryParse(goodTillDays.ToString(), out Dual_OE_STRUCT.DrvRequest.GoodTillDays);

        Dual_OE_STRUCT.DrvRequest.GTCFlag = gtcFlag.ToString().ToCharArray();
        Dual_OE_STRUCT.DrvRequest.IOCFlag = iocFlag.ToString().ToCharArray();
        // Single quotes in both values are doubled so each stays inside its SQL string literal.
        // The exchange here comes from the combo box text rather than the exchange argument.
        strGetBookType = " select BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + marketType.Replace("'", "''") + "' And BTM_EMM_EXM_EXCH_ID ='" + cboExchange.Text.Replace("'", "''") + "'";
        dtBookType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strGetBookType);
        // Without a matching row there is no market type to send. The user is told, and the
        // throw keeps the caller from sending the unfilled leg.
        if (dtBookType.Rows.Count == 0)
        {
          clsBALCommon.gobjclsFunction.MessageBoxShow("No record for selected exchange, Contact System Admin", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
          throw new InvalidOperationException("No book type record for selected exchange");

        }



        // Only the first matching row is read, even if the table holds several rows for the same
        // book type and exchange.
        Dual_OE_STRUCT.DrvRequest.MarketType = dtBookType.Rows[0]["btm_emm_mkt_type"].ToString().PadRight(5).ToCharArray(); // BTM_EMM_MKT_TYPE 
        // A zero minimum fill sets both the flag and the quantity to zero. Otherwise the long is
        // narrowed to int through its text.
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
        Dual_OE_STRUCT.DrvRequest.ParticipantCode = "0".PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.Price = priceVal;
        Dual_OE_STRUCT.DrvRequest.ProCLi = proCli.PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.QtyFilledToday = 0;
        Dual_OE_STRUCT.DrvRequest.Remarks = remarks.PadRight(24).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SerialNum = 1;
        Dual_OE_STRUCT.DrvRequest.Settlor = settler.PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.ParticipantType = "S".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.OpenCloseFlg = openCloseFlag.ToCharArray();
        Dual_OE_STRUCT.DrvRequest.CoverUncoverFlg = coverUncoverFlag.ToCharArray();
        // The stop-loss and MIT flags follow the book type: "SL" sets stop loss and "MT" sets MIT.
        // Any other book type sends "0" for both.
        if (marketType == "SL")
        {
          Dual_OE_STRUCT.DrvRequest.StopLossFlag = "1".ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.StopLossFlag = "0".ToCharArray();
        }
        if (marketType == "MT")
        {
          Dual_OE_STRUCT.DrvRequest.MITFlag = "1".ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.MITFlag = "0".ToCharArray();
        }

        // Every leg gets this same exchange transcode, whatever transcode argument was passed.
        Dual_OE_STRUCT.DrvRequest.ExchTcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_STOCK_ORDER_ENTRY_CONFIRMATION_BROADCAST);
        // Total and remaining total both start at totalQty, since nothing is filled yet.
        int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQty);
        int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQtyRemaining);
        // This must stay after TotalQty is set, because an AON order takes its whole size as the
        // minimum fill and discloses nothing. Example: aonFlag 1 with totalQty 100 gives
        // MinFillQty 100, DiscQty 0 and DiscQtyRemaining 0.
        if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.AONFlag) == "1")
        {
          Dual_OE_STRUCT.DrvRequest.MinFillQty = Dual_OE_STRUCT.DrvRequest.TotalQty;
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
          Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = 0;
        }
        if (triggerPrice == 0)
        {
          Dual_OE_STRUCT.DrvRequest.TriggerPrice = 0;
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.TriggerPrice = triggerPrice;
        }
        // SourceFlag holds the whole userType string, padded to at least one char.
        Dual_OE_STRUCT.DrvRequest.SourceFlag = userType.PadRight(1).ToCharArray();

        Dual_OE_STRUCT.DrvRequest.GiveUpFlag = "P".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.BuyBackFlag = "N".ToCharArray();

        Dual_OE_STRUCT.DrvRequest.D2C1Flag = "N".ToCharArray();
        Dual_OE_STRUCT.DrvRequest.RetailFIFlag = "L".ToCharArray();
        Dual_OE_STRUCT.DrvRequest.InternalRefID = 0;
        if (Dual_OE_STRUCT.DrvRequest.InternalRefID > 0)
        {
          Dual_OE_STRUCT.DrvRequest.HandleInst = _HandInst[1].ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.HandleInst = "0".ToCharArray();
        }
        // The basket number goes out as given. The basket type is carried in the Reserved field,
        // padded to four chars.
        Dual_OE_STRUCT.DrvRequest.BasketOrderNo = _BasketOrderNumber;
        Dual_OE_STRUCT.DrvRequest.Reserved = _BasketType.PadRight(4).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SecSeriesInd = "N".ToCharArray();
        Dual_OE_STRUCT.DrvRequest.ProductID = productId.ToCharArray();
        Dual_OE_STRUCT.DrvRequest.OrderSessionType = ordOrigin.ToCharArray();
        // The client category is looked up from ClientId as already written, read back through
        // getString.
        Dual_OE_STRUCT.DrvRequest.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.ClientId));
        Dual_OE_STRUCT.DrvRequest.MktProtectPer = 0;
        //For Settlement Type
        short.TryParse(settlementType.ToString(), out Dual_OE_STRUCT.DrvRequest.ClientSettlemenType);
        // This runs last, so a checked IOC box zeroes DiscQty even after AON handling.
        // DiscQtyRemaining keeps the value set earlier.
        if (chkBoxIOCFlag.Checked)
        {
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
        }
      }
      catch (Exception ex)
      {
        // Failures are written to the trade log file and passed on. No message reaches the user.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "FillStructDrvLeg1", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.PROGESS_MSG,
                  clsConstantsEnums.EnumRespOutputColor.WHITE_BLACK_DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.TRADE_LOG);
        // A bare throw keeps the original stack trace for the caller.
        throw;
      }
    }
    /// <summary>
    /// Fills the shared Dual_OE_STRUCT with the equity ("E") leg. Unlike the derivative leg, the
    /// disclosed quantity and buy-back flag also depend on the market status of the looked-up
    /// market type. The missing-row and rethrown-exception rules match FillStructDrvLeg1.
    /// </summary>
    private void FillStructEquLeg1(double orderNo, string exchange, string userId, clsConstantsEnums.EnumInternalTranscode transcode, string userType, string securityId, string marketType, string entityId, string clientID, string proCli, long auctionNo, string cbrokerId, string order_Type, string buySell, long discQty, long totalQty, long minFillQty, int marketFlag, double priceVal, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode transcode_29, long goodTillDays, string participantType, string bseNoticeNum, string bseDelFlag, string ORD_CARRY_FORWARD_FLG, double _BasketOrderNumber, string _BasketType, string productId, double marketProt1, int settlementType)
    {
      try
      {
        // As in the derivative leg, the account code is resolved before any field is written.
        string strClientCode = clsBALCommon.gobjclsValidation.GetAccCode(clientID);
        string strGetBookType;
        DataTable dtBookType;
        string strMktSts;

        this.Dual_OE_STRUCT.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();

        Dual_OE_STRUCT.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(InteractiveStructure.ARBITRAGE_REQ));
        _Leg1SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
        this.Dual_OE_STRUCT.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg1SequenceNo.ToString());
        Dual_OE_STRUCT.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OE_COMBO_REJ);
        Dual_OE_STRUCT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
        // Unlike the derivative leg, the user type and segment are padded to at least one char.
        Dual_OE_STRUCT.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
        Dual_OE_STRUCT.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();

        Dual_OE_STRUCT.DrvRequest.IntReqHeader.ExcgId = (exchange.PadRight(6).ToCharArray());
        // Here the leg length is the marshalled size of OE_REQUEST, not a fixed number.
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(InteractiveStructure.OE_REQUEST));
        // As in the derivative leg, the second sequence number replaces the outer one in
        // _Leg1SequenceNo.
        _Leg1SequenceNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
        this.Dual_OE_STRUCT.DrvRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(_Leg1SequenceNo.ToString());
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(transcode);
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
        // The open/close, give-up, MIT and cover flags are fixed to "0" for the equity leg. The
        // derivative leg instead takes them from arguments, sets "P", or derives them from the
        // book type.
        Dual_OE_STRUCT.DrvRequest.OpenCloseFlg = "0".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.GiveUpFlag = "0".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.MITFlag = "0".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.CoverUncoverFlg = "0".PadRight(1).ToCharArray();
        // The account rule is the same as the derivative leg's: PRO and OWN use the settler, and
        // everyone else uses the looked-up account code.
        if ((proCli == "PRO") || (proCli == "OWN"))
        {
          Dual_OE_STRUCT.DrvRequest.Acccode = settler.PadRight(12).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.Acccode = strClientCode.PadRight(12).ToCharArray();
        }
        Dual_OE_STRUCT.DrvRequest.AONFlag = aonFlag.ToString().PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SecurityId = securityId.PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.BookType = marketType.PadRight(2).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.BuyOrSell = buySell.PadRight(1).ToCharArray();
        if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.BookType) != "NT")
        {
          Dual_OE_STRUCT.DrvRequest.CBrokerCode = "".PadRight(7).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.CBrokerCode = cbrokerId.PadRight(7).ToCharArray();
        }

        Dual_OE_STRUCT.DrvRequest.ClientId = clientID.PadRight(12).ToCharArray();

        // A client ID that reads as empty is replaced by "Dealer". PadRight(1) never shortens, so
        // the field gets all six letters rather than a 12-char pad.
        if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.ClientId) == "")
        {
          Dual_OE_STRUCT.DrvRequest.ClientId = "Dealer".PadRight(1).ToCharArray();
        }

        Dual_OE_STRUCT.DrvRequest.DayFlag = dayFlag.ToString().PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.EntityId = (clsVariables.gstrEntityID.PadRight(12).ToCharArray());
        // As in the derivative leg, "1" leaves GoodTillDate untouched.
        if (!(goodTillDate == "1"))
        {
          Dual_OE_STRUCT.DrvRequest.GoodTillDate = goodTillDate.PadRight(10).ToCharArray();
        }
        short.TryParse(goodTillDays.ToString(), out Dual_OE_STRUCT.DrvRequest.GoodTillDays);
        Dual_OE_STRUCT.DrvRequest.GTCFlag = gtcFlag.ToString().PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.IOCFlag = iocFlag.ToString().PadRight(1).ToCharArray();
        // This is the same lookup as the derivative leg's, but against the equity book type table.
        strGetBookType = " select BTM_EMM_MKT_TYPE from equity_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + marketType.Replace("'", "''") + "' And BTM_EMM_EXM_EXCH_ID ='" + cboExchange.Text.Replace("'", "''") + "'";
        dtBookType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strGetBookType);
        if (dtBookType.Rows.Count == 0)
        {
          clsBALCommon.gobjclsFunction.MessageBoxShow("No record for selected exchange, Contact System Admin", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
          throw new InvalidOperationException("No book type record for selected exchange");
        }
        Dual_OE_STRUCT.DrvRequest.MarketType = dtBookType.Rows[0]["btm_emm_mkt_type"].ToString().PadRight(5).ToCharArray(); // BTM_EMM_MKT_TYPE

        // The status is asked for this exchange argument, the equity segment and the market type
        // just found. Its text decides the disclosed quantity and the buy-back flag below.
        strMktSts = clsBALCommon.gobjclsFunction.GetMktStatus(exchange, "E", clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.MarketType));

        // In PreOpen the exchange argument decides. BSE discloses the whole order, e.g. totalQty
        // 200 gives DiscQty 200, and NSE discloses 0. Any other exchange leaves DiscQty as the
        // struct already held it. Outside PreOpen, the derivative leg's BSE and txtDQQty rule
        // applies.
        if (strMktSts == "PreOpen")
        {
          if (exchange == "BSE")
          {
            int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.
          }
          else if (exchange == "NSE")
          {
            Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
          }
        }
        else if (cboExchange.Text == "BSE")
        {
          if (discQty == 0)
          {
            int.TryParse(txtDQQty.Text, out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.
          }
          else int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.
        }
        else if (discQty == 0)
        {
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
        }
        else
          int.TryParse(discQty.ToString(), out Dual_OE_STRUCT.DrvRequest.DiscQty);//Total disclosed quantity.

        // Remaining disclosed copies DiscQty after the status-based choice above.
        Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = Dual_OE_STRUCT.DrvRequest.DiscQty;

        if (discQty == 0)
        {
          Dual_OE_STRUCT.DrvRequest.DQFlag = "0".PadRight(1).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.DQFlag = "1".PadRight(1).ToCharArray();
        }
        // The minimum-fill rule matches the derivative leg's: zero clears both fields, and
        // otherwise the long is narrowed to int through its text.
        if (minFillQty == 0)
        {
          Dual_OE_STRUCT.DrvRequest.MFFlag = "0".PadRight(1).ToCharArray();
          Dual_OE_STRUCT.DrvRequest.MinFillQty = 0;
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.MFFlag = "1".PadRight(1).ToCharArray();
          int.TryParse(minFillQty.ToString(), out Dual_OE_STRUCT.DrvRequest.MinFillQty);
        }
        Dual_OE_STRUCT.DrvRequest.MKTFlag = marketFlag.ToString().PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.OrderNum = orderNo;
        Dual_OE_STRUCT.DrvRequest.ParticipantCode = "0".PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.Price = priceVal;
        Dual_OE_STRUCT.DrvRequest.ProCLi = proCli.PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.QtyFilledToday = 0;
        Dual_OE_STRUCT.DrvRequest.Remarks = remarks.PadRight(24).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SerialNum = 1;
        Dual_OE_STRUCT.DrvRequest.Settlor = settler.PadRight(12).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.ParticipantType = "S".PadRight(1).ToCharArray();
        // Only the stop-loss flag depends on the book type here. MIT stays at the "0" set above.
        if (marketType == "SL")
        {
          Dual_OE_STRUCT.DrvRequest.StopLossFlag = "1".PadRight(1).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.StopLossFlag = "0".PadRight(1).ToCharArray();
        }

        // The same fixed exchange transcode is used as in the derivative leg.
        Dual_OE_STRUCT.DrvRequest.ExchTcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_STOCK_ORDER_ENTRY_CONFIRMATION_BROADCAST);
        int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQty);
        int.TryParse(totalQty.ToString(), out Dual_OE_STRUCT.DrvRequest.TotalQtyRemaining);
        // The AON override matches the derivative leg's and must likewise follow the TotalQty
        // assignment.
        if (clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.AONFlag) == "1")
        {
          Dual_OE_STRUCT.DrvRequest.MinFillQty = Dual_OE_STRUCT.DrvRequest.TotalQty;
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
          Dual_OE_STRUCT.DrvRequest.DiscQtyRemaining = 0;
        }
        if (triggerPrice == 0)
        {
          Dual_OE_STRUCT.DrvRequest.TriggerPrice = 0;
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.TriggerPrice = triggerPrice;
        }
        Dual_OE_STRUCT.DrvRequest.SourceFlag = userType.PadRight(1).ToCharArray();
        // PreOpen orders are flagged "P" in BuyBackFlag, and every other status sends "N".
        if (strMktSts == "PreOpen")
        {
          Dual_OE_STRUCT.DrvRequest.BuyBackFlag = "P".PadRight(1).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.BuyBackFlag = "N".PadRight(1).ToCharArray();
        }
        Dual_OE_STRUCT.DrvRequest.D2C1Flag = "N".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.RetailFIFlag = "L".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.InternalRefID = 0;
        if (Dual_OE_STRUCT.DrvRequest.InternalRefID > 0)
        {
          Dual_OE_STRUCT.DrvRequest.HandleInst = _HandInst[1].PadRight(1).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.HandleInst = "0".PadRight(1).ToCharArray();
        }
        Dual_OE_STRUCT.DrvRequest.BasketOrderNo = _BasketOrderNumber;
        // The basket type fills an 18-char Reserved field here, against four chars in the
        // derivative leg.
        Dual_OE_STRUCT.DrvRequest.Reserved = _BasketType.PadRight(18).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.SecSeriesInd = "N".PadRight(1).ToCharArray();
        Dual_OE_STRUCT.DrvRequest.ProductID = productId.PadRight(1).ToCharArray();


        if (strMktSts == "PostClose")
        {
          Dual_OE_STRUCT.DrvRequest.OrderSessionType = "P".PadRight(1).ToCharArray();
        }
        else if (strMktSts == "Open")
        {
          Dual_OE_STRUCT.DrvRequest.OrderSessionType = "N".PadRight(1).ToCharArray();
        }
        else
        {
          Dual_OE_STRUCT.DrvRequest.OrderSessionType = "O".PadRight(1).ToCharArray();
        }
        Dual_OE_STRUCT.DrvRequest.OrderSessionType = "N".PadRight(1).ToCharArray();

        // The client category is looked up after the "Dealer" substitution, so a blank client is
        // categorised as "Dealer".
        Dual_OE_STRUCT.DrvRequest.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(clsBALCommon.gobjclsFunction.getString(Dual_OE_STRUCT.DrvRequest.ClientId));
        // The scaled percent is rounded to the nearest whole number (e.g. 255.5 goes out as 256).
        // An out-of-range value (e.g. 40000) throws; the catch then logs it and passes it on, so
        // the caller does not send the partly filled order.
        Dual_OE_STRUCT.DrvRequest.MktProtectPer = Convert.ToInt16(marketProt1);
        //For Settlement Type
        short.TryParse(settlementType.ToString(), out Dual_OE_STRUCT.DrvRequest.ClientSettlemenType);
        // The IOC override matches the derivative leg's: DiscQty becomes 0 while DiscQtyRemaining
        // keeps its earlier value.
        if (chkBoxIOCFlag.Checked)
        {
          Dual_OE_STRUCT.DrvRequest.DiscQty = 0;
        }
      }
      catch (Exception ex)
      {
        // Failures go to the trade log file and are passed on, so the caller does not send
        // what was filled.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE, "FillStructEquLeg1", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.PROGESS_MSG,
                 clsConstantsEnums.EnumRespOutputColor.WHITE_BLACK_DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.TRADE_LOG);
        // A bare throw keeps the original stack trace for the caller.
        throw;
      }

    }
  }
}
