/*
 * Builds fixed-width market-watch subscription requests, for one security or for a two-legged
 * spread, and hands the serialized bytes to SendDataToOrs. It also shows subscription-limit
 * messages, arranges MDI child windows, opens the cover-open-positions window and keeps the client
 * order query filter in form fields. Each request sender fills IntReqHeader, pads its string
 * fields, calls Twiddle, then RawSerialize, then sends. An exception raised before the send is
 * logged, and nothing is sent. SendClientQueryOrders and SetClientSpreadQueryOrders store a
 * details object into the same shared form fields, and the two Get methods rebuild objects from
 * them, so a spread query overwrites the common fields of a plain query.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribes to a spread pair whose legs arrive in security joined by "-", for example
        /// "A-B". mktTyp and inst are not read here.
        /// </summary>
        public void Start_SpreadMktWatch_Tcp(string security, string exch, string mktTyp, string inst)
        {
            InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ objMWUpdReqSpread = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();

            try
            {
                // Each spread subscription takes the next number from GetOrderSequenceNumber.
                // ShowSpreadMBPData uses a fixed 1000 instead.
                objMWUpdReqSpread.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                // Marshal.SizeOf returns the unmanaged size fixed by the struct's layout, so it
                // can be taken before the fields are filled.
                objMWUpdReqSpread.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objMWUpdReqSpread);
                objMWUpdReqSpread.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objMWUpdReqSpread.IntReqHeader.UserTypeOrLogInfoType =
                    Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight pads to at least 24 characters but never cuts, so a longer exch gives a
                // longer array.
                objMWUpdReqSpread.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();
                // request
                objMWUpdReqSpread.IntReqHeader.InternalTransCode=Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MBP_MKT_WATCH_SPREAD_UPD_REQ);
                // Spread requests are always sent with segment "D", whatever exch is.
                objMWUpdReqSpread.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
            

                // The body exchange field is padded to 4 here, while the header copy is padded to
                // 24.
                objMWUpdReqSpread.exchid = exch.PadRight(4).ToCharArray();

                // Splitting "A-B" gives { "A", "B" }. Input without a "-" yields one element, so
                // reading index 1 throws, the catch logs it and no request is sent.
                string[] lstrSecurityIds = security.Split(Convert.ToChar("-"));

                objMWUpdReqSpread.SecurityId1 = lstrSecurityIds[0].PadRight(30).ToCharArray();
                objMWUpdReqSpread.SecurityId2 = lstrSecurityIds[1].PadRight(30).ToCharArray();


                // Twiddle runs after every field is set and before RawSerialize, the same order
                // kept by all three senders, so the serialized bytes reflect the twiddled struct.
                objMWUpdReqSpread.Twiddle();
                var request = clsBALCommon.RawSerialize(objMWUpdReqSpread);

                clsMain.gobjFrmMdi.SendDataToOrs(request);

            }
            catch (Exception ex)
            {
                // Failures go to the Socket log only. The caller gets no signal that the
                // subscription was not sent.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Socket, ex);
            }
        }
        /// <summary>
        /// Subscribes one security. The message code and the segment come from inst, and mktTyp
        /// fills the MktType field.
        /// </summary>
        public void Start_MktWatch_Tcp1(string security, string exch, string mktTyp, string inst)
        {
            try
            {
                InteractiveStructure.INT_MKT_WATCH_UPD_REQ objMWUpdReq = new InteractiveStructure.INT_MKT_WATCH_UPD_REQ();

                objMWUpdReq.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objMWUpdReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objMWUpdReq);
                objMWUpdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objMWUpdReq.IntReqHeader.UserTypeOrLogInfoType =
                    Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objMWUpdReq.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();

                //Equity

                if (inst == "EQUITY")
                {
                    // "EQUITY" must match exactly, with this case. Any other value, including
                    // "equity", takes the lookup branch below.
                    objMWUpdReq.IntReqHeader.InternalTransCode =
                        Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MKT_WATCH_UPD_REQ);

                    // The equity segment is "D" only when gblnNSEDrv or gblnBSEDrv is set and
                    // gblnNSE is false. Every other combination gives "E".
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        if (!clsVariables.gblnNSE)
                        {
                            objMWUpdReq.IntReqHeader.Segment = Convert.ToChar("D").ToString().PadRight(1).ToCharArray();
                        }
                        else
                        {
                            objMWUpdReq.IntReqHeader.Segment = Convert.ToChar("E").ToString().PadRight(1).ToCharArray();
                        }
                    }
                    else
                    {
                        objMWUpdReq.IntReqHeader.Segment = Convert.ToChar("E").ToString().PadRight(1).ToCharArray();
                    }

                }
                else //if F&O,CDS,COM
                {
                    // When inst is not a key, InternalTransCode is left unset by this branch, but
                    // the segment lookup below still runs.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(inst))
                    {
                        // A segment of "F" or "C" selects the CDSCOM code. Any other mapped value,
                        // for example "D", selects the FO code.
                        if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "F" ||
                            clsBALCommon.gobjclsVariable.GetSegment[inst] == "C")
                        {
                            objMWUpdReq.IntReqHeader.InternalTransCode =
                                Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MKT_WATCH_UPD_REQ_CDSCOM);
                        }
                        else
                        {
                            objMWUpdReq.IntReqHeader.InternalTransCode =
                                Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MKT_WATCH_UPD_REQ_FO);
                        }

                    }
                    // This lookup uses inst.ToUpper() while the check above uses inst as given. A
                    // lowercase inst can therefore skip the code choice yet still resolve a
                    // segment.
                    objMWUpdReq.IntReqHeader.Segment =
                        clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();
                }

                objMWUpdReq.exchid = exch.PadRight(4).ToCharArray();


                // SecurityId is padded to at least 30 characters, and MktType on the next line to
                // at least 5. Neither is truncated.
                objMWUpdReq.SecurityId = security.PadRight(30).ToCharArray();

                objMWUpdReq.MktType = mktTyp.PadRight(5).ToCharArray();

                objMWUpdReq.Twiddle();
                var request = clsBALCommon.RawSerialize(objMWUpdReq);

                clsMain.gobjFrmMdi.SendDataToOrs(request);



            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Socket, ex);

            }
        }
        /// <summary>
        /// Requests market-by-price data for a spread whose legs are joined by "-" in lstrSecID.
        /// </summary>
        public void ShowSpreadMBPData(string lstrExchID, string lstrSecID)
        {

            try
            {
                InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ MWUpdReq = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();
                // With an empty lstrSecID the array keeps two null entries, so the PadRight calls
                // below throw, the catch logs the error and nothing is sent.
                string[] tempsplit = new string[2];
                if (lstrSecID != "")
                {
                    tempsplit = lstrSecID.Split(Convert.ToChar("-"));
                }

                MWUpdReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MBP_MKT_WATCH_SPREAD_UPD_REQ);
                MWUpdReq.SecurityId1 = tempsplit[0].PadRight(30).ToCharArray();
                MWUpdReq.SecurityId2 = tempsplit[1].PadRight(30).ToCharArray();

                // The sequence number is fixed at 1000 here, not drawn from GetOrderSequenceNumber
                // as the other senders do.
                MWUpdReq.IntReqHeader.SeqNo = 1000;
                MWUpdReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MWUpdReq);
                MWUpdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                MWUpdReq.IntReqHeader.UserTypeOrLogInfoType =
                    Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                MWUpdReq.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();

                // Like Start_SpreadMktWatch_Tcp, this request always uses segment "D".
                MWUpdReq.IntReqHeader.Segment = Convert.ToChar("D").ToString().PadRight(1).ToCharArray();
                // Unlike the other senders, the body exchange field here is padded to 24, the same
                // as the header.
                MWUpdReq.exchid = lstrExchID.PadRight(24).ToCharArray();

                MWUpdReq.Twiddle();
                var request = clsBALCommon.RawSerialize(MWUpdReq);

                clsMain.gobjFrmMdi.SendDataToOrs(request);
            }
            catch (Exception ex)
            {
                // Errors here go through LogInformation with High criticality, where the other two
                // senders use LogException.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI",
                    "ShowSpreadMBPData",
                    ex, "",
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    "",
                    clsConstantsEnums.EnumRequestType.Querry
                );


            }
        }

        /// <summary>
        /// Shows at most one subscription-limit message. lintMWBcastLeft is the count of excess
        /// scrips, and lintIndex selects the wording when there is an excess.
        /// </summary>
        public void displayMessages(int lintMWBcastLeft, int lintIndex)
        {
            int lintstreamercount = 0;
            // trackMsgDisplayed is reset first, so after the call it is 1 only if this call showed
            // a message.
            trackMsgDisplayed = 0;

            // The load is the number of token registrations plus MBP registrations in the two
            // streamer collections.
            lintstreamercount = clsVariables.Streamer_Token_RegUnReg_Coll.Count +
                                clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

            // The first branch wins whenever the count is at or above gdSecRem and below
            // SecuritiesAllowed, even if lintMWBcastLeft > 0. For example, with 100 allowed,
            // gdSecRem 90 and 95 in use, it reports 5 more.
            if (lintstreamercount >= clsVariables.gdSecRem &&
                lintstreamercount < clsVariables.SecuritiesAllowed)
            {
                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                // gdSecBufferLeft ends as SecuritiesAllowed minus the current count. In the
                // example above, 100 - 95 = 5.
                clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - lintstreamercount;

                clsBALCommon.gobjclsFunction.MessageBoxShow(
                    "Maximum number of scrips allowed for Market Data is " +
                    clsVariables.SecuritiesAllowed.ToString() + "." +
                    Environment.NewLine + "You can subscribe for : " +
                    clsBALCommon.gobjclsVariable.gdSecBufferLeft.ToString() + " more scrip(s) only. "
                    , MessageBoxButtons.OK, MessageBoxIcon.Information
                    );
                trackMsgDisplayed = 1;
            }
            else if (lintstreamercount == clsVariables.SecuritiesAllowed && lintMWBcastLeft == 0)
            {
                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                // Here the count equals SecuritiesAllowed, so the stored remainder is 0.
                clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - lintstreamercount;

                clsBALCommon.gobjclsFunction.MessageBoxShow(
                    "You have reached the maximum number of scrips allowed: " +
                    clsVariables.SecuritiesAllowed.ToString() +
                    " scrips. Please unsubscribe(delete from market watch) some scrips to add new scrips. "
                    , MessageBoxButtons.OK, MessageBoxIcon.Information
                    );
                trackMsgDisplayed = 1;
            }
            else if (lintMWBcastLeft > 0)
            {
                if (lintIndex == 1)
                {
                    // Index 1 reports the limit as exhausted. Index 2 below reports how many
                    // scrips the subscription provides. Both ask the user to remove
                    // lintMWBcastLeft scrips.
                    clsBALCommon.gobjclsFunction.MessageBoxShow(
                        "Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() +
                        " has exhausted." + Environment.NewLine +
                        "Kindly remove the excess " + lintMWBcastLeft.ToString() + " scrip(s) from the Market watch."
                        , MessageBoxButtons.OK, MessageBoxIcon.Information
                        );
                    trackMsgDisplayed = 1;
                }
                else if (lintIndex == 2)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(
                        "Subscription has been provided for " + clsVariables.SecuritiesAllowed.ToString() + " scrips." +
                        Environment.NewLine +
                        "Kindly remove the excess " + lintMWBcastLeft.ToString() + " scrip(s) from the Market watch."
                        , MessageBoxButtons.OK, MessageBoxIcon.Information
                        );
                    trackMsgDisplayed = 1;
                }
            }

        }

        /// <summary>
        /// Gives every MDI child a sizable border, then tiles the children horizontally. The
        /// Cascade and TileVertical handlers below follow the same steps.
        /// </summary>
        private void mnuTileHorizontal_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            int i = 0;
            int intCtr = 0;
            intCtr = MdiChildren.Length;

            for (i = 0; i < intCtr; i++)
            {
                MdiChildren[i].FormBorderStyle = FormBorderStyle.Sizable;
            }
            // ResumeLayout(false) resumes the form's layout logic without forcing an immediate
            // layout pass. LayoutMdi then arranges the children.
            this.ResumeLayout(false);
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Uses the same border reset as the tile handlers, then cascades the children.
        /// </summary>
        private void mnuCascade_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            int i = 0;
            int intCtr = 0;
            intCtr = MdiChildren.Length;
            for (i = 0; i < intCtr; i++)
            {
                MdiChildren[i].FormBorderStyle = FormBorderStyle.Sizable;
            }
            this.ResumeLayout(false);
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Uses the same border reset, then tiles the children side by side.
        /// </summary>
        private void mnuTileVertical_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            int i = 0;
            int intCtr = 0;
            intCtr = MdiChildren.Length;
            for (i = 0; i < intCtr; i++)
            {
                MdiChildren[i].FormBorderStyle = FormBorderStyle.Sizable;
            }
            this.ResumeLayout(false);
            LayoutMdi(MdiLayout.TileVertical);
        }

        #region "Refresh Orders"

        /// <summary>
        /// Packs the query arguments into a new ClientQueryDetails. OnOffMktStatus is not set here.
        /// </summary>
        public ClientQueryDetails SetClientQueryOrdersValues(string exchange, string segment, string Instrument,
    string lsBookType, string lsSymbol, string lsExpiryDate, string lsOpt, string lsClientType, string lsBookId,
    string lsProductId, double lsOMSId, string lsOrderStatus, string IntRefId, string StrPrice, string ClientId, int ordTypFilter)
        {
            // The object is created before the try, so the method never returns null. A failure
            // part way returns the fields assigned up to that point.
            ClientQueryDetails value = new ClientQueryDetails();

            try
            {
                value.Exch = exchange;
                value.Segment = segment;
                value.Instrument = Instrument;
                value.Book = lsBookType;
                value.symbol = lsSymbol;
                value.expiryDate = lsExpiryDate;
                value.Opt = lsOpt;
                value.clientType = lsClientType;
                value.bookId = lsBookId;
                value.ProductId = lsProductId;
                value.OMSId = Convert.ToString(lsOMSId);
                value.OrderStatus = lsOrderStatus;
                value.IntRefId = IntRefId;
                value.StrPrice = StrPrice;
                value.ClientId = ClientId;
                value.orderTypeFilter = ordTypFilter;
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI",
                    "SetClientQueryOrdersValues", ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    "To be decided",
                    clsConstantsEnums.EnumRequestType.Querry
                );
            }
            return value;

        }

        /// <summary>
        /// Same packing for a spread query, adding the second expiry. It sets neither
        /// orderTypeFilter, SpreadType nor procli.
        /// </summary>
        public ClientSpreadQueryDetails SetClientSpreadQueryOrdersValues(string exchange, string segment, string Instrument, string lsBookType, string lsSymbol, string lsExpiryDate, string lsOpt, string lsClientType, string lsBookId, string lsProductId, double lsOMSId, string lsOrderStatus, string IntRefId, string StrPrice, string ClientId,string lsExpiryDate2)
        {
            ClientSpreadQueryDetails value = new ClientSpreadQueryDetails();

            try
            {

                value.Exch = exchange;
                value.Segment = segment;
                value.Instrument = Instrument;
                value.Book = lsBookType;
                value.symbol = lsSymbol;
                value.expiryDate1 = lsExpiryDate;
                value.expiryDate2 = lsExpiryDate2;
                value.Opt = lsOpt;
                value.clientType = lsClientType;
                value.bookId = lsBookId;
                value.ProductId = lsProductId;
                value.OMSId = Convert.ToString(lsOMSId);
                value.OrderStatus = lsOrderStatus;
                value.IntRefId = IntRefId;
                value.StrPrice = StrPrice;
                value.ClientId = ClientId;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI",
                    "SetClientSpreadQueryOrdersValues", ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    "To be decided",
                    clsConstantsEnums.EnumRequestType.Querry
                );
            }

            return value;
        }
        /// <summary>
        /// Only stores the filter in form fields that GetClientQueryParameters reads back. No
        /// request is sent from this method.
        /// </summary>
        public void SendClientQueryOrders(ClientQueryDetails QueryOrderValues)
        {
            try
            {
                // These fields are shared with SetClientSpreadQueryOrders, so whichever ran last
                // defines the common values.
                refreshQueryBook = QueryOrderValues.Book;
                refreshQueryClientId = QueryOrderValues.ClientId;
                refreshQueryExch = QueryOrderValues.Exch;
                clientQueryClientType = QueryOrderValues.clientType;
                // A non-numeric OMSId throws here. Fields assigned above keep their new values,
                // and fields below keep their old ones.
                refreshQueryOMSId = Convert.ToDouble(QueryOrderValues.OMSId);
                clientQueryInstrument = QueryOrderValues.Instrument;
                clientQuerySymbol = QueryOrderValues.symbol;
                refreshQueryProduct = QueryOrderValues.ProductId;
                refreshQuerySegment = QueryOrderValues.Segment;
                clientQueryExpiryDate = QueryOrderValues.expiryDate;
                clientQueryOption = QueryOrderValues.Opt;
                clientQueryBookId = QueryOrderValues.bookId;
                refreshQueryOrdstatus = QueryOrderValues.OrderStatus;
                clientQueryRefId = QueryOrderValues.IntRefId;
                clientQueryStrkPrc = QueryOrderValues.StrPrice;
                // clientQueryOrdTypeFilter is written only by this method. A spread query leaves
                // it as it was.
                clientQueryOrdTypeFilter = QueryOrderValues.orderTypeFilter;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI-SendRefreshOrders",
                    "frmMDI-SendQueryOrders", ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Refresh
                );
            }

        }
        /// <summary>
        /// Rebuilds the saved filter, including orderTypeFilter and OnOffMktStatus, so a round trip
        /// through SendClientQueryOrders returns the order-type filter.
        /// </summary>
        public ClientQueryDetails GetClientQueryParameters()
        {
            // Always returns a new object, built from the current field values even when some were
            // last set by a spread query.
            ClientQueryDetails value = new ClientQueryDetails();

            try
            {
                value.Book = refreshQueryBook;
                value.ClientId = refreshQueryClientId;
                value.Exch = refreshQueryExch;
                value.clientType = clientQueryClientType;
                value.OMSId = Convert.ToString(refreshQueryOMSId);
                value.Instrument = clientQueryInstrument;
                value.symbol = clientQuerySymbol;
                value.ProductId = refreshQueryProduct;
                value.Segment = refreshQuerySegment;
                value.expiryDate = clientQueryExpiryDate;
                value.Opt = clientQueryOption;
                value.bookId = clientQueryBookId;
                value.OrderStatus = refreshQueryOrdstatus;
                value.IntRefId = clientQueryRefId;
                value.StrPrice = clientQueryStrkPrc;
                // Neither setter in this file writes refreshOnOffMktStatus, so this value comes
                // from whatever last set that field.
                value.OnOffMktStatus = refreshOnOffMktStatus;
                value.orderTypeFilter = clientQueryOrdTypeFilter;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI",
                    "GetClientQueryParameters",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    "To be decided",
                    clsConstantsEnums.EnumRequestType.Querry
                );
            }
            return value;
        }
        /// <summary>
        /// Stores a spread filter in the same fields as SendClientQueryOrders, plus
        /// clientQueryExpiryDate2, clientSpreadType and clientProCli.
        /// </summary>
        public void SetClientSpreadQueryOrders(ClientSpreadQueryDetails QueryOrderValues)
        {
            try
            {
                refreshQueryBook = QueryOrderValues.Book;
                refreshQueryClientId = QueryOrderValues.ClientId;
                refreshQueryExch = QueryOrderValues.Exch;
                clientQueryClientType = QueryOrderValues.clientType;
                refreshQueryOMSId = Convert.ToDouble(QueryOrderValues.OMSId);
                clientQueryInstrument = QueryOrderValues.Instrument;
                clientQuerySymbol = QueryOrderValues.symbol;
                refreshQueryProduct = QueryOrderValues.ProductId;
                refreshQuerySegment = QueryOrderValues.Segment;
                // The first expiry goes into the shared clientQueryExpiryDate, replacing any plain
                // query's expiry.
                clientQueryExpiryDate = QueryOrderValues.expiryDate1;
                clientQueryExpiryDate2 = QueryOrderValues.expiryDate2;
                clientQueryOption = QueryOrderValues.Opt;
                clientQueryBookId = QueryOrderValues.bookId;
                refreshQueryOrdstatus = QueryOrderValues.OrderStatus;
                clientQueryRefId = QueryOrderValues.IntRefId;
                clientQueryStrkPrc = QueryOrderValues.StrPrice;
                clientSpreadType = QueryOrderValues.SpreadType;
                clientProCli = QueryOrderValues.procli;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI-SendRefreshOrders",
                    "frmMDI-SendQueryOrders", ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Refresh
                );
            }
        }
        /// <summary>
        /// Rebuilds a spread filter from the shared fields. After only a plain query, the
        /// spread-only fields keep their earlier values.
        /// </summary>
        public ClientSpreadQueryDetails GetClientQuerySpreadParameters()
        {
            ClientSpreadQueryDetails value = new ClientSpreadQueryDetails();

            try
            {
                value.Book = refreshQueryBook;
                value.ClientId = refreshQueryClientId;
                value.Exch = refreshQueryExch;
                value.clientType = clientQueryClientType;
                value.OMSId = Convert.ToString(refreshQueryOMSId);
                value.Instrument = clientQueryInstrument;
                value.symbol = clientQuerySymbol;
                value.ProductId = refreshQueryProduct;
                value.Segment = refreshQuerySegment;
                // expiryDate1 reads the shared expiry field, so after a plain query it returns
                // that query's expiry.
                value.expiryDate1 = clientQueryExpiryDate;
                value.expiryDate2 = clientQueryExpiryDate2;
                value.Opt = clientQueryOption;
                value.bookId = clientQueryBookId;
                value.OrderStatus = refreshQueryOrdstatus;
                value.IntRefId = clientQueryRefId;
                value.StrPrice = clientQueryStrkPrc;
                value.SpreadType = clientSpreadType;
                value.procli = clientProCli;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Socket,
                    "frmMDI",
                    "GetClientQuerySpreadParameters",
                    ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Querry
                );
            }
            return value;
        }

        #endregion "Refresh Orders"

        /// <summary>
        /// Reopens the cover-open-positions window unless gstrAFI is true.
        /// </summary>
        private void mnuCoverOpenPositions_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gstrAFI != true)
                {
                    // A live window is closed first, so that the new window is created fresh.
                    if (gobjfrmCoverOpenPositions != null && !gobjfrmCoverOpenPositions.IsDisposed)
                    {
                        gobjfrmCoverOpenPositions.CloseForm();
                    }

                    // A new window is built only when the field is null after the close step.
                    // Owner and CenterScreen tie it to the main MDI form.
                    if (gobjfrmCoverOpenPositions == null)
                    {
                        gobjfrmCoverOpenPositions = new frmCoverOpenPositions(mobjSocketLayer);
                        gobjfrmCoverOpenPositions.Owner = clsMain.gobjFrmMdi;
                        gobjfrmCoverOpenPositions.ShowInTaskbar = false;
                        gobjfrmCoverOpenPositions.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmCoverOpenPositions.Show();
                        gobjfrmCoverOpenPositions.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Socket, "frmMDI",
                    "mnuCoverOpenPositions_Click", ex,string.Empty,
                    clsConstantsEnums.EnumCriticality.Low,
                    clsConstantsEnums.EnumRespOutputColor.Common,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Querry);
            }

        }
    }
}
