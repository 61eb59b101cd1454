/*
 * Shows pending mutual fund orders in two grids, one for purchases and one for redemptions, and
 * sends the query that fills them. The caller first copies the filters chosen on a frmQuery into
 * this form with saveState. setTitle then builds the caption from those filters, and
 * SendMFDQueryRequest packs the same filters into a fixed-width request that goes out through the
 * main MDI form. InitialisePendingOrdersSettings shapes both sheets from the shared purchase and
 * redeem tables, then calls InitializeSpreadColumnWidth. Socket responses reach the form only
 * between SubscribeEvents and UnSubscribeEvents, and most methods log any exception through
 * LogInformation instead of letting it escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : Form
    {

        /// <summary>
        /// Backing fields for the current query filters. saveState fills them from the query form,
        /// and setTitle and SendMFDQueryRequest read them through the Prop properties.
        /// </summary>
        private string Exchid;
        private int ActiveRowIndex;
        private string Scheme;
        /// <summary>
        /// Holds the one-character flag that getStatusFlag returns for the status text chosen on
        /// the query form. SendMFDQueryRequest sends it unchanged as ReqOrdStatus.
        /// </summary>
        private char Status;
        private string Client;
        private string Source;
        private string PropOnlineOfflineMode;
        private short OrderSequenceNo;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The purchase grid control. Its sheet, fpSprPurchase, is the object
        /// InitialisePendingOrdersSettings configures, and btnClose_Click clears the control's
        /// DataSource.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSprPendingPur;
        public FarPoint.Win.Spread.SheetView fpSprPurchase;
        /// <summary>
        /// The redemption grid control and its sheet, configured the same way as the purchase pair
        /// but drawn in red instead of blue.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSprPendingRedeem;
        public FarPoint.Win.Spread.SheetView fpSprRedeem;
        private System.Windows.Forms.Label lblPurAmt;
        private System.Windows.Forms.Label lblRedeemQty;
        private System.Windows.Forms.TextBox txtPurAmt;
        private System.Windows.Forms.TextBox txtRedeemQty;
        public System.Windows.Forms.Button btnOrdMod;
        public System.Windows.Forms.Button btnOrdCancel;
        public System.Windows.Forms.Button btnQuery;
        public System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button btnActivityBook;
        public System.Windows.Forms.Button btnResendSMS;

        /// <summary>
        /// Adds one extended window style bit to whatever the base Form supplies. The Windows Forms
        /// runtime reads this property when it creates the window handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before touching the base parameters. Where
                // code access security applies, a caller without that permission gets a
                // SecurityException and the handle is not created.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams loCreateParams = base.CreateParams;
                // Uses OR so that the style bits the base class already set are kept and only this
                // one is added.
                loCreateParams.ExStyle |= 0x02000000; return loCreateParams;
            }
        }
        /// <summary>
        /// Both start as empty new objects, but InitialisePendingOrdersSettings sets them to null.
        /// Any code that reads them after that must check for null.
        /// </summary>
        public FarPoint.Win.Spread.SheetView     objActiveSheet = new FarPoint.Win.Spread.SheetView();
        public FarPoint.Win.Spread.FpSpread      objActiveSpread = new FarPoint.Win.Spread.FpSpread();

        /// <summary>
        /// Stays null when the parameterless constructor is used. In that case SubscribeEvents and
        /// UnSubscribeEvents do nothing.
        /// </summary>
        clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Starts true, and SendMFDQueryRequest sets it to false at the start of every send.
        /// </summary>
        private bool isRefreshPendingPressed = true;
        public frmPendingOrdersMF()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the socket before InitializeComponent runs, so the socket is already available to
        /// anything the designer setup triggers.
        /// </summary>
        public frmPendingOrdersMF(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
        }




        public int PropActiveRowIndex
        {
            get { return ActiveRowIndex; }
            set { ActiveRowIndex = value; }
        }
        public string PropExcgId
        {
            get { return Exchid; }
            set { Exchid = value; }
        }
        public string PropScheme
        {
            get { return Scheme; }
            set { Scheme = value; }
        }
        public Char PropStatus
        {
            get { return Status; }
            set { Status = value; }
        }
        public string PropClient
        {
            get { return Client; }
            set { Client = value; }
        }

        public string PropSource
        {
            get { return Source; }
            set { Source = value; }
        }


        /// <summary>
        /// Reads and writes the same field that saveState assigns directly. setTitle compares this
        /// value with exactly "OffMarket".
        /// </summary>
        public string  OnlineOfflineMode
        {
            get { return PropOnlineOfflineMode; }
            set { PropOnlineOfflineMode = value; }
        }
        /// <summary>
        /// Copies each filter from the query form, trimming every text value. If a read throws
        /// partway, the exception is logged and the properties already assigned keep their new
        /// values while the rest keep their old ones.
        /// </summary>
        public void saveState(frmQuery objfrmQuery)
        {
            try
            {
                
                PropExcgId = objfrmQuery.cmbExcgId.Text.Trim();
                PropClient = objfrmQuery.txtClient.Text.Trim();
                PropScheme = objfrmQuery.txtScheme.Text.Trim();
                // Stores the one-character flag that getStatusFlag returns for the status text,
                // not the text itself.
                PropStatus = clsBALCommon.gobjclsFunction.getStatusFlag(objfrmQuery.cboStatus.Text.Trim());
                PropSource = objfrmQuery.cboSource.Text.Trim();
                // This value only affects the caption. The on/off mode sent in the request is
                // chosen separately, in SendMFDQueryRequest.
                PropOnlineOfflineMode = objfrmQuery.OffOnLumpOrderStat.Trim();
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "saveState", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }
        }
        /// <summary>
        /// Rebuilds the window caption from the saved filters, so saveState must run first. An
        /// empty client or scheme is shown as "All Clients" or "All Schemes".
        /// </summary>
        public void setTitle()
        {
            try
            {
                // The comparison is exact and case-sensitive. Any other value, including null,
                // gives the Online caption.
                if (OnlineOfflineMode == "OffMarket")
                {
                    this.Text = "OffMarket Order Book";
                }
                else
                {
                    this.Text = "Online Order Book";
                }


                // Source is matched exactly. A value such as "ALL" falls through to the last
                // branch, which shows only the client and the scheme.
                if (PropSource == "DISTRIBUTION")
                {
                    this.Text = this.Text + ": Client-" + (PropClient == "" ? "All Clients" : PropClient) +" Distribution  Scheme-" + (PropScheme == "" ? "All Schemes" : PropScheme);
                }
                else if (PropSource == "EXCHANGE")
                {
                    // For example, OffMarket mode, client "", exchange "NSE" and scheme "" give
                    // "OffMarket Order Book: Client-All Clients Exchange-NSE Scheme-All Schemes".
                    // An exchange of "ALL" is printed as it is; only an empty one becomes "Both
                    // Exchange".
                    this.Text = this.Text + ": Client-" + (PropClient == "" ? "All Clients" : PropClient) +" Exchange-" + (PropExcgId == "" ? "Both Exchange" : PropExcgId) +" Scheme-" + (PropScheme == "" ? "All Schemes" : PropScheme);
                }
                else
                {
                    this.Text = this.Text + ": Client-" + (PropClient == "" ? "All Clients" : PropClient) + " Scheme-" + (PropScheme == "" ? "All Schemes" : PropScheme);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "setTitle", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }
        }


        public event SendQueryHandler SendQuery;

        /// <summary>
        /// Attaches eight response handlers to the socket. Each call adds another copy of every
        /// handler, so calling this twice makes each response run its handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnMFDQueryResponse += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDQueryResponse);
                    mobjMatrixSock.OnMFActBookResponse += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFActBookResponse);
                    mobjMatrixSock.OnExchangeModCanConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived);
                    mobjMatrixSock.OnExchangeModCanRejectionReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanRejectionReceived);
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDOrderCancellationReceived);
                    // The offline cancel handler is attached to the
                    // TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received event.
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                    mobjMatrixSock.TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "SubscribeEvents", ex,
                 string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }


        }

        /// <summary>
        /// Detaches the same eight handlers. This works with freshly created delegates because
        /// delegate removal matches on target and method, but each call removes only one copy.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnMFActBookResponse -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFActBookResponse);
                    mobjMatrixSock.OnMFDQueryResponse -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDQueryResponse);
                    mobjMatrixSock.OnExchangeModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived);
                    mobjMatrixSock.OnExchangeModCanRejectionReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanRejectionReceived);
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDOrderCancellationReceived);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                    mobjMatrixSock.TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "UnSubscribeEvents", ex,
                 string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }
        }
        private void label2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the pending-order query from the saved filters, serializes it, sends it through
        /// the MDI form and returns the bytes sent. On any exception it logs, restores the cursor
        /// and buttons, and returns null.
        /// </summary>
        public byte[] SendMFDQueryRequest()
        {
            try
            {
                isRefreshPendingPressed = false;
                byte[] obtesQuery = null;
                InteractiveStructure.INT_MFD_QRY_REQ objstINT_MFD_PENDING_ORD_QUERY_REQ =
                                           new InteractiveStructure.INT_MFD_QRY_REQ();
                lblErrMsg.Text = string.Empty;
                string exg = string.Empty;
                string source = string.Empty;
               
                    // Maps the source filter to the source and exchange fields. EXCHANGE with
                    // exchange "ALL" becomes exchange "%". DISTRIBUTION and ALL both leave the
                    // exchange blank, and ALL also leaves the source blank. Any other value,
                    // including empty, leaves both blank, the same as ALL.
                    if (PropSource == "EXCHANGE")
                    {
                            source = "EXCHANGE";
                            if (PropExcgId == "ALL")
                            {
                                exg = "%";
                            }
                            else
                            {
                                exg = PropExcgId;
                            }
                        
                    }
                    else if (PropSource == "DISTRIBUTION")
                    {
                        source = "DISTRIBUTION";
                        exg = string.Empty;
                    }
                    else if (PropSource == "ALL")
                    {
                        source = string.Empty;
                        exg = string.Empty;
                    }




                string client = string.Empty;
                // Only user type 'T' turns an empty client into the "%" wildcard. For every other
                // user type an empty client is sent as blanks, and a null client would make
                // PadRight throw further down, which ends in the catch.
                if (PropClient == string.Empty && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    client = "%";
                }
                else
                {
                    client = PropClient;
                }

                string scheme = string.Empty;
                // An empty scheme always becomes "%", whatever the user type.
                if (PropScheme == string.Empty)
                {
                    scheme = "%";
                }
                else
                {
                    scheme = PropScheme;
                }

                // Each choice is padded to 5 characters; for example "P" becomes "P" followed by
                // four spaces. Any value other than "P" or "D" sends "ALL".
                if (clsBALCommon.gobjclsVariable.gbMfDematPhysical == "P")
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.TxnType = "P".PadRight(5).ToCharArray();
                }
                else if (clsBALCommon.gobjclsVariable.gbMfDematPhysical == "D")
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.TxnType = "D".PadRight(5).ToCharArray();
                }
                else
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.TxnType = "ALL".PadRight(5).ToCharArray();
                }
                string type = string.Empty;
                type = "%";


                // On success nothing in this method turns these buttons back on or restores the
                // cursor; the catch below does both.
                this.Cursor = Cursors.WaitCursor;
                btnClose.Enabled = false;
                btnOrdCancel.Enabled = false;
                btnOrdMod.Enabled = false;
                btnQuery.Enabled = false;
                btnRefresh.Enabled = false;
                btnActivityBook.Enabled = false;
                btnRefresh.Enabled = false;

                // The header exchange comes from the global NSE flag, not from the exchange
                // filter. The filter goes into the body ExcgId field further down.
                if (clsVariables.gblnNSEMF)
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }

                // The length is the marshalled size of the whole request type, narrowed to short.
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_MFD_QRY_REQ));
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // SeqNo, the segment 'M' and InternalTransCode are fixed for this request. The
                // user id is the login id converted to an integer.
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.SeqNo = 11;
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objstINT_MFD_PENDING_ORD_QUERY_REQ.IntReqHeader.InternalTransCode = -9104;
                // 'O' is sent only when the user type equals OPERATOR_SPEEDEX_USER and online
                // lump-sum orders are off. Every other case sends 'N'.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders == false)
                    {
                        objstINT_MFD_PENDING_ORD_QUERY_REQ.OnOffMode = 'O';
                    }
                    else
                    {
                        objstINT_MFD_PENDING_ORD_QUERY_REQ.OnOffMode = 'N';
                    }
                }
                else
                {
                    objstINT_MFD_PENDING_ORD_QUERY_REQ.OnOffMode = 'N';
                }
                // PadRight only lengthens its input, so these widths of 6, 12, 30, 12 and 5 hold
                // only when the value fits. A longer value keeps its full length.
                objstINT_MFD_PENDING_ORD_QUERY_REQ.ExcgId = exg.PadRight(6).ToCharArray();
                objstINT_MFD_PENDING_ORD_QUERY_REQ.ClientId = client.PadRight(12).ToCharArray();
                objstINT_MFD_PENDING_ORD_QUERY_REQ.SchemeId = scheme.PadRight(30).ToCharArray();
                objstINT_MFD_PENDING_ORD_QUERY_REQ.ReqOrdStatus = this.PropStatus;
                objstINT_MFD_PENDING_ORD_QUERY_REQ.Source = source.PadRight(12).ToCharArray();
                objstINT_MFD_PENDING_ORD_QUERY_REQ.Type = type.PadRight(5).ToCharArray();

                // The Twiddle result is assigned back, so the serialized bytes come from the
                // twiddled value and not from the one built above.
                objstINT_MFD_PENDING_ORD_QUERY_REQ = objstINT_MFD_PENDING_ORD_QUERY_REQ.Twiddle();
                obtesQuery = clsBALCommon.RawSerialize(objstINT_MFD_PENDING_ORD_QUERY_REQ);
                // The same byte array that is sent is also the method's return value.
                clsMain.gobjFrmMdi.SendDataToOrs(obtesQuery);
                return obtesQuery;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "SendMFDQueryRequest", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
                // Puts back the state changed before the failure. btnRefresh is enabled once here
                // even though it was disabled twice above.
                this.Cursor = Cursors.Default;
                btnClose.Enabled = true;
                btnOrdCancel.Enabled = true;
                btnOrdMod.Enabled = true;
                btnQuery.Enabled = true;
                btnRefresh.Enabled = true;
                btnActivityBook.Enabled = true;
                return null;
            }

        }
        /// <summary>
        /// Prepares both sheets for the current purchase and redeem tables. It must run again after
        /// the row counts change, because cell types are set only for the rows that exist now.
        /// </summary>
        private void InitialisePendingOrdersSettings()
        {
            try
            {
                btnActivityBook.Visible = true;
                // Amount cells show 4 decimals, and nscnetCell shows 2. Neither shows a currency
                // symbol, and both cap input at 10^18.
                FarPoint.Win.Spread.CellType.CurrencyCellType amtCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                amtCell.DecimalPlaces = 4;
                amtCell.ShowCurrencySymbol = false;
                amtCell.MaximumValue = Convert.ToDecimal(1000000000000000000.0000);

                FarPoint.Win.Spread.CellType.CurrencyCellType nscnetCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                nscnetCell.DecimalPlaces = 2;
                nscnetCell.ShowCurrencySymbol = false;
                nscnetCell.MaximumValue = Convert.ToDecimal(1000000000000000000.00);

                // Grows the sheet to 46 columns first, so that indexes up to 45 can be addressed
                // below.
                fpSprPurchase.ColumnCount = 46;
                fpSprPurchase.DefaultStyle.ForeColor = Color.Blue;
                fpSprRedeem.DefaultStyle.ForeColor = Color.Red;
                fpSprPurchase.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprPurchase.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprPurchase.RowHeader.Columns.Default.Resizable = false;
                fpSprPurchase.RowHeader.Visible = false;
                fpSprPurchase.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprPurchase.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprPurchase.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

                


                // Hides the columns at these indexes on the purchase sheet. Columns 0, 19 and 14
                // are also set to zero width.
                fpSprPurchase.Columns[0].Visible = false;
                fpSprPurchase.Columns[9].Visible = true;
                fpSprPurchase.Columns[19].Visible = false;
                fpSprPurchase.Columns[14].Visible = false;
                fpSprPurchase.Columns[20].Visible = false;
                fpSprPurchase.Columns[22].Visible = false;
                fpSprPurchase.Columns[31].Visible = false;

                fpSprPurchase.Columns[0].Width = 0.0f;
                fpSprPurchase.Columns[19].Width = 0.0f;
                fpSprPurchase.Columns[14].Width = 0.0f;

                fpSprPurchase.Columns[29].Visible = true;
                fpSprPurchase.Columns[30].Visible = true;
                fpSprPurchase.Columns[28].Visible = true;
                fpSprPurchase.Columns[34].Visible = false;
                fpSprPurchase.Columns[37].Visible = false;
                fpSprPurchase.Columns[40].Visible = false;
                fpSprPurchase.Columns[36].Visible = false;
                fpSprPurchase.Columns[35].Visible = false;
                fpSprPurchase.Columns[39].Visible = false;

                fpSprPurchase.Columns[38].Visible = false;
                fpSprPurchase.Columns[42].Visible = false;
                fpSprPurchase.Columns[41].Visible = false;



                fpSprPendingPur.Focus();

                // RowCount follows the shared purchase table. If that table is null, the exception
                // is logged here and every setting after this point is skipped.
                int intPurRowCnt = clsVariables.tablePurchase.Rows.Count;
                fpSprPurchase.RowCount = intPurRowCnt;
                // Purchase rows get 2 decimals in column 18 and 4 decimals in column 11.
                for (int i = 0; i < intPurRowCnt; i++)
                {
                    fpSprPurchase.Cells[i, 18].CellType = nscnetCell;
                    fpSprPurchase.Cells[i, 11].CellType = amtCell;
                }
                // The redeem sheet receives the same 46-column selection setup as the purchase
                // sheet.
                fpSprRedeem.ColumnCount = 46;
                fpSprRedeem.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprRedeem.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprRedeem.RowHeader.Columns.Default.Resizable = false;
                fpSprRedeem.RowHeader.Visible = false;
                fpSprRedeem.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprRedeem.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprRedeem.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
                fpSprRedeem.Columns[4].Visible = false;
                fpSprPurchase.Columns[4].Visible = false;
                // When distribution is allowed, redeem columns 3 and 16 are hidden as well, and
                // column 4 is given a width but stays hidden.
                if (clsVariables.gbDistributionAllowed)
                {
                    fpSprRedeem.Columns[0].Visible = false;
                    fpSprRedeem.Columns[9].Visible = true;
                    fpSprRedeem.Columns[14].Visible = false;


                    fpSprRedeem.Columns[0].Width = 0.0f;
                    fpSprRedeem.Columns[14].Width = 0.0f;


                    fpSprRedeem.Columns[20].Visible = false;
                    fpSprRedeem.Columns[22].Visible = false;
                    fpSprRedeem.Columns[31].Visible = false;
                    fpSprRedeem.Columns[3].Visible = false;
                    fpSprRedeem.Columns[16].Visible = false;

                    fpSprRedeem.Columns[4].Width = 200.0f;
                    fpSprRedeem.Columns[4].Visible = false;
                    fpSprRedeem.Columns[29].Visible = true;
                    fpSprRedeem.Columns[30].Visible = true;
                    fpSprRedeem.Columns[28].Visible = true;
                    // Both branches hide the same columns, 34 to 42, on both sheets.
                    if (fpSprRedeem.Columns[1].ToString() == "DISTRIBUTION")
                    {
                        fpSprRedeem.Columns[34].Visible = false;
                        fpSprRedeem.Columns[37].Visible = false;
                        fpSprRedeem.Columns[40].Visible = false;
                        fpSprRedeem.Columns[36].Visible = false;
                        fpSprRedeem.Columns[35].Visible = false;
                        fpSprRedeem.Columns[39].Visible = false;

                        fpSprRedeem.Columns[38].Visible = false;
                        fpSprRedeem.Columns[42].Visible = false;
                        fpSprRedeem.Columns[41].Visible = false;

                        fpSprPurchase.Columns[34].Visible = false;
                        fpSprPurchase.Columns[37].Visible = false;
                        fpSprPurchase.Columns[40].Visible = false;
                        fpSprPurchase.Columns[36].Visible = false;
                        fpSprPurchase.Columns[35].Visible = false;
                        fpSprPurchase.Columns[39].Visible = false;

                        fpSprPurchase.Columns[38].Visible = false;
                        fpSprPurchase.Columns[42].Visible = false;
                        fpSprPurchase.Columns[41].Visible = false;
                    }
                    else
                    {
                        fpSprRedeem.Columns[34].Visible = false;
                        fpSprRedeem.Columns[37].Visible = false;
                        fpSprRedeem.Columns[40].Visible = false;
                        fpSprRedeem.Columns[36].Visible = false;
                        fpSprRedeem.Columns[35].Visible = false;
                        fpSprRedeem.Columns[39].Visible = false;

                        fpSprRedeem.Columns[38].Visible = false;
                        fpSprRedeem.Columns[42].Visible = false;
                        fpSprRedeem.Columns[41].Visible = false;

                        fpSprPurchase.Columns[34].Visible = false;
                        fpSprPurchase.Columns[37].Visible = false;
                        fpSprPurchase.Columns[40].Visible = false;
                        fpSprPurchase.Columns[36].Visible = false;
                        fpSprPurchase.Columns[35].Visible = false;
                        fpSprPurchase.Columns[39].Visible = false;

                        fpSprPurchase.Columns[38].Visible = false;
                        fpSprPurchase.Columns[42].Visible = false;
                        fpSprPurchase.Columns[41].Visible = false;
                    }
                }
                else
                {
                    fpSprRedeem.Columns[0].Visible = false;
                    fpSprRedeem.Columns[9].Visible = true;
                    fpSprRedeem.Columns[14].Visible = false;


                    fpSprRedeem.Columns[0].Width = 0.0f;
                    fpSprRedeem.Columns[14].Width = 0.0f;

                    fpSprRedeem.Columns[20].Visible = false;
                    fpSprRedeem.Columns[22].Visible = false;
                    fpSprRedeem.Columns[31].Visible = false;

                    fpSprRedeem.Columns[29].Visible = true;
                    fpSprRedeem.Columns[30].Visible = true;
                    fpSprRedeem.Columns[28].Visible = true;
                    fpSprRedeem.Columns[34].Visible = false;
                    fpSprRedeem.Columns[37].Visible = false;
                    fpSprRedeem.Columns[40].Visible = false;
                    fpSprRedeem.Columns[36].Visible = false;
                    fpSprRedeem.Columns[35].Visible = false;
                    fpSprRedeem.Columns[39].Visible = false;

                    fpSprRedeem.Columns[38].Visible = false;
                    fpSprRedeem.Columns[42].Visible = false;
                    fpSprRedeem.Columns[41].Visible = false;

                }



                // Redeem rows get 4 decimals in both column 19 and column 11, unlike the 2
                // decimals used in purchase column 18.
                int intRedRowCnt = clsVariables.tableRedeem.Rows.Count;

                fpSprRedeem.RowCount = intRedRowCnt;

                for (int i = 0; i < intRedRowCnt; i++)
                {
                    fpSprRedeem.Cells[i, 19].CellType = amtCell;
                    fpSprRedeem.Cells[i, 11].CellType = amtCell;
                }
                fpSprPurchase.Columns[44].Visible = true;
                fpSprRedeem.Columns[44].Visible = true;

                fpSprPurchase.Columns[45].Visible = true;
                fpSprRedeem.Columns[45].Visible = true;
                // From here on both fields are null.
                objActiveSheet = null;
                objActiveSpread = null;

                // Whether distribution is allowed or not, each sheet ends with 34 columns, indexes
                // 0 to 33.
                if (clsVariables.gbDistributionAllowed)
                {
                    fpSprPurchase.ColumnCount = 34;
                    fpSprRedeem.ColumnCount = 34;
                }
                else
                {
                    fpSprPurchase.ColumnCount = 34;
                    fpSprRedeem.ColumnCount = 34;
                }

                fpSprPendingPur.AllowColumnMove = false;
                fpSprPendingRedeem.AllowColumnMove = false;

                txtPurAmt.ForeColor = System.Drawing.Color.Blue;
                txtRedeemQty.ForeColor = System.Drawing.Color.Red;
                // Widths are applied last, so they override the zero widths set above. Column 0,
                // for example, ends at 0.6 while staying hidden.
                InitializeSpreadColumnWidth();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "InitialisePendingOrdersSettings", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }
        }
        /// <summary>
        /// Sets the same width on both sheets for each listed column. It has no catch of its own,
        /// so its exceptions reach the caller, and every index it uses stays below the 34-column
        /// count.
        /// </summary>
        public void InitializeSpreadColumnWidth()
        {
            // The 0.6 width only matters if column 0 is made visible again.
            fpSprPurchase.Columns[0].Width = 00.60f;
            fpSprRedeem.Columns[0].Width = 00.60f;
            fpSprRedeem.Columns[1].Width = 60f;
            fpSprPurchase.Columns[3].Width = 60f;
            fpSprRedeem.Columns[3].Width = 60f;
            fpSprPurchase.Columns[1].Width = 60f;
            fpSprRedeem.Columns[2].Width = 50f;
            fpSprPurchase.Columns[2].Width = 50f;
            fpSprRedeem.Columns[6].Width = 150f;
            fpSprPurchase.Columns[6].Width = 150f;
            fpSprRedeem.Columns[7].Width = 70f;
            fpSprPurchase.Columns[7].Width = 70f;
            fpSprRedeem.Columns[8].Width = 70f;
            fpSprPurchase.Columns[8].Width = 70f;
            fpSprRedeem.Columns[10].Width = 30f;
            fpSprPurchase.Columns[10].Width = 30f;
            fpSprRedeem.Columns[11].Width = 70f;
            fpSprPurchase.Columns[11].Width = 70f;
            fpSprRedeem.Columns[12].Width = 90f;
            fpSprPurchase.Columns[12].Width = 90f;
            fpSprRedeem.Columns[12].Width = 90f;
            fpSprPurchase.Columns[12].Width = 90f;
            fpSprRedeem.Columns[13].Width = 110f;
            fpSprPurchase.Columns[13].Width = 110f;
            fpSprRedeem.Columns[15].Width = 110f;
            fpSprPurchase.Columns[15].Width = 110f;
            fpSprRedeem.Columns[16].Width = 90f;
            fpSprPurchase.Columns[16].Width = 90f;
            fpSprRedeem.Columns[17].Width = 72f;
            fpSprPurchase.Columns[17].Width = 72f;
            fpSprRedeem.Columns[21].Width = 70f;
            fpSprPurchase.Columns[21].Width = 70f;
            fpSprRedeem.Columns[27].Width = 125f;
            fpSprPurchase.Columns[27].Width = 125f;
        }
        private void lblPurAmt_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unbinds both grids, clears the global loaded flag, hands the form back to the MDI form
        /// and then closes it. If any step throws, the error is logged and the form stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                fpSprPendingPur.DataSource = null;
                fpSprPendingRedeem.DataSource = null;
                // Clears the shared flag so the rest of the program sees the pending-order book as
                // not loaded.
                clsVariables.isPendingOrdersLoaded = false;
                // The form is released from the MDI form before Close runs.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.E_FORSERVER, "frmPendingOrdersMF", "btnClose_Click", ex,
                 string.Empty, clsConstantsEnums.EnumCriticality.E_CRITICAL, clsConstantsEnums.EnumRespOutputColor.E_RED, string.Empty, clsConstantsEnums.EnumRequestType.E_SEND);
            }
        }

        /// <summary>
        /// Does nothing, so typing in the redeem quantity box has no effect on the grids.
        /// </summary>
        private void txtRedeemQty_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
