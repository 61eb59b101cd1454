/*
 * Turns the filter controls of the client query form into a query object (mobjQry) and a snapshot
 * that is sent through the MDI parent, and fills the controls back from a saved query or a
 * snapshot. Helper windows kept on the MDI parent, the security list and the client list, call
 * back into SetSecurityDataSent and SetClient to copy a pick into the text boxes.
 * InitializeQryParam sends a catch-all query. InitializeQry validates the chosen security, builds
 * the full query, sends it and sets the window title from the order status. Both write
 * clsVariables.orderTypeFilter, which the two populate methods read back to choose the order type
 * text.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmClientQuery : Form
    {
        #region Variable


        #endregion Variable

        #region "Events"

        /// <summary>
        /// Runs as the security list's callback and acts only for QUERY_SELECTION_OL while the list
        /// instance still exists. It copies exchange, instrument and symbol, maps the instrument's
        /// segment code to a combo value, and copies expiry, strike and option type for instruments
        /// other than EQUITY. It then detaches itself and hides the list rather than closing it, so
        /// the instance stays on the MDI parent.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // Get Security details
            if (penumForm == clsConstantsEnums.EnumForms.QUERY_SELECTION_OL)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    // The trimmed instrument type is the lookup key. If the key is absent, or maps
                    // to a code other than D, E, F or C, cboSegment keeps its previous text. Both
                    // F and C give "CUR".
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim()))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim()] == "D")
                        {
                            cboSegment.Text = "DRV";
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim()] == "E")
                        {
                            cboSegment.Text = "EQU";
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim()] == "F" || clsBALCommon.gobjclsVariable.GetSegment[clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim()] == "C")
                        {
                            cboSegment.Text = "CUR";
                        }
                    }

                    cboInstrument.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.ToString().Trim();
                    txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    // For EQUITY the expiry, strike and option controls keep whatever text they
                    // held before the pick.
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        txtExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOpt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }

                    // The list is only hidden and stays alive on the MDI parent. Detaching the
                    // handler here stops later picks from that instance from reaching this form
                    // unless it is subscribed again.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// Builds a fresh query whose exchange, segment, instrument, product, OMS, book and algo
        /// filters are all "ALL", with the time range, client id and pro/cli taken from the
        /// controls. It then builds a snapshot from the current control text and sends it.
        /// Exceptions are logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        private void InitializeQryParam()
        {
            try
            {
                // A new object replaces the previous mobjQry, so values from an earlier query are
                // not carried into this one.
                mobjQry = new clsClientQueries(clsBALCommon.gobjclsVariable.Queries);
                mobjQry.Exchange = "ALL";
                mobjQry.Segment = "ALL";
                mobjQry.Instrument = "ALL";
                mobjQry.Product = "ALL";
                mobjQry.OMSType = "ALL";
                mobjQry.BookType = "ALL";
                mobjQry.Symbol = string.Empty;
                mobjQry.AlgoNonalgo = "ALL";
                mobjQry.sortlist = GetSortList();
                mobjQry.sortlistSell = GetSortListSell();
                mobjQry.ExpDt = string.Empty;
                mobjQry.FromTime = dtpFrom.Text;
                mobjQry.ToTime = dtpToTime.Text;
                mobjQry.ClientID = txtClientId.Text;
                mobjQry.ProCli = cboProCli.Text;
                // The combo text is looked up in dictOrderTypeFilter when the combo is visible, or
                // when it is hidden and oldORS is 1. A text missing from the dictionary leaves
                // orderType at 0. In all other cases the value is 2, which the populate methods
                // show as "ALL". For example, a hidden combo with oldORS 0 gives 2.
                int orderType = 0;
                if (this.cboOrderType.Visible == true)
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderType);
                else if (this.cboOrderType.Visible == false && clsVariables.oldORS == 1)
                {
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderType);
                }
                else
                    orderType = 2;

                mobjQry.orderTypeFilter = orderType;
                // The value is kept globally so that PopulateDetails and PopulateD2C1Details can
                // restore the order type combo when the form is refilled.
                clsVariables.orderTypeFilter = orderType;
                #region "OrderStatus Setting"

                // Query kinds other than SAVED_ORDERS take the trimmed status text. The switch
                // below can only be reached with SAVED_ORDERS, which gets an empty status.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.SAVED_ORDERS)
                {
                    mobjQry.SavedOrderStatus = string.Empty;
                    mobjQry.SavedOrderStatus = cboOrderStatus.Text.Trim();
                }
                else
                {
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.SAVED_ORDERS:
                            mobjQry.SavedOrderStatus = string.Empty;
                            break;
                    }
                }

                #endregion "OrderStatus Setting"

                // Apart from the saved status and the order type filter, the snapshot is built
                // from raw control text, not from mobjQry, so the "ALL" defaults above do not
                // reach it.
                detailsQuerySnap = clsMain.gobjFrmMdi.SetClientQueryOrdersValues(cboExch.Text, cboSegment.Text, cboInstrument.Text, cboBook.Text, txtSymbol.Text,
                    txtExpDt.Text, cboOpt.Text, cboClientType.Text, txtBookId.Text, cboProductId.Text, 0, mobjQry.SavedOrderStatus, txtIntRefId.Text, txtStrPrice.Text, txtClientId.Text, mobjQry.orderTypeFilter);

                // The snapshot kept in detailsQuerySnap is what is sent. The form keeps the same
                // snapshot reference afterwards.
                clsMain.gobjFrmMdi.SendClientQueryOrders(detailsQuerySnap);


                // This is set after the send, so it affects only the mobjQry kept on the form, not
                // the snapshot already sent.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.SAVED_ORDERS_NET_POS)
                {
                    mobjQry.OrderStatusNetPos = cboOrderStatus.Text;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmClientQuery", "frmClientQuery_InitializeQryParam", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.CLIENTQUERY);
            }
        }

        /// <summary>
        /// Opens the client list for picking a client id. On first use it creates the list, owned
        /// by the MDI parent, and shows it. Otherwise it reuses the existing instance and activates
        /// it. Both branches subscribe SetClient and pre-fill the trimmed client id. SetClient
        /// closes the list and clears the reference, so the next call after a pick takes the
        /// creation branch.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    // Setting Owner makes the list an owned window of the MDI parent. WinForms
                    // keeps it above its owner and minimises it along with the owner.
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // SetClient checks this value and ignores callbacks that carry any other form
                    // kind.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.QUERY_SELECTION_OL;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.QUERY_SELECTION_OL;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmClientQuery", "frmClientQuery_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CLIENTQUERY);
            }
        }

        /// <summary>
        /// Copies the picked client id into the text box. It then closes the list and clears the
        /// MDI parent's reference, unlike the security list, which is only hidden. Callbacks for
        /// form kinds other than QUERY_SELECTION_OL, or after the list reference is gone, do
        /// nothing.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.QUERY_SELECTION_OL)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;

                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
        }

        #endregion "Events"

        #region "Function"

        /// <summary>
        /// Refills the controls from a saved query. A null argument leaves the form unchanged. The
        /// parameter shadows the mobjQry field, which this method does not change. Segment codes
        /// are mapped back the way InitializeQry maps them forward: E gives EQU, F gives CUR, D
        /// gives DRV, G gives CMD and ALL gives ALL. Any other code leaves the segment combo as it
        /// was.
        /// </summary>
        public void PopulateDetails(clsClientQueries mobjQry)
        {
            if (mobjQry != null)
            {
                cboExch.Text = mobjQry.Exchange;
                if (mobjQry.Segment == "E")
                {
                    cboSegment.Text = "EQU";
                }
                else if (mobjQry.Segment == "F")
                {
                    cboSegment.Text = "CUR";
                }
                else if (mobjQry.Segment == "D")
                {
                    cboSegment.Text = "DRV";
                }
                else if (mobjQry.Segment == "G")
                {
                    cboSegment.Text = "CMD";
                }
                else if (mobjQry.Segment == "ALL")
                {
                    cboSegment.Text = "ALL";
                }

                cboInstrument.Text = mobjQry.Instrument;
                cboBook.Text = mobjQry.BookType;
                txtSymbol.Text = mobjQry.Symbol;
                txtExpDt.Text = mobjQry.ExpDt;
                cboOpt.Text = mobjQry.OptType;
                cboClientType.Text = mobjQry.ClientStatus;
                cboProCli.Text = mobjQry.ProCli;
                txtClientId.Text = mobjQry.ClientID;
                txtBookId.Text = mobjQry.BookID;
                cboProductId.Text = mobjQry.Product;
                cboOms.Text = mobjQry.OMSType;
                cboOrderStatus.Text = mobjQry.SavedOrderStatus;
                // InternalRefID is formatted as a number, so a query with no reference shows "0"
                // in the text box.
                txtIntRefId.Text = mobjQry.InternalRefID.ToString();
                txtStrPrice.Text = Convert.ToString(mobjQry.StrikePrice);
                // The order type comes from the global filter set by the last query, not from the
                // argument. Values other than 0, 1 and 2 leave the combo unchanged.
                if (clsVariables.orderTypeFilter == 0)
                    cboOrderType.Text = "Normal Orders";
                else if (clsVariables.orderTypeFilter == 1)
                    cboOrderType.Text = "Bracket/TSL Orders";
                else if (clsVariables.orderTypeFilter == 2)
                    cboOrderType.Text = "ALL";
            }
        }

        /// <summary>
        /// Refills the controls from a sent snapshot. The client type feeds both cboClientType and
        /// cboProCli, and the book id is always cleared. The "%" wildcard in product and order
        /// status is shown as "ALL". Null product, market status or order status leave the matching
        /// combo unchanged.
        /// </summary>
        public void PopulateD2C1Details(OrdersQuerySnapShot QuerySnapshot)
        {
            cboClientType.Text = QuerySnapshot.clientType;
            cboExch.Text = QuerySnapshot.Exch;
            cboSegment.Text = QuerySnapshot.Segment;
            cboInstrument.Text = QuerySnapshot.Instrument;
            cboBook.Text = QuerySnapshot.Book;
            txtExpDt.Text = QuerySnapshot.expiryDate;
            cboOpt.Text = QuerySnapshot.Opt;
            cboProCli.Text = QuerySnapshot.clientType;
            txtClientId.Text = QuerySnapshot.ClientId;
            txtBookId.Text = string.Empty;
            // The product id is looked up in ProductValuesRev to get the display text. A "%" id
            // shows "ALL". Any other unknown id leaves the combo as it was.
            if (QuerySnapshot.ProductId != null)
            {
                if (clsConstantsEnums.ProductValuesRev.ContainsKey(QuerySnapshot.ProductId))
                {
                    string Product;
                    clsConstantsEnums.ProductValuesRev.TryGetValue(QuerySnapshot.ProductId, out Product);
                    cboProductId.Text = Product.Trim();
                }
                else if (QuerySnapshot.ProductId == "%")
                {
                    cboProductId.Text = "ALL";
                }
            }
            cboOms.Text = QuerySnapshot.OMSId;
            if (QuerySnapshot.OnOffMktStatus != null)
            {
                cboStatus.Text = QuerySnapshot.OnOffMktStatus;
            }

            #region "To Populate Order Status"

            // For example, a "%" status shows "ALL", and "Pending" is copied as it is.
            if (QuerySnapshot.OrderStatus != null)
            {
                if (QuerySnapshot.OrderStatus == "%")
                {
                    cboOrderStatus.Text = "ALL";
                }
                else
                {
                    cboOrderStatus.Text = QuerySnapshot.OrderStatus.ToString();
                }
            }

            #endregion "To Populate Order Status"

            txtIntRefId.Text = QuerySnapshot.IntRefId;
            // Convert.ToString formats the strike value for the text box, whatever its type in the
            // snapshot.
            txtStrPrice.Text = Convert.ToString(QuerySnapshot.StrPrice);
            // Same order type mapping as PopulateDetails: 0 gives Normal Orders, 1 gives
            // Bracket/TSL Orders and 2 gives ALL.
            if (clsVariables.orderTypeFilter == 0)
                cboOrderType.Text = "Normal Orders";
            else if (clsVariables.orderTypeFilter == 1)
                cboOrderType.Text = "Bracket/TSL Orders";
            else if (clsVariables.orderTypeFilter == 2)
                cboOrderType.Text = "ALL";
        }

        /// <summary>
        /// Builds the full query from the controls. It maps the segment, resolves the security when
        /// exchange, instrument and symbol are all given, and fixes option type, strike and expiry.
        /// It then sends a snapshot, sets the window title and OrderStatus from the status combo,
        /// and copies the remaining filters. It returns false after a failed security check, which
        /// shows the message in lblError, or after a logged exception.
        /// </summary>
        private bool InitializeQry()
        {
            try
            {
                mobjQry = new clsClientQueries(clsBALCommon.gobjclsVariable.Queries);

                mobjQry.Exchange = cboExch.Text;
                mobjQry.Instrument = cboInstrument.Text;
                mobjQry.BookType = cboBook.Text;
                mobjQry.Symbol = txtSymbol.Text;
                clsVariables.IsActivityLogFromPreviousTrades = string.Empty;
                // EQU gives E, CUR gives F, DRV gives D, CMD gives G, and ALL gives ALL. Any other
                // text leaves Segment as the new object holds it.
                if (cboSegment.Text == "EQU")
                {
                    mobjQry.Segment = "E";
                }
                else if (cboSegment.Text == "CUR")
                {
                    mobjQry.Segment = "F";
                }
                else if (cboSegment.Text == "DRV")
                {
                    mobjQry.Segment = "D";
                }
                else if (cboSegment.Text == "CMD")
                {
                    mobjQry.Segment = "G";
                }
                else if (cboSegment.Text == "ALL")
                {
                    mobjQry.Segment = "ALL";
                }
                mobjQry.StrikePrice = 0;
                mobjQry.ExpDt = txtExpDt.Text.Trim();
                // The option type is kept only when coll_OPTIONS flags the trimmed instrument as
                // true. A specific non-option instrument or "ALL" clears it.
                if (cboInstrument.Text.Trim() != "ALL")
                {
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()] == true)
                    {
                        mobjQry.OptType = cboOpt.Text;
                    }
                    else
                    {
                        mobjQry.OptType = string.Empty;
                    }
                }
                else
                {
                    mobjQry.OptType = string.Empty;
                }
                mobjQry.OrderStatusNetPos = cboOrderStatus.Text;
                mobjQry.AlgoNonalgo = cboAlgo.Text;

                #region "Variables"

                bool blnResult = true;
                string msg = string.Empty;
                DataRow dr;

                #endregion "Variables"

                long refid = 0;
                // Text that does not parse, including empty text, leaves refid at 0.
                long.TryParse(txtIntRefId.Text, out refid);
                mobjQry.InternalRefID = refid;
                // There are four paths. With exchange, instrument and symbol all given, the
                // security is validated against the master. With exchange and instrument but no
                // symbol, the strike, option type and expiry are normalised locally. A specific
                // exchange with instrument "ALL" changes nothing here. Exchange "ALL" defaults the
                // option type and sets the strike.
                if (cboExch.Text != "ALL")
                {
                    if (cboInstrument.Text != "ALL")
                    {
                        if (txtSymbol.Text.Length != 0)
                        {
                            // These three exchanges are validated against the exchange chosen. Any
                            // other exchange is tried as BSE first and then as NSE.
                            if (cboExch.Text == "NSE" || cboExch.Text == "MCX" || cboExch.Text == "NCDEX")
                            {
                                if (txtStrPrice.Text.Length == 0)
                                {
                                    mobjQry.StrikePrice = 0;
                                }
                                else
                                {
                                    // Text that does not parse gives a strike of 0, so "abc" and
                                    // an empty box end up with the same value.
                                    double strike = 0;
                                    if (txtStrPrice.Text.Length != 0)
                                    {
                                        double.TryParse(txtStrPrice.Text, out strike);
                                    }
                                    mobjQry.StrikePrice = strike;
                                }
                                dr = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, mobjQry.Exchange, mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, refid, out blnResult, out msg);
                                if (!blnResult)
                                {
                                    lblError.Text = msg;
                                    return blnResult;
                                }
                                // On success, the returned row's security id, symbol, expiry,
                                // strike and option type replace the typed values in mobjQry.
                                mobjQry.SecurityID = dr["SEM_SMST_SECURITY_ID"].ToString();
                                mobjQry.Symbol = dr["SYMBOL"].ToString();
                                mobjQry.ExpDt = dr["EXPIRY_DATE"].ToString().Trim();
                                mobjQry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["STRIKE_PRICE"].ToString());
                                mobjQry.OptType = dr["OPTION_TYPE"].ToString().Trim();
                            }
                            else
                            {
                                // If BSE validation fails, NSE is tried with the same arguments.
                                // When both fail, only the NSE message reaches lblError. A symbol
                                // that exists only on NSE fails the first call and passes the
                                // second.
                                dr = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, "BSE", mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, refid, out blnResult, out msg);
                                if (!blnResult)
                                {
                                    dr = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, "NSE", mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, refid, out blnResult, out msg);
                                    if (!blnResult)
                                    {
                                        lblError.Text = msg;
                                        return blnResult;
                                    }
                                }
                                mobjQry.SecurityID = dr["SEM_SMST_SECURITY_ID"].ToString();
                                mobjQry.Symbol = dr["SYMBOL"].ToString();
                                mobjQry.ExpDt = dr["EXPIRY_DATE"].ToString().Trim();
                                mobjQry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["STRIKE_PRICE"].ToString());
                                mobjQry.OptType = dr["OPTION_TYPE"].ToString().Trim();
                            }
                        }
                        else
                        {
                            if (txtStrPrice.Text.Length == 0)
                            {
                                mobjQry.StrikePrice = 0;
                            }
                            else
                            {
                                double strike = 0;
                                if (txtStrPrice.Text.Length != 0)
                                {
                                    double.TryParse(txtStrPrice.Text, out strike);
                                }
                                mobjQry.StrikePrice = strike;
                            }
                            // For option instruments an empty option type becomes "XX". A
                            // non-empty one is kept as it is.
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()] == true)
                            {
                                if (mobjQry.OptType.Length != 0)
                                {
                                    mobjQry.OptType = mobjQry.OptType;
                                }
                                else
                                {
                                    mobjQry.OptType = "XX";
                                }
                            }
                            DateTime strtxtExpDt = DateTime.Now;
                            if (mobjQry.ExpDt.Length != 0 && mobjQry.ExpDt != string.Empty)
                            {
                                // Convert.ToDateTime throws on text it cannot parse. The catch
                                // below logs it, and the method returns false without
                                // sending.
                                strtxtExpDt = Convert.ToDateTime(mobjQry.ExpDt).Date;
                                // The expiry is rewritten as two-digit day and month and a full
                                // year. For example, day 5 and month 3 give "05/03/" followed by
                                // the four-digit year. An empty expiry skips parsing and stays
                                // empty.
                                mobjQry.ExpDt = strtxtExpDt.Day.ToString("00") + "/" + strtxtExpDt.Month.ToString("00") + "/" + strtxtExpDt.Year.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // With exchange "ALL", an empty option type becomes "XX" whatever the
                    // instrument.
                    if (mobjQry.OptType.Length != 0)
                    {
                        mobjQry.OptType = mobjQry.OptType;
                    }
                    else
                    {
                        mobjQry.OptType = "XX";
                    }
                    if (txtStrPrice.Text.Length == 0)
                    {
                        mobjQry.StrikePrice = 0;
                    }
                    else
                    {
                        double strike = 0;
                        if (txtStrPrice.Text.Length != 0)
                        {
                            double.TryParse(txtStrPrice.Text, out strike);
                        }
                        mobjQry.StrikePrice = strike;
                    }
                }

                // ClientStatus is set to "Local" on every path that gets this far.
                mobjQry.ClientStatus = "Local";

                #region "OrderStatus Setting"

                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.SAVED_ORDERS)
                {
                    mobjQry.SavedOrderStatus = string.Empty;
                    mobjQry.SavedOrderStatus = cboOrderStatus.Text.Trim();
                }
                else
                {
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.SAVED_ORDERS:
                            mobjQry.SavedOrderStatus = string.Empty;
                            break;
                    }
                }

                #endregion "OrderStatus Setting"


                // Same order type rule as InitializeQryParam: look up the combo text when it is
                // visible, or hidden with oldORS 1; otherwise use 2.
                if (this.cboOrderType.Visible == true)
                {
                    int orderType = 0;
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderType);
                    mobjQry.orderTypeFilter = orderType;
                }
                else if (this.cboOrderType.Visible == false && clsVariables.oldORS == 1)
                {
                    int orderType = 0;
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderType);
                    mobjQry.orderTypeFilter = orderType;
                }
                else
                    mobjQry.orderTypeFilter = 2;

                clsVariables.orderTypeFilter = mobjQry.orderTypeFilter;



                // The snapshot is built from control text and sent before the status mapping and
                // the remaining mobjQry assignments below. An exception after this point is logged
                // and returns false even though the snapshot has been sent.
                detailsQuerySnap = clsMain.gobjFrmMdi.SetClientQueryOrdersValues(cboExch.Text, cboSegment.Text, cboInstrument.Text, cboBook.Text, txtSymbol.Text,
                    txtExpDt.Text, cboOpt.Text, cboClientType.Text, txtBookId.Text, cboProductId.Text, 0, mobjQry.SavedOrderStatus, txtIntRefId.Text, txtStrPrice.Text, txtClientId.Text, mobjQry.orderTypeFilter);

                clsMain.gobjFrmMdi.SendClientQueryOrders(detailsQuerySnap);

                clsVariables.gstrSavedOrderStatus = string.Empty;
                // The trimmed status text is also kept globally, separate from mobjQry.
                clsVariables.gstrSavedOrderStatus = cboOrderStatus.Text.Trim();

                // The untrimmed status text selects both the window title and OrderStatus. For
                // Pending, the title also depends on the query kind. Text that matches no case
                // leaves both the title and OrderStatus unchanged.
                switch (cboOrderStatus.Text)
                {
                    case "Pending":
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.SAVED_ORDERS)
                        {
                            Text = "Previous Trades Selection";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITYLOG)
                        {
                            this.Text = "ActivityLog Details";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING_ORDER_FILTER)
                        {
                            this.Text = "PendingTrades Selection Details";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.modification)
                        {
                            this.Text = "Bulk Modification and Cancellation";
                        }
                        else
                        {
                            Text = "Pending Order Selection";
                        }
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.PENDING_ORDER;
                        break;

                    case "Transit":
                        Text = "Transit Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.TRANSIT_ORDER;
                        break;

                    case "Modified":
                        Text = "Modified Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.MODIFIED_ORDER;
                        break;

                    case "Cancelled":
                        Text = "Cancelled Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.CANCELLED_ORDER;
                        break;

                    case "Frozen":
                        Text = "Frozen Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.FROZEN_ORDER;
                        break;

                    case "Expired":
                        Text = "Expired Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.EXPIRED_ORDER;
                        break;

                    case "Returned":
                        Text = "Returned Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.RETURNED_ORDER;
                        break;

                    case "ALL":
                        Text = "ALL Outstanding Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.ALL_PENDING_ORDER;
                        break;

                    case "GTDt Blocked":
                        Text = "GTDt Blocked Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.ALL_GTDtBLOCKED_ORDER;
                        break;
                }

                mobjQry.ProCli = cboProCli.Text;
                mobjQry.ClientID = txtClientId.Text;
                mobjQry.BookType = cboBook.Text;
                mobjQry.BookID = txtBookId.Text;
                mobjQry.Product = cboProductId.Text;
                mobjQry.OMSType = cboOms.Text;
                mobjQry.FromTime = dtpFrom.Text;
                mobjQry.ToTime = dtpToTime.Text;
                // qrysortlist gets a copy of sortlist only when Interoperability is on.
                // sortlistSell is always refreshed.
                mobjQry.sortlist = GetSortList();
                if (clsBALCommon.gobjclsVariable.Interoperability == true)
                    mobjQry.qrysortlist = mobjQry.sortlist;
                mobjQry.sortlistSell = GetSortListSell();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmClientQuery", "frmClientQuery_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.CLIENTQUERY);
                return false;
            }
            // True is returned on success. A failed security check or a logged exception
            // returns false.
            return true;
        }

        #endregion "Function"

        #region "ClientQuery Result"

        /// <summary>
        /// Handles the reply to a sent query. For every query kind listed, a false result puts
        /// errMsg into lblError and a true result leaves the label as it is. Query kinds that are
        /// not listed leave the label untouched. The OK button is enabled on every path that does
        /// not throw, whatever the result.
        /// </summary>
        public void ShowPartQryResult(bool res, string errMsg)
        {
            try
            {
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    case clsConstantsEnums.EnumQueries.PENDING_ORDER:
                    case clsConstantsEnums.EnumQueries.TRANSIT_ORDER:
                    case clsConstantsEnums.EnumQueries.MODIFIED_ORDER:
                    case clsConstantsEnums.EnumQueries.CANCELLED_ORDER:
                    case clsConstantsEnums.EnumQueries.RETURNED_ORDER:
                    case clsConstantsEnums.EnumQueries.FROZEN_ORDER:
                    case clsConstantsEnums.EnumQueries.TRADED_ORDER:
                    case clsConstantsEnums.EnumQueries.ALL_PENDING_ORDER:
                    case clsConstantsEnums.EnumQueries.modification:
                    case clsConstantsEnums.EnumQueries.EXPIRED_ORDER:
                    case clsConstantsEnums.EnumQueries.ManualQuery:
                    case clsConstantsEnums.EnumQueries.ALL_GTDtBLOCKED_ORDER:
                        if (res == false)
                        {
                            lblError.Text = errMsg;
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.SAVED_ORDERS:
                        if (res == false)
                        {
                            lblError.Text = errMsg;
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.PENDING_ORDER_FILTER:
                        if (res == false)
                        {
                            lblError.Text = errMsg;
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.ACTIVITYLOG:
                        if (res == false)
                        {
                            lblError.Text = errMsg;
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.SAVED_ORDERS_NET_POS:
                        if (res == false)
                        {
                            lblError.Text = errMsg;
                        }
                        break;
                }
                // This runs after the switch for every query kind, including kinds with no case,
                // so the button is enabled whether the result was true or false.
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                // A failure here is logged and not rethrown. If it happens before this point, the
                // button stays as it was.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "client Query", "frmClientQuery_ShowPartQryResult", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.CLIENTQUERY);
            }
        }

        #endregion "ClientQuery Result"
    }
}
