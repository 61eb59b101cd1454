/*
 * Builds SQL filter text and runs the trade queries for two-leg spread orders of type BSP or SSP.
 * GetSecCondForTrades returns the symbol, strike, option-type and instrument conditions through
 * its out parameter. It writes the expiry and order-type fragments into class fields for per-leg
 * matching, so callers must read those fields separately. ShowResultsForTrades executes one side's
 * query, adds a multiplier per row, totals quantity and value, and reformats expiry dates for
 * display. getOIRefId and GetPartQueriesNetPositionDeriavative build their own filters into
 * builder fields, and EscapeSql doubles quotes in every text value placed inside a literal.
 */
using System;
using System.Text;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        #region methods in regard to Traed Positions
        /// <summary>
        /// Only the symbol, strike, option and instrument conditions come back in secCond. The
        /// expiry and spread-type conditions go into lsWhrcond_exprdate, lsWhrcond_exprdate1,
        /// lsWhrcond_exprdate2 and the lsCDX variants, and lsCondForCountQuery is set too. Those
        /// fields are not cleared at the start, so a branch that does not assign one leaves the
        /// value from an earlier call in place.
        /// </summary>
        public void GetSecCondForTrades(out string secCond, string buysell)
        {
            // The out parameter must be assigned before any path can return. On an exception the
            // rethrow below means the caller never reads it.
            secCond = string.Empty;
            StringBuilder whereCond = new StringBuilder();
            try
            {
                // A null Symbol throws here, and the catch rethrows the exception. An empty Symbol
                // adds no symbol filter.
                if (Symbol.Length > 0)
                {
                    if ((Exchange == "ALL") || (Instrument == "EQUITY"))
                    {
                        // When Exchange is ALL or the instrument is EQUITY, LIKE is used so any
                        // SQL pattern characters in Symbol take effect. The instrument-specific
                        // case further down uses exact equality.
                        whereCond.Append(" and b.symbol like  " + "'" + EscapeSql(Symbol) + "'");
                    }
                    else if (Instrument == "ALL")
                    {
                        whereCond.Append(" and b.symbol like  " + "'" + EscapeSql(Symbol) + "'");
                    }
                    else
                    {
                        whereCond.Append(" and b.symbol ='" + EscapeSql(Symbol) + "'");
                    }
                }
                // Expiry fragments for a single segment are built only when both leg dates are
                // present. If either is empty, none of the expiry fields are touched by this
                // block.
                if ((ExpDt1 != "") && (ExpDt2 != ""))
                {
                    // Segment D correlates against Drv_orders, and segment F correlates against
                    // Cdx_orders.
                    if (Segment == "D")
                    {
                        if (SpreadType == "ALL")
                        {
                            // With both spread types on the buy side, the BSP fragment needs the
                            // row's own expiry to equal ExpDt2 and the order to have leg 1 at
                            // ExpDt1. The SSP fragment needs the row at ExpDt1 and leg 2 at
                            // ExpDt2.
                            if (buysell == "B")
                            {
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    // Convert.ToDateTime parses with the current culture and
                                    // throws FormatException on unreadable text, which the catch
                                    // rethrows. .Date drops any time part.
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    // The date is written as dd/MM/yyyy by hand, so a day of 5 and
                                    // a month of 3 become '05/03/' followed by the four-digit
                                    // year, whatever the culture's own format. The fragment starts
                                    // with "and" and no leading space, so the text it is appended
                                    // to must end in whitespace.
                                    lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    // The subquery refers to the outer alias a, and the fragment
                                    // filters on b.EXPIRY_DATE. Any query that embeds these
                                    // fragments must therefore define both aliases a and b.
                                    lsWhrcond_exprdate = lsWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='BSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                                }
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsWhrcond_exprdate2 = lsWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='SSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                                }
                            }
                            else
                            {
                                // On the sell side the leg roles swap. BSP matches rows at ExpDt1
                                // whose order has leg 2 at ExpDt2, and SSP matches rows at ExpDt2
                                // whose order has leg 1 at ExpDt1.
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsWhrcond_exprdate = lsWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='BSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                                }
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsWhrcond_exprdate2 = lsWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='SSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                                }
                            }
                        }
                        else if (((SpreadType == "BSP") && (buysell == "B")) || ((SpreadType == "SSP") && (buysell == "S")))
                        {
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate1 = "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='" + SpreadType + "')";
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='" + SpreadType + "'";
                        }
                        else if (((SpreadType == "BSP") && (buysell == "S")) || ((SpreadType == "SSP") && (buysell == "B")))
                        {
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate1 = "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='" + SpreadType + "')";
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='" + SpreadType + "'";
                        }
                    }
                    else if (Segment == "F")
                    {
                        if (SpreadType == "ALL")
                        {
                            if (buysell == "B")
                            {
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsCDXWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsCDXWhrcond_exprdate = lsCDXWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='BSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                                }
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsCDXWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsCDXWhrcond_exprdate2 = lsCDXWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='SSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                                }
                            }
                            else
                            {
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsCDXWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsCDXWhrcond_exprdate = lsCDXWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='BSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                                }
                                if ((ExpDt1 != "") && (ExpDt2 != ""))
                                {
                                    DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                                    lsCDXWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                                    DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                                    lsCDXWhrcond_exprdate2 = lsCDXWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='SSP')";
                                }
                                else
                                {
                                    lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                                }
                            }
                        }
                        else if (((SpreadType == "BSP") && (buysell == "B")) || ((SpreadType == "SSP") && (buysell == "S")))
                        {
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate1 = "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='" + SpreadType + "')";
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='" + SpreadType + "'";
                        }
                        else if (((SpreadType == "BSP") && (buysell == "S")) || ((SpreadType == "SSP") && (buysell == "B")))
                        {
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate1 = "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='" + SpreadType + "')";
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='" + SpreadType + "'";
                        }
                    }

                }

                // The count condition is captured after the D and F blocks and before the Segment
                // ALL block below reassigns lsWhrcond_exprdate. With Segment ALL it therefore
                // holds the field's value from before this call.
                lsCondForCountQuery = lsWhrcond_exprdate;
                // The options flag is looked up by the trimmed instrument name, so a null
                // Instrument throws here.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                {
                    // A strike of zero means no strike filter. Any other value is compared
                    // numerically in the form produced by ToString.
                    if (StrikePrice.ToString() != "" && StrikePrice != 0)
                    {
                        whereCond.Append(" and b.STRIKE_PRICE = " + StrikePrice.ToString() + "");
                    }
                    // An OptType of null, empty, ALL or XX adds no option-type condition.
                    if (OptType != null)
                    {
                        if (OptType != "" && OptType != "ALL")
                        {
                            if (OptType != "XX")
                            {
                                whereCond.Append(" and b.OPTION_TYPE = " + "'" + EscapeSql(OptType) + "'");
                            }
                        }
                    }
                }
                // An instrument of ALL skips the instrument filter, and any other value is matched
                // exactly on b.INSTRUMENT_NAME.
                if (Instrument != "ALL")
                {
                    whereCond.Append("and b.INSTRUMENT_NAME = '" + EscapeSql(Instrument) + "'");
                }
                // Segment ALL builds Drv and Cdx fragments side by side with the same leg mapping
                // as the per-segment ALL case, whatever SpreadType holds. When either date is
                // empty, only the non-CDX fields get the bare order-type condition, and the lsCDX
                // fields keep their earlier values.
                if (Segment == "ALL")
                {
                    // On the buy side, BSP means the row is at ExpDt2 with leg 1 at ExpDt1, and
                    // SSP means the row is at ExpDt1 with leg 2 at ExpDt2. Each of these is
                    // written once for Drv_orders and once for Cdx_orders.
                    if (buysell == "B")
                    {
                        if ((ExpDt1 != "") && (ExpDt2 != ""))
                        {
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate = lsWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='BSP')";
                            DateTime dtt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsCDXWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dtt2.Day.ToString("00") + "/" + dtt2.Month.ToString("00") + "/" + dtt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                            DateTime dtt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsCDXWhrcond_exprdate = lsCDXWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dtt1.Day.ToString("00") + "/" + dtt1.Month.ToString("00") + "/" + dtt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='BSP')";
                        }
                        else
                        {
                            lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                        }
                        if ((ExpDt1 != "") && (ExpDt2 != ""))
                        {
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate2 = lsWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='SSP')";
                            DateTime dtt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsCDXWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dtt1.Day.ToString("00") + "/" + dtt1.Month.ToString("00") + "/" + dtt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                            DateTime dtt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsCDXWhrcond_exprdate2 = lsCDXWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dtt2.Day.ToString("00") + "/" + dtt2.Month.ToString("00") + "/" + dtt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='SSP')";
                        }
                        else
                        {
                            lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                        }
                    }
                    else
                    {
                        // On the sell side the mapping is reversed. BSP means the row is at ExpDt1
                        // with leg 2 at ExpDt2, and SSP means the row is at ExpDt2 with leg 1 at
                        // ExpDt1.
                        if ((ExpDt1 != "") && (ExpDt2 != ""))
                        {
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate = lsWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='BSP')";
                            DateTime dtt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsCDXWhrcond_exprdate = "and b.EXPIRY_DATE = '" + dtt1.Day.ToString("00") + "/" + dtt1.Month.ToString("00") + "/" + dtt1.Year.ToString() + "' and a.ORD_ORDER_TYPE='BSP'";
                            DateTime dtt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsCDXWhrcond_exprdate = lsCDXWhrcond_exprdate + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dtt2.Day.ToString("00") + "/" + dtt2.Month.ToString("00") + "/" + dtt2.Year.ToString() + "' and o.ORD_LEG_NO='2' and a.ORD_ORDER_TYPE='BSP')";
                        }
                        else
                        {
                            lsWhrcond_exprdate = "and a.ORD_ORDER_TYPE='BSP'";
                        }
                        if ((ExpDt1 != "") && (ExpDt2 != ""))
                        {
                            DateTime dt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                            DateTime dt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsWhrcond_exprdate2 = lsWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Drv_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='SSP')";
                            DateTime dtt2 = Convert.ToDateTime(ExpDt2).Date;
                            lsCDXWhrcond_exprdate2 = "and b.EXPIRY_DATE = '" + dtt2.Day.ToString("00") + "/" + dtt2.Month.ToString("00") + "/" + dtt2.Year.ToString() + "' and a.ORD_ORDER_TYPE='SSP'";
                            DateTime dtt1 = Convert.ToDateTime(ExpDt1).Date;
                            lsCDXWhrcond_exprdate2 = lsCDXWhrcond_exprdate2 + "and a.ORD_ORDER_NO in (Select distinct(ORD_ORDER_NO) from Cdx_orders o,SECURITY_EXCH_MAP s where o.ORD_SEM_SMST_SECURITY_ID=s.SEM_SMST_SECURITY_ID  and s.EXPIRY_DATE = '" + dtt1.Day.ToString("00") + "/" + dtt1.Month.ToString("00") + "/" + dtt1.Year.ToString() + "' and o.ORD_LEG_NO='1' and a.ORD_ORDER_TYPE='SSP')";
                        }
                        else
                        {
                            lsWhrcond_exprdate2 = "and a.ORD_ORDER_TYPE='SSP'";
                        }
                    }
                }
            }
            catch
            {
                // The bare throw keeps the original stack trace, and secCond is not filled from
                // the builder on this path.
                throw;
            }

            // Only the conditions gathered in whereCond reach the caller here; everything else is
            // passed through fields.
            secCond = whereCond.ToString();

        }

        /// <summary>
        /// Passing "B" fills the buy table and TotBuyQty/TotBuyVal, and any other value is treated
        /// as sell. It returns false after logging any exception. In that case the totals keep
        /// their previous values, because they are assigned only after the row loop finishes, and
        /// the table may already be partly rewritten.
        /// </summary>
        public bool ShowResultsForTrades(string buysell)
        {
            try
            {
                string whole_qry;
                // This variable is reused for every row. Int32.TryParse sets it to 0 when the
                // column text fails to parse, which removes that row from both totals.
                int MULTIPLAYER_FACTOR = 1;
                if (buysell == "B")
                {
                    // The part queries for the same side are prepared first, and then the whole
                    // query string is fetched and executed.
                    GetPartQueriesForTrades("B");
                    whole_qry = GetPreviousTradeWholeQuery("B");
                    _dtSpreadBuyPendTrade = clsBALCommon.gobjclsFunction.ExecuteReader(whole_qry);
                    // DataColumnCollection.Add throws DuplicateNameException if the result set
                    // already has a MULTIPLIER_FACTOR column. The catch below logs that exception
                    // and returns false.
                    _dtSpreadBuyPendTrade.Columns.Add("MULTIPLIER_FACTOR", typeof(Int32));
                    long totbuy_qty = 0;
                    long dr_qty = 0;
                    double totbuyval = 0;
                    double tradeprice = 0;
                    for (int i = 0; i <= _dtSpreadBuyPendTrade.Rows.Count - 1; i++)
                    {
                        string exchId = _dtSpreadBuyPendTrade.Rows[i]["ORD_EXCH_ID"].ToString();

                        string lstrIns = _dtSpreadBuyPendTrade.Rows[i]["INSTRUMENT"].ToString();

                        string security_id = (_dtSpreadBuyPendTrade.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                        // The key joins the trimmed exchange, instrument and security id with no
                        // separator. For example, E1 + INS + 123 gives E1INS123, so different
                        // splits of the same characters would produce the same key.
                        string Key = exchId.Trim() + lstrIns.Trim() + security_id.Trim();

                        
                        // Rows with no entry in the multiplier dictionary get a factor of 1, so
                        // their quantity and value count as they are.
                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(Key))
                        {
                            _dtSpreadBuyPendTrade.Rows[i]["MULTIPLIER_FACTOR"] = clsBALCommon.gobjclsVariable.dictCdxMultiplier[Key.Trim()].ToString();
                        }
                        else
                        {
                            _dtSpreadBuyPendTrade.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }

                        // A quantity that fails to parse becomes 0. For example, a quantity of 10
                        // with a multiplier of 1000 adds 10000 to the total quantity.
                        long.TryParse(_dtSpreadBuyPendTrade.Rows[i]["ORD_TRADE_QTY"].ToString(), out dr_qty);
                        Int32.TryParse(_dtSpreadBuyPendTrade.Rows[i]["MULTIPLIER_FACTOR"].ToString(), out MULTIPLAYER_FACTOR);
                        totbuy_qty = totbuy_qty + (dr_qty * MULTIPLAYER_FACTOR);

                        double.TryParse(_dtSpreadBuyPendTrade.Rows[i]["ORD_TRADE_PRICE"].ToString(), out tradeprice); ;
                        // Value is quantity times price times multiplier. The same 10 at a price
                        // of 2.5 with a multiplier of 1000 adds 25000.
                        totbuyval = totbuyval + (dr_qty * tradeprice * MULTIPLAYER_FACTOR);
                        // EXPIRY_DATE is rewritten in place for display as "dd MMM yyyy" in upper
                        // case. If TryParse fails, dt is DateTime.MinValue, which shows as 01 JAN
                        // 0001 under an English culture.
                        if (_dtSpreadBuyPendTrade.Rows[i]["EXPIRY_DATE"].ToString().Trim() != string.Empty)
                        {
                            DateTime dt;
                            DateTime.TryParse(_dtSpreadBuyPendTrade.Rows[i]["EXPIRY_DATE"].ToString(), out dt);
                            _dtSpreadBuyPendTrade.Rows[i]["EXPIRY_DATE"] = dt.ToString("dd MMM yyyy").ToUpper();
                        }
                        else
                        {
                            _dtSpreadBuyPendTrade.Rows[i]["EXPIRY_DATE"] = string.Empty;
                        }
                    }
                    // The totals are stored only after every row has been processed.
                    TotBuyQty = totbuy_qty;
                    TotBuyVal = totbuyval;
                }
                else
                {
                    // The sell path mirrors the buy path, using the sell table and the
                    // TotSellQty/TotSellVal totals.
                    GetPartQueriesForTrades("S");
                    whole_qry = GetPreviousTradeWholeQuery("S");
                    _dtSpreadSellPendTrade = clsBALCommon.gobjclsFunction.ExecuteReader(whole_qry);

                    _dtSpreadSellPendTrade.Columns.Add("MULTIPLIER_FACTOR", typeof(Int32));
                    long totsell_qty = 0;
                    long dr_qty = 0;
                    double totsellval = 0;
                    double tradeprice = 0;
                    for (int i = 0; i <= _dtSpreadSellPendTrade.Rows.Count - 1; i++)
                    {
                        string exchId = _dtSpreadSellPendTrade.Rows[i]["ORD_EXCH_ID"].ToString();
                        string lstrIns = _dtSpreadSellPendTrade.Rows[i]["INSTRUMENT"].ToString();
                        string security_id = (_dtSpreadSellPendTrade.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                        string Key = exchId.Trim() + lstrIns.Trim() + security_id.Trim();

                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(Key))
                        {
                            _dtSpreadSellPendTrade.Rows[i]["MULTIPLIER_FACTOR"] = clsBALCommon.gobjclsVariable.dictCdxMultiplier[Key.Trim()].ToString();
                        }
                        else
                        {
                            _dtSpreadSellPendTrade.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }

                        long.TryParse(_dtSpreadSellPendTrade.Rows[i]["ORD_TRADE_QTY"].ToString(), out dr_qty);
                        Int32.TryParse(_dtSpreadSellPendTrade.Rows[i]["MULTIPLIER_FACTOR"].ToString(), out MULTIPLAYER_FACTOR);
                        double.TryParse(_dtSpreadSellPendTrade.Rows[i]["ORD_TRADE_PRICE"].ToString(), out tradeprice);
                        totsell_qty = totsell_qty + (dr_qty * MULTIPLAYER_FACTOR);
                        totsellval = totsellval + (dr_qty * tradeprice * MULTIPLAYER_FACTOR);
                        if (_dtSpreadSellPendTrade.Rows[i]["EXPIRY_DATE"].ToString().Trim() != string.Empty)
                        {
                            DateTime dt;
                            DateTime.TryParse(_dtSpreadSellPendTrade.Rows[i]["EXPIRY_DATE"].ToString(), out dt);
                            _dtSpreadSellPendTrade.Rows[i]["EXPIRY_DATE"] = dt.ToString("dd MMM yyyy").ToUpper();
                        }
                        else
                        {
                            _dtSpreadSellPendTrade.Rows[i]["EXPIRY_DATE"] = string.Empty;
                        }
                    }
                    TotSellQty = totsell_qty;
                    TotSellVal = totsellval;
                }
                return true;
            }
            catch (Exception oex)
            {
                // Errors are logged under the LOGTWS channel instead of being rethrown, so callers
                // see only the false result.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, oex);
                return false;
            }
        }
        #endregion

        #region OMS/NON-OMS

        /// <summary>
        /// The whereCondOI builder is replaced on every call. For OMS, an InternalRefID of 0
        /// selects every row with a nonzero reference, and any other value selects that one
        /// reference. Non-OMS selects reference 0, and any other OMSType leaves the builder empty.
        /// </summary>
        public void getOIRefId()
        {
            whereCondOI = new StringBuilder();
            if (OMSType == "OMS")
            {
                if (this.InternalRefID == 0)
                {
                    // The id is numeric, so it is inserted without quotes or escaping.
                    whereCondOI.Append(" and ORD_InternalRefId !=  " + this.InternalRefID.ToString());
                }
                else
                {
                    whereCondOI.Append(" and ORD_InternalRefId = " + this.InternalRefID.ToString());//OMS - InternalRefID = Selected Value
                }
            }
            else if (OMSType == "Non-OMS")
            {
                whereCondOI.Append(" and ORD_InternalRefId = 0 ");
            }
        }
        #endregion
        #region Used For Net Position

        /// <summary>
        /// Builds a fresh otherWhereCondDeriavative from book type, option, expiry and instrument.
        /// The bookTypeCond field is assigned only when BookType is not ALL, so otherwise it keeps
        /// its earlier value.
        /// </summary>
        public void GetPartQueriesNetPositionDeriavative()
        {
            otherWhereCondDeriavative = new StringBuilder();

            if (BookType != "ALL")
            {
                bookTypeCond = " and ord_btm_book_type = '" + EscapeSql(BookType) + "' ";
                otherWhereCondDeriavative.Append(bookTypeCond);
            }
            // The options lookup uses the trimmed instrument name, as in GetSecCondForTrades.
            // Here, though, the option type is matched with LIKE and has no b alias.
            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
            {
                if (OptType != "" && OptType != "ALL")
                {
                    otherWhereCondDeriavative.Append(" and OPTION_TYPE like '" + EscapeSql(OptType) + "'");
                }
                if ((StrikePrice).ToString() != "" && StrikePrice != 0)
                {
                    otherWhereCondDeriavative.Append(" and STRIKE_PRICE = " + (StrikePrice).ToString() + "");
                }
            }

            // Null, empty, a single space and exactly six spaces are treated as "no expiry". Any
            // other blank or unreadable text reaches Convert.ToDateTime, which throws
            // FormatException, and this method does not catch it.
            if ((ExpDt != null) && (ExpDt != "      ") && (ExpDt.Length > 0) && (ExpDt != " "))
            {
                DateTime tempDate2 = new DateTime();
                System.DateTime convdt = Convert.ToDateTime(ExpDt);
                tempDate2 = convdt.Date;
                // Expiry is written as dd/MM/yyyy with zero-padded day and month, the same
                // hand-built format used in the trade fragments.
                otherWhereCondDeriavative.Append(" and EXPIRY_DATE = '" + tempDate2.Day.ToString("00") + "/" + tempDate2.Month.ToString("00") + "/" + tempDate2.Year.ToString() + "'");
            }

            if (Instrument != "ALL")
            {
                // The instrument filter is the only condition in this builder that is qualified
                // with the b alias.
                otherWhereCondDeriavative.Append(" and b.INSTRUMENT_NAME = '" + EscapeSql(Instrument) + "'");
            }
        }
        #endregion

        /// <summary>
        /// Doubling every single quote lets a value such as O'X sit inside a quoted SQL literal as
        /// O''X. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
