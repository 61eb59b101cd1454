/*
 * Keeps a grid of pending OIs: it adds rows from broadcast messages, removes them when an OI is
 * grabbed, and lets the user accept selected OIs by sending a binary request. On load the grid is
 * rebuilt from the GRAB_OI table rows whose OIB_USER_ID is -1. Each new row is inserted at index
 * 0, so row indexes shift, and a dictionary from OI number to a row tag is used to find a row
 * again. Broadcast handlers can be raised off the UI thread, so they re-enter themselves through
 * Invoke before touching the grid. The unread count in the window title goes up when a row arrives
 * and down when a row is first clicked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Security.Permissions;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Linq;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public class frmOIInbox : System.Windows.Forms.Form
    {

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Adds one extended window style bit to whatever the base form already requests.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams Result = base.CreateParams;
                // The OR keeps every style bit set by the base class and adds this one on top.
                Result.ExStyle |= 0x02000000;
                return Result;
            }
        }

        /// <summary>
        /// Rows are inserted at the top, so a stored row index would go stale; the counter value
        /// kept here is also written to the row's Tag, and later lookups find the row by that tag
        /// string.
        /// </summary>
        private Dictionary<double, int> OI2rowTagMap = new Dictionary<double, int>(); //Holds tag of fpSpread row based on OI-ID
        /// <summary>
        /// Holds row tag values (the counters from OI2rowTagMap), not OI numbers; it is filled on
        /// right-click in fpsOIInbox_CellClick and read by mnuAccept_Click.
        /// </summary>
        private List<int> bulkSelectedOIs = new List<int>();

        /// <summary>
        /// Column indexes must match the eight columns built by the designer; columns 0 and 1 are
        /// hidden there, so the read flag and OI number are stored in the grid but not shown.
        /// </summary>
        private const short COL_READ_FLAG = 0;
        private const short COL_OI_NUM = 1;
        private const short COL_STATUS = 2;
        private const short COL_INSTRUMENT = 3;
        private const short COL_NOTIFICATION = 4;
        private const short COL_EXPIRY = 5;
        private const short COL_OPTION = 6;
        private const short COL_STRIKE_PRICE = 7;

        /// <summary>
        /// Status texts written to COL_STATUS; the grab handlers compare against Accepted so that
        /// an OI is not processed twice.
        /// </summary>
        private const string New = "NEW";
        private const string Accepted = "GRABBED";

        private clsSocketLayer mobjSocket;
        private clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// Number of rows still marked unread; it is shown in brackets after the form's title.
        /// </summary>
        private int unreadNotifications;
        /// <summary>
        /// Static, so the counter is shared by every instance of the form; UpdateGrabOIInbox resets
        /// it to 0, and each added row takes the current value as its tag before it is incremented,
        /// which keeps tags unique until the next rebuild.
        /// </summary>
        private static int notificationCounter;

        /// <summary>
        /// Delegate types that let the broadcast handlers pass themselves to Control.Invoke and run
        /// again on the UI thread.
        /// </summary>
        private delegate void GRAB_FIX_OI_REQUEST(InteractiveStructure.FIX_OI_REQUEST FixOIRequest);
        private delegate void GRAB_OI_ACCEPT_BCAST(InteractiveStructure.INT_ERRORRESPONCESEND GrabOIAcceptResponse);

        /// <summary>
        /// The sockets are stored before SubscribeEvents reads mobjBroadCastSocket, and
        /// InitializeComponent must run before InitializeSpread because it creates the sheet that
        /// InitializeSpread configures.
        /// </summary>
        public frmOIInbox(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            this.mobjSocket = mobjSocket;
            this.mobjBroadCastSocket = mobjBroadCastSocket;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            InitializeResources();
            InitializeSpread();
            // Events are hooked last, so no broadcast can reach a grid that is not yet set up.
            SubscribeEvents();
        }

        private void InitializeResources()
        {
            try
            {
                Form tmpForm = this;
                // GetFormSettings takes the form by ref, which needs a local variable rather than
                // this.
                clsUICommon.GetFormSettings(ref tmpForm, clsConstantsEnums.EnumFormWindowType.Child);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "InitializeResources", ex);
            }
        }
        public void InitializeSpread()
        {
            try
            {
                // Saved column settings are loaded first; the row count is then cleared (the
                // designer creates 5 empty rows) and the column count is forced back to the 8 that
                // the COL_ constants address.
                SettingsManager.LoadFarPointColumnSettting(fpsOIInbox_Sheet, "OIInbox");
                fpsOIInbox_Sheet.RowCount = 0;
                fpsOIInbox_Sheet.ColumnCount = 8;

                // MultiRange allows several rows to be selected at once, which the bulk Accept
                // menu relies on.
                fpsOIInbox_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
                // Columns are addressed by fixed index, so moving them is blocked.
                fpsOIInbox.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "InitializeSpread", ex);
            }
        }

        private void frmOIInbox_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetFormPosition();
                // Fills the grid from the table each time the form loads, so OIs received while
                // the form was closed still appear.
                UpdateGrabOIInbox();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "frmOIInbox_Load", ex);
            }
        }
        private void SetFormPosition()
        {
            // Puts the form's right edge on the right edge of the primary screen, at a fixed top
            // of 110 pixels.
            this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
            this.Top = 110;
        }
        /// <summary>
        /// Adds one row for a newly broadcast OI, after checking the user type and the enabled
        /// exchange segments, and records the OI in the grab table through InsertOIToGrabTable.
        /// </summary>
        private void mobjBroadCastSocket_OnGrabFixOIBcastArrival(InteractiveStructure.FIX_OI_REQUEST FixOIRequest)
        {
            try
            {
                string instruName = string.Empty;
                string buyOrSell = string.Empty;
                string priceType = string.Empty;
                string oiNotification = string.Empty;
                string expiryDate = string.Empty;
                string optionType = string.Empty;
                string strikePrice = string.Empty;

                // On a non-UI thread the call is re-sent through Invoke with the same message and
                // this pass returns, so the code below runs on the UI thread only.
                if (this.InvokeRequired)
                {
                    this.Invoke(new GRAB_FIX_OI_REQUEST(mobjBroadCastSocket_OnGrabFixOIBcastArrival), new object[] { FixOIRequest });
                    return;
                }
                // A user of type 'H' ignores OIs whose handle instruction is "4".
                if (clsBALCommon.gobjclsLogin.UserType == 'H' &&
                    clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.HandleInstruction) == "4")
                {
                   return;
                }
                // Exchange filter: "ALL" needs both exchanges enabled for the segment; segment 'E'
                // checks the equity flags and any other segment checks the derivative flags. For
                // example, ExchangeId "NSE" with segment 'D' is dropped when gblnNSEDrv is false.
                // An exchange id other than ALL, NSE or BSE passes through unfiltered.
                if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.ExchangeId) == "ALL")
                {
                    if (FixOIRequest.IntRespHeader.Segment == Convert.ToChar("E"))
                    {
                        if (!(clsVariables.gblnBSE && clsVariables.gblnNSE))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!(clsVariables.gblnBSEDrv && clsVariables.gblnNSEDrv))
                        {
                            return;
                        }
                    }
                }
                else if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.ExchangeId) == "NSE")
                {
                    if (FixOIRequest.IntRespHeader.Segment == Convert.ToChar("E"))
                    {
                        if (!(clsVariables.gblnNSE))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!(clsVariables.gblnNSEDrv))
                        {
                            return;
                        }
                    }
                }
                else if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.ExchangeId) == "BSE")
                {
                    if (FixOIRequest.IntRespHeader.Segment == Convert.ToChar("E"))
                    {
                        if (!(clsVariables.gblnBSE))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!(clsVariables.gblnBSEDrv))
                        {
                            return;
                        }
                    }
                }

                // A repeated broadcast for an OI number already in the map adds nothing.
                if(!OI2rowTagMap.ContainsKey(FixOIRequest.subOIRequest.SubOIData.InternalOINumber))
                {

                    // Inserts one row at index 0, so the newest OI sits at the top and all writes
                    // below target row 0.
                    fpsOIInbox_Sheet.Rows.Add(0, 1);
                    instruName = clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.SecurityId);
                    // Side "1" or "B" is Buy in blue, and "2" or "S" is Sell in red; any other
                    // side leaves the word empty and the default fore color.
                    if ((clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.Side) == "1") ||
                        (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.Side) == "B"))
                    {
                        fpsOIInbox_Sheet.Rows[0].ForeColor = Color.Blue;
                        buyOrSell = "Buy";
                    }
                    else if ((clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.Side) == "2") ||
                        (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.Side) == "S"))
                    {
                        fpsOIInbox_Sheet.Rows[0].ForeColor = Color.Red;
                        buyOrSell = "Sell";
                    }
                    // The light yellow background marks the row as unread; the cell click handler
                    // turns it white.
                    fpsOIInbox_Sheet.Rows[0].BackColor = Color.LightYellow;

                    // Equity rows show "EQUITY" with dashes in the expiry, option and strike
                    // columns; other segments read these from the INSTRUMENT table row matching
                    // the security id, using the first match.
                    if (FixOIRequest.IntRespHeader.Segment.ToString() == "E")
                    {
                        instruName = "EQUITY";
                        expiryDate = "--";
                        optionType = "--";
                        strikePrice = "--";
                    }
                    else
                    {
                        DataRow[] dr = clsBALCommon.gobjclsFunction.GetDataTableResult(EnumGlobalDataTable.INSTRUMENT, "SEM_SMST_SECURITY_ID = '" + instruName + "'");
                        instruName = dr[0]["INSTRUMENT_NAME"].ToString();
                        if (dr[0]["EXPIRY_DATE"] != null)
                        {
                            expiryDate = clsBALCommon.gobjclsFunction.ConvToFormDate(dr[0]["EXPIRY_DATE"].ToString());
                        }
                        if (dr[0]["OPTION_TYPE"] != null)
                        {
                            optionType = dr[0]["OPTION_TYPE"].ToString();
                        }
                        if (dr[0]["STRIKE_PRICE"] != null)
                        {
                            strikePrice = dr[0]["STRIKE_PRICE"].ToString();
                        }
                    }
                    // Price text by order type: "2" shows the price, "9" shows "CD" followed by
                    // the price when it is non-zero (price 101.5 gives "CD101.5", price 0 gives
                    // "CD"), and "1" shows "MKT"; any other type leaves it empty.
                    if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.OrderType) == "2")
                    {
                        priceType = FixOIRequest.subOIRequest.SubOIData.Price.ToString();
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.OrderType) == "9")
                    {
                        if (FixOIRequest.subOIRequest.SubOIData.Price != 0)
                        {
                            priceType = "CD" + FixOIRequest.subOIRequest.SubOIData.Price.ToString();
                        }
                        else
                        {
                            priceType = "CD";
                        }
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.OrderType) == "1")
                    {
                        priceType = "MKT";
                    }

                    // Read flag 0 means unread; the cell click handler sets it to 1.
                    fpsOIInbox_Sheet.Cells[0, COL_READ_FLAG].Value = 0;
                    fpsOIInbox_Sheet.Cells[0, COL_OI_NUM].Text = FixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString();
                    fpsOIInbox_Sheet.Cells[0, COL_STATUS].Text = New;

                    fpsOIInbox_Sheet.Cells[0, COL_INSTRUMENT].Text = instruName;

                    // Builds text such as "For ACC1 Buy 100 SYM @ MKT" from account, side,
                    // quantity, symbol and price text.
                    oiNotification += "For " + clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.AccountID);
                    oiNotification += " " + buyOrSell + " " + FixOIRequest.subOIRequest.SubOIData.OrderQuantity.ToString() + " ";
                    oiNotification += clsBALCommon.gobjclsFunction.getString(FixOIRequest.subOIRequest.SubOIData.Symbol) + " @ " + priceType;
                    fpsOIInbox_Sheet.Cells[0, COL_NOTIFICATION].Text = oiNotification;

                    fpsOIInbox_Sheet.Cells[0, COL_EXPIRY].Text = expiryDate;
                    fpsOIInbox_Sheet.Cells[0, COL_OPTION].Text = optionType;
                    fpsOIInbox_Sheet.Cells[0, COL_STRIKE_PRICE].Text = strikePrice;

                    // Tag, map entry and counter increment go together: the row's Tag string and
                    // the dictionary value must be the same counter so later lookups by tag find
                    // this row.
                    fpsOIInbox_Sheet.Rows[0].Tag = notificationCounter.ToString();
                    OI2rowTagMap.Add(FixOIRequest.subOIRequest.SubOIData.InternalOINumber, notificationCounter);
                    notificationCounter++;
                    // Raises the unread count and rewrites the title, e.g. a base title with 3
                    // unread becomes "<title> (3)".
                    unreadNotifications = unreadNotifications + 1;
                    this.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name) + " (" + unreadNotifications.ToString() + ")";
                    // Signals the blotter with AddIcon(1, true) and posts a system message about
                    // the new OI.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.AddIcon(1, true);
                  
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("New OI : " + FixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + " has been recieved for Grabbing in the Inbox");
                    // For OI-Inbox System Notifications
                    clsBALCommon.gobjclsOIGrabbing.InsertOIToGrabTable(FixOIRequest);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "mobjBroadCastSocket_OnGrabFixOIBcastArrival", ex);
            }
        }
        /// <summary>
        /// Handles the broadcast that an OI has been grabbed: it removes the OI's row, marks the
        /// table row as Dealing for the grabbing user, and posts a message.
        /// </summary>
        private void mobjBroadCastSocket_OnGrabOIAcceptBcastArrival(InteractiveStructure.INT_ERRORRESPONCESEND GrabOIAcceptResponse)
        {
            try
            {
                string status = string.Empty;
                string[] responseString = null;
                // Same UI-thread re-entry as the arrival handler.
                if (this.InvokeRequired)
                {
                    this.Invoke(new GRAB_OI_ACCEPT_BCAST(mobjBroadCastSocket_OnGrabOIAcceptBcastArrival), new object[] { GrabOIAcceptResponse });
                    return;
                }
                // The message text carries "OI number|user id"; for example "12345|77" gives OI
                // 12345 and user 77.
                responseString = GrabOIAcceptResponse.ErrorMessage.ToString().Split(Convert.ToChar("|"));
                double internalOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(responseString[0]);
                int grabbedUser = clsBALCommon.gobjclsFunction.ConvertToInt(responseString[1]);
                // OIs not shown in this inbox are ignored.
                if (OI2rowTagMap.ContainsKey(internalOINumber))
                {
                    int rowIndex = fpsOIInbox_Sheet.Rows[OI2rowTagMap[internalOINumber].ToString()].Index;
                    // Skips a row already marked grabbed, so a repeated broadcast does not update
                    // the table or post a second message.
                    if (fpsOIInbox_Sheet.Cells[rowIndex, COL_STATUS].Text != Accepted)
                    {
                        status = " >> " + grabbedUser.ToString();
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_STATUS].Text = Accepted;
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_NOTIFICATION].Text = fpsOIInbox_Sheet.Cells[rowIndex, COL_NOTIFICATION].Text + status;
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_READ_FLAG].Value = 0;
                        fpsOIInbox_Sheet.Rows[rowIndex].ForeColor = Color.Gray;
                        fpsOIInbox_Sheet.Rows[rowIndex].BackColor = Color.LightYellow;
                        // The row and its map entry are both removed, so the grid and OI2rowTagMap
                        // stay in step and later broadcasts for this OI are ignored.
                        fpsOIInbox_Sheet.Rows.Remove(rowIndex, 1);
                        OI2rowTagMap.Remove(internalOINumber);
                        // Setting OIB_USER_ID to the grabbing user keeps this OI out of the next
                        // rebuild, which selects only rows with user id -1.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("Update GRAB_OI set OIB_STATUS = 'Dealing', OIB_USER_ID = " + grabbedUser.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString());
                        clsMain.gobjFrmMdi.gobjfrmBlotter.AddIcon(2, true);
                        // The message leaves out the user id when the grabber is the logged-in
                        // user.
                        if (grabbedUser.ToString().Trim() == clsBALCommon.gobjclsLogin.UserId)
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OI : " + internalOINumber.ToString() + " has been Grabbed");
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OI : " + internalOINumber.ToString() + " has been Grabbed by " + grabbedUser.ToString() );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "mobjBroadCastSocket_OnGrabOIAcceptBcastArrival", ex);
            }
        }
        /// <summary>
        /// A click on an unread row marks it read; a right-click also collects the selected rows
        /// and enables the context menu items to match.
        /// </summary>
        private void fpsOIInbox_CellClick(System.Object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                int rowIndex = 0;
                // Nothing is done while the sheet has no filled rows.
                if (fpsOIInbox_Sheet.NonEmptyRowCount != 0)
                {
                    // Column 0 is the read flag; a header click or an empty cell is skipped, and
                    // only a flag that parses to 0 is flipped, so the unread count drops once per
                    // row.
                    if (!e.RowHeader && fpsOIInbox_Sheet.Cells[e.Row, 0].Text != string.Empty && clsBALCommon.gobjclsFunction.ConvertToInt(fpsOIInbox_Sheet.Cells[e.Row, 0].Text.Trim()) == 0)
                    {
                        fpsOIInbox_Sheet.Cells[e.Row, 0].Value = 1;
                        fpsOIInbox_Sheet.Rows[e.Row].BackColor = Color.White;
                        unreadNotifications = unreadNotifications - 1;
                        this.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name) + " (" + unreadNotifications.ToString() + ")";
                    }

                    if (e.Button == System.Windows.Forms.MouseButtons.Right && !e.ColumnHeader)
                    {
                        // The menu is attached at click time, and the row under the pointer
                        // becomes the active row that View Details reads.
                        fpsOIInbox.ContextMenuStrip = mnuOIInbox;
                        FarPoint.Win.Spread.HitTestInformation hi = fpsOIInbox.HitTest(e.X, e.Y);
                        if (hi.RowViewport >= 0 && hi.ColumnViewport >= 0)
                        {
                            fpsOIInbox_Sheet.ActiveRowIndex = fpsOIInbox.GetCellFromPixel(hi.RowViewport, hi.ColumnViewport, e.X, e.Y).Row;
                        }

                        // Rebuilt on every right-click: each mapped OI's row is found by tag and
                        // its tag is kept when that row is selected.
                        bulkSelectedOIs.Clear();
                        foreach (double OI in OI2rowTagMap.Keys)
                        {
                            rowIndex = fpsOIInbox_Sheet.Rows[OI2rowTagMap[OI].ToString()].Index;
                            if (fpsOIInbox_Sheet.IsSelected(rowIndex,-1))
                            {
                                bulkSelectedOIs.Add(OI2rowTagMap[OI]);
                            }
                        }

                        // No selection disables both items, one row enables both, and several rows
                        // enable Accept but not View Details, which shows a single OI.
                        if (bulkSelectedOIs.Count == 0)
                        {
                            mnuAccept.Enabled = false;
                            mnuViewDetails.Enabled = false;
                        }
                        else if (bulkSelectedOIs.Count == 1)
                        {
                            mnuAccept.Enabled = true;
                            mnuViewDetails.Enabled = true;
                        }
                        else
                        {
                            mnuAccept.Enabled = true;
                            mnuViewDetails.Enabled = false;
                        }
                        this.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "fpsOIInbox_CellClick", ex);
            }
        }
        /// <summary>
        /// Sends an accept for each row collected on the last right-click.
        /// </summary>
        private void mnuAccept_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < bulkSelectedOIs.Count; i++)
                {
                    // Finds each row by tag, converts the model row index to a view row index,
                    // reads the OI number from column 1 and passes it to Accept.
                    Accept(clsBALCommon.gobjclsFunction.ConvertToDouble(fpsOIInbox_Sheet.Cells[fpsOIInbox_Sheet.GetViewRowFromModelRow(fpsOIInbox_Sheet.Rows[bulkSelectedOIs[i].ToString()].Index), 1].Text.Trim()));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "frmOIInbox_mnuAccept_Click", ex);
            }
        }
        /// <summary>
        /// Uses one details window kept on the MDI form: when none exists it is created for the
        /// active row's OI, with Accept set only when that row's status is NEW; an existing window
        /// is just reactivated and keeps the OI it was opened with.
        /// </summary>
        private void mnuViewDetails_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails = new frmOIInboxShowDetails();
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.OINum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsOIInbox_Sheet.Cells[fpsOIInbox_Sheet.ActiveRowIndex, 1].Text.Trim());
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.Accept = (fpsOIInbox_Sheet.Cells[fpsOIInbox_Sheet.ActiveRowIndex, 2].Text.Trim() == New) ? true : false;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "mnuViewDetails_Click", ex);
            }
        }

        private void frmOIInbox_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Hooks both broadcast events; it must be paired with UnSubscribeEvents when the form
        /// closes.
        /// </summary>
        private void SubscribeEvents()
        {
            if (mobjBroadCastSocket != null)
            {
                mobjBroadCastSocket.OnGrabFixOIBcastArrival += new clsBcastHandlerLayer.GRAB_FIX_OI_REQUEST_EventHandler(mobjBroadCastSocket_OnGrabFixOIBcastArrival);
                mobjBroadCastSocket.OnGrabOIAcceptBcastArrival += new clsBcastHandlerLayer.GRAB_OI_ACCEPT_BCAST_EventHandler(mobjBroadCastSocket_OnGrabOIAcceptBcastArrival);
            }
        }
        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when they have
        /// the same target and method.
        /// </summary>
        private void UnSubscribeEvents()
        {
            if (mobjBroadCastSocket != null)
            {
                mobjBroadCastSocket.OnGrabFixOIBcastArrival -= new clsBcastHandlerLayer.GRAB_FIX_OI_REQUEST_EventHandler(mobjBroadCastSocket_OnGrabFixOIBcastArrival);
                mobjBroadCastSocket.OnGrabOIAcceptBcastArrival -= new clsBcastHandlerLayer.GRAB_OI_ACCEPT_BCAST_EventHandler(mobjBroadCastSocket_OnGrabOIAcceptBcastArrival);
            }
        }
        /// <summary>
        /// Does the same row removal and table update as the accept broadcast for an OI number and
        /// user id passed in by a caller; its message never names the user.
        /// </summary>
        public void UpdateGrabbedOI(double OINum, int UserId)
        {
            try
            {
                string status = string.Empty;
                if (OI2rowTagMap.ContainsKey(OINum))
                {
                    int rowIndex = fpsOIInbox_Sheet.Rows[OI2rowTagMap[OINum].ToString()].Index;
                    if (fpsOIInbox_Sheet.Cells[rowIndex, COL_STATUS].Text != Accepted)
                    {
                        status = " >> " + UserId.ToString();
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_STATUS].Text = Accepted;
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_NOTIFICATION].Text = fpsOIInbox_Sheet.Cells[rowIndex, COL_NOTIFICATION].Text + status;
                        fpsOIInbox_Sheet.Cells[rowIndex, COL_READ_FLAG].Value = 0;
                        fpsOIInbox_Sheet.Rows[rowIndex].ForeColor = Color.Gray;
                        fpsOIInbox_Sheet.Rows[rowIndex].BackColor = Color.LightYellow;
                        fpsOIInbox_Sheet.Rows.Remove(rowIndex, 1);
                        OI2rowTagMap.Remove(OINum);
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("Update GRAB_OI set OIB_STATUS = 'Dealing', OIB_USER_ID = " + UserId.ToString() + " where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString());
                        clsMain.gobjFrmMdi.gobjfrmBlotter.AddIcon(2, true);
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OI : " + OINum.ToString() + " has been Grabbed");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "UpdateGrabbedOI", ex);
            }
        }
        /// <summary>
        /// Returns the sheet's filled row count, or 0 when reading it throws.
        /// </summary>
        public int GetGrabOICount()
        {
            int grabOICount = 0;
            try
            {
                grabOICount = fpsOIInbox_Sheet.NonEmptyRowCount;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "GetGrabOICount", ex);
            }
            return grabOICount;
        }

        /// <summary>
        /// Rebuilds the grid from scratch: the counters, map and rows are cleared first so tags
        /// restart at 0 and match the new map. Each table row is inserted at index 0, so the last
        /// table row ends up at the top.
        /// </summary>
        public void UpdateGrabOIInbox()
        {
            try
            {
                DataTable dtbl;
                string buyOrSell = string.Empty;
                string priceType = string.Empty;
                string oiNotification = string.Empty;

                notificationCounter = 0;
                unreadNotifications = 0;
                OI2rowTagMap.Clear();
                fpsOIInbox_Sheet.Rows.Clear();
                dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("Select * from GRAB_OI where OIB_USER_ID = -1");
                if (dtbl != null && dtbl.Rows.Count > 0)
                {
                    for (int cnt = 0; cnt < dtbl.Rows.Count; cnt++)
                    {
                        fpsOIInbox_Sheet.Rows.Add(0, 1);

                        // These strings are reset for every table row, because the notification is
                        // built by appending.
                        oiNotification = string.Empty;
                        buyOrSell = string.Empty;
                        priceType = string.Empty;
                        if ((dtbl.Rows[cnt]["OIB_SIDE"].ToString() == "1") ||
                            (dtbl.Rows[cnt]["OIB_SIDE"].ToString() == "B"))
                        {
                            fpsOIInbox_Sheet.Rows[0].ForeColor = Color.Blue;
                            buyOrSell = "Buy";
                        }
                        else if ((dtbl.Rows[cnt]["OIB_SIDE"].ToString() == "2") ||
                            (dtbl.Rows[cnt]["OIB_SIDE"].ToString() == "S"))
                        {
                            fpsOIInbox_Sheet.Rows[0].ForeColor = Color.Red;
                            buyOrSell = "Sell";
                        }

                        if (dtbl.Rows[cnt]["OIB_ORDER_TYPE"].ToString() == "2")
                        {
                            priceType = dtbl.Rows[cnt]["OIB_PRICE"].ToString();
                        }
                        else if (dtbl.Rows[cnt]["OIB_ORDER_TYPE"].ToString() == "9")
                        {
                            // The price is compared as text here, so only a value whose text is
                            // exactly "0" gives a bare "CD".
                            if (dtbl.Rows[cnt]["OIB_PRICE"].ToString() != "0")
                            {
                                priceType = "CD" + dtbl.Rows[cnt]["OIB_PRICE"].ToString();
                            }
                            else
                            {
                                priceType = "CD";
                            }
                        }
                        else if (dtbl.Rows[cnt]["OIB_ORDER_TYPE"].ToString() == "1")
                        {
                            priceType = "MKT";
                        }

                        oiNotification += "For " + dtbl.Rows[cnt]["OIB_CLIENT_ID"].ToString();
                        oiNotification += " " + buyOrSell + " " + dtbl.Rows[cnt]["OIB_QUANTITY"].ToString() + " ";
                        oiNotification += dtbl.Rows[cnt]["OIB_SYMBOL"].ToString() + " @ " + priceType;

                        fpsOIInbox_Sheet.Cells[0, COL_OI_NUM].Text = dtbl.Rows[cnt]["OIB_INT_ORDINSTRUCT_ID"].ToString();
                        // A user id of -1 or 0 makes the row a NEW, unread row counted in the
                        // title; any other id makes it a grey, read, grabbed row with " >> user
                        // id" appended.
                        if ((dtbl.Rows[cnt]["OIB_USER_ID"].ToString() == "-1") || (dtbl.Rows[cnt]["OIB_USER_ID"].ToString() == "0"))
                        {
                            fpsOIInbox_Sheet.Rows[0].BackColor = Color.LightYellow;
                            fpsOIInbox_Sheet.Cells[0, COL_READ_FLAG].Value = 0;
                            fpsOIInbox_Sheet.Cells[0, COL_STATUS].Text = New;
                            fpsOIInbox_Sheet.Cells[0, COL_NOTIFICATION].Text = oiNotification;
                            unreadNotifications = unreadNotifications + 1;
                            this.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name) + " (" + unreadNotifications.ToString() + ")";
                        }
                        else
                        {
                            fpsOIInbox_Sheet.Rows[0].BackColor = Color.White;
                            fpsOIInbox_Sheet.Rows[0].ForeColor = Color.Gray;
                            fpsOIInbox_Sheet.Cells[0, COL_READ_FLAG].Value = 1;
                            fpsOIInbox_Sheet.Cells[0, COL_STATUS].Text = Accepted;
                            oiNotification += " >> " + dtbl.Rows[cnt]["OIB_USER_ID"].ToString();
                            fpsOIInbox_Sheet.Cells[0, COL_NOTIFICATION].Text = oiNotification;
                        }

                        // A non-equity row takes expiry, option and strike from the table; an
                        // equity row shows dashes, as the broadcast handler does.
                        if (dtbl.Rows[cnt]["OIB_INSTRUMENT"].ToString() != "EQUITY")
                        {
                            fpsOIInbox_Sheet.Cells[0, COL_INSTRUMENT].Text = dtbl.Rows[cnt]["OIB_INSTRUMENT"].ToString();
                            fpsOIInbox_Sheet.Cells[0, COL_EXPIRY].Text = dtbl.Rows[cnt]["OIB_EXPDATE"].ToString();
                            fpsOIInbox_Sheet.Cells[0, COL_OPTION].Text = dtbl.Rows[cnt]["OIB_OPTION_TYPE"].ToString();
                            fpsOIInbox_Sheet.Cells[0, COL_STRIKE_PRICE].Text = dtbl.Rows[cnt]["OIB_STRIKE_PRICE"].ToString();
                        }
                        else
                        {
                            fpsOIInbox_Sheet.Cells[0, COL_INSTRUMENT].Text = dtbl.Rows[cnt]["OIB_INSTRUMENT"].ToString();
                            fpsOIInbox_Sheet.Cells[0, COL_EXPIRY].Text = "--";
                            fpsOIInbox_Sheet.Cells[0, COL_OPTION].Text = "--";
                            fpsOIInbox_Sheet.Cells[0, COL_STRIKE_PRICE].Text = "--";
                        }
                        fpsOIInbox_Sheet.Rows[0].Tag = notificationCounter.ToString();
                        // The key is the OI id parsed to double, so it must parse to the same
                        // value the broadcast handlers look up.
                        OI2rowTagMap.Add(clsBALCommon.gobjclsFunction.ConvertToDouble(dtbl.Rows[cnt]["OIB_INT_ORDINSTRUCT_ID"].ToString()), notificationCounter);
                        notificationCounter++;
                    }
                }
                dtbl = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "UpdateGrabOIInbox", ex);
            }
        }
        /// <summary>
        /// Signals the blotter with AddIcon(1, true) when the inbox still has filled rows.
        /// </summary>
        public void GrabOiAssigned()
        {
            try
            {
                if (fpsOIInbox_Sheet.NonEmptyRowCount > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.AddIcon(1, true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "GrabOiAssigned", ex);
            }
        }
        /// <summary>
        /// Builds a FIX_OI_REQ_ACK_REJ for one OI from its GRAB_OI table row and sends the
        /// serialized bytes through the MDI form. Any failure, such as no table row, a price not
        /// stored as double or an unparsable spread indicator, is logged and nothing is sent.
        /// </summary>
        public void Accept(double OINum)
        {
            try
            {
                InteractiveStructure.FIX_OI_REQ_ACK_REJ acceptOI = new InteractiveStructure.FIX_OI_REQ_ACK_REJ();
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader("Select * from GRAB_OI where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString());
                // Text fields are right-padded to the fixed lengths the structure uses (68, 30, 4,
                // 255, 1, 12); PadRight does not shorten a longer value.
                acceptOI.ClOrdId = dt.Rows[0]["OIB_CLORD_ID"].ToString().PadRight(68).ToCharArray();
                acceptOI.AccountID = dt.Rows[0]["OIB_CLIENT_ID"].ToString().PadRight(30).ToCharArray();
                acceptOI.Currency = dt.Rows[0]["OIB_CURRENCY"].ToString().PadRight(4).ToCharArray();
                acceptOI.Text = dt.Rows[0]["OIB_DEALING_INSTRUCTION"].ToString().PadRight(255).ToCharArray();
                acceptOI.TimeInForce = dt.Rows[0]["OIB_TIMEINFORCE"].ToString().PadRight(1).ToCharArray();
                acceptOI.Price = (double)dt.Rows[0]["OIB_PRICE"];
                acceptOI.SchTime = 0;
                acceptOI.SecurityId = dt.Rows[0]["OIB_SECURITY_ID"].ToString().PadRight(12).ToCharArray();
                acceptOI.SpreadIndicator = Int16.Parse(dt.Rows[0]["OIB_SPREAD_IND"].ToString());
                acceptOI.SecurityId1 = dt.Rows[0]["OIB_SECURITY_ID1"].ToString().PadRight(12).ToCharArray();
                // The transaction code depends on the source flag: "3" and "4" each set their own
                // code, and any other flag leaves the structure's default.
                if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3")
                {
                    acceptOI.IntReqHeader.InternalTransCode = -1150;
                }
                else if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                {
                    acceptOI.IntReqHeader.InternalTransCode = -1056;
                }
                // An "ALL" exchange puts NSE in the header, while the Exchange field below keeps
                // the stored value.
                if (dt.Rows[0]["OIB_EXCHANGE_ID"].ToString() == "ALL")
                {
                    acceptOI.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else
                {
                    acceptOI.IntReqHeader.ExcgId = dt.Rows[0]["OIB_EXCHANGE_ID"].ToString().PadRight(6).ToCharArray();
                }
                acceptOI.Exchange = dt.Rows[0]["OIB_EXCHANGE_ID"].ToString().PadRight(6).ToCharArray();
                // The segment is "E" for an EQUITY instrument and "D" for anything else.
                if (dt.Rows[0]["OIB_INSTRUMENT"].ToString() == "EQUITY")
                {
                    acceptOI.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    acceptOI.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                // Convert.ToInt32 throws when the login user id is not numeric, which goes to the
                // catch.
                acceptOI.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                acceptOI.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                acceptOI.InternalOINumber = OINum;
                acceptOI.SerialNumber = (short)clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["OIB_SL_NO"].ToString());
                // The length is taken from the marshalled structure size after all fields are set;
                // Twiddle runs after it and before RawSerialize, so it sees the final field
                // values.
                acceptOI.IntReqHeader.MsgLength = (short)Marshal.SizeOf(acceptOI);
                acceptOI.Twiddle();
                byte[] acceptOIData = clsBALCommon.RawSerialize(acceptOI);
                clsMain.gobjFrmMdi.SendDataToOrs(acceptOIData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "Accept", ex);
            }
        }

        /// <summary>
        /// Unhooking the broadcast events and clearing the MDI form's reference lets the next open
        /// create a fresh inbox.
        /// </summary>
        private void frmOIInbox_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmOIInbox = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.UI, this.Name, "frmOIInbox_FormClosed", ex);
            }
        }
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here; base.Dispose handles the
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid control and its one sheet; the sheet holds all rows and cells the code above
        /// reads and writes.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsOIInbox;
        internal FarPoint.Win.Spread.SheetView fpsOIInbox_Sheet;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private System.Windows.Forms.ContextMenuStrip mnuOIInbox;
        /// <summary>
        /// Context menu items enabled or disabled by the right-click handler.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAccept;
        private System.Windows.Forms.ToolStripMenuItem mnuViewDetails;
        /// <summary>
        /// Builds the grid with eight labelled columns, hiding the read flag and OI number columns,
        /// creates the two-item context menu, and wires the click, load and close handlers. It sets
        /// 5 rows, which InitializeSpread clears.
        /// </summary>
        private void InitializeComponent()
        {
	        this.components = new System.ComponentModel.Container();
	        this.fpsOIInbox = new FarPoint.Win.Spread.FpSpread();
	        this.fpsOIInbox_Sheet = new FarPoint.Win.Spread.SheetView();
	        this.mnuOIInbox = new System.Windows.Forms.ContextMenuStrip(this.components);
	        this.mnuAccept = new System.Windows.Forms.ToolStripMenuItem();
	        this.mnuViewDetails = new System.Windows.Forms.ToolStripMenuItem();

	        ((System.ComponentModel.ISupportInitialize)(this.fpsOIInbox)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.fpsOIInbox_Sheet)).BeginInit();
	        this.mnuOIInbox.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // fpsOIInbox
	        // 
	        this.fpsOIInbox.AccessibleDescription = "fpsOIInbox, Sheet1, Row 0, Column 0, ";
	        this.fpsOIInbox.BackColor = System.Drawing.SystemColors.Control;
	        this.fpsOIInbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.fpsOIInbox.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.fpsOIInbox.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
	        this.fpsOIInbox.Location = new System.Drawing.Point(0, 0);
	        this.fpsOIInbox.Name = "fpsOIInbox";
	        this.fpsOIInbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
	        this.fpsOIInbox.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsOIInbox_Sheet});
	        this.fpsOIInbox.Size = new System.Drawing.Size(354, 109);
	        this.fpsOIInbox.TabIndex = 16;
	        this.fpsOIInbox.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
	        this.fpsOIInbox.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsOIInbox_CellClick);
	        // 
	        // fpsOIInbox_Sheet
	        // 
	        this.fpsOIInbox_Sheet.Reset();
	        this.fpsOIInbox_Sheet.SheetName = "Sheet1";
	        // Formulas and custom names must be loaded with R1C1 reference style
	        this.fpsOIInbox_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
	        this.fpsOIInbox_Sheet.ColumnCount = 8;
	        this.fpsOIInbox_Sheet.RowCount = 5;
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Read Flag";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "OI Num";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Status";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Instrument";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "Notification";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "Expiry Dt";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "Option";
	        this.fpsOIInbox_Sheet.ColumnHeader.Cells.Get(0, 7).Value = "Strike Price";

	        FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
	        this.fpsOIInbox_Sheet.Columns.Get(0).CellType = textCellType1;
	        this.fpsOIInbox_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
	        this.fpsOIInbox_Sheet.Columns.Get(0).Label = "Read Flag";
	        this.fpsOIInbox_Sheet.Columns.Get(0).Resizable = false;
	        this.fpsOIInbox_Sheet.Columns.Get(0).Visible = false;

	        FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
	        this.fpsOIInbox_Sheet.Columns.Get(1).CellType = textCellType2;
	        this.fpsOIInbox_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
	        this.fpsOIInbox_Sheet.Columns.Get(1).Label = "OI Num";
	        this.fpsOIInbox_Sheet.Columns.Get(1).Resizable = false;
	        this.fpsOIInbox_Sheet.Columns.Get(1).Visible = false;

	        FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
	        this.fpsOIInbox_Sheet.Columns.Get(2).CellType = textCellType3;
	        this.fpsOIInbox_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
	        this.fpsOIInbox_Sheet.Columns.Get(2).Label = "Status";
	        this.fpsOIInbox_Sheet.Columns.Get(2).Resizable = false;
	        this.fpsOIInbox_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
	        this.fpsOIInbox_Sheet.Columns.Get(3).Label = "Instrument";
	        this.fpsOIInbox_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
	        this.fpsOIInbox_Sheet.Columns.Get(4).Label = "Notification";
	        this.fpsOIInbox_Sheet.Columns.Get(4).Width = 300F;
	        this.fpsOIInbox_Sheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
	        this.fpsOIInbox_Sheet.Columns.Get(5).Label = "Expiry Dt";
	        this.fpsOIInbox_Sheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
	        this.fpsOIInbox_Sheet.Columns.Get(6).Label = "Option";
	        this.fpsOIInbox_Sheet.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
	        this.fpsOIInbox_Sheet.Columns.Get(7).Label = "Strike Price";
	        this.fpsOIInbox_Sheet.Columns.Get(7).Width = 70F;
	        this.fpsOIInbox_Sheet.RowHeader.Columns.Default.Resizable = false;
	        this.fpsOIInbox_Sheet.RowHeader.Columns.Get(0).Width = 23F;
	        this.fpsOIInbox_Sheet.RowHeader.Visible = false;
	        this.fpsOIInbox_Sheet.Rows.Default.Height = 18F;
	        // Formulas and custom names must be loaded with R1C1 reference style
	        this.fpsOIInbox_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

	        // 
	        // mnuOIInbox
	        // 
	        this.mnuOIInbox.BackColor = System.Drawing.Color.AliceBlue;
	        this.mnuOIInbox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.mnuOIInbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccept,
            this.mnuViewDetails});
	        this.mnuOIInbox.Name = "mnuBlotter";
	        this.mnuOIInbox.Size = new System.Drawing.Size(145, 48);
	        // 
	        // mnuAccept
	        // 
	        this.mnuAccept.Name = "mnuAccept";
	        this.mnuAccept.Size = new System.Drawing.Size(144, 22);
	        this.mnuAccept.Text = "Accept";
	        this.mnuAccept.Click += new System.EventHandler(this.mnuAccept_Click);
	        // 
	        // mnuViewDetails
	        // 
	        this.mnuViewDetails.Name = "mnuViewDetails";
	        this.mnuViewDetails.Size = new System.Drawing.Size(144, 22);
	        this.mnuViewDetails.Text = "View Details";
	        this.mnuViewDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
	        // 
	        // frmOIInbox
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(354, 109);
	        this.ControlBox = false;
	        this.Controls.Add(this.fpsOIInbox);
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "frmOIInbox";
	        this.ShowInTaskbar = false;
	        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	        this.Text = "OI Inbox";
	        this.Load += new System.EventHandler(this.frmOIInbox_Load);
	        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOIInbox_FormClosed);
	        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOIInbox_FormClosing);
	        ((System.ComponentModel.ISupportInitialize)(this.fpsOIInbox)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.fpsOIInbox_Sheet)).EndInit();
	        this.mnuOIInbox.ResumeLayout(false);
	        this.ResumeLayout(false);

        }

        #endregion
       
    }
}
