/*
 * Lets a user pick a client, see that client's maximum payout amount and submit a transfer request
 * for an amount no larger than it. Leaving the client box drives setup: it validates the client,
 * finds the client type and the bank and DP details (from the database or by socket requests),
 * sets the payout type through clsFundPayout and, for instant payout, queries the maximum amount.
 * For NR clients, the settlement-type combo's selection change does the payout-type step and that
 * query instead. Under certain organisation and network flags, each servlet request first gets a
 * token over the socket. The form waits in a message-pumping loop until ITS_Token_Received sets
 * the shared token fields or a 20 s deadline passes. Submit checks the amount, sends the payout,
 * shows its result, then reissues the stored maximum-amount query so the limit shown is refreshed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The form's state is per instance, but it reads and writes many globals on clsVariables and
    /// clsMain.gobjFrmMdi, such as the client id, the user type, the organisation flags and the
    /// bank-done flags. The order of events matters: a client lookup must finish before Submit has
    /// a maximum amount to check against.
    /// </summary>
    public class frmFundPayout : Form
    {
		/// <summary>
		/// Its signature matches ITS_Token_Received, so a socket reply arriving on another thread
		/// can be queued back to the UI thread through BeginInvoke.
		/// </summary>
		private delegate void ORSResp(byte[] pRelayDataReceived);
		/// <summary>
		/// A parameterless delegate used with Control.Invoke to run a bank and DP method on the UI
		/// thread.
		/// </summary>
		public delegate void PopulateBankDpDetails();

		#region Class Variables

		/// <summary>
		/// Supplied only by the socket-taking constructor; every use of it below checks for null
		/// first, so the parameterless form simply registers no token handler.
		/// </summary>
		private clsSocketLayer mobjSocket;
		/// <summary>
		/// Holds the token from the last matching reply. It is reset to 0 before each token request
		/// and sent as RT_TOKEN in the servlet query.
		/// </summary>
		private long RandomTokenGen;
		/// <summary>
		/// Set by ITS_Token_Received when a reply with the current sequence number arrives, whether
		/// that reply succeeded or failed. The wait loops poll it, so it must be cleared before
		/// each request is sent.
		/// </summary>
		private bool tokenRecieved;
		/// <summary>
		/// The sequence number of the latest token request. Replies carrying any other number are
		/// ignored, so a late reply to an earlier request cannot satisfy a newer wait.
		/// </summary>
		private short OrderSequenceNo;
		/// <summary>
		/// The payout type from PopulatePayoutType: 1 is instant, 2 is EOD, and 0 is not allowed or
		/// unknown. ProcessPayout and ProcessMaxPayoutAmount only parse responses when it is 1.
		/// </summary>
		private int isInstantPayout = 0;
		/// <summary>
		/// The last maximum-amount query built by txtClientId_Leave. It is kept so that
		/// btnSubmit_Click can send it again after a payout to refresh the transferable amount.
		/// </summary>
		private string maxPayoutAmtReq = string.Empty;
		/// <summary>
		/// Created in the socket-taking constructor. It supplies the eligibility check and the
		/// payout-response parsing, and ItsError is read after a failed parse.
		/// </summary>
		RaldeVia.MiraVex.clsFundPayout lclsFundPayout;
		#endregion

		#region Controls
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtClientId;
		private System.Windows.Forms.Label lblClientId;
		private System.Windows.Forms.TextBox txtTransferableAmt;
		private System.Windows.Forms.Label lblMaxPayoutAmt;
		private System.Windows.Forms.TextBox txtAmtToTransfer;
		private System.Windows.Forms.Label lblAmtToTransfer;
		public System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Timer tmrAdhocHold;
		private System.Windows.Forms.Label lblErrorMessage;
		private System.Windows.Forms.ComboBox cboSetType;
		private Label lblSetttype;
        #endregion

        #region "Form Methods"
        /// <summary>
        /// Adjusts the window creation parameters before the handle is made.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a SecurityException if the calling code lacks unmanaged-code
                // permission, so the parameters below are only returned when that check passes.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams lobjParams = base.CreateParams;
                const int WS_VISIBLE = 0x02000000;
                // ORs the constant named WS_VISIBLE into the extended style bits, leaving any
                // style bits already set by the base class untouched.
                lobjParams.ExStyle |= WS_VISIBLE;
                return lobjParams;
            }
        }
        /// <summary>
        /// Builds only the controls. The socket and lclsFundPayout stay null, so token handling is
        /// skipped and calls on lclsFundPayout throw into the catch blocks of their callers.
        /// </summary>
        public frmFundPayout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The constructor used for socket-driven work. It keeps the shared socket so that token
		/// replies can be subscribed to and unsubscribed from around each request.
		/// </summary>
		public frmFundPayout(clsSocketLayer sock)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The form stores this reference but does not create the socket, so it never disposes
			// it.
			mobjSocket = sock;
            lclsFundPayout = new clsFundPayout();

		}

		/// <summary>
		/// Disposes the designer container, which owns tmrAdhocHold, and then the form's own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. Two settings matter to the logic: tmrAdhocHold's 20000 ms Interval is
		/// both the no-response timer and the deadline for every wait loop, and Submit and Cancel
		/// are the form's Accept and Cancel buttons, so Enter submits and Escape closes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtClientId = new System.Windows.Forms.TextBox();
			this.lblClientId = new System.Windows.Forms.Label();
			this.txtTransferableAmt = new System.Windows.Forms.TextBox();
			this.lblMaxPayoutAmt = new System.Windows.Forms.Label();
			this.txtAmtToTransfer = new System.Windows.Forms.TextBox();
			this.lblAmtToTransfer = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.tmrAdhocHold = new System.Windows.Forms.Timer(this.components);
			this.lblErrorMessage = new System.Windows.Forms.Label();
			this.cboSetType = new System.Windows.Forms.ComboBox();
			this.lblSetttype = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtClientId
			// 
			this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtClientId.Location = new System.Drawing.Point(113, 2);
			this.txtClientId.MaxLength = 30;
			this.txtClientId.Name = "txtClientId";
			this.txtClientId.Size = new System.Drawing.Size(90, 21);
			this.txtClientId.TabIndex = 19;
			this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
			this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
			this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
			// 
			// lblClientId
			// 
			this.lblClientId.AutoSize = true;
			this.lblClientId.Location = new System.Drawing.Point(4, 4);
			this.lblClientId.Name = "lblClientId";
			this.lblClientId.Size = new System.Drawing.Size(52, 13);
			this.lblClientId.TabIndex = 20;
			this.lblClientId.Text = "ClientId";
			// 
			// txtTransferableAmt
			// 
			this.txtTransferableAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTransferableAmt.Enabled = false;
			this.txtTransferableAmt.Location = new System.Drawing.Point(362, 2);
			this.txtTransferableAmt.MaxLength = 30;
			this.txtTransferableAmt.Name = "txtTransferableAmt";
			this.txtTransferableAmt.Size = new System.Drawing.Size(121, 21);
			this.txtTransferableAmt.TabIndex = 21;
			this.txtTransferableAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMaxPayoutAmt
			// 
			this.lblMaxPayoutAmt.AutoSize = true;
			this.lblMaxPayoutAmt.Location = new System.Drawing.Point(214, 5);
			this.lblMaxPayoutAmt.Name = "lblMaxPayoutAmt";
			this.lblMaxPayoutAmt.Size = new System.Drawing.Size(108, 13);
			this.lblMaxPayoutAmt.TabIndex = 22;
			this.lblMaxPayoutAmt.Text = "Max. Payout Amt.";
			// 
			// txtAmtToTransfer
			// 
			this.txtAmtToTransfer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAmtToTransfer.Location = new System.Drawing.Point(113, 29);
			this.txtAmtToTransfer.MaxLength = 30;
			this.txtAmtToTransfer.Name = "txtAmtToTransfer";
			this.txtAmtToTransfer.Size = new System.Drawing.Size(90, 21);
			this.txtAmtToTransfer.TabIndex = 23;
			this.txtAmtToTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAmtToTransfer
			// 
			this.lblAmtToTransfer.AutoSize = true;
			this.lblAmtToTransfer.Location = new System.Drawing.Point(4, 32);
			this.lblAmtToTransfer.Name = "lblAmtToTransfer";
			this.lblAmtToTransfer.Size = new System.Drawing.Size(102, 13);
			this.lblAmtToTransfer.TabIndex = 24;
			this.lblAmtToTransfer.Text = "Amt. To Transfer";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(419, 57);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSubmit.Location = new System.Drawing.Point(347, 57);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(64, 23);
			this.btnSubmit.TabIndex = 25;
			this.btnSubmit.Text = "&Submit";
			this.btnSubmit.UseVisualStyleBackColor = true;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// tmrAdhocHold
			// 
			this.tmrAdhocHold.Interval = 20000;
			this.tmrAdhocHold.Tick += new System.EventHandler(this.tmrAdhocHold_Tick);
			// 
			// lblErrorMessage
			// 
			this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
			this.lblErrorMessage.Location = new System.Drawing.Point(5, 52);
			this.lblErrorMessage.Name = "lblErrorMessage";
			this.lblErrorMessage.Size = new System.Drawing.Size(329, 27);
			this.lblErrorMessage.TabIndex = 27;
			// 
			// cboSetType
			// 
			this.cboSetType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSetType.FormattingEnabled = true;
			this.cboSetType.Location = new System.Drawing.Point(361, 28);
			this.cboSetType.Name = "cboSetType";
			this.cboSetType.Size = new System.Drawing.Size(123, 21);
			this.cboSetType.TabIndex = 117;
			this.cboSetType.SelectedIndexChanged += new System.EventHandler(this.cboSetType_SelectedIndexChanged);
			// 
			// lblSetttype
			// 
			this.lblSetttype.AutoSize = true;
			this.lblSetttype.Location = new System.Drawing.Point(214, 31);
			this.lblSetttype.Name = "lblSetttype";
			this.lblSetttype.Size = new System.Drawing.Size(100, 13);
			this.lblSetttype.TabIndex = 118;
			this.lblSetttype.Text = "Settlement Type";
			// 
			// frmFundPayout
			// 
			this.AcceptButton = this.btnSubmit;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(488, 83);
			this.ControlBox = false;
			this.Controls.Add(this.cboSetType);
			this.Controls.Add(this.lblSetttype);
			this.Controls.Add(this.lblErrorMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.txtAmtToTransfer);
			this.Controls.Add(this.lblAmtToTransfer);
			this.Controls.Add(this.txtTransferableAmt);
			this.Controls.Add(this.lblMaxPayoutAmt);
			this.Controls.Add(this.txtClientId);
			this.Controls.Add(this.lblClientId);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFundPayout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Fund Payout";
			this.Load += new System.EventHandler(this.frmFundPayout_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmFundPayout_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Events
		/// <summary>
		/// Runs once when the form first shows. It places and styles the form, hides the settlement
		/// combo until a client needs it, attaches the key filters and, for the operator user type,
		/// starts the client lookup straight away.
		/// </summary>
		private void frmFundPayout_Load(object sender, System.EventArgs e)
		{
			try
			{
				Form lobjForm;
				// GetFormSettings takes a Form by ref, and this cannot be passed by ref, so a
				// local variable is passed in its place.
				lobjForm = this;
				SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.MIDDLE);
				clsUICommon.GetFormSettings(ref lobjForm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.FORM_FIXEDTOOLWINDOW);
				// The combo stays hidden until a lookup finds an NR client type.
				cboSetType.Visible = false;
				lblSetttype.Visible = false;
				// Attached here and not in the designer. The filter comes from a shared function
				// object, and its name says it limits input to decimals with two digits.
				txtAmtToTransfer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
				// For the OPERATOR_SPEEDEX_USER type, the client id is fixed from the global id
				// and the box is disabled. The user can therefore never tab out of it, so Leave is
				// called directly to run the lookup.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
				{
					txtClientId.Text = clsVariables.gstrClientId;
					txtClientId.Enabled = false;
					this.txtClientId_Leave(this, new EventArgs());
				}
				// Attached after the direct Leave call, so the prefilled operator id never passes
				// through this key filter.
				txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "frmFundPayout_Load", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}
		}

		/// <summary>
		/// Checks the amount against the shown limit, builds the payout servlet query (through a
		/// token round trip when the organisation flags call for one), sends it, and then refreshes
		/// the maximum amount. Each early return leaves a message in lblErrorMessage and focus on
		/// the amount box.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			string lsClientId = string.Empty;
			double dblAmtToTransfer = 0;

			try
			{
				// A blank or whitespace-only amount stops here, before any conversion or request.
				if (string.IsNullOrEmpty(txtAmtToTransfer.Text.Trim()))
				{
					this.lblErrorMessage.Text = "Amount to transfer cannot be blank.";
					lblErrorMessage.Visible = true;
					txtAmtToTransfer.Focus();
					return;
				}

				// The converted value is used only for these two checks; the query further down
				// sends the trimmed text itself as the amount.
				dblAmtToTransfer = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmtToTransfer.Text.Trim());
				// For example, "0.00" converts to 0 and stops here, while 500 against a maximum of
				// "400" fails the next check.
				if (dblAmtToTransfer == 0)
				{
					this.lblErrorMessage.Text = "Transfer Amount cannot be zero.";
					lblErrorMessage.Visible = true;
					txtAmtToTransfer.Focus();
					return;
				}
				else if (dblAmtToTransfer > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTransferableAmt.Text.Trim()))
				{
					this.lblErrorMessage.Text = "Please enter amount less than maximum transferable amount.";
					lblErrorMessage.Visible = true;
					txtAmtToTransfer.Focus();
					return;
				}
				
				string lstrTerminal = string.Empty;
				// This compares the global user-type string with the constant's ToString, while
				// Load compares the login object's UserType directly. For the operator type, the
				// client id comes from the global; for 'T' it comes from the box; for any other
				// type it stays empty.
				if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					lstrTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
					lsClientId = clsVariables.gstrClientId;
				}
				else if (clsVariables.gstrUserType == 'T'.ToString())
				{
					lsClientId = txtClientId.Text.Trim();
				}

				// This text is also the marker for the token path: ITS_Token_Received clears the
				// label only on a successful, matching reply, so the non-empty check after the
				// wait tells success from failure.
				lblErrorMessage.Text = " Request under process, please wait...";
				string itsMsg = string.Empty;
                // Because && binds tighter than ||, this is (public flag and one of the four
                // organisation codes) or (internal flag and the first code only). For example,
                // gbPublicChk false, gbInternalChk true and the first code gives the token path,
                // while the same flags with the second code go to the plain query.
                if (clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) ||
                    "AXIS".Equals(clsVariables.gstrOrganisation) ||
                    "LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                    "FENSANOR".Equals(clsVariables.gstrOrganisation))
                    || clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))
                {
                    if (mobjSocket != null)
                    {
                        // Removing before adding keeps exactly one subscription from this form
                        // even if an earlier wait ended without unsubscribing, so one reply is not
                        // handled twice.
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // A fresh sequence number ties the coming reply to this request, and
                    // ITS_Token_Received discards replies whose SeqNo differs.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    // The token is requested for the box's text. For the operator user type, Load
                    // copied the global client id into the box, so this matches the id sent in the
                    // query.
                    byte[] objTokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(objTokenReq);

                    // The wait pumps messages with DoEvents, because the reply reaches
                    // ITS_Token_Received through BeginInvoke on this same UI thread. Other UI
                    // events, such as key presses or a second Leave, can also run during the
                    // wait; Submit stays disabled meanwhile, so it cannot send twice.
                    btnSubmit.Enabled = false;
                    // The deadline reuses the timer's 20000 ms, so the wait lasts at most 20 s.
                    // The IsDisposed test ends the loop if the form is closed during DoEvents.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    btnSubmit.Enabled = true;

                    // Unsubscribing right after the wait means a reply that arrives later no
                    // longer reaches this form.
                    if (mobjSocket != null)
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    // A reply that did arrive but held an error, or a different client id, sets
                    // its own message, so the request stops here with that message showing.
                    if (this.lblErrorMessage.Text != "") return;
                    // Builds the servlet query with reqFor=RequestPayout and the token as
                    // RT_TOKEN. The settlement type is the combo's text mapped by
                    // GetSettlementType, and it is sent even when the combo is hidden.
                    itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&entityId=" + lsClientId + "&reqFor=RequestPayout&amount=" + txtAmtToTransfer.Text.Trim() + "&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() +"&RT_TOKEN="+ RandomTokenGen.ToString();
                    // The whole query, servlet base included, is UTF-8 encoded, Base64 encoded and
                    // passed as PublicNetReq to the forwarding servlet. For example, the text
                    // "a=b" would travel as "YT1i".
                    itsMsg = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(itsMsg));
                }
                else
                {
                    // When no token is needed, the same payout query is sent directly, without
                    // RT_TOKEN and without forwarding.
                    itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&entityId=" + lsClientId + "&reqFor=RequestPayout&amount=" + txtAmtToTransfer.Text.Trim() + "&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString();
                }
                // The timer's Tick shows a no-response message after 20 s. ProcessPayout stops it
                // first thing, so the message only appears if the call below throws before
                // processing starts.
                tmrAdhocHold.Start();
                // Disabling both controls blocks edits and resubmission until ProcessPayout turns
                // them back on.
                txtAmtToTransfer.Enabled = false;
                btnSubmit.Enabled = false;
                // OnlineHoldReqResp returns the servlet's reply as a string, which ProcessPayout
                // parses into the error label.
                ProcessPayout(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(itsMsg,""));
                // ProcessMaxPayoutAmount clears the label, so the payout result is saved here and
                // put back afterwards.
                string sTemp = lblErrorMessage.Text;
                
                tmrAdhocHold.Start();
                
                lblErrorMessage.Text = " Request under process, please wait...";
                // Sends the stored maximum-amount query again so the transferable amount reflects
                // this payout. The "please wait" text shows only while that call runs.
                ProcessMaxPayoutAmount(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(maxPayoutAmtReq, ""));
                lblErrorMessage.Text = sTemp;
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "btnSubmit_Click", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);	
			}
		}

        /// <summary>
        /// processing the Bank Response
        /// </summary>
        /// <param name="RspStr">string</param>
        /// 
        private void ProcessBankResp(string RspStr)
        {
            // Shows the servlet's reply in a message box. The reply has the form status|message;
            // for example, "S|Done" shows "Done", and any other status also shows its second
            // field.
            try
            {
                string retStatus = string.Empty;
                string errormsg = string.Empty;
                string msSelected = string.Empty;
                string[] ErrMsg = null;

                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ORS_RESPONSE_PROCESSING);
                btnSubmit.Enabled = true;
                this.lblErrorMessage.Text = string.Empty;
                // A reply with no pipe cannot hold both fields, so it gets a generic message box
                // and returns before the timer is stopped.
                if (RspStr.Contains("|"))
                    ErrMsg = RspStr.Split('|');
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The timer is only switched off once a well-formed reply is in hand.
                tmrAdhocHold.Enabled = false;
                // Split on a string that contains a pipe always gives at least two items, so index
                // 1 exists; for example, "S|" gives "S" and an empty message.
                retStatus = ErrMsg[0].ToString();
                errormsg = ErrMsg[1].ToString();
                if (retStatus == "S")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(errormsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(errormsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                btnSubmit.Enabled = true;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "ProcessBankResp", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
            }
        }

		/// <summary>
		/// Closes the form and clears the MDI form's reference to it. The order matters for
		/// anything on the MDI form that checks that reference while closing.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
			clsMain.gobjFrmMdi.gobjfrmFundPayout = null;
		}

		/// <summary>
		/// The main client setup, run when focus leaves the client box (or called from Load). It
		/// resets the amounts, resolves and validates the client by user type, fetches bank and DP
		/// details, sets the payout type and, for instant payout, requests the maximum amount. NR
		/// clients branch off to the settlement combo before the payout-type step.
		/// </summary>
		private void txtClientId_Leave(object sender, System.EventArgs e)
		{
			string lsClientId = string.Empty;
			string segment = string.Empty;
			bool retStatus = false;
			string perrormessage = string.Empty;
            string lstrClientType = string.Empty;

			try
			{
				// The label, the limit and the amount are all cleared first, so a failed lookup
				// never leaves figures from an earlier client on screen.
				lblErrorMessage.Text = string.Empty;
				this.txtTransferableAmt.Text = string.Empty;
				this.txtAmtToTransfer.Text = string.Empty;
				if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					lsClientId = clsVariables.gstrClientId;
                    // The client type for an operator user comes from a global, not from a
                    // database query.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;

                        this.cboSetType.Items.Clear();
                        // Reads the settlement status values for the client's bank rows with
                        // EBD_STATUS 'E'. The client id goes through lfnSqlEscape because it is
                        // placed inside a quoted SQL literal.
                        DataTable dtClientSetType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + lfnSqlEscape(clsVariables.gstrClientId) + "'AND EBD_STATUS = 'E' ");
                        if (dtClientSetType == null || dtClientSetType.Rows.Count < 0) return;
                        for (int iInd = 0; iInd < dtClientSetType.Rows.Count; iInd++)
                        {
                            // Blank status values are skipped. A non-numeric value makes
                            // Convert.ToInt32 throw, and the catch at the end logs it, leaving the
                            // combo partly filled.
                            if (dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString() != string.Empty)
                            {
                                // Each status is mapped to its display string. A new string is
                                // added, and a repeated one just becomes the combo's text, so the
                                // list holds no duplicates.
                                if (!(this.cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString())))))
                                {
                                    cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString())));
                                }
                                else
                                {
                                    cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString()));
                                }
                            }
                        }
                        // After Items.Clear the index is -1, so setting it to 0 counts as a change
                        // and raises SelectedIndexChanged, which does the rest of the setup for
                        // this client.
                        if (this.cboSetType.Items.Count > 0)
                            this.cboSetType.SelectedIndex = 0;

                        // This returns before PopulatePayoutType. For NR clients the payout
                        // type and maximum-amount request come from the combo's selection change.
                        return;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }
				}
				else if (clsVariables.gstrUserType == 'T'.ToString())
				{
					// For the 'T' user type, the typed id is checked by Client_Validation, which
					// returns a flag and fills the message through ref.
					lsClientId = txtClientId.Text;
					if (lsClientId != string.Empty)
					{
						retStatus = clsBALCommon.gobjclsValidation.Client_Validation(lsClientId.Trim(), "CLI", ref perrormessage);
						// The three outcomes: true with a message shows that message and carries
						// on; false, with or without a message, marks the id invalid and returns;
						// true with no message carries on silently.
						if ((retStatus == true) && (perrormessage != string.Empty))
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow(perrormessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else if ((retStatus == false) && (perrormessage != string.Empty))
						{
							txtClientId.Enabled = true;
							lblErrorMessage.Text = "Please enter a valid client id";
							lblErrorMessage.Visible = true;
							txtClientId.Focus();
							return;
						}
						else if ((retStatus == false) && (perrormessage == string.Empty))
						{
							txtClientId.Enabled = true;
							lblErrorMessage.Text = "Please enter a valid client id";
							txtClientId.Focus();
							lblErrorMessage.Visible = true;
							return;
						}
						// The validated id becomes the global client id that other code, including
						// the operator paths, reads later.
						clsVariables.gstrClientId = txtClientId.Text;
					}
					else
					{
						lblErrorMessage.Text = "Please enter Client ID";
						lblErrorMessage.Visible = true;
						txtClientId.Focus();
						return;
					}

                    // LocalClientStatus picks the table to read. A missing local row is treated as
                    // an error, while a missing remote row falls back to the global default type
                    // set just below.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        string stmt;                        
                        // Only the first row's cm_client_type is read; further rows are ignored.
                        stmt = "select cm_client_type from client_master where cm_entity_id='" + lfnSqlEscape(this.txtClientId.Text.Trim()) + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(stmt);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            lstrClientType = dt.Rows[0]["cm_client_type"].ToString();
                        }
                        else
                        {
                            lblErrorMessage.Text = "There is some problem with the Client Master";
                            btnCancel.Enabled = true;
                            txtClientId.Enabled = true;
                            return;
                        }
                        dt = null;
                    }
                    else
                    {
                        // This default remains the type when REMOTE_CLIENT_MASTER has no row for
                        // the id, or when the query returns null.
                        lstrClientType = clsVariables.gsD2C1ClientType;
                        string stmt;
                        stmt = "select cm_client_type from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + lfnSqlEscape(txtClientId.Text) + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(stmt);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            lstrClientType = dt.Rows[0]["cm_client_type"].ToString();
                        }
                        dt = null;
                    }

                    DataTable dtClientBankDetails = new DataTable();
                    DataTable dtClientDPDetails = new DataTable();
					// Distinct bank codes and DP codes, each with its default-account flag, are
					// read for the client to decide where the details must come from.
					dtClientBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + lfnSqlEscape(this.txtClientId.Text.Trim()) + "'");
					dtClientDPDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + lfnSqlEscape(this.txtClientId.Text.Trim()) + "'");	
                    // With && binding tighter than ||, the socket path is taken when either table
                    // came back non-null and empty. For example, two bank rows and zero DP rows
                    // send the socket requests, while two tables that both have rows use the local
                    // method.
                    if (dtClientBankDetails != null && dtClientBankDetails.Rows.Count == 0 || dtClientDPDetails != null && dtClientDPDetails.Rows.Count == 0)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:txtClientId_Leave", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                        this.Populate_BankDp_Details_tcp();
                        // Populate_BankDp_Details_tcp resets gblnOWSCliBankDone to false before
                        // sending, so this loop waits for the reply to this request, not to an
                        // earlier one, or for the timer's interval (20 s).
                        DateTime bankWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                        while (!clsVariables.gblnOWSCliBankDone && DateTime.Now < bankWaitEnd)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:txtClientId_Leave", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                        // When both tables have rows, the details are taken from the database and
                        // no socket wait happens.
                        this.PopulateClientBankDPDetails();
                    }
                    
                    // NR clients take the same settlement-combo route as the operator branch above
                    // and return, leaving the payout-type step to the combo's selection change.
                    if (lstrClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;

                        this.cboSetType.Items.Clear();
                        DataTable dtClientSetType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + lfnSqlEscape(this.txtClientId.Text.Trim()) + "'AND EBD_STATUS = 'E' ");
                        if (dtClientSetType == null || dtClientSetType.Rows.Count < 0) return;
                        for (int iInd = 0; iInd < dtClientSetType.Rows.Count; iInd++)
                        {
                            if (dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString() != string.Empty)
                            {
                                if (!(this.cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString())))))
                                {
                                    cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString())));
                                }
                                else
                                {
                                    cboSetType.Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dtClientSetType.Rows[iInd]["EBD_RES_STATUS"].ToString()));
                                }
                            }
                        }
                        if (this.cboSetType.Items.Count > 0)
                            this.cboSetType.SelectedIndex = 0;

                        return;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                    }
				}
				else
				{
					// Any user type other than the operator type and 'T' ends the lookup with a
					// message box.
					clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the application", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

                // 1: Instant payout; 0: NOT allowed; 2: EOD payout
                this.PopulatePayoutType();

                // PopulatePayoutType resets the title first, so lookups do not pile up suffixes;
                // for example, the result is "Instant Payout for client AB123".
                this.Text = this.Text + " for client " + txtClientId.Text.Trim();
                // Only instant payout has a maximum amount to fetch. EOD payout sends the user
                // elsewhere, and 0 is only logged.
                if (isInstantPayout == 1)
				{
                    string lstrTerminal = string.Empty;
                    string itsMsg = string.Empty;

					if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
					{
						lstrTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
					}

                    if (clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) ||
                        "AXIS".Equals(clsVariables.gstrOrganisation) ||
                        "LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                        "FENSANOR".Equals(clsVariables.gstrOrganisation))
                        || clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))
                    {
                        if (mobjSocket != null)
                        {
                            mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                            mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        }
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // The same token handshake as in btnSubmit_Click: a fresh sequence number,
                        // a request sent through the MDI form, and a wait of up to 20 s for
                        // ITS_Token_Received.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] objTokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(objTokenReq);

                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }

                        if (mobjSocket != null)
                            mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        if (this.lblErrorMessage.Text != "") return;
                        // Asks for the amount with reqFor=PayoutAmount. This token variant has no
                        // amount parameter, while the direct variant below sends amount=0.
                        itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                            "&entityId=" + lsClientId + "&reqFor=PayoutAmount&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                            "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() + "&RT_TOKEN=" + RandomTokenGen.ToString();
                        itsMsg = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(itsMsg));
                    }
                    else
                    {
                        itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                            "&entityId=" + lsClientId + "&reqFor=PayoutAmount&amount=0&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                            "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString();
                    }
                    tmrAdhocHold.Start();
                    lblErrorMessage.Text = " Request under process, please wait...";
                    // The exact query is saved before it is sent so that Submit can reissue it to
                    // refresh the limit after a payout.
                    maxPayoutAmtReq = itsMsg;
                    ProcessMaxPayoutAmount(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(itsMsg, ""));

				}
				else if (isInstantPayout == 2)
				{
                    // Shown with this form as owner; the lookup ends without fetching an amount.
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Use the EOD Payout screen for EOD Payout.", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				else
				{
					// With isInstantPayout at 0, the not-allowed message box has already been
					// shown by PopulatePayoutType, so only a log entry is added here.
					clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:txtClientId_Leave", "In the Payout NA case");
				}
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "txtClientId_Leave", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}
		}
		
		/// <summary>
		/// processing the Bank Response
		/// </summary>
		/// <param name="RspStr">string</param>
		/// 
		private void ProcessBankRespMaxTranfer(string RspStr)
		{
			// Parses a status|amount reply into the transferable amount box. For example,
			// "S|1500.00" shows 1500.00, "S|null" clears the box, and any non-S status shows a
			// generic error box.
			try
			{
				string retStatus = string.Empty;
				string errormsg = string.Empty;

				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "ProcessBankResp: ", "Response from ITS: " + RspStr, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ORS_RESPONSE_PROCESSING);
				this.lblErrorMessage.Text = string.Empty;
				string[] ErrMsg = null;
				// As in ProcessBankResp, a reply with no pipe gets a message box and returns
				// before the timer is stopped and before the buttons are re-enabled.
				if(RspStr.Contains("|"))
					ErrMsg = RspStr.Split('|');
				else
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				tmrAdhocHold.Enabled = false;
				retStatus = ErrMsg[0].ToString();
				errormsg = ErrMsg[1].ToString();
				// The status is trimmed here, so " S " also counts as success.
				if(retStatus.Trim() == "S")
				{
                    // The literal text "null" from the servlet means no amount, so the box is
                    // emptied and not filled with that word.
                    if (errormsg.Trim() != "null")
                    {
                        this.txtTransferableAmt.Text = errormsg.Trim();
                    }
                    else
                    {
                        this.txtTransferableAmt.Text = string.Empty;
                    }
				}
				else
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Error in getting Max Transferable Amount.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// Both buttons are re-enabled after a well-formed reply, whatever its status.
				btnSubmit.Enabled = true;
				btnCancel.Enabled = true;
			}
			catch(Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT,"frmFundTansfer_ProcessDPResp",string.Empty,exp,string.Empty,RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.HIGH,RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,string.Empty,RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}
		}

		/// <summary>
		/// Double-clicking the client box opens the client picker, the same as Shift+F7 or Down in
		/// KeyDown.
		/// </summary>
		private void txtClientId_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				ShowClientList();
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "txtClientId_MouseDoubleClick", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);		
			}
		}
		/// <summary>
		/// Opens the shared client list held on the MDI form, or reuses it if one is already there.
		/// It tags the list with FUNDPAYOUT so that SetClient can tell the selection was meant for
		/// this form.
		/// </summary>
		private void ShowClientList()
		{
			try
			{
				// The list is created only when the MDI form holds none. The new list is owned by
				// the MDI form and prefilled with the current id.
				if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
					clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = RaldeVia.MiraVex.clsConstantsEnums.EnumForms.FUNDPAYOUT;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmClientList.Show();
				}
				else
				{
					clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FUNDPAYOUT;
					clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
					clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
				}
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "ShowClientList", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);		
			}
		}
		/// <summary>
		/// Called back by the client list once a client is picked. It acts only when the list was
		/// opened for FUNDPAYOUT.
		/// </summary>
		private void SetClient(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				if (penumForm == RaldeVia.MiraVex.clsConstantsEnums.EnumForms.FUNDPAYOUT)
				{
					if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
					{
						// Copying the id does not raise Leave. Validation and lookups run when
						// focus later leaves the client box.
						txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
						// The list is closed and the MDI reference cleared, so the next
						// ShowClientList builds a fresh list.
						clsMain.gobjFrmMdi.gobjfrmClientList.Close();
						clsMain.gobjFrmMdi.gobjfrmClientList = null;
					}
					this.Focus();
				}
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "SetClient", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);		
			}
		}
		/// <summary>
		/// Shift+F7 or the Down arrow in the client box opens the client picker.
		/// </summary>
		private void txtClientId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if ((e.Shift && (e.KeyCode == Keys.F7)) || (e.KeyCode == Keys.Down))
				{
					ShowClientList();
				}
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "txtClientId_KeyDown", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);		
			}
		}

		/// <summary>
		/// Fires once 20 s after a Start that no Process method stopped in time. It shows a
		/// no-response message and then stops itself, so it never repeats.
		/// </summary>
		private void tmrAdhocHold_Tick(object sender, System.EventArgs e)
		{
			try
			{
				clsBALCommon.gobjclsFunction.MessageBoxShow("There is no Response from the Bank/DP.", MessageBoxButtons.OK, MessageBoxIcon.Information);

				tmrAdhocHold.Stop();
				tmrAdhocHold.Enabled = false;
			}
			catch(Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "tmrAdhocHold_Tick", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}
		}

		/// <summary>
		/// Handles the token reply from the socket. It checks that the reply belongs to the current
		/// request and client, stores the token, and sets tokenRecieved so the waiting loop can
		/// finish.
		/// </summary>
		public void ITS_Token_Received(byte[] data)
		{
			string errmsg = string.Empty;
			string clientId = string.Empty;
			try
			{
				// Socket events may arrive off the UI thread, so the call is queued onto the UI
				// thread with BeginInvoke and this call returns. The wait loops' DoEvents lets
				// that queued call run.
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
					return;
				}

				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP tokenResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();

				// The raw bytes are deserialized into the reply struct from offset 0. Twiddle is
				// then called on it before any field is read.
				tokenResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, tokenResp.GetType());
				tokenResp.Twiddle();
				// A reply with a different sequence number changes nothing, so the waiting loop
				// keeps waiting until its deadline.
				if (tokenResp.RespHeader.SeqNo == OrderSequenceNo)
				{
					if (tokenResp.RespHeader.ErrorId == 0)
					{
                        // The expected client id is worked out the same way the request side chose
                        // it: the global id for the operator type, the box text otherwise.
                        if(clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
							clientId = clsVariables.gstrClientId;
						else
						clientId= txtClientId.Text.Trim();
						// The reply's fixed-length char array is turned into a string and trimmed
						// before the comparison; for example, "AB123" padded with spaces matches
						// "AB123".
						if (new string(tokenResp.ClientId).Trim() == clientId)
						{
							this.lblErrorMessage.Text = "";
							tokenRecieved = true;
							RandomTokenGen = tokenResp.Token;
						}
						else
						{
							// A reply for another client still sets tokenRecieved. The message
							// left in the label is what makes the waiting caller return without
							// sending.
							this.lblErrorMessage.Text = "Problem in token generation.Contact system admin.";
							lblErrorMessage.Visible = true;
							tokenRecieved = true;
						}
					}
					else
					{
						// A non-zero ErrorId ends the wait the same way, with a message and no
						// token.
						this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
						lblErrorMessage.Visible = true;
						tokenRecieved = true;
					}
				}
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "ITS_Token_Received", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}
		}

		/// <summary>
		/// Runs when the settlement type changes, including when a lookup sets index 0 for an NR
		/// client. It sets the payout type for the new settlement text and then requests the
		/// maximum amount with a token round trip where needed.
		/// </summary>
		private void cboSetType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lsClientId = string.Empty;
			string itsMsg = string.Empty;
			string lstrTerminal = string.Empty;
			string segment = string.Empty;

			try
			{
                // This also runs when txtClientId_Leave sets SelectedIndex to 0 for an NR client.
                // Every such lookup therefore sends its own token request and maximum-amount
                // query, after setting the payout type for the chosen settlement type.
                lsClientId = txtClientId.Text.Trim();
                // Eligibility depends on the settlement text, so it is checked again for every
                // selection.
                this.PopulatePayoutType();
                if (clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) ||
                    "AXIS".Equals(clsVariables.gstrOrganisation) ||
                    "LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                    "FENSANOR".Equals(clsVariables.gstrOrganisation))
                    || clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))
                {
                    if (mobjSocket != null)
                    {
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // Each selection change starts its own token request with a new sequence
                    // number, so a reply meant for an earlier selection is ignored.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    byte[] objTokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(objTokenReq);

                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }

                    if (mobjSocket != null)
                        mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) this.lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    if (this.lblErrorMessage.Text != "") return;
                    itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&entityId=" + lsClientId + "&reqFor=PayoutAmount&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString() + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    itsMsg = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=FundTrnsfrPrim&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(itsMsg)); 
                }
                else
                {
                    itsMsg = clsVariables.gsPayoutServlet + "userId=" + clsBALCommon.gobjclsLogin.UserId +
                        "&entityId=" + lsClientId + "&reqFor=PayoutAmount&amount=0&transactionType=Transfer&channel=" + clsVariables.gstrUserType +
                        "&settlementType=" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim()).ToString();
                }
                                                                
                // ProcessMaxPayoutAmount stops the timer and, for instant payout, fills the
                // transferable amount or the error label.
                tmrAdhocHold.Start();
                ProcessMaxPayoutAmount(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(itsMsg, ""));
			}
			catch (Exception exp)
			{
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "cboSetType_SelectedIndexChanged", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
			}

		}

		/// <summary>
		/// Any mouse movement over the form's own surface clears the error label, so messages show
		/// only until the mouse next moves there.
		/// </summary>
		private void frmFundPayout_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lblErrorMessage.Text = string.Empty;
		}
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
        /// AB'C becomes AB''C. A null value becomes an empty string.
        /// </summary>
        private static string lfnSqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Asks lclsFundPayout for the payout flag for the current client text and settlement text,
        /// then sets the title and isInstantPayout from it. Any exception is logged and leaves
        /// isInstantPayout as it was.
        /// </summary>
        private void PopulatePayoutType()
        {
            int lintPayoutflag = 0;

            try
            {
                // The combo text is passed even when the combo is hidden, so non-NR clients send
                // whatever text it last held.
                lintPayoutflag = this.lclsFundPayout.validateEligibility(this.txtClientId.Text.Trim(), this.cboSetType.Text.Trim());

                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:PopulatePayoutType", "Payout eligibility: " + lintPayoutflag.ToString());
                // 0 and any unknown value both end with isInstantPayout at 0 and a message box;
                // for example, a flag of 3 takes the default branch and is logged with its value.
                switch (lintPayoutflag)
                {
                    case 0:

                        this.Text = "Fund Payout";
                        this.isInstantPayout = lintPayoutflag;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Instant Payout facility is not available for you, please contact your relationship manager.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case 1:

                        this.Text = "Instant Payout";
                        this.isInstantPayout = lintPayoutflag;
                        break;

                    case 2:

                        this.Text = "EOD Payout";
                        this.isInstantPayout = lintPayoutflag;
                        break;

                    // Unknown flags are stored as 0 so the later code treats them as not allowed.
                    default:

                        this.Text = "Fund Payout";
                        this.isInstantPayout = 0;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "There is some error with the payout.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT,
                                                                    "frmFundPayout:PopulatePayoutType", "There is some error with the payout combination: the payout value is: " +
                                                                     lintPayoutflag.ToString());
                        break;
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, 
                                                            "frmFundPayout", "PopulatePayoutType", exp, string.Empty, 
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, 
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
            }
        }
        /// <summary>
        /// Shows the result of a payout request in the error label and re-enables the amount box
        /// and Submit. The reply is parsed only for instant payout.
        /// </summary>
        private void ProcessPayout(string itsResponse)
        {
            string _lsErrormessage = string.Empty;
            string lsPayableAmount = string.Empty;
            string lsReturnStatus = string.Empty;

            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:ProcessPayout", "ITS Response: " + itsResponse);

                // The no-response timer is stopped first, so its message cannot follow a reply
                // that has already been handled.
                tmrAdhocHold.Stop();
                tmrAdhocHold.Enabled = false;
                this.lblErrorMessage.Text = string.Empty;
                if (isInstantPayout == 1)
                {
                    // ProcessPayoutResp returns a string and fills three out values. Only an empty
                    // or null return leads to reading the status and message; any other return
                    // shows ItsError.
                    if (string.IsNullOrEmpty(this.lclsFundPayout.ProcessPayoutResp(itsResponse, out lsPayableAmount, out _lsErrormessage, out lsReturnStatus)))
                    {
                        if (!string.IsNullOrEmpty(lsReturnStatus))
                        {
                            // Status "0" with a message shows the message as sent, and any other
                            // status with a message shows it trimmed. With no message, or no
                            // status at all, ItsError is shown.
                            if (lsReturnStatus == "0" && !string.IsNullOrEmpty(_lsErrormessage))
                            {
                                lblErrorMessage.Text = _lsErrormessage;
                            }
                            else if (!string.IsNullOrEmpty(_lsErrormessage))
                            {
                                lblErrorMessage.Text = _lsErrormessage.Trim();
                            }
                            else
                            {
                                lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                            }
                        }
                        else
                        {
                            lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                        }
                    }
                    else
                    {
                        lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                    }

                }

                // Re-enabled whatever the outcome, undoing the disabling done in btnSubmit_Click
                // before the request.
                txtAmtToTransfer.Enabled = true;
                btnSubmit.Enabled = true;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "ProcessPayout", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
            }
        }
        /// <summary>
        /// Parses a maximum-amount reply. With status "0" it puts the payable amount into
        /// txtTransferableAmt, which Submit then checks against; otherwise it shows a message in
        /// the error label.
        /// </summary>
        private void ProcessMaxPayoutAmount(string itsResponse)
        {
            string lsReturnStatus = string.Empty;
            string lsPayableAmount = string.Empty;
            string lsErrormessage = string.Empty;


            try
            {
                tmrAdhocHold.Stop();
                tmrAdhocHold.Enabled = false;
                this.lblErrorMessage.Text = string.Empty;
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout:ProcessMaxPayoutAmount", "ITS Response: " + itsResponse);
                // Only instant payout parses the reply. For other types the label stays empty and
                // only Submit is re-enabled.
                if (isInstantPayout == 1)
                {
                    
                    if (string.IsNullOrEmpty(this.lclsFundPayout.ProcessPayoutResp(itsResponse, out lsPayableAmount, out lsErrormessage, out lsReturnStatus)))
                    {
                        if (!string.IsNullOrEmpty(lsReturnStatus))
                        {
                            // For example, status "0" with a payable amount of " 2500.00 " shows
                            // 2500.00. A non-zero status shows the message if there is one, and
                            // ItsError otherwise.
                            if (lsReturnStatus == "0")
                            {
                                this.txtTransferableAmt.Text = lsPayableAmount.Trim();
                            }
                            else if (!string.IsNullOrEmpty(lsErrormessage))
                            {
                                lblErrorMessage.Text = lsErrormessage.Trim();
                            }
                            else
                            {
                                lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                            }
                        }
                        else
                        {
                            lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                        }
                    }
                    else
                    {
                        lblErrorMessage.Text = this.lclsFundPayout.ItsError;
                    }

                }

                // Submit is re-enabled here even when no limit was obtained.
                btnSubmit.Enabled = true;

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", "ProcessMaxPayoutAmount", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.PROGRESS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
            }
        }
        /// <summary>
        /// Sends socket requests for the client's bank details, DP details and, when enabled, UPI
        /// details, all through the MDI form's SendDataToOrs. It returns without waiting;
        /// txtClientId_Leave does the waiting on the bank-done flag.
        /// </summary>
        private void Populate_BankDp_Details_tcp()
        {
            //Sending client bank details query
            if (this.InvokeRequired == true)
            {
                this.Invoke(new PopulateBankDpDetails(this.PopulateClientBankDPDetails));
                return;
            }

            string lsClientId = this.txtClientId.Text.Trim();
            try
            {
                // A blank id sets the error text and moves focus back to the client box.
                if (lsClientId.Length == 0)
                {
                    this.lblErrorMessage.Text = " Client can not be blank";
                    this.txtClientId.Focus();
                }

                string exchangeType = string.Empty;
                string segmentType = string.Empty;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ req_client_bank_dp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable dtClientBankDetails = new DataTable();
                // Clearing the done flags before anything is sent means only replies to these
                // requests can set them again.
                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;
                clsVariables.gblnOWSCliUPIDone = false;

                // MsgLength is the marshalled size of the whole struct, cast to short, and the
                // same struct is sent for both requests.
                req_client_bank_dp.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(req_client_bank_dp);
                req_client_bank_dp.IntReqHeader.InternalTransCode = -2300;
                req_client_bank_dp.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                req_client_bank_dp.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The first true flag sets the exchange and segment; for example, gblnNSE false
                // and gblnNSEDrv true gives "NSE" and "D".
                if (clsVariables.gblnNSE)
                {
                    exchangeType = "NSE";
                    segmentType = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    exchangeType = "NSE";
                    segmentType = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    exchangeType = "BSE";
                    segmentType = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    exchangeType = "BSE";
                    segmentType = "D";
                }
                else if (clsVariables.gblnNSEMF)
                {
                    exchangeType = "NSE";
                    segmentType = "M";
                }
                else if (clsVariables.gblnBSEMF)
                {
                    exchangeType = "BSE";
                    segmentType = "M";
                }

                // Each of the two requests carries its own fixed sequence number in the header.
                req_client_bank_dp.IntReqHeader.SeqNo = 50065;
                // The fields are fixed width: "NSE" is padded to six characters as "NSE   ", and
                // the segment to one.
                req_client_bank_dp.IntReqHeader.ExcgId = exchangeType.PadRight(6).ToCharArray();
                req_client_bank_dp.IntReqHeader.Segment = segmentType.PadRight(1).ToCharArray();
                // The id is padded to twelve characters; an id longer than twelve is left as it
                // is, since PadRight never truncates.
                req_client_bank_dp.ClientId = lsClientId.Trim().PadRight(12).ToCharArray();

                // Twiddle is called once all fields are set and before serializing. The struct is
                // filled again from scratch for the second request.
                req_client_bank_dp.Twiddle();

                // RawSerialize turns the struct into the byte array that is sent.
                byte[] objToSend_Client_Bank = clsBALCommon.RawSerialize(req_client_bank_dp);

                clsMain.gobjFrmMdi.SendDataToOrs(objToSend_Client_Bank);

                // sending DP Details
                exchangeType = string.Empty;
                segmentType = string.Empty;
                // The DP request reuses the struct with its own transaction code and sequence
                // number. exchangeType and segmentType were reset just above and are padded as
                // they stand.
                req_client_bank_dp.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(req_client_bank_dp);
                req_client_bank_dp.IntReqHeader.InternalTransCode = -2303;
                req_client_bank_dp.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                req_client_bank_dp.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // to set the Exchange type and the Segment
                if (segmentType == "EQUITY")
                {
                    segmentType = "E";
                }

                if ("NSE" == exchangeType)
                {
                    exchangeType = "NSE";
                }

                req_client_bank_dp.IntReqHeader.SeqNo = 50066;
                req_client_bank_dp.IntReqHeader.ExcgId = exchangeType.PadRight(6).ToCharArray();
                req_client_bank_dp.IntReqHeader.Segment = segmentType.PadRight(1).ToCharArray();
                req_client_bank_dp.ClientId = lsClientId.Trim().PadRight(12).ToCharArray();
                req_client_bank_dp.Twiddle();
                objToSend_Client_Bank = clsBALCommon.RawSerialize(req_client_bank_dp);
                clsMain.gobjFrmMdi.SendDataToOrs(objToSend_Client_Bank);
                
                // send UPI Details
                clsVariables.gblnOWSCliUPIDone = false;

                // The UPI request is sent only when gbUpiPaymentMethod2 is set; it uses the same
                // client id and the DP request's exchange and segment values.
                if (clsVariables.gbUpiPaymentMethod2)
                {
                    objToSend_Client_Bank = clsFunctions.GetRequestForUPI(lsClientId, segmentType, exchangeType);
                    clsMain.gobjFrmMdi.SendDataToOrs(objToSend_Client_Bank);
                }
                
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CLIENT, "frmFundPayout", 
                                                            "Populate_BankDp_Details_tcp", e, string.Empty,
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.HIGH,
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                                                            RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL_PROCESS);
            }

        }

        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new PopulateBankDpDetails(this.PopulateClientBankDPDetails));
                return;
            }
        }

        private void EODPayout()
        {
        }
        #endregion

    }
}
