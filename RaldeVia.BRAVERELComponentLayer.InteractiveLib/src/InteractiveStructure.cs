using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Fixed wire layout for an order detail record. Field order, field types and every SizeConst
    /// set the byte offsets, so adding, removing or reordering a field shifts every field after it.
    /// Pack = 4 puts doubles on 4-byte boundaries rather than 8, so the sender must use the same
    /// packing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct SUB_EQU_ORDERS_DETAIL_OLD
    {
        public double OrderNo;			//Unique order number - Assigned by OE
        public short SerialNo;			//For resends and SODs if required
        /// <summary>
        /// Character arrays hold one byte per element as text, so Twiddle leaves them as they are.
        /// Only multi-byte numeric fields need byte-order conversion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId; //1	// security Id of underlying 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;	//MktType|		// NRM /ODD /AUC /SPL etc..
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType; // new: must come from adapter, 1) 7 for RL 2) 8 for SL 3) CM for normal
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] exchid;			// NSE/BSE for Continuous market,CPP for NSE Call auction,PPP-> NSE Block Deal,PCP for BSE call auction,PCL BSE block Deal - Done for std query (In Case of Std Query this field value comes as blank)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId; //8
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNo;	//Exchange Order Number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid; //UCC client ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd; //BuySell B | S or X
        public short Transcode; //5
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;			//N |h|H|R|F|J|C|Y 
        public int QtyOriginal;		//Disclosed total qty
        public int QtyRemaining;		//RemainingDisc qty
        public int QtyDisc;		//Remaining quantity in case of a disclosed order. If Order is not disclosed then 0
        public int QtyDiscRemaining; //Order book id ??
        public int QtyFilledToday; //10
        public double OrderPrice;		//if price==0 then its marekt order
        public double TriggerPrice;	//trigger price applicable to SL orders only[for other order types Triggerprice will be 0] 
        public short DiscQtyFlg;	//Disclosed quantity Flag.1- Disclosed Qty; 2- Undisclosed Qty; 4-Disclosed Qty Random Reduced;8-Disclosed Qty- Randomly Replenish
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GtcFlg;		//Flag[Bitmask] 0x02 = 1=GTC; 0 (zero)=Not GTC
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlg;		//Flag[Bitmask] 0x01 = 1=Day; 0 (zero)=Not Day
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IocFlg;		//IOC flag[immediate or cancel] 1 = YES ; 0 (zero) = NO
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MINFillFlg;		//MIN fill flag[any value greater than or equal to 1='Y'; NA (No Action),0='NA'(wud be sent only if the VALUE is >=1)] 1= YES ; 0 = NO
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MktFlg;		//Market Flag 1 = YES ; NO (No) = NO	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlg;		//Stop Loss flag 0x16 ..1 bit set to which ever field is applicable for stop loss
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AonFlg; //AON Flag1 = YES ; NO = NO
        public short GoodTillDays;			//gtd order field for query[beautified in the adapter based on the datetime received from the exchange]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] Acccode; //Account code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] UmUserId;		//um user Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFlag;		//Retail flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;		//d2c1 flag
        public int MinFillQty;		//Min fill qty value
        public short SettlementDays;			//eg. R-3,etc.
        public short CompetitorPeriod; //competior margin period in seconds (NSE sends it in number of secs)
        public short SolicitorPeriod; //soliciter margin period in seconds (NSE sends it in number of secs)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Proclient;		//'P' - PRO, 'B' - BANK , OR 'C' - CUSTODIAL. To be used only for pro order from NNF.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;		//Type of Participating Order 'B' - BANK , OR 'C' - CUSTODIAL
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ParticipantCode;		//Custodial Participant Code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] CounterBrokerCode;		//ClearingMemberCode
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CustodianCode;		//Custodian Code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settler; //Settler ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] Remarks;		//Remarks
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;		//Flag for Placing OWN or CLIENT order
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ExtClientId;		//External Client Id
        public short BseNoticeNum;		//Max 13 alphanumeric/number if it is CO delivery order
        public int AuctionNo;			//Finally works out to 13 alphanumeric/number, if it is CO delivery order
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BseDelvFlag;		//BSE Delevery Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyBackFlg;		//indicates whether buy quantity should not be allowed to exceed the sell qty. If SET (1), it means that it is a Buy After order 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CarryFwdFlg;		//0 - Normal (default); 1 - Carry Forward;
        public double OIRefNumber;		// If BLK then it is 500.250mn, else it is 250.25mn
        public double Basket;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Reserve;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;    //Settlement Category 'G' or 'P' or 'R' or 'A', 'M' or 'E'
        //trade info.. comes at the end
        public int OrdTrdExchTradeNo;		//Exchange Trade Number
        public int OrdTrdTradeQty;		//Executed Trade quantity
        public double OrdTrdTradePrice;	//Traded Price
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] OrdTrdModifyingClientId;	//the user Id of the owner of the certain  order posted in the market. This field is not a part of the trade structure, but added for convenience of STP application since modification is trigged by owner of the order.
        public short OrdTrdTransCode;     //transaction code for for which a particular trade took place
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrdTrdStatus;		//"N:New Order;

        //O:Out For Exchange;P:Partially Open; T:Partially excuted and rest out for exchange; F: Fully executed;J:Partly Executed and Cancelled;C:COmpletely Cancelled;
        //h:Out for Exchange Modify;R:Out for Exchange Cancel;D - if any PRN(s) detected for the particular order
        public short OrdTrdSeqNo;		//Trade No
        public short OrdTrdSerialNo;		//Serial Number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrdBobBasketType;			//'1' = Basket ; 'B' = BOB; blank if non of the above applies Field takes values 1= single order,2,3,4 = basket 5 & more Bob
        public short MktProtectPer;
        public short ClientSettlemenType; //Client Sttlements type 0(zero) = Normal , 1 = Pay In/ Pay Out/ Near Physical
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;		//Client Category Type

        /// <summary>
        /// Converts each numeric field from network (big-endian) order to host order in place, then
        /// returns a copy of the result. A byte swap undoes itself, so calling this twice on the
        /// same value restores the original bytes. Call it exactly once for each received record.
        /// When called on a temporary or read-only copy, only the returned value holds the
        /// converted fields.
        /// </summary>
        public SUB_EQU_ORDERS_DETAIL_OLD Twiddle()
        {
            // When the global setting is off, the record is assumed to be in host order already,
            // and it is returned unchanged.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // NetworkToHostOrder has no double overload, so the raw 64 bits are swapped as a long
            // and then reinterpreted. Converting through a numeric cast instead would change the
            // value rather than the byte order.
            this.OrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderNo)));
            // On a little-endian host a short sent as bytes 01 02 would read as 0x0201 (513).
            // After the swap it reads as 0x0102 (258). On a big-endian host NetworkToHostOrder
            // does nothing.
            this.SerialNo = IPAddress.NetworkToHostOrder(this.SerialNo);
            this.Transcode = IPAddress.NetworkToHostOrder(this.Transcode);
            // Example: an int quantity of 1 arrives as bytes 00 00 00 01. Read on a little-endian
            // host without swapping, it would be 16777216.
            this.QtyOriginal = IPAddress.NetworkToHostOrder(this.QtyOriginal);
            this.QtyRemaining = IPAddress.NetworkToHostOrder(this.QtyRemaining);
            this.QtyDisc = IPAddress.NetworkToHostOrder(this.QtyDisc);
            this.QtyDiscRemaining = IPAddress.NetworkToHostOrder(this.QtyDiscRemaining);
            this.QtyFilledToday = IPAddress.NetworkToHostOrder(this.QtyFilledToday);
            this.OrderPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderPrice)));
            this.TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TriggerPrice)));
            this.DiscQtyFlg = IPAddress.NetworkToHostOrder(this.DiscQtyFlg);
            // Every numeric field in this record must appear in this list. A field left out stays
            // byte-reversed and quietly holds a wrong value.
            this.GoodTillDays = IPAddress.NetworkToHostOrder(this.GoodTillDays);
            this.MinFillQty = IPAddress.NetworkToHostOrder(this.MinFillQty);
            this.SettlementDays = IPAddress.NetworkToHostOrder(this.SettlementDays);
            this.CompetitorPeriod = IPAddress.NetworkToHostOrder(this.CompetitorPeriod);
            this.SolicitorPeriod = IPAddress.NetworkToHostOrder(this.SolicitorPeriod);
            this.BseNoticeNum = IPAddress.NetworkToHostOrder(this.BseNoticeNum);
            this.AuctionNo = IPAddress.NetworkToHostOrder(this.AuctionNo);
            this.OIRefNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OIRefNumber)));
            this.Basket = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Basket)));
            this.OrdTrdExchTradeNo = IPAddress.NetworkToHostOrder(this.OrdTrdExchTradeNo);
            this.OrdTrdTradeQty = IPAddress.NetworkToHostOrder(this.OrdTrdTradeQty);
            this.OrdTrdTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrdTrdTradePrice)));
            this.OrdTrdTransCode = IPAddress.NetworkToHostOrder(this.OrdTrdTransCode);
            this.OrdTrdSeqNo = IPAddress.NetworkToHostOrder(this.OrdTrdSeqNo);
            this.OrdTrdSerialNo = IPAddress.NetworkToHostOrder(this.OrdTrdSerialNo);
            this.MktProtectPer = IPAddress.NetworkToHostOrder(this.MktProtectPer);
            this.ClientSettlemenType = IPAddress.NetworkToHostOrder(this.ClientSettlemenType);
            return this;
        }
    }

    /// <summary>
    /// An update record that embeds the full order detail and then five timestamps. The detail's
    /// size and packing set where the first timestamp begins.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct SUB_EQU_ORDERS_UPD_REC_OLD	//for 3B it is OEUpdateTradeDetails
    {
        public SUB_EQU_ORDERS_DETAIL_OLD SubOrdersDetail;
        public INT_TIMESTAMP EntryDate; //Order entry date	
        public INT_TIMESTAMP OrderTime; //Order enrty time
        public INT_TIMESTAMP GoodTillDate;
        public INT_TIMESTAMP TradeTime; //time when the trade took place	
        public INT_TIMESTAMP TrdLastModifyTime;		// time when the last issued response had success	ful round trip

        public SUB_EQU_ORDERS_UPD_REC_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Calling Twiddle on a field of this struct works on the field itself, not on a copy,
            // so the return value can be ignored here. The nested call checks the global setting
            // again; that has no effect, because the setting was already checked above.
            this.SubOrdersDetail.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// A response that starts with the common response header, then a one-character message type,
    /// then the update record. Pack = 4 can insert padding after MsgType, and the sender must match
    /// that padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_EQU_ORDERS_UPD_RESP_OLD
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public SUB_EQU_ORDERS_UPD_REC_OLD SubOrder;

        public INT_EQU_ORDERS_UPD_RESP_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The header and the body each convert their own numeric fields. Both must be called,
            // or only part of the message ends up in host order.
            this.IntRespHeader.Twiddle();
            this.SubOrder.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// An order-interface response body. Its size depends on every SizeConst below, including the
    /// 255-character dealing-instruction field, so any change must match the sender byte for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct SUB_LOCAL_OI_RESP_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cCarryFwdFlag;    // '1' carry forward '0' - no carryforward 
        public char cTimeInForce; //  Day '0', IOC '3', Day before ‘0’ and Market Flag ‘Y’.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cProductId;        //0" or " " - Process Clear', '1' - Process as penny stocks (PPS) NSE. 
        public char cSide;      //  Buy '1', Sell '2'
        public char cOrdType;      //  Lmt '2', Mkt '1', StopLoss '3'
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cVwapType;      // VWAP1, VWAP2, VWAP3.
        public char cHandlInst; //  Automated Execution '1' Else 0;
        public char cExecInst; //  If 'A' means All_Or_None else NULL
        public char cIDSource; //  2=ISIN Number 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cIntSecId_a;        // ISIN number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] cCIOrdId_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] cOrgCIOrdId_a;		// OrigClOrdId d11-clordid...18Jun12- clordid  orderno2  //

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cDealerId_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] cAccount_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] c_aDealing_Instr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] cReassignDealerId_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] cCurrency;
        public short sOISerialNum;
        public int iTransCode;
        public int iOrdQty;		// RejOrdQty8.
        public int iPrevExecQty;
        public int iTotOIOutQty;
        public int iOIExecQty;		//  Cum Filled Qty
        public int iNseOrdOutQty;	//  If Exchange is NSE or NSEBlank  
        public int iBseOrdOutQty;   //  If Exchange is BSE then this field get filled
        public int iNseBaseVol;	//  If Exchange is NSE or NSEBlank  
        public int iBseBaseVol;   //  If Exchange is BSE then this field get filled
        public int iOrdRecptTime;
        public int iVwapStartTime;
        public int iVwapEndTime;
        public int iIntTransTime;    //  Send Date
        public int iGORSTransTime;      //  OE Send Date
        public int SalesTraderId;
        public int iDelegSalesTraderId;
        public double fPrice;    // If Stop Loss I have treated Price as triggerPrice else It is limit Price
        public double fAvgPrice;		//  Avg Price = Sum(qty*price)/Sum(qty)
        public double dBseVWAvgPrice; // BSEVol
        public double dNseVWAvgPrice; // NSEVol
        public double dAllVWAvgPrice; // AllVOl
        public double dIntOINum;		//idd
        public int iDiscQty;			//FWd
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cSettler;		//FWD
        public double dBseBaseVWAvgPrice;	//
        public double dNseBaseVWAvgPrice;	//
        public double fTriggerPrice;             //   Trigger Price In case of Stop Loss
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] cExchId;			// NSEX BSEI and Internal Code
        public int iNseStopVol;     //  If Exchange is NSE or NSEBlank  
        public int iBseStopVol;     //  If Exchange is BSE then this field get filled
        public short SpreadInd;  // Indicate whether order is placed with Spread scrip or not , Initially Default Value will be 0
        // We are treating it as settlement futures for now..
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cIntSecId_a1;
        public int iOIExecQty1;		// OE sending last fill qty
        /// <summary>
        /// Converts all int, short and double fields to host order. Single characters and character
        /// arrays are left as text.
        /// </summary>
        public SUB_LOCAL_OI_RESP_DATA Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.sOISerialNum = IPAddress.NetworkToHostOrder(this.sOISerialNum);
            this.iTransCode = IPAddress.NetworkToHostOrder(this.iTransCode);
            this.iOrdQty = IPAddress.NetworkToHostOrder(this.iOrdQty);
            this.iPrevExecQty = IPAddress.NetworkToHostOrder(this.iPrevExecQty);
            this.iTotOIOutQty = IPAddress.NetworkToHostOrder(this.iTotOIOutQty);
            this.iOIExecQty = IPAddress.NetworkToHostOrder(this.iOIExecQty);
            this.iNseOrdOutQty = IPAddress.NetworkToHostOrder(this.iNseOrdOutQty);
            this.iBseOrdOutQty = IPAddress.NetworkToHostOrder(this.iBseOrdOutQty);
            this.iNseBaseVol = IPAddress.NetworkToHostOrder(this.iNseBaseVol);
            this.iBseBaseVol = IPAddress.NetworkToHostOrder(this.iBseBaseVol);
            this.iOrdRecptTime = IPAddress.NetworkToHostOrder(this.iOrdRecptTime);
            this.iVwapStartTime = IPAddress.NetworkToHostOrder(this.iVwapStartTime);
            this.iVwapEndTime = IPAddress.NetworkToHostOrder(this.iVwapEndTime);
            this.iIntTransTime = IPAddress.NetworkToHostOrder(this.iIntTransTime);
            this.iGORSTransTime = IPAddress.NetworkToHostOrder(this.iGORSTransTime);
            this.SalesTraderId = IPAddress.NetworkToHostOrder(this.SalesTraderId);
            this.iDelegSalesTraderId = IPAddress.NetworkToHostOrder(this.iDelegSalesTraderId);
            // Swaps the double through its 64-bit pattern. fPrice and fTriggerPrice are converted
            // independently, so either one may be zero without affecting the other.
            this.fPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fPrice)));
            this.fAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fAvgPrice)));
            this.dBseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dBseVWAvgPrice)));
            this.dNseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dNseVWAvgPrice)));
            this.dAllVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dAllVWAvgPrice)));
            this.dIntOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dIntOINum)));
            this.iDiscQty = IPAddress.NetworkToHostOrder(this.iDiscQty);
            this.dBseBaseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dBseBaseVWAvgPrice)));
            this.dNseBaseVWAvgPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.dNseBaseVWAvgPrice)));
            this.fTriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fTriggerPrice)));
            this.iNseStopVol = IPAddress.NetworkToHostOrder(this.iNseStopVol);
            this.iBseStopVol = IPAddress.NetworkToHostOrder(this.iBseStopVol);
            this.SpreadInd = IPAddress.NetworkToHostOrder(this.SpreadInd);
            this.iOIExecQty1 = IPAddress.NetworkToHostOrder(this.iOIExecQty1);
            return this;
        }
    }   //sizeof 692 for d11 sizeof  is 728    //sizeof is 830

    /// <summary>
    /// An algorithmic download response that carries a record count, an algo transaction code and
    /// one embedded algo order entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_OMS_ALGO_OIB_DLOAD_DATA_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NumOfRecords;
        public int AlgoTcode;
        public SUB_ALGO_ORD_ENTRY sOIResp;
        public INT_OMS_ALGO_OIB_DLOAD_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.NumOfRecords = IPAddress.NetworkToHostOrder(this.NumOfRecords);
            this.AlgoTcode = IPAddress.NetworkToHostOrder(this.AlgoTcode);
            // The embedded entry converts its own fields. The outer numeric fields are converted
            // just above it.
            this.sOIResp.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Per-leg form of the algo download. The common response comes first, then the leg-specific
    /// order number and leg number.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_ALGO_DLOAD_DATA_RESP_MULTI//One Message gets converted into Multiple Legs
    {
        public INT_OMS_ALGO_OIB_DLOAD_DATA_RESP sAlgoResp; //common data for all messages
        public double fMLOrderNum;        //Multi leg specific order number.
        public short iLegNo;              //Leg No
        public INT_ALGO_DLOAD_DATA_RESP_MULTI Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The embedded response must be converted before this struct's own fields. Each level
            // swaps only the fields it declares, so no field is swapped twice.
            this.sAlgoResp.Twiddle();
            this.fMLOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMLOrderNum)));
            this.iLegNo = IPAddress.NetworkToHostOrder(this.iLegNo);
            return this;
        }
    }

    /// <summary>
    /// Download response that wraps one order-interface record, followed by series, execution time
    /// and algo quantities.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_OMS_OIB_DLOAD_DATA_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NumOfRecords;
        public SUB_LOCAL_OI_RESP_DATA sOIResp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] cSeries;
        public int OIExecTime;
        public int AlgoOutQty;		// in this algo out qty is algo qty send to market
        public int AlgoTradedQty;		//in this algo traded qty is cumm. Traded qty of individual algo order
        /// <summary>
        /// This is a single character, so it is not converted in Twiddle.
        /// </summary>
        public char fixAlgoStatusFlag;

        public INT_OMS_OIB_DLOAD_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.NumOfRecords = IPAddress.NetworkToHostOrder(this.NumOfRecords);
            this.sOIResp.Twiddle();
            this.OIExecTime = IPAddress.NetworkToHostOrder(this.OIExecTime);
            this.AlgoOutQty = IPAddress.NetworkToHostOrder(this.AlgoOutQty);		// algo parent "pending qty" to complete in child orders
            this.AlgoTradedQty = IPAddress.NetworkToHostOrder(this.AlgoTradedQty);	// when 0, algo is complete at remote.
            return this;
        }
    }

    /// <summary>
    /// Common prefix of entity requests: the request header followed by a 12-character entity id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct ENTITY_HEADER_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        public ENTITY_HEADER_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Only the header holds numeric fields, so converting the header is enough for the
            // whole request.
            this.IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Wraps the entity header request. Its layout must therefore follow ENTITY_HEADER_REQ exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct ENTITY_DETAILS_TCP_REQ
    {//entityfeedtype is 1
        public ENTITY_HEADER_REQ ObjEnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] EntityType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] EntityStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] GlobalEntityId;

        public ENTITY_DETAILS_TCP_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.ObjEnt.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Declares the header and entity id directly rather than through ENTITY_HEADER_REQ. This gives
    /// the same leading layout, followed by a 10-character strategy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct ENTITY_STRATEGY_REQ
    {//entityfeedtype is 2
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Strategy;

        public ENTITY_STRATEGY_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Entity limit request: the header, the entity id, then a short account type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_ENTITY_LIMIT_DETAILS_REQ
    {//entityfeedtype is 4
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        public short AccType;

        public INT_ENTITY_LIMIT_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntReqHeader.Twiddle();
            // HostToNetworkOrder performs the same byte reversal as NetworkToHostOrder. The stored
            // AccType therefore ends up swapped exactly as it would with the other call.
            this.AccType = IPAddress.HostToNetworkOrder(this.AccType);
            return this;
        }
    }

    /// <summary>
    /// Fund exposure details: two doubles followed by a short. With Pack = 4 the short comes right
    /// after the doubles, at offset 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct FUND_EXPOSURE_DETAILS
    {
        public double CnCAvaFund;
        public double CnCUtilisedFund;
        public short Settlementtype;

        public FUND_EXPOSURE_DETAILS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Both fund amounts are swapped through their 64-bit patterns. A value of zero reads
            // the same in either byte order.
            this.CnCAvaFund = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.CnCAvaFund)));
            this.CnCUtilisedFund = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.CnCUtilisedFund)));
            // This uses the same byte reversal as NetworkToHostOrder, so the converted
            // Settlementtype is identical whichever of the two calls is used.
            this.Settlementtype = IPAddress.HostToNetworkOrder(this.Settlementtype);
            return this;
        }
    }
}
