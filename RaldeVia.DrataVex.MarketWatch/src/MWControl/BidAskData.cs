/*
 * Holds one bid/ask pair: price, quantity and the BuyOrder/SellOrder figure for each side. It
 * gives the struct value equality, so two instances can be compared field by field.
 */
using System;

namespace MWControl
{

    public struct BidAskData
    {
        public double BuyPrice;
        public int BuyQuantity;
        public int BuyOrder;
        public double SellPrice;
        public int SellQuantity;
        public int SellOrder;

        public override int GetHashCode()
        {
            return this.BuyPrice.GetHashCode() ^ this.BuyQuantity.GetHashCode() ^ this.SellPrice.GetHashCode() ^ this.SellPrice.GetHashCode() ^ this.BuyOrder.GetHashCode();
        }

        /// <summary>
        /// Two values are equal only when all six fields match exactly. Prices compare with double
        /// ==, so a NaN price makes otherwise identical values unequal.
        /// </summary>
        public static bool operator ==(BidAskData a, BidAskData b)
        {
            return (a.BuyPrice == b.BuyPrice && a.BuyQuantity == b.BuyQuantity && a.SellPrice == b.SellPrice && a.SellQuantity == b.SellQuantity && a.BuyOrder == b.BuyOrder && a.SellOrder == b.SellOrder);
        }

        public static bool operator !=(BidAskData a, BidAskData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Uses the same six-field test as ==. Returns false for any object that is not a boxed
        /// BidAskData, including null.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is BidAskData)
            {
                BidAskData temp = (BidAskData)obj;
                return this.BuyOrder == temp.BuyOrder
                && this.BuyPrice == temp.BuyPrice && this.BuyQuantity == temp.BuyQuantity
                && this.SellOrder == temp.SellOrder
                && this.SellPrice == temp.SellPrice && this.SellQuantity == temp.SellQuantity;
            }
            return false;
        }
    }
}
