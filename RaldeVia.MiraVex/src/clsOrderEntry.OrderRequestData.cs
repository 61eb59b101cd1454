/*
 * Builds the fixed-layout binary order request for order entry, modify and cancel from the field
 * values already held on this clsOrderEntry instance. SetOrderReqDataNew fills the larger
 * OE_REQUEST layout and SetOrderReqDataOld fills OE_REQUEST_OLD, using the same header, transcode
 * mapping, padding and good-till-date cleanup. Both methods pad each text value to its fixed width
 * and call Twiddle before RawSerialize produces the bytes. They also write back to instance state
 * (GoodTillDt, MKTFlg, and in the new path basketType and sorIndicator), so later calls see the
 * changed values. Any exception is logged and ends in a null return instead of a partial buffer.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsBALCommon;
using System;
using System.Runtime.InteropServices;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        /// <summary>
        /// Returns the serialized OE_REQUEST for the given internal transcode, or null if any step
        /// throws. All order values come from instance fields and properties that the caller must
        /// set first.
        /// </summary>
        public byte[] SetOrderReqDataNew(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            // Stays null unless serialization completes, so the catch block returns null.
            byte[] byOrder = null;

            try 
            {
                InteractiveStructure.OE_REQUEST GOBjOrdReq = new InteractiveStructure.OE_REQUEST();

                // The header is filled first and carries the sequence number, the transcode as
                // passed, the exchange, the logged-in user and the segment.
                GOBjOrdReq.IntReqHeader.SeqNo = SeqNumber;
                // MsgLength is the marshalled size of the whole request layout, not the length of
                // any field value, and the cast to Int16 assumes that size fits in 16 bits.
                GOBjOrdReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(GOBjOrdReq);
                GOBjOrdReq.IntReqHeader.InternalTransCode = (Int16)intTranscode;
                // PadRight only adds trailing spaces up to the width and never truncates, so a
                // three-letter exchange code becomes three letters and three spaces.
                GOBjOrdReq.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray(); 
                // The user id is converted to Int32 here, and a value that cannot convert throws,
                // which makes the method return null.
                GOBjOrdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(gobjclsLogin.UserId);
                GOBjOrdReq.IntReqHeader.UserTypeOrLogInfoType = gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.IntReqHeader.Segment = Segment.ToString().PadRight(1).ToCharArray();

                // Each group folds equity, derivative, commodity, currency and offline variants of
                // one action into a single exchange-side code. A transcode outside all three
                // groups leaves ExchTcode at whatever value the new request object starts with.
                switch (intTranscode)
                {
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OE_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                        break;

                    case EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_MODIFY:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OM_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        break;

                    case EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_CANCEL:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OC_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                        break;
                } 
                // The same padding rule applies to every string field below, and a null source
                // string throws in PadRight, which also ends in a null return.
                GOBjOrdReq.SecurityId = SecurityID.PadRight(12).ToCharArray();
                GOBjOrdReq.EntityId = EntityID.PadRight(12).ToCharArray();
                GOBjOrdReq.ClientId = ClientID.PadRight(12).ToCharArray();
                GOBjOrdReq.ProCLi = ProCli.PadRight(1).ToCharArray();
                // ParticipantCode is always "0" followed by eleven spaces, whatever the instance
                // holds.
                GOBjOrdReq.ParticipantCode = "0".PadRight(12).ToCharArray();
                GOBjOrdReq.CBrokerCode = CBrokerCode.PadRight(7).ToCharArray();
                GOBjOrdReq.OrderNum = OrderNo;
                GOBjOrdReq.SerialNum = SerialNo;

                // Derivative and commodity online entry always send "U" and "O", overriding UV and
                // OC. Modify, cancel, offline and the other segments use the instance values.
                if (intTranscode == EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY)
                {
                    GOBjOrdReq.CoverUncoverFlg = "U".ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = "O".ToString().PadRight(1).ToCharArray();
                }
                else if (intTranscode == EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY)
                {
                    GOBjOrdReq.CoverUncoverFlg = "U".ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = "O".ToString().PadRight(1).ToCharArray();
                }
                else
                {
                    // UV and OC go through ToString, so a single char or a one-character string
                    // gives a one-character field here.
                    GOBjOrdReq.CoverUncoverFlg = UV.ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = OC.ToString().PadRight(1).ToCharArray();
                }

                GOBjOrdReq.Acccode = AccCode.PadRight(12).ToCharArray();
                GOBjOrdReq.BookType = BookType.PadRight(2).ToCharArray();
                GOBjOrdReq.BuyOrSell = BuySellIndicator.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.DiscQty = DiscQty;
                GOBjOrdReq.DiscQtyRemaining = DiscQtyRem;
                GOBjOrdReq.TotalQtyRemaining = TotQtyRem;
                GOBjOrdReq.TotalQty = TotQty;
                GOBjOrdReq.QtyFilledToday = QtyFillToday;
                GOBjOrdReq.MinFillQty = MinFillQty;
                GOBjOrdReq.Price = OrdPrice;
                GOBjOrdReq.TriggerPrice = TrgPrice;
                GOBjOrdReq.Leg2Price = Leg2Price;
                GOBjOrdReq.TrailPrice = TrailPrice;
                GOBjOrdReq.TrailAmt = TrailAmt;
                GOBjOrdReq.BookProfit = BookProfit;
                GOBjOrdReq.ATOrderType = ATOrderType;
                GOBjOrdReq.TrailingOrderRefID = TrailingOrderRefID;
                GOBjOrdReq.TrlAtMktFlag = TrlAtMktFlag;
                // A null GoodTillDt throws at Trim and returns null. A whitespace-only value skips
                // parsing and is later padded as it stands.
                if (!string.IsNullOrEmpty(GoodTillDt.Trim()))
                {
                    try
                    {
                        // "NA" is left for the placeholder check below, which clears it.
                        if(GoodTillDt != string.Empty && GoodTillDt != "NA")
                        {
                            // Convert.ToDateTime parses with the current culture, and the sortable
                            // "s" format begins with yyyy-MM-dd, so the first ten characters give
                            // a date-only value of exactly the field width.
                            GoodTillDt = System.Convert.ToDateTime(GoodTillDt).ToString("s").Substring(0, 10);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A value that cannot be parsed is logged and kept unchanged, so it still
                        // reaches GoodTillDate as typed.
                        gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsOrders", "SetOrderReqDataNew", ex, string.Empty,
                                                                                                    EnumCriticality.Information,
                                                                                                    EnumRespOutputColor.Red,
                                                                                                    "Logging", EnumRequestType.EXCEPTION);
                    }
                }
                // The 1900 and 1980 placeholder values, in each listed separator style, and "NA"
                // are treated as no date. The field is then sent as ten spaces.
                if (GoodTillDt == "01/01/1900" || GoodTillDt == "01/01/1980" ||
                            GoodTillDt == "01-01-1900" || GoodTillDt == "NA" ||
                            GoodTillDt == "01-01-1980" || GoodTillDt == "1980-01-01" ||
                            GoodTillDt == "1980/01/01" || GoodTillDt == "1900-01-01" ||
                            GoodTillDt == "1900/01/01")
                {
                    GoodTillDt = "";
                }

                // The value is written back to GoodTillDt on the instance, so a second call
                // reparses the already normalized yyyy-MM-dd text.
                GOBjOrdReq.GoodTillDate = GoodTillDt.PadRight(10).ToCharArray();
                GOBjOrdReq.MFFlag = MFFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.AONFlag = AONFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.IOCFlag = IOCFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.GTCFlag = GTCFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.DayFlag = DayFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.StopLossFlag = StopLossFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.MITFlag = MITFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.MarketType = MktType.PadRight(5).ToCharArray();
                // Only for the three organisation codes listed, and only when the operator flag is
                // 'W', are the user's Remarks replaced by a tag built from the local IP address.
                if (clsVariables.gstrOrganisation == "IDBI" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
                {
                    if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
                    {
                        // "SPD " plus an IPv4 address of at most fifteen characters gives at most
                        // nineteen characters, which fits within the 24-character Remarks width.
                        string strSPD_IdentityTag = "SPD " + gobjclsFunction.GetLocalIPAddr();
                        GOBjOrdReq.Remarks = strSPD_IdentityTag.PadRight(24).ToCharArray();
                    }
                    else
                    {
                        GOBjOrdReq.Remarks = Remarks.PadRight(24).ToCharArray();
                    }
                }
                else
                {
                    GOBjOrdReq.Remarks = Remarks.PadRight(24).ToCharArray();
                }
                GOBjOrdReq.Settlor = Settler.PadRight(30).ToCharArray();
                GOBjOrdReq.DQFlag = DQFlg.PadRight(1).ToCharArray();
                //set MKT fLag as true for ATO Order type
                if (ATOrderType == 2)
                {
                    // An ATOrderType of 2 forces the market flag to "1". Because MKTFlg is an
                    // instance member, the forced value remains for later requests built from this
                    // object.
                    MKTFlg = "1";
                }
                GOBjOrdReq.MKTFlag = MKTFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.GoodTillDays = GoodTillDays;
                GOBjOrdReq.ParticipantType = ParticipantType.PadRight(1).ToCharArray();
                GOBjOrdReq.SourceFlag = SourceFlg.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.BuyBackFlag = BuyBackFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.GiveUpFlag = GiveUpFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.D2C1Flag = D2C1Flg.PadRight(1).ToCharArray();
                GOBjOrdReq.RetailFIFlag = RetailFiFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.InternalRefID = InternalRefID;
                GOBjOrdReq.EMarginDate = eMarginDate;
                GOBjOrdReq.BasketOrderNo = BasketOrdNo;
                // ProductID and OrderSessionType are sent as one padded character each, taken from
                // the ToString form of their source values.
                GOBjOrdReq.ProductID = ProdID.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.OrderSessionType = OrdSessType.ToString().PadRight(1).ToCharArray();
                // SecSeriesInd and HandleInst are not padded, so their array length is exactly the
                // length of their ToString text.
                GOBjOrdReq.SecSeriesInd = SecSeriesInd.ToString().ToCharArray();
                GOBjOrdReq.AuctionNum = AuctionNo;
                GOBjOrdReq.HandleInst = HandleInst.ToString().ToCharArray();
                GOBjOrdReq.MktProtectPer = MProtPctg;
                GOBjOrdReq.CAClientType = CAClientType;
                GOBjOrdReq.ClientSettlemenType = SettType;
                // The request records the local IP address, padded to 30 characters, independently
                // of the Remarks tag above.
                GOBjOrdReq.UserIpAddr = gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                // Null is normalized to empty, so PadRight(1) below always yields at least one
                // character. For example, an empty value becomes a single space.
                if (string.IsNullOrEmpty(basketType))
                {
                    basketType = string.Empty;
                }
                // Only the first character is kept, so a longer basket type is cut to its first
                // letter.
                GOBjOrdReq.BasketType = basketType.PadRight(1).ToCharArray()[0];
                // An unset char field holds '\0', which is replaced by a space and written back to
                // the instance.
                if (sorIndicator == '\0')
                {
                    sorIndicator = ' ';
                }
                GOBjOrdReq.SORIndicator = sorIndicator;
                // The first character of the user type string is used, so an empty string throws
                // an index error and the method returns null.
                GOBjOrdReq.FEProvider = clsVariables.gstrUserType.ToCharArray()[0];
                GOBjOrdReq.TrlAtMktFlag = TrlAtMktFlag;

                // The summary is logged before Twiddle, so it shows the values as assigned, read
                // back through getString from the char arrays.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "SetOrderReqDataNew", "B/S: " + gobjclsFunction.getString(GOBjOrdReq.BuyOrSell) + " exch: "
                    + Exchange + " security: " + gobjclsFunction.getString(GOBjOrdReq.SecurityId) + " prodId: " + gobjclsFunction.getString(GOBjOrdReq.ProductID)
                    + " qty: " + GOBjOrdReq.TotalQty.ToString() + " rem. qty: " + GOBjOrdReq.TotalQtyRemaining.ToString()
                    + " price " + GOBjOrdReq.Price.ToString());

                // Twiddle runs after every field is set and before serialization, so any change it
                // makes is captured in the returned bytes.
                GOBjOrdReq.Twiddle();
                // RawSerialize turns the populated structure into the byte array the caller sends.
                byOrder = RawSerialize(GOBjOrdReq);

                return byOrder;
            }
            catch (Exception ex)
            {
                // Errors from the header, padding, conversion or serialization steps all arrive
                // here. They are logged as information and the method returns null, so callers
                // must check for null.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsOrders", "SetOrderReqDataNew", ex, string.Empty,
                                                                                                    EnumCriticality.Information,
                                                                                                    EnumRespOutputColor.Red,
                                                                                                    "To be decided", EnumRequestType.EXCEPTION);
                return byOrder;
            }

        }

        /// <summary>
        /// Same construction as SetOrderReqDataNew but for the smaller OE_REQUEST_OLD layout. It
        /// returns its bytes, or null after logging any exception.
        /// </summary>
        public byte[] SetOrderReqDataOld(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] byOrder = null;

            try
            {
                // The old layout has no trail, leg-two, book-profit, AT order type, eMargin, IP
                // address, basket type, SOR or front-end provider fields, so none of those
                // instance values are sent.
                InteractiveStructure.OE_REQUEST_OLD GOBjOrdReq = new InteractiveStructure.OE_REQUEST_OLD();

                GOBjOrdReq.IntReqHeader.SeqNo = SeqNumber;
                GOBjOrdReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(GOBjOrdReq);
                GOBjOrdReq.IntReqHeader.InternalTransCode = (Int16)intTranscode;
                GOBjOrdReq.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
                GOBjOrdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(gobjclsLogin.UserId);
                GOBjOrdReq.IntReqHeader.UserTypeOrLogInfoType = gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.IntReqHeader.Segment = Segment.ToString().PadRight(1).ToCharArray();
                // Maps the transcode to the same three exchange-side codes as the new path.
                // Unlisted transcodes leave ExchTcode untouched.
                switch (intTranscode)
                {
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_ENTRY:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OE_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                        break;

                    case EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_MODIFY:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_MODIFY:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OM_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        break;

                    case EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_CANCEL:
                    case EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_OFF_DRV_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_OFF_CDX_ORDER_CANCEL:
                    case EnumInternalTranscode.TC_INT_CURR_NSE_OC_REQ:
                        GOBjOrdReq.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                        break;
                }
                GOBjOrdReq.SecurityId = SecurityID.PadRight(12).ToCharArray();
                GOBjOrdReq.EntityId = EntityID.PadRight(12).ToCharArray();
                GOBjOrdReq.ClientId = ClientID.PadRight(12).ToCharArray();
                GOBjOrdReq.ProCLi = ProCli.PadRight(1).ToCharArray();
                GOBjOrdReq.ParticipantCode = "0".PadRight(12).ToCharArray();
                GOBjOrdReq.CBrokerCode = CBrokerCode.PadRight(7).ToCharArray();
                GOBjOrdReq.OrderNum = OrderNo;
                GOBjOrdReq.SerialNum = SerialNo;

                // Derivative and commodity online entry again force "U" and "O". Every other
                // transcode sends UV and OC.
                if (intTranscode == EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY)
                {
                    GOBjOrdReq.CoverUncoverFlg = "U".ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = "O".ToString().PadRight(1).ToCharArray();
                }
                else if (intTranscode == EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY)
                {
                    GOBjOrdReq.CoverUncoverFlg = "U".ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = "O".ToString().PadRight(1).ToCharArray();
                }
                else
                {
                    GOBjOrdReq.CoverUncoverFlg = UV.ToString().PadRight(1).ToCharArray();
                    GOBjOrdReq.OpenCloseFlg = OC.ToString().PadRight(1).ToCharArray();
                }

                GOBjOrdReq.Acccode = AccCode.PadRight(12).ToCharArray();
                GOBjOrdReq.BookType = BookType.PadRight(2).ToCharArray();
                GOBjOrdReq.BuyOrSell = BuySellIndicator.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.DiscQty = DiscQty;
                GOBjOrdReq.DiscQtyRemaining = DiscQtyRem;
                GOBjOrdReq.TotalQtyRemaining = TotQtyRem;
                GOBjOrdReq.TotalQty = TotQty;
                GOBjOrdReq.QtyFilledToday = QtyFillToday;
                GOBjOrdReq.MinFillQty = MinFillQty;
                GOBjOrdReq.Price = OrdPrice;
                // The old layout ends its price block at the trigger price, so Leg2Price,
                // TrailPrice, TrailAmt and BookProfit are not sent.
                GOBjOrdReq.TriggerPrice = TrgPrice;

                // The good-till-date normalization matches the new path: parse to yyyy-MM-dd, keep
                // unparsable text, then clear placeholders and "NA".
                if (!string.IsNullOrEmpty(GoodTillDt.Trim()))
                {
                    try
                    {
                        if (GoodTillDt != string.Empty && GoodTillDt != "NA")
                        {
                            GoodTillDt = System.Convert.ToDateTime(GoodTillDt).ToString("s").Substring(0, 10);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is logged with its own context text and does not stop
                        // building the request.
                        gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsOrders", "SetOrderReqDataOld", ex, "For Good Till Date",
                                                                                                    EnumCriticality.Information,
                                                                                                    EnumRespOutputColor.Red,
                                                                                                    "To be decided", EnumRequestType.EXCEPTION);
                    }
                }
                if (GoodTillDt == "01/01/1900" || GoodTillDt == "01/01/1980" ||
                            GoodTillDt == "01-01-1900" || GoodTillDt == "NA" ||
                            GoodTillDt == "01-01-1980" || GoodTillDt == "1980-01-01" ||
                            GoodTillDt == "1980/01/01" || GoodTillDt == "1900-01-01" ||
                            GoodTillDt == "1900/01/01")
                {
                    GoodTillDt = "";
                }

                GOBjOrdReq.GoodTillDate = GoodTillDt.PadRight(10).ToCharArray();
                GOBjOrdReq.MFFlag = MFFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.AONFlag = AONFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.IOCFlag = IOCFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.GTCFlag = GTCFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.DayFlag = DayFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.StopLossFlag = StopLossFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.MITFlag = MITFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.MarketType = MktType.PadRight(5).ToCharArray();
                if (clsVariables.gstrOrganisation == "IDBI" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI")
                {
                    if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
                    {
                        // The tag prefix here is "SPD_ " rather than "SPD ", so the same operator
                        // produces different Remarks text in the two layouts.
                        string strSPD_IdentityTag = "SPD_ " + gobjclsFunction.GetLocalIPAddr();
                        GOBjOrdReq.Remarks = strSPD_IdentityTag.PadRight(24).ToCharArray();
                    }
                    else
                    {
                        GOBjOrdReq.Remarks = Remarks.PadRight(24).ToCharArray();
                    }
                }
                else
                {
                    GOBjOrdReq.Remarks = Remarks.PadRight(24).ToCharArray();
                }
                GOBjOrdReq.Settlor = Settler.PadRight(30).ToCharArray();
                GOBjOrdReq.DQFlag = DQFlg.PadRight(1).ToCharArray();

                //set MKT fLag as true for ATO Order type
                if (ATOrderType == 2)
                {
                    // ATOrderType is still read to force the market flag, even though the old
                    // layout carries no field for the order type itself.
                    MKTFlg = "1";
                }
                GOBjOrdReq.MKTFlag = MKTFlg.PadRight(1).ToCharArray();

                GOBjOrdReq.GoodTillDays = GoodTillDays;
                GOBjOrdReq.ParticipantType = ParticipantType.PadRight(1).ToCharArray();
                GOBjOrdReq.SourceFlag = SourceFlg.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.BuyBackFlag = BuyBackFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.GiveUpFlag = GiveUpFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.D2C1Flag = D2C1Flg.PadRight(1).ToCharArray();
                GOBjOrdReq.RetailFIFlag = RetailFiFlg.PadRight(1).ToCharArray();
                GOBjOrdReq.InternalRefID = InternalRefID;
                GOBjOrdReq.BasketOrderNo = BasketOrdNo;
                GOBjOrdReq.ProductID = ProdID.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.OrderSessionType = OrdSessType.ToString().PadRight(1).ToCharArray();
                GOBjOrdReq.SecSeriesInd = SecSeriesInd.ToString().ToCharArray();
                GOBjOrdReq.AuctionNum = AuctionNo;
                GOBjOrdReq.HandleInst = HandleInst.ToString().ToCharArray();
                GOBjOrdReq.MktProtectPer = MProtPctg;
                GOBjOrdReq.CAClientType = CAClientType;
                // The field list ends here, so the request carries no client IP, basket type or
                // SOR indicator, and the sorIndicator and basketType defaults are not applied.
                GOBjOrdReq.ClientSettlemenType = SettType;

                // Logs the same summary as the new path under this method's name, before Twiddle
                // changes anything.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "SetOrderReqDataOld", "B/S: " + gobjclsFunction.getString(GOBjOrdReq.BuyOrSell) + " exch: "
                    + Exchange + " security: " + gobjclsFunction.getString(GOBjOrdReq.SecurityId) + " prodId: " + gobjclsFunction.getString(GOBjOrdReq.ProductID)
                    + " qty: " + GOBjOrdReq.TotalQty.ToString() + " rem. qty: " + GOBjOrdReq.TotalQtyRemaining.ToString()
                    + " price " + GOBjOrdReq.Price.ToString());

                // Twiddle must come before RawSerialize for its changes to appear in the returned
                // bytes.
                GOBjOrdReq.Twiddle();
                byOrder = RawSerialize(GOBjOrdReq);

                return byOrder;
            }
            catch (Exception ex)
            {
                // Any failure is logged and ends in a null return, the same contract as
                // SetOrderReqDataNew.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsOrders", "SetOrderReqDataOld", ex, string.Empty,
                                                                                                    EnumCriticality.Information,
                                                                                                    EnumRespOutputColor.Red,
                                                                                                    "To be decided", EnumRequestType.EXCEPTION);
                return byOrder;
            }
        }
    }
}
