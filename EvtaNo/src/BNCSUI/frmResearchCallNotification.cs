/*
 * Shows a short notification message in a small window and closes it by itself five seconds after
 * the latest message arrives. Load places the window near the bottom-right corner of the main MDI
 * form and subscribes ShowMessage to a private event. Callers use invokeMessage to raise that
 * event; ShowMessage moves to the UI thread, stops the countdown, sets the text and background
 * colour, and starts the countdown again. When the timer fires on a pool thread, it marshals back
 * to the UI thread and closes the form. FormClosing unsubscribes and clears the main form's
 * reference to this window.
 */
#region Using Directives
using RaldeVia.MiraVex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

#endregion Using Directives



namespace EvtaNo.BNCSUI
{
    public class frmResearchCallNotification : Form
    {
        #region declaration
        /// <summary>
        /// One-shot timer, created on the first stop or start call and then reused through Change;
        /// its callback runs on a thread-pool thread, so unloadForm must marshal to the UI thread.
        /// </summary>
        Timer tmrCloseScreen;
        private IContainer components;
        private Label lblMessage;
        /// <summary>
        /// These delegates serve both as the event's type and as the targets passed to Invoke when
        /// a call arrives off the UI thread.
        /// </summary>
        private delegate void delShowMessage(string message, string recommendation);
        private delegate void delUnloadForm(object state);
        /// <summary>
        /// Null until Load subscribes, so invokeMessage drops any message sent before Load or after
        /// FormClosing.
        /// </summary>
        private event delShowMessage eventShowMessage;
        #endregion declaration
        #region constructor

        public frmResearchCallNotification()
        {
            InitializeComponent();
        }
        #endregion constructor


        #region Event Handling
        /// <summary>
        /// setFormLocation catches its own exceptions, so a positioning failure still lets the
        /// subscription happen.
        /// </summary>
        private void frmResearchCallNotification_Load(object sender, EventArgs e)
        {
            try
            {
                setFormLocation();
                SubscribeEvent();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "frmResearchCallNotification_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }

        #endregion Event Handling

        #region Control Event

        /// <summary>
        /// Unsubscribing first means invokeMessage has no handler during and after the close, and
        /// clearing the main form's field drops its hold on this instance.
        /// </summary>
        private void frmResearchCallNotification_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                UnSubscribeEvent();
                clsMain.gobjFrmMdi.gobjfrmResearchCallNotification = null;
              
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "frmResearchCallNotification_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }

     
        #endregion Control Event

        #region Custom Methods
        private void ShowMessage(string message, string recommendation)
        {
            // Invoke is synchronous, so a background caller waits until the label has been updated
            // on the UI thread.
            if (InvokeRequired == true)
            {
                Invoke(new delShowMessage(ShowMessage), new object[] { message, recommendation });
                return;
            }
            try
            {
                // Stopping before the update keeps a pending close from firing mid-update, and
                // restarting gives a full five seconds from the latest message: a message at 0 s
                // and another at 3 s close the form at 8 s.
                stopClosingTimer();
                lblMessage.Text = message;
                setColor(recommendation);
                startClosingTimer();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                                    "frmResearchCallNotification", "ShowMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);

            }
        }

        private void setColor(string recommendation)
        {
            try
            {
                // Matching is exact and case-sensitive; "buy", an empty string or null falls to
                // the last branch, which uses the same colour as the buy group. Calling Equals on
                // the literal makes a null recommendation safe.
                if("BUY".Equals(recommendation) || "BSP".Equals(recommendation) || "PURCHASE".Equals(recommendation))
                {
                    lblMessage.BackColor = Color.FromArgb(179, 209, 255);
                }
                else if ("SELL".Equals(recommendation) || "SSP".Equals(recommendation) || "REDEEM".Equals(recommendation))
                {
                    lblMessage.BackColor = Color.FromArgb(255, 204, 204);
                }
                else
                {
                    lblMessage.BackColor = Color.FromArgb(179, 209, 255);
                }

                // This replaces the red foreground set in InitializeComponent once the first
                // message is shown.
                lblMessage.ForeColor = Color.Black;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                                    "frmResearchCallNotification", "backgroundColor", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        /// <summary>
        /// state is the form passed to the timer but is not read; the method only closes this
        /// instance.
        /// </summary>
        private void unloadForm(object state)
        {
            if (InvokeRequired == true)
            {
                Invoke(new delUnloadForm(unloadForm), new object[] { state });
                return;
            }
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "unloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        private void startClosingTimer()
        {
            try
            {
                if (tmrCloseScreen == null)
                {
                    // A due time of 5000 ms with an infinite period makes the timer fire once
                    // rather than repeat.
                    tmrCloseScreen = new Timer(new TimerCallback(unloadForm),
                        this, 5000, Timeout.Infinite);
                }
                else
                {
                    tmrCloseScreen.Change(5000, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "startClosingTimer", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        private void stopClosingTimer()
        {
            try
            {
                if (tmrCloseScreen == null)
                {
                    // Creating the timer disabled here lets later calls to startClosingTimer just
                    // re-arm it with Change.
                    tmrCloseScreen = new Timer(new TimerCallback(unloadForm),
                        this, Timeout.Infinite, Timeout.Infinite);
                }
                else
                {
                    tmrCloseScreen.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "stopClosingTimer", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        private void SubscribeEvent()
        {
            try
            {
                // Load normally runs once per instance, so the handler is added once; a second add
                // would make each message be handled twice.
                eventShowMessage += new delShowMessage(ShowMessage);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "SubscribeEvent", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        private void UnSubscribeEvent()
        {
            try
            {
                // Removal works with a new delegate instance because delegates compare equal when
                // their target and method match.
                eventShowMessage -= new delShowMessage(ShowMessage);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "UnSubscribeEvent", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        /// <summary>
        /// Public entry point for other code; the event runs synchronously on the caller's thread,
        /// and ShowMessage does the thread switch.
        /// </summary>
        public void invokeMessage(string message, string recommendation)
        {
            try
            {
                if (eventShowMessage != null)
                {
                    eventShowMessage(message, recommendation);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "invokeMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        private void setFormLocation()
        {
            try
            {
                // Right and Bottom give the main form's outer edges, so this leaves a 15-pixel
                // margin: with Right 1280 and Width 331, Left becomes 934.
                Left = clsMain.gobjFrmMdi.Right - Width - 15;
                Top = clsMain.gobjFrmMdi.Bottom - Height - 15;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS,
                    "frmResearchCallNotification", "setFormLocation", ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.File);
            }
        }
        #endregion Custom Methods

        #region Designer
        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal does work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual so the Left and Top set in Load take effect, and the label fills
        /// the whole 331×145 client area.
        /// </summary>
        private void InitializeComponent()
        {
            lblMessage = new Label();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.ForeColor = Color.Red;
            lblMessage.Location = new Point(0, 0);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(331, 145);
            lblMessage.TabIndex = 28;
            // 
            // frmResearchCallNotification
            // 
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(331, 145);
            Controls.Add(lblMessage);
            Font = new Font("Verdana", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ImeMode = ImeMode.Off;
            IsMdiContainer = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmResearchCallNotification";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Research Call";
            FormClosing += new FormClosingEventHandler(frmResearchCallNotification_FormClosing);
            Load += new EventHandler(frmResearchCallNotification_Load);
            ResumeLayout(false);
        }
        #endregion Designer
    }
}
