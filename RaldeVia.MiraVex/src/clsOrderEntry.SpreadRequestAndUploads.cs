/*
 * Turns the order values held on a clsOrderEntry instance into two kinds of output: a binary
 * two-leg spread request, and single-row SQL inserts into three local tables. The request path
 * fills a marshalled structure field by field from the instance's properties and from the global
 * login and variable objects. It then logs the structure as text, calls Twiddle and serializes it
 * to bytes. The three insert methods build literal INSERT statements with a StringBuilder, pass
 * every quoted text value through EscapeSql, and run them on the shared SQLite object. Of the
 * instance's own properties, only StrikePrice is ever written here, by InsertDrvUploadOrders.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{ 
   public partial class clsOrderEntry
    {
        /// <summary>
        /// Doubles each single quote so a text value can sit inside a '...' SQL literal; for
        /// example AB'C becomes AB''C, which the database reads back as AB'C. A null input returns
        /// null, and StringBuilder.Append of a null string appends nothing, so a null property ends
        /// up as the empty literal '' in the statements below.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the wire bytes for a two-leg spread order entry, modify or cancel request. The
        /// caller's internal transcode is stored in the header and also picks the exchange
        /// transcode; every other value comes from this object's properties or the global objects.
        /// Any exception is caught and thrown again to the caller, including one from
        /// Convert.ToChar when a flag string is not exactly one character after trimming.
        /// </summary>
        public byte[] SetSpreadOrderReqData(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            try
            {

                // The struct is first created with new only so Marshal.SizeOf can measure it. It
                // is then replaced by the result of StructureFactory.GetStructure on a zero-filled
                // byte array of that size, and every field the request needs is assigned below.
                InteractiveStructure.OE_REQUEST_SPREAD_2L structSpread = new InteractiveStructure.OE_REQUEST_SPREAD_2L();
                structSpread = StructureFactory<InteractiveStructure.OE_REQUEST_SPREAD_2L>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(structSpread)]);
                // SeqNo takes this object's SeqNumber; the rest of the header names the exchange,
                // user, user type and segment for the request.
                structSpread.IntReqHeader.SeqNo = SeqNumber;
                // MsgLength is the marshalled size of the whole structure, header included,
                // narrowed to short.
                structSpread.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(structSpread);
                structSpread.IntReqHeader.InternalTransCode = (short)intTranscode;
                // Text fields are stored as char arrays padded with spaces to a fixed width, here
                // 6 for the exchange. PadRight only pads: a longer value keeps its full length, so
                // the array can be longer than the nominal width.
                structSpread.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
                structSpread.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // UserType and Segment are turned into text and padded to one character;
                // ToCharArray keeps every character, so a longer value gives a longer array.
                structSpread.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                structSpread.IntReqHeader.Segment = Segment.ToString().PadRight(1).ToCharArray();

                // Maps each of three groups of four internal transcodes to one exchange transcode:
                // the entry group to 2100, the modification group to 2118 and the cancellation
                // group to 2106. A transcode outside these twelve is not matched by any case, so
                // this switch assigns no ExchTcode for it.
                switch (intTranscode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_ENTRY:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OE_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER2L_ENTRY:
                        structSpread.ExchTcode = 2100;
                        break;

                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_MOD_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OM_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OM_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER2L_MOD_REQ:
                        structSpread.ExchTcode = 2118;
                        break;


                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_CAN_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OC_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OC_REQ:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER2L_CAN_REQ:
                        structSpread.ExchTcode = 2106;
                        break;

                }


                // Account code, client id, entity id, participant code and settlor use a width of
                // 12; the counter-broker code uses 7.
                structSpread.Acccode = AccCode.PadRight(12).ToCharArray();

                structSpread.CBrokerCode = (CBrokerCode.PadRight(7)).ToCharArray();

                structSpread.ClientId = ClientID.PadRight(12).ToCharArray();

                // DQFlag is 0 only when DiscQty is exactly 0, and 1 for any other value, including
                // a negative one.
                if (DiscQty == 0)
                {
                    structSpread.DQFlag = 0;
                }
                else
                {
                    structSpread.DQFlag = 1;
                }

                structSpread.EntityId = EntityID.PadRight(12).ToCharArray();

                structSpread.GoodTillDays = GoodTillDays;

                // GoodTillDt is sent as text padded to 10 characters, while GoodTillDays goes
                // alongside it as its numeric value.
                structSpread.GoodTillDate = GoodTillDt.PadRight(10).ToCharArray();

                structSpread.OrderNum = OrderNo;

                structSpread.SerialNum = SerialNo;

                structSpread.SerialNum2 = SerialNo2;


                structSpread.OrderType = CommOrdType;

                structSpread.ParticipantCode = ParticipantCode.PadRight(12).ToCharArray();

                structSpread.ParticipantType = ParticipantType.PadRight(1).ToCharArray();

                structSpread.PriceDiff = CommPriceDiff;

                structSpread.ProCLi = ProCli.PadRight(1).ToCharArray();

                structSpread.ProductId = ProdID;

                // For three specific organisation values, when OPERATOR_SPEEDEX_USER is 'W', the
                // remarks are replaced by "SPD_", a space and the local IP address, padded to 24
                // characters. In every other case the Remarks property is sent.
                if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation=="FENSANOR")
                {
                    if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
                    {
                        string strSpedUser = "SPD_" + " " + clsBALCommon.gobjclsFunction.GetLocalIPAddr();
                        structSpread.Remarks = strSpedUser.PadRight(24).ToCharArray();
                    }
                    else
                    {
                        structSpread.Remarks = Remarks.PadRight(24).ToCharArray();
                    }
                }
                else
                {
                    structSpread.Remarks = Remarks.PadRight(24).ToCharArray();
                }
                // Settlor is filled from CustID, not from the Settler property that the insert
                // methods store separately.
                structSpread.Settlor = CustID.PadRight(12).ToCharArray();

                structSpread.SourceFlag = SourceFlg;

                structSpread.OrderSessionType = OrdSessType;

                structSpread.D2C1Flag = D2C1Flg.PadRight(1).ToCharArray();

                structSpread.ClientSettlemenType = SettType;

                structSpread.HandleInst = HandleInst;

                structSpread.InternalRefId = InternalRefID;


                // Fields common to both legs are set in this loop over every element of
                // Spread_leg. Fields that differ per leg are set after the loop at indexes 0 and
                // 1, so the array must hold at least two legs.
                for (int i = 0; i <= structSpread.Spread_leg.Length - 1; i++)
                {

                    // Each flag string is trimmed and must then be exactly one character, or
                    // Convert.ToChar throws. For example, " 1" becomes '1', while an empty or
                    // two-character string raises a FormatException that reaches the caller
                    // through the rethrow below; a null string fails already at Trim.
                    structSpread.Spread_leg[i].AONFlag = System.Convert.ToChar(AONFlg.Trim());

                    structSpread.Spread_leg[i].BookType = BookType.PadRight(2).ToCharArray();

                    structSpread.Spread_leg[i].DayFlag = System.Convert.ToChar(DayFlg.Trim());

                    structSpread.Spread_leg[i].DiscQty = DiscQty;

                    structSpread.Spread_leg[i].DiscQtyRemaining = DiscQty;

                    structSpread.Spread_leg[i].GiveUpFlag = System.Convert.ToChar(GiveUpFlg.Trim());

                    structSpread.Spread_leg[i].GTCFlag = System.Convert.ToChar(GTCFlg.Trim());

                    structSpread.Spread_leg[i].IOCFlag = System.Convert.ToChar(IOCFlg.Trim());

                    // MktType is padded to 5 for MarketType and is also compared below. The exact
                    // value "MT" sets MITFlag, and "SL" sets StopLossFlag, so a leg carries at
                    // most one of the two; the comparisons are case-sensitive, and a value such as
                    // "mt" or " SL" leaves both at '0'.
                    structSpread.Spread_leg[i].MarketType = MktType.ToString().PadRight(5).ToCharArray();

                    structSpread.Spread_leg[i].MFFlag = System.Convert.ToChar(MFFlg.Trim());

                    // MinFillQty is cleared here, and only the all-or-none branch at the end of
                    // the loop gives it a value.
                    structSpread.Spread_leg[i].MinFillQty = 0;

                    if (MktType == "MT")
                    {
                        structSpread.Spread_leg[i].MITFlag = '1';
                    }
                    else
                    {
                        structSpread.Spread_leg[i].MITFlag = '0';
                    }

                    structSpread.Spread_leg[i].QtyFilledToday = 0;

                    if (MktType == "SL")
                    {
                        structSpread.Spread_leg[i].StopLossFlag = '1';
                    }
                    else
                    {
                        structSpread.Spread_leg[i].StopLossFlag = '0';
                    }


                    // Each leg carries the same TriggerPrice.
                    structSpread.Spread_leg[i].TriggerPrice = TrgPrice;

                    // This branch sits after the disclosed-quantity assignments so that it
                    // overrides them. It compares AONFlg untrimmed with "1", unlike the char
                    // conversion above. When it matches, the minimum fill becomes the whole
                    // quantity and both disclosed quantities are zeroed; for example, TotQty 500
                    // and DiscQty 100 give MinFillQty 500, DiscQty 0 and DiscQtyRemaining 0.
                    if (AONFlg == "1")
                    {
                        structSpread.Spread_leg[i].MinFillQty = TotQty;
                        structSpread.Spread_leg[i].DiscQty = 0;
                        structSpread.Spread_leg[i].DiscQtyRemaining = 0;
                    }

                }

                // Security IDs come from the SEM_SMST_SECURITY_ID column of the two token rows
                // only when both rows are present. If either is null, both legs fall back to the
                // SecurityID and SecurityID2 strings, so a single row is never used on its own.
                if (TokenID1 != null && TokenID2 != null)
                {
                    structSpread.Spread_leg[0].SecurityId = TokenID1["SEM_SMST_SECURITY_ID"].ToString().PadRight(12).ToCharArray();
                    structSpread.Spread_leg[1].SecurityId = TokenID2["SEM_SMST_SECURITY_ID"].ToString().PadRight(12).ToCharArray();
                }
                else
                {
                    structSpread.Spread_leg[0].SecurityId = SecurityID.PadRight(12).ToCharArray();
                    structSpread.Spread_leg[1].SecurityId = SecurityID2.PadRight(12).ToCharArray();
                }


                // The buy/sell side, cover/uncover flag, open/close flag and market flag are taken
                // per leg from the paired ...1 and ...2 properties.
                structSpread.Spread_leg[0].BuyOrSell = BuySellIndicator1.ToString().PadRight(1).ToCharArray();

                structSpread.Spread_leg[1].BuyOrSell = BuySellIndicator2.ToString().PadRight(1).ToCharArray();

                structSpread.Spread_leg[0].CoverUncoverFlg = UV1;

                structSpread.Spread_leg[1].CoverUncoverFlg = UV2;

                structSpread.Spread_leg[0].OpenCloseFlg = OC1;

                structSpread.Spread_leg[1].OpenCloseFlg = OC2;

                structSpread.Spread_leg[0].MKTFlag = MKTFlg1;

                structSpread.Spread_leg[1].MKTFlag = MKTFlg2;

                // Both leg prices are sent as 0; apart from each leg's TriggerPrice, the only
                // price in the request is PriceDiff, set earlier on the structure.
                structSpread.Spread_leg[0].Price = 0;

                structSpread.Spread_leg[1].Price = 0;

                // Both legs carry TotQty as total and remaining quantity; with QtyFilledToday set
                // to 0 in the loop, each leg is described as wholly unfilled.
                structSpread.Spread_leg[0].TotalQty = TotQty;

                structSpread.Spread_leg[1].TotalQty = TotQty;

                structSpread.Spread_leg[0].TotalQtyRemaining = TotQty;

                structSpread.Spread_leg[1].TotalQtyRemaining = TotQty;

                // The local IP is fetched again here and padded to 30 characters for UserIpAddr,
                // independently of the Remarks text above.
                structSpread.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray(); ;

                // FEProvider takes only the first character of gstrUserType; an empty string makes
                // the index throw.
                structSpread.FEProvider = clsVariables.gstrUserType.ToCharArray()[0];

                // The request is logged as text before Twiddle runs, so the log shows the field
                // values as assigned above.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders:SetSpreadOrderReqData", clsBALCommon.gobjclsFunction.StructureToString(structSpread));

                // Twiddle is the last change made to the structure before serialization; anything
                // assigned after this call would not pass through it.
                structSpread.Twiddle();

                // The returned array is the serialized form of the structure, for the caller to
                // send.
                return clsBALCommon.RawSerialize(structSpread);
            }
            catch (Exception er)
            {
                // Passes the exception on to the caller without logging, unlike the insert methods
                // below, which log and return 0.
                throw er;
            }
        }

        /// <summary>
        /// Writes the current order as one row in orders_offline and returns the count from
        /// ExecuteNRowsAffected. If building or running the statement throws, it returns 0; the
        /// exception is logged and not passed on. Numeric values are appended bare, text values go
        /// between single quotes after EscapeSql, and most flags pass through ConvertToInt and are
        /// written as numbers.
        /// </summary>
        public int InsertIntoDrvUploadOrders()
        {
            int insertOrders = 0;
            try
            {
                string Query = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The column list here and the value list below are matched only by position, so
                // adding, removing or reordering a column means changing both. A count mismatch
                // makes the INSERT throw, which leaves the result at 0.
                sb.Append("Insert into orders_offline(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID,ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID,");
                sb.Append(" ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL,");
                sb.Append(" ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_DISC_QTY_FLG,");
                sb.Append(" ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,");
                sb.Append(" ORDO_GOOD_TILL_DATE, ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,");
                sb.Append(" ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ");
                sb.Append(" ORDO_SETTLER, ORDO_REMARKS,");
                sb.Append(" ORDO_SOURCE_FLG,");
                sb.Append(" ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type,ORDO_ORDER_TYPE,");
                sb.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,ORDO_LEG_NO,ORDO_SPREAD_PRICE_DIFF,");
                sb.Append(" ORDO_GIVE_UP_FLG,ORDO_SEM_SMST_SECURITY_ID_Leg2,ORDO_MIT_FLG) values");

                // Each separator closes one value and opens the next: "','" sits between two
                // quoted values, "'," ends a quoted value before a bare one, and ",'" starts a
                // quoted value after a bare one. For example, OrderNo 12, SerialNo 3 and
                // SecurityID ABC give (12,3,'ABC',...
                sb.Append("(");
                sb.Append(OrderNo);
                sb.Append(",");
                sb.Append(SerialNo);
                sb.Append(",'");
                sb.Append(EscapeSql(SecurityID));
                sb.Append("','");
                sb.Append(EscapeSql(MktType));
                sb.Append("','");
                sb.Append(EscapeSql(BookType));
                sb.Append("','");
                sb.Append(EscapeSql(Exchange));
                sb.Append("','");
                sb.Append(EscapeSql(EntityID));
                sb.Append("',");
                // ExchOrderNo and Transcode are written without quotes, in their default string
                // form.
                sb.Append(ExchOrderNo);
                sb.Append(",'");
                sb.Append(EscapeSql(ClientID));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(BuySellIndicator)));
                sb.Append("',");
                sb.Append(Transcode);
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(OrdStatus)));
                sb.Append("','");
                sb.Append(EscapeSql(OrderEntryDate));
                sb.Append("','");
                sb.Append(EscapeSql(OrderTime));
                sb.Append("',");
                // The quantities come from the ...InDoubleUploadOrd style properties and
                // DiscQtyRem, not from the TotQty and DiscQty used by the spread request.
                sb.Append(QtyOriginalInDoubleUploadOrders);
                sb.Append(",");
                sb.Append(QtyRemInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(DiscQtyInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(DiscQtyRem);
                sb.Append(",");
                sb.Append(QtyFillTodayUploadOrd);
                sb.Append(",");
                sb.Append(OrdPrice);
                sb.Append(",");
                sb.Append(TrgPrice);
                sb.Append(",");
                // The DQ, GTC, day and IOC flags go through ConvertToInt and are stored bare,
                // while the next value, MFFlg, is stored as quoted text.
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(MFFlg)));
                sb.Append("',");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                sb.Append(",");
                // AonFlagUploadOrd and GoodTillDays are written bare, so they must format as
                // numbers for the statement to parse.
                sb.Append(AonFlagUploadOrd);
                sb.Append(",");
                sb.Append(GoodTillDays);
                sb.Append(",'");
                sb.Append(EscapeSql(GoodTillDt));
                sb.Append("','");
                sb.Append(EscapeSql(AccCode));
                sb.Append("',");
                sb.Append(UserId);
                sb.Append(",");
                sb.Append(MinFillQtyInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(SettlemnetDays);
                sb.Append(",");
                sb.Append(CompetitorPeriod);
                sb.Append(",");
                sb.Append(SolicitorPeriod);
                sb.Append(",'");
                sb.Append(EscapeSql(ProCli));
                sb.Append("','");
                sb.Append(EscapeSql(ParticipantType));
                sb.Append("','");
                sb.Append(EscapeSql(ParticipantCode));
                sb.Append("','");
                sb.Append(EscapeSql(CBrokerCode));
                sb.Append("','");
                sb.Append(EscapeSql(CustID));
                sb.Append("','");
                // Settler fills the settler column, while CustID before it fills the custodian
                // column; the spread request instead puts CustID in its Settlor field.
                sb.Append(EscapeSql(Settler));

                sb.Append("','");
                sb.Append(EscapeSql(Remarks));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(SourceFlg)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(ProdID)));
                sb.Append("','");
                sb.Append(EscapeSql(Origin));
                sb.Append("',");
                sb.Append(SettType);
                sb.Append(",'");
                sb.Append(EscapeSql(OrdType));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(OC)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(UV)));
                sb.Append("','");
                // The leg number is stored as quoted text, while SpreadPriceDiffUploadOrd after it
                // is bare. GiveUpFlg, SecurityID2 for the second leg, and MITFlg are the last
                // three quoted values.
                sb.Append(EscapeSql(System.Convert.ToString(LegNoUploadOrd)));
                sb.Append("',");
                sb.Append(SpreadPriceDiffUploadOrd);
                sb.Append(",'");
                sb.Append(EscapeSql(GiveUpFlg));
                sb.Append("','");
                sb.Append(EscapeSql(SecurityID2));
                sb.Append("','");
                sb.Append(EscapeSql(MITFlg));
                // The closing quote ends MITFlg, and the parenthesis then closes the VALUES list.
                sb.Append("'");
                sb.Append(")");

                Query = sb.ToString();
                insertOrders = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Query);
            }
            catch (Exception er)
            {
                // The exception is logged and swallowed, so callers see only insertOrders still at
                // 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertIntoEquityUploadOrders", er, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return insertOrders;
        }
        /// <summary>
        /// Builds the same statement as InsertIntoDrvUploadOrders, value for value and in the same
        /// order, but writes to CMD_ORDERS_OFFLINE. It returns the affected-row count, or 0 after
        /// logging when anything throws. Because the two methods repeat each other line by line, a
        /// column change must be made in both to keep them alike.
        /// </summary>
        public int InsertIntoCmdUploadOrders()
        {
            int insertOrders = 0;
            try
            {
                string Query = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // This column list is the same as the orders_offline one and is matched to the
                // values only by position.
                sb.Append("Insert into CMD_ORDERS_OFFLINE(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID,ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID,");
                sb.Append(" ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL,");
                sb.Append(" ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_DISC_QTY_FLG,");
                sb.Append(" ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,");
                sb.Append(" ORDO_GOOD_TILL_DATE, ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,");
                sb.Append(" ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ");
                sb.Append(" ORDO_SETTLER, ORDO_REMARKS,");
                sb.Append(" ORDO_SOURCE_FLG,");
                sb.Append(" ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type,ORDO_ORDER_TYPE,");
                sb.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,ORDO_LEG_NO,ORDO_SPREAD_PRICE_DIFF,");
                sb.Append(" ORDO_GIVE_UP_FLG,ORDO_SEM_SMST_SECURITY_ID_Leg2,ORDO_MIT_FLG) values");

                // The values use the same order and quoting as in the orders_offline insert.
                sb.Append("(");
                sb.Append(OrderNo);
                sb.Append(",");
                sb.Append(SerialNo);
                sb.Append(",'");
                sb.Append(EscapeSql(SecurityID));
                sb.Append("','");
                sb.Append(EscapeSql(MktType));
                sb.Append("','");
                sb.Append(EscapeSql(BookType));
                sb.Append("','");
                sb.Append(EscapeSql(Exchange));
                sb.Append("','");
                sb.Append(EscapeSql(EntityID));
                sb.Append("',");
                sb.Append(ExchOrderNo);
                sb.Append(",'");
                sb.Append(EscapeSql(ClientID));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(BuySellIndicator)));
                sb.Append("',");
                sb.Append(Transcode);
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(OrdStatus)));
                sb.Append("','");
                sb.Append(EscapeSql(OrderEntryDate));
                sb.Append("','");
                sb.Append(EscapeSql(OrderTime));
                sb.Append("',");
                sb.Append(QtyOriginalInDoubleUploadOrders);
                sb.Append(",");
                sb.Append(QtyRemInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(DiscQtyInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(DiscQtyRem);
                sb.Append(",");
                sb.Append(QtyFillTodayUploadOrd);
                sb.Append(",");
                sb.Append(OrdPrice);
                sb.Append(",");
                sb.Append(TrgPrice);
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(MFFlg)));
                sb.Append("',");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                sb.Append(",");
                sb.Append(AonFlagUploadOrd);
                sb.Append(",");
                sb.Append(GoodTillDays);
                sb.Append(",'");
                sb.Append(EscapeSql(GoodTillDt));
                sb.Append("','");
                sb.Append(EscapeSql(AccCode));
                sb.Append("',");
                sb.Append(UserId);
                sb.Append(",");
                sb.Append(MinFillQtyInDoubleUploadOrd);
                sb.Append(",");
                sb.Append(SettlemnetDays);
                sb.Append(",");
                sb.Append(CompetitorPeriod);
                sb.Append(",");
                sb.Append(SolicitorPeriod);
                sb.Append(",'");
                sb.Append(EscapeSql(ProCli));
                sb.Append("','");
                sb.Append(EscapeSql(ParticipantType));
                sb.Append("','");
                sb.Append(EscapeSql(ParticipantCode));
                sb.Append("','");
                sb.Append(EscapeSql(CBrokerCode));
                sb.Append("','");
                sb.Append(EscapeSql(CustID));
                sb.Append("','");
                sb.Append(EscapeSql(Settler));

                sb.Append("','");
                sb.Append(EscapeSql(Remarks));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(SourceFlg)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(ProdID)));
                sb.Append("','");
                sb.Append(EscapeSql(Origin));
                sb.Append("',");
                sb.Append(SettType);
                sb.Append(",'");
                sb.Append(EscapeSql(OrdType));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(OC)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(UV)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(LegNoUploadOrd)));
                sb.Append("',");
                sb.Append(SpreadPriceDiffUploadOrd);
                sb.Append(",'");
                sb.Append(EscapeSql(GiveUpFlg));
                sb.Append("','");
                sb.Append(EscapeSql(SecurityID2));
                sb.Append("','");
                sb.Append(EscapeSql(MITFlg));
                sb.Append("'");
                sb.Append(")");

                Query = sb.ToString();
                insertOrders = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Query);
            }
            catch (Exception er)
            {
                // Logged and swallowed as in the other insert methods, so the method returns 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertIntoEquityUploadOrders", er, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return insertOrders;
        }

        /// <summary>
        /// Writes one row to FLOPPY_ORDERS_LOG with a smaller column set. The row mixes descriptive
        /// fields (instrument, symbol, expiry, strike, option type) with the order flags and the
        /// error text in ErrMsg. It returns the affected-row count, or 0 after logging when
        /// anything throws.
        /// </summary>
        public int InsertDrvUploadOrders()
        {
            int Insertorders = 0;
            try
            {
                string Query = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // SerialNo fills FO_REFERENCE_NO, and FO_SYMBOL gets the symbol that
                // GetSecuritySymbol returns for SecurityID rather than the ID itself.
                sb.Append("Insert into FLOPPY_ORDERS_LOG (FO_REFERENCE_NO,FO_INSTRUMENT_NAME,FO_SYMBOL,FO_EXPIRY_DATE,FO_STRIKE_PRICE,FO_OPTION_TYPE,");
                sb.Append(" FO_OPEN_CLOSE, FO_COVER_UNCOVER, FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,");
                sb.Append(" FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                sb.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                sb.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG,");
                sb.Append(" FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                sb.Append(" FO_PRO_CLIENT,  FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC ) values");
                
                // A StrikePrice exactly equal to the double -0.01 is written back to the property
                // as 0 before use, so the change stays on this object after the call; any other
                // value is left as it is.
                if(StrikePrice==-0.01)
                {
                    StrikePrice = 0;
                }
                sb.Append("(");
                sb.Append(SerialNo);
                sb.Append(",'");
                sb.Append(EscapeSql(Instrument));
                sb.Append("','");
                sb.Append(EscapeSql(clsBALCommon.gobjclsFunction.GetSecuritySymbol(SecurityID)));
                sb.Append("','");
                sb.Append(EscapeSql(ExpDt));
                sb.Append("',");
                // StrikePrice is formatted with the invariant culture, so its decimal point is
                // always '.' whatever the machine's culture.
                sb.Append(StrikePrice.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Append(",'");
                sb.Append(EscapeSql(OptType));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(OC)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(UV)));
                sb.Append("','");
                sb.Append(EscapeSql(BookType));
                sb.Append("','");
                sb.Append(EscapeSql(MktType));
                sb.Append("','");
                sb.Append(EscapeSql(Exchange));
                sb.Append("','");
                sb.Append(EscapeSql(ClientID));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(BuySellIndicator)));
                sb.Append("',");
                sb.Append(QtyOriginalInDoubleUploadOrders);
                sb.Append(",");
                // This table takes DiscQty and MinFillQty, not the ...UploadOrd quantities used by
                // the offline inserts; MITFlg and AONFlg are both stored here as quoted text.
                sb.Append(DiscQty);
                sb.Append(",");
                sb.Append(OrdPrice);
                sb.Append(",");
                sb.Append(TrgPrice);
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(MFFlg)));
                sb.Append("',");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                sb.Append(",");
                sb.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                sb.Append(",'");
                sb.Append(EscapeSql(System.Convert.ToString(MITFlg)));
                sb.Append("','");
                sb.Append(EscapeSql(System.Convert.ToString(AONFlg)));
                sb.Append("',");
                sb.Append(GoodTillDays);
                sb.Append(",'");
                sb.Append(EscapeSql(GoodTillDt));
                sb.Append("',");
                sb.Append(MinFillQty);
                sb.Append(",'");
                sb.Append(EscapeSql(ProCli));
                sb.Append("','");
                sb.Append(EscapeSql(CBrokerCode));
                sb.Append("','");


                // Remarks and CustID fill the remarks and custodian-id columns, and ErrMsg is the
                // last value, followed by "')", which closes both its quote and the statement.
                sb.Append(EscapeSql(Remarks));
                sb.Append("','");
                sb.Append(EscapeSql(CustID));
                sb.Append("','");
                sb.Append(EscapeSql(ErrMsg));
                sb.Append("')");


                Query = sb.ToString();
                Insertorders = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Query);
            }
            catch (Exception er)
            {
                // As in the other inserts, the exception is logged and not passed on, so
                // Insertorders stays 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertDrvUploadOrders", er, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return Insertorders;
        }
    }
}
