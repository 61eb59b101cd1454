/*
 * Shows a grid of dealers for a bulk assign/reassign or delegate/redelegate action, chosen by the
 * global OIBulkAction, and fills it in one of three ways. ShowDealerList copies rows of the
 * locally held dealer table, filtered by ID prefix and user type, into gdtDealerList, which is
 * bound to the grid. Active-dealer and re-dealer responses arrive from the socket layer as a
 * header giving the entry count, then detail packets of type D and a final packet of type T. The
 * header resets the shared count and list, the packets fill them, and the T packet triggers a
 * DEALER_MASTER query whose rows replace the grid. Errors and empty results are appended as lines
 * to txterror, and the two dealer-list buttons are enabled again when a response step ends.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Class for Assign Bulk Order
    /// </summary>
    public partial class frmBulkAssign : Form
    {
        #region Class Variable Declaration
        clsSocketLayer mobjSocket;
        public bool mbHasSomeError;
        /// <summary>
        /// Fields through _activeDealer are declared here but not read or written by the methods in
        /// this file.
        /// </summary>
        private long mlDealerId;
        private double mdExeQuantity;
        private clsOrderInstruction _orderInstruction = null;
        /// <summary>
        /// Table bound to the grid by ShowDealerList; it is created, with its three columns, only
        /// by the socket constructor.
        /// </summary>
        DataTable gdtDealerList;
        ActiveDealer _activeDealer = null;
        /// <summary>
        /// One SEGMENT_STATUS slot per active dealer; ActiveDealerListHdr sizes it to the announced
        /// count and ActiveDealerList overwrites the slots packet by packet.
        /// </summary>
        List<InteractiveStructure.SEGMENT_STATUS> arrDealerSegStatus = new List<InteractiveStructure.SEGMENT_STATUS>();
        /// <summary>
        /// Dealer IDs from re-dealer packets; REDealerListHdr clears it and REDealerList appends to
        /// it.
        /// </summary>
        List<int> arrDealerId = new List<int>();
        /// <summary>
        /// Shared by both response flows: a header sets it to the total entry count, and each D
        /// packet lowers it, so it holds the number of entries still to come.
        /// </summary>
        int liNumOfDealerId;
        #endregion Class Variable Declaration

        #region Create Param
        /// <summary>
        /// Window creation parameters with composited painting
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, which keeps the grid from flickering while it is refilled.
                cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion Create Param

        #region InitializeResources
        /// <summary>
        /// Initialize form settings and the resource texts of the controls
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                System.Windows.Forms.Form lobjForm = this;
                // GetFormSettings takes the form by ref, so the local copy of this is needed to
                // pass it.
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.Fixed);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // The settings file must be loaded before the "DealerList" column layout is read
                // from it and applied to the main sheet.
                SettingsManager.LoadFarPointColumnSettting(this.fpsMainSheet, "DealerList");
                lblDealerID.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAssign_lblDealerID");
                btnActiveDealers.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAssign_btnActiveDealers");
                btnRuleEngine.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAssign_btnRuleEngine");
                btnOk.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAssign_btnOk");
                btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAssign_btnCancel");            }
            catch (Exception lobjException)
            {
                // Any failure here is only logged, so the form still opens with whatever texts
                // were set before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOIModList-InitializeResources", string.Empty, lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }
        #endregion InitializeResources
        
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmBulkAssign()
        {
            // This constructor leaves gdtDealerList and mobjSocket unset; the socket is needed for
            // the handler registration done on load.
            InitializeComponent();
            InitializeResources();
        }

        public frmBulkAssign(clsSocketLayer mobjSocket)
        {
            InitializeComponent();
            InitializeResources();
            // The column names match DEALER_MASTER fields, so rows imported in ShowDealerList land
            // in these three columns.
            gdtDealerList = new DataTable();
            gdtDealerList.Columns.Add("DM_UM_USER_ID");
            gdtDealerList.Columns.Add("DM_EM_NAME");
            gdtDealerList.Columns.Add("DM_UM_USER_TYPE");
            clsLogin.GetDealerMasterData();
            // The socket is only stored here; its events are subscribed in frmBulkAssign_Load.
            this.mobjSocket = mobjSocket;

        }
        #endregion Constructor

        #region Events
        /// <summary>
        /// Event Raised On Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBulkAssign_Load(object sender, EventArgs e)
        {
            try
            {
                // OIBulkAction selects the mode: "mnuRedelegate" hides the active-dealer and
                // rule-engine buttons, "mnuReassign" only sets the title, and any other value
                // leaves both as designed.
                if (clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuRedelegate")
                {
                    this.Text = "Bulk Delegate/Redelegate";
                    btnActiveDealers.Visible = false;
                    btnRuleEngine.Visible = false;
                }
                else if (clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuReassign")
                {
                    this.Text = "Bulk Assign/Reassign";
                }

                txterror.Text = string.Empty;
                fpsMainSpread.Focus();
                clsLogin.GetDealerMasterData();
                // Show Dealers List
                ShowDealerList(string.Empty);

                // The error box is output only; response handlers append lines to it.
                txterror.ReadOnly = true;

                //Register Local OI Events
                mobjSocket.TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER);
                mobjSocket.TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP);
                mobjSocket.TC_INT_ACTIVE_DEALER_LIST_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP);
                mobjSocket.TC_INT_LOCAL_OI_ERROR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received);
                //For Re/Delegate Dealer List
                mobjSocket.TC_INT_RE_DEALER_LIST_ERROR_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_RE_DEALER_LIST_ERROR_RESP);
                mobjSocket.TC_INT_RE_DEALER_LIST_RESP_HEADER += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_RE_DEALER_LIST_RESP_HEADER);
                mobjSocket.TC_INT_RE_DEALER_LIST_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_RE_DEALER_LIST_RESP);
                // Handlers are added on each load, and none of them is removed in this file.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-btnOk_Click", string.Empty, lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }
        #endregion Events

        #region Function Defn
        /// <summary>
        /// Show Items in the Grid
        /// </summary>
        private void ActiveDealerListHdr(byte[] pbyteReceived)
        {
            // Active-dealer header: fixes how many entries the following packets will carry and
            // prepares the slots they will fill.
            InteractiveStructure.INT_MDI_ESMM_RESP_HDR stActiveDealerHdr = new InteractiveStructure.INT_MDI_ESMM_RESP_HDR();
            try
            {
                //Reading Segment Details and appending  it to result string
                stActiveDealerHdr = (InteractiveStructure.INT_MDI_ESMM_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, stActiveDealerHdr.GetType());
                // Twiddle is called on each parsed structure in this file before its fields are
                // read.
                stActiveDealerHdr.Twiddle();
                if (stActiveDealerHdr.NoOfPackets != 0)
                {
                    // NoOfPackets is taken as the number of dealer entries, one slot each; for
                    // example 60 gives 60 empty SEGMENT_STATUS entries.
                    liNumOfDealerId = stActiveDealerHdr.NoOfPackets;
                    this.arrDealerSegStatus.Clear();
                    for (int idealer = 0; idealer < liNumOfDealerId; idealer++)
                    {
                        // The list is cleared first, so it holds exactly the new count.
                        this.arrDealerSegStatus.Add(new InteractiveStructure.SEGMENT_STATUS());
                    }
                }
                else
                {
                    // A zero count makes ActiveDealerList return at once for any packets that
                    // follow, and the message is appended below any earlier error text.
                    liNumOfDealerId = 0;
                    btnRuleEngine.Enabled = true;
                    btnActiveDealers.Enabled = true;
                    if (txterror.Text == string.Empty)
                    {
                        txterror.Text = "No records found";
                    }
                    else
                    {
                        txterror.Text = txterror.Text + "\r\n" + "No records found";
                    }
                }
                // Reached on both branches, so the buttons are usable again after any header,
                // empty or not.
                btnRuleEngine.Enabled = true;
                btnActiveDealers.Enabled = true;
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ActiveDealerListHdr", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// Re-dealer header: unlike ActiveDealerListHdr it only clears arrDealerId and sets the
        /// count, because REDealerList appends rather than writing into slots.
        /// </summary>
        private void REDealerListHdr(byte[] pbyteReceived)
        {
            InteractiveStructure.INT_MDI_ESMM_RESP_HDR stActiveDealerHdr = new InteractiveStructure.INT_MDI_ESMM_RESP_HDR();
            try
            {
                //Reading Segment Details and appending  it to result string
                stActiveDealerHdr = (InteractiveStructure.INT_MDI_ESMM_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, stActiveDealerHdr.GetType());
                stActiveDealerHdr.Twiddle();
                if (stActiveDealerHdr.NoOfPackets != 0)
                {
                    // The previous list is dropped only when a new non-zero count arrives; a zero
                    // header leaves the old IDs in place.
                    liNumOfDealerId = stActiveDealerHdr.NoOfPackets;
                    arrDealerId.Clear();
                }
                else
                {
                    liNumOfDealerId = 0;
                    btnRuleEngine.Enabled = true;
                    btnActiveDealers.Enabled = true;
                    if (txterror.Text == string.Empty)
                    {
                        txterror.Text = "No records found";
                    }
                    else
                    {
                        txterror.Text = txterror.Text + "\r\n" + "No records found";
                    }
                }
                btnRuleEngine.Enabled = true;
                btnActiveDealers.Enabled = true;
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "REDealerListHdr", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// Fills arrDealerSegStatus from one active-dealer packet. The structure is parsed before
        /// the try block, so a failure to parse is not caught by this method's handler.
        /// </summary>
        private void ActiveDealerList(byte[] pbyteReceived)
        {
            int liNumOfDealerIdForCount = 0;
            InteractiveStructure.INT_ACTIVE_DEALERS_LIST_RESP stDealersSegDetails = new InteractiveStructure.INT_ACTIVE_DEALERS_LIST_RESP();
            stDealersSegDetails = InterLib.StructureFactory<InteractiveStructure.INT_ACTIVE_DEALERS_LIST_RESP>.GetStructure(pbyteReceived);
            stDealersSegDetails.Twiddle();
            try
            {
                // No header count, or an empty one, means there is nothing to store.
                if (liNumOfDealerId == 0)
                {
                    btnActiveDealers.Enabled = true;
                    btnRuleEngine.Enabled = true;
                    return;
                }
                else
                {
                    if (stDealersSegDetails.IntRespHeader.ErrorId == 0)
                    {
                        // Slots already filled by earlier packets of this response.
                        int liOffset = this.arrDealerSegStatus.Count - liNumOfDealerId;
                        // T marks the last packet and carries all entries still due; D packets
                        // carry exactly 25. A MsgType that is neither leaves the count at zero, so
                        // nothing is written.
                        if (clsBALCommon.gobjclsFunction.getString(stDealersSegDetails.MsgType) == "T")
                        {
                            liNumOfDealerIdForCount = liNumOfDealerId;
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(stDealersSegDetails.MsgType) == "D")
                        {
                            liNumOfDealerIdForCount = 25;
                            // The decrement comes after liOffset is computed, so the offset of the
                            // next packet moves on by 25.
                            liNumOfDealerId = liNumOfDealerId - 25;
                        }

                        // Each packet writes after the slots filled by the earlier packets.
                        for (int i = 0; i < liNumOfDealerIdForCount; i++)
                        {
                            // SEGMENT_STATUS is copied out of the list, changed and stored back,
                            // because changing a struct element of a List in place is not
                            // possible.
                            InteractiveStructure.SEGMENT_STATUS tempSegStatus = new InteractiveStructure.SEGMENT_STATUS();
                            tempSegStatus = this.arrDealerSegStatus[liOffset + i];
                            tempSegStatus.DealerId = stDealersSegDetails.SegmentStatus[i].DealerId;
                            tempSegStatus.SegmentString = stDealersSegDetails.SegmentStatus[i].SegmentString;
                            this.arrDealerSegStatus[liOffset + i] = tempSegStatus;
                        }
                        // The grid is rebuilt only once, after the final packet has filled the
                        // last slots.
                        if (clsBALCommon.gobjclsFunction.getString(stDealersSegDetails.MsgType) == "T")
                        {
                            ShowActiveDealerList();
                            btnActiveDealers.Enabled = true;
                            btnRuleEngine.Enabled = true;
                        }
                    }
                    else
                    {
                        // A non-zero ErrorId drops the packet's entries and appends its number as
                        // a new line of the error box.
                        if (txterror.Text == string.Empty)
                        {
                            txterror.Text = "Error Id = " + stDealersSegDetails.IntRespHeader.ErrorId.ToString();
                        }
                        else
                        {
                            txterror.Text = txterror.Text + "\r\n" + "Error Id = " + stDealersSegDetails.IntRespHeader.ErrorId.ToString();
                        }
                        btnActiveDealers.Enabled = true;
                        btnRuleEngine.Enabled = true;
                    }
                }
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ActiveDealerList", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// Collects dealer IDs from one re-dealer packet and, on the last one, shows them. As in
        /// ActiveDealerList, parsing runs before the try block.
        /// </summary>
        private void REDealerList(byte[] pbyteReceived)
        {
            int liNumOfDealerIdForCount = 0;
            InteractiveStructure.INT_RE_DEALER_LIST_RESP stReDealerSegDetails = new InteractiveStructure.INT_RE_DEALER_LIST_RESP();
            stReDealerSegDetails = InterLib.StructureFactory<InteractiveStructure.INT_RE_DEALER_LIST_RESP>.GetStructure(pbyteReceived);
            stReDealerSegDetails.Twiddle();
            try
            {
                if (liNumOfDealerId == 0)
                {
                    btnActiveDealers.Enabled = true;
                    btnRuleEngine.Enabled = true;
                    return;
                }
                else
                {
                    if (stReDealerSegDetails.IntRespHeader.ErrorId == 0)
                    {
                        // Here T also means the last packet with the remaining count, but each D
                        // packet carries 100 IDs; for 230 IDs, two D packets add 200 and leave 30,
                        // and T adds those 30.
                        if (stReDealerSegDetails.MsgType.ToString() == "T")
                        {
                            liNumOfDealerIdForCount = liNumOfDealerId;
                        }
                        else if (stReDealerSegDetails.MsgType.ToString() == "D")
                        {
                            liNumOfDealerIdForCount = 100;
                            liNumOfDealerId = liNumOfDealerId - 100;
                        }

                        for (int i = 0; i < liNumOfDealerIdForCount; i++)
                        {
                            // IDs are appended, so arrDealerId keeps growing across packets; it is
                            // cleared by the header of each request, not here.
                            arrDealerId.Add(stReDealerSegDetails.DealerId[i]);
                        }
                        if (stReDealerSegDetails.MsgType.ToString() == "T")
                        {
                            // Runs only after the T packet, when arrDealerId holds every ID of the
                            // response.
                            ShowRuleEngineDealerList();
                            btnActiveDealers.Enabled = true;
                            btnRuleEngine.Enabled = true;
                        }
                    }
                    else
                    {
                        if (txterror.Text == string.Empty)
                        {
                            txterror.Text = "Error Id = " + stReDealerSegDetails.IntRespHeader.ErrorId.ToString();
                        }
                        else
                        {
                            txterror.Text = txterror.Text + "\r\n" + "Error Id = " + stReDealerSegDetails.IntRespHeader.ErrorId.ToString();
                        }
                        btnActiveDealers.Enabled = true;
                        btnRuleEngine.Enabled = true;
                    }
                }
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "REDealerList", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// Shows the error string of an active-dealer error response, on a new line if the box
        /// already has text, and enables both buttons again.
        /// </summary>
        private void ActiveDealerListErr(byte[] pbyteReceived)
        {
            InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP stActiveDealerErr = new InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP();
            stActiveDealerErr = InterLib.StructureFactory<InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP>.GetStructure(pbyteReceived);
            stActiveDealerErr.Twiddle();
            try
            {
                if (this.txterror.Text == string.Empty)
                {
                    this.txterror.Text = clsBALCommon.gobjclsFunction.getString(stActiveDealerErr.ErrString);
                }
                else
                {
                    this.txterror.Text = txterror.Text + "\r\n" + clsBALCommon.gobjclsFunction.getString(stActiveDealerErr.ErrString);
                }
                btnRuleEngine.Enabled = true;
                btnActiveDealers.Enabled = true;

            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ActiveDealerListErr", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// Looks up the name and type of every dealer in arrDealerSegStatus in DEALER_MASTER and
        /// rebuilds the grid with one row per dealer plus its four segment states.
        /// </summary>
        private void ShowActiveDealerList()
        {
            string segment = string.Empty;
            string query = string.Empty;
            DataTable dtDealer;
            string strUserType = string.Empty;
            string[] Segment = { };

            string SeBrokShar = string.Empty;
            string SeFutOpt = string.Empty;
            string SeCM = string.Empty;
            string SeCurrency = string.Empty;

            try
            {
                for (int i = 0; i < this.arrDealerSegStatus.Count; i++)
                {
                    // Builds a quoted list such as "'101' ,'102' ,"; removing the last character
                    // leaves "'101' ,'102' " for the IN clause.
                    segment = segment + "'" + this.arrDealerSegStatus[i].DealerId.ToString() + "' ,";
                }
                //for remove last comma
                segment = segment.Substring(0, segment.Length - 1);
                query = " select DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE ";
                query += " from DEALER_MASTER ";
                query = query + " where DM_UM_USER_ID in (" + segment + ") ";
                query += " order by DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE";

                dtDealer = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(query);
                // A null or empty result leaves the grid as it was.
                if (dtDealer != null)
                    if (dtDealer.Rows.Count > 0)
                    {
                        fpsMainSheet.Rows.Clear();
                        // Columns are reset to the "ACTIVEDEALER" layout before the rows are
                        // written.
                        SettingsManager.LoadFarPointColumnSettting(this.fpsMainSheet, "ACTIVEDEALER");
                        fpsMainSheet.Rows.Count = dtDealer.Rows.Count;
                        // Each row of the query result is paired with the status entry of the
                        // same dealer ID.
                        for (int i = 0; i < dtDealer.Rows.Count; i++)
                        {
                            // Any stored user type other than T is shown as H.
                            if (dtDealer.Rows[i]["DM_UM_USER_TYPE"].ToString() == char.ToString('T'))
                            {
                                strUserType = char.ToString('T');
                            }
                            else
                            {
                                strUserType = char.ToString('H');
                            }
                            string lstrUserId = dtDealer.Rows[i]["DM_UM_USER_ID"].ToString();
                            // Rows come back in ID order, not packet order, so the status is found
                            // by dealer ID rather than by row index.
                            InteractiveStructure.SEGMENT_STATUS stRowStatus = this.arrDealerSegStatus.Find(ldealer => ldealer.DealerId.ToString() == lstrUserId);
                            // The status string is split on '|' and read by position: 0 feeds the
                            // CM column, 1 the BrokShar column, 2 the currency column and 3 the
                            // FutOpt column; fewer than four fields throws and stops the fill.
                            Segment = clsBALCommon.gobjclsFunction.getString(stRowStatus.SegmentString).Split('|');
                            if (Segment[1] == "A")
                            {
                                SeBrokShar = "Active";
                            }
                            else if (Segment[1] == "I")
                            {
                                SeBrokShar = "Inactive";
                            }

                            if (Segment[3] == "A")
                            {
                                SeFutOpt = "Active";
                            }
                            else if (Segment[3] == "I")
                            {
                                SeFutOpt = "Inactive";
                            }

                            if (Segment[0] == "A")
                            {
                                SeCM = "Active";
                            }
                            else if (Segment[0] == "I")
                            {
                                SeCM = "Inactive";
                            }

                            if (Segment[2] == "A")
                            {
                                SeCurrency = "Active";
                            }
                            else if (Segment[2] == "I")
                            {
                                SeCurrency = "Inactive";
                            }
                            fpsMainSheet.Cells[i, 0].Text = dtDealer.Rows[i]["DM_UM_USER_ID"].ToString();
                            fpsMainSheet.Cells[i, 1].Text = dtDealer.Rows[i]["DM_EM_NAME"].ToString();
                            fpsMainSheet.Cells[i, 2].Text = strUserType;
                            // Grid columns 3 to 6 hold, in this order, BrokShar, FutOpt, CM and
                            // currency, which differs from the order of the fields in the status
                            // string.
                            fpsMainSheet.Cells[i, 3].Text = SeBrokShar;
                            fpsMainSheet.Cells[i, 4].Text = SeFutOpt;
                            fpsMainSheet.Cells[i, 5].Text = SeCM;
                            fpsMainSheet.Cells[i, 6].Text = SeCurrency;
                        }

                    }
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ShowActiveDealerList", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }
        /// <summary>
        /// Shows the dealers collected in arrDealerId with only ID, name and type, using the same
        /// query shape as ShowActiveDealerList.
        /// </summary>
        private void ShowRuleEngineDealerList()
        {
            string dealers = string.Empty;
            string query = string.Empty;
            DataTable dtDealer;
            string strUserType = string.Empty;

            try
            {
                for (int i = 0; i < this.arrDealerId.Count; i++)
                {
                    // IDs go in without quotes, for example 101 and 102 give "101,102," and the
                    // last comma is then removed.
                    dealers = dealers + string.Empty + this.arrDealerId[i].ToString() + ",";
                }
                //for remove last comma
                dealers = dealers.Substring(0, dealers.Length - 1);
                query = " select DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE ";
                query += " from DEALER_MASTER ";
                query = query + " where DM_UM_USER_ID in (" + dealers + ") ";
                query += " order by DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE";

                dtDealer = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(query);
                if (dtDealer != null)
                    if (dtDealer.Rows.Count > 0)
                    {
                        fpsMainSheet.Rows.Clear();
                        SettingsManager.LoadFarPointColumnSettting(this.fpsMainSheet, "ACTIVEDEALER");
                        // Columns 3 to 5 of the "ACTIVEDEALER" layout are hidden, since no segment
                        // status is known for these rows.
                        fpsMainSheet.Columns[3].Visible = false;
                        fpsMainSheet.Columns[4].Visible = false;
                        fpsMainSheet.Columns[5].Visible = false;
                        fpsMainSheet.Rows.Count = dtDealer.Rows.Count;
                        for (int i = 0; i < dtDealer.Rows.Count; i++)
                        {
                            if (dtDealer.Rows[i]["DM_UM_USER_TYPE"].ToString() == char.ToString('T'))
                            {
                                strUserType = char.ToString('T');
                            }
                            else
                            {
                                strUserType = char.ToString('H');
                            }
                            fpsMainSheet.Cells[i, 0].Text = dtDealer.Rows[i]["DM_UM_USER_ID"].ToString();
                            fpsMainSheet.Cells[i, 1].Text = dtDealer.Rows[i]["DM_EM_NAME"].ToString();
                            fpsMainSheet.Cells[i, 2].Text = strUserType;
                        }
                    }
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ShowRuleEngineDealerList", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }
        #endregion Function Defn

        #region Public function
        /// <summary>
        /// Calls btnOk_Click directly with an empty EventArgs, so it takes the same path as that
        /// handler; exceptions from it are logged here.
        /// </summary>
        public void CancelOI()
        {
            try
            {
                btnOk_Click(this, new EventArgs());
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-CancelOI", string.Empty, lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }


        /// <summary>
        /// Disables the OK button and the grid so that no further selection or confirmation can be
        /// made.
        /// </summary>
        public void SetDefaultCancelControl()
        {
            try
            {
                btnOk.Enabled = false;
                fpsMainSpread.Enabled = false;
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign-CancelOI", string.Empty, lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        /// <summary>
        /// adding records
        /// </summary>
        /// <param name="dealerID"></param>
        public void ShowDealerList(string dealerID)
        {
            // Adds rows whose ID starts with dealerID to the bound table. The method has no try
            // block, so exceptions reach the caller, and it only appends: gdtDealerList is never
            // cleared here, so each call adds its matches after earlier rows.
            string strDealerID = string.Empty;
            string strDealeruserType = string.Empty;
            string strFilter = string.Empty;
            // A null dealerID throws here; frmBulkAssign_Load passes an empty string, which
            // matches every ID of the chosen type.
            strDealerID = dealerID.Trim();
            
            // In redelegate mode, or when the logged-in user type is T, the list shows type H
            // users under SalesT. headers; otherwise it shows type T users under Dealer headers.
            if (clsBALCommon.gobjclsVariable.OIBulkAction.ToString() == "mnuRedelegate" || clsVariables.gstrUserType == char.ToString('T'))
            {
                if (clsVariables.gstrUserType == char.ToString('T'))
                {
                    btnActiveDealers.Text = "A&ctive ST.s";
                    lblDealerID.Text = "SalesT.Id";
                }
                strDealeruserType = char.ToString('H');
                fpsMainSheet.ColumnHeader.Cells[0, 0].Value = "SalesT. Id";
                fpsMainSheet.ColumnHeader.Cells[0, 1].Value = "SalesT. Name";
                fpsMainSheet.ColumnHeader.Cells[0, 2].Value = "SalesT. Type";
            }
            else
            {
                strDealeruserType = char.ToString('T');
                fpsMainSheet.ColumnHeader.Cells[0, 0].Value = "Dealer Id";
                fpsMainSheet.ColumnHeader.Cells[0, 1].Value = "Dealer Name";
                fpsMainSheet.ColumnHeader.Cells[0, 2].Value = "Dealer Type";
                fpsMainSheet.VerticalGridLine.GetType();
            }
            // After Trim this is never null, so a filter is always built.
            if (strDealerID != null)
            {
                // Single quotes are doubled for the DataTable filter syntax; for example " AB'1 "
                // becomes "DM_UM_USER_ID like 'AB''1%' and  DM_UM_USER_TYPE = 'T'" outside
                // redelegate mode.
                strFilter = "DM_UM_USER_ID like '" + strDealerID.Replace("'", "''") + "%' and  DM_UM_USER_TYPE = '" + strDealeruserType + "'";
               
            }
            DataRow[] gdtrDealerList = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.Dealer, strFilter);
            if (gdtrDealerList != null)
            {
                foreach (DataRow gdr in gdtrDealerList)
                {
                    // ImportRow keeps only the values of columns whose names also exist in
                    // gdtDealerList.
                    gdtDealerList.ImportRow(gdr);
                }
                // Reassigning the same table as DataSource makes the grid show the appended rows.
                fpsMainSheet.DataSource = gdtDealerList;
            }

            else
            {
                // OK stays disabled when no lookup result comes back, since nothing can be chosen.
                btnOk.Enabled = false;
            }
        }

        #endregion Public function

        #region Receive Event
        /// <summary>
        /// Handles the header of the re/delegate dealer list response
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocket_TC_INT_RE_DEALER_LIST_RESP_HEADER(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke waits until the UI thread has run the call, so packets are processed
                    // one after another in arrival order.
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_RE_DEALER_LIST_RESP_HEADER), data);
                    return;
                }
                // The header must be handled before the detail packets, because it clears
                // arrDealerId and sets the count that REDealerList reads.
                REDealerListHdr(data);
            }
            catch (Exception lobjException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "mobjSocket_TC_INT_RE_DEALER_LIST_RESP_HEADER", lobjException, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OI);
            }
        }

        #endregion Receive Event
    }
}
