/*
 * Shows the rows of a stored basket in a spread grid, either as a quantity basket filled at once
 * or as a value basket whose quantities depend on last traded prices fetched over the socket. For
 * a quantity basket the caller sets Qty and calls ShowQtyBasketDetails. For a value basket,
 * SendValueBasketDetailsRequest turns Qty into a value in lacs and sends an LTP request. A header
 * response then sets how many record packets to expect, and each record packet adds prices to
 * mapSecId2LTP. The packet that brings the count to zero triggers ShowValueBasketDetails, which
 * sizes each row through CalculateQtyValue and sums the actual value. Socket handlers are attached
 * in the constructor and removed when the form closes.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Data;
using FarPoint.Win.Spread.CellType;


namespace EvtaNo.BNCSUI
{
    public partial class frmBasketDetails : Form
    {
        #region variables and members

        /// <summary>
        /// Set by SendLtpRequest so that ShowValueBasketDetails later reads the same basket whose
        /// prices were requested.
        /// </summary>
        double mBasketId = 0.0;
        /// <summary>
        /// Qty times one_lac, set in SendValueBasketDetailsRequest; the amount each row's
        /// percentage is taken from.
        /// </summary>
        double mOriginalBasketValue = 0.0;
        /// <summary>
        /// Reset to zero by each header response and built up row by row in ShowValueBasketDetails
        /// as quantity times price.
        /// </summary>
        double mActualBasketValue = 0.0;
        /// <summary>
        /// Record packets still expected for the current value request. The header handler sets it
        /// and each error-free record packet decrements it; the grid is drawn only when a decrement
        /// lands exactly on zero.
        /// </summary>
        int NoOfPackets = 0;

        /// <summary>
        /// Only used for the form caption once the value basket is drawn.
        /// </summary>
        string mBasketName = string.Empty;
        /// <summary>
        /// Security id to LTP, filled from record packets. An id already present keeps its first
        /// price; the map is emptied only when a header response carries a nonzero ErrorId.
        /// </summary>
        Dictionary<string, double> mapSecId2LTP = new Dictionary<string, double>();
        int RowCountValueTypeBsk = 0;

        /// <summary>
        /// Supplies the two response events; must not be null, or SubscribeEvents fails and only
        /// logs.
        /// </summary>
        private clsSocketLayer mobjSocket = null;

        /// <summary>
        /// Multiplier that turns Qty, read as a number of lacs, into a basket value: Qty "5" gives
        /// 500000.
        /// </summary>
        private const double one_lac = 100000;

        /// <summary>
        /// Set true on Load and cleared by CalculateQtyValue when a row's quantity is below its
        /// market lot; if false after a value basket is drawn, a warning is shown.
        /// </summary>
        private bool BasketFlag;

        /// <summary>
        /// Set by the caller before a Show or Send call. In a quantity basket it multiplies each
        /// row's percentage; in a value basket it is the basket value in lacs.
        /// </summary>
        private string _qty;
        public string Qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        /// <summary>
        /// "U" hides the price column on Load.
        /// </summary>
        private string _priceType;
        public string PriceType
        {
            set { _priceType = value; }
            get { return _priceType; }
        }

        /// <summary>
        /// "V" hides the price column on Load.
        /// </summary>
        private string _bskType;
        public string BskType
        {
            set { _bskType = value; }
            get { return _bskType; }
        }

        #endregion

        #region Constructor,InitializeResources


        /// <summary>
        /// The order matters: the grid objects exist only after InitializeComponent, so
        /// InitializeSpread must follow it, and events are attached last so responses never reach
        /// an unbuilt grid.
        /// </summary>
        public frmBasketDetails(clsSocketLayer pobjSocket)
        {
            this.mobjSocket = pobjSocket;
            InitializeComponent();
            InitializeResources();
            InitializeSpread();
            SubscribeEvents();
        }

        /// <summary>
        /// Adds an extended style bit to the window creation parameters each time the handle is
        /// created; the getter demands unmanaged-code permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void frmBasketDetails_Load(object sender, EventArgs e)
        {

            try
            {
                SetPositionBskDetails();
                // Column 9 holds the order price or "MKT".
                if (PriceType == "U" || BskType == "V")
                {
                    fpBasketDetails_Sheet1.Columns[9].Visible = false;
                }
                else
                {
                    fpBasketDetails_Sheet1.Columns[9].Visible = true;
                }
            

                BasketFlag = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "frmBasketDetails_Load", ex);
            }
        }

        /// <summary>
        /// Public so the owner can reposition the form again after Load.
        /// </summary>
        public void SetPositionBskDetails()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopLeftPositionBelowMenu);
        }

        /// <summary>
        /// Applies the fixed-window form settings and loads the application settings file that
        /// SettingsManager later uses for column layouts.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form lobjForm = this;
                clsUICommon.GetFormSettings(ref lobjForm, (clsConstantsEnums.EnumFormWindowType.Fixed));
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "InitializeResources", ex);
            }
        }

        /// <summary>
        /// Saved column settings are loaded first, then columns 2 (security id) and 10 (quantity
        /// percentage) are hidden, so these two stay hidden whatever the saved layout says;
        /// ShowValueBasketDetails shows column 10 again.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(fpBasketDetails_Sheet1, "BasketDetails");
                fpBasketDetails.AllowColumnMove = false;
                fpBasketDetails_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                
               
              
                fpBasketDetails_Sheet1.Columns[2].Visible = false;
                fpBasketDetails_Sheet1.Columns[10].Visible = false;
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "InitializeSpread", ex);
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// The handler for the record event is named with REQ but is attached to the RESP event;
        /// UnSubscribeEvents removes the same pair.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                mobjSocket.TC_INT_BASKET_LTP_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_LTP_REQ_Recieved);
                mobjSocket.TC_INT_BASKET_LTP_HDR_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_LTP_HDR_RESP_Recieved);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "SubscribeEvents", ex);
            }
        }
        /// <summary>
        /// Called from FormClosing so the socket stops calling into a closed form. Removing a newly
        /// built delegate works because delegates to the same method and target compare equal.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                mobjSocket.TC_INT_BASKET_LTP_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_LTP_REQ_Recieved);
                mobjSocket.TC_INT_BASKET_LTP_HDR_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_LTP_HDR_RESP_Recieved);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "UnSubscribeEvents", ex);
            }
        }

        /// <summary>
        /// Arrives before the record packets of a value request and prepares state for them.
        /// </summary>
        private void mobjSocket_TC_INT_BASKET_LTP_HDR_RESP_Recieved(byte[] pbyteReceived)
        {

            BASKET_LTP_RESP_HDR lobjResponse = new BASKET_LTP_RESP_HDR();
            try
            {

                // Socket events may be raised off the UI thread. Invoke reruns this method
                // synchronously on the UI thread, and the return stops the calling thread from
                // handling the same bytes twice.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_BASKET_LTP_HDR_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }

                // The bytes are mapped onto the response structure and then passed through Twiddle
                // before any field is read.
                lobjResponse = (BASKET_LTP_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, lobjResponse.GetType());
                lobjResponse.Twiddle();


                // Cleared here, not in ShowValueBasketDetails, so each new response round starts
                // its sum from zero.
                mActualBasketValue = 0.0;

                if (lobjResponse.IntRespHeader.ErrorId != 0)
                {
                        // On error the cached prices are dropped and the packet count zeroed, so
                        // later record packets drive the count negative and the grid is not drawn.
                        mapSecId2LTP.Clear();
                        NoOfPackets = 0;
                }
                else
                {
                    NoOfPackets = lobjResponse.NoOfPackets;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketOrdEntry", "mobjSocket_TC_INT_BASKET_LTP_HDR_RESP_Recieved", ex);
            }
        }

        /// <summary>
        /// Handles each record packet of LTP data; the last expected packet triggers the grid fill.
        /// </summary>
        private void mobjSocket_TC_INT_BASKET_LTP_REQ_Recieved(byte[] pbyteReceived)
        {
            BASKET_LTP_RESP lobjResponse = new BASKET_LTP_RESP();
            try
            {

                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_BASKET_LTP_REQ_Recieved), new object[] { pbyteReceived });
                    return;
                }

                lobjResponse = (BASKET_LTP_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, lobjResponse.GetType());

                lobjResponse.Twiddle();
                
                // An error packet returns before the decrement, so it does not count toward
                // NoOfPackets.
                if (lobjResponse.IntRespHeader.ErrorId != 0)
                {
                    return;
                }
                NoOfPackets--;

                // Only the first NoOfRecords entries of SubLtpResp are read; security ids are
                // turned into strings to match the BD_SECURITY_ID text used as the lookup key
                // later.
                for (int i = 0; i < lobjResponse.NoOfRecords; i++)
                {
                    if(!mapSecId2LTP.ContainsKey(clsBALCommon.gobjclsFunction.getString(lobjResponse.SubLtpResp[i].SecurityId)))
                        mapSecId2LTP.Add(clsBALCommon.gobjclsFunction.getString(lobjResponse.SubLtpResp[i].SecurityId), lobjResponse.SubLtpResp[i].LTP);
                }

                // Equality, not less-or-equal: a count already at zero or below goes negative and
                // no display happens.
                if (NoOfPackets == 0)
                {
                    ShowValueBasketDetails();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "mobjSocket_TC_INT_BASKET_LTP_REQ_Recieved", ex);
            }
        }


        /// <summary>
        /// Draws a value basket after all LTP packets have arrived. If the ordered basket details
        /// are null or empty, nothing in the grid or labels changes and the value group box stays
        /// hidden.
        /// </summary>
        private void ShowValueBasketDetails()
        {
            double lLTP = 0.0;
            string lInstrFlag = string.Empty;
            System.Data.DataTable ldt;
            double lOrdValue = 0.0;
            double lQty = 0.0;
            RowCountValueTypeBsk = 0;
            try
            {
                ldt = clsBALCommon.gobjclsBasketDetails.GetBasketDetailsOrdered(mBasketId);
                if (ldt != null && ldt.Rows.Count > 0)
                {
                    // Rows are written by index, starting at grid row 0.
                    RowCountValueTypeBsk = ldt.Rows.Count;
                    for (int i = 0; i < ldt.Rows.Count; i++)
                    {
                        fpBasketDetails_Sheet1.Cells[i, 0].Text = ldt.Rows[i]["BD_EXCH_ID"].ToString();
                        fpBasketDetails_Sheet1.Cells[i, 1].Text = ldt.Rows[i]["BD_INSTRUMENT"].ToString();
                        fpBasketDetails_Sheet1.Cells[i, 2].Text = ldt.Rows[i]["BD_SECURITY_ID"].ToString();

                        // Non-equity rows show the symbol and are sized by market lot ("D");
                        // equity rows show the security id and use a lot of 1 ("E").
                        if (ldt.Rows[i]["BD_INSTRUMENT"].ToString() != "EQUITY")
                        {
                            fpBasketDetails_Sheet1.Cells[i, 3].Text = ldt.Rows[i]["BD_SYMBOL"].ToString();
                            lInstrFlag = "D";
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 3].Text = ldt.Rows[i]["BD_SECURITY_ID"].ToString();
                            lInstrFlag = "E";
                        }
                        
                        fpBasketDetails_Sheet1.Cells[i, 4].Text = ldt.Rows[i]["BD_EXPIRY_DATE"].ToString();                   
                        fpBasketDetails_Sheet1.Cells[i, 5].Text = ldt.Rows[i]["BD_STRIKE_PRICE"].ToString();                   
                        fpBasketDetails_Sheet1.Cells[i, 6].Text = ldt.Rows[i]["BD_OPTION_TYPE"].ToString();
                        // Column 10 is hidden by InitializeSpread and shown here because the value
                        // view displays the percentage.
                        fpBasketDetails_Sheet1.Columns[10].Visible = true;
                        fpBasketDetails_Sheet1.Cells[i, 10].Text = ldt.Rows[i]["BD_QTY_PCT"].ToString();

                        // A stored price of 0 means a market order, shown as "MKT".
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldt.Rows[i]["BD_PRICE"].ToString()) == 0)
                        {
                            fpBasketDetails_Sheet1.Cells[i, 9].Text = "MKT";
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 9].Text = ldt.Rows[i]["BD_PRICE"].ToString();
                        }

                        // A security with no cached LTP gets 0, which makes its quantity 0 in
                        // CalculateQtyValue.
                        if (mapSecId2LTP.ContainsKey(ldt.Rows[i]["BD_SECURITY_ID"].ToString()))
                            lLTP = mapSecId2LTP[ldt.Rows[i]["BD_SECURITY_ID"].ToString()];
                        else
                        {
                            lLTP = 0.0;
                        }
                        // The quantity is written to column 7 and read back as text. The actual
                        // value then adds quantity times the stored price, or times the LTP when
                        // the stored price is 0 and column 9 reads "MKT".
                        fpBasketDetails_Sheet1.Cells[i, 7].Text = CalculateQtyValue(ldt.Rows[i]["BD_SECURITY_ID"].ToString(), mOriginalBasketValue, lLTP, clsBALCommon.gobjclsFunction.ConvertToDouble(ldt.Rows[i]["BD_QTY_PCT"].ToString()), lInstrFlag).ToString();
                        // Re-reads the text just written so the summed value uses exactly the
                        // quantity shown.
                        lQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[i, 7].Text);
                        lOrdValue = clsBALCommon.gobjclsFunction.ConvertToDouble(ldt.Rows[i]["BD_PRICE"].ToString());
                        if (lOrdValue == 0)
                        {
                            lOrdValue = lLTP;
                        }
                        mActualBasketValue += lQty * lOrdValue;
                        
                    }
                    // Caption, labels and the group box are updated only after every row is
                    // processed, with the actual value summed over all rows.
                    this.Text = "Basket Details of : " + mBasketName;
                    grpBasketValue.Visible = true;
                    lblInitializeBskVal.Text = "Initialized Basket Value = " + mOriginalBasketValue.ToString();
                    lblActualBskVal.Text = "Actual Value = " + mActualBasketValue.ToString();
                    if (clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry.SetErrorMessage("Value Basket Computed");
                    }
                    // BasketFlag was set true on Load and may have been cleared by any row in the
                    // loop above.
                    if (!BasketFlag)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Basket cannot be sent.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "ShowValueBasketDetails", ex);
            }
        }


        /// <summary>
        /// Returns the lot-rounded quantity for one row. Example: dValue 500000, dPerc 20, dLtp 250
        /// gives floor(10000000 / 25000) = 400; with a lot of 75, 400 % 75 = 25, so the result is
        /// floor(400 / 75) * 75 = 375. A raw quantity of 50 with that lot gives 0 and clears
        /// BasketFlag.
        /// </summary>
        private double CalculateQtyValue(string sSecId, double dValue, double dLtp, double dPerc, string sSegment)
        {
            double goValue = 0.0;
            try
            {
                double ldMktLot = 0.0;
                double ldQty = 0.0;

                // Derivative rows look up the market lot with segment code "Y"; any other segment
                // uses a lot of 1, so every whole quantity passes unchanged.
                if (sSegment == "D")
                {
                    sSegment = "Y";
                    DataTable ldtMktLot = clsBALCommon.gobjclsBasketOrder.GetMkLotSecExchMap(sSecId, sSegment);
                    // No lot row returns 0 at once, without clearing BasketFlag.
                    if (ldtMktLot == null || ldtMktLot.Rows.Count == 0)
                    {
                        goValue = 0.0;
                        return goValue;
                    }
                    
                    ldMktLot = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtMktLot.Rows[0]["MKT_LOT"].ToString());
                }
                else
                    ldMktLot = 1;

                // A zero LTP gives quantity 0, and since 0 % lot is 0 the row returns 0 without
                // clearing BasketFlag.
                if (dLtp != 0.0)
                {
                    ldQty = Math.Floor((dValue * dPerc) / (100 * dLtp));
                }
                else
                {
                    ldQty = 0.0;
                }
                // A lot of 0 makes the remainder NaN, which takes this branch, and the result
                // becomes NaN.
                if (ldQty % ldMktLot != 0)
                {
                    if (ldQty < ldMktLot)
                    {
                        goValue = 0.0;
                        BasketFlag = false;
                    }
                    else
                    {
                        goValue = Math.Floor(ldQty / ldMktLot) * ldMktLot;
                    }

                }
                else
                {
                    goValue = ldQty;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and the row gets quantity 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "CalculateQty", ex);
                goValue = 0.0;
                return goValue;
            }
            return goValue;
        }

        #region Send Request
        /// <summary>
        /// Builds one TC_INT_BASKET_LTP_REQ packet and hands the serialized bytes to the main
        /// window for sending; responses come back through the two handlers above.
        /// </summary>
        private void SendLtpRequest(string exch, string segment, double bskId)
        {
            try
            {
                mBasketId = bskId;
                byte[] buffer = null;

                BASKET_LTP_REQ lobjRequest = new BASKET_LTP_REQ();

                // PadRight pads to at least 6, 1 and 1 characters here but does not shorten a
                // longer string.
                lobjRequest.IntReqHeader.ExcgId = exch.PadRight(6).ToCharArray();
                lobjRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_LTP_REQ);
                // The length is the marshalled size of the whole request structure, taken before
                // Twiddle.
                lobjRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(lobjRequest); // Length of the structure
                lobjRequest.IntReqHeader.SeqNo = 111; // Seq No to Identify the request
                lobjRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                lobjRequest.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                lobjRequest.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();

                lobjRequest.BasketId = bskId;

                // Twiddle runs on the filled structure just before serialization, matching the
                // Twiddle call made on each response after conversion.
                lobjRequest.Twiddle();

                buffer = clsBALCommon.RawSerialize(lobjRequest);

                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "SendLtpRequest", ex);
            }
        }
        #endregion


        #region Show Basket Details
        /// <summary>
        /// Fills the grid at once from the stored basket, with no socket round trip. Returns true
        /// when the basket has rows, and false for a null or empty table or on an exception.
        /// Example for column 7: Qty "3" and BD_QTY_PCT 25 give 75; a Qty that converts to 0 shows
        /// the raw percentage.
        /// </summary>
        public bool ShowQtyBasketDetails(double lbskId, string lbskName)
        {
            bool lbRetVal = false;
            
            try
            {
                grpBasketValue.Visible = false;
                long lQty = 0;
                lQty = clsBALCommon.gobjclsFunction.ConvertToLong(Qty);
                System.Data.DataTable ldt = clsBALCommon.gobjclsBasketDetails.GetBasketDetails(lbskId);
                if (ldt != null && ldt.Rows.Count > 0)
                {
                    for (int i = 0; i < ldt.Rows.Count; i++)
                    {
                        fpBasketDetails_Sheet1.Cells[i, 0].Value = ldt.Rows[i]["BD_EXCH_ID"].ToString();
                        fpBasketDetails_Sheet1.Cells[i, 1].Value = ldt.Rows[i]["BD_INSTRUMENT"].ToString();
                        fpBasketDetails_Sheet1.Cells[i, 2].Value = ldt.Rows[i]["BD_SECURITY_ID"].ToString();

                        if (ldt.Rows[i]["BD_INSTRUMENT"].ToString() != "EQUITY")
                        {
                            fpBasketDetails_Sheet1.Cells[i, 3].Value = ldt.Rows[i]["BD_SYMBOL"].ToString();
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 3].Value = ldt.Rows[i]["BD_SECURITY_ID"].ToString();
                        }

                        fpBasketDetails_Sheet1.Cells[i, 4].Value = ldt.Rows[i]["BD_EXPIRY_DATE"].ToString();

                        // A strike price of "0" is shown blank.
                        if (ldt.Rows[i]["BD_STRIKE_PRICE"].ToString() == null ||ldt.Rows[i]["BD_STRIKE_PRICE"].ToString() == "0")
                        {
                            fpBasketDetails_Sheet1.Cells[i, 5].Value = "";
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 5].Value = ldt.Rows[i]["BD_STRIKE_PRICE"].ToString();
                        }
                        fpBasketDetails_Sheet1.Cells[i, 6].Value = ldt.Rows[i]["BD_OPTION_TYPE"].ToString();

                        if (lQty == 0)
                        {
                            fpBasketDetails_Sheet1.Cells[i, 7].Value = ldt.Rows[i]["BD_QTY_PCT"].ToString();
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 7].Value = lQty * clsBALCommon.gobjclsFunction.ConvertToDouble(ldt.Rows[i]["BD_QTY_PCT"].ToString());
                        }
                        // As in the value view, a stored price of 0 is shown as "MKT".
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldt.Rows[i]["BD_PRICE"].ToString()) == 0)
                        {
                            fpBasketDetails_Sheet1.Cells[i, 9].Value = "MKT";
                        }
                        else
                        {
                            fpBasketDetails_Sheet1.Cells[i, 9].Value = ldt.Rows[i]["BD_PRICE"].ToString();
                        }

                       
                    }   
                    lbRetVal = true;
                    this.Text = "Basket Details of : " + lbskName;
                    if (clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry.SetErrorMessage("Quantity Basket Computed");
                    }
                }
                else
                {
                    lbRetVal = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "ShowQtyBasketDetails", ex);
                return lbRetVal;
            }
            return lbRetVal;
        }

        /// <summary>
        /// Starts a value basket. Qty "5" sets the original value to 500000. The LTP request is
        /// sent only when the basket has rows, and the returned text is a status message for the
        /// caller. A null Qty throws at Trim, is logged, and an empty string is returned.
        /// </summary>
        public string SendValueBasketDetailsRequest(double lbskId, string lbskName)
        {
            string msg = string.Empty;
            try
            {
                grpBasketValue.Visible = false;
                mOriginalBasketValue = clsBALCommon.gobjclsFunction.ConvertToDouble(Qty.Trim()) * one_lac;
                mBasketName = lbskName;

                System.Data.DataTable ldt = clsBALCommon.gobjclsBasketDetails.GetBasketDetails(lbskId);
                if (ldt != null && ldt.Rows.Count > 0)
                {
                                                               
                    // The exchange and segment come from shared variables, not from the basket
                    // rows.
                    SendLtpRequest(clsVariables.gsExchToBeSent, clsVariables.gsSegmentToBeSent, lbskId);
                    msg = "Computing Value Basket....";
                }
                else
                {
                    msg = "Please select a valid Basket";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "SendValueBasketDetailsRequest", ex);
                return msg;
            }
            return msg;
        }

        #endregion

        /// <summary>
        /// Also reached by Esc, since the designer sets this button as CancelButton. The entry form
        /// is enabled again before closing, and Close raises FormClosing for cleanup.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry.EnableBasketOrderEntryForm();
                }    
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "btnClose_Click", ex);
            }
        }
        /// <summary>
        /// Signature matches both socket handlers so they can re-invoke themselves on the UI
        /// thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        

        /// <summary>
        /// Unsubscribes first so no response arrives mid-teardown, clears the entry form's message,
        /// saves the current column layout, then releases the form and clears the global reference
        /// so a new instance is created next time.
        /// </summary>
        private void frmBasketDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                if (clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry.SetErrorMessage(string.Empty);
                }
                SettingsManager.SaveFarPointColumnSettting(fpBasketDetails_Sheet1, "BasketDetails");
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmBasketDetails = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SUMFUTURE_Trading, "frmBasketDetails", "btnClose_Click", ex);
            }
        }
        /// <summary>
        /// Records this form as the application's active form whenever it gains focus.
        /// </summary>
        private void frmBasketDetails_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion

    }
}
