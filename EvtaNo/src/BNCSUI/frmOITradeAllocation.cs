/*
 * Shows traded quantities per order instruction, or per client and security, next to how much of
 * each has been reported, saved or is in transit as trade allocations, and lets the user pass a
 * selected row to the shared trade allocation window. Every reload runs through btnOk_Click into
 * ShowOITradeAllocations. That method either binds a status-specific view query to the sheet
 * (OI-NO mode with no id typed) or hands over to ShowDetails, which aggregates completed trades
 * and derives each row's status from trd_alloc totals. The segment, mode and status combos and the
 * OMS id box are the state all these methods read, and every SQL text is built by concatenation,
 * with ToSqlText and ToSqlNumber shaping each value. Load fills the combos, SetData then wires
 * their change handlers and runs the first load, and Show or Allocate pass the active row to
 * frmTradeAllocation.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{

    /// <summary>
    /// The MDI parent holds one instance in gobjfrmOITradeAllocation, and this form clears that
    /// reference when it closes, both from Cancel and from any other close.
    /// </summary>
    public class frmOITradeAllocation : Form
    {
        #region ENUMS
        /// <summary>
        /// These texts fill the combos, are compared with combo text, are written into the Status
        /// column and are embedded in the SQL, so all those uses move together.
        /// </summary>
        private const string OI_STATUS_UNALLOC = "UN-ALLOC";
        private const string OI_STATUS_PART_ALLOC = "PART-ALLOC";
        private const string OI_STATUS_FULL_ALLOC = "FULL-ALLOC";
        /// <summary>
        /// The two modes of cboOINo. OI-NO groups trades by internal ref id as well as exchange,
        /// client, security and side, and shows the id box. CLI-SEC leaves the ref id out of the
        /// grouping, so several instructions for one client and security merge into one row.
        /// </summary>
        private const string OMS_OI_NO = "OI-NO";
        private const string OMS_CLI_SEC = "CLI-SEC";

        /// <summary>
        /// Column indices of the sheet, 0 to 14. SavedQuantity (10) also serves as the minimum row
        /// count of the sheet.
        /// </summary>
        private const int OINumber = 0;
        private const int Exchange = 1;
        private const int SecurityID = 2;
        /// <summary>
        /// Equity rows show the security id here. Derivative rows show the master symbol in
        /// ShowDetails, or the view's SYMBOL column in the status view queries.
        /// </summary>
        private const int Symbol = 3;
        private const int ClientID = 4;
        /// <summary>
        /// Holds the buy or sell indicator, which ShowOrderWiseTrades reads back and forwards to
        /// the allocation window.
        /// </summary>
        private const int Side = 5;
        /// <summary>
        /// Neither load path fills a real value here: the view queries select the literal '0', and
        /// ShowDetails never writes this column.
        /// </summary>
        private const int OrderQuantity = 6;
        private const int TradeQuantity = 7;
        /// <summary>
        /// Reported plus saved in both load paths. In-transit quantity is not included.
        /// </summary>
        private const int AllocQuantity = 8;
        /// <summary>
        /// Traded minus reported minus saved, so any in-transit quantity still counts as
        /// unallocated. For example, traded 100, reported 50, saved 20 and in transit 10 gives 30
        /// here.
        /// </summary>
        private const int UnAllocQuantity = 9;
        private const int SavedQuantity = 10;
        /// <summary>
        /// In ShowDetails this column holds the total of trd_alloc rows with status E.
        /// </summary>
        private const int TransitQuantiy = 11;
        private const int ReportedQuantity = 12;
        /// <summary>
        /// ShowDetails writes trade value divided by traded quantity here. The view queries bind
        /// the view's Trade_Val unchanged.
        /// </summary>
        private const int ATP = 13;
        /// <summary>
        /// The text in this column is the only marker ShowOrderWiseTrades uses to tell a data row
        /// from a blank padding row.
        /// </summary>
        private const int Status = 14;
        #endregion


        private clsSocketLayer _mobjSocket;

        /// <summary>
        /// Copied into the OMS id box on Load and in SetData, so it must be set before either runs.
        /// </summary>
        public string Oinumber
        {
            get
            {
                return _oinumber;
            }

            set
            {
                _oinumber = value;
            }
        }
        /// <summary>
        /// Empty by default, so an unset Oinumber leaves the id box blank and the load takes the
        /// ref_id &lt;&gt; 0 path, listing every instruction that matches the selected status.
        /// </summary>
        private string _oinumber = string.Empty;
        /// <summary>
        /// Read only by ShowDetails. While it is true, the status combo is not moved to the derived
        /// status. Setting SelectedIndex to a new value raises SelectedIndexChanged again, and this
        /// flag keeps that sync apart from the handler's own reload.
        /// </summary>
        private bool mbOIStatus = false;
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its children with double buffering,
        /// which cuts flicker while the sheet refills. The permission demand throws a
        /// SecurityException when unmanaged-code permission is not granted.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams CreateParams_Renamed = base.CreateParams;
                CreateParams_Renamed.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED;
                return CreateParams_Renamed;
            }
        }

        /// <summary>
        /// The socket layer is kept only to be handed to a trade allocation window created from
        /// here. The sheet starts with SavedQuantity (10) blank rows.
        /// </summary>
        public frmOITradeAllocation(clsSocketLayer mobjSocketLayer)
        {
            // InitializeComponent must run first, because InitializeResources writes captions into
            // the controls it creates.
            InitializeComponent();
            InitializeResources();
            _mobjSocket = mobjSocketLayer;
            fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
        }
        /// <summary>
        /// Applies the shared dialog settings to the form, then replaces the captions of three
        /// labels and five buttons with resource strings looked up by a formName_controlName key.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes the form by ref, and 'this' cannot be passed by ref in a
            // class, hence the local copy.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Dialog);

            // Only these eight controls are localised. lblOMSID and the Allocation Details group
            // keep the text set in InitializeComponent.
            lblAllocStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_lblAllocStatus");
            lblOINoCliSec.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_lblOINoCliSec");
            lblSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_lblSegment");
            btnAllocate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_btnAllocate");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_btnCancel");
            btnOk.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_btnOk");
            btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_btnRefresh");
            btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOITradeAllocation_btnShow");

        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal, for
        /// example AB'C gives AB''C. Null becomes an empty string.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts a sign, thousands separators, a decimal point and surrounding spaces in the
        /// invariant culture, and writes the value back with a '.' decimal point. For example, "
        /// 1,234.50 " gives "1234.50". Null or unparseable text yields "0".
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number;
            // NumberStyles.Number allows no exponent and no currency symbol, so "1e3" or "$5" give
            // "0". A trailing sign is accepted, so "5-" gives "-5". Under the invariant culture a
            // comma is always a group separator and group sizes are not checked, so "1,5" parses
            // as 15.
            if (value != null && decimal.TryParse(value.Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                // A decimal keeps the scale it was parsed with, so trailing zeros in the input
                // survive, as in "1234.50".
                return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // A literal 0 takes the place of the raw text, so the concatenated SQL always receives
            // a number at this position.
            return "0";
        }

        /// <summary>
        /// Loads the selected row into the trade allocation window first, and only then raises its
        /// allocate action. Nothing happens when ShowOrderWiseTrades rejects the row.
        /// </summary>
        private void btnAllocate_Click(object sender, EventArgs e)
        {
            try
            {
                // A true result means the shared window has just been created or reused and given
                // this row through LoadData, so AllocateClick below acts on the row just loaded.
                if (!ShowOrderWiseTrades())
                {
                    return;
                }
                if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation = new frmTradeAllocation(_mobjSocket);
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.AllocateClick(sender, e);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.AllocateClick(sender, e);

                }
            }
            catch (Exception ex)
            {
                // A failure here is logged with Wakeup criticality. lblErrMsg is not changed, so
                // the user sees no message for it.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "btnAllocate_Click", "btnAllocate_Click",
                ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup,
                RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }
        }

        /// <summary>
        /// Hands the selected row to the shared trade allocation window, creating that window on
        /// first use. Returns true once LoadData has been reached without an exception. Returns
        /// false for an empty sheet, a blank padding row, or when FULL-ALLOC is the selected
        /// status.
        /// </summary>
        private bool ShowOrderWiseTrades()
        {
            string strExchID;

            string strSecurityID;
            bool blnStatus = false;

            string clientcode, symbol, strClientType;
            // For derivatives this is overwritten with the strike price from the lookup. Equity
            // rows, and derivative rows whose lookup finds nothing, pass "0".
            String strReportType = "0";
            string strSymbol = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            string strPrmClientType = "0";
            string strInstrument;
            DataTable dt;
            string strOrderStatus = string.Empty;
            string strSpreadSide = string.Empty;
            try
            {
                // Guards the ActiveRowIndex cell reads below against a sheet with no rows at all.
                if (fpOITradeAllocation_Sheet1.RowCount == 0)
                {
                    // Messages written to lblErrMsg stay until the next mouse move over the form
                    // or the next entry into the id box clears them.
                    lblErrMsg.Text = "Please select a valid row";
                    return blnStatus;
                }
                // Padding rows added to reach ten lines have an empty Status cell.
                if (fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, Status].Text == string.Empty)
                {
                    lblErrMsg.Text = "Please select a valid row";
                    return blnStatus;

                }
                // This checks the combo, not the row. With an OMS id typed, the combo has already
                // been synced to the single row shown.
                if (cboAllocStatus.Text == OI_STATUS_FULL_ALLOC)
                {
                    // The combo shows FULL-ALLOC either because the user chose it or because
                    // ShowDetails moved it to match a single fully allocated row.
                    lblErrMsg.Text = "All trades for OI has been allocated";
                    return blnStatus;
                }
                // Every value is read from ActiveRowIndex, the sheet's current row, so the user
                // must put the cursor on a data row before pressing Show or Allocate.
                strExchID = fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, Exchange].Text;
                // The Side cell goes into strClientType, and the OI number cell goes into
                // strOrderStatus.
                strClientType = fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, Side].Text;
                // In rows filled by ShowDetails a 'Dealer' client id is already shown as PRO, and
                // that shown text is what GetClientType receives.
                clientcode = fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, ClientID].Text;
                strSecurityID = fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, SecurityID].Text;
                strOrderStatus = fpOITradeAllocation_Sheet1.Cells[fpOITradeAllocation_Sheet1.ActiveRowIndex, OINumber].Text;

                strPrmClientType = "0";
                // Maps the client type code to the number LoadData takes: CLI 1, OWN and PRO 2, FI
                // 3, CLI-PRO 4. Any other code stays 0.
                symbol = clsBALCommon.gobjclsValidation.GetClientType(clientcode);
                switch (symbol)
                {
                    case "CLI":
                        strPrmClientType = "1";
                        break;
                    case "FI":
                        strPrmClientType = "3";
                        break;
                    case "OWN":
                        strPrmClientType = "2";
                        break;
                    case "PRO":
                        strPrmClientType = "2";
                        break;
                    case "CLI-PRO":
                        strPrmClientType = "4";
                        break;
                    default:
                        break;
                }

                // Equity passes its instrument only, so expiry and option type stay empty and
                // strReportType stays "0".
                if (cboSegment.Text == "EQU")
                {
                    strSymbol = "EQUITY";
                    // A window created here gets this form as its Owner, so it stays in front of
                    // this form and is closed along with it. It is centred and kept off the
                    // taskbar.
                    if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation = new frmTradeAllocation(_mobjSocket);
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Owner = this;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                        // Arguments in order are exchange, the Side cell, security id, the client
                        // type number, client code, OI number, "EQUITY", "0", empty expiry and
                        // option type, and this form as sender.
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LoadData(strExchID, strClientType, strSecurityID, clsBALCommon.gobjclsFunction.ConvertToInt(strPrmClientType), clientcode, strOrderStatus, strSymbol, strReportType, strExpiryDate, strOptionType, this, new EventArgs());
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();


                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LoadData(strExchID, strClientType, strSecurityID, clsBALCommon.gobjclsFunction.ConvertToInt(strPrmClientType), clientcode, strOrderStatus, strSymbol, strReportType, strExpiryDate, strOptionType, this, new EventArgs());
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();
                    }
                }
                else
                {
                    if (cboOINo.Text == OMS_OI_NO)
                    {
                        // In OI-NO mode instrument details come from the order instruction. A
                        // non-numeric OI number becomes 0 through ToSqlNumber.
                        strInstrument = "select OIB_INSTRUMENT as Instr,OIB_EXPDATE as ExpDate,OIB_OPTION_TYPE as OptType,OIB_STRIKE_PRICE as StrPrice,OIB_SPREAD_IND as sprInd,OIB_SIDE as oibside from order_instruction where OIB_INT_ORDINSTRUCT_ID=" + ToSqlNumber(strOrderStatus);

                    }
                    else
                    {
                        // In CLI-SEC mode the instrument is looked up in the security master by
                        // security and exchange.
                        strInstrument = " select instrument_name as Instr,symbol,expiry_date as ExpDate,strike_price as StrPrice,option_type as OptType from security_exch_map  where sem_smst_security_id = '" + ToSqlText(strSecurityID) + "' and sem_exm_exch_id = '" + ToSqlText(strExchID) + "'";

                    }

                    dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strInstrument);
                    if (dt != null)
                    {
                        // Only the first row of the lookup is read. Any further rows are ignored.
                        if (dt.Rows.Count > 0)
                        {
                            // When the lookup returns nothing, the defaults set at the top are
                            // passed on unchanged.
                            strSymbol = dt.Rows[0]["Instr"].ToString();


                            if (cboOINo.Text == OMS_OI_NO)
                            {
                                // Spread instructions ("SS") pass BSP or SSP for a buy or sell
                                // side and leave the expiry empty. A side other than B or S leaves
                                // the spread side empty. Other instructions pass the expiry and no
                                // spread side.
                                if (dt.Rows[0]["sprInd"].ToString() == "SS")
                                {
                                    if (dt.Rows[0]["oibside"].ToString() == "B")
                                    {
                                        strSpreadSide = "BSP";
                                    }
                                    else if (dt.Rows[0]["oibside"].ToString() == "S")
                                    {
                                        strSpreadSide = "SSP";
                                    }

                                }
                                else
                                {
                                    strExpiryDate = dt.Rows[0]["ExpDate"].ToString();
                                }
                            }
                            else
                            {
                                // The CLI-SEC lookup selects no spread indicator, so that mode
                                // always passes the expiry and leaves the spread side empty.
                                strExpiryDate = dt.Rows[0]["ExpDate"].ToString();
                            }
                            // The strike price travels in strReportType.
                            strReportType = dt.Rows[0]["StrPrice"].ToString();
                            strOptionType = dt.Rows[0]["OptType"].ToString();
                        }

                    }
                    // The window is created or reused as in the equity branch. Only the LoadData
                    // arguments differ.
                    if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation = new frmTradeAllocation(_mobjSocket);
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Owner = this;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                        // Derivatives pass the spread side where equity passes the Side cell, and
                        // append the Side cell as the last argument.
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LoadData(strExchID, strSpreadSide, strSecurityID, clsBALCommon.gobjclsFunction.ConvertToInt(strPrmClientType), clientcode, strOrderStatus, strSymbol, strReportType, strExpiryDate, strOptionType, this, new EventArgs(), strClientType);
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Show();
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LoadData(strExchID, strSpreadSide, strSecurityID, clsBALCommon.gobjclsFunction.ConvertToInt(strPrmClientType), clientcode, strOrderStatus, strSymbol, strReportType, strExpiryDate, strOptionType, this, new EventArgs(), strClientType);
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Focus();
                    }
                }

                blnStatus = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "btnShow_Click", "btnShow_Click",
               ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup,
               RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
               string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }
            return blnStatus;
        }
        /// <summary>
        /// The result is discarded, so when the row is rejected the only effect is the message in
        /// lblErrMsg.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowOrderWiseTrades();
        }
        /// <summary>
        /// Populates data in the spread
        /// </summary>
        /// <remarks>
        /// While populating data there are various conditions
        /// Order (OI No) / Client-Security
        /// UN-ALLOC, PART-ALLOC, FULL-ALLOC
        /// </remarks>
        private void ShowOITradeAllocations()
        {
            string strHstQry = string.Empty;
            DataTable dtOrders;
            string strQry = string.Empty;
            string whereclause = string.Empty;
            try
            {
                // btnOk stays disabled while the sheet reloads and is re-enabled on each normal
                // exit.
                btnOk.Enabled = false;
                fpOITradeAllocation_Sheet1.Rows.Clear();
                lblErrMsg.Text = string.Empty;
                String strCli_OIType = cboOINo.Text;

                // All three combos need a value, otherwise the sheet is left cleared.
                if (cboSegment.Text == string.Empty || strCli_OIType == string.Empty || cboAllocStatus.Text == string.Empty)
                    return;
                // whereclause is read only by the view queries in the else branch below.
                // ShowDetails builds its own filter from the id box.
                if (txtOMSID.Text != string.Empty)
                {
                    // ToSqlNumber turns non-numeric input into 0, so such an id matches ref_id=0.
                    whereclause = " ref_id=" + ToSqlNumber(txtOMSID.Text);
                }
                else
                {
                    // Without an id, only trades with a non-zero internal ref id are listed.
                    whereclause = " ref_id <> 0 ";
                }
                // A typed OMS id or CLI-SEC mode goes through ShowDetails, which derives each
                // status in code. Only OI-NO without an id uses the status-specific views below.
                if (txtOMSID.Text != string.Empty || strCli_OIType == OMS_CLI_SEC)
                {
                    // ShowDetails clears the sheet and disables btnOk again itself, and re-enables
                    // btnOk when it finishes normally.
                    ShowDetails();
                }
                else
                {
                    String strView = string.Empty;
                    string strcolumnName = string.Empty;
                    if (cboSegment.Text == "EQU")
                    {
                        // Equity rows take security_id as the symbol, while derivative rows take
                        // SYMBOL from the view.
                        strView = "TradeAllocOrdersViewOIWISE";
                        strcolumnName = "security_id";
                    }
                    else
                    {
                        strView = "TradeAllocDrvOrdersViewOIWISE";

                        strcolumnName = "SYMBOL";
                    }

                    switch (cboAllocStatus.Text)
                    {
                        case OI_STATUS_UNALLOC:
                            // The alias order follows the column index constants, OI_NO at 0
                            // (OINumber) through STATUS at 14 (Status); keep the two in step.
                            // UN-ALLOC rows are refs with no entry in TradeAllocQtyOIWISE, so all
                            // their traded quantity is unallocated and the other quantities are
                            // fixed at '0'.
                            strQry = "select ref_id" + " as OI_TRD_ALLOC_OI_NO,exch as OI_TRD_ALLOC_EXCH_COL,security_id as OI_TRD_ALLOC_SEC_ID , " + strcolumnName + " as OI_TRD_ALLOC_SYMBOL ,ord_client_id as OI_TRD_ALLOC_CLI_ID, b_s_ind as OI_TRD_ALLOC_SIDE,'0' as OI_TRD_ALLOC_ORD_QTY, Trade_Qty as OI_TRD_ALLOC_TRD_QTY,'0' as  OI_TRD_ALLOC_ALLOCATED_QTY,Trade_Qty as OI_TRD_ALLOC_UNALLOC_QTY,'0' as OI_TRD_ALLOC_SAVED_QTY,'0' as OI_TRD_ALLOC_TRANSIT_QTY, '0' as OI_TRD_ALLOC_REPORTED_QTY,Trade_Val as OI_TRD_ALLOC_ATP,'" + OI_STATUS_UNALLOC + "' as OI_TRD_ALLOC_STATUS from " + strView + "  h where " + whereclause + " and h.ref_id not in ( select TRD_ALLOC_INTERNALREFID from TradeAllocQtyOIWISE)";
                            break;
                        case OI_STATUS_PART_ALLOC:
                            // Joins on ref id, exchange and side, keeping rows whose reported
                            // quantity differs from the traded quantity. Allocated is reported
                            // plus saved, and unallocated is traded minus allocated. For example,
                            // traded 100, reported 40 and saved 20 give 60 and 40. Trade_Val is
                            // bound to the ATP column as the view returns it, with no division by
                            // quantity.
                            strQry = "  select  trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO,a.exch as OI_TRD_ALLOC_EXCH_COL, a.security_id as OI_TRD_ALLOC_SEC_ID, " + strcolumnName + " as OI_TRD_ALLOC_SYMBOL, a.ord_client_id as OI_TRD_ALLOC_CLI_ID, a.b_s_ind as  OI_TRD_ALLOC_SIDE, '0' as OI_TRD_ALLOC_ORD_QTY,a.Trade_Qty as OI_TRD_ALLOC_TRD_QTY, (OI_TRD_ALLOC_REPORTED_QTY + OI_TRD_ALLOC_SAVED_QTY) as  OI_TRD_ALLOC_ALLOCATED_QTY,(a.Trade_Qty - (OI_TRD_ALLOC_REPORTED_QTY + OI_TRD_ALLOC_SAVED_QTY)) as OI_TRD_ALLOC_UNALLOC_QTY,OI_TRD_ALLOC_SAVED_QTY ,  OI_TRD_ALLOC_TRANSIT_QTY , OI_TRD_ALLOC_REPORTED_QTY ,  a.Trade_Val as OI_TRD_ALLOC_ATP,'" + OI_STATUS_PART_ALLOC + "' as OI_TRD_ALLOC_STATUS from TradeAllocQtyOIWISE trd, " + strView + "  a where " + whereclause + " and a.ref_id = trd.TRD_ALLOC_INTERNALREFID and a.exch = trd.TRD_ALLOC_EXCH_ID and a.b_s_ind = trd.TRD_ALLOC_BS_IND  and a.trade_qty != trd.OI_TRD_ALLOC_REPORTED_QTY ";
                            break;
                        case OI_STATUS_FULL_ALLOC:
                            // Differs from the PART-ALLOC query only in requiring the traded
                            // quantity to equal the reported quantity.
                            strQry = "  select  trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO,a.exch as OI_TRD_ALLOC_EXCH_COL, a.security_id as OI_TRD_ALLOC_SEC_ID, " + strcolumnName + " as OI_TRD_ALLOC_SYMBOL, a.ord_client_id as OI_TRD_ALLOC_CLI_ID, a.b_s_ind as  OI_TRD_ALLOC_SIDE, '0' as OI_TRD_ALLOC_ORD_QTY,a.Trade_Qty as OI_TRD_ALLOC_TRD_QTY, (OI_TRD_ALLOC_REPORTED_QTY + OI_TRD_ALLOC_SAVED_QTY) as  OI_TRD_ALLOC_ALLOCATED_QTY,(a.Trade_Qty - (OI_TRD_ALLOC_REPORTED_QTY + OI_TRD_ALLOC_SAVED_QTY)) as OI_TRD_ALLOC_UNALLOC_QTY,OI_TRD_ALLOC_SAVED_QTY ,  OI_TRD_ALLOC_TRANSIT_QTY , OI_TRD_ALLOC_REPORTED_QTY ,  a.Trade_Val as OI_TRD_ALLOC_ATP,'" + OI_STATUS_FULL_ALLOC + "' as OI_TRD_ALLOC_STATUS from TradeAllocQtyOIWISE trd, " + strView + "  a where " + whereclause + " and a.ref_id = trd.TRD_ALLOC_INTERNALREFID and a.exch = trd.TRD_ALLOC_EXCH_ID and a.b_s_ind = trd.TRD_ALLOC_BS_IND  and a.trade_qty = trd.OI_TRD_ALLOC_REPORTED_QTY ";
                            break;
                    }

                    dtOrders = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                    // When ExecuteReader returns null, neither branch runs: the sheet stays
                    // cleared, no message is shown, and btnOk is re-enabled below.
                    if (dtOrders != null)
                    {
                        if (dtOrders.Rows.Count != 0)
                        {
                            // At least SavedQuantity (10) rows are kept, so the sheet never shows
                            // fewer than ten lines. The padding rows have an empty Status cell,
                            // which ShowOrderWiseTrades rejects.
                            if (dtOrders.Rows.Count < SavedQuantity)
                            {
                                fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;

                            }
                            else
                            {
                                fpOITradeAllocation_Sheet1.RowCount = dtOrders.Rows.Count;
                            }
                            // Here the sheet is data-bound, while ShowDetails writes cell texts.
                            // Either way the Status column ends up holding the status literal,
                            // which ShowOrderWiseTrades checks.
                            fpOITradeAllocation_Sheet1.DataSource = dtOrders;
                            // Saved column settings are laid over the freshly bound columns.
                            SettingsManager.LoadFarPointColumnSettting(fpOITradeAllocation_Sheet1, "OITradeAllocation");

                        }
                        else
                        {
                            // An empty result restores ten blank rows, as ShowDetails does, so the
                            // sheet keeps its height while showing the message.
                            fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
                            lblErrMsg.Text = "No records found";
                            btnOk.Enabled = true;
                            return;
                        }
                    }
                    btnOk.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves btnOk disabled. It is enabled again only by a later load
                // that finishes normally, started from Refresh, a combo change or OkClick.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "frmOITradeAllocation", "ShowOITradeAllocations",
                                      ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "To be decided",
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);

            }
        }

        /// <summary>
        /// Builds the sheet row by row. It aggregates completed trades per exchange, client,
        /// security and side, and per internal ref id in OI-NO mode. It then totals the existing
        /// allocations by status for each group, derives the allocation status and fills the cells.
        /// </summary>
        private void ShowDetails()
        {
            try
            {
                DataTable dtOrders;
                DataTable dtExisting;
                // Filled only for derivative rows that are written to the sheet.
                DataTable dtExisting_Symbol;

                double dblAllocatedQty;
                double dblRepoQty;
                double dblSavedQty;
                double dblOI_No = 0.0;
                double dblTradeQty;
                string strQry = string.Empty;
                string whereclause = string.Empty;
                try
                {

                    btnOk.Enabled = false;
                    fpOITradeAllocation_Sheet1.Rows.Clear();
                    lblErrMsg.Text = string.Empty;
                    String strCli_OIType = cboOINo.Text;

                    if (cboSegment.Text == string.Empty || strCli_OIType == string.Empty || cboAllocStatus.Text == string.Empty)
                        return;
                    if (txtOMSID.Text != string.Empty)
                    {
                        // Both forms of the filter end in "and", because the serial-number
                        // condition is appended directly after whereclause.
                        whereclause = "  ORD_INTERNALREFID=" + ToSqlNumber(txtOMSID.Text) + " and ";
                    }
                    else
                    {
                        // When no id is typed, both modes keep only trades with a non-zero
                        // internal ref id. The CLI-SEC handler clears the id box, so CLI-SEC
                        // normally takes this form.
                        whereclause = "  a.ORD_INTERNALREFID <> 0  and ";
                    }
                    // The mode decides whether ref_id is selected and grouped. The segment decides
                    // between orders and drv_orders. That gives four query shapes.
                    switch (strCli_OIType)
                    {
                        case OMS_OI_NO:
                            // EQU reads orders. Any other segment text reads drv_orders.
                            if (cboSegment.Text == "EQU")
                            {
                                // The client column has no alias, so it is read back under the
                                // full CASE expression text. Any edit to this text must be
                                // repeated at every lookup of that column below. A client id of
                                // 'Dealer' is shown and matched as 'PRO', while grouping still
                                // uses the raw ord_client_id.
                                strQry = "SELECT a.ord_exch_id as exch,CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                                strQry = strQry + ", a.ord_sem_smst_security_id as security_id, a.ord_InternalrefId as";
                                strQry = strQry + " ref_id,a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trade_qty) AS Trade_Qty,";
                                // Only the row with the highest ord_trd_serial_no for each order
                                // number and exchange trade number is counted, so a trade with
                                // several serial versions adds its quantity once. Only status 'C'
                                // rows take part.
                                strQry = strQry + " sum(a.ord_trade_qty * a.ord_trade_price) AS Trade_Val from orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                                strQry = strQry + " max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                                strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trade_status = 'C'";
                                // Two client ids, 'Dealer' and a literal 'PRO', form separate
                                // groups that both display as PRO.
                                strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                                strQry = strQry + " a.ord_sem_smst_security_id, a.ord_internalrefid, a.ord_buy_sell_ind";
                            }
                            else
                            {
                                // Derivatives read drv_orders, whose quantity, price and status
                                // columns carry the ord_trd_ prefix, unlike orders.
                                strQry = "SELECT a.ord_exch_id as exch,CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                                strQry = strQry + ", a.ord_sem_smst_security_id as security_id, a.ord_InternalrefId as";
                                strQry = strQry + " ref_id,a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trd_trade_qty)  AS Trade_Qty,";
                                strQry = strQry + " sum(a.ord_trd_trade_qty * a.ord_trd_trade_price) AS Trade_Val from drv_orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                                strQry = strQry + " max(ord_trd_serial_no) from drv_orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                                strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trd_status = 'C'";
                                strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                                // ORDER BY 4,5 sorts by select-list position, that is ref_id then
                                // b_s_ind. Inserting or moving a column before them changes the
                                // sort.
                                strQry = strQry + " a.ord_sem_smst_security_id, a.ord_internalrefid, a.ord_buy_sell_ind ORDER BY 4,5";
                            }
                            break;
                        case OMS_CLI_SEC:
                            if (cboSegment.Text == "EQU")
                            {
                                // Without ref_id in the select and the GROUP BY, trades from
                                // different instructions for the same exchange, client, security
                                // and side add up into one row.
                                strQry = "SELECT a.ord_exch_id as exch, CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                                strQry = strQry + ", a.ord_sem_smst_security_id as security_id,";
                                strQry = strQry + " a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trade_qty) AS Trade_Qty,";
                                strQry = strQry + " sum(a.ord_trade_qty * a.ord_trade_price) AS Trade_Val from orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                                strQry = strQry + " max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                                strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trade_status = 'C'";
                                strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                                strQry = strQry + " a.ord_sem_smst_security_id, a.ord_buy_sell_ind";
                            }
                            else
                            {
                                // Unlike the OI-NO derivative query, the CLI-SEC queries have no
                                // ORDER BY, so rows come back in whatever order the database
                                // returns.
                                strQry = "SELECT a.ord_exch_id as exch, CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                                strQry = strQry + " , a.ord_sem_smst_security_id as security_id,";
                                strQry = strQry + " a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trd_trade_qty)  AS Trade_Qty,";
                                strQry = strQry + " sum(a.ord_trd_trade_qty * a.ord_trd_trade_price) AS Trade_Val from drv_orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                                strQry = strQry + " max(ord_trd_serial_no) from drv_orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                                strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and a.ord_trd_status = 'C'";
                                strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                                strQry = strQry + " a.ord_sem_smst_security_id, a.ord_buy_sell_ind";

                            }
                            break;
                    }
                    // dtOrders holds every aggregated row before the status filter. Its row count
                    // sizes the sheet and decides the single-row rules below.
                    dtOrders = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                    if (dtOrders != null && dtOrders.Rows.Count > 0)
                    {
                        if (dtOrders.Rows.Count < SavedQuantity)
                        {
                            fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
                        }
                        else
                        {
                            fpOITradeAllocation_Sheet1.RowCount = dtOrders.Rows.Count;
                        }
                        int j = 0;
                        string strExchId;
                        string strAllocStatus = string.Empty;
                        // Each iteration sends one trd_alloc query, and each derivative row that
                        // is written sends one more security_exch_map query. A load therefore
                        // costs up to two extra round trips per aggregated row.
                        for (int i = 0; i < dtOrders.Rows.Count; i++)
                        {
                            // All four totals are reset for each row, so one group's allocations
                            // never carry into the next.
                            dblRepoQty = 0;
                            dblSavedQty = 0;
                            dblTradeQty = 0;
                            dblAllocatedQty = 0;
                            if (strCli_OIType == OMS_OI_NO)
                            {
                                // Only OI-NO rows carry ref_id. In CLI-SEC mode dblOI_No keeps its
                                // initial 0, so the OI number column shows "0" for every row.
                                dblOI_No = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["ref_id"].ToString());
                                // One trd_alloc query runs per aggregated row, grouped by
                                // allocation status.
                                strQry = "select trd_alloc_status, Sum(TRD_ALLOC_QTY) AS ALLOC_QTY from trd_alloc where";
                                // dblOI_No.ToString() prints a whole number without separators or
                                // decimals, for example 12345.
                                strQry = strQry + " TRD_ALLOC_INTERNALREFID = " + dblOI_No.ToString() + " and TRD_ALLOC_BS_IND='" + ToSqlText(dtOrders.Rows[i]["b_s_ind"].ToString()) + "' and trd_alloc_exch_id = '" + ToSqlText(dtOrders.Rows[i]["exch"].ToString()) + "'";
                                strQry = strQry + " group by trd_alloc_status";
                            }
                            else
                            {
                                strQry = "select trd_alloc_status, Sum(TRD_ALLOC_QTY) AS ALLOC_QTY from trd_alloc where";
                                // CLI-SEC totals every allocation with a non-zero internal ref id
                                // for the same exchange, side, security and original client id.
                                strQry = strQry + " TRD_ALLOC_INTERNALREFID <>0 and trd_alloc_exch_id = '" + ToSqlText(dtOrders.Rows[i]["exch"].ToString()) + "'";
                                strQry = strQry + " and TRD_ALLOC_BS_IND='" + ToSqlText(dtOrders.Rows[i]["b_s_ind"].ToString()) + "' and TRD_ALLOC_SECURITY_ID";
                                // This key must match the CASE expression in the SELECT character
                                // for character, because that text is the column's name in
                                // dtOrders.
                                strQry = strQry + " ='" + ToSqlText(dtOrders.Rows[i]["Security_Id"].ToString()) + "' and TRD_ALLOC_OLD_CLIENT_ID ='" + ToSqlText(dtOrders.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString()) + "'";
                                strQry = strQry + " group by trd_alloc_status";
                            }
                            // A null or empty result leaves all three totals at 0, which the
                            // status rule reads as UN-ALLOC.
                            dtExisting = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                            if (dtExisting != null)
                            {
                                if ((dtExisting.Rows.Count) > 0)
                                {
                                    // Each returned row carries one status and its summed
                                    // quantity, since the query groups by trd_alloc_status.
                                    foreach (DataRow row in dtExisting.Rows)
                                    {
                                        // Status R adds to the reported quantity, S to saved, and
                                        // E to in-transit, which is held in dblAllocatedQty. Any
                                        // other status is ignored.
                                        if (row["TRD_ALLOC_STATUS"].ToString() == "R")
                                        {
                                            dblRepoQty = dblRepoQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                        }
                                        else
                                            if (row["TRD_ALLOC_STATUS"].ToString() == "S")
                                        {
                                            dblSavedQty = dblSavedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                        }
                                        else
                                                if (row["TRD_ALLOC_STATUS"].ToString() == "E")
                                        {
                                            dblAllocatedQty = dblAllocatedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                        }
                                    }
                                }

                            }
                            strExchId = dtOrders.Rows[i]["exch"].ToString();
                            // "TRADE_QTY" finds the Trade_Qty alias because a DataRow column
                            // lookup by name falls back to case-insensitive matching. The same
                            // holds for "Security_Id" and "trade_val".
                            dblTradeQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["TRADE_QTY"].ToString());
                            // Status rule: UN-ALLOC when no reported, saved or in-transit quantity
                            // exists. FULL-ALLOC only when the reported quantity alone equals the
                            // traded quantity. Anything else is PART-ALLOC. For example, traded
                            // 100 with reported 60 and in transit 40 is still PART-ALLOC. The
                            // comparisons are exact on doubles, which holds while quantities are
                            // whole numbers.
                            if ((dblTradeQty - (dblRepoQty + dblAllocatedQty + dblSavedQty)) == dblTradeQty)
                            {
                                strAllocStatus = OI_STATUS_UNALLOC;
                            }
                            else
                                if ((dblTradeQty - (dblRepoQty)) == 0)
                            {
                                strAllocStatus = OI_STATUS_FULL_ALLOC;
                            }
                            else
                            {
                                strAllocStatus = OI_STATUS_PART_ALLOC;
                            }
                            // With an OMS id typed and at most one aggregated row, that row is
                            // shown whatever its status. Otherwise only rows whose derived status
                            // matches the selected one are written. j counts written rows, so
                            // shown rows are packed from the top and the rest of the sheet stays
                            // blank.
                            if (txtOMSID.Text != string.Empty && dtOrders.Rows.Count <= 1)
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, Exchange].Text = strExchId;
                                fpOITradeAllocation_Sheet1.Cells[j, OINumber].Text = dblOI_No.ToString();
                                // The status text written here is what lets ShowOrderWiseTrades
                                // accept this row later.
                                fpOITradeAllocation_Sheet1.Cells[j, Status].Text = strAllocStatus;
                                fpOITradeAllocation_Sheet1.Cells[j, ClientID].Text = dtOrders.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, Side].Text = dtOrders.Rows[i]["b_s_ind"].ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, SecurityID].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                if (cboSegment.Text == "DRV")
                                {
                                    // Derivative rows show the master symbol for the security on
                                    // that exchange, falling back to the security id when none is
                                    // found. Equity rows always show the security id.
                                    strQry = " select symbol from security_exch_map where sem_smst_security_id = '" + ToSqlText(dtOrders.Rows[i]["Security_Id"].ToString()) + "' and sem_exm_exch_id = '" + ToSqlText(strExchId) + "'";

                                    dtExisting_Symbol = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                                    if (dtExisting_Symbol != null && dtExisting_Symbol.Rows.Count > 0)
                                    {
                                        fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtExisting_Symbol.Rows[0]["symbol"].ToString();
                                    }
                                    else
                                    {
                                        fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                    }

                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                }

                                fpOITradeAllocation_Sheet1.Cells[j, TradeQuantity].Text = dtOrders.Rows[i]["TRADE_QTY"].ToString();
                                // Allocated counts reported plus saved only, leaving in-transit
                                // out. For example, traded 100, reported 50, saved 20 and in
                                // transit 10 give allocated 70, unallocated 30 and transit 10.
                                fpOITradeAllocation_Sheet1.Cells[j, AllocQuantity].Text = Convert.ToString(dblRepoQty + dblSavedQty);
                                fpOITradeAllocation_Sheet1.Cells[j, UnAllocQuantity].Text = Convert.ToString(dblTradeQty - (dblRepoQty + dblSavedQty));
                                fpOITradeAllocation_Sheet1.Cells[j, SavedQuantity].Text = dblSavedQty.ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, TransitQuantiy].Text = dblAllocatedQty.ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, ReportedQuantity].Text = dblRepoQty.ToString();

                                if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                                {
                                    // Average price is trade value divided by traded quantity,
                                    // rounded to UserDeimalPrcNetPosition places. For example,
                                    // 25050 / 100 = 250.5. A traded quantity that converts to 0
                                    // gives a double result of Infinity or NaN rather than an
                                    // exception.
                                    fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                }
                                j++;
                            }
                            else
                                if (cboAllocStatus.Text == strAllocStatus)
                            {
                                // This block repeats the single-row branch above cell for cell, so
                                // a change to one must be made in the other.
                                fpOITradeAllocation_Sheet1.Cells[j, Exchange].Text = strExchId;
                                fpOITradeAllocation_Sheet1.Cells[j, OINumber].Text = dblOI_No.ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, Status].Text = strAllocStatus;
                                fpOITradeAllocation_Sheet1.Cells[j, ClientID].Text = dtOrders.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, Side].Text = dtOrders.Rows[i]["b_s_ind"].ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, SecurityID].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                if (cboSegment.Text == "DRV")
                                {
                                    strQry = " select symbol from security_exch_map where sem_smst_security_id = '" + ToSqlText(dtOrders.Rows[i]["Security_Id"].ToString()) + "' and sem_exm_exch_id = '" + ToSqlText(strExchId) + "'";

                                    dtExisting_Symbol = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                                    if (dtExisting_Symbol != null && dtExisting_Symbol.Rows.Count > 0)
                                    {
                                        fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtExisting_Symbol.Rows[0]["symbol"].ToString();
                                    }
                                    else
                                    {
                                        fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                    }

                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtOrders.Rows[i]["Security_Id"].ToString();
                                }

                                fpOITradeAllocation_Sheet1.Cells[j, TradeQuantity].Text = dtOrders.Rows[i]["TRADE_QTY"].ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, AllocQuantity].Text = Convert.ToString(dblRepoQty + dblSavedQty);
                                fpOITradeAllocation_Sheet1.Cells[j, UnAllocQuantity].Text = Convert.ToString(dblTradeQty - (dblRepoQty + dblSavedQty));
                                fpOITradeAllocation_Sheet1.Cells[j, SavedQuantity].Text = dblSavedQty.ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, TransitQuantiy].Text = dblAllocatedQty.ToString();
                                fpOITradeAllocation_Sheet1.Cells[j, ReportedQuantity].Text = dblRepoQty.ToString();
                                if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                }
                                j++;
                            }
                        }
                        // Moves the status combo to the status just derived, so the list agrees
                        // with the single row shown. The index follows the item order set in
                        // PopulateAllocStatus. strAllocStatus holds the last loop row's status,
                        // which here is the only row. mbOIStatus is true only while
                        // cboAllocStatus_SelectedIndexChanged runs, and then the combo is left as
                        // it is.
                        if (txtOMSID.Text != string.Empty && mbOIStatus == false && dtOrders.Rows.Count <= 1)
                        {
                            if (strAllocStatus == OI_STATUS_UNALLOC)
                            {
                                cboAllocStatus.SelectedIndex = 0;
                            }
                            else if (strAllocStatus == OI_STATUS_PART_ALLOC)
                            {
                                cboAllocStatus.SelectedIndex = 1;
                            }
                            else if (strAllocStatus == OI_STATUS_FULL_ALLOC)
                            {
                                cboAllocStatus.SelectedIndex = 2;
                            }
                        }
                    }
                    else
                    {
                        fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
                        lblErrMsg.Text = "No records found";
                        btnOk.Enabled = true;
                        return;
                    }
                    btnOk.Enabled = true;
                    // RowCount was sized for every query row, but the status filter may write none
                    // of them, so emptiness is judged by non-empty rows.
                    if (fpOITradeAllocation_Sheet1.NonEmptyRowCount == 0)
                    {
                        lblErrMsg.Text = "No records found";
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "btnOk_Click", "btnOk_Click",
                        ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup,
                        RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "frmOITradeAllocation", "ShowDetails",
                                      ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "To be decided",
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            DataTable dt;
            DataTable dtExisting;
            DataTable dtExisting_Symbol;

            double dblAllocatedQty;
            double dblRepoQty;

            double dblSavedQty;
            double dbloi_no = 0.0;
            double dblTradeQty;
            string strExchId;

            string strAllocStatus = string.Empty;
            string strQry = string.Empty;
            String strCli_OIType;
            String whereclause = string.Empty;
            try
            {
                // Every refresh path ends here: Ok, Refresh, OkClick, the combo handlers, and
                // SetData through PerformClick.
                ShowOITradeAllocations();
                return;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "frmOITradeAllocation", "btnOk_Click",
                                  ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Medium,
                                  RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "To be decided",
                                  RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }
            dblAllocatedQty = 0.0;
            dblRepoQty = 0.0;

            dblSavedQty = 0.0;
            dblTradeQty = 0.0;
            strQry = string.Empty;
            strAllocStatus = string.Empty;
            strCli_OIType = string.Empty;

            try
            {
                btnOk.Enabled = false;
                fpOITradeAllocation_Sheet1.Rows.Clear();
                lblErrMsg.Text = string.Empty;
                strCli_OIType = cboOINo.Text;

                if (cboSegment.Text == string.Empty || strCli_OIType == string.Empty || cboAllocStatus.Text == string.Empty)
                    return;
                if (txtOMSID.Text != string.Empty)
                {
                    whereclause = "  ORD_INTERNALREFID=" + ToSqlNumber(txtOMSID.Text) + " and ";
                }
                else
                {
                    whereclause = "  a.ORD_INTERNALREFID <> 0  and ";
                }
                switch (strCli_OIType)
                {
                    case OMS_OI_NO:
                        if (cboSegment.Text == "EQU")
                        {
                            strQry = "SELECT a.ord_exch_id as exch,CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                            strQry = strQry + ", a.ord_sem_smst_security_id as security_id, a.ord_InternalrefId as";
                            strQry = strQry + " ref_id,a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trade_qty) AS Trade_Qty,";
                            strQry = strQry + " sum(a.ord_trade_qty * a.ord_trade_price) AS Trade_Val from orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                            strQry = strQry + " max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                            strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trade_status = 'C'";
                            strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                            strQry = strQry + " a.ord_sem_smst_security_id, a.ord_internalrefid, a.ord_buy_sell_ind";
                        }
                        else
                        {
                            strQry = "SELECT a.ord_exch_id as exch,CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                            strQry = strQry + ", a.ord_sem_smst_security_id as security_id, a.ord_InternalrefId as";
                            strQry = strQry + " ref_id,a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trd_trade_qty)  AS Trade_Qty,";
                            strQry = strQry + " sum(a.ord_trd_trade_qty * a.ord_trd_trade_price) AS Trade_Val from drv_orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                            strQry = strQry + " max(ord_trd_serial_no) from drv_orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                            strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trd_status = 'C'";
                            strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                            strQry = strQry + " a.ord_sem_smst_security_id, a.ord_internalrefid, a.ord_buy_sell_ind ORDER BY 4,5";
                        }
                        break;
                    case OMS_CLI_SEC:
                        if (cboSegment.Text == "EQU")
                        {
                            strQry = "SELECT a.ord_exch_id as exch, CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                            strQry = strQry + ", a.ord_sem_smst_security_id as security_id,";
                            strQry = strQry + " a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trade_qty) AS Trade_Qty,";
                            strQry = strQry + " sum(a.ord_trade_qty * a.ord_trade_price) AS Trade_Val from orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                            strQry = strQry + " max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                            strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and  a.ord_trade_status = 'C'";
                            strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                            strQry = strQry + " a.ord_sem_smst_security_id, a.ord_buy_sell_ind";
                        }
                        else
                        {
                            strQry = "SELECT a.ord_exch_id as exch, CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end";
                            strQry = strQry + " , a.ord_sem_smst_security_id as security_id,";
                            strQry = strQry + " a.ord_buy_sell_ind as b_s_ind,sum(a.ord_trd_trade_qty)  AS Trade_Qty,";
                            strQry = strQry + " sum(a.ord_trd_trade_qty * a.ord_trd_trade_price) AS Trade_Val from drv_orders a where " + whereclause + " a.ord_trd_serial_no = (select";
                            strQry = strQry + " max(ord_trd_serial_no) from drv_orders c where c.ORD_ORDER_NO=a.ORD_ORDER_NO";
                            strQry = strQry + " and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no ) and a.ord_trd_status = 'C'";
                            strQry = strQry + " GROUP BY a.ord_exch_id, a.ord_client_id,";
                            strQry = strQry + " a.ord_sem_smst_security_id, a.ord_buy_sell_ind";

                        }
                        break;
                }
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows.Count < SavedQuantity)
                    {
                        fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
                    }
                    else
                    {
                        fpOITradeAllocation_Sheet1.RowCount = dt.Rows.Count;
                    }
                    int j = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dblAllocatedQty = 0;
                        dblRepoQty = 0;
                        dblSavedQty = 0;
                        dblTradeQty = 0;
                        if (strCli_OIType == OMS_OI_NO)
                        {
                            dbloi_no = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["ref_id"].ToString());
                            strQry = "select trd_alloc_status, Sum(TRD_ALLOC_QTY) AS ALLOC_QTY from trd_alloc where";
                            strQry = strQry + " TRD_ALLOC_INTERNALREFID = " + dbloi_no.ToString() + " and TRD_ALLOC_BS_IND='" + ToSqlText(dt.Rows[i]["b_s_ind"].ToString()) + "' and trd_alloc_exch_id = '" + ToSqlText(dt.Rows[i]["exch"].ToString()) + "'";
                            strQry = strQry + " group by trd_alloc_status";
                        }
                        else
                        {
                            strQry = "select trd_alloc_status, Sum(TRD_ALLOC_QTY) AS ALLOC_QTY from trd_alloc where";
                            strQry = strQry + " TRD_ALLOC_INTERNALREFID <>0 and trd_alloc_exch_id = '" + ToSqlText(dt.Rows[i]["exch"].ToString()) + "'";
                            strQry = strQry + " and TRD_ALLOC_BS_IND='" + ToSqlText(dt.Rows[i]["b_s_ind"].ToString()) + "' and TRD_ALLOC_SECURITY_ID";
                            strQry = strQry + " ='" + ToSqlText(dt.Rows[i]["Security_Id"].ToString()) + "' and TRD_ALLOC_OLD_CLIENT_ID ='" + ToSqlText(dt.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString()) + "'";
                            strQry = strQry + " group by trd_alloc_status";
                        }
                        dtExisting = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                        if (dtExisting != null)
                        {
                            if ((dtExisting.Rows.Count) > 0)
                            {
                                foreach (DataRow row in dtExisting.Rows)
                                {
                                    if (row["TRD_ALLOC_STATUS"].ToString() == "R")
                                    {
                                        dblAllocatedQty = dblAllocatedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                    }
                                    else
                                        if (row["TRD_ALLOC_STATUS"].ToString() == "S")
                                    {
                                        dblSavedQty = dblSavedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                    }
                                    else
                                            if (row["TRD_ALLOC_STATUS"].ToString() == "E")
                                    {
                                        dblRepoQty = dblRepoQty + clsBALCommon.gobjclsFunction.ConvertToDouble(row["ALLOC_QTY"].ToString());

                                    }
                                }
                            }

                        }
                        strExchId = dt.Rows[i]["exch"].ToString();
                        dblTradeQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["TRADE_QTY"].ToString());
                        if ((dblTradeQty - (dblAllocatedQty + dblRepoQty + dblSavedQty)) == dblTradeQty)
                        {
                            strAllocStatus = OI_STATUS_UNALLOC;
                        }
                        else
                            if ((dblTradeQty - dblAllocatedQty) == 0)
                        {
                            strAllocStatus = OI_STATUS_FULL_ALLOC;
                        }
                        else
                        {
                            strAllocStatus = OI_STATUS_PART_ALLOC;
                        }
                        if (txtOMSID.Text != string.Empty && dt.Rows.Count <= 1)
                        {
                            fpOITradeAllocation_Sheet1.Cells[j, Exchange].Text = strExchId;
                            fpOITradeAllocation_Sheet1.Cells[j, OINumber].Text = dbloi_no.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, Status].Text = strAllocStatus;
                            fpOITradeAllocation_Sheet1.Cells[j, ClientID].Text = dt.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, Side].Text = dt.Rows[i]["b_s_ind"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, SecurityID].Text = dt.Rows[i]["Security_Id"].ToString();
                            if (cboSegment.Text == "DRV")
                            {
                                strQry = " select symbol from security_exch_map where sem_smst_security_id = '" + ToSqlText(dt.Rows[i]["Security_Id"].ToString()) + "' and sem_exm_exch_id = '" + ToSqlText(strExchId) + "'";

                                dtExisting_Symbol = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                                if (dtExisting_Symbol != null && dtExisting_Symbol.Rows.Count > 0)
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtExisting_Symbol.Rows[0]["symbol"].ToString();
                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dt.Rows[i]["Security_Id"].ToString();
                                }

                            }
                            else
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dt.Rows[i]["Security_Id"].ToString();
                            }

                            fpOITradeAllocation_Sheet1.Cells[j, TradeQuantity].Text = dt.Rows[i]["TRADE_QTY"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, AllocQuantity].Text = Convert.ToString(dblAllocatedQty + dblSavedQty);
                            fpOITradeAllocation_Sheet1.Cells[j, UnAllocQuantity].Text = Convert.ToString(dblTradeQty - (dblAllocatedQty + dblSavedQty));
                            fpOITradeAllocation_Sheet1.Cells[j, SavedQuantity].Text = dblSavedQty.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, TransitQuantiy].Text = dblRepoQty.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, ReportedQuantity].Text = dblAllocatedQty.ToString();
                            if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            }
                            else
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            }
                            j++;
                        }
                        else
                            if (cboAllocStatus.Text == strAllocStatus)
                        {
                            fpOITradeAllocation_Sheet1.Cells[j, Exchange].Text = strExchId;
                            fpOITradeAllocation_Sheet1.Cells[j, OINumber].Text = dbloi_no.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, Status].Text = strAllocStatus;
                            fpOITradeAllocation_Sheet1.Cells[j, ClientID].Text = dt.Rows[i]["CASE a.ord_client_id when 'Dealer' then 'PRO' else a.ord_client_id end"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, Side].Text = dt.Rows[i]["b_s_ind"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, SecurityID].Text = dt.Rows[i]["Security_Id"].ToString();
                            if (cboSegment.Text == "DRV")
                            {
                                strQry = " select symbol from security_exch_map where sem_smst_security_id = '" + ToSqlText(dt.Rows[i]["Security_Id"].ToString()) + "' and sem_exm_exch_id = '" + ToSqlText(strExchId) + "'";

                                dtExisting_Symbol = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                                if (dtExisting_Symbol != null && dtExisting_Symbol.Rows.Count > 0)
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dtExisting_Symbol.Rows[0]["symbol"].ToString();
                                }
                                else
                                {
                                    fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dt.Rows[i]["Security_Id"].ToString();
                                }

                            }
                            else
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, Symbol].Text = dt.Rows[i]["Security_Id"].ToString();
                            }
                            fpOITradeAllocation_Sheet1.Cells[j, TradeQuantity].Text = dt.Rows[i]["TRADE_QTY"].ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, AllocQuantity].Text = Convert.ToString(dblAllocatedQty + dblSavedQty);
                            fpOITradeAllocation_Sheet1.Cells[j, UnAllocQuantity].Text = Convert.ToString(dblTradeQty - (dblAllocatedQty + dblSavedQty));
                            fpOITradeAllocation_Sheet1.Cells[j, SavedQuantity].Text = dblSavedQty.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, TransitQuantiy].Text = dblRepoQty.ToString();
                            fpOITradeAllocation_Sheet1.Cells[j, ReportedQuantity].Text = dblAllocatedQty.ToString();
                            if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            }
                            else
                            {
                                fpOITradeAllocation_Sheet1.Cells[j, ATP].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["trade_val"].ToString()) / clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["TRADE_QTY"].ToString())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            }
                            j++;
                        }
                    }
                    if (txtOMSID.Text != string.Empty && mbOIStatus == false && dt.Rows.Count <= 1)
                    {
                        if (strAllocStatus == OI_STATUS_UNALLOC)
                        {
                            cboAllocStatus.SelectedIndex = 0;
                        }
                        else if (strAllocStatus == OI_STATUS_PART_ALLOC)
                        {
                            cboAllocStatus.SelectedIndex = 1;
                        }
                        else if (strAllocStatus == OI_STATUS_FULL_ALLOC)
                        {
                            cboAllocStatus.SelectedIndex = 2;
                        }
                    }
                }
                else
                {
                    fpOITradeAllocation_Sheet1.RowCount = SavedQuantity;
                    lblErrMsg.Text = "No records found";
                    btnOk.Enabled = true;
                    return;
                }
                btnOk.Enabled = true;
                if (fpOITradeAllocation_Sheet1.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "No records found";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "btnOk_Click", "btnOk_Click",
                    ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);

            }

        }
        /// <summary>
        /// Lets other windows reload this list.
        /// </summary>
        public void OkClick(object sender, EventArgs e)
        {
            btnOk_Click(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh runs the same load as Ok with the current combo and id values. Nothing is
            // kept between loads.
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// Column layout and settings are saved before UnloadForm closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form's CancelButton is this button, so pressing Esc also runs this handler and
            // saves the column settings.
            try
            {
                // Settings are saved under "OITradeAllocation", the key that Load and the
                // view-bound load read back.
                SettingsManager.SaveFarPointColumnSettting(fpOITradeAllocation_Sheet1, "OITradeAllocation");
                SettingsManager.SaveSettings();

                UnloadForm();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "btnCancel_Click", "frmOITradeAllocation - btnCancel_Click", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }

        }
        /// <summary>
        /// Close raises FormClosed, which calls ReleaseMyForm and clears gobjfrmOITradeAllocation
        /// again, so both steps run twice on this path.
        /// </summary>
        private void UnloadForm()
        {

            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            this.Close();

            clsMain.gobjFrmMdi.gobjfrmOITradeAllocation = null;


        }

        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the segment switches between orders and drv_orders, or between the two
            // views, and reloads at once.
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// Choosing CLI-SEC clears the OMS id, because a typed id would send the load down the id
        /// path. The id box is hidden in that mode.
        /// </summary>
        private void cboOINo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboOINo.Text == OMS_OI_NO)
            {
                // On returning to OI-NO the id box reappears empty, because choosing CLI-SEC
                // cleared it.
                txtOMSID.Visible = true;
                lblOMSID.Visible = true;

            }
            else
                if (cboOINo.Text == OMS_CLI_SEC)
            {
                txtOMSID.Text = string.Empty;
                txtOMSID.Visible = false;
                lblOMSID.Visible = false;
            }
            btnOk_Click(sender, e);
        }

        /// <summary>
        /// With an OMS id typed, the status follows the single row shown, so changing the combo
        /// reloads only when no id is present. mbOIStatus is true only for the span of this
        /// handler.
        /// </summary>
        private void cboAllocStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            mbOIStatus = true;
            if (txtOMSID.Text == string.Empty)
            {
                btnOk_Click(sender, e);
            }
            mbOIStatus = false;
        }

        private void gbTrade_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The combo handlers are not wired yet at this point, so the SelectedIndex = 0 calls in
        /// PopulateData trigger no load. The first load comes from SetData.
        /// </summary>
        private void frmOITradeAllocation_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the form position and the column layout that btnCancel_Click saved
                // under the same key.
                SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Initial);
                SettingsManager.LoadFarPointColumnSettting(fpOITradeAllocation_Sheet1, "OITradeAllocation");
                // When PopulateSegment throws, the rest of this try is skipped: the id box stays
                // unset and column moving and drag and drop stay at their defaults.
                PopulateData();
                // Oinumber is copied here and again in SetData, so the id box holds it whichever
                // of the two runs last.
                txtOMSID.Text = Oinumber;

               fpOITradeAllocation.AllowColumnMove = false;
                fpOITradeAllocation.AllowDragDrop = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "frmOITradeAllocation_Load", "frmOITradeAllocation_Load",
                                      ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Wakeup,
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                                      RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);
            }
        }
        private void PopulateData()
        {
            // Each populate method selects index 0, so the defaults are the first enabled segment,
            // UN-ALLOC and OI-NO.
            PopulateSegment();
            PopulateAllocStatus();
            PopulateOINoCliSec();
        }

        private void PopulateOINoCliSec()
        {
            // The items are cleared first, so calling this again does not add the two modes twice.
            cboOINo.Items.Clear();
            cboOINo.Items.Add(OMS_OI_NO);
            cboOINo.Items.Add(OMS_CLI_SEC);
            cboOINo.SelectedIndex = 0;
        }

        /// <summary>
        /// The item order fixes the indices 0, 1 and 2 that ShowDetails uses to select a status.
        /// </summary>
        private void PopulateAllocStatus()
        {
            // Clearing first keeps the three statuses at indices 0 to 2 on repeated calls.
            cboAllocStatus.Items.Clear();
            cboAllocStatus.Items.Add(OI_STATUS_UNALLOC);
            cboAllocStatus.Items.Add(OI_STATUS_PART_ALLOC);
            cboAllocStatus.Items.Add(OI_STATUS_FULL_ALLOC);
            cboAllocStatus.SelectedIndex = 0;
        }
        /// <summary>
        /// Each segment is offered only when one of its exchanges is enabled. With neither enabled
        /// the list is empty and SelectedIndex = 0 throws ArgumentOutOfRangeException. The catch in
        /// Load logs it, and the remaining combos stay unfilled.
        /// </summary>
        private void PopulateSegment()
        {
            cboSegment.Items.Clear();
            // EQU is added before DRV, so index 0 is EQU whenever an equity exchange is enabled,
            // and DRV otherwise.
            if (clsVariables.gblnNSE || clsVariables.gblnBSE)
            {
                cboSegment.Items.Add("EQU");
            }
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
            {
                cboSegment.Items.Add("DRV");
            }
            cboSegment.SelectedIndex = 0;
        }

        /// <summary>
        /// Any mouse movement over the form clears the message.
        /// </summary>
        private void frmOITradeAllocation_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// Selects the whole id so that typing a new one replaces it.
        /// </summary>
        private void txtOMSID_Enter(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            txtOMSID.SelectAll();
        }

        /// <summary>
        /// Prefills the form from the blotter snapshot: "EQUITY" maps to EQU and any other
        /// instrument type to DRV. The combo handlers are wired only after the texts are set, so
        /// setting them triggers no load, and PerformClick does the single load.
        /// </summary>
        public void SetData(BlotterSnapShot snapshot)
        {
            txtOMSID.Text = Oinumber;
            if (snapshot.InstrumentType == "EQUITY")
            {
                cboSegment.Text = "EQU";
            }
            else
            {
                cboSegment.Text = "DRV";
            }
            // The literal must equal OMS_OI_NO, or the text would not match an item of this
            // DropDownList combo.
            cboOINo.Text = "OI-NO";
            cboSegment.SelectedIndexChanged += new EventHandler(cboSegment_SelectedIndexChanged);
            cboAllocStatus.SelectedIndexChanged += new EventHandler(cboAllocStatus_SelectedIndexChanged);
            cboOINo.SelectedIndexChanged += new EventHandler(cboOINo_SelectedIndexChanged);
            // PerformClick raises Click only when btnOk can be selected, that is, when it is
            // visible and enabled.
            btnOk.PerformClick();
        }

        private void frmOITradeAllocation_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on every close, including one not started by Cancel, so the MDI parent always drops
        /// its reference.
        /// </summary>
        private void frmOITradeAllocation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmOITradeAllocation = null;
            }
            catch (Exception ex)
            {
                // A failure while releasing the form is logged with Medium criticality. The form
                // has already closed by then.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BRAVEREL_TRADING_WORK_STATION, "CLosed " + this.Name, "", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Medium, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Log);

            }
        }

        /// <summary>
        /// Records this form as the active one whenever it gains focus.
        /// </summary>
        private void frmOITradeAllocation_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbTrade;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// All three combos use the DropDownList style, so their text is always one of their items
        /// or empty, which is what the empty-text checks in the load methods test for.
        /// </summary>
        private System.Windows.Forms.ComboBox cboAllocStatus;
        private System.Windows.Forms.Label lblAllocStatus;
        private System.Windows.Forms.ComboBox cboOINo;
        private System.Windows.Forms.Label lblOINoCliSec;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.GroupBox gbAllocationDetails;
        /// <summary>
        /// The spread control has a single sheet, fpOITradeAllocation_Sheet1, and every load and
        /// every row read goes through that sheet.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpOITradeAllocation;
        private FarPoint.Win.Spread.SheetView fpOITradeAllocation_Sheet1;
        private System.Windows.Forms.Button btnAllocate;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Label lblOMSID;
        /// <summary>
        /// Shortcut keys and the context menu are off for this box. Its text reaches SQL only
        /// through ToSqlNumber.
        /// </summary>
        private System.Windows.Forms.TextBox txtOMSID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the button Click handlers, the id box and group box
        /// Enter handlers, and the form events. The three combos' SelectedIndexChanged handlers are
        /// not wired here, because SetData attaches them.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTrade = new System.Windows.Forms.GroupBox();
            this.txtOMSID = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cboAllocStatus = new System.Windows.Forms.ComboBox();
            this.cboOINo = new System.Windows.Forms.ComboBox();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblOMSID = new System.Windows.Forms.Label();
            this.lblAllocStatus = new System.Windows.Forms.Label();
            this.lblOINoCliSec = new System.Windows.Forms.Label();
            this.lblSegment = new System.Windows.Forms.Label();
            this.gbAllocationDetails = new System.Windows.Forms.GroupBox();
            this.fpOITradeAllocation = new FarPoint.Win.Spread.FpSpread();
            this.fpOITradeAllocation_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnAllocate = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.gbTrade.SuspendLayout();
            this.gbAllocationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOITradeAllocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOITradeAllocation_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbTrade
            // 
            this.gbTrade.Controls.Add(this.txtOMSID);
            this.gbTrade.Controls.Add(this.btnCancel);
            this.gbTrade.Controls.Add(this.btnRefresh);
            this.gbTrade.Controls.Add(this.btnOk);
            this.gbTrade.Controls.Add(this.cboAllocStatus);
            this.gbTrade.Controls.Add(this.cboOINo);
            this.gbTrade.Controls.Add(this.cboSegment);
            this.gbTrade.Controls.Add(this.lblOMSID);
            this.gbTrade.Controls.Add(this.lblAllocStatus);
            this.gbTrade.Controls.Add(this.lblOINoCliSec);
            this.gbTrade.Controls.Add(this.lblSegment);
            this.gbTrade.Location = new System.Drawing.Point(4, -3);
            this.gbTrade.Name = "gbTrade";
            this.gbTrade.Size = new System.Drawing.Size(785, 52);
            this.gbTrade.TabIndex = 0;
            this.gbTrade.TabStop = false;
            this.gbTrade.Enter += new System.EventHandler(this.gbTrade_Enter);
            // 
            // txtOMSID
            // 
            this.txtOMSID.Location = new System.Drawing.Point(295, 26);
            this.txtOMSID.Name = "txtOMSID";
            this.txtOMSID.ShortcutsEnabled = false;
            this.txtOMSID.Size = new System.Drawing.Size(123, 21);
            this.txtOMSID.TabIndex = 6;
            this.txtOMSID.Enter += new System.EventHandler(this.txtOMSID_Enter);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(694, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(603, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(85, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(512, 24);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboAllocStatus
            // 
            this.cboAllocStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAllocStatus.FormattingEnabled = true;
            this.cboAllocStatus.Location = new System.Drawing.Point(187, 26);
            this.cboAllocStatus.Name = "cboAllocStatus";
            this.cboAllocStatus.Size = new System.Drawing.Size(102, 21);
            this.cboAllocStatus.TabIndex = 5;
            // 
            // cboOINo
            // 
            this.cboOINo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOINo.FormattingEnabled = true;
            this.cboOINo.Location = new System.Drawing.Point(82, 26);
            this.cboOINo.Name = "cboOINo";
            this.cboOINo.Size = new System.Drawing.Size(99, 21);
            this.cboOINo.TabIndex = 3;
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(6, 26);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(70, 21);
            this.cboSegment.TabIndex = 1;
            // 
            // lblOMSID
            // 
            this.lblOMSID.AutoSize = true;
            this.lblOMSID.Location = new System.Drawing.Point(295, 10);
            this.lblOMSID.Name = "lblOMSID";
            this.lblOMSID.Size = new System.Drawing.Size(70, 13);
            this.lblOMSID.TabIndex = 9;
            this.lblOMSID.Text = "Int. Ref. Id";
            // 
            // lblAllocStatus
            // 
            this.lblAllocStatus.AutoSize = true;
            this.lblAllocStatus.Location = new System.Drawing.Point(187, 10);
            this.lblAllocStatus.Name = "lblAllocStatus";
            this.lblAllocStatus.Size = new System.Drawing.Size(102, 13);
            this.lblAllocStatus.TabIndex = 4;
            this.lblAllocStatus.Text = "Allocation Status";
            // 
            // lblOINoCliSec
            // 
            this.lblOINoCliSec.AutoSize = true;
            this.lblOINoCliSec.Location = new System.Drawing.Point(82, 10);
            this.lblOINoCliSec.Name = "lblOINoCliSec";
            this.lblOINoCliSec.Size = new System.Drawing.Size(87, 13);
            this.lblOINoCliSec.TabIndex = 2;
            this.lblOINoCliSec.Text = "OI-No/Cli-Sec";
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(6, 10);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(58, 13);
            this.lblSegment.TabIndex = 0;
            this.lblSegment.Text = "Segment";
            // 
            // gbAllocationDetails
            // 
            this.gbAllocationDetails.Controls.Add(this.fpOITradeAllocation);
            this.gbAllocationDetails.Location = new System.Drawing.Point(4, 49);
            this.gbAllocationDetails.Name = "gbAllocationDetails";
            this.gbAllocationDetails.Size = new System.Drawing.Size(785, 239);
            this.gbAllocationDetails.TabIndex = 1;
            this.gbAllocationDetails.TabStop = false;
            this.gbAllocationDetails.Text = "Allocation Details";
            // 
            // fpOITradeAllocation
            // 
            this.fpOITradeAllocation.AccessibleDescription = "fpOITradeAllocation, Sheet1, Row 0, Column 0, ";
            this.fpOITradeAllocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpOITradeAllocation.Location = new System.Drawing.Point(6, 17);
            this.fpOITradeAllocation.Name = "fpOITradeAllocation";
            this.fpOITradeAllocation.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpOITradeAllocation_Sheet1});
            this.fpOITradeAllocation.Size = new System.Drawing.Size(773, 217);
            this.fpOITradeAllocation.TabIndex = 10;
            // 
            // fpOITradeAllocation_Sheet1
            // 
            this.fpOITradeAllocation_Sheet1.Reset();
            this.fpOITradeAllocation_Sheet1.SheetName = "Sheet1";
            this.fpOITradeAllocation_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpOITradeAllocation_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpOITradeAllocation_Sheet1.Rows.Default.Height = 18F;
            this.fpOITradeAllocation_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnAllocate
            // 
            this.btnAllocate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllocate.Location = new System.Drawing.Point(613, 294);
            this.btnAllocate.Name = "btnAllocate";
            this.btnAllocate.Size = new System.Drawing.Size(85, 23);
            this.btnAllocate.TabIndex = 11;
            this.btnAllocate.Text = "&Allocate";
            this.btnAllocate.UseVisualStyleBackColor = true;
            this.btnAllocate.Click += new System.EventHandler(this.btnAllocate_Click);
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(704, 294);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(85, 23);
            this.btnShow.TabIndex = 12;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(1, 294);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(606, 23);
            this.lblErrMsg.TabIndex = 55;
            // 
            // frmOITradeAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(792, 320);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnAllocate);
            this.Controls.Add(this.gbTrade);
            this.Controls.Add(this.gbAllocationDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOITradeAllocation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OMS Trade Allocation";
            this.Load += new System.EventHandler(this.frmOITradeAllocation_Load);
            this.Activated += new System.EventHandler(this.frmOITradeAllocation_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOITradeAllocation_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOITradeAllocation_FormClosing_1);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmOITradeAllocation_MouseMove);
            this.gbTrade.ResumeLayout(false);
            this.gbTrade.PerformLayout();
            this.gbAllocationDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpOITradeAllocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOITradeAllocation_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
