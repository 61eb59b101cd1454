/*
 * Defines fixed binary layouts for an order-update response, an exercise-update response and an
 * equity order detail, so byte buffers can be marshaled into them field by field in declaration
 * order. Each response nests a header, a one-byte message type and a record, and its Twiddle walks
 * that nesting: it converts the header, then the record, which passes on to its detail struct. The
 * detail-level Twiddle methods swap every numeric field from network (big-endian) to host order,
 * and the single ConstantVariables.InteractiveTwiddle flag turns the chain off at each level.
 * Twiddle must run once per received record, because the byte swap undoes itself and a second pass
 * restores network order.
 */
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
 using System;
 using System.Runtime.InteropServices;
 using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

 /// <summary>
 /// Sequential layout with Pack = 4 makes the marshaled offsets follow field order: OrderNo takes
 /// bytes 0–7, SerialNo 8–9, the char arrays then run unpadded from 10 to 82 because each ANSI char
 /// is one byte, Transcode is padded up to 84, status sits at 86 and QtyOriginal aligns to 88.
 /// Inserting, reordering or resizing any field shifts every later offset.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct SUB_ORDERS_DETAIL_OLD
 {
  public double OrderNo;
  public short SerialNo;
  /// <summary>
  /// Each ByValArray field is an inline block of exactly SizeConst one-byte characters; when
  /// marshaling to unmanaged memory the array must have that length or marshaling fails.
  /// </summary>
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] SecurityId;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
  public char[] MktType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
  public char[] BookType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
  public char[] exchid;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] EntityId;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
  public char[] ExchOrderNo;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] clientid;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] BuySellInd;
  public short Transcode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] status;
  public int QtyOriginal;
  public int QtyRemaining;
  public int QtyDisc;
  public int QtyDiscRemaining;
  public int QtyFilledToday;
  public double OrderPrice;
  public double TriggerPrice;
  public short DiscQtyFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] GtcFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] DayFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] IocFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] MINFillFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] MktFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] StopLossFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] AonFlg;
  public short GoodTillDays;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
  public char[] Acccode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
  public char[] UmUserId;
  public int MinFillQty;
  public short SettlementDays;
  public short CompetitorPeriod;
  public short SolicitorPeriod;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] Proclient;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] ParticipantType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] ParticipantCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
  public char[] CounterBrokerCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] CustodianCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] Settler;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
  public char[] Remarks;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] SourceFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] MITFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
  public char[] OrderType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] OpenClose;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] CoverUncover;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] LegNo;
  /// <summary>
  /// SpreadPriceDiff follows several one-byte arrays; because Pack = 4 caps alignment at four
  /// bytes, the double starts at the next multiple of four rather than eight.
  /// </summary>
  public double SpreadPriceDiff;
  public short ErrCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] GiveUpFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] SessionType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] ProductID;
  // Append orders_trades information
  public int OrdTrdExchTradeNo;
  public short OrdTrdSerialNo;
  public short OrdTrdTransCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] OrdTrdStatus;
  public int OrdTrdTradeQty;
  public double OrdTrdTradePrice;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] OrdTrdModifyingClientId;
  public short OrdTrdSeqNo;
  public double OrdBobBasketOrderNum;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] OrdBobBasketType;
  public double OIRefNumber;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] RetailFlag;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] D2C1Flag;
  public short ClientSettlemenType;

  /// <summary>
  /// Swaps the struct's own fields and returns a copy of the result, so call it on a variable or
  /// assign the return value; called on a temporary, such as a property result, only that temporary
  /// changes.
  /// </summary>
  public SUB_ORDERS_DETAIL_OLD Twiddle()
  {
   // With the flag off the struct comes back unchanged, leaving every number in the byte order it
   // was read in.
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   // A double is swapped through its raw bits: DoubleToInt64Bits takes the eight bytes as a long,
   // NetworkToHostOrder reverses them on a little-endian host, and Int64BitsToDouble reads them
   // back without any numeric conversion, since NetworkToHostOrder has no double overload.
   OrderNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
   // Worked example: a SerialNo of 5 sent big-endian arrives as bytes 00 05, which a little-endian
   // host reads as 0x0500 = 1280; the swap restores 5.
   SerialNo = System.Net.IPAddress.NetworkToHostOrder(SerialNo);
   Transcode = System.Net.IPAddress.NetworkToHostOrder(Transcode);
   QtyOriginal = System.Net.IPAddress.NetworkToHostOrder(QtyOriginal);
   QtyRemaining = System.Net.IPAddress.NetworkToHostOrder(QtyRemaining);
   QtyDisc = System.Net.IPAddress.NetworkToHostOrder(QtyDisc);
   QtyDiscRemaining = System.Net.IPAddress.NetworkToHostOrder(QtyDiscRemaining);
   QtyFilledToday = System.Net.IPAddress.NetworkToHostOrder(QtyFilledToday);
   OrderPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderPrice)));
   TriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
   DiscQtyFlg = System.Net.IPAddress.NetworkToHostOrder(DiscQtyFlg);
   GoodTillDays = System.Net.IPAddress.NetworkToHostOrder(GoodTillDays);
   MinFillQty = System.Net.IPAddress.NetworkToHostOrder(MinFillQty);
   SettlementDays = System.Net.IPAddress.NetworkToHostOrder(SettlementDays);
   CompetitorPeriod = System.Net.IPAddress.NetworkToHostOrder(CompetitorPeriod);
   SolicitorPeriod = System.Net.IPAddress.NetworkToHostOrder(SolicitorPeriod);
   SpreadPriceDiff = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SpreadPriceDiff)));
   ErrCode = System.Net.IPAddress.NetworkToHostOrder(ErrCode);
   OrdTrdExchTradeNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdExchTradeNo);
   OrdTrdSerialNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdSerialNo);
   OrdTrdTransCode = System.Net.IPAddress.NetworkToHostOrder(OrdTrdTransCode);
   OrdTrdTradeQty = System.Net.IPAddress.NetworkToHostOrder(OrdTrdTradeQty);
   OrdTrdTradePrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrdTrdTradePrice)));
   OrdTrdSeqNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdSeqNo);
   OrdBobBasketOrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrdBobBasketOrderNum)));
   OIRefNumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OIRefNumber)));
   // Every int, short and double field of the struct is swapped above, and the char fields need no
   // swap because each element is one byte; a new multi-byte field needs its own line here or it
   // stays in network order.
   ClientSettlemenType = System.Net.IPAddress.NetworkToHostOrder(ClientSettlemenType);
   return this;
  }
 };

 /// <summary>
 /// Pairs the detail with five INT_TIMESTAMP values; Twiddle converts only the detail, so the
 /// timestamps keep their marshaled bytes.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct SUB_ORDERS_UPD_REC_OLD
 {

  public SUB_ORDERS_DETAIL_OLD SubOrdersDetail;
  public INT_TIMESTAMP EntryDate;
  
  public INT_TIMESTAMP OrderTime;
  public INT_TIMESTAMP GoodTillDate;
  public INT_TIMESTAMP TradeTime;
  public INT_TIMESTAMP TrdLastModifyTime;

  public SUB_ORDERS_UPD_REC_OLD Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   // SubOrdersDetail is a field of this struct, so the call swaps it in place and its return value
   // can be discarded.
   SubOrdersDetail.Twiddle();

   return this;
  }
 };

 /// <summary>
 /// MsgType is a single ANSI byte between the header and the record; with Pack = 4 the record after
 /// it is aligned to a four-byte boundary, so padding may follow MsgType.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct INT_ORDERS_UPD_RESP_OLD
 {
  public INT_RESP_HEADER IntRespHeader;
  public char MsgType;
  public SUB_ORDERS_UPD_REC_OLD SubOrder;

  public INT_ORDERS_UPD_RESP_OLD Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   // Both nested calls mutate fields of this struct before it is copied out, so the returned value
   // carries both conversions.
   IntRespHeader.Twiddle();
   SubOrder.Twiddle();

   return this;
  }
 };

 /// <summary>
 /// Here the two timestamps sit in the response itself after the record; Twiddle converts the
 /// header and the record and leaves ExEntryDate and ExConfirmTime as marshaled.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct INT_EXERCISE_UPD_RESP
 {
  public INT_RESP_HEADER IntRespHeader;
  public char MsgType;
  public SUB_EXERCISE_UPD_REC SubExercise;
  public INT_TIMESTAMP ExEntryDate;
 
  public INT_TIMESTAMP ExConfirmTime;

  public INT_EXERCISE_UPD_RESP Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   IntRespHeader.Twiddle();
   SubExercise.Twiddle();

   return this;
  }
 };

 /// <summary>
 /// Single char fields marshal as one ANSI byte, so ExplFlg sits at offset 34 after InternalNo
 /// (0–7), SerialNo (8–9) and two 12-byte arrays (10–33); ExchNo is then aligned to 36, not 40,
 /// because Pack = 4 caps double alignment at four bytes.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct SUB_EXERCISE_UPD_REC
 {

  public double InternalNo;

  public short SerialNo;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] exchid;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] SmstSecurityId;

  public char ExplFlg;

  public double ExchNo;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
  public char[] BtmEmmMktType;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] ClientId;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] EpmEmEntityId;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] UserId;

  public int ActualQty;

  public char proclient;

  public char ExerciseType;

  /// <summary>
  /// Transcode is four bytes in this record but two bytes in the order details, so here it uses the
  /// int overload of the swap.
  /// </summary>
  public Int32 Transcode;

  public char status;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] ParticipantId;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] SettlerId;

  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] Remarks;

  public Int16 ErrCode;

  public Int32 ReqQty;

  /// <summary>
  /// Swaps the two doubles, the two shorts and the three ints; the char and char-array fields stay
  /// as read.
  /// </summary>
  public SUB_EXERCISE_UPD_REC Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   InternalNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalNo)));
   SerialNo = System.Net.IPAddress.NetworkToHostOrder(SerialNo);
   ExchNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchNo)));
   ActualQty = System.Net.IPAddress.NetworkToHostOrder(ActualQty);
   Transcode = Convert.ToInt32(System.Net.IPAddress.NetworkToHostOrder(Transcode));
   ErrCode = System.Net.IPAddress.NetworkToHostOrder(ErrCode);
   ReqQty = System.Net.IPAddress.NetworkToHostOrder(ReqQty);

   return this;
  }
 };

 /// <summary>
 /// Matches the other detail struct field for field through UmUserId, so QtyOriginal is also at 88,
 /// but RetailFlag and D2C1Flag move ahead of MinFillQty and further fields follow, so the two
 /// structs cannot be marshaled from each other's bytes.
 /// </summary>
 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct SUB_EQU_ORDERS_DETAIL
 {
  public double OrderNo;
  public short SerialNo;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] SecurityId;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
  public char[] MktType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
  public char[] BookType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
  public char[] exchid;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] EntityId;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
  public char[] ExchOrderNo;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] clientid;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] BuySellInd;
  public Int16 Transcode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] status;
  public int QtyOriginal;
  public int QtyRemaining;
  public int QtyDisc;
  public int QtyDiscRemaining;
  public int QtyFilledToday;
  public double OrderPrice;
  public double TriggerPrice;
  public Int16 DiscQtyFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] GtcFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] DayFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] IocFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] MINFillFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] MktFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] StopLossFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] AonFlg;
  public Int16 GoodTillDays;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
  public char[] Acccode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
  public char[] UmUserId;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] RetailFlag;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] D2C1Flag;
  public int MinFillQty;
  public Int16 SettlementDays;
  public Int16 CompetitorPeriod;
  public Int16 SolicitorPeriod;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] Proclient;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] ParticipantType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] ParticipantCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
  public char[] CounterBrokerCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
  public char[] CustodianCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] Settler;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
  public char[] Remarks;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] SourceFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] ExtClientId;
  public Int16 BseNoticeNum;
  public int AuctionNo;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] BseDelvFlag;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] BuyBackFlg;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] CarryFwdFlg;
  public double OIRefNumber;
  public double Basket;
  /// <summary>
  /// Twiddle leaves these four chars alone, but they still take four bytes, so removing them would
  /// shift every later field.
  /// </summary>
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
  public char[] Reserve;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] SessionType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] ProductID;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] SecSeriesInd;
  // Append orders_trades information
  public int OrdTrdExchTradeNo;
  public int OrdTrdTradeQty;
  public double OrdTrdTradePrice;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
  public char[] OrdTrdModifyingClientId;
  public Int16 OrdTrdTransCode;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] OrdTrdStatus;
  public Int16 OrdTrdSeqNo;
  public Int16 OrdTrdSerialNo;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] OrdBobBasketType;
  public Int16 MktProtectPer;
  public Int16 ClientSettlemenType;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
  public char[] CAClientType;
  public double Leg2Price;
  public double TrailPrice;
  public double TrailAmt;
  public double BookProfit;
  public Int16 ATOrderType;
  /// <summary>
  /// The two-byte ATOrderType before this double leaves two bytes of padding so the double starts
  /// on a four-byte boundary.
  /// </summary>
  public double TrailingOrderRefID;
  [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
  public char[] TrlAtMktFlag;

  /// <summary>
  /// As in the other detail struct, every int, short and double field is swapped here, including
  /// the trade and trailing-order fields at the end, while the flag arrays and Reserve keep their
  /// bytes.
  /// </summary>
  public SUB_EQU_ORDERS_DETAIL Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   OrderNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
   SerialNo = System.Net.IPAddress.NetworkToHostOrder(SerialNo);
   Transcode = System.Net.IPAddress.NetworkToHostOrder(Transcode);
   QtyOriginal = System.Net.IPAddress.NetworkToHostOrder(QtyOriginal);
   QtyRemaining = System.Net.IPAddress.NetworkToHostOrder(QtyRemaining);
   QtyDisc = System.Net.IPAddress.NetworkToHostOrder(QtyDisc);
   QtyDiscRemaining = System.Net.IPAddress.NetworkToHostOrder(QtyDiscRemaining);
   QtyFilledToday = System.Net.IPAddress.NetworkToHostOrder(QtyFilledToday);
   OrderPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderPrice)));
   TriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
   DiscQtyFlg = System.Net.IPAddress.NetworkToHostOrder(DiscQtyFlg);
   GoodTillDays = System.Net.IPAddress.NetworkToHostOrder(GoodTillDays);
   MinFillQty = System.Net.IPAddress.NetworkToHostOrder(MinFillQty);
   SettlementDays = System.Net.IPAddress.NetworkToHostOrder(SettlementDays);
   CompetitorPeriod = System.Net.IPAddress.NetworkToHostOrder(CompetitorPeriod);
   SolicitorPeriod = System.Net.IPAddress.NetworkToHostOrder(SolicitorPeriod);
   BseNoticeNum = System.Net.IPAddress.NetworkToHostOrder(BseNoticeNum);
   AuctionNo = System.Net.IPAddress.NetworkToHostOrder(AuctionNo);
   OIRefNumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OIRefNumber)));
   Basket = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Basket)));
   OrdTrdExchTradeNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdExchTradeNo);
   OrdTrdTradeQty = System.Net.IPAddress.NetworkToHostOrder(OrdTrdTradeQty);
   OrdTrdTradePrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrdTrdTradePrice)));
   OrdTrdTransCode = System.Net.IPAddress.NetworkToHostOrder(OrdTrdTransCode);
   OrdTrdSeqNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdSeqNo);
   OrdTrdSerialNo = System.Net.IPAddress.NetworkToHostOrder(OrdTrdSerialNo);
   MktProtectPer = System.Net.IPAddress.NetworkToHostOrder(MktProtectPer);
   ClientSettlemenType = System.Net.IPAddress.NetworkToHostOrder(ClientSettlemenType);
   Leg2Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Leg2Price)));
   TrailPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailPrice)));
   TrailAmt = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
   BookProfit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
   // For a short, HostToNetworkOrder performs the same byte reversal as NetworkToHostOrder, so
   // ATOrderType is converted the same way as the fields around it.
   ATOrderType = System.Net.IPAddress.HostToNetworkOrder(ATOrderType);
   TrailingOrderRefID = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));
   return this;
  }
 };
}
