/*
 * Shows the details of one security from a market-watch snapshot. ShowResults stores a few
 * snapshot fields, fills a fixed-width request structure, serializes it and sends it through the
 * MDI form. The reply arrives later through the socket layer's event, which Load subscribes to.
 * The handler moves the reply onto the UI thread, decodes it and writes its fields into the
 * labels, together with the net change saved by ShowResults. Pressing Escape removes the handler,
 * closes the form and clears the MDI form's reference to it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo.BNCSUI;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmSecInfo : Form
    {
        /// <summary>
        /// Only the second constructor sets this. Load subscribes through it, so the form must be
        /// built with a socket layer before it is shown.
        /// </summary>
        clsSocketLayer mobjSocketLayer = null;
        string exchId;
        string security;
        string mktType;
        string inst;
        /// <summary>
        /// Set by ShowResults and read only when a response arrives, so it holds the net change of
        /// the most recently requested snapshot.
        /// </summary>
        string netChange;
        /// <summary>
        /// These receive the out values of SetFormPosition before they are copied to Left and Top.
        /// </summary>
        private int _top;
        private int _left;
        public frmSecInfo()
        {
            InitializeComponent();
        }
        public frmSecInfo(clsSocketLayer mobjSocketLayer)
        {
            this.mobjSocketLayer = mobjSocketLayer;
            InitializeComponent();
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its child labels together off-screen,
        /// so rewriting many labels at once does not flicker. The UnmanagedCode demand throws
        /// SecurityException if the caller lacks that permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission secPermission1 = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                secPermission1.Demand();
                CreateParams cp;
                cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void frmSecInfo_Load(object sender, EventArgs e)
        {
            Form frm = this;
            // GetFormSettings takes the form by ref, and `this` cannot be passed by ref, so a
            // local copy of the reference is passed instead.
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.SingleForm);
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Middle);
            // The handler stays attached until UnSubscribeEvents is called. Closing with Escape
            // calls it.
            SubscribeEvents();
        }
        public void SubscribeEvents()
        {
            // Each call adds another handler, so calling this twice makes every response get
            // processed twice.
            mobjSocketLayer.TC_INT_EQU_SEC_INFO_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_SEC_INFO_RESP_Received);
        }
        public void UnSubscribeEvents()
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // one added by SubscribeEvents.
            mobjSocketLayer.TC_INT_EQU_SEC_INFO_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_SEC_INFO_RESP_Received);
        }
        public void SetPositionSecInfo()
        {
            // Computes a centred position from this form's size and the MDI form's size.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height,
                                    clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Middle,
                                    out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }
        public void ShowResults(MarketWatchSnapShot mktSnapShot)
        {
            INT_SECINFO_REQ sendBuffer = new INT_SECINFO_REQ();
            try
            {
                exchId = mktSnapShot.ExchID;
                security = mktSnapShot.SecurityName;
                mktType = mktSnapShot.MktType;
                inst = mktSnapShot.InstrumentType;
                netChange = mktSnapShot.NetChange.ToString();
                // Fills the header first and the body after; MsgLength below depends on the
                // struct's layout, not on these values.
                sendBuffer.ReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_SEC_INFO_REQ);
                // Equity goes to segment "E" unless the derivatives flag is set and the NSE flag
                // is not. For example, gblnNSEDrv true and gblnNSE false gives "D". Every other
                // instrument type gives "D".
                if (inst == "EQUITY")
                {
                    if (clsVariables.gblnNSEDrv && !clsVariables.gblnNSE)
                    {
                        // PadRight(1) on a one-character string changes nothing, so the segment is
                        // always a one-element char array.
                        sendBuffer.ReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else
                    {
                        sendBuffer.ReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                }
                else
                {
                    sendBuffer.ReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                sendBuffer.ReqHeader.SeqNo = 1100;
                // The length is the marshalled size of the whole request struct, so it matches the
                // byte count that RawSerialize produces.
                sendBuffer.ReqHeader.MsgLength = (short)Marshal.SizeOf(sendBuffer);
                sendBuffer.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                sendBuffer.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Pads to the field widths the request uses: 24 for the exchange, 5 for market
                // type and 30 for the security.
                sendBuffer.ReqHeader.ExcgId = exchId.PadRight(24).ToCharArray();
                sendBuffer.MktType = mktType.PadRight(5).ToCharArray();
                sendBuffer.SecurityId = security.PadRight(30).ToCharArray();
                sendBuffer.exchid = exchId.PadRight(24).ToCharArray();
                // Runs after every field is set and before serializing. The response handler calls
                // Twiddle right after decoding, so both directions pass through it at the matching
                // point.
                sendBuffer.Twiddle();
                byte[] bySendBytes = clsBALCommon.RawSerialize(sendBuffer);
                clsMain.gobjFrmMdi.SendDataToOrs(bySendBytes);
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and no request is sent if the failure comes before
                // SendDataToOrs.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Functions, "frmSecInfo-ShowResults", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Snapshot);
            }
        }

        public delegate void ORSResp(byte[] data);
        /// <summary>
        /// Invoke runs this same method again on the UI thread and blocks the calling thread until
        /// it finishes, so every label update happens on the thread that owns the controls.
        /// </summary>
        void mobjSocketLayer_TC_INT_EQU_SEC_INFO_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_EQU_SEC_INFO_RESP_Received), new Object[] { data });
            }
            else
            {
                string result;
                INT_SECINFO_RESP receiveData = new INT_SECINFO_RESP();
                receiveData = (INT_SECINFO_RESP)clsBALCommon.ConvertByteTOStructure(data, receiveData.GetType());
                receiveData.Twiddle();
                // Only three error ids are handled. Any other value leaves the labels as they
                // were.
                if (receiveData.IntRespHdr.ErrorId == (int)clsConstantsEnums.FOStruct_ErrDesc.NoDataFound)
                {
                    lblErrorMsg.Text = "No Data Found";
                    lblErrorMsg.ForeColor = Color.Black;
                }
                else if (receiveData.IntRespHdr.ErrorId == (int)clsConstantsEnums.FOStruct_ErrDesc.DatabaseError)
                {
                    // A database error shows a message box and leaves the labels unchanged.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Some problem with the oracle database. Contact the system administrator", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (receiveData.IntRespHdr.ErrorId == (int)clsConstantsEnums.FOStruct_ErrDesc.Succesful)
                {
                    lblWeekHighValue.Text = receiveData.fiftyTwoHigh.ToString();
                    lblWeekLowValue.Text = receiveData.FiftyTwoLow.ToString();
                    lblOpeningValue.Text = receiveData.OpeningPrice.ToString();
                    lblClosingValue.Text = receiveData.ClosingPrice.ToString();
                    lblSecName.Text = clsBALCommon.gobjclsFunction.getString(receiveData.SecurityId);
                    lblTickValue.Text = receiveData.TickSize.ToString();
                    // Net change comes from the snapshot captured in ShowResults, not from the
                    // response. An empty, null or "0" value shows "---", as a new window does.
                    if (netChange != "" && netChange != null && netChange != "0")
                    {
                        lblNetChangeValue.Text = netChange;
                    }
                    else
                    {
                        lblNetChangeValue.Text = "---";
                    }
                    // When the exchange is NSE, the remarks pair is shown in place of the group
                    // pair, since both occupy the same row. Any other exchange shows the group
                    // instead.
                    if (clsBALCommon.gobjclsFunction.getString(receiveData.IntRespHdr.ExcgId) == "NSE")
                    {
                        lblRemarks.Visible = true;
                        lblRemarkValue.Visible = true;
                        lblGroup.Visible = false; lblGroupValue.Visible = false;
                        lblRemarkValue.Text = clsBALCommon.gobjclsFunction.getString(receiveData.Remarks);
                    }
                    else
                    {
                        lblRemarks.Visible = false;
                        lblRemarkValue.Visible = false;
                        lblGroup.Visible = true; lblGroupValue.Visible = true;
                        lblGroupValue.Text = clsBALCommon.gobjclsFunction.getString(receiveData.BseGroup);
                    }
                    lblDPRValue.Text = clsBALCommon.gobjclsFunction.getString(receiveData.CreditRating);
                    // The single `result` variable is reused for each date, which works because
                    // each call overwrites it before it is read.
                    lblBCValue.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.BkClozStartDate), out result) ? result : "---";
                    lblTo2Value.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.BkClozEndDate), out result) ? result : "---";
                    lblNDValue.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.NoDelvStartDate), out result) ? result : "---";
                    lblTo1Value.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.NoDelvEndDate), out result) ? result : "---";
                    lblEXValue.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.ExpulsionDate), out result) ? result : "---";
                    lblRDValue.Text = CheckDate(clsBALCommon.gobjclsFunction.getString(receiveData.RecordDate), out result) ? result : "---";
                }
            }
        }
        /// <summary>
        /// The result of TryParse is ignored. A text that fails to parse is caught only by the "01
        /// Jan 0001" check below.
        /// </summary>
        public bool CheckDate(String date, out string formattedDate)
        {
            DateTime time;
            DateTime.TryParse(date, out time);
            formattedDate = time.ToString("dd MMM yyyy");
            // A failed parse leaves the default DateTime, which formats as "01 Jan 0001". That
            // value and "01 Jan 1980" both return false, so the caller shows "---" as the label's
            // text. The comparison assumes the current culture abbreviates January as "Jan".
            return (!(formattedDate.Equals("01 Jan 1980")) && (!(formattedDate.Equals("01 Jan 0001"))))
                       ? true : false;
        }

        /// <summary>
        /// The handler is removed before Close, so later responses no longer reach this closed
        /// form. The MDI reference is cleared last so the next request creates a new window.
        /// </summary>
        private void frmSecInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UnSubscribeEvents();
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmSecInfo = null;
            }
        }
    }
}
