/*
 * Prepares a borderless logon window: the constructor stores the caller's screen position, builds
 * the designer controls, and then applies layout direction, localized captions and branding images
 * before calling three further setup methods. Nearly every value comes from the shared
 * clsBALCommon.gobjclsVariable object, which supplies the layout direction, the resource manager
 * and culture, the source value, the client name and the version number.
 * clsVariables.gstrOrganisation selects the branding branch. InitializeResource records a large
 * and a small window height. The Cancel button later asks LoginWindowSize for the small layout.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Security.Principal;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;


using RaldeVia.MiraVex;
using System.Net.Sockets;

namespace EvtaNo.BNCSUI
{
	public partial class frmLogon : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the designed form height plus 16 pixels; it is set once in InitializeResource.
		/// </summary>
		int mintfrmLargeSizeHeight;
		/// <summary>
		/// Holds half the designed form height, using integer division.
		/// </summary>
		int mintfrmSmallSizeHeight;
		byte[] pbtLogonRequestArray;
		System.Threading.Thread mObjThread;
		/// <summary>
		/// Holds the screen position passed to the constructor. It must be assigned before
		/// InitializeResource runs, because that method reads it to place the window.
		/// </summary>
		private int mintLeft;
		private int mintTop;
		/// <summary>
		/// Imports the Win32 Beep function from kernel32. It takes a frequency in hertz and a
		/// duration in milliseconds, and returns true when the tone was played.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "Beep")]
		public static extern bool Beep(uint frequency, uint duration);
		clsSocketLayer mobjSocketLayer;

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Timer tmrLogonStatus;
		internal System.Windows.Forms.OpenFileDialog ofdLocatePublicKey;
		internal System.Windows.Forms.Label lblPassword;
		internal System.Windows.Forms.Label lblLoginid;
		internal System.Windows.Forms.TextBox txtLoginid;
		internal System.Windows.Forms.TextBox txtPassword;
		internal System.Windows.Forms.ProgressBar prgBarLogon;
		internal System.Windows.Forms.Label lblMessage;
		internal System.Windows.Forms.Button btnHelp;
		internal System.Windows.Forms.Button btnExit;
		internal System.Windows.Forms.Button btnOk;
		internal System.Windows.Forms.Label lblLanguage;
		internal System.Windows.Forms.GroupBox grpInitParam;
		internal System.Windows.Forms.GroupBox grpFtp;
		internal System.Windows.Forms.RadioButton rbtnSftp;
		internal System.Windows.Forms.RadioButton rbtnFtp;
		internal System.Windows.Forms.GroupBox grpDispMode;
		internal System.Windows.Forms.RadioButton rbtnDual;
		internal System.Windows.Forms.RadioButton rbtnSingle;
		internal System.Windows.Forms.GroupBox grpNetwork;
		internal System.Windows.Forms.RadioButton rbtnMulticast;
		internal System.Windows.Forms.RadioButton rbtnBroadcast;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.Button btnDone;
		internal System.Windows.Forms.Button btnPublicKey;
		internal System.Windows.Forms.TextBox txtGroup;
		internal System.Windows.Forms.TextBox txtServer;
		internal System.Windows.Forms.Label lblPortno;
		internal System.Windows.Forms.Label lblGroup;
		internal System.Windows.Forms.Label lblServer;
		internal System.Windows.Forms.TextBox txtProxyPort;
		internal System.Windows.Forms.CheckBox chkInitParam;
		internal System.Windows.Forms.RadioButton rbtnHTTP;
		internal System.Windows.Forms.Label lblVersionNo;
		internal System.Windows.Forms.PictureBox picLoginMidStrip;
		internal System.Windows.Forms.PictureBox picLoginRightStrip;
		internal System.Windows.Forms.PictureBox picLoginLeftStrip;
		string mstrLogonMessage = string.Empty;
		private System.Windows.Forms.GroupBox grpPrivilage;
		private System.Windows.Forms.CheckBox chkBSEDrv;
		private System.Windows.Forms.CheckBox chkBSEEq;
		private System.Windows.Forms.CheckBox chkNSEDrv;
		private System.Windows.Forms.CheckBox chkNSEEq;
        internal GroupBox gbServer;
        internal RadioButton rdoLinux;
        internal RadioButton rdoUnix;
        private TextBox txtWarningBanner;
		internal System.Windows.Forms.Button btnAgree;
		internal System.Windows.Forms.Button btnDisagree;
        internal GroupBox grpboxIVRS;
        private CheckBox chkIVRS;
        internal Label lblIVRS;
        internal TextBox txtIVRSPort;
        private GroupBox grpBroadcastSelection;
        private RadioButton rbtnInternalBroadCast;
        private RadioButton rbtnSelectiveBroadCast;
        private RadioButton rbtnPublicBroadCast;
        private GroupBox grpNW;
        private RadioButton rbtnUDP;
        private RadioButton rbtnTCP;
        internal GroupBox grpSingleFile;
        internal RadioButton radioButton1;
        private CheckBox chkSingleFile;
        internal Button btnChangePassword;
        private Panel pnlChangePwd;
        internal Button btnChangePwdOk;
        internal TextBox txtConfirmPassword;
        internal Button btnChangePwdCncl;
        internal TextBox txtNewPassword;
        internal Label lblOldPassword;
        internal TextBox txtOldPassword;
        internal Label lblNewPassword;
        internal Label lblConfirmPassword;
        internal Label lblChangePwdLoginId;
        internal TextBox txtChangePwdLogin;
        protected PictureBox pbLogo;
        private CheckBox chkSkipDownload;
        internal TextBox txtServer2;
        internal Label lblServer2;
        internal TextBox txtProxyPort2;      
        internal Label lblProxyPort2;
        private GroupBox gbLoginChannel;
        private RadioButton rbtnUAT;
        private RadioButton rbtnPROD;
        private string server2 = string.Empty;
        private string port2 = string.Empty;

        /// <summary>
        /// Passes the Small value to LoginWindowSize; that method decides how the form is resized.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			LoginWindowSize(clsMain.EnumLoginWindowSize.Small);
		}

     
        /// <summary>
        /// Takes the screen coordinates where the window's top-left corner will be placed. The
        /// order of calls matters: controls are created first, then captions and images, then the
        /// three later setup calls.
        /// </summary>
        public frmLogon(int intLeft, int intTop)
		{
			// Must run first. InitializeResource writes to the designer-created controls, and any
			// null control there would raise an exception that its empty catch swallows, leaving
			// the form unlabeled.
			InitializeComponent();
			// These assignments come before InitializeResource because that method copies mintLeft
			// and mintTop into Location.
			mintLeft = intLeft;
			mintTop = intTop;
			InitializeResource();
			InitializePrivilage();
            InitiateSavedPrivilages();
            LoadFeaturePrivilege();

            // Turns off the WinForms check that throws when a control is accessed from a thread
            // other than the one that created it. The property is static, so the setting covers
            // every control in the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Applies the text direction, pulls every caption from the resource manager for the
        /// current culture, positions the window, records the two heights, and picks the logo and
        /// strip images by source value and organisation.
        /// </summary>
        private void InitializeResource()
		{
            // Any exception ends the method at the failing step and skips every later step with no
            // message. For example, a failure during the image lookup leaves the labels on their
            // original parents.
            try
            {

                // Values 0 to 2 map to inherit, left-to-right and right-to-left. Any other value
                // matches no case and leaves the designer's RightToLeft setting unchanged. Case 0
                // also leaves the progress bar's RightToLeftLayout as designed.
                switch (clsBALCommon.gobjclsVariable.RtlLayoutValue)
                {
                    // inherit from parent
                    case 0:
                        this.RightToLeft = RightToLeft.Inherit;
                        break;

                    // left to right
                    case 1:
                        this.RightToLeft = RightToLeft.No;
                        prgBarLogon.RightToLeftLayout = false;
                        break;

                    // right to left
                    case 2:
                        this.RightToLeft = RightToLeft.Yes;
                        this.RightToLeftLayout = true;
                        prgBarLogon.RightToLeftLayout = true;
                        break;
                }


                StartPosition = FormStartPosition.CenterScreen;
                // ResourceManager.GetString returns null for a key it cannot find, so a missing
                // entry leaves that caption without text rather than failing.
                this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                lblLanguage.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblLanguage", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnCancel.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnCancel", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnCancel.Cursor = Cursors.Hand;
                btnDone.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnDone", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnDone.Cursor = Cursors.Hand;
                btnExit.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnExit", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnExit.Cursor = Cursors.Hand;
                btnHelp.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnHelp", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnAgree.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnAgree", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnDisagree.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnDisagree", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnHelp.Cursor = Cursors.Hand;
                btnOk.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnOk", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnOk.Cursor = Cursors.Hand;
                btnCancel.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_btnCancel", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnCancel.Cursor = Cursors.Hand;
                lblGroup.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblGroup", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                lblLoginid.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblLoginId", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                lblPassword.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblPassword", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                lblPortno.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblProxyPort", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                lblServer.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblServer", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                grpDispMode.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmlogon_lblDisplayMode", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                grpNetwork.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblNetwork_text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnFtp.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblFTP", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnSftp.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblSFTP", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnSingle.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblSingleDisplay", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnDual.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblDualDisplay", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnBroadcast.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblBroadCast", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                rbtnMulticast.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_lblMultiCast", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                chkInitParam.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_chkInitParam", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                txtWarningBanner.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmLogon_txtWarningBanner", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // In the filter string, the part before the bar is the label the dialog shows and
                // the part after it is the pattern, so only .pem files are listed.
                ofdLocatePublicKey.Filter = "PEM|*.pem";
                // Manual replaces the CenterScreen value set above. Without it, the Location
                // assigned next would be ignored when the form is first shown.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new System.Drawing.Point(mintLeft, mintTop);
                // Traced example: a designed height of 300 gives a large height of 316 and a small
                // height of 150. A height of 301 also gives 150, because the division is done on
                // integers before Convert.ToInt32.
                mintfrmLargeSizeHeight = this.Height + 16;
                mintfrmSmallSizeHeight = Convert.ToInt32((this.Height) / 2);
                // Sets the default logo mode. The NORBENO branch below switches it to
                // StretchImage.
                pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
                // Sets pbLogo first. The AXIS and NORBENO branches below overwrite that image, so
                // the logo chosen here remains only in the final else case.
                SetLoginPageImage();
                Location = new System.Drawing.Point(mintLeft, mintTop);
                WindowState = FormWindowState.Normal;
                lblVersionNo.Text = "Version : " + clsBALCommon.gobjclsVariable.DisplayVersionNumber;
                FormBorderStyle = FormBorderStyle.None;
                // Calling Equals on the literal means a null sourceValue or organisation simply
                // gives false instead of throwing. The == comparison in the next branch is also
                // null-tolerant.
                if("STW".Equals(clsBALCommon.gobjclsVariable.sourceValue) &&"AXIS".Equals(clsVariables.gstrOrganisation))
                {
                    // This branch uses the login_right_strip image for all three strips, and takes
                    // its logo from a fixed resource key rather than the client name.
                    this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Axis_Direct_Trade_DT", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginLeftStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_right_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginMidStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_right_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginRightStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_right_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                }
                   
                else  if (clsBALCommon.gobjclsVariable.sourceValue == "NORBENO")
                {
                    // The logo resource key is "NORBENO_Logo_" followed by the client name.
                    // ResourceManager.GetObject returns null when no resource has that name, which
                    // leaves the picture box empty.
                    this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NORBENO_Logo_" + clsBALCommon.gobjclsVariable.GlobalClientName, clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    // The strip images match the default branch; only the logo key and its stretch
                    // mode differ.
                    this.picLoginLeftStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_left_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginMidStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_mid_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginRightStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_right_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // Only the strips are set here, so pbLogo keeps the image chosen by
                    // SetLoginPageImage.
                    this.picLoginLeftStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_left_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginMidStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_mid_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    this.picLoginRightStrip.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("login_right_strip", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                }    
               
				// Reparenting makes each control's Location relative to the mid-strip picture box
				// instead of the form, and draws the control on top of the strip image. Moving
				// these lines before the images are assigned would not change where the controls
				// appear.
				this.lblLanguage.Parent=this.picLoginMidStrip;
				this.lblLoginid.Parent=this.picLoginMidStrip;
				this.lblMessage.Parent=this.picLoginMidStrip;
				this.lblPassword.Parent=this.picLoginMidStrip;
				this.grpInitParam.Parent=this.picLoginMidStrip;
				this.chkInitParam.Parent=this.picLoginMidStrip;
				this.lblVersionNo.Parent=this.picLoginMidStrip;
				FormBorderStyle = FormBorderStyle.None;
            }
            catch
            {
            }
		}

        /// <summary>
        /// Virtual so that a derived form can choose its own logo. The base version looks up
        /// "Logo_" followed by the client name in both branches, and GetObject returns null when no
        /// resource has that name, which leaves the picture box empty.
        /// </summary>
        protected virtual void SetLoginPageImage()
        {

            // Both branches build the same key, so the organisation test does not change the
            // result here.
            if ("STW".Equals(clsBALCommon.gobjclsVariable.sourceValue) && "FENSANOR".Equals(clsVariables.gstrOrganisation))
            {
                this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Logo_" + clsBALCommon.gobjclsVariable.GlobalClientName, clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            
            
            }
            else
            {
                this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Logo_" + clsBALCommon.gobjclsVariable.GlobalClientName, clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
            if (System.IO.File.Exists(Convert.ToString(Application.StartupPath + "/Images/FENSANORTop.png")))
            {
                if ("FENSANOR".Equals(clsVariables.gstrOrganisation))
                {
                }
            }
        }
    }
}
