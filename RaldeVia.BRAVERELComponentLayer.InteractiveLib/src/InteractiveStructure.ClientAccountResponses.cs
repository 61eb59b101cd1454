/*
 * Declares fixed-layout value types that mirror binary response messages for client exposure, net
 * exposure, basket orders, dealer lists, common updates, client registration, client details and
 * bank details. Each struct uses sequential layout packed to 4 bytes with fixed-length char
 * arrays, so a block of received bytes can be marshalled straight into it. After marshalling, a
 * caller invokes the struct's Twiddle. Only when ConstantVariables.InteractiveTwiddle is set does
 * Twiddle reverse the byte order of its numeric fields in place, and it then returns the adjusted
 * copy. Outer messages twiddle their INT_RESP_HEADER and then the elements of their nested fixed
 * arrays, so one call on the outer struct converts the whole message, and Twiddle should run once
 * per received value because a second call swaps the numbers back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Receiving of telnet Exposuredetails
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct MARGIN_EXPOSURE_DETAILS
   {
       // Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
       public char[] ExchId;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] segment;

       //Short
       public short Settlementtype;

       //Double
       public double GrossLmtVal;

       //Double
       public double GrossExp;

       //Double
       public double MarginLmtVal;

       //Double
       public double MarginExp;

       //Double
       public double M2MLmtVal;

       //Double
       public double M2MExp;

       //Double
       public double NetLmtVal;

       //Double
       public double NetExp;

       /// <summary>
       /// Converts the numeric fields in place and returns the result; the char arrays need no
       /// conversion. With Pack = 4 the layout puts the 6-byte ExchId at 0, the 1-byte segment at 6
       /// and the short at 8. The first double goes at 12 rather than 16, so the eight doubles end
       /// at byte 76, which is the struct's marshalled size.
       /// </summary>
       public MARGIN_EXPOSURE_DETAILS Twiddle()
       {
           // When the flag is off, the value is returned exactly as marshalled, with no field
           // changed.
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }
           // HostToNetworkOrder performs the same 16-bit swap as NetworkToHostOrder, so the
           // received value is converted the same way. For example, a wire value of 1 arrives as
           // bytes 00 01, reads as 256 on a little-endian host, and becomes 1 again.
           this.Settlementtype =IPAddress.HostToNetworkOrder(this.Settlementtype);

           // Doubles have no byte-order overload, so each is reinterpreted as its 64 raw bits, the
           // bytes are reversed, and the result is reinterpreted as a double, with no numeric
           // conversion in between. For example, 1.0 is 0x3FF0000000000000 on the wire, reads as
           // 0x000000000000F03F on a little-endian host, and the swap restores 1.0.
           this.GrossLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(GrossLmtVal))));
           this.GrossExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(GrossExp))));
           this.MarginLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(MarginLmtVal))));
           this.MarginExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(MarginExp))));
           this.M2MLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(M2MLmtVal))));
           this.M2MExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(M2MExp))));
           this.NetLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(NetLmtVal))));
           this.NetExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(NetExp))));

           // The variable Twiddle was called on has also been converted already, so calling
           // Twiddle again on it, or on this returned copy, would swap every value back.
           return this;

       }

   }

    /// <summary>
    /// Exposure structure for the PMUpdateClinetExposure
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct CLIENT_ACCOUNT_DETAILS_RESP
   {
       /// <summary>
       /// The shared response header leads the layout, so its bytes are read first and every later
       /// field's offset depends on its size.
       /// </summary>
       public INT_RESP_HEADER IntRespHeader;

       //Fund Recs
       public short NoofFundRecs;

       //Exposure Recs
       public short NoofRecs;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
       public char[] EntityName;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] status;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] PhoneNo;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] PhoneNo2;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] FaxNo;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
       public char[] Strategy;

       /// <summary>
       /// ByValArray embeds exactly 9 FUND_EXPOSURE_DETAILS entries in the byte layout, whatever
       /// value NoofFundRecs holds.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
       public FUND_EXPOSURE_DETAILS[] FundExpoDet;

       /// <summary>
       /// Embeds 9 MARGIN_EXPOSURE_DETAILS entries of 76 bytes each, which is 684 bytes in the
       /// layout, independent of NoofRecs.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
       public MARGIN_EXPOSURE_DETAILS[] MarginExpoDet;

       /// <summary>
       /// Converts the header, the two counts, and then every one of the 9 slots in each nested
       /// array, whether or not the counts say a slot is in use.
       /// </summary>
       public CLIENT_ACCOUNT_DETAILS_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           // The return value is discarded. IntRespHeader is a field of this struct, so the call
           // acts on the stored header itself rather than on a copy.
           this.IntRespHeader.Twiddle();
           this.NoofFundRecs = IPAddress.NetworkToHostOrder(this.NoofFundRecs);
           this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
                     
           // The loops run over the array Length, which is 9 after marshalling; the record counts
           // do not limit them. A default-constructed value has null arrays here, so Twiddle
           // expects an instance produced by marshalling.
           for (Int32 i = 0; i < this.FundExpoDet.Length; i++)
           {
               // Calling Twiddle on an array element changes that element in place, which is why
               // the returned copy can be ignored.
               this.FundExpoDet[i].Twiddle();
           }

           for(Int32 i=0;i<this.MarginExpoDet.Length;i++)
           {
               this.MarginExpoDet[i].Twiddle();
           }

           return this;
       }
   }

    /// <summary>
    /// Receiving of telnet NetExposuredetails
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_NE_RESP
   {
       //Double
       public double NetLmtVal;

       //Double
       public double NetExp;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
       public char[] exchid;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] SegmentType;

       /// <summary>
       /// Only the two doubles need swapping, because exchid and SegmentType are single-byte chars.
       /// With Pack = 4 the doubles take bytes 0 to 15 and the chars take 16 to 22, giving a
       /// marshalled size of 24 after padding to a multiple of 4.
       /// </summary>
       public SUB_NE_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.NetLmtVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(NetLmtVal))));
           this.NetExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder((BitConverter.DoubleToInt64Bits(NetExp))));

           return this;
       }
    }

    /// <summary>
    /// NetExposure structure for the PMUpdateNetExposure
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct CLIENT_ACCOUNT_NE_DETAILS_RESP
   {
       public INT_RESP_HEADER IntRespHeader;

       //NetExposure Recs
       public short NoOfNetRec;

       /// <summary>
       /// Holds 9 embedded SUB_NE_RESP entries of 24 bytes each, which is 216 bytes in the layout,
       /// however many records NoOfNetRec reports.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
       public SUB_NE_RESP[] ObjNeDet;

       public CLIENT_ACCOUNT_NE_DETAILS_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

          

           this.IntRespHeader.Twiddle();

           // Elements are converted in place as in CLIENT_ACCOUNT_DETAILS_RESP. Whether this runs
           // before or after the count swap does not matter, because the loop bound is the array
           // Length, not NoOfNetRec.
           for (Int32 i = 0; i < this.ObjNeDet.Length; i++)
           {
               this.ObjNeDet[i].Twiddle();
           }
           // HostToNetworkOrder applies the same 16-bit byte swap as NetworkToHostOrder, so the
           // count ends up in host order like the other numbers.
           this.NoOfNetRec = IPAddress.HostToNetworkOrder(this.NoOfNetRec);

           return this;
       }
   }

    /// <summary>
    /// Basket Order BOB Response for

    /// BasketOrderDownOrder,BasketOrderDownAdd,BasketOrderDownCancel,BasketOrderDownModify,BOBMessage
    /// The structures would refect the response from progressor(SRVBASKET)
    /// which could then be used by various BOB screen, progressor,front-end,telnet,admin 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_BOB_DOWNLOAD_RESP
   {
       public INT_RESP_HEADER IntRespHeader;
       //2-Basket Header Response

       //Double
       public double BasketOrderNo;

       //Double
       public Double BasketId;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] clientid;

       //Char
       public char status;

       //Char
       public char Side;

       //int- internal-host to network byte order
       public int Transcode;

       //Char
       public char MsgType;

       #region Twiddling

       /// <summary>
       /// Swaps the header, the two doubles and the 32-bit Transcode. Under the default Ansi
       /// marshalling, clientid, status, Side and MsgType are single-byte chars and stay as
       /// received.
       /// </summary>
       public INT_BOB_DOWNLOAD_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }


           this.IntRespHeader.Twiddle();
           // BasketOrderNo and BasketId are doubles, so their bits are swapped as raw 64-bit
           // integers and then reinterpreted, as in MARGIN_EXPOSURE_DETAILS.
           this.BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.BasketOrderNo)));
           this.BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.BasketId)));
           // NetworkToHostOrder for an int reverses four bytes. For example, bytes 00 00 01 2C on
           // the wire read as 0x2C010000 on a little-endian host and become 300.
           this.Transcode = IPAddress.NetworkToHostOrder(Transcode);

           return this;
       }

       #endregion
   }


    /// <summary>
    /// Basket Order Master for the responses
    /// progressor(SRVBASKET) returns the response 
    /// These responses could be requested for the purpose screen, front-end,telnet,admin
    /// 
    /// BOBasketAdd,BOBasketModify,BOBasketCopy,BOBasketDelete,BOBasketDelete
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_BASK_MASTER_DOWNLOAD_RESP
   {
        public INT_RESP_HEADER IntRespHeader;
        //1-If success return the whole Download 
        //2-If failed it should report only the Error string else callers can traceback the Transcode and Transdate
        //Please refer the Response Code for success and failure

        //4-Basket Name

        //Double
        public Double BasketId;

        //String
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BasketType;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Multileg;

        //String
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] BasketDesc;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Foruser;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ClientSpec;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] PriceType;

        //Int-
        public int CreatedBy;

        //Date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] CreatedDate;

        //Int
        public int UpdatedBy;

        //Date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] UpdateedDate;

        //STRING
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Origin;


        //Char
        public char MsgType;

        #region Twiddling

        /// <summary>
        /// Converts only the header, BasketId, CreatedBy and UpdatedBy; the dates travel as
        /// 15-character text and need no swap.
        /// </summary>
        public INT_BASK_MASTER_DOWNLOAD_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();

           this.BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.BasketId)));
           this.CreatedBy = IPAddress.NetworkToHostOrder(CreatedBy);
           this.UpdatedBy = IPAddress.NetworkToHostOrder(UpdatedBy);
           return this;
       }

       #endregion


   }

    /// <summary>
    /// Mirrors one basket detail line of the response. Besides the header, the numbers it carries
    /// are BasketId, SerialNo, strikeprice, QtyPct and Price, and the other fields are single chars
    /// or char arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_BASK_DETAILS_DOWNLOAD_RESP
   {
        public INT_RESP_HEADER IntRespHeader;

        //1-If success return the whole Download 
        //2-If failed it should report only the Error string else callers can traceback the Transcode and Transdate
        //Please refer the Response Code for success and failure

        //3-Json Array of Basket Detail

        //Binary
        public char buysell;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;

        //Double
        public Double BasketId;

        //Int
        public int SerialNo;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchid;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;

        //Date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] ExpiryDate;

        //Double
        public double strikeprice;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;

        //Double
        public double QtyPct;

        //Double
        public double Price;

        //Char  
        public char MsgType;

        #region Twiddling

        /// <summary>
        /// Swaps each multi-byte number this struct declares. buysell and MsgType are single chars,
        /// and the text fields stay as received.
        /// </summary>
        public INT_BASK_DETAILS_DOWNLOAD_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();

           this.BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.BasketId)));
           this.SerialNo = IPAddress.NetworkToHostOrder(SerialNo);
           this.strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
           this.QtyPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(QtyPct)));
           this.Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
           return this;
       }

       #endregion




//Binary	!Buy/Sell indicator
//Binary	!Scrip Short Name
//Binary	!Exchange segments ('NF','BF','CD','MT')
//String	!Secrity Identifier
//Binary	!Exchange
//Double	!Strike Price
//Binary	!Option Type ("CE","PE")
//Double	!Quantity
//Double	!Price/LTP ("Pvt Price","MKT Price")
//Char:     PM,OM,SM							
   }

    /// <summary>
    /// Dealer List Response
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_RE_DEALER_LIST_RESP
   {
       //Common header For All AI Requests/Responses
       public INT_RESP_HEADER IntRespHeader;

       //Binary
       public char MsgType;

       //Array Integers
        //Int : PM-100x Ext
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public Int32[] DealerId;

       #region Twiddling

       /// <summary>
       /// Converts the header and all 100 dealer ids. The loop limit is a literal matching
       /// SizeConst = 100, so changing the array size requires changing both values together.
       /// </summary>
       public INT_RE_DEALER_LIST_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();

          // PM-100x Ext 
           for (int intLoof = 0; intLoof < 100; intLoof++)
           {
               // Each id is a 32-bit integer, so its four bytes are reversed. An id of 7 arrives
               // as 00 00 00 07 and would read as 117440512 on a little-endian host without this
               // step.
               this.DealerId[intLoof] = IPAddress.NetworkToHostOrder(this.DealerId[intLoof]);
           }

           return this;
       }

       #endregion

   }

    /// <summary>
    /// Dealer List Error Response
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_RE_DEALER_LIST_ERROR_RESP
   {
        //common header For All AI Requests/Responses
        public INT_RESP_HEADER IntRespHeader;

        //Error String
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ErrString;

        //T Code
        //Int
        public Int32 Tcode;

        #region Twiddling

        /// <summary>
        /// Only the header and the 32-bit Tcode are swapped, because ErrString is text.
        /// </summary>
        public INT_RE_DEALER_LIST_ERROR_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();
           this.Tcode = IPAddress.NetworkToHostOrder(Tcode);

           return this;
       }

       #endregion

   }


    /// <summary>
    /// added on 13-12-16 for PMUpdateCommon Response structure ID-197764
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_UPDATE_COMMON_RESP
   {
       //Common Response header-For All AI Responses
       public INT_RESP_HEADER IntRespHdr;

       // TimeStamp Value From the Host/ESB/EFeed Master
       public INT_TIMESTAMP HostTime;

       /// <summary>
       /// Int16 takes 2 bytes and is aligned to a 2-byte boundary after HostTime.
       /// </summary>
       public Int16 ErrorId;

       /// <summary>
       /// Int32 aligns to 4 under Pack = 4, so up to 2 padding bytes may sit between ErrorId and
       /// this field.
       /// </summary>
       public Int32 TotalNumOfRec;

       #region Twiddling

       /// <summary>
       /// Converts the header, ErrorId and TotalNumOfRec. The IPAddress overload chosen by each
       /// field's type reverses 2 or 4 bytes respectively.
       /// </summary>
       public INT_UPDATE_COMMON_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHdr.Twiddle();
           this.ErrorId = IPAddress.NetworkToHostOrder(ErrorId);
           this.TotalNumOfRec = IPAddress.NetworkToHostOrder(TotalNumOfRec);

           return this;
       }

       #endregion
   }

    /// <summary>
    /// Client Details Registraiotn Response
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_OWS_CLIENT_REGISTRATION_RESP
   {
        //Common header For All AI Requests/Responses
        public INT_RESP_HEADER IntRespHeader;

        //String
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;

        //String
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ClinetName;

        //string-Alphanumeric-Char Array((BINARY:byte array) -Datatype
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] TokenId;

        //string-Alphanumeric-Char Array((BINARY:byte array) -Datatype
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Strategy;

        //Binary
        public char Dmg_Flg;

        //Binary
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] Dmg_url;

        #region Twiddling

        /// <summary>
        /// Only the header needs conversion, because every other field is a char array or a single
        /// char.
        /// </summary>
        public INT_OWS_CLIENT_REGISTRATION_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();

           return this;
       }

       #endregion
   }

    /// <summary>
    /// Client Details Response
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_OWS_CLIENT_DETAILS_RESP
   {
       //Response header
       public INT_RESP_HEADER IntRespHeader;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] c_aEntityId;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
       public char[] c_aClientName;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
       public char[] c_aClientType;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] c_aVerification_Code;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] c_DP_Avail_Flg;

       //Float
       public float fDP_Haircut_Pct;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] c_aControllerId;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] c_aNseEquDefCust;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] c_aNseDrvDefCust;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] c_aBseEquDefCust;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] c_aBseDrvDefCust;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
       public char[] c_aDefExch;

       //int- int-ntoh
       public int iDefQty;

       //int-ntoh
       public int iDefDecPts;

       //string
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] c_RoundTrimFlag;

       //string RpLimitStrategy
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
       public char[] c_Rp_Limit_Strategy;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] cFamilyID;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] cAccType;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] cExchClientID;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 175)]
       public char[] cRelationshipManager;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
       public char[] CAClientType;

       //Append(27-05-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
       public char[] cEM_IntraProdPriv;

       //Append(05-06-2014 for mult product)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
       public char[] c_ClientPrivilege;

       //Append (05-06-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] MF_Nse_Priv;

       //Append (05-06-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] MF_Bse_Priv;

       //Append (05-06-2014)
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] KYC;

       /// <summary>
       /// Holds 60 characters, the same width as the client name in the registration response.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
       public char[] SecondCliName;

       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
       public char[] ThirdCliName;

       /// <summary>
       /// A one-character flag that ends the fixed layout.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] MFD_Priv;

       

       /// <summary>
       /// Converts the header, the float haircut percentage and the two ints. The many char arrays
       /// are text and flags, and they stay as received.
       /// </summary>
       public INT_OWS_CLIENT_DETAILS_RESP Twiddle()
       {

           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();

           // There is no float overload, so the float's 4 bytes are read as an int, reversed, and
           // turned back into a float. Only the order of the bits changes, never their values.
           this.fDP_Haircut_Pct = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder((BitConverter.ToInt32(BitConverter.GetBytes(fDP_Haircut_Pct), 0)))), 0);
           this.iDefQty = IPAddress.NetworkToHostOrder(this.iDefQty);
           this.iDefDecPts = IPAddress.NetworkToHostOrder(this.iDefDecPts);

           return this;
       }


   }


    /// <summary>
    /// Describes one bank account entry made only of char arrays and a single char, so it has no
    /// multi-byte numbers to reorder.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_BANK_DETAILS
   {
       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
       public char[] AccountNo;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
       public char[] BankCode;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
       public char[] EntityId;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] AccountStatus;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] CompanyId;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] DefaultAcc;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] AccCustId;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
       public char[] AccType;

       //Binary
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] ResStatus;

       //String
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
       public char[] BranchCode;

       //Char 2015-12-25-Append:119770
       public char POAEligibility;

       /// <summary>
       /// IFSCCode and PANNumber follow the single-byte POAEligibility with no padding, because
       /// char arrays need no alignment.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
       public char[] IFSCCode;

       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
       public char[] PANNumber;

       /// <summary>
       /// Both branches return the value unchanged, since there are no numbers. This lets the outer
       /// response call Twiddle on each entry in the same way as other nested types.
       /// </summary>
       public SUB_BANK_DETAILS Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           return this;
       }


   }

    /// <summary>
    /// Holds one single-char POA eligibility flag, so each entry marshals as one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_BANK_DETAILS_POA
   {
       //Char 2015-12-25-Append:119770
       public char POAEligibility;

       /// <summary>
       /// Returns the value unchanged in both branches, because a single byte has no byte order.
       /// </summary>
       public SUB_BANK_DETAILS_POA Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           return this;
       }
   }

    /// <summary>
    /// The bank details reply holds the header, a one-char message type and a 16-bit record count,
    /// followed by 7 fixed account slots and 7 matching POA flag slots.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_OWS_CLIENT_BANK_DETAILS_RESP
   {
       //Int Response Header
       public INT_RESP_HEADER IntRespHeader;

       //Char
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
       public char[] MsgType;

       // Client Bank Account Array Array Details
       public Int16 NoofRecs;

       /// <summary>
       /// Always embeds 7 SUB_BANK_DETAILS entries in the layout, regardless of NoofRecs.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
       public SUB_BANK_DETAILS[] SubBankDetails;

       /// <summary>
       /// Seven one-byte entries that follow the account array, one for each account slot.
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
       public SUB_BANK_DETAILS_POA[] SubBankDetailsPOA;

       public INT_OWS_CLIENT_BANK_DETAILS_RESP Twiddle()
       {
           if (!ConstantVariables.InteractiveTwiddle)
           {
               return this;
           }

           this.IntRespHeader.Twiddle();
           // The 16-bit count is swapped like the other shorts, but the loops below do not use it
           // as a bound.
           this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);

           Int32 i = 0;
           for (i = 0; i < this.SubBankDetails.Length; i++)
           {
               this.SubBankDetails[i].Twiddle();
           }

           //2015-12-25-Append:119770
           for (i = 0; i < this.SubBankDetails.Length; i++)
           {
               // The loop bound is SubBankDetails.Length. Both arrays hold 7 elements after
               // marshalling, so the loop covers every POA slot.
               this.SubBankDetailsPOA[i].Twiddle();
           }

           return this;
       }
   }




}
