namespace EvtaNo.BNCSUI
{
    partial class frmLogon
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrLogonStatus = new System.Windows.Forms.Timer(this.components);
            this.ofdLocatePublicKey = new System.Windows.Forms.OpenFileDialog();
            this.lblPassword = new System.Windows.Forms.Label() { Name = "lblPassword", Text = "Password", Bounds = new System.Drawing.Rectangle(100, 156, 100, 20), TabIndex = 10 };
            this.lblLoginid = new System.Windows.Forms.Label() { Name = "lblLoginid", Text = "Login Id", Bounds = new System.Drawing.Rectangle(100, 128, 100, 20), TabIndex = 8 };
            this.txtLoginid = new System.Windows.Forms.TextBox() { Name = "txtLoginid", Bounds = new System.Drawing.Rectangle(210, 126, 220, 21), TabIndex = 7 };
            this.txtPassword = new System.Windows.Forms.TextBox() { Name = "txtPassword", Bounds = new System.Drawing.Rectangle(210, 154, 220, 21), PasswordChar = '*', TabIndex = 9 };
            this.prgBarLogon = new System.Windows.Forms.ProgressBar() { Name = "prgBarLogon", Bounds = new System.Drawing.Rectangle(12, 334, 536, 14), TabIndex = 19 };
            this.lblMessage = new System.Windows.Forms.Label() { Name = "lblMessage", Text = "", Bounds = new System.Drawing.Rectangle(12, 312, 536, 18), TabIndex = 18 };
            this.btnHelp = new System.Windows.Forms.Button() { Name = "btnHelp", Text = "Help", Bounds = new System.Drawing.Rectangle(272, 184, 80, 25), TabIndex = 13 };
            this.btnExit = new System.Windows.Forms.Button() { Name = "btnExit", Text = "Exit", Bounds = new System.Drawing.Rectangle(186, 184, 80, 25), TabIndex = 12 };
            this.btnOk = new System.Windows.Forms.Button() { Name = "btnOk", Text = "OK", Bounds = new System.Drawing.Rectangle(100, 184, 80, 25), TabIndex = 11 };
            this.lblLanguage = new System.Windows.Forms.Label() { Name = "lblLanguage", Text = "Language", Bounds = new System.Drawing.Rectangle(12, 100, 260, 18), TabIndex = 4 };
            this.grpInitParam = new System.Windows.Forms.GroupBox() { Name = "grpInitParam", Text = "Init Param", Bounds = new System.Drawing.Rectangle(12, 382, 536, 358), TabIndex = 22 };
            this.grpFtp = new System.Windows.Forms.GroupBox() { Name = "grpFtp", Text = "Ftp", Bounds = new System.Drawing.Rectangle(8, 154, 170, 46), TabIndex = 13 };
            this.rbtnSftp = new System.Windows.Forms.RadioButton() { Name = "rbtnSftp", Text = "Sftp", Bounds = new System.Drawing.Rectangle(62, 18, 50, 20), TabIndex = 1 };
            this.rbtnFtp = new System.Windows.Forms.RadioButton() { Name = "rbtnFtp", Text = "Ftp", Bounds = new System.Drawing.Rectangle(8, 18, 50, 20), TabIndex = 0 };
            this.grpDispMode = new System.Windows.Forms.GroupBox() { Name = "grpDispMode", Text = "Disp Mode", Bounds = new System.Drawing.Rectangle(184, 154, 170, 46), TabIndex = 14 };
            this.rbtnDual = new System.Windows.Forms.RadioButton() { Name = "rbtnDual", Text = "Dual", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.rbtnSingle = new System.Windows.Forms.RadioButton() { Name = "rbtnSingle", Text = "Single", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.grpNetwork = new System.Windows.Forms.GroupBox() { Name = "grpNetwork", Text = "Network", Bounds = new System.Drawing.Rectangle(360, 154, 168, 46), TabIndex = 15 };
            this.rbtnMulticast = new System.Windows.Forms.RadioButton() { Name = "rbtnMulticast", Text = "Multicast", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.rbtnBroadcast = new System.Windows.Forms.RadioButton() { Name = "rbtnBroadcast", Text = "Broadcast", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(458, 354, 90, 25), TabIndex = 20 };
            this.btnDone = new System.Windows.Forms.Button() { Name = "btnDone", Text = "Done", Bounds = new System.Drawing.Rectangle(438, 314, 90, 25), TabIndex = 22 };
            this.btnPublicKey = new System.Windows.Forms.Button() { Name = "btnPublicKey", Text = "Public Key", Bounds = new System.Drawing.Rectangle(280, 20, 110, 25), TabIndex = 0 };
            this.txtGroup = new System.Windows.Forms.TextBox() { Name = "txtGroup", Bounds = new System.Drawing.Rectangle(122, 126, 150, 21), TabIndex = 11 };
            this.txtServer = new System.Windows.Forms.TextBox() { Name = "txtServer", Bounds = new System.Drawing.Rectangle(122, 22, 150, 21), TabIndex = 1 };
            this.lblPortno = new System.Windows.Forms.Label() { Name = "lblPortno", Text = "Port No", Bounds = new System.Drawing.Rectangle(8, 50, 110, 20), TabIndex = 5 };
            this.lblGroup = new System.Windows.Forms.Label() { Name = "lblGroup", Text = "Group", Bounds = new System.Drawing.Rectangle(8, 128, 110, 20), TabIndex = 12 };
            this.lblServer = new System.Windows.Forms.Label() { Name = "lblServer", Text = "Server", Bounds = new System.Drawing.Rectangle(8, 24, 110, 20), TabIndex = 3 };
            this.txtProxyPort = new System.Windows.Forms.TextBox() { Name = "txtProxyPort", Bounds = new System.Drawing.Rectangle(122, 48, 80, 21), TabIndex = 4 };
            this.chkInitParam = new System.Windows.Forms.CheckBox() { Name = "chkInitParam", Text = "Init Param", Bounds = new System.Drawing.Rectangle(12, 356, 250, 20), TabIndex = 21 };
            this.rbtnHTTP = new System.Windows.Forms.RadioButton() { Name = "rbtnHTTP", Text = "HTTP", Bounds = new System.Drawing.Rectangle(116, 18, 50, 20), TabIndex = 2 };
            this.lblVersionNo = new System.Windows.Forms.Label() { Name = "lblVersionNo", Text = "Version No", Bounds = new System.Drawing.Rectangle(288, 100, 260, 18), TabIndex = 5 };
            this.picLoginMidStrip = new System.Windows.Forms.PictureBox() { Name = "picLoginMidStrip", Bounds = new System.Drawing.Rectangle(0, 0, 560, 750), TabIndex = 1 };
            this.picLoginRightStrip = new System.Windows.Forms.PictureBox() { Name = "picLoginRightStrip", Bounds = new System.Drawing.Rectangle(554, 96, 6, 654), TabIndex = 3 };
            this.picLoginLeftStrip = new System.Windows.Forms.PictureBox() { Name = "picLoginLeftStrip", Bounds = new System.Drawing.Rectangle(0, 96, 6, 654), TabIndex = 2 };
            this.grpPrivilage = new System.Windows.Forms.GroupBox() { Name = "grpPrivilage", Text = "Privilage", Bounds = new System.Drawing.Rectangle(280, 52, 248, 70), TabIndex = 6 };
            this.chkBSEDrv = new System.Windows.Forms.CheckBox() { Name = "chkBSEDrv", Text = "BSE Drv", Bounds = new System.Drawing.Rectangle(124, 42, 110, 20), TabIndex = 3 };
            this.chkBSEEq = new System.Windows.Forms.CheckBox() { Name = "chkBSEEq", Text = "BSE Eq", Bounds = new System.Drawing.Rectangle(8, 42, 110, 20), TabIndex = 2 };
            this.chkNSEDrv = new System.Windows.Forms.CheckBox() { Name = "chkNSEDrv", Text = "NSE Drv", Bounds = new System.Drawing.Rectangle(124, 18, 110, 20), TabIndex = 1 };
            this.chkNSEEq = new System.Windows.Forms.CheckBox() { Name = "chkNSEEq", Text = "NSE Eq", Bounds = new System.Drawing.Rectangle(8, 18, 110, 20), TabIndex = 0 };
            this.gbServer = new System.Windows.Forms.GroupBox() { Name = "gbServer", Text = "Server", Bounds = new System.Drawing.Rectangle(8, 204, 170, 46), TabIndex = 16 };
            this.rdoLinux = new System.Windows.Forms.RadioButton() { Name = "rdoLinux", Text = "Linux", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.rdoUnix = new System.Windows.Forms.RadioButton() { Name = "rdoUnix", Text = "Unix", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.txtWarningBanner = new System.Windows.Forms.TextBox() { Name = "txtWarningBanner", Bounds = new System.Drawing.Rectangle(12, 216, 536, 60), TabIndex = 15, Multiline = true, ScrollBars = System.Windows.Forms.ScrollBars.Vertical };
            this.btnAgree = new System.Windows.Forms.Button() { Name = "btnAgree", Text = "Agree", Bounds = new System.Drawing.Rectangle(184, 282, 90, 25), TabIndex = 16 };
            this.btnDisagree = new System.Windows.Forms.Button() { Name = "btnDisagree", Text = "Disagree", Bounds = new System.Drawing.Rectangle(280, 282, 90, 25), TabIndex = 17 };
            this.grpboxIVRS = new System.Windows.Forms.GroupBox() { Name = "grpboxIVRS", Text = "IVRS", Bounds = new System.Drawing.Rectangle(8, 304, 346, 46), TabIndex = 21 };
            this.chkIVRS = new System.Windows.Forms.CheckBox() { Name = "chkIVRS", Text = "IVRS", Bounds = new System.Drawing.Rectangle(8, 18, 70, 20), TabIndex = 0 };
            this.lblIVRS = new System.Windows.Forms.Label() { Name = "lblIVRS", Text = "Port", Bounds = new System.Drawing.Rectangle(90, 20, 60, 20), TabIndex = 2 };
            this.txtIVRSPort = new System.Windows.Forms.TextBox() { Name = "txtIVRSPort", Bounds = new System.Drawing.Rectangle(150, 18, 100, 21), TabIndex = 1 };
            this.grpBroadcastSelection = new System.Windows.Forms.GroupBox() { Name = "grpBroadcastSelection", Text = "Broadcast Selection", Bounds = new System.Drawing.Rectangle(8, 254, 346, 46), TabIndex = 19 };
            this.rbtnInternalBroadCast = new System.Windows.Forms.RadioButton() { Name = "rbtnInternalBroadCast", Text = "Internal", Bounds = new System.Drawing.Rectangle(232, 18, 108, 20), TabIndex = 2 };
            this.rbtnSelectiveBroadCast = new System.Windows.Forms.RadioButton() { Name = "rbtnSelectiveBroadCast", Text = "Selective", Bounds = new System.Drawing.Rectangle(120, 18, 108, 20), TabIndex = 1 };
            this.rbtnPublicBroadCast = new System.Windows.Forms.RadioButton() { Name = "rbtnPublicBroadCast", Text = "Public", Bounds = new System.Drawing.Rectangle(8, 18, 108, 20), TabIndex = 0 };
            this.grpNW = new System.Windows.Forms.GroupBox() { Name = "grpNW", Text = "NW", Bounds = new System.Drawing.Rectangle(184, 204, 170, 46), TabIndex = 17 };
            this.rbtnUDP = new System.Windows.Forms.RadioButton() { Name = "rbtnUDP", Text = "UDP", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.rbtnTCP = new System.Windows.Forms.RadioButton() { Name = "rbtnTCP", Text = "TCP", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.grpSingleFile = new System.Windows.Forms.GroupBox() { Name = "grpSingleFile", Text = "Single File", Bounds = new System.Drawing.Rectangle(360, 254, 168, 46), TabIndex = 20 };
            this.radioButton1 = new System.Windows.Forms.RadioButton() { Name = "radioButton1", Text = "radioButton1", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.chkSingleFile = new System.Windows.Forms.CheckBox() { Name = "chkSingleFile", Text = "Single File", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.btnChangePassword = new System.Windows.Forms.Button() { Name = "btnChangePassword", Text = "Change Password", Bounds = new System.Drawing.Rectangle(358, 184, 130, 25), TabIndex = 14 };
            this.pnlChangePwd = new System.Windows.Forms.Panel() { Name = "pnlChangePwd", Bounds = new System.Drawing.Rectangle(12, 122, 536, 150), TabIndex = 6 };
            this.btnChangePwdOk = new System.Windows.Forms.Button() { Name = "btnChangePwdOk", Text = "OK", Bounds = new System.Drawing.Rectangle(214, 114, 90, 25), TabIndex = 8 };
            this.txtConfirmPassword = new System.Windows.Forms.TextBox() { Name = "txtConfirmPassword", Bounds = new System.Drawing.Rectangle(214, 84, 200, 21), PasswordChar = '*', TabIndex = 6 };
            this.btnChangePwdCncl = new System.Windows.Forms.Button() { Name = "btnChangePwdCncl", Text = "Cancel", Bounds = new System.Drawing.Rectangle(310, 114, 90, 25), TabIndex = 9 };
            this.txtNewPassword = new System.Windows.Forms.TextBox() { Name = "txtNewPassword", Bounds = new System.Drawing.Rectangle(214, 58, 200, 21), PasswordChar = '*', TabIndex = 4 };
            this.lblOldPassword = new System.Windows.Forms.Label() { Name = "lblOldPassword", Text = "Old Password", Bounds = new System.Drawing.Rectangle(90, 34, 120, 20), TabIndex = 3 };
            this.txtOldPassword = new System.Windows.Forms.TextBox() { Name = "txtOldPassword", Bounds = new System.Drawing.Rectangle(214, 32, 200, 21), PasswordChar = '*', TabIndex = 2 };
            this.lblNewPassword = new System.Windows.Forms.Label() { Name = "lblNewPassword", Text = "New Password", Bounds = new System.Drawing.Rectangle(90, 60, 120, 20), TabIndex = 5 };
            this.lblConfirmPassword = new System.Windows.Forms.Label() { Name = "lblConfirmPassword", Text = "Confirm Password", Bounds = new System.Drawing.Rectangle(90, 86, 120, 20), TabIndex = 7 };
            this.lblChangePwdLoginId = new System.Windows.Forms.Label() { Name = "lblChangePwdLoginId", Text = "Login Id", Bounds = new System.Drawing.Rectangle(90, 8, 120, 20), TabIndex = 1 };
            this.txtChangePwdLogin = new System.Windows.Forms.TextBox() { Name = "txtChangePwdLogin", Bounds = new System.Drawing.Rectangle(214, 6, 200, 21), TabIndex = 0 };
            this.pbLogo = new System.Windows.Forms.PictureBox() { Name = "pbLogo", Bounds = new System.Drawing.Rectangle(0, 0, 560, 96), TabIndex = 0 };
            this.chkSkipDownload = new System.Windows.Forms.CheckBox() { Name = "chkSkipDownload", Text = "Skip Download", Bounds = new System.Drawing.Rectangle(400, 22, 130, 20), TabIndex = 2 };
            this.txtServer2 = new System.Windows.Forms.TextBox() { Name = "txtServer2", Bounds = new System.Drawing.Rectangle(122, 74, 150, 21), TabIndex = 7 };
            this.lblServer2 = new System.Windows.Forms.Label() { Name = "lblServer2", Text = "Server 2", Bounds = new System.Drawing.Rectangle(8, 76, 110, 20), TabIndex = 8 };
            this.txtProxyPort2 = new System.Windows.Forms.TextBox() { Name = "txtProxyPort2", Bounds = new System.Drawing.Rectangle(122, 100, 80, 21), TabIndex = 9 };
            this.lblProxyPort2 = new System.Windows.Forms.Label() { Name = "lblProxyPort2", Text = "Port No 2", Bounds = new System.Drawing.Rectangle(8, 102, 110, 20), TabIndex = 10 };
            this.gbLoginChannel = new System.Windows.Forms.GroupBox() { Name = "gbLoginChannel", Text = "Login Channel", Bounds = new System.Drawing.Rectangle(360, 204, 168, 46), TabIndex = 18 };
            this.rbtnUAT = new System.Windows.Forms.RadioButton() { Name = "rbtnUAT", Text = "UAT", Bounds = new System.Drawing.Rectangle(88, 18, 76, 20), TabIndex = 1 };
            this.rbtnPROD = new System.Windows.Forms.RadioButton() { Name = "rbtnPROD", Text = "PROD", Bounds = new System.Drawing.Rectangle(8, 18, 76, 20), TabIndex = 0 };
            this.SuspendLayout();
            this.pnlChangePwd.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnChangePwdOk, this.txtConfirmPassword, this.btnChangePwdCncl, this.txtNewPassword, this.lblOldPassword, this.txtOldPassword,
                this.lblNewPassword, this.lblConfirmPassword, this.lblChangePwdLoginId, this.txtChangePwdLogin });
            this.grpFtp.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnSftp, this.rbtnFtp, this.rbtnHTTP });
            this.grpDispMode.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnDual, this.rbtnSingle });
            this.grpNetwork.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnMulticast, this.rbtnBroadcast });
            this.grpPrivilage.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkBSEDrv, this.chkBSEEq, this.chkNSEDrv, this.chkNSEEq });
            this.gbServer.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rdoLinux, this.rdoUnix });
            this.grpboxIVRS.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkIVRS, this.lblIVRS, this.txtIVRSPort });
            this.grpBroadcastSelection.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnInternalBroadCast, this.rbtnSelectiveBroadCast, this.rbtnPublicBroadCast });
            this.grpNW.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnUDP, this.rbtnTCP });
            this.grpSingleFile.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.radioButton1, this.chkSingleFile });
            this.gbLoginChannel.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnUAT, this.rbtnPROD });
            this.grpInitParam.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.grpFtp, this.grpDispMode, this.grpNetwork, this.btnDone, this.btnPublicKey, this.txtGroup, this.txtServer, this.lblPortno,
                this.lblGroup, this.lblServer, this.txtProxyPort, this.grpPrivilage, this.gbServer, this.grpboxIVRS, this.grpBroadcastSelection,
                this.grpNW, this.grpSingleFile, this.chkSkipDownload, this.txtServer2, this.lblServer2, this.txtProxyPort2, this.lblProxyPort2,
                this.gbLoginChannel });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.pnlChangePwd, this.lblLanguage, this.lblVersionNo, this.lblLoginid, this.txtLoginid, this.lblPassword, this.txtPassword,
                this.btnOk, this.btnExit, this.btnHelp, this.btnChangePassword, this.txtWarningBanner, this.btnAgree, this.btnDisagree,
                this.lblMessage, this.prgBarLogon, this.chkInitParam, this.btnCancel, this.grpInitParam, this.picLoginLeftStrip,
                this.picLoginRightStrip, this.pbLogo, this.picLoginMidStrip });
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            this.btnPublicKey.Click += new System.EventHandler(this.btnPublicKey_Click);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ofdLocatePublicKey.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdLocatePublicKey_FileOk);
            this.Activated += new System.EventHandler(this.frmLogon_Activated);
            this.Load += new System.EventHandler(this.frmLogon_Load);
            this.txtLoginid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginid_KeyPress);
            this.txtLoginid.TextChanged += new System.EventHandler(this.txtLoginid_TextChanged);
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            this.btnChangePwdOk.Click += new System.EventHandler(this.btnChangePwdOk_Click);
            this.btnChangePwdCncl.Click += new System.EventHandler(this.btnChangePwdCncl_Click);
            this.txtConfirmPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmPassword_KeyPress);
            this.txtOldPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOldPassword_KeyPress);
            this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
            this.picLoginMidStrip.Click += new System.EventHandler(this.picLoginMidStrip_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLogon_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmLogon_MouseMove);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            this.btnDisagree.Click += new System.EventHandler(this.btnDisagree_Click);
            this.txtIVRSPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIVRSPort_KeyPress);
            this.chkIVRS.CheckedChanged += new System.EventHandler(this.chkIVRS_CheckedChanged);
            this.rbtnPublicBroadCast.CheckedChanged += new System.EventHandler(this.rbtnPublicBroadCast_CheckedChanged);
            this.rbtnSelectiveBroadCast.CheckedChanged += new System.EventHandler(this.rbtnSelectiveBroadCast_CheckedChanged);
            this.rbtnInternalBroadCast.CheckedChanged += new System.EventHandler(this.rbtnInternalBroadCast_CheckedChanged);
            this.rdoLinux.CheckedChanged += new System.EventHandler(this.rdoLinux_CheckedChanged);
            this.rdoUnix.CheckedChanged += new System.EventHandler(this.rdoUnix_CheckedChanged);
            this.chkSingleFile.CheckedChanged += new System.EventHandler(this.chkSingleFile_CheckedChanged);
            this.tmrLogonStatus.Tick += new System.EventHandler(this.tmrLogonStatus_Tick);
            this.chkInitParam.CheckedChanged += new System.EventHandler(this.chkInitParam_CheckedChanged);
            this.rbtnBroadcast.CheckedChanged += new System.EventHandler(this.rbtnBroadcast_CheckedChanged);
            this.rbtnMulticast.CheckedChanged += new System.EventHandler(this.rbtnMulticast_CheckedChanged);
            this.rbtnPROD.CheckedChanged += new System.EventHandler(this.rbtnPROD_CheckedChanged);
            this.rbtnUAT.CheckedChanged += new System.EventHandler(this.rbtnUAT_CheckedChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_Down);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(560, 750);
            this.Name = "frmLogon";
            this.ResumeLayout(false);
        }
    }
}
