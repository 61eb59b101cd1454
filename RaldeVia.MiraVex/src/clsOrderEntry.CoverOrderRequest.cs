/*
 * Validates the fields of a two-leg bracket order held on this clsOrderEntry instance, then packs
 * them into a fixed-layout request structure and serializes it to bytes. Each check method reports
 * through out parameters: a message and an EnumCovOrderValidation value naming the offending
 * field. A result of true means the check passed or did not apply. SetCovOrderReqData picks one of
 * two request layouts from clsVariables.oldORS, and both builders read the same instance state.
 * They fill header, common and per-leg fields, look up the series indicator in the database when
 * it is unset, then Twiddle and serialize the structure. The builders log exceptions and return
 * null rather than throwing.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        #region "Methods"

        /// <summary>
        /// Applies the trigger-price rules only when BookType is "SL"; any other book type returns
        /// true at once with msg empty and invalidAtt None. The checks run in order and the first
        /// failure wins, so msg always describes a single problem. The trigger price checked here
        /// is the one later written to the second bracket leg by the request builders.
        /// </summary>
        public bool StopLossValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;
            try
            {
                if (BookType == "SL")
                {
                    if (TrgPrice.ToString() == "")
                    {
                        msg = "Trigger Price can not be blank";
                        invalidAtt = EnumCovOrderValidation.Trgprice;
                        return false;
                    }

                    //Modified on 24-03-2023 for Stop Loss Trigger Price as Zero in BSE Segment
                    if ((clsBALCommon.gobjclsVariable.BSEStopLossOrderModify == false) && (TrgPrice == 0))
                    {
                        msg = "Trigger Price can not be blank or 0";
                        invalidAtt = EnumCovOrderValidation.Trgprice;
                        return false;
                    }
                    if (Exchange == "BSE")
                    {
                        // For BSE the trigger must fall within 0.01 to 9999999.99 inclusive. For
                        // example, 0.005 fails and 0.01 passes. Other exchanges skip this range.
                        if (TrgPrice < 0.01 || TrgPrice > 9999999.99)
                        {
                            msg = "Trigger Price should be between " + (0.01).ToString() + " and " + (9999999.99).ToString();
                            invalidAtt = EnumCovOrderValidation.Trgprice;
                            return false;
                        }
                    }
                    // Market-priced orders have no leg-2 limit price to compare against, so the
                    // direction and tick checks below are skipped for "MKT".
                    if (PriceType != "MKT")
                    {
                        // For a buy, the trigger may not exceed the leg-2 price: trigger 101 with
                        // leg-2 price 100 fails, and trigger 100 passes. For a sell the comparison
                        // is mirrored. Any indicator other than 'B' or 'S' skips both comparisons.
                        if (BuySellIndicator == 'B')
                        {
                            if (TrgPrice > Leg2OrdPrice)
                            {
                                msg = " Trigger Price cannot be higher than Leg2Order Price";
                                invalidAtt = EnumCovOrderValidation.Trgprice;
                                return false;
                            }
                        }
                        else if (BuySellIndicator == 'S')
                        {
                            if (TrgPrice < Leg2OrdPrice)
                            {
                                msg = " Trigger Price cannot be lower than Leg2Order Price";
                                invalidAtt = EnumCovOrderValidation.Trgprice;
                                return false;
                            }
                        }
                        // The shared price rule fills msg itself, so only the failing field is set
                        // here.
                        if (!clsBALCommon.gobjclsValidation.ValidatePrice(TrgPrice, out msg))
                        {
                            invalidAtt = EnumCovOrderValidation.Trgprice;
                            return false;
                        }                        
                    }
                    return true;
                }
                return true;
            }
            catch (Exception er)
            {
                // Exceptions are rethrown to the caller rather than turned into a false result.
                throw er ;
            }
        }

        /// <summary>
        /// Checks the disclosed quantity against the order quantity and, for segment "D", against
        /// the market lot. Only failures at the first two steps set invalidAtt to DiscQty.
        /// </summary>
        public bool DiscQtyValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;
            try
            {
                if (DiscQty.ToString() != "")
                {
                    // Disclosed quantity may equal the total quantity but not exceed it.
                    if (DiscQty > TotQty)
                    {
                        msg = "Disclosed Qty can not be higher than Order Qty";
                        invalidAtt = EnumCovOrderValidation.DiscQty;
                        return false;
                    }
                    // The shared quantity rule is applied to the order's total quantity, and its
                    // message is returned unchanged.
                    if (!clsBALCommon.gobjclsValidation.ValidateQty(TotQty, out msg))
                    {
                        invalidAtt = EnumCovOrderValidation.DiscQty;
                        return false;
                    }
                    // In segment "D" the disclosed quantity must be a whole multiple of MktLot.
                    // With MktLot 50, 150 passes and 120 fails (remainder 20). MktLot must be
                    // nonzero here, or the modulo throws and the exception is rethrown.
                    if (Segment == "D")
                    {
                        if (DiscQty % MktLot != 0)
                        {
                            msg = "DiscQty qty: " + DiscQty.ToString() + " is not Regular Lot(RL), RL is " + MktLot.ToString();
                            // This failure is reported through InvalidCovOrderEntry with the
                            // DiscQty field, while the out invalidAtt remains None.
                            InvalidCovOrderEntry(msg, EnumCovOrderValidation.DiscQty);
                            return false;
                        }
                        return true;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception er)
            {
                throw er ;
            }
        }

        /// <summary>
        /// Validates the expiry for the two good-till order types, "GTD" (a day count) and "GTDt"
        /// (a date string). Every other OrdType passes unchecked.
        /// </summary>
        public bool GoodTillValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;
            try
            {
                if (OrdType == "GTD")
                {
                    if (GoodTillDays.ToString() == "")
                    {
                        msg = "Good till days not set";
                        invalidAtt = EnumCovOrderValidation.GoodTillDays;
                        return false;
                    }
                    // A day count of zero is rejected. Any nonzero value passes, because no upper
                    // bound is applied.
                    if (GoodTillDays == 0)
                    {
                        msg = "Good till days cannot be zero";
                        invalidAtt = EnumCovOrderValidation.GoodTillDays;
                        return false;
                    }
                    return true;
                }
                if (OrdType == "GTDt")
                {
                    if (GoodTillDt.ToString() == "")
                    {
                        msg = "Good till date not Set";
                        invalidAtt = EnumCovOrderValidation.GoodTillDt;
                        return false;
                    }
                    DateTime dt;
                    // The date string is parsed with the current culture's rules. Text that cannot
                    // be parsed falls through to the generic failure message below.
                    if (DateTime.TryParse(this.GoodTillDt, out dt))
                    {
                        // Only dates before today fail, so a date equal to DateTime.Today is
                        // accepted. For example, yesterday fails and today passes.
                        if (dt.CompareTo(DateTime.Today) < 0)
                        {
                            msg = "Good till date is invalid";
                            invalidAtt = EnumCovOrderValidation.GoodTillDt;
                            return false;
                        }
                        return true;
                    }
                    // Reached only when GoodTillDt is non-empty but unparseable.
                    msg = "Some Problem";
                    invalidAtt = EnumCovOrderValidation.GoodTillDt;
                    return false;
                }
                return true;
            }
            catch (Exception er)
            {
                throw er ;
            }
        }

        /// <summary>
        /// Buy-back orders, flagged "Y" or "B", are refused on the six book types listed. Any other
        /// flag value skips the check entirely. Unlike the other checks, this method has no
        /// try/catch, so any exception reaches the caller directly.
        /// </summary>
        public bool BuyBackCheck(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;
            if (BuyBackFlg == "Y" || BuyBackFlg == "B")
            {
                switch (BookType)
                {
                    case "AU":
                    case "SP":
                    case "SL":
                    case "ST":
                    case "NT":
                    case "OL":
                        msg = "BuyBack orders not allowed on " + this.BookType;
                        invalidAtt = EnumCovOrderValidation.BookType;
                        return false;
                    // Book types not listed, including an unset one, are allowed for buy-back.
                    default:
                        return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Dispatches on the global clsVariables.oldORS: 1 selects the older, smaller layout, and
        /// any other value selects the newer one. A null result means the builder failed, either
        /// through a logged exception or the series lookup problem, and callers must check for it
        /// before sending.
        /// </summary>
        public byte[] SetCovOrderReqData(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] data = null;
            try
            {
                if (clsVariables.oldORS == 1)
                {
                    data = SetCovOrderReqDataOld(intTranscode);
                }
                else
                {
                    data = SetCovOrderReqDataNew(intTranscode);
                }
                return data;
            }
            catch (Exception er)
            {
                // Both builders already catch and log their own exceptions, so this handler only
                // covers the dispatch itself.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SetCovOrderReqData", er, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return data;
            }
        }

        /// <summary>
        /// Builds the newer request layout. The structure starts from a zero-filled buffer of
        /// exactly its marshalled size, so any field not set below is sent as zeros. Fixed-width
        /// text fields are padded with trailing spaces to their width by PadRight. Leg 1 carries
        /// the entry price with a zero trigger, while leg 2 carries Leg2OrdPrice and TrgPrice, the
        /// pair checked by StopLossValidation.
        /// </summary>
        public byte[] SetCovOrderReqDataNew(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] data = null;
            try
            {
                AT_BRACKET_ORDER_REQ atBracketOrderReq = StructureFactory<AT_BRACKET_ORDER_REQ>.GetStructure(new byte[Marshal.SizeOf(default(AT_BRACKET_ORDER_REQ))]);
                atBracketOrderReq.IntReqHeader.SeqNo = SeqNumber;
                // The message length is the marshalled size of the whole structure, so it changes
                // automatically if the layout changes.
                atBracketOrderReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(atBracketOrderReq);
                atBracketOrderReq.IntReqHeader.InternalTransCode = (short)intTranscode;
                atBracketOrderReq.IntReqHeader.ExcgId = this.Exchange.PadRight(6).ToCharArray();
                // The login user id must be numeric. Otherwise Convert throws, the exception is
                // logged, and null is returned.
                atBracketOrderReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                atBracketOrderReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // The transcode sets the segment letter. Both named transcodes also set the cover
                // flag to "U" and the open/close flag to "O". Any other transcode falls to segment
                // "E", with both flags set to the character '0'.
                if (intTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_REQ)
                {
                    atBracketOrderReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = "U".PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = "O".PadRight(1).ToCharArray();
                }
                else if (intTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_REQ)
                {
                    atBracketOrderReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = "U".PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = "O".PadRight(1).ToCharArray();
                }
                else
                {
                    atBracketOrderReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = 0.ToString().PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = 0.ToString().PadRight(1).ToCharArray();
                }
                atBracketOrderReq.SecurityId = this.SecurityID.PadRight(12).ToCharArray();
                atBracketOrderReq.MktType = this.MktType.PadRight(5).ToCharArray();
                atBracketOrderReq.BuyBackFlag = this.BuyBackFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.GiveUpFlag = this.GiveUpFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.DQFlag = this.DQFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.Reserved = this.Reserved.PadRight(20).ToCharArray();
                atBracketOrderReq.DiscQty = this.DiscQty;
                atBracketOrderReq.DiscQtyRemaining = this.DiscQtyRem;
                // Remaining quantity starts equal to the total, since this request is a new entry.
                atBracketOrderReq.TotalQtyRemaining = this.TotQty;
                atBracketOrderReq.TotalQty = this.TotQty;
                atBracketOrderReq.AtCommonStruct[0].BasketOrderNo = this.BasketOrdNo;
                atBracketOrderReq.AtCommonStruct[0].EntityId = this.EntityID.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ClientId = this.ClientID.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ProCli = this.ProCli.PadRight(1).ToCharArray();
                // Participant code is always a literal "0" padded to 12 characters, independent of
                // the order's own fields.
                atBracketOrderReq.AtCommonStruct[0].ParticipantCode = "0".PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].CBrokerCode = this.CBrokerCode.PadRight(7).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].AccCode = this.AccCode.PadRight(12).ToCharArray();
                // For three listed organisation values, operator type 'W' puts a prefix plus the
                // local IP address in Remarks. Every other case sends ";" padded to 24 characters.
                if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
                    {
                        string strTempRemarks = "SPD_ " + clsBALCommon.gobjclsFunction.GetLocalIPAddr();
                        atBracketOrderReq.AtCommonStruct[0].Remarks = strTempRemarks.PadRight(24).ToCharArray();
                    }
                    else
                    {
                        atBracketOrderReq.AtCommonStruct[0].Remarks = ";".PadRight(24).ToCharArray();
                    }
                }
                else
                {
                    atBracketOrderReq.AtCommonStruct[0].Remarks = ";".PadRight(24).ToCharArray();
                }
                atBracketOrderReq.AtCommonStruct[0].Settlor = this.Settler.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ParticipantType = "S".PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].D2C1Flag = this.D2C1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].RetailFIFlag = this.RetailFiFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ProductId = this.ProdID.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].CAClientType = this.CAClientType;
                atBracketOrderReq.AtCommonStruct[0].ClientSetType = this.SettType;
                atBracketOrderReq.AtCommonStruct[0].ATOrderType = this.ATOrderType;
                atBracketOrderReq.AtCommonStruct[0].AtOrdType = this.AtOrdType.ToString().PadRight(1).ToCharArray();
                // An explicit series indicator on the instance is used as is. Only when its string
                // form is empty is the indicator derived from the security's series in the
                // database.
                if (this.SecSeriesInd.ToString() != "")
                {
                    atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = this.SecSeriesInd.ToString().PadRight(1).ToCharArray();
                }
                else
                {
                    byte[] bytes = null;
                    DataTable dt = new DataTable();
                    string strSql = "";
                    // Single quotes in the security id and exchange are doubled before being
                    // embedded in the SQL text. A null Exchange is treated as empty.
                    strSql = "select series from security_exch_map where sem_smst_security_id='" + SecurityID.Trim().Replace("'", "''") + "' and sem_exm_exch_id='" + (Exchange ?? "").Replace("'", "''") + "'";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    // More than one matching row shows a message box and returns null, leaving the
                    // request unbuilt. A single row is then read from index 0.
                    if (dt.Rows.Count > 1)
                    {
                        MessageBox.Show("There is some problem with the database.", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                        return bytes;
                    }
                    // Series "BE" or "DE" map to "T". So does any series with a "T" or "Z" after
                    // its first character: "XT" has IndexOf("T") = 1 and maps to "T". Everything
                    // else maps to "N", as "EQ" does.
                    if (dt.Rows[0]["Series"].ToString() == "BE" || dt.Rows[0]["Series"].ToString() == "DE")
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else if (dt.Rows[0]["Series"].ToString().IndexOf("T") > 0)
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else if (dt.Rows[0]["Series"].ToString().IndexOf("Z") > 0)
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "N".ToString().PadRight(1).ToCharArray();
                    }
                }
                atBracketOrderReq.Bracket_Leg_Details[0].BookType = Book1Type.PadRight(2).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].BookType = Book2Type.PadRight(2).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].BuyOrSell = this.BuySellIndicator1.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].BuyOrSell = this.BuySellIndicator2.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].DayFlag = this.Day1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].DayFlag = this.Day2Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].IOCFlag = this.IOC1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].IOCFlag = this.IOC2Flg.PadRight(1).ToCharArray();
                // Leg numbers are fixed at 1 and 2, matching the array positions used for every
                // per-leg field.
                atBracketOrderReq.Bracket_Leg_Details[0].LegNo = 1;
                atBracketOrderReq.Bracket_Leg_Details[1].LegNo = 2;
                atBracketOrderReq.Bracket_Leg_Details[0].Price = Leg1OrdPrice;
                atBracketOrderReq.Bracket_Leg_Details[1].Price = Leg2OrdPrice;
                atBracketOrderReq.Bracket_Leg_Details[0].StopLossFlag = this.StopLoss1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].StopLossFlag = this.StopLoss2Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].TriggerPrice = 0;
                atBracketOrderReq.Bracket_Leg_Details[1].TriggerPrice = this.TrgPrice;
                atBracketOrderReq.Bracket_Leg_Details[0].MktFlag = Leg1MKTFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].MktFlag = Leg2MKTFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].MktProtectPer = Leg1MProtPctg;
                atBracketOrderReq.Bracket_Leg_Details[1].MktProtectPer = Leg2MProtPctg;
                atBracketOrderReq.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                // Only the first character of the global user type is sent. An empty string throws
                // here, and the method then logs and returns null.
                atBracketOrderReq.FEProvider = clsVariables.gstrUserType.ToCharArray()[0];
                atBracketOrderReq.AtCommonStruct[0].TrlAtMktFlag = 'N';
                // The structure is logged before Twiddle runs, so the log shows field values
                // exactly as assigned above.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders:SetCovOrderReqData", clsBALCommon.gobjclsFunction.StructureToString(atBracketOrderReq));
                // Twiddle must run before RawSerialize, so that the serialized bytes reflect
                // whatever it changes.
                atBracketOrderReq.Twiddle();
                data = clsBALCommon.RawSerialize(atBracketOrderReq);
                return data;
            }
            catch (Exception er)
            {
                // Any failure while building is logged, and the null data is returned to
                // SetCovOrderReqData.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SetCovOrderReqDataNew", er, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return data;
            }
        }
        /// <summary>
        /// Builds the older request layout from the same instance fields as SetCovOrderReqDataNew,
        /// with these differences. The sequence number comes from the global
        /// clsVariables.SeqNoForEq instead of SeqNumber. Reserved is 4 characters wide instead of
        /// 20. Remarks is always ";". ATOrderType, UserIpAddr, FEProvider and TrlAtMktFlag are not
        /// set, so they stay zero from the initial buffer. Nothing is logged before Twiddle.
        /// </summary>
        public byte[] SetCovOrderReqDataOld(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] data = null;
            try
            {
                // Starts from a zero-filled buffer of the old structure's marshalled size, so
                // unset fields serialize as zeros.
                AT_BRACKET_ORDER_REQ_OLD atBracketOrderReq = StructureFactory<AT_BRACKET_ORDER_REQ_OLD>.GetStructure(new byte[Marshal.SizeOf(default(AT_BRACKET_ORDER_REQ_OLD))]);
                // Uses the global sequence counter rather than this order's SeqNumber.
                atBracketOrderReq.IntReqHeader.SeqNo = clsVariables.SeqNoForEq;
                atBracketOrderReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(atBracketOrderReq);
                atBracketOrderReq.IntReqHeader.InternalTransCode = (short)intTranscode;
                atBracketOrderReq.IntReqHeader.ExcgId = this.Exchange.PadRight(6).ToCharArray();
                atBracketOrderReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                atBracketOrderReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // Segment and flag selection is the same as in the newer layout: the two named
                // transcodes give "D" or "F" with flags "U" and "O", and any other transcode gives
                // "E" with '0' flags.
                if (intTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_REQ)
                {
                    atBracketOrderReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = "U".PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = "O".PadRight(1).ToCharArray();
                }
                else if (intTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_REQ)
                {
                    atBracketOrderReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = "U".PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = "O".PadRight(1).ToCharArray();
                }
                else
                {
                    atBracketOrderReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    atBracketOrderReq.CoverUncoverFlag = 0.ToString().PadRight(1).ToCharArray();
                    atBracketOrderReq.OpenCLoseFlag = 0.ToString().PadRight(1).ToCharArray();
                }
                atBracketOrderReq.SecurityId = this.SecurityID.PadRight(12).ToCharArray();
                atBracketOrderReq.MktType = this.MktType.PadRight(5).ToCharArray();
                atBracketOrderReq.BuyBackFlag = this.BuyBackFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.GiveUpFlag = this.GiveUpFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.DQFlag = this.DQFlg.PadRight(1).ToCharArray();
                // This layout reserves only 4 characters here.
                atBracketOrderReq.Reserved = this.Reserved.PadRight(4).ToCharArray();
                atBracketOrderReq.DiscQty = this.DiscQty;
                atBracketOrderReq.DiscQtyRemaining = this.DiscQtyRem;
                atBracketOrderReq.TotalQtyRemaining = this.TotQty;
                atBracketOrderReq.TotalQty = this.TotQty;
                atBracketOrderReq.AtCommonStruct[0].BasketOrderNo = this.BasketOrdNo;
                atBracketOrderReq.AtCommonStruct[0].EntityId = this.EntityID.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ClientId = this.ClientID.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ProCli = this.ProCli.PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ParticipantCode = "0".PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].CBrokerCode = this.CBrokerCode.PadRight(7).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].AccCode = this.AccCode.PadRight(12).ToCharArray();
                // The older layout has no organisation-specific remarks, so every request sends
                // ";" padded to 24 characters.
                atBracketOrderReq.AtCommonStruct[0].Remarks = ";".PadRight(24).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].Settlor = this.Settler.PadRight(12).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ParticipantType = "S".PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].D2C1Flag = this.D2C1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].RetailFIFlag = this.RetailFiFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].ProductId = this.ProdID.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.AtCommonStruct[0].CAClientType = this.CAClientType;
                atBracketOrderReq.AtCommonStruct[0].ClientSetType = this.SettType;
                atBracketOrderReq.AtCommonStruct[0].AtOrdType = this.AtOrdType.ToString().PadRight(1).ToCharArray();
                // The same series fallback as the newer builder: the database is queried only when
                // SecSeriesInd is empty. More than one matching row shows a message box and
                // returns null.
                if (this.SecSeriesInd.ToString() != "")
                {
                    atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = this.SecSeriesInd.ToString().PadRight(1).ToCharArray();
                }
                else
                {
                    byte[] bytes = null;
                    DataTable dt = new DataTable();
                    string strSql = "";
                    strSql = "select series from security_exch_map where sem_smst_security_id='" + SecurityID.Trim().Replace("'", "''") + "' and sem_exm_exch_id='" + (Exchange ?? "").Replace("'", "''") + "'";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                    if (dt.Rows.Count > 1)
                    {
                        MessageBox.Show("There is some problem with the database.", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                        return bytes;
                    }
                    // Series "BE", "DE", or any series with "T" or "Z" after its first character
                    // map to "T". All others map to "N".
                    if (dt.Rows[0]["Series"].ToString() == "BE" || dt.Rows[0]["Series"].ToString() == "DE")
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else if (dt.Rows[0]["Series"].ToString().IndexOf("T") > 0)
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else if (dt.Rows[0]["Series"].ToString().IndexOf("Z") > 0)
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "T".ToString().PadRight(1).ToCharArray();
                    }
                    else
                    {
                        atBracketOrderReq.AtCommonStruct[0].SecSeriesInd = "N".ToString().PadRight(1).ToCharArray();
                    }
                }
                atBracketOrderReq.Bracket_Leg_Details[0].BookType = Book1Type.PadRight(2).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].BookType = Book2Type.PadRight(2).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].BuyOrSell = this.BuySellIndicator1.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].BuyOrSell = this.BuySellIndicator2.ToString().PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].DayFlag = this.Day1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].DayFlag = this.Day2Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].IOCFlag = this.IOC1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].IOCFlag = this.IOC2Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].LegNo = 1;
                atBracketOrderReq.Bracket_Leg_Details[1].LegNo = 2;
                atBracketOrderReq.Bracket_Leg_Details[0].Price = Leg1OrdPrice;
                atBracketOrderReq.Bracket_Leg_Details[1].Price = Leg2OrdPrice;
                atBracketOrderReq.Bracket_Leg_Details[0].StopLossFlag = this.StopLoss1Flg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].StopLossFlag = this.StopLoss2Flg.PadRight(1).ToCharArray();
                // Leg 1 never carries a trigger price. Only leg 2 receives TrgPrice.
                atBracketOrderReq.Bracket_Leg_Details[0].TriggerPrice = 0;
                atBracketOrderReq.Bracket_Leg_Details[1].TriggerPrice = this.TrgPrice;
                atBracketOrderReq.Bracket_Leg_Details[0].MktFlag = Leg1MKTFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[1].MktFlag = Leg2MKTFlg.PadRight(1).ToCharArray();
                atBracketOrderReq.Bracket_Leg_Details[0].MktProtectPer = Leg1MProtPctg;
                atBracketOrderReq.Bracket_Leg_Details[1].MktProtectPer = Leg2MProtPctg;
                // Twiddle runs before serialization so the bytes reflect its changes. No structure
                // log is written in this layout.
                atBracketOrderReq.Twiddle();
                data = clsBALCommon.RawSerialize(atBracketOrderReq);
                return data;
            }
            catch (Exception er)
            {
                // Exceptions are logged under this method's name, and the null data is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SetCovOrderReqDataOld", er, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return data;
            }
        }

        #endregion
    }
}
