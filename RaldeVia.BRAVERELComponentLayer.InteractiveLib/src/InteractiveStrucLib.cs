/*
 * Defines fixed-layout structs for a brokerage-details record and for an expiry request and
 * response, so raw message bytes can be marshalled straight onto them. Each struct's Twiddle
 * converts its multi-byte numeric fields from network (big-endian) order to host order, but only
 * when ConstantVariables.InteractiveTwiddle is set. Char arrays and single chars are never
 * converted. The request and response hand their header's conversion and comparison to the header
 * type itself. Equality is by field value, exposed through Equals and the == and != operators.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Sequential layout with Pack = 4 keeps fields in declaration order and caps their alignment
    /// at four bytes, so the marshalled size and offsets depend on that order; moving or retyping a
    /// field shifts every offset after it.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_BEOKERAGE_DETAILS
    {
        /// <summary>
        /// Two bytes wide; it is the only integer field, so Twiddle swaps it with the Int16
        /// overload of NetworkToHostOrder.
        /// </summary>
        public Int16 SchemeId;

        /// <summary>
        /// ByValArray with SizeConst = 1 stores one char inline in the record rather than a
        /// pointer, and Twiddle leaves it untouched because a single char has no byte order to fix.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Segment;

        /// <summary>
        /// Every float from here to EMarginBrokerage is four bytes wide, and Twiddle reverses the
        /// bytes of each one through its Int32 bit pattern.
        /// </summary>
        public float GST;

        public float STT;

        public float STO;

        public float ETO;

        public float SD;

        public float Buy;

        public float Sell;

        public float SqrOffBuy;

        public float SqrOffSell;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OptBrokerageFlg;

        public float MinBrokVal;

        public float OptLotBrokVal;

        public float BuyFixBrokerage;

        public float SellFixBrokerage;

        public float BuySqrFixBrokerage;

        public float SellSqrFixBrokerage;

        public float OptionSTTBrokerage;

        public float BSESTTBrokerage;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BrokerageType;

        public float FlatBrokerageValue;

        public float EMarginBrokerage;

        /// <summary>
        /// A 300-char inline block that Twiddle never touches, though Equals still compares it
        /// element by element, so differing padding bytes make two records unequal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public char[] Reserved;

        /// <summary>
        /// The char arrays compare by content, so two copies marshalled separately from the same
        /// bytes are equal. A NaN rate never equals itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SUB_BEOKERAGE_DETAILS)
            {
                SUB_BEOKERAGE_DETAILS local = (SUB_BEOKERAGE_DETAILS)obj;
                // The float fields use ==, so 0.0 and -0.0 count as equal, and the chain stops at
                // the first field that differs.
                return (((((((((((((((((((((((this.SchemeId == local.SchemeId) && StructuralComparisons.StructuralEqualityComparer.Equals(this.Segment, local.Segment)) && (this.GST == local.GST)) && (this.STT == local.STT)) && (this.STO == local.STO)) && (this.ETO == local.ETO)) && (this.SD == local.SD)) && (this.Buy == local.Buy)) && (this.Sell == local.Sell)) && (this.SqrOffBuy == local.SqrOffBuy)) && (this.SqrOffSell == local.SqrOffSell)) && StructuralComparisons.StructuralEqualityComparer.Equals(this.OptBrokerageFlg, local.OptBrokerageFlg)) && (this.MinBrokVal == local.MinBrokVal)) && (this.OptLotBrokVal == local.OptLotBrokVal)) && (this.BuyFixBrokerage == local.BuyFixBrokerage)) && (this.SellFixBrokerage == local.SellFixBrokerage)) && (this.BuySqrFixBrokerage == local.BuySqrFixBrokerage)) && (this.SellSqrFixBrokerage == local.SellSqrFixBrokerage)) && (this.OptionSTTBrokerage == local.OptionSTTBrokerage)) && (this.BSESTTBrokerage == local.BSESTTBrokerage)) && StructuralComparisons.StructuralEqualityComparer.Equals(this.BrokerageType, local.BrokerageType)) && (this.FlatBrokerageValue == local.FlatBrokerageValue)) && (this.EMarginBrokerage == local.EMarginBrokerage)) && StructuralComparisons.StructuralEqualityComparer.Equals(this.Reserved, local.Reserved);
            }
            return false;
        }

        /// <summary>
        /// Changes this instance in place and also returns a copy of it. On a little-endian host, a
        /// second call swaps the bytes back, so it must run exactly once per marshalled record.
        /// </summary>
        public SUB_BEOKERAGE_DETAILS Twiddle()
        {
            // With conversion turned off, the record is returned exactly as it was read.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // For example, a value of 258 sent big-endian as 01 02 is read on a little-endian host
            // as 0x0201 (513), and the swap restores 0x0102 (258).
            this.SchemeId = System.Net.IPAddress.NetworkToHostOrder(this.SchemeId);
            // NetworkToHostOrder has no float overload, so the float's bits are read as an Int32,
            // swapped, and turned back into a float. For example, 1.0f (bits 0x3F800000) sent as
            // 3F 80 00 00 is read as bits 0x0000803F, and the swap gives 0x3F800000, which is 1.0
            // again.
            this.GST = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.GST), 0))), 0);
            this.STT = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.STT), 0))), 0);
            this.STO = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.STO), 0))), 0);
            this.ETO = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.ETO), 0))), 0);
            this.SD = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SD), 0))), 0);
            this.Buy = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.Buy), 0))), 0);
            this.Sell = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.Sell), 0))), 0);
            this.SqrOffBuy = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SqrOffBuy), 0))), 0);
            this.SqrOffSell = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SqrOffSell), 0))), 0);
            this.MinBrokVal = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.MinBrokVal), 0))), 0);
            this.OptLotBrokVal = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.OptLotBrokVal), 0))), 0);
            this.BuyFixBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.BuyFixBrokerage), 0))), 0);
            this.SellFixBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SellFixBrokerage), 0))), 0);
            this.BuySqrFixBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.BuySqrFixBrokerage), 0))), 0);
            this.SellSqrFixBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.SellSqrFixBrokerage), 0))), 0);
            this.OptionSTTBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.OptionSTTBrokerage), 0))), 0);
            this.BSESTTBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.BSESTTBrokerage), 0))), 0);
            this.FlatBrokerageValue = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.FlatBrokerageValue), 0))), 0);
            this.EMarginBrokerage = System.BitConverter.ToSingle(System.BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.EMarginBrokerage), 0))), 0);

            // Because this is a struct, the caller gets a separate copy carrying the converted
            // values.
            return this;
        }


        /// <summary>
        /// Boxes both sides and goes through Equals(object), so the array-content rule applies
        /// here too.
        /// </summary>
        public static bool operator ==(SUB_BEOKERAGE_DETAILS left, SUB_BEOKERAGE_DETAILS right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SUB_BEOKERAGE_DETAILS left, SUB_BEOKERAGE_DETAILS right)
        {
            // Defined through ==, so the two operators always give opposite answers.
            return !(left == right);
        }
    }

    /// <summary>
    /// Holds nothing but the request header, so its layout, equality and byte-order conversion all
    /// come from INT_REQUEST_HEADER.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct CTCL_EXPIRY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;   //Request Header

        public override bool Equals(object obj)
        {
            if (obj is CTCL_EXPIRY_REQ)
            {
                CTCL_EXPIRY_REQ local = (CTCL_EXPIRY_REQ)obj;
                // EqualityComparer.Default uses the header type's own IEquatable implementation or
                // its Equals override, whichever it has.
                return EqualityComparer<INT_REQUEST_HEADER>.Default.Equals(this.IntReqHeader, local.IntReqHeader);
            }
            return false;
        }

        public CTCL_EXPIRY_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // Called for its effect on the field; its return value is discarded.
            this.IntReqHeader.Twiddle();
            
            return this;
        }

        public static bool operator ==(CTCL_EXPIRY_REQ left, CTCL_EXPIRY_REQ right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CTCL_EXPIRY_REQ left, CTCL_EXPIRY_REQ right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// Expiry reply: the response header comes first, followed by the expiry fields, packed at most
    /// four-byte aligned like the other records.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CTCL_EXPIRY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;   //Response Header

        /// <summary>
        /// Eleven chars stored inline; Twiddle does not convert them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate;
        public Int16 DaysToExpire;
        public Int32 StatusIndicator;
        /// <summary>
        /// A single char, which Twiddle does not convert.
        /// </summary>
        public char MsgType;
        public Int16 NoOfRecs;                //No Of Records return

        public override bool Equals(object obj)
        {
            if (obj is CTCL_EXPIRY_RESP)
            {
                CTCL_EXPIRY_RESP local = (CTCL_EXPIRY_RESP)obj;

                // The fields are compared in declaration order, and the chain stops at the first
                // mismatch.
                return (((((EqualityComparer<INT_RESP_HEADER>.Default.Equals(this.IntRespHeader, local.IntRespHeader)) && 
                             EqualityComparer<char[]>.Default.Equals(this.ExpiryDate, local.ExpiryDate)) && 
                             (this.DaysToExpire == local.DaysToExpire)) && 
                          (this.StatusIndicator == local.StatusIndicator)) && 
                          EqualityComparer<char>.Default.Equals(this.MsgType, local.MsgType)) && 
                          (this.NoOfRecs == local.NoOfRecs);
            }
            return false;
        }

        public CTCL_EXPIRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The header is converted before the body fields, but no field depends on another, so
            // the order does not affect the result.
            this.IntRespHeader.Twiddle();
            // The Int16 cast picks the two-byte overload, so exactly the field's two bytes are
            // reversed.
            this.DaysToExpire = System.Net.IPAddress.NetworkToHostOrder((Int16)this.DaysToExpire);
            // Reversed as a four-byte integer, so a value sent as 00 00 00 01 comes out as 1 on a
            // little-endian host.
            this.StatusIndicator = System.Net.IPAddress.NetworkToHostOrder(this.StatusIndicator);
            this.NoOfRecs = System.Net.IPAddress.NetworkToHostOrder((Int16)this.NoOfRecs);
            return this;
        }

        public static bool operator ==(CTCL_EXPIRY_RESP left, CTCL_EXPIRY_RESP right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CTCL_EXPIRY_RESP left, CTCL_EXPIRY_RESP right)
        {
            return !(left == right);
        }
    }
    
}
