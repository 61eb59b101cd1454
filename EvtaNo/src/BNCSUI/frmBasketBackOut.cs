/*
 * Shows a tree of baskets, their clients and their orders. For a chosen order it fills a grid with
 * the basket's equity and derivative legs, showing traded, pending and already backed-out
 * quantities, and it backs the basket out by cancelling pending orders and sending opposite-side
 * orders. The selection is kept in the label texts: each label holds a resource prefix plus the
 * chosen value, and btnBackOut_Click and BackOut strip the prefix to read the value back. BackOut
 * walks the grid rows one at a time. After each cancel, and each BSE or derivative square-off, it
 * spins Application.DoEvents until the shared clsVariables.SquareOffBackOut flag turns true. The
 * socket response handlers, marshalled onto the UI thread, set that flag and stop the 25-second
 * timer, and closing the form sets the flag and unhooks the socket events.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using RaldeVia.MiraVex;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// One instance per open screen. The MDI parent holds it in gobjfrmBasketBackOut, and the
    /// FormClosed handler clears that reference before the form disposes itself.
    /// </summary>
    public class frmBasketBackOut : System.Windows.Forms.Form
    {
        #region "Controls_Place_Holder"

        #region "Variable"

        /// <summary>
        /// Socket layer given to the constructor. Its six response events are hooked in
        /// SubscribeEvents and unhooked on FormClosed, so both must use this same instance.
        /// </summary>
        private clsSocketLayer mobjSocket = default(clsSocketLayer);
        /// <summary>
        /// _sClientId, _sBuySell, _sBskOrdNo and _sBasketName hold the resource label prefixes.
        /// Selected values are appended after them, and btnBackOut_Click and BackOut remove them
        /// with Replace to recover the values, so a prefix must not change between filling and
        /// reading a label.
        /// </summary>
        private string _sClientId = string.Empty;
        private string _sBuySell = string.Empty;
        private string _sBskOrdNo = string.Empty;
        private string _sBasketName = string.Empty;
        /// <summary>
        /// Side (grid column 9) of the row BackOut is working on. The best-price handler, which
        /// runs during the BSE wait, reads it to choose between the sell and buy price of the
        /// reply.
        /// </summary>
        private string BuySell = string.Empty;
        /// <summary>
        /// Sequence number of the cancel in flight. It is set from GetOrderSequenceNumber before a
        /// cancel and to 0 before a square-off. The entry and cancel handlers reset it to 0 when a
        /// reply's SeqNo matches, and the error handler reports only an error whose SeqNo equals
        /// it.
        /// </summary>
        private double mSeqNo;
        /// <summary>
        /// Index of the grid row BackOut last started on.
        /// </summary>
        private int mRowNoSent;
        /// <summary>
        /// Backout percentage put into txtPercentage on load and whenever the percentage checkbox
        /// is unchecked.
        /// </summary>
        private const int DEFAULT_PER = 100;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBackOut;
        private System.Windows.Forms.Label lblClientid;
        private System.Windows.Forms.Label lblBuySell;
        /// <summary>
        /// One row per basket leg. Columns: 0 serial no, 1 security id, 2 exchange, 3 EQUITY or
        /// instrument name, 4 symbol (security id for equity), 5 expiry, 6 strike, 7 option type, 8
        /// price, 9 side, 10 order qty, 11 pending qty, 12 traded qty, 13 opposite side, 14 to 16
        /// backout order, pending and traded qty, 17 settler, 18 reserved.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpBasketDetails;
        private FarPoint.Win.Spread.SheetView fpBasketDetails_Sheet1;
        private System.Windows.Forms.Label lblBasketName;
        private System.Windows.Forms.Label lblBskOrdNo;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.TextBox txtPercentage;
        private System.Windows.Forms.CheckBox ckbConfirmOrder;
        private System.Windows.Forms.CheckBox ckbPercentage;
        private System.Windows.Forms.ImageList iBskBackOut;
        /// <summary>
        /// Started before each wait on a reply and stopped by every response handler. Its interval
        /// is 25000 ms, so a tick means no reply arrived within 25 seconds.
        /// </summary>
        private System.Windows.Forms.Timer tmrBasketBackout;
        /// <summary>
        /// Three levels: basket, client, order. Only order nodes, whose key starts with ORDER_NO,
        /// load the grid when clicked.
        /// </summary>
        private System.Windows.Forms.TreeView nodeBasket;

        #endregion

        #region "Form_Events"

        #region "Function_for_Init"

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its child controls bottom-to-top in
        /// one double-buffered pass, which cuts flicker while the grid and tree are refilled. The
        /// unmanaged-code permission demand runs before the base params are read, so a caller
        /// without that permission gets a SecurityException and no window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// The order of calls matters. InitializeComponent must run first so the labels, grid and
        /// text box exist for resource and spread setup, and the socket must be stored before
        /// SubscribeEvents hooks its events.
        /// </summary>
        public frmBasketBackOut(clsSocketLayer pobjSocket)
        {
            mobjSocket = pobjSocket;

            InitializeComponent();
            InitializeResources();
            InitializeSpread();
            SubscribeEvents();
        }

        /// <summary>
        /// Applies the fixed-single window style and loads every caption from resources. The four
        /// label captions are also stored in the _s fields because they serve as the prefixes later
        /// stripped from the label texts. A failure is logged rather than thrown, so the form still
        /// opens with its designer captions.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                System.Windows.Forms.Form pForm = this;
                clsUICommon.GetFormSettings(ref pForm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.eFormFixedSingle);

                _sBasketName = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBasketName");
                lblBasketName.Text = _sBasketName;
                _sBskOrdNo = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBasketOrdNo");
                lblBskOrdNo.Text = _sBskOrdNo;
                _sBuySell = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBuySell");
                lblBuySell.Text = _sBuySell;

                _sClientId = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblClientid");
                lblClientid.Text = _sClientId;

                btnBackOut.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_btnBackOut");
                btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_btnCancel");
                btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_btnShow");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "InitializeResources", ex);
            }
        }
        /// <summary>
        /// Restores the saved column layout under the key BasketBackOut, the same key FormClosed
        /// saves under. It then tints columns 13 to 16 (opposite side and the three backout
        /// quantities) light green. Column moves are turned off, and every reader and writer of
        /// this grid addresses cells by fixed column index.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {

                SettingsManager.LoadFarPointColumnSettting(fpBasketDetails_Sheet1, "BasketBackOut");

                fpBasketDetails.AllowColumnMove = false;
                fpBasketDetails_Sheet1.Columns[13].BackColor = Color.FromArgb(240, 250, 220);
                fpBasketDetails_Sheet1.Columns[14].BackColor = Color.FromArgb(240, 250, 220);
                fpBasketDetails_Sheet1.Columns[15].BackColor = Color.FromArgb(240, 250, 220);
                fpBasketDetails_Sheet1.Columns[16].BackColor = Color.FromArgb(240, 250, 220);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "InitializeResources", ex);
            }
        }

        /// <summary>
        /// Entry and cancel replies for equity and for derivatives are routed to the same two
        /// handlers, so one wait loop is released by either segment's reply. txtPercentage also
        /// gets the shared KeyPressNumeric handler.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved;
                mobjSocket.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved += mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved;
                mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved += mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved;
                mobjSocket.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved += mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved;
                mobjSocket.TC_INT_ERROR_RESP_BASKETBACKOUT_Received += mobjSocket_TC_INT_ERROR_RESP_BASKETBACKOUT_Received;
                mobjSocket.INT_BEST_PRICE_RESP_Recieved += mobjSocket_INT_BEST_PRICE_RESP_Recieved;
                txtPercentage.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "SubscribeEvents", ex);
            }
        }
        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when they wrap
        /// the same method on the same target. This runs from FormClosed so a closed form no longer
        /// handles socket replies.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved);

                mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_DRV_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved);

                mobjSocket.TC_INT_ERROR_RESP_BASKETBACKOUT_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_RESP_BASKETBACKOUT_Received);
                mobjSocket.INT_BEST_PRICE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_INT_BEST_PRICE_RESP_Recieved);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "UnSubscribeEvents", ex);
            }
        }
        /// <summary>
        /// Centres the form through SettingsManager. It is called from Load, once the form has a
        /// handle.
        /// </summary>
        private void SetPositionForForm()
        {
            SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Center);
        }

        #endregion

        /// <summary>
        /// Resets the screen to its start state. No order is selected, so Backout is disabled, and
        /// no sequence number is in flight. Confirmation of each order is on, and percentage
        /// backout is on at 100.
        /// </summary>
        private void frmBasketBackOut_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetPositionForForm();
                lblErrorMsg.Text = "";
                btnBackOut.Enabled = false;
                mSeqNo = 0;
                ckbConfirmOrder.Checked = true;

                //added for percentage backout
                ckbPercentage.Checked = true;
                txtPercentage.Text = DEFAULT_PER.ToString();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "frmBasketBackOut_Load", ex);
            }
        }

        private void frmBasketBackOut_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Records this form as the application's active form each time it gains focus.
        /// </summary>
        private void frmBasketBackOut_Activated(object sender, System.EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Teardown runs in this order. Socket events are unhooked first, so replies stop reaching
        /// this form. SquareOffBackOut is then set to true, so a DoEvents loop still waiting inside
        /// BackOut can exit. The grid layout and settings are saved, and the MDI's references to
        /// this instance are released before it disposes itself.
        /// </summary>
        private void frmBasketBackOut_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsVariables.SquareOffBackOut = true;
                SettingsManager.SaveFarPointColumnSettting(fpBasketDetails_Sheet1, "BasketBackOut");
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmBasketBackOut = null;
                Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "frmBasketBackOut_Closed", ex);
            }
        }

        /// <summary>
        /// Escape closes the form only while Cancel is enabled. DisableFields turns Cancel off for
        /// the whole backout run, and only EnableFields or a Yes at the timer prompt turns it back
        /// on, so Escape cannot close the form mid-run unless the user agreed.
        /// </summary>
        private void frmbasketBackOut_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (btnCancel.Enabled && e.KeyCode == Keys.Escape)
            {
                Close();
                Dispose();
            }
        }
        #endregion

        #region "Control_Events"

        /// <summary>
        /// Wired to the Refresh button, which is also the form's AcceptButton, so Enter runs it. It
        /// clears the message and grid, restores seven blank rows and rebuilds the tree from the
        /// database. The header labels keep their last values.
        /// </summary>
        private void btnShow_Click(System.Object sender, System.EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            fpBasketDetails_Sheet1.Rows.Clear();
            fpBasketDetails_Sheet1.Rows.Count = 7;
            InitializeTree();
        }

        /// <summary>
        /// Close raises FormClosed, which does all the teardown.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to the form's own MouseMove, not the label's, so moving the pointer over the
        /// form's uncovered area clears any message.
        /// </summary>
        private void lblErrormsg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// Unchecking locks the box and puts back 100. GetBackOutQty reads txtPercentage whether or
        /// not the box is checked, so it then backs out the full quantity.
        /// </summary>
        private void ckbPercentage_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ckbPercentage.Checked)
                {
                    txtPercentage.Enabled = true;
                }
                else if (!ckbPercentage.Checked)
                {
                    txtPercentage.Enabled = false;
                    txtPercentage.Text = DEFAULT_PER.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackout", "ckbPercentage_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Runs when no reply has arrived within the timer interval. The timer is disabled first so
        /// no second prompt stacks up while this modal one is open. Yes re-enables Cancel, which
        /// lets the user close the form and release the wait. No restarts the timer so the question
        /// comes back after another interval.
        /// </summary>
        private void tmrBasketBackout_Tick(object sender, System.EventArgs e)
        {
            try
            {
                tmrBasketBackout.Enabled = false;
                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to unload Basket Backout Screen", MessageBoxIcon.Question) == Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumMessageboxReply.eYes))
                {
                    btnCancel.Enabled = true;
                }
                else
                {
                    tmrBasketBackout.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackout", "tmrBasketBackout_Tick", ex);
            }
        }

        /// <summary>
        /// Locks every input, Cancel included, while BackOut runs. Each row waits in a DoEvents
        /// loop, and clicks are still processed during that loop.
        /// </summary>
        private void DisableFields()
        {
            try
            {
                btnBackOut.Enabled = false;
                btnRefresh.Enabled = false;
                nodeBasket.Enabled = false;
                ckbConfirmOrder.Enabled = false;
                ckbPercentage.Enabled = false;
                txtPercentage.Enabled = false;
                btnCancel.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackout", "DisableFields", ex);
            }

        }

        /// <summary>
        /// Reverses DisableFields. Backout is enabled even if the grid is now empty, and
        /// txtPercentage only when percentage backout is checked.
        /// </summary>
        private void EnableFields()
        {
            try
            {
                btnCancel.Enabled = true;
                btnBackOut.Enabled = true;
                btnRefresh.Enabled = true;
                nodeBasket.Enabled = true;
                ckbConfirmOrder.Enabled = true;
                ckbPercentage.Enabled = true;
                if (ckbPercentage.Checked)
                {
                    txtPercentage.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackout", "EnableFields", ex);
            }
        }

        /// <summary>
        /// Builds the tree with one database call for the baskets, one per basket for its clients
        /// and one per client for its orders. Child nodes are reached by position (Nodes[iCount],
        /// Nodes[iClient]); this matches the loop indexes because the tree is cleared first and
        /// exactly one node is added per row. Keys are BASKET_ID plus basket id, CLI plus client id
        /// plus basket id, and ORDER_NO plus order number; NodeMouseClick tests for the ORDER_NO
        /// prefix.
        /// </summary>
        public void InitializeTree()
        {
            try
            {
                string sBasketName = string.Empty;
                string sClientId = string.Empty;
                double dBasketOrderNo;
                double dOrderNo;
                DataTable pBasketDetails = new DataTable();
                DataTable pClientIds = new DataTable();
                DataTable pOrderIds = new DataTable();

                nodeBasket.Nodes.Clear();

                pBasketDetails = clsBALCommon.gobjclsBasketBackout.GetBasketBackoutList();
                if (pBasketDetails != null && pBasketDetails.Rows.Count > 0)
                {
                    for (int iCount = 0; iCount < pBasketDetails.Rows.Count; iCount++)
                    {
                        // The basket id passes through double, so keys use double.ToString; for
                        // example, 15 gives the key BASKET_ID15.
                        dBasketOrderNo = Convert.ToDouble(pBasketDetails.Rows[iCount]["BASKET_ID"]);
                        sBasketName = pBasketDetails.Rows[iCount]["BASKET_NAME"].ToString();

                        nodeBasket.Nodes.Add("BASKET_ID" + dBasketOrderNo.ToString(), sBasketName);
                        nodeBasket.Nodes["BASKET_ID" + dBasketOrderNo.ToString()].ForeColor = System.Drawing.Color.Magenta;

                        pClientIds = clsBALCommon.gobjclsBasketBackout.GetClientList(dBasketOrderNo);

                        if (pClientIds != null && pClientIds.Rows.Count > 0)
                        {
                            for (int iClient = 0; iClient < pClientIds.Rows.Count; iClient++)
                            {
                                sClientId = pClientIds.Rows[iClient]["BO_CLIENT_ID"].ToString();

                                // The client key includes the basket id, so the same client under
                                // two baskets gets two distinct keys.
                                nodeBasket.Nodes[iCount].Nodes.Add("CLI" + sClientId + dBasketOrderNo.ToString(), sClientId);
                                nodeBasket.Nodes[iCount].Nodes["CLI" + sClientId + dBasketOrderNo.ToString()].ForeColor = System.Drawing.Color.Green;
                                pOrderIds = clsBALCommon.gobjclsBasketBackout.GetOrdersList(sClientId, dBasketOrderNo);

                                if (pOrderIds != null && pOrderIds.Rows.Count > 0)
                                {
                                    for (int jCount = 0; jCount < pOrderIds.Rows.Count; jCount++)
                                    {
                                        dOrderNo = Convert.ToDouble(pOrderIds.Rows[jCount]["BO_ORDER_NO"]);

                                        nodeBasket.Nodes[iCount].Nodes[iClient].Nodes.Add("ORDER_NO" + dOrderNo.ToString(), dOrderNo.ToString());

                                        // Buy orders (side B after trimming) show in blue, and any
                                        // other side shows in red.
                                        if (pOrderIds.Rows[jCount]["BO_SIDE"].ToString().Trim() == "B")
                                        {
                                            nodeBasket.Nodes[iCount].Nodes[iClient].Nodes["ORDER_NO" + dOrderNo.ToString()].ForeColor = System.Drawing.Color.Blue;
                                        }
                                        else
                                        {
                                            nodeBasket.Nodes[iCount].Nodes[iClient].Nodes["ORDER_NO"+ dOrderNo.ToString()].ForeColor = System.Drawing.Color.Red;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This message appears only for a null or empty basket list. Baskets with no
                    // clients, or clients with no orders, just show as bare nodes.
                    lblErrorMsg.Text = "No Baskets found";
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "InitializeTree", ex);
            }

        }

        /// <summary>
        /// Every click clears the grid first, but only order nodes go further. Clicks on basket or
        /// client nodes leave the grid empty and the labels unchanged. For an order node, the node
        /// text is parsed as the order number, its basket, client and side are looked up, the
        /// labels are filled, and GetBasketOrders loads the grid.
        /// </summary>
        private void nodeBasket_NodeMouseClick(System.Object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            try
            {
                double dBasketNo;
                double dOrderNo = 0;
                string sClientid = string.Empty;
                string sBuySell = string.Empty;
                lblErrorMsg.Text = string.Empty;
                fpBasketDetails_Sheet1.Rows.Clear();
                fpBasketDetails_Sheet1.Rows.Count = 7;

                if (e.Node.Name.Contains("ORDER_NO"))
                {
                    // The node's text is parsed, not its key, because the key carries the ORDER_NO
                    // prefix.
                    dOrderNo = Convert.ToDouble(e.Node.Text);
                    DataTable pBasketDetails = clsBALCommon.gobjclsBasketBackout.GetOrderDetails(dOrderNo);
                    if (pBasketDetails == null || pBasketDetails.Rows.Count == 0)
                    {
                        lblErrorMsg.Text = "No Records found";
                        return;
                    }

                    dBasketNo = Convert.ToDouble(pBasketDetails.Rows[0]["BO_BASKET_ID"].ToString());
                    sClientid = pBasketDetails.Rows[0]["BO_CLIENT_ID"].ToString();

                    sBuySell = pBasketDetails.Rows[0]["BO_SIDE"].ToString();

                    DataTable pBasketName = clsBALCommon.gobjclsBasketBackout.GetBasketName(dBasketNo);
                    if (pBasketName == null || pBasketName.Rows.Count == 0)
                    {
                        lblErrorMsg.Text = "No Basket details found";
                        return;
                    }
                    // Each label is its prefix plus the value. If a prefix were "No: " and the
                    // order 1234, lblBskOrdNo would read "No: 1234", and the Replace plus Trim in
                    // btnBackOut_Click would give back 1234.
                    lblBasketName.Text = _sBasketName + pBasketName.Rows[0]["BM_BASKET_NAME"].ToString();
                    lblClientid.Text = _sClientId + sClientid;
                    lblBskOrdNo.Text = _sBskOrdNo + dOrderNo.ToString();
                    // Only the first letter of the side counts. A side starting with neither B nor
                    // S leaves lblBuySell showing its previous text.
                    if (sBuySell.Substring(0, 1).ToUpper() == "B")
                    {
                        lblBuySell.Text = _sBuySell + "BUY";
                    }
                    else if (sBuySell.Substring(0, 1).ToUpper() == "S")
                    {
                        lblBuySell.Text = _sBuySell + "SELL";
                    }

                    // Backout is enabled before the grid loads, and the block below turns it off
                    // again if no rows appear.
                    btnBackOut.Enabled = true;
                }
                else
                {
                    return;
                }

                // GetBasketOrders returns false both when nothing is found and when every leg is
                // fully backed out. In the second case it has already reset the labels and set
                // "Backout is complete", and that message is kept; in the first, the message
                // becomes "No Data Found".
                if (!GetBasketOrders(dOrderNo, sClientid, sBuySell))
                {
                    if (lblErrorMsg.Text != "Backout is complete")
                    {
                        lblErrorMsg.Text = "No Data Found";
                        ResetLabels();
                        if (fpBasketDetails_Sheet1.NonEmptyRowCount == 0)
                        {
                            btnBackOut.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "tvBasket_NodeMouseClick", ex);
            }
        }

        /// <summary>
        /// Restores the bare resource captions, which also empties the selection that
        /// btnBackOut_Click and BackOut parse from the labels.
        /// </summary>
        private void ResetLabels()
        {
            try
            {
                lblBasketName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBasketName");
                lblBskOrdNo.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBasketOrdNo");
                lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblBuySell");
                lblClientid.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketBackOut_lblClientid");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "ResetLabels", ex);
            }
        }

        /// <summary>
        /// Fills the grid for the number passed in, used as the ORD_BOB_BASKET_ORD_NO filter, in
        /// two passes: equity first (flag true), then derivatives (flag false). For each original
        /// order it totals the matching backout orders for the same security, reads the summed
        /// original and backout traded quantities, and appends one row. Rows go in at
        /// NonEmptyRowCount, so the grid must be cleared before a call or new rows stack after the
        /// old ones. It returns true if either pass found original orders, but false when the grid
        /// ends up empty.
        /// </summary>
        private bool GetBasketOrders(Double dBasketOrderNo, string sClientId, string sBuySell)
        {
            bool GetBasketOrders = default(bool);
            try
            {

                // The number is joined straight into the filter text; for example, 1234 gives
                // ORD_BOB_BASKET_ORD_NO = 1234.
                string sWhereClause = "ORD_BOB_BASKET_ORD_NO = " + dBasketOrderNo.ToString();
                bool bEqResult = false;
                bool bDrvResult = false;
                double dBackOutingOrderQty = 0;
                double dBackOutingPendingQty = 0;
                double dBackOutingTradedQty = 0;
                double dTradedQty = 0;
                double dOrderNo = 0;
                double dBackOutOrderNo = 0;
                int iOrderSerNo = 0;
                int iMaxOrderSerNo = 0;
                int iRowCount = 0;
                int iCnt = 0;
                string sSecId = string.Empty;
                string sExpiry = string.Empty;
                string sStrikePrice = string.Empty;
                string sInsType = string.Empty;
                string sOptType = string.Empty;
                string sSymbol = string.Empty;
                string sReserved = string.Empty;
                string sSettler = string.Empty;

                DataTable pOrderResult = new DataTable();
                DataTable pBackOutResult = new DataTable();
                DataTable pEquityOrder = new DataTable();
                DataTable pOriginalOrders = new DataTable();
                DataTable pEquityOriginalOrder = new DataTable();

                //added command BackOut Equity Orders
                pOrderResult = clsBALCommon.gobjclsBasketBackout.GetBasketOrdersForSelectedBasket(sBuySell, sWhereClause, true);
                if (pOrderResult == null || pOrderResult.Rows.Count == 0)
                {
                    bEqResult = false;
                }
                else
                {
                    for (iCnt = 0; iCnt < pOrderResult.Rows.Count; iCnt++)
                    {
                        sSecId = pOrderResult.Rows[iCnt]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                        dOrderNo = Convert.ToDouble(pOrderResult.Rows[iCnt]["ORD_ORDER_NO"]);
                        iOrderSerNo = Convert.ToInt32(pOrderResult.Rows[iCnt]["ORD_SERIAL_NO"]);
                        sReserved = pOrderResult.Rows[iCnt]["ORD_RESERVED"].ToString();
                        sSettler = pOrderResult.Rows[iCnt]["ORD_SETTLER"].ToString();

                        pBackOutResult = clsBALCommon.gobjclsBasketBackout.GetBasketBackoutOrdersForSelectedBasket(sBuySell, sWhereClause, sSecId, true);
                        dBackOutingOrderQty = 0;
                        dBackOutingPendingQty = 0;
                        dBackOutingTradedQty = 0;

                        // With no backout orders, the inner loop still runs once through its else
                        // branch. pEquityOrder is then loaded with the original order alone (flag
                        // false), so a row can still be written with zero backout quantities.
                        if (pBackOutResult == null || pBackOutResult.Rows.Count == 0)
                        {
                            dBackOutingOrderQty = 0;
                            dBackOutingPendingQty = 0;
                            dBackOutingTradedQty = 0;
                            iRowCount = 1;
                        }
                        else
                        {
                            iRowCount = pBackOutResult.Rows.Count;
                        }

                        for (int iBackOut = 0; iBackOut < iRowCount; iBackOut++)
                        {
                            if (pBackOutResult != null && pBackOutResult.Rows.Count > 0)
                            {
                                dBackOutOrderNo = Convert.ToDouble(pBackOutResult.Rows[iBackOut]["ORD_ORDER_NO"]);
                                iMaxOrderSerNo = Convert.ToInt32(pBackOutResult.Rows[iBackOut]["MAX_ORD_SERIAL_NO"]);

                                pEquityOrder = clsBALCommon.gobjclsBasketBackout.GetEquityBackoutOrders(dOrderNo, dBackOutOrderNo, iOrderSerNo, iMaxOrderSerNo, sBuySell, true);

                                // Only the first row of each lookup is used, and only backout
                                // orders with status C or T add to the order and pending totals.
                                // For example, backout orders of 100 (status C, 40 pending) and 50
                                // (status T, 0 pending) give 150 ordered and 40 pending.
                                if (pEquityOrder != null && pEquityOrder.Rows.Count > 0 && (pEquityOrder.Rows[0]["OrderStatus"].ToString().Trim().ToUpper() == "C" || pEquityOrder.Rows[0]["OrderStatus"].ToString().Trim().ToUpper() == "T"))
                                {
                                    dBackOutingOrderQty = dBackOutingOrderQty + clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["BackOutOrderQty"].ToString());
                                    dBackOutingPendingQty = dBackOutingPendingQty + clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["BackOutPendingQty"].ToString());
                                }
                            }
                            else
                            {
                                dBackOutOrderNo = 0;
                                iMaxOrderSerNo = 0;
                                pEquityOrder = clsBALCommon.gobjclsBasketBackout.GetEquityBackoutOrders(dOrderNo, dBackOutOrderNo, iOrderSerNo, iMaxOrderSerNo, sBuySell, false);
                            }
                        }

                        // After the loop, pEquityOrder holds the result of the last lookup, and
                        // its SecId, price, side and quantities fill the row. GetSumOfTradedQty
                        // gives the traded quantity of the original orders for that security
                        // across the basket, and no result counts as 0.
                        pOriginalOrders = clsBALCommon.gobjclsBasketBackout.GetSumOfTradedQty(dBasketOrderNo, pEquityOrder.Rows[0]["SecId"].ToString(), sBuySell, true);
                        if (pOriginalOrders != null && pOriginalOrders.Rows.Count > 0)
                        {
                            dTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pOriginalOrders.Rows[0]["OriginalTradedQty"].ToString());
                        }
                        else
                        {
                            dTradedQty = 0;
                        }

                        if (pEquityOrder != null && pEquityOrder.Rows.Count > 0)
                        {
                            // Backout traded quantity is a basket-wide sum for the security, read
                            // apart from the per-order totals above. It stays 0 when nothing comes
                            // back.
                            pEquityOriginalOrder = clsBALCommon.gobjclsBasketBackout.GetSumOfTradedQtyBackout(dBasketOrderNo, pEquityOrder.Rows[0]["SecId"].ToString(), sBuySell, true);
                            if (pEquityOriginalOrder != null && pEquityOriginalOrder.Rows.Count > 0)
                            {
                                dBackOutingTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOriginalOrder.Rows[0]["BackoutTradedQty"].ToString());
                            }
                            int iRowCnt = 0;

                            // The next free row is the count of non-empty rows, so rows fill from
                            // the top in the order the passes visit them. For example, after two
                            // equity rows the first derivative row lands at index 2.
                            iRowCnt = fpBasketDetails_Sheet1.NonEmptyRowCount;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 1].Value = pEquityOrder.Rows[0]["SecId"].ToString();
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 0].Value = iOrderSerNo;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 2].Text = pEquityOrder.Rows[0]["Exch"].ToString();
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 3].Value = "EQUITY";
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 5].Value = string.Empty;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 6].Value = string.Empty;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 7].Value = string.Empty;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 4].Value = pEquityOrder.Rows[0]["SecId"].ToString();
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["OrderPrice"].ToString());
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 9].Value = pEquityOrder.Rows[0]["BuySell"].ToString();

                            dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["OrderQty"].ToString());
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 10].Value = dOrderNo.ToString();

                            fpBasketDetails_Sheet1.Cells[iRowCnt, 12].Value = dTradedQty;

                            // Pending quantity is shown only when the original order's status is
                            // C, and any other status shows 0. BackOut sends a cancel only for
                            // rows where this column is above 0.
                            if (pOrderResult.Rows[iCnt]["ORD_STATUS"].ToString().Trim().ToUpper() == "C")
                            {
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 11].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["PendingQty"].ToString());
                            }
                            else
                            {
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 11].Value = 0;
                            }
                            //for internally matching the basket
                            if (pEquityOrder.Rows[0]["BuySell"].ToString().Trim().ToUpper() == "B")
                            {
                                // Column 13 holds the opposite of the original side: B becomes S,
                                // and anything else becomes B. BackOut sends its square-off order
                                // on this side.
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 13].Value = "S";
                            }
                            else
                            {
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 13].Value = "B";
                            }

                            // These are the totals from the loop above. CheckBackout and BackOut
                            // read them back from columns 14 to 16.
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 14].Value = dBackOutingOrderQty;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 15].Value = dBackOutingPendingQty;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 16].Value = dBackOutingTradedQty;

                            fpBasketDetails_Sheet1.Cells[iRowCnt, 17].Value = sSettler;
                            fpBasketDetails_Sheet1.Cells[iRowCnt, 18].Value = sReserved;
                        }
                    }

                    bEqResult = true;
                }

                // The derivative pass has the same structure as the equity pass with flag false.
                // The difference is that security details supply symbol, instrument, expiry,
                // strike and option type, and a row is written only when those details are found.
                pOrderResult = clsBALCommon.gobjclsBasketBackout.GetBasketOrdersForSelectedBasket(sBuySell, sWhereClause, false);
                if (pOrderResult == null || pOrderResult.Rows.Count == 0)
                {
                    bDrvResult = false;
                }
                else
                {

                    for (iCnt = 0; iCnt < pOrderResult.Rows.Count; iCnt++)
                    {
                        sSecId = pOrderResult.Rows[iCnt]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                        dOrderNo = Convert.ToDouble(pOrderResult.Rows[iCnt]["ORD_ORDER_NO"]);
                        iOrderSerNo = Convert.ToInt32(pOrderResult.Rows[iCnt]["ORD_SERIAL_NO"]);
                        sReserved = pOrderResult.Rows[iCnt]["ORD_RESERVED"].ToString();
                        sSettler = pOrderResult.Rows[iCnt]["ORD_SETTLER"].ToString();

                        pBackOutResult = clsBALCommon.gobjclsBasketBackout.GetBasketBackoutOrdersForSelectedBasket(sBuySell, sWhereClause, sSecId, false);
                        dBackOutingOrderQty = 0;
                        dBackOutingPendingQty = 0;
                        dBackOutingTradedQty = 0;

                        if (pBackOutResult == null || pBackOutResult.Rows.Count == 0)
                        {
                            dBackOutingOrderQty = 0;
                            dBackOutingPendingQty = 0;
                            dBackOutingTradedQty = 0;
                            iRowCount = 1;
                        }
                        else
                        {
                            iRowCount = pBackOutResult.Rows.Count;
                        }

                        for (int iCount = 0; iCount < iRowCount; iCount++)
                        {
                            if (pBackOutResult != null && pBackOutResult.Rows.Count > 0)
                            {
                                dBackOutOrderNo = Convert.ToDouble(pBackOutResult.Rows[iCount]["ORD_ORDER_NO"]);
                                iMaxOrderSerNo = Convert.ToInt32(pBackOutResult.Rows[iCount]["ORD_SERIAL_NO"]);
                                pEquityOrder = clsBALCommon.gobjclsBasketBackout.GetDerivativeBackoutOrders(dOrderNo, dBackOutOrderNo, iOrderSerNo, iMaxOrderSerNo, sBuySell, true);

                                if (pEquityOrder != null && pEquityOrder.Rows.Count > 0 && (pEquityOrder.Rows[0]["OrderStatus"].ToString().Trim().ToUpper() == "C" || pEquityOrder.Rows[0]["OrderStatus"].ToString().Trim().ToUpper() == "T"))
                                {
                                    dBackOutingOrderQty = dBackOutingOrderQty + clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["BackOutOrderQty"].ToString());
                                    dBackOutingPendingQty = dBackOutingPendingQty + clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["BackOutPendingQty"].ToString());
                                }

                            }
                            else
                            {
                                dBackOutOrderNo = 0;
                                iMaxOrderSerNo = 0;
                                pEquityOrder = clsBALCommon.gobjclsBasketBackout.GetDerivativeBackoutOrders(dOrderNo, dBackOutOrderNo, iOrderSerNo, iMaxOrderSerNo, sBuySell, false);
                            }
                        }

                        pOriginalOrders = clsBALCommon.gobjclsBasketBackout.GetSumOfTradedQty(dBasketOrderNo, pEquityOrder.Rows[0]["SecId"].ToString(), sBuySell, false);
                        if (pOriginalOrders != null && pOriginalOrders.Rows.Count > 0)
                        {
                            dTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pOriginalOrders.Rows[0]["OriginalTradedQty"].ToString());
                        }
                        else
                        {
                            dTradedQty = 0;
                        }

                        if (pEquityOrder != null && pEquityOrder.Rows.Count > 0)
                        {
                            DataTable pSecDetails = clsBALCommon.gobjclsBasketBackout.GetSecurityDetails(pEquityOrder.Rows[0]["SecId"].ToString());
                            if (pSecDetails != null && pSecDetails.Rows.Count != 0)
                            {
                                sSymbol = pSecDetails.Rows[0]["SYMBOL"].ToString();
                                sInsType = pSecDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                                sExpiry = pSecDetails.Rows[0]["EXPIRY_DATE"].ToString();
                                // A strike that converts to 0 is stored as blank text.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(pSecDetails.Rows[0]["STRIKE_PRICE"].ToString()) != 0)
                                {
                                    sStrikePrice = pSecDetails.Rows[0]["STRIKE_PRICE"].ToString();
                                }
                                else
                                {
                                    sStrikePrice = "";
                                }
                                if (pSecDetails.Rows[0]["OPTION_TYPE"].ToString() != "" || pSecDetails.Rows[0]["OPTION_TYPE"].ToString() != null)
                                {
                                    sOptType = pSecDetails.Rows[0]["OPTION_TYPE"].ToString();
                                }
                                else
                                {
                                    sOptType = "";
                                }

                                pEquityOriginalOrder = clsBALCommon.gobjclsBasketBackout.GetSumOfTradedQtyBackout(dBasketOrderNo, pEquityOrder.Rows[0]["SecId"].ToString(), sBuySell, false);
                                if (pEquityOriginalOrder != null && pEquityOriginalOrder.Rows.Count > 0)
                                {
                                    dBackOutingTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOriginalOrder.Rows[0]["BackoutTradedQty"].ToString());
                                }

                                int iRowCnt = fpBasketDetails.ActiveSheet.NonEmptyRowCount;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 1].Value = pEquityOrder.Rows[0]["SecId"].ToString();
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 0].Value = iOrderSerNo;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 2].Text = pEquityOrder.Rows[0]["Exch"].ToString();
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 3].Value = sInsType;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 5].Value = sExpiry;
                                // Strike and option type are shown only when coll_INDEXES returns
                                // true for the trimmed instrument name; otherwise both cells stay
                                // empty. BackOut adds the strike to its confirmation text only
                                // when column 6 converts to a nonzero number.
                                if (clsBALCommon.gobjclsVariable.coll_INDEXES[sInsType.Trim()])
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 6].Value = sStrikePrice;
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 7].Value = sOptType;
                                }
                                else
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 6].Value = string.Empty;
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 7].Value = string.Empty;
                                }
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 4].Value = sSymbol;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["OrderPrice"].ToString());
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 9].Value = pEquityOrder.Rows[0]["BuySell"].ToString();

                                dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["OrderQty"].ToString());
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 10].Value = dOrderNo.ToString();

                                fpBasketDetails_Sheet1.Cells[iRowCnt, 12].Value = dTradedQty;

                                if (pOrderResult.Rows[iCnt]["ORD_STATUS"].ToString().Trim().ToUpper() == "C")
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 11].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(pEquityOrder.Rows[0]["PendingQty"].ToString());
                                }
                                else
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 11].Value = 0;
                                }
                                //for internally matching the basket
                                if (pEquityOrder.Rows[0]["BuySell"].ToString().Trim().ToUpper() == "B")
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 13].Value = "S";
                                }
                                else
                                {
                                    fpBasketDetails_Sheet1.Cells[iRowCnt, 13].Value = "B";
                                }

                                fpBasketDetails_Sheet1.Cells[iRowCnt, 14].Value = dBackOutingOrderQty;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 15].Value = dBackOutingPendingQty;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 16].Value = dBackOutingTradedQty;

                                fpBasketDetails_Sheet1.Cells[iRowCnt, 17].Value = sSettler;
                                fpBasketDetails_Sheet1.Cells[iRowCnt, 18].Value = sReserved;
                            }
                        }
                    }

                    bDrvResult = true;
                }
                // bEqResult and bDrvResult only say whether original orders were found, not
                // whether rows were written. That is why the empty-grid check below can still turn
                // a true result into false.
                if (!bEqResult && !bDrvResult)
                {
                    lblErrorMsg.Text = "No Orders found";
                    GetBasketOrders = false;
                }
                else
                {
                    GetBasketOrders = true;
                }
                // An empty grid after both passes sets "Backout is complete" and puts the labels
                // back to bare captions, which also clears the selection. NodeMouseClick checks
                // for this exact message text.
                if (fpBasketDetails_Sheet1.NonEmptyRowCount == 0)
                {
                    ResetLabels();
                    lblErrorMsg.Text = "Backout is complete";
                    GetBasketOrders = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "ResetLabels", ex);
                GetBasketOrders = false;
            }
            return GetBasketOrders;

        }
        /// <summary>
        /// Works out how much to square off for one leg: the unbacked traded quantity (traded minus
        /// backout traded minus backout pending) times the percentage, rounded down. The percentage
        /// comes from txtPercentage, and blank means 100. The result is returned only if it fits:
        /// the larger of backout order qty and backout traded plus pending, plus the new quantity,
        /// must not exceed the traded quantity, or else 0 is returned. Any exception returns 0.
        /// </summary>
        private long GetBackOutQty(string sSegment, string sSecId, double dTradedQty, double dBackOutOrderQty, double dBackOutTradedQty, double dBackOutPendingQty)
        {
            long GetBackOutQty = 0;

            try
            {
                double iBackOutQty = 0;
                double iMktLot;
                double dPercentage;
                double dBackOutedQty = 0;
                DataTable pResult = new DataTable();

                //added for percentage backout
                if (txtPercentage.Text.Trim() == "")
                {
                    dPercentage = 100;
                }
                else
                {
                    dPercentage = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPercentage.Text.Trim());
                }

                if (dTradedQty == 1)
                {
                    GetBackOutQty = clsBALCommon.gobjclsFunction.ConvertToLong(dTradedQty.ToString());
                }


                if (sSegment == "E")
                {

                    // Example: traded 1000, backout traded 200, backout pending 100 and 50% give
                    // floor(700 * 50 / 100) = 350. With a backout order qty of 250, the amount
                    // already used is max(250, 300) = 300, and 300 + 350 = 650 is within 1000, so
                    // 350 is returned.
                    iBackOutQty = System.Math.Floor((dTradedQty - dBackOutTradedQty - dBackOutPendingQty) * dPercentage / 100);

                    if (dBackOutTradedQty + dBackOutPendingQty > dBackOutOrderQty)
                    {
                        dBackOutedQty = dBackOutPendingQty + dBackOutTradedQty;
                    }
                    else
                    {
                        dBackOutedQty = dBackOutOrderQty;
                    }

                    if (dBackOutedQty + iBackOutQty <= dTradedQty)
                    {
                        GetBackOutQty = clsBALCommon.gobjclsFunction.ConvertToLong(iBackOutQty.ToString());
                    }
                    else
                    {
                        GetBackOutQty = 0;
                    }
                }
                else
                {
                    // Any segment other than E is treated as a derivative and looked up in the
                    // market-lot map under Y. When no lot row is found, 0 is returned at once.
                    sSegment = "Y";

                    pResult = clsBALCommon.gobjclsBasketOrder.GetMkLotSecExchMap(sSecId, sSegment);
                    if (pResult != null && pResult.Rows.Count > 0)
                    {
                        iMktLot = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["MKT_LOT"].ToString());
                    }
                    else
                    {
                        GetBackOutQty = 0;
                        return GetBackOutQty;
                    }

                    iBackOutQty = System.Math.Floor((dTradedQty - dBackOutTradedQty - dBackOutPendingQty) * dPercentage / 100);

                    // Derivatives go in whole lots: with a lot of 75, 350 becomes floor(350 / 75)
                    // * 75 = 300. If rounding leaves 0, one full lot is used instead, and the fit
                    // test can still reject it. For example, traded 75 with 25 backout traded
                    // gives 50, which rounds to 0, becomes 75, and 25 + 75 = 100 exceeds 75, so 0
                    // is returned.
                    if (iBackOutQty % iMktLot != 0)
                    {
                        iBackOutQty = System.Math.Floor(iBackOutQty / iMktLot) * iMktLot;
                    }

                    if (iBackOutQty == 0)
                    {
                        iBackOutQty = iMktLot;
                    }

                    if (dBackOutPendingQty + dBackOutTradedQty > dBackOutOrderQty)
                    {
                        dBackOutedQty = dBackOutPendingQty + dBackOutTradedQty;
                    }
                    else
                    {
                        dBackOutedQty = dBackOutOrderQty;
                    }

                    if (dBackOutedQty + iBackOutQty <= dTradedQty)
                    {
                        GetBackOutQty = clsBALCommon.gobjclsFunction.ConvertToLong(iBackOutQty.ToString());
                    }
                    else
                    {
                        GetBackOutQty = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "frmBasketBackOut", "GetBackOutQty", ex);
                GetBackOutQty = 0;
            }

            return GetBackOutQty;

        }

        /// <summary>
        /// The percentage check applies only when percentage backout is on, since an unchecked box
        /// already holds 100. The grid is cleared and reloaded before BackOut so it works on fresh
        /// quantities, then cleared and reloaded again afterwards. Fields stay disabled for the
        /// whole run and are re-enabled whether it finishes or throws.
        /// </summary>
        private void btnBackOut_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string sClientid;
                double dOrderId = 0;
                string sBuySell = string.Empty;
                if (ckbPercentage.Checked == true && txtPercentage.Text == "")
                {
                    lblErrorMsg.Text = "Enter the Percentage";
                    txtPercentage.Focus();
                    return;
                }


                DisableFields();
                // The selection is read back from the labels by stripping their resource prefixes.
                // Only the first letter of the side text is kept, so BUY becomes B.
                string sSelBskName = lblBskOrdNo.Text.Replace(_sBskOrdNo, "").Trim();
                dOrderId = clsBALCommon.gobjclsFunction.ConvertToDouble(sSelBskName);
                sClientid = lblClientid.Text.Replace(_sClientId, "").Trim();
                sBuySell = lblBuySell.Text.Replace(_sBuySell, "").Trim().Substring(0, 1).ToUpper();

                // Clears the text of every cell so GetBasketOrders can refill the grid from the
                // top.
                fpBasketDetails_Sheet1.Cells[0, 0, fpBasketDetails_Sheet1.RowCount - 1, fpBasketDetails_Sheet1.ColumnCount - 1].ResetText();

                GetBasketOrders(dOrderId, sClientid, sBuySell);
                BackOut();

                fpBasketDetails_Sheet1.Cells[0, 0, fpBasketDetails_Sheet1.RowCount - 1, fpBasketDetails_Sheet1.ColumnCount - 1].ResetText();

                //'For changing the grid colors after Basket Backout
                GetBasketOrders(dOrderId, sClientid, sBuySell);
                EnableFields();
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "btnBackOut_Click", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
                EnableFields();
            }
        }

        /// <summary>
        /// Does nothing unless CheckBackout finds at least one leg with work to do. For each
        /// non-empty row in turn, a pending quantity (column 11) above 0 first cancels the open
        /// order and waits. Then a traded quantity (column 12) above 0 gets a square-off quantity,
        /// an optional confirmation and an order on the opposite side from column 13. The loop
        /// re-checks NonEmptyRowCount and IsDisposed on every pass, because events handled during
        /// the waits can close the form.
        /// </summary>
        private void BackOut()
        {
            try
            {
                string sSelBskName;
                string sClientid;
                double dOrderId;
                string sSource;
                string sSecId;
                string sExch;
                string sSegmentInd;
                string sBuySell;
                string sBackOutSide;
                long lDelQty;
                string sAccType = string.Empty;
                string sSettler = string.Empty;
                string sSymbol = string.Empty;
                string sExpiry = string.Empty;
                double iStrikePrice = 0;
                string sOptType = string.Empty;
                string sSetttler;
                string sSeriesInd = string.Empty;
                string sMktStatus;
                string sReservedField;
                string sConfirmOrder = string.Empty;
                lblErrorMsg.Text = string.Empty;
                sSelBskName = lblBskOrdNo.Text.Replace(_sBskOrdNo, "");
                dOrderId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(sSelBskName);
                sClientid = lblClientid.Text.Replace(_sClientId, "").Trim();
                if (!CheckBackout())
                {
                    lblErrorMsg.Text = "Backout cannot be performed";
                    return;
                }

                if (this.fpBasketDetails.ActiveSheet.NonEmptyRowCount > 0)
                {
                    int iRowCnt = 0;
                    for (iRowCnt = 0; !this.IsDisposed && iRowCnt < this.fpBasketDetails.ActiveSheet.NonEmptyRowCount; iRowCnt++)
                    {
                        double dBackOutingTradedQty;
                        double dTradedQty;
                        long lMarketQty;
                        long lLpcQty;
                        double dBackOutingOrderQty;
                        double dBackOutingPendingQty;

                        mRowNoSent = iRowCnt;
                        sReservedField = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 18].Value.ToString().Trim();

                        sExch = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 2].Value.ToString().Trim();
                        sSegmentInd = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 3].Value.ToString().Trim();
                        sSecId = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 1].Value.ToString().Trim();
                        sBuySell = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 9].Value.ToString().Trim();
                        // Stored in the field so the best-price handler, which runs during the BSE
                        // wait, can see this row's original side.
                        BuySell = sBuySell;
                        // Column 3 holds EQUITY for equity legs and the instrument name otherwise,
                        // so any other text is treated as a derivative. Its symbol, expiry, strike
                        // and option type are then read, and market status is fetched for segment
                        // D rather than E.
                        if (sSegmentInd != "EQUITY")
                        {
                            sSymbol = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 4].Value.ToString();
                            sExpiry = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 5].Value.ToString();
                            iStrikePrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 6].Value.ToString());
                            sOptType = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 7].Value.ToString();
                            sMktStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(sExch, "D", "NL");
                        }
                        else
                        {
                            sMktStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(sExch, "E", "NL");
                        }


                        sBackOutSide = this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 13].Value.ToString().Trim();
                        dTradedQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 12].Value.ToString());
                        lDelQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 11].Value.ToString());
                        dBackOutingOrderQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 14].Value.ToString());
                        dBackOutingTradedQty = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(this.fpBasketDetails.ActiveSheet.Cells[iRowCnt, 16].Value.ToString());

                        // Backout pending is worked out here as backout order minus backout traded
                        // (columns 14 and 16); column 15 is not read. For example, 150 ordered and
                        // 90 traded give 60.
                        dBackOutingPendingQty = dBackOutingOrderQty - dBackOutingTradedQty;

                        sSetttler = fpBasketDetails.ActiveSheet.Cells[iRowCnt, 17].Value.ToString().Trim();

                        // The series is looked up per security and exchange and passed with both
                        // the cancel and the square-off for this row.
                        sSeriesInd = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetSecuritySeries(sSecId, sExch).ToString();
                        if (sMktStatus == "Open")
                        {
                            sSource = "N"; // Source is Normal
                        }
                        else if (sMktStatus == "PostClose")
                        {
                            sSource = "P"; // source is Post Close
                        }
                        else
                        {
                            sSource = "O";
                        }

                        // A fresh sequence number is stored in mSeqNo before the cancel is sent,
                        // so the reply handlers can match the reply to it.
                        if (lDelQty > 0)
                        {
                            mSeqNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                            if (sSegmentInd == "EQUITY")
                            {
                                CancelPendingEquityOrders(sSecId, sExch, sClientid, sBuySell, lDelQty, sSettler, sSource, sSeriesInd, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(mSeqNo.ToString()), dOrderId);
                            }
                            else
                            {
                                CancelPendingDrvOrders(sSecId, sExch, sClientid, sBuySell, lDelQty, sSettler, sSource, sSeriesInd, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(mSeqNo.ToString()), dOrderId);
                            }
                            // A form closed during the wait sends nothing more.
                            if (this.IsDisposed)
                            {
                                return;
                            }
                        }

                        if (sSegmentInd == "EQUITY")
                        {
                            // For equity, the confirmation prompt appears only for a positive
                            // quantity. The order goes out only when the quantity is positive and
                            // the reply is 1, the same value iResult starts with when no prompt is
                            // shown.
                            if (dTradedQty > 0)
                            {
                                int iResult;

                                iResult = 1;
                                lMarketQty = GetBackOutQty("E", sSecId, dTradedQty, dBackOutingOrderQty, dBackOutingTradedQty, dBackOutingPendingQty);
                                if (ckbConfirmOrder.Checked && lMarketQty > 0)
                                {
                                    sConfirmOrder = "Confirm Order for : " + sSecId + ", " + lMarketQty.ToString() + " Qty for " + sBackOutSide;
                                    iResult = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShowReturn(sConfirmOrder, MessageBoxIcon.Question);
                                }

                                if (lMarketQty > 0 && iResult == 1)
                                {
                                    mSeqNo = 0;
                                    SquareOffEquity(sSecId, sExch, sClientid, sAccType, sBackOutSide, lMarketQty, sSetttler, sSource, sSeriesInd, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(mSeqNo.ToString()), dOrderId, sReservedField);
                                }

                            }
                        }
                        else
                        {
                            if (dTradedQty > 0)
                            {
                                int iResult = 1;
                                lLpcQty = GetBackOutQty("D", sSecId, dTradedQty, dBackOutingOrderQty, dBackOutingTradedQty, dBackOutingPendingQty);
                                // The derivative branch asks whenever confirmation is on, even for
                                // a zero quantity, but the send still needs a positive quantity
                                // and a reply of 1. The text lists segment, symbol, expiry, the
                                // strike only when nonzero, option type, quantity and side.
                                if (ckbConfirmOrder.Checked)
                                {
                                    sConfirmOrder = "Confirm Order for : " + sSegmentInd + " " + sSymbol + " " + sExpiry + " ";
                                    if (iStrikePrice != 0)
                                    {
                                        sConfirmOrder = sConfirmOrder + iStrikePrice.ToString() + " ";
                                    }
                                    sConfirmOrder = sConfirmOrder + sOptType + ", " + lLpcQty.ToString() + " Qty for " + sBackOutSide;
                                    iResult = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShowReturn(sConfirmOrder, MessageBoxIcon.Question);
                                }
                                if (lLpcQty > 0 && iResult == 1)
                                {
                                    mSeqNo = 0;
                                    SquareOffDrv(sSecId, sExch, sClientid, sAccType, sBackOutSide, lLpcQty, sSetttler, sSource, sSeriesInd, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(mSeqNo.ToString()), dOrderId, sReservedField);
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "BackOut", ex);
            }
        }
        /// <summary>
        /// Returns true at the first row that has either a pending quantity (column 11) or a
        /// nonzero computed backout quantity. Columns 14, 16 and 15 go in to GetBackOutQty as the
        /// backout order, traded and pending quantities. An empty grid, or rows that all have
        /// nothing to send, gives false. For example, rows (pending 0, qty 0) and (pending 0, qty
        /// 100) return true at the second row.
        /// </summary>
        private bool CheckBackout()
        {
            bool CheckBackout = default(bool);
            try
            {
                int iResult = 0;
                string sExch;
                int iRows;
                double Qty;
                double dTradedQty;
                double dOrderQty;
                double dBackOutOrderQty;
                double dBackOutTradedQty;
                double dBackOutingOrderQty;
                string sSecuritId;

                if (fpBasketDetails_Sheet1.NonEmptyRowCount == 0)
                {
                    CheckBackout = false;
                }
                else
                {
                    for (iRows = 0; iRows < fpBasketDetails_Sheet1.NonEmptyRowCount; iRows++)
                    {

                        sSecuritId = fpBasketDetails_Sheet1.Cells[iRows, 1].Text.ToString();
                        dOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[iRows, 11].Text.ToString());
                        dTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[iRows, 12].Text.ToString());
                        dBackOutingOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[iRows, 14].Text.ToString());
                        dBackOutOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[iRows, 16].Text.ToString());
                        dBackOutTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketDetails_Sheet1.Cells[iRows, 15].Text.ToString());

                        if (fpBasketDetails_Sheet1.Cells[iRows, 3].Text.ToString() == "EQUITY")
                        {
                            sExch = "E";
                        }
                        else
                        {
                            sExch = "D";
                        }

                        Qty = GetBackOutQty(sExch, sSecuritId, dTradedQty, dBackOutingOrderQty, dBackOutOrderQty, dBackOutTradedQty);
                        if (Qty == 0 && dOrderQty == 0)
                        {
                            if (dBackOutingOrderQty == 0 && dTradedQty == 0)
                            {
                                iResult = iResult + 1;
                            }
                            else
                            {
                                CheckBackout = false;
                            }
                        }
                        else
                        {
                            CheckBackout = true;
                            break;
                        }
                    }
                }

                if (iResult >= fpBasketDetails_Sheet1.NonEmptyRowCount)
                {
                    CheckBackout = false;
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "BasketBackOut", "CheckBackout", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
                CheckBackout = false;
            }
            return CheckBackout;
        }

        /// <summary>
        /// Looks up the open equity order for this security, basket and side. It sends a cancel
        /// using the stored serial number plus one, transcode CTRLPENDORDCAN, and the stored price
        /// and quantities. The dQty and sSettler passed in are replaced by the looked-up original
        /// quantity and settler. If no open order is found, nothing is sent and there is no wait.
        /// </summary>
        private void CancelPendingEquityOrders(string sSecId, string sExch, string sClientId, string sBuySell, Double dQty, string sSettler, string sOrderOrigin, string sSeriesInd, long lSeqNo, double dBasketOrderNo)
        {
            try
            {
                string sLocalCode = string.Empty;

                string sReserved = string.Empty;
                double dOrderNo = 0;
                double dOrderPrice = 0;
                double dRemainingQty = 0;
                int iOrderSerialNo = 0;
                int dLastDay = 0;
                sLocalCode = clsBALCommon.gobjclsValidation.GetAccCode(sClientId);
                DataTable pResult = clsBALCommon.gobjclsBasketBackout.GetOrdersDetailsCancelPendingEquity(sSecId, dBasketOrderNo, sBuySell);
                if (pResult != null && pResult.Rows.Count > 0)
                {
                    dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_ORDER_NO"].ToString());
                    iOrderSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(pResult.Rows[0]["ORD_SERIAL_NO"].ToString());
                    dOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_ORDER_PRICE"].ToString());
                    dRemainingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_QTY_REMAINING"].ToString());
                    dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                    sSettler = pResult.Rows[0]["ORD_SETTLER"].ToString();
                    dLastDay = clsBALCommon.gobjclsFunction.ConvertToInt(pResult.Rows[0]["ORD_DAY_FLG"].ToString());
                    sReserved = pResult.Rows[0]["ORD_RESERVED"].ToString();
                }
                else
                {
                    return;
                }

                clsMain.gobjFrmMdi.SendOrderEquity
                (dOrderNo, iOrderSerialNo + 1, sExch.Trim(), clsBALCommon.gobjclsLogin.UserId, sSecId, "NL", "RL", RaldeVia.MiraVex.clsVariables.gstrEntityID, sClientId, "CLI", 0, "", "", sBuySell, 0, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(dQty.ToString()), RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(dRemainingQty.ToString()), 0, 0, dOrderPrice, 0, "", 0, 0, 0, dLastDay, 0, ";", sSettler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.CTRLPENDORDCAN, 0, "S", "0", "0", RaldeVia.MiraVex.clsConstantsEnums.ProductValues["MARGIN"], sOrderOrigin, "", "", "", "", 0, sSeriesInd, lSeqNo, 2070, dBasketOrderNo, sReserved, sLocalCode, "0", 0, 0);

                tmrBasketBackout.Enabled = true;
                tmrBasketBackout.Start();
                clsVariables.SquareOffBackOut = false;
                // The send above runs on the UI thread, and every response handler marshals back
                // to it through Invoke. So no response can set the flag before this reset, unless
                // the send call itself pumps messages. The loop keeps pumping messages until one
                // of this form's entry, cancel or error handlers, or the form closing, sets SquareOffBackOut to true,
                // and only then does BackOut move to the next row.
                while (clsVariables.SquareOffBackOut == false)
                {
                    Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "BasketBackOut", "CancelPendingEquityOrders", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }
        /// <summary>
        /// Derivative version of CancelPendingEquityOrders, using the derivative order lookup and
        /// transcode CTRLPENDNORDCAN. The looked-up original quantity and settler likewise replace
        /// the ones passed in.
        /// </summary>
        private void CancelPendingDrvOrders(string sSecId, string sExch, string sClientId, string sBuySell, Double dQty, string sSettler, string sOrderOrigin, string sSeriesInd, long lSeqNo, double dBasketOrderNo)
        {
            try
            {
                string sLocalCode = string.Empty;
                string sReserved = string.Empty;

                double dOrderNo = 0;
                double dOrderPrice = 0;
                double dRemainingQty = 0;

                int iOrderSerialNo = 0;
                DataTable pResult = new DataTable();

                sLocalCode = clsBALCommon.gobjclsValidation.GetAccCode(sClientId);
                pResult = clsBALCommon.gobjclsBasketBackout.GetOrdersDetailsCancelPendingDrv(sSecId, dBasketOrderNo, sBuySell);

                if (pResult != null && pResult.Rows.Count > 0)
                {
                    dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_ORDER_NO"].ToString());
                    iOrderSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(pResult.Rows[0]["ORD_SERIAL_NO"].ToString());
                    dOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_ORDER_PRICE"].ToString());
                    dRemainingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_QTY_REMAINING"].ToString());
                    dQty = clsBALCommon.gobjclsFunction.ConvertToDouble(pResult.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                    sSettler = pResult.Rows[0]["ORD_SETTLER"].ToString();
                    sReserved = pResult.Rows[0]["ORD_Reserved"].ToString();
                }

                clsMain.gobjFrmMdi.SendOrderDerivative(dOrderNo, iOrderSerialNo + 1, sExch.Trim(), clsBALCommon.gobjclsLogin.UserId, sSecId, "NL", "RL", RaldeVia.MiraVex.clsVariables.gstrEntityID, sClientId, "CLI", 0, "", "", sBuySell, 0, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(dQty.ToString()), RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(dRemainingQty.ToString()), 0, 0, dOrderPrice, 0, "", 0, 0, 0, 1, 0, ";", sSettler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.CTRLPENDNORDCAN, 0, "S", RaldeVia.MiraVex.clsConstantsEnums.ProductValues["MARGIN"], sOrderOrigin, 0, lSeqNo, 2070, dBasketOrderNo, sReserved, sLocalCode, "0", 0, "", "");

                tmrBasketBackout.Enabled = true;
                tmrBasketBackout.Start();
                clsVariables.SquareOffBackOut = false;
                // This is the same blocking wait as in CancelPendingEquityOrders. The next grid
                // row is not processed until an entry, cancel or error response, or the form closing, releases it.
                while (clsVariables.SquareOffBackOut == false)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "BasketBackOut", "CancelPendingDrvOrders", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }
        /// <summary>
        /// Sends a fresh order (order number 0, serial 1) for the square-off side and quantity,
        /// with transcode BASKTBACKOUTEQU. NSE orders go out with iResult 1 and return at once
        /// without waiting. BSE orders need a best price above 0 from GetBestPriceBSEEQ, go out
        /// with iResult 0 and then wait on SquareOffBackOut. Any other exchange text sends nothing.
        /// </summary>
        private void SquareOffEquity(string sSecId, string sExch, string sClientId, string sClientType, string sBuySell, long lQty, string sSettler, string sOrderOrigin, string sSeriesInd, long lSeqNo, double dBasketOrderNo, string sBasketType)
        {
            try
            {
                string sLocalCode = string.Empty;
                int iResult;
                sLocalCode = clsBALCommon.gobjclsValidation.GetAccCode(sClientId);
                if (sExch == "NSE")
                {

                    iResult = 1;
                    clsMain.gobjFrmMdi.SendOrderEquity(0, 1, sExch.Trim(), clsBALCommon.gobjclsLogin.UserId, sSecId, "NL", "RL", RaldeVia.MiraVex.clsVariables.gstrEntityID, sClientId, "CLI", 0, "", "", sBuySell, 0, lQty, 0, 1, 0, 0, "", 0, 0, 0, iResult, 0, ";", sSettler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.BASKTBACKOUTEQU, 0, "S", "0", "0", RaldeVia.MiraVex.clsConstantsEnums.ProductValues["MARGIN"], sOrderOrigin, "", "", "", "", 0, sSeriesInd, lSeqNo, 2000, dBasketOrderNo, sBasketType, sLocalCode, "0", 0, 0);

                }
                else if (sExch == "BSE")
                {

                    iResult = 0;

                    //Check for best price validate it its available then only place order
                    if (clsMain.gobjFrmMdi.GetBestPriceBSEEQ(sExch, sSecId, sBuySell, "NL", RaldeVia.MiraVex.clsConstantsEnums.SourceForm.eBasketBackout) <= 0)
                    {
                        // A missing best price skips only this leg, and BackOut carries on with
                        // the next row.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Square-Off request of order cannot be sent as Best Price for " + sSecId + " on BSE is not available.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    clsMain.gobjFrmMdi.SendOrderEquity(0, 1, sExch.Trim(), clsBALCommon.gobjclsLogin.UserId, sSecId, "NL", "RL", RaldeVia.MiraVex.clsVariables.gstrEntityID, sClientId, "CLI", 0, "", "", sBuySell, 0, lQty, 0, 1, 0, 0, "", 0, 0, 0, iResult, 0, ";", sSettler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.BASKTBACKOUTEQU, 0, "S", "0", "0", RaldeVia.MiraVex.clsConstantsEnums.ProductValues["MARGIN"], sOrderOrigin, "", "", "", "", 0, sSeriesInd, lSeqNo, 2000, dBasketOrderNo, sBasketType, sLocalCode, "0", 0, 0);

                    // Unlike the NSE path, the BSE send is followed by the same timed wait used
                    // for cancels. BackOut does not reach the next row until a reply or the form
                    // closing releases it.
                    tmrBasketBackout.Enabled = true;
                    tmrBasketBackout.Start();
                    clsVariables.SquareOffBackOut = false;
                    while (clsVariables.SquareOffBackOut == false)
                    {
                        Application.DoEvents();
                    }
                }



            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "SquareOffEquity", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }
        /// <summary>
        /// Derivative square-off, always sent as a fresh order with transcode BASKTBACKOUTDRV
        /// whatever the exchange. It then waits on SquareOffBackOut in the same way as the cancels.
        /// </summary>
        private void SquareOffDrv(string sSecId, string sExch, string sClientId, string sClientType, string sBuySell, long lQty, string sSettler, string sOrderOrigin, string sSeriesInd, long lSeqNo, double dBasketOrderNo, string sBasketType)
        {
            try
            {
                string sLocalCode = string.Empty;
                sLocalCode = clsBALCommon.gobjclsValidation.GetAccCode(sClientId);

                clsMain.gobjFrmMdi.SendOrderDerivative(0, 1, sExch.Trim(), clsBALCommon.gobjclsLogin.UserId, sSecId, "NL", "RL", RaldeVia.MiraVex.clsVariables.gstrEntityID, sClientId, "CLI", 0, "", "", sBuySell, 0, lQty, 0, 1, 0, 0, "", 0, 0, 0, 1, 0, ";", sSettler, RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.BASKTBACKOUTDRV, 0, "S", RaldeVia.MiraVex.clsConstantsEnums.ProductValues["MARGIN"], sOrderOrigin, 0, lSeqNo, 2000, dBasketOrderNo, sBasketType, sLocalCode, "0", 0, "", "");

                tmrBasketBackout.Enabled = true;
                tmrBasketBackout.Start();
                clsVariables.SquareOffBackOut = false;
                while (clsVariables.SquareOffBackOut == false)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "SquareOffDrv", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }
        #endregion

        #region "Delegates"

        /// <summary>
        /// Matches the byte-array signature of every socket handler here, so each handler can call
        /// itself again on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        #endregion

        #region "Socket_Events"

        /// <summary>
        /// Handles the reply to the best-price request made by GetBestPriceBSEEQ. If the current
        /// row's side starts with B it stores the sell price, and if it starts with S the buy
        /// price; a price of 0 or a reply with an error id stores 0. Any other side leaves
        /// BestPriceBSEEQ unchanged. TmrBestPriceReq is cleared and _BestPriceReqBackOut is set for
        /// every reply that converts without error.
        /// </summary>
        private void mobjSocket_INT_BEST_PRICE_RESP_Recieved(byte[] pbyteReceived)
        {
            try
            {

                // Socket events arrive off the UI thread. The handler runs itself again through
                // Invoke, which blocks the socket thread until the UI thread has run it, and the
                // first call then returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EvtaNo.BNCSUI.frmBasketBackOut.ORSResp(mobjSocket_INT_BEST_PRICE_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }
                INT_BEST_PRICE_RESP pBestD = new INT_BEST_PRICE_RESP();
                pBestD = (INT_BEST_PRICE_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, pBestD.GetType());
                pBestD.Twiddle();

                clsMain.gobjFrmMdi.TmrBestPriceReq = false;

                if (pBestD.IntRespHeader.ErrorId == 0)
                {
                    if (BuySell.StartsWith("B"))
                    {
                        if (pBestD.SellPrice != 0)
                        {
                            clsMain.gobjFrmMdi.BestPriceBSEEQ = pBestD.SellPrice;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.BestPriceBSEEQ = 0;
                        }
                    }
                    else if (BuySell.StartsWith("S"))
                    {
                        if (pBestD.BuyPrice != 0)
                        {
                            clsMain.gobjFrmMdi.BestPriceBSEEQ = pBestD.BuyPrice;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.BestPriceBSEEQ = 0;
                        }
                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.BestPriceBSEEQ = 0;
                }

                clsVariables._BestPriceReqBackOut = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "mobjSocket_INT_BEST_PRICE_RESP_Recieved", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }

        /// <summary>
        /// Any error reply stops the timer and releases the wait, whichever order it belongs to.
        /// Only when its SeqNo equals mSeqNo does the screen show the failure and send a system
        /// message with the reply's error text, and mSeqNo goes back to 0.
        /// </summary>
        private void mobjSocket_TC_INT_ERROR_RESP_BASKETBACKOUT_Received(byte[] pbyteReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EvtaNo.BNCSUI.frmBasketBackOut.ORSResp(mobjSocket_TC_INT_ERROR_RESP_BASKETBACKOUT_Received), new object[] { pbyteReceived });
                    return;
                }
                INT_ERRORRESPONCESEND pERR = new INT_ERRORRESPONCESEND();
                pERR = (INT_ERRORRESPONCESEND)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, pERR.GetType());
                pERR.Twiddle();

                tmrBasketBackout.Enabled = false;
                tmrBasketBackout.Stop();
                clsVariables.SquareOffBackOut = true;
                if (mSeqNo == pERR.IntRespHeader.SeqNo)
                {
                    mSeqNo = 0;
                    lblErrorMsg.Text = "Basket Backout could not be done";
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Basket Backout ORDER NOT SENT, Reason : " + pERR.ErrorMessage.ToString());
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "mobjSocket_TC_INT_ERROR_RESP_BASKETBACKOUT_Received", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.eLogAllMessages);
            }
        }

        /// <summary>
        /// Any order-entry reply, equity or derivative, stops the timer and releases the wait in
        /// BackOut. mSeqNo is cleared only when the reply's sequence number matches it, after that
        /// number is converted through its text to a double.
        /// </summary>
        private void mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved(byte[] pbyteReceived)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EvtaNo.BNCSUI.frmBasketBackOut.ORSResp(mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved), new object[] { pbyteReceived });
                    return;
                }
                OE_RESPONSE pOERsp = new OE_RESPONSE();
                pOERsp = (OE_RESPONSE)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, pOERsp.GetType());
                pOERsp.Twiddle();

                tmrBasketBackout.Enabled = false;
                tmrBasketBackout.Stop();
                clsVariables.SquareOffBackOut = true;
                if (mSeqNo == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(pOERsp.IntRespHeader.SeqNo.ToString()))
                {
                    mSeqNo = 0;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "mobjSocket_TC_INT_ORDER_ENTRY_RSP_Recieved:", ex);
            }

        }

        /// <summary>
        /// Handles equity and derivative cancel replies the same way the entry reply handler does.
        /// </summary>
        private void mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved(byte[] pbyteReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EvtaNo.BNCSUI.frmBasketBackOut.ORSResp(mobjSocket_TC_INT_ORDER_CANCEL_RSP_Recieved), new object[] { pbyteReceived });
                    return;
                }
                OE_RESPONSE pOERsp = new OE_RESPONSE();

                pOERsp = (OE_RESPONSE)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, pOERsp.GetType());
                pOERsp.Twiddle();

                tmrBasketBackout.Enabled = false;
                tmrBasketBackout.Stop();
                clsVariables.SquareOffBackOut = true;
                if (mSeqNo == RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(pOERsp.IntRespHeader.SeqNo.ToString()))
                {
                    mSeqNo = 0;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eLogError, "Basket BackOut", "mobjSocket_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved:", ex);
            }
        }

        #endregion

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the designer container, which owns the image list and the timer, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Refresh, Cancel and Backout clicks, the percentage
        /// checkbox, the 25000 ms timer tick, the tree's node click, and the form's Load,
        /// Activated, FormClosed, FormClosing, MouseMove and KeyDown events. KeyPreview is on so
        /// the form sees Escape before the focused control, and ControlBox is off so the title bar
        /// shows no close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBackOut = new System.Windows.Forms.Button();
            this.lblClientid = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.fpBasketDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblBasketName = new System.Windows.Forms.Label();
            this.lblBskOrdNo = new System.Windows.Forms.Label();
            this.iBskBackOut = new System.Windows.Forms.ImageList(this.components);
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.txtPercentage = new System.Windows.Forms.TextBox();
            this.ckbConfirmOrder = new System.Windows.Forms.CheckBox();
            this.ckbPercentage = new System.Windows.Forms.CheckBox();
            this.tmrBasketBackout = new System.Windows.Forms.Timer(this.components);
            this.nodeBasket = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails_Sheet1)).BeginInit();
            this.SuspendLayout();
            //
            // btnRefresh
            //
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(583, 197);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnShow_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(755, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnBackOut
            //
            this.btnBackOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackOut.Location = new System.Drawing.Point(669, 197);
            this.btnBackOut.Name = "btnBackOut";
            this.btnBackOut.Size = new System.Drawing.Size(80, 23);
            this.btnBackOut.TabIndex = 5;
            this.btnBackOut.Text = "&BackOut";
            this.btnBackOut.UseVisualStyleBackColor = true;
            this.btnBackOut.Click += new System.EventHandler(this.btnBackOut_Click);
            //
            // lblClientid
            //
            this.lblClientid.AutoSize = true;
            this.lblClientid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientid.Location = new System.Drawing.Point(614, 7);
            this.lblClientid.Name = "lblClientid";
            this.lblClientid.Size = new System.Drawing.Size(52, 13);
            this.lblClientid.TabIndex = 11;
            this.lblClientid.Text = "ClientId";
            //
            // lblBuySell
            //
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.Location = new System.Drawing.Point(237, 7);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(28, 13);
            this.lblBuySell.TabIndex = 12;
            this.lblBuySell.Text = "B/S";
            //
            // fpBasketDetails
            //
            this.fpBasketDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpBasketDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBasketDetails.Location = new System.Drawing.Point(192, 28);
            this.fpBasketDetails.Name = "fpBasketDetails";
            this.fpBasketDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketDetails_Sheet1});
            this.fpBasketDetails.Size = new System.Drawing.Size(643, 163);
            this.fpBasketDetails.TabIndex = 57;
            //
            // fpBasketDetails_Sheet1
            //
            this.fpBasketDetails_Sheet1.Reset();
            this.fpBasketDetails_Sheet1.SheetName = "Sheet1";
            this.fpBasketDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketDetails_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpBasketDetails_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpBasketDetails_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpBasketDetails_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpBasketDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBasketDetails_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpBasketDetails_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.Rows.Default.Height = 18F;
            this.fpBasketDetails_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBasketDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // lblBasketName
            //
            this.lblBasketName.AutoSize = true;
            this.lblBasketName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasketName.Location = new System.Drawing.Point(4, 7);
            this.lblBasketName.Name = "lblBasketName";
            this.lblBasketName.Size = new System.Drawing.Size(83, 13);
            this.lblBasketName.TabIndex = 7;
            this.lblBasketName.Text = "Basket Name";
            //
            // lblBskOrdNo
            //
            this.lblBskOrdNo.AutoSize = true;
            this.lblBskOrdNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBskOrdNo.Location = new System.Drawing.Point(360, 7);
            this.lblBskOrdNo.Name = "lblBskOrdNo";
            this.lblBskOrdNo.Size = new System.Drawing.Size(86, 13);
            this.lblBskOrdNo.TabIndex = 9;
            this.lblBskOrdNo.Text = "Basket OrdNo";
            //
            // iBskBackOut
            //
            this.iBskBackOut.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.iBskBackOut.ImageSize = new System.Drawing.Size(16, 16);
            this.iBskBackOut.TransparentColor = System.Drawing.Color.Transparent;
            //
            // lblErrorMsg
            //
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(7, 202);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(224, 13);
            this.lblErrorMsg.TabIndex = 59;
            //
            // txtPercentage
            //
            this.txtPercentage.Location = new System.Drawing.Point(504, 198);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(73, 21);
            this.txtPercentage.TabIndex = 61;
            //
            // ckbConfirmOrder
            //
            this.ckbConfirmOrder.AutoSize = true;
            this.ckbConfirmOrder.Location = new System.Drawing.Point(237, 200);
            this.ckbConfirmOrder.Name = "ckbConfirmOrder";
            this.ckbConfirmOrder.Size = new System.Drawing.Size(140, 17);
            this.ckbConfirmOrder.TabIndex = 62;
            this.ckbConfirmOrder.Text = "Confirm Each Order";
            this.ckbConfirmOrder.UseVisualStyleBackColor = true;
            //
            // ckbPercentage
            //
            this.ckbPercentage.AutoSize = true;
            this.ckbPercentage.Location = new System.Drawing.Point(379, 200);
            this.ckbPercentage.Name = "ckbPercentage";
            this.ckbPercentage.Size = new System.Drawing.Size(124, 17);
            this.ckbPercentage.TabIndex = 63;
            this.ckbPercentage.Text = "% BackOut (Qty)";
            this.ckbPercentage.UseVisualStyleBackColor = true;
            this.ckbPercentage.CheckedChanged += new System.EventHandler(this.ckbPercentage_CheckedChanged);
            //
            // tmrBasketBackout
            //
            this.tmrBasketBackout.Interval = 25000;
            this.tmrBasketBackout.Tick += new System.EventHandler(this.tmrBasketBackout_Tick);
            //
            // nodeBasket
            //
            this.nodeBasket.BackColor = System.Drawing.Color.White;
            this.nodeBasket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nodeBasket.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeBasket.Location = new System.Drawing.Point(6, 28);
            this.nodeBasket.Name = "nodeBasket";
            this.nodeBasket.Size = new System.Drawing.Size(182, 163);
            this.nodeBasket.TabIndex = 64;
            this.nodeBasket.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.nodeBasket_NodeMouseClick);
            //
            // frmBasketBackOut
            //
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(837, 222);
            this.ControlBox = false;
            this.Controls.Add(this.nodeBasket);
            this.Controls.Add(this.ckbPercentage);
            this.Controls.Add(this.ckbConfirmOrder);
            this.Controls.Add(this.txtPercentage);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.fpBasketDetails);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblClientid);
            this.Controls.Add(this.lblBskOrdNo);
            this.Controls.Add(this.lblBasketName);
            this.Controls.Add(this.btnBackOut);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBasketBackOut";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Basket BackOut";
            this.Load += new System.EventHandler(this.frmBasketBackOut_Load);
            this.Activated += new System.EventHandler(this.frmBasketBackOut_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBasketBackOut_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBasketBackOut_Closing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrormsg_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmbasketBackOut_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }


}
