using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Xml.XPath;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : System.Windows.Forms.Form
    {
        /// <summary>
        /// to establish the connection with socket layer dll by making object of the object type of socket layer
        /// </summary>
        clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// To store the Broad Cast message.
        /// </summary>
        clsBcastHandlerLayer mobjBroadCastSocket;

        clsStreamerBCast mobjStreamerBCast;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.ComboBox cbomkt;
        private System.Windows.Forms.Label lblmkt;
        private System.Windows.Forms.TextBox txtStrPrice;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblStrPrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboOpt;
        private System.Windows.Forms.Label lblOpt;
        private FarPoint.Win.Spread.FpSpread fpSnapQuote;
        private FarPoint.Win.Spread.SheetView fpSnapQuote_Sheet1;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpExpiryDate;
        private System.Windows.Forms.Label lblErrormsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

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

        public frmSnapQuote()
        {
            InitializeComponent();
        }
        public frmSnapQuote(clsSocketLayer socketLayer)
        {
            this.mobjSocketLayer = socketLayer;
            InitializeComponent();
        }
        public frmSnapQuote(clsSocketLayer socketLayer, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            this.mobjSocketLayer = socketLayer;
            this.mobjBroadCastSocket = mobjBroadCastSocket;
            InitializeComponent();
        }
        /// declaration of global variables
        string tokenID = string.Empty;
        string lstrQuery = string.Empty;
        string _TokenId = string.Empty;
        string token_id = string.Empty;
        private string msExchSecID = string.Empty;
        private string msExchSecID2 = string.Empty;
        string lsExch;
        int rowCount;
        DataTable dtTble;
        private string msExchId;
        private string msInstId;
        string exchid;
        string ExchId2;
        string constexchId;
        private Double mdNsePrevClose = 0;
        private Double mdBsePrevClose = 0;
        private Dictionary<int, System.Timers.Timer> colColorReserTimer;
        private Dictionary<System.Timers.Timer, int> timerToIndex;
        private readonly object _lock = new object(); // guards the colour-reset timers and the cells they restore
        private System.Timers.Timer m_ColorResetTimer;

        List<INT_SNAP_RESP> lstSnapQuote = new List<INT_SNAP_RESP>();
        #region			  " Spread Column Constants "
        const int dbEXCH_COL = 0;
        const int dbBUY_QTY_COL = 1;
        const int dbBUY_PRICE_COL = 2;
        const int dbSELL_PRICE_COL = 3;
        const int dbSELL_QTY_COL = 4;
        const int dbLTP_COL = 5;
        const int dbATP_COL = 6;
        const int dbNET_CHANGE_COL = 7;
        #endregion

        public string ToknId
        {
            get { return token_id; }
            set { token_id = value; }
        }

        #region "Form control"

        string msMktType;

        private void frmSnapQuote_Load(object sender, System.EventArgs e)
        {
            try
            {

                this.lblErrormsg.MouseMove += new System.Windows.Forms.MouseEventHandler(lblErrMsg_MouseMove);
                Form loForm = this;
                clsUICommon.GetFormSettings(ref loForm, clsConstantsEnums.EnumFormWindowType.OrderWindow);
                SettingsManager.LoadFarPointColumnSettting(fpSnapQuote_Sheet1, "SNAPQUOTE");
                SubscribeEvents();
                colColorReserTimer = new Dictionary<int, System.Timers.Timer>();
                timerToIndex = new Dictionary<System.Timers.Timer, int>();
                fpSnapQuote.AllowColumnMove = false;
                this.msExchSecID = string.Empty;
                this.msExchSecID2 = string.Empty;
                this.tokenID = string.Empty;
                //Populate exchange
                if (clsVariables.gblnNSE == true || clsVariables.gblnNSEDrv == true || clsVariables.gblnNSECdx == true)
                {
                    cboExch.Items.Add("NSE");
                }
                if (clsVariables.gblnBSE == true || clsVariables.gblnBSEDrv == true || clsVariables.gblnBSECdx == true)
                {
                    cboExch.Items.Add("BSE");
                }
                if (clsVariables.gblnMCXCmd == true)
                {
                    cboExch.Items.Add("MCX");
                }
                if (clsVariables.gblnNCDEXCmd == true)
                {
                    cboExch.Items.Add("NCDEX");
                }
                if (cboExch.Items.Count > 1)
                {
                    cboExch.Items.Add("ALL");
                }

                cboExch.SelectedIndex = 0;
                cboExch.Focus();
                PopulateMKTType();
                ////Function call to load only the required combo values in order to improve performace
                clsVariables.gblnUNDCdx = false;
                object loCbo = cboInstrument;
                if (cboExch.Text.Trim() == "ALL")
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref loCbo, cboExch.Text.Trim(), true);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref loCbo, cboExch.Text.Trim(), false);
                }

                if (clsVariables.gblnNSEDrv == false && clsVariables.gblnNSECdx == false)
                {
                    lblExpDate.Visible = false;
                    this.dtpExpiryDate.Visible = false;
                    lblStrPrice.Visible = false;
                    txtStrPrice.Visible = false;
                    lblOpt.Visible = false;
                    cboOpt.Visible = false;
                }
                btnCancel.Visible = true;
                btnOK.Visible = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGERROR, "frmSnapQuote_Load", "", ex, "", clsConstantsEnums.EnumCriticality.CRITERROR, clsConstantsEnums.EnumRespOutputColor.REDFONT, "",  clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion
        private void PopulateMKTType()
        {
            string lsQuery = string.Empty;
            string lsExch = string.Empty;
            try
            {
                if (cboExch.Text.Trim() == "ALL")
                {
                    lsExch = "BSE";
                }
                else
                {
                    lsExch = cboExch.Text.Trim();
                }
                lsExch = lsExch.Replace("'", "''");
                if ((clsVariables.gblnNSE == true || clsVariables.gblnBSE == true) && ((clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true) && clsVariables.gblnNSECdx == true) || (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true))
                {
                    lsQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from cdx_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' ";
                }
                ////only NSE and BSE available
                else if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                {
                    ////Only NSE and BSE is available and Drv and Equity is available
                    if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                    {
                        ////Only NSE and BSE and Drv and Equity and MCX and NCDEX is available
                        if (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true)
                        {
                            lsQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                        }
                        ////Only NSE and BSE and Drv and Equity is available
                        else
                        {
                            lsQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' ";
                        }
                    }
                    ////Only NSE and BSE and CDS is available
                    else if (clsVariables.gblnNSECdx == true)
                    {
                        ////Only NSE and BSE and CDS and MCX and NCDEX is available
                        if (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true)
                        {
                            lsQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                        }
                        else  ////Only NSE and BSE and CDS is available an no CMD
                        {
                            lsQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                        }
                    }
                        ////Only NSE and BSE and MCX and NCDEX is available
                    else if (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true)
                    {
                        lsQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' UNION select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                    }
                    else
                    {
                        lsQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' ";
                    }
                }
                else if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                {
                    lsQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + lsExch + "%' ";
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    lsQuery = "select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                }
                else if (clsVariables.gblnMCXCmd == true || clsVariables.gblnNCDEXCmd == true)
                {
                    lsQuery = "select distinct BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where btm_emm_exm_exch_id like '" + lsExch + "%' ";
                }

                DataTable ldtbltemp = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                if (ldtbltemp != null)
                {
                    cbomkt.Items.Clear();
                    if (ldtbltemp.Rows.Count > 0)
                    {
                        for (int li = 0; li < ldtbltemp.Rows.Count; li++)
                        {
                            if (lsExch == "NSE")
                            {
                                //Remove SP from the combo list
                                if (ldtbltemp.Rows[li][0].ToString() != "SP")
                                {
                                    cbomkt.Items.Add(ldtbltemp.Rows[li][0]);
                                }
                            }
                            else if (lsExch == "BSE")
                            {
                                cbomkt.Items.Add(ldtbltemp.Rows[li][0]);
                            }
                            else
                            {
                                //NCDEx/MCX
                                cbomkt.Items.Add(ldtbltemp.Rows[li][0]);
                            }
                        }
                    }
                }
                if (cbomkt.Items.Count > 0)
                {
                    if (cbomkt.Items.Contains("NL"))
                    {
                        cbomkt.SelectedItem = "NL";
                    }
                    else
                    {
                        cbomkt.SelectedItem = cbomkt.Items[0];
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGERROR, ex);
            }
        }
    }
}
