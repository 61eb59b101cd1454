/*
 * Builds and sends report requests from the trades-done form, and handles the pledge report reply.
 * btnShow_Click reads the report type, segment, tree selection, sort, book type and remote-client
 * fields. It turns them into a transaction code, a market flag string, filters and an output file
 * name kept in mstrFilename, then calls SendReportRequest; for the pledge report it instead checks
 * the security with ValidateSecurity and sends a packed INT_CLIENT_PLEDGE_REPORT_REQ through
 * CreatePledgeReportRequest. The socket handler switches to the UI thread and appends each reply
 * packet's records to the shared reportData list until a packet of type 'T' arrives, then builds
 * the report on a worker thread and saves it. clsVariables.ReportCreated is cleared before each
 * send, and the handler waits on that flag.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;
using System.Net.Sockets;

using System.Xml.XPath;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : System.Windows.Forms.Form
    {
        #region Private Events

        /// <summary>
        /// Show button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Each path either returns early after a validation message or sends at most one
            // request. Any exception thrown while reading the controls, such as a non-numeric
            // TCSID node text, lands in the catch below, is logged as critical, and nothing is
            // sent.
            try
            {
                // Space character used to fill every field of both timestamps; only the Order
                // Instruction Log replaces them with a real range.
                char defaultDateTime = ' ';
                // Market string starts with the digit 9, and one 0/1 digit per exchange segment is
                // appended later depending on report type and the exchange radio buttons; report
                // types not covered below send just "9".
                string lsMarket = "9";

                string lsStatus = string.Empty,
                lsSortBy = string.Empty,
                lsBookclosure = string.Empty,
                lsDealer = string.Empty, lsSecurity = string.Empty;
                // Deal code filter: -1, -2 and 0 come from the tree's root choices below, and a
                // TCSID child node supplies its own numeric text.
                double lddealCode = 0;
                // Stays 0 unless a report-type branch below assigns a code; Pledge Report never
                // uses it, and Message Log is never passed to SendReportRequest.
                Int16 lsTransCode = 0;
                string lsRespExchng = string.Empty;
                // Stays empty only for Order Status with a blank status box; every other report
                // sends "%".
                string lbOrderStatus = "";
                string lsClientId = "";
                // Both form-level fields are reset so values from an earlier click are not reused.
                lsClient = string.Empty;
                mstrFilename = string.Empty;
                // With neither output mode chosen, warn and stop before any request is built.
                if( rdWindow.Checked==false && rdFile.Checked==false)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Kindly Print-To Mode for Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Each report type picks its transaction code, with a separate code when
                // clsVariables.gstrAFI is set, and a file name made of prefix, timestamp and user
                // id. The comparisons are exact, so the combo text must match these literals,
                // including the trailing space in the remote order log item.
                if (cboReportType.Text == "Trades Done")
                {
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8868;
                    else
                        lsTransCode = -8933;

                    // The hh format is the 12-hour hour with no AM/PM marker.
                    mstrFilename = "TradesReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                }
                else if (cboReportType.Text == "Order Log")
                {
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else
                        lsTransCode = -8931;

                    mstrFilename = "OrderLog_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                   
                }
                else if (cboReportType.Text == "Order Status")
                {
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else
                        lsTransCode = -8932;

                    mstrFilename ="OrderStatus_"+ DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss")+"_"+ clsBALCommon.gobjclsLogin.UserId;
                   
                }
                else if (cboReportType.Text == "Client Net Position")
                {
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else
                        lsTransCode = -8934;

                    mstrFilename = "ClientNP_"+ DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss")+"_"+ clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text == "Dealer Net Position")
                {
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else
                        lsTransCode = -8935;

                    mstrFilename = "DealerNP_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                }
                else if (cboReportType.Text == "Message Log")
                {
                    // Without AFI, the message log is requested through MessageLogRequest here and
                    // no file name is set; in both cases the later send step skips Message Log.
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else
                        MessageLogRequest();
                }
                else if (cboReportType.Text == "Drv trade File Gen")
                {
                    // If neither AFI nor NSE derivatives is set, the code stays 0.
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else if (clsVariables.gblnNSEDrv)
                        lsTransCode = -8939;

                    mstrFilename = "DrvTrdFileGen_"+ DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss")+"_"+ clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text == "Equ trade File Gen")
                {
                    // If none of the three flags is set, the code stays 0.
                    if (clsVariables.gstrAFI)
                        lsTransCode = -8856;
                    else if (clsVariables.gblnNSE)
                        lsTransCode = -8938;
                    else if (clsVariables.gblnBSE)
                        lsTransCode = -8940;

                    mstrFilename = "EquTrdFileGen_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                }
                else if (cboReportType.Text == "Confirms for Day")
                {
                    // With no tree selection, the confirms cover all dealers and all securities.
                    if (tvSelect.SelectedNode == null)
                    {
                        lsDealer = "%"; lsSecurity = "%"; lddealCode = -1;

                        if (clsVariables.gstrAFI)
                            lsTransCode = -8911;
                        else
                            lsTransCode = -8937;

                        if (cboSegment.Text == "E")
                            mstrFilename = "EquityConfirmsReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" +clsBALCommon.gobjclsLogin.UserId;
                        else if (cboSegment.Text == "D")
                            mstrFilename = "DerivativeConfirmsReport__" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                        else if (cboSegment.Text == "F")
                            mstrFilename = "CurrencyConfirmsReport__" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                    }
                    else
                    {
                        // For a root node, only the Dealer root sets the wildcard filters and the
                        // code here; other roots leave the code at 0 and lsDealer empty.
                        if (tvSelect.SelectedNode.Parent == null)
                        {
                            if (tvSelect.SelectedNode.Text == "Dealer")
                            {
                                lsDealer = "%"; lsSecurity = "%"; lddealCode = -1;
                                if (clsVariables.gstrAFI)
                                    lsTransCode = -8911;
                                else
                                    lsTransCode = -8937;
                            }
                            if (cboSegment.Text == "E")
                                mstrFilename = "EquityConfirmsReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                            else if (cboSegment.Text == "D")
                                mstrFilename = "DerivativeConfirmsReport__" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                            else if (cboSegment.Text == "F")
                                mstrFilename = "CurrencyConfirmsReport__" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                        }
                        else if (tvSelect.SelectedNode.Parent.Text == "Dealer")
                        {
                            // A child of Dealer narrows the confirms to that dealer's node text
                            // and uses its own transaction code.
                            lsDealer = tvSelect.SelectedNode.Text;
                            lsSecurity = "%"; lddealCode = -1;
                            if (clsVariables.gstrAFI)
                                lsTransCode = -8908;
                            else
                                lsTransCode = -8936;


                        }
                        // This runs for any selected node, after the root branch. Its name embeds
                        // lsDealer ("%" for the Dealer root, the dealer text for a dealer node,
                        // otherwise empty) and replaces any name set just above.
                        if (cboSegment.Text == "E")
                            mstrFilename = "EquityConfirmsReport_" + lsDealer + "_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                        else if (cboSegment.Text == "D")
                            mstrFilename = "DerivativeConfirmsReport_" + lsDealer + "_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                        else if (cboSegment.Text == "F")
                            mstrFilename = "CurrencyConfirmsReport_" + lsDealer + "_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;

                    }
                }
                else if (cboReportType.Text == "Order Instruction Log")
                {
                    // These report types use one code whatever the AFI setting.
                    lsTransCode = -8862;
                    mstrFilename = "OILog_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text == "NRI Demat Report")
                {
                    lsTransCode = -8944;
                    mstrFilename = "NRIDematReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text == "Bank Hold Release")
                {
                    lsTransCode = -8948;
                    mstrFilename = "BankHoldRelease_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if(cboReportType.Text == "Order Log for Remote Clients ")
                {
                    lsTransCode = -8956;
                    mstrFilename = "RemoteOrdersLog_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if(cboReportType.Text == "Trades Done for Remote Clients")
                {
                    lsTransCode = -8958;
                    mstrFilename = "RemoteTradesReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text == "Net Position for Remote Clients")
                {
                    lsTransCode = -8960;
                    mstrFilename = "RemoteNetPosition_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                // Always NSE, regardless of the exchange radio buttons.
                lsRespExchng = "NSE";


                // Status carries the segment letter (E, D or F) for the two segment-aware reports;
                // the rest send E.
                if (cboReportType.Text == "Confirms for Day" || cboReportType.Text == "Order Instruction Log")
                    lsStatus = cboSegment.Text;
                else
                    lsStatus = "E";

                // Digit order after the leading 9 is NSE, NSE derivatives, BSE, a fourth digit
                // that is 0 in every branch here, then NSE currency; only enabled segments get a
                // 1.
                if (cboReportType.Text == "Order Log" || cboReportType.Text == "Trades Done" || cboReportType.Text == "Order Status"
                    || cboReportType.Text == "Client Net Position" || cboReportType.Text == "Dealer Net Position" 
                    || cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release" || cboReportType.Text == "Order Log for Remote Clients "
                    || cboReportType.Text == "Trades Done for Remote Clients" || cboReportType.Text == "Net Position for Remote Clients")
                {

                    // If none of the three radio buttons is checked, the string stays "9".
                    if (rdoAll.Checked)
                    {
                        // Example: NSE on, NSE derivatives off, BSE on, currency on gives "9" +
                        // "10" + "10" + "1" = "910101".
                        lsMarket += (clsVariables.gblnNSE ? "1" : "0") + (clsVariables.gblnNSEDrv ? "1" : "0");

                        lsMarket += (clsVariables.gblnBSE ? "1" : "0") + (clsVariables.gblnBSEDrv ? "0" : "0");

                        lsMarket += (clsVariables.gblnNSECdx ? "1" : "0");
                    }
                    else if (rdoNSE.Checked)
                    {
                        // NSE only: the BSE digits are forced to 00, so with all NSE flags on the
                        // string is "911001".
                        lsMarket += (clsVariables.gblnNSE ? "1" : "0") + (clsVariables.gblnNSEDrv ? "1" : "0");
                        lsMarket += "00";
                        lsMarket += (clsVariables.gblnNSECdx ? "1" : "0");
                    }
                    else if (rdoBSE.Checked)
                    {
                        // BSE only: the currency digit is 0 either way, so with BSE on the string
                        // is "900100".
                        lsMarket += "00";
                        lsMarket += (clsVariables.gblnBSE ? "1" : "0") + (clsVariables.gblnBSEDrv ? "0" : "0");

                        lsMarket += (clsVariables.gblnNSECdx ? "0" : "0");
                    }

                }
                else if (cboReportType.Text == "Confirms for Day")
                {
                    // Confirms ignore the exchange radio buttons and use fixed patterns: E gives
                    // "910100", D gives "901000", F gives "900001"; any other segment leaves "9".
                    if (cboSegment.Text == "E")
                    {
                        lsMarket += "10100";
                    }
                    else if (cboSegment.Text == "D")
                    {
                        lsMarket += "01000";
                    }
                    else if (cboSegment.Text == "F")
                    {
                        lsMarket += "00001";

                    }
                }
                else if (cboReportType.Text == "Order Instruction Log")
                {
                    // Only four digits are appended here, giving "91110".
                    lsMarket += "1110";
                }

                // The first sort entry sends SS; any other index sends ON.
                if (cboSortBy.SelectedIndex == 0)
                {
                    lsSortBy = "SS";
                }
                else
                {
                    lsSortBy = "ON";
                }
                // Only confirms sorted by the second entry set the form flag lbSShowInLots; every
                // other combination clears it.
                if (cboReportType.Text == "Confirms for Day" && cboSortBy.SelectedIndex == 1)
                {
                    lbSShowInLots = true;
                }
                else
                {
                    lbSShowInLots = false;
                }

                // The first book type entry, and both segment-based reports, send the % wildcard;
                // otherwise the trimmed combo text is sent.
                if ((cboBookType.SelectedIndex == 0) || cboReportType.Text == "Confirms for Day" || cboReportType.Text == "Order Instruction Log")
                {
                    lsBookclosure = "%";
                }
                else
                {
                    lsBookclosure = cboBookType.Text.Trim();
                }
                // Without a remote client, the listed report types take their dealer, security and
                // deal code filters from the tree. Confirms for Day is not listed and keeps what
                // its branch above set; Pledge Report sets its own client later.
                if (chkRemoteClient.CheckState == CheckState.Unchecked)
                {
                    if (cboReportType.Text == "Trades Done" || cboReportType.Text == "Order Log"
                        || cboReportType.Text == "Order Instruction Log" || cboReportType.Text == "Order Status"
                        || cboReportType.Text == "Client Net Position" || cboReportType.Text == "Dealer Net Position" 
                        || cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release" 
                        || cboReportType.Text == "Order Log for Remote Clients " || cboReportType.Text == "Trades Done for Remote Clients"
                        || cboReportType.Text == "Net Position for Remote Clients")
                    {

                        // Tree layout: roots Dealer, Securities, TCSID(OMSID) and NON_OMS, each
                        // with children. A root selects everything, and a child narrows one
                        // filter.
                        if (tvSelect.SelectedNode == null)
                        {
                            lsDealer = "%"; lsSecurity = "%"; lddealCode = -1;
                        }
                        else if (tvSelect.SelectedNode.Parent == null)
                        {
                            if (tvSelect.SelectedNode.Text == "Dealer")
                            {
                                lsDealer = "%"; lsSecurity = "%"; lddealCode = -1;
                            }
                            if (tvSelect.SelectedNode.Text == "Securities")
                            {
                                lsDealer = "%"; lsSecurity = "%"; lddealCode = -1;
                            }
                            // The TCSID root sends -2 and the NON_OMS root sends 0 as the deal
                            // code; the Dealer and Securities roots send -1.
                            if (tvSelect.SelectedNode.Text == "TCSID(OMSID)")
                            {
                                lsDealer = "%"; lsSecurity = "%"; lddealCode = -2;
                            }
                            else if (tvSelect.SelectedNode.Text == "NON_OMS")
                            {
                                lsDealer = "%"; lsSecurity = "%"; lddealCode = 0;
                            }

                        }
                        else if (tvSelect.SelectedNode.Parent.Text == "Dealer")
                        {
                            lsDealer = tvSelect.SelectedNode.Text;
                            lsSecurity = "%"; lddealCode = -1;
                        }
                        else if (tvSelect.SelectedNode.Parent.Text == "Securities")
                        {
                            lsDealer = "%";
                            // The security filter comes from the node's Name, not its displayed
                            // Text.
                            lsSecurity = tvSelect.SelectedNode.Name;
                            lddealCode = -1;
                        }
                        else if (tvSelect.SelectedNode.Parent.Text == "TCSID(OMSID)")
                        {
                            lsDealer = "%"; lsSecurity = "%";
                            lddealCode = Convert.ToDouble(tvSelect.SelectedNode.Text);
                        }
                        else if (tvSelect.SelectedNode.Parent.Text == "NON_OMS")
                        {
                            lsDealer = "%"; lsSecurity = "%"; lddealCode = 0;
                        }
                    }
                }
                else
                {
                   // A remote client is accepted if either ValidateClient or ValidateRemoteClient
                   // passes; both paths set the same filters, with deal code 0 and all securities.
                   if(!clsBALCommon.gobjclsValidation.ValidateClient(txtRemoteClient.Text))
                    {
                        if(!clsBALCommon.gobjclsValidation.ValidateRemoteClient(txtRemoteClient.Text))
                        {
                            // Both checks failed: show the error, leave the client box editable
                            // and focused, disable the tree, and stop without sending.
                            lblErrorMsg.Text = "Invalid client ID or client of some other branch";
                            txtRemoteClient.Enabled = true;
                            txtRemoteClient.Focus();
                            tvSelect.Enabled = false;
                            return;
                        }
                        lsDealer = txtRemoteClient.Text.Trim();
                        lsSecurity = "%"; lddealCode = 0;
                    }
                   else
                    {
                        lsDealer = txtRemoteClient.Text.Trim();
                        lsSecurity = "%"; lddealCode = 0;
                    }
                    

                }

                // INT_TIMESTAMP locals are used without new, so every field of both must be
                // assigned before the structs are passed on, even when no range is wanted.
                INT_TIMESTAMP gStartTime, gEndTime;
                gStartTime.Century = defaultDateTime;
                gStartTime.Year = defaultDateTime;
                gStartTime.Day = defaultDateTime;
                gStartTime.month = defaultDateTime;
                gStartTime.Hour = defaultDateTime;
                gStartTime.Minute = defaultDateTime;
                gStartTime.second = defaultDateTime;
                gStartTime.Filler = defaultDateTime;

                gEndTime.Century = defaultDateTime;
                gEndTime.Year = defaultDateTime;
                gEndTime.Day = defaultDateTime;
                gEndTime.month = defaultDateTime;
                gEndTime.Hour = defaultDateTime;
                gEndTime.Minute = defaultDateTime;
                gEndTime.second = defaultDateTime;
                gEndTime.Filler = defaultDateTime;

                // The Order Instruction Log covers today, from 00:00:00 to 23:59:59.
                if (cboReportType.Text == "Order Instruction Log")
                {
                    DateTime gdtedit;
                    DateTime gdtedit1;
                    // Formatting today's date with a fixed time and parsing it back yields
                    // midnight and the last second of the day. The parse uses the current culture,
                    // which must read back the dd-MMM-yyyy month abbreviation it wrote.
                    gdtedit = Convert.ToDateTime(System.DateTime.Now.ToString("dd-MMM-yyyy 00:00:00"));
                    gdtedit1 = Convert.ToDateTime(System.DateTime.Now.ToString("dd-MMM-yyyy 23:59:59"));

                    // Each field holds a number as a char whose code is that number, not a digit
                    // character. The four-digit year is split into its first two digits for
                    // Century and its last two for Year; day, month, hour, minute and second are
                    // stored directly, so hour 23 becomes the char with code 23.
                    gStartTime.Century = Convert.ToChar(Convert.ToInt16(gdtedit.Year.ToString().Substring(0, 2)));
                    gStartTime.Day = Convert.ToChar(gdtedit.Day);
                    gStartTime.Hour = Convert.ToChar(gdtedit.Hour);
                    gStartTime.Minute = Convert.ToChar(gdtedit.Minute);
                    gStartTime.second = Convert.ToChar(gdtedit.Second);
                    gStartTime.month = Convert.ToChar(gdtedit.Month);
                    gStartTime.Year = Convert.ToChar(Convert.ToInt16(gdtedit.Year.ToString().Substring(2, 2)));

                    gEndTime.Century = Convert.ToChar(Convert.ToInt16(gdtedit1.Year.ToString().Substring(0, 2)));
                    gEndTime.Day = Convert.ToChar(gdtedit1.Day);
                    gEndTime.Hour = Convert.ToChar(gdtedit1.Hour);
                    gEndTime.Minute = Convert.ToChar(gdtedit1.Minute);
                    gEndTime.second = Convert.ToChar(gdtedit1.Second);
                    gEndTime.month = Convert.ToChar(gdtedit1.Month);
                    gEndTime.Year = Convert.ToChar(Convert.ToInt16(gdtedit1.Year.ToString().Substring(2, 2)));


                }
                // Order Status maps the chosen status name to a one-letter code; ALL and
                // unrecognised names send %.
                if (cboReportType.Text == "Order Status")
                {
                    if (cboOrderStatus.Text != "")
                    {
                        switch (cboOrderStatus.Text.Trim())
                        {
                            case "Pending":
                                lbOrderStatus = "P";
                                break;
                            case "Frozen":
                                lbOrderStatus = "Z";
                                break;
                            case "Returned":
                                lbOrderStatus = "R";
                                break;
                            case "Transit":
                                lbOrderStatus = "E";
                                break;
                            case "Modified":
                                lbOrderStatus = "M";
                                break;
                            case "Cancelled":
                                lbOrderStatus = "D";
                                break;
                            case "Expired":
                                lbOrderStatus = "W";
                                break;
                            case "GTDt Blocked":
                                lbOrderStatus = "G";
                                break;
                            case "ALL":
                                lbOrderStatus = "%";
                                break;
                            default:
                                lbOrderStatus = "%";
                                break;
                        }
                    }
                }
                else
                {
                    lbOrderStatus = "%";
                }

                // Only confirms and the three remote-client reports send the logged-in user id as
                // client id; the rest send "0".
                if (cboReportType.Text.Trim() == "Confirms for Day" || cboReportType.Text == "Order Log for Remote Clients "
                    || cboReportType.Text == "Trades Done for Remote Clients" || cboReportType.Text == "Net Position for Remote Clients")
                {
                    lsClientId = clsBALCommon.gobjclsLogin.UserId;
                }
                else
                {
                    lsClientId = "0";
                }
                // Pledge Report does not use SendReportRequest. It takes an optional client from
                // the remote client box, validated as above with blank meaning %, checks the
                // security and sends its own request.
                if ("Pledge Report".Equals(cboReportType.Text))
                {
                    if (!string.IsNullOrEmpty(txtRemoteClient.Text))
                    {
                        if (!clsBALCommon.gobjclsValidation.ValidateClient(txtRemoteClient.Text))
                        {
                            if (!clsBALCommon.gobjclsValidation.ValidateRemoteClient(txtRemoteClient.Text))
                            {
                                lblErrorMsg.Text = "Invalid client ID or client of some other branch";
                                txtRemoteClient.Enabled = true;
                                txtRemoteClient.Focus();
                                return;
                            }
                            lsDealer = txtRemoteClient.Text.Trim();
                        }
                        else
                        {
                            lsDealer = txtRemoteClient.Text.Trim();
                        }
                    }
                    else
                    {
                        lsDealer = "%";
                    }
                    // The security check runs after the client is resolved, so an invalid client
                    // returns before the security is looked at.
                    if (ValidateSecurity())
                    {
                        // Cleared before sending, so the response handler's wait loop waits for
                        // this report's completion.
                        clsVariables.ReportCreated = false;
                        CreatePledgeReportRequest(lsDealer);
                    }
                    else
                    {
                        // For an invalid security, nothing is sent; only the error label and a log
                        // entry are produced.
                        lblErrorMsg.Text = "Invalid Security ID.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmTradesDone:btnShow_Click.PledgeReport", "Security ID is not valid");
                    }
                    // The file name is set after the send, whether or not the security was valid.
                    // Because the reply handler runs on the UI thread, it cannot process the reply
                    // before this click handler returns, so the name is in place.
                    mstrFilename = "PledgeReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                else if (cboReportType.Text != "Message Log")
                {
                    // Every report except Message Log and Pledge Report goes out through
                    // SendReportRequest with the values gathered above. ReportCreated is cleared
                    // first, and the form totals ldTotalQty and ldTotalValue are zeroed after the
                    // send.
                    clsVariables.ReportCreated = false;
                    SendReportRequest(lsTransCode, lsRespExchng, lsStatus, lsMarket, lsSortBy, lsBookclosure
                                    , lsDealer, lsSecurity, lddealCode, gStartTime, gEndTime, lbOrderStatus, lsClientId);
                    ldTotalQty = ldTotalValue = 0;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmTradesDone", "btnShow_Click",
                                ex, string.Empty,  clsConstantsEnums.EnumCriticality.CRITICAL,
                                clsConstantsEnums.EnumRespOutputColor.BLACK,string.Empty, clsConstantsEnums.EnumRequestType.EXCHANGE);
            }
        }

        /// <summary>
        /// This method is used to send the pledge report request.
        /// </summary>
        /// <param name="lsClientID">Client ID</param>
        private void CreatePledgeReportRequest(string lsClientID)
        {
            // Packs the pledge report request into the fixed-layout INT_CLIENT_PLEDGE_REPORT_REQ
            // and hands the bytes to the MDI form for sending. Text fields are right-padded with
            // spaces to their widths: 12 for client, entity and security, 6 for exchange and 1 for
            // segment.
            try
            {
                INT_CLIENT_PLEDGE_REPORT_REQ gClientPledgeReportRequest = new INT_CLIENT_PLEDGE_REPORT_REQ();
                gClientPledgeReportRequest.ClientId = lsClientID.PadRight(12).ToCharArray();
                gClientPledgeReportRequest.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                gClientPledgeReportRequest.ReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                // Fixed transaction code for this request; the sequence number is always 123.
                gClientPledgeReportRequest.ReqHeader.InternalTransCode = -7986;
                // The message length is the structure's marshalled size, converted to Int16.
                gClientPledgeReportRequest.ReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(gClientPledgeReportRequest));
                gClientPledgeReportRequest.ReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();
                gClientPledgeReportRequest.ReqHeader.SeqNo = 123;
                // UserId must parse as an Int32; if it does not, the catch below logs the
                // exception and nothing is sent.
                gClientPledgeReportRequest.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                gClientPledgeReportRequest.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // A blank security sends the % wildcard, matching ValidateSecurity, which accepts
                // a blank box.
                if (string.IsNullOrEmpty(txtSecurityID.Text.Trim()))
                {
                    gClientPledgeReportRequest.SecurityId = "%".PadRight(12).ToCharArray();
                }
                else
                {
                    gClientPledgeReportRequest.SecurityId = txtSecurityID.Text.Trim().PadRight(12).ToCharArray();
                }
                // Twiddle runs on the filled structure before RawSerialize turns it into bytes;
                // the response handler also calls Twiddle on each parsed reply.
                gClientPledgeReportRequest.Twiddle();

                byte[] lbyteOrderStatusRequest = clsBALCommon.RawSerialize(gClientPledgeReportRequest);

                // Empties the shared buffer first, so the reply packets for this request are
                // collected starting from zero records.
                reportData.Clear();

                clsMain.gobjFrmMdi.SendDataToOrs(lbyteOrderStatusRequest);
                // The response handler clears this label when a reply arrives.
                lblErrorMsg.Text = "Waiting for resp...";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmTradesDone", "CreatePledgeReportRequest",
                                ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                                clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.EXCHANGE);
            }
        }
        /// <summary>
        /// Returns true for a blank security box; otherwise it tries the text as an NSE equity and
        /// then as a BSE equity, and returns true if either lookup succeeds. An exception is logged
        /// and gives false, and the token filled by the lookups is not used here.
        /// </summary>
        private bool ValidateSecurity()
        {
            bool isValid = false;
            string secToken = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(txtSecurityID.Text.Trim()))
                {
                    isValid = true;
                }
                else
                {
                    isValid = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurityID.Text, "EQUITY", string.Empty,
                                                                             string.Empty, string.Empty, "NSE", ref secToken);
                    if (!isValid)
                    {
                        isValid = clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurityID.Text, "EQUITY", string.Empty,
                                                                             string.Empty, string.Empty, "BSE", ref secToken);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmTradesDone", "ValidateSecurity",
                                ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                                clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.EXCHANGE);
            }
            return isValid;
        }
        private void txtSecurityID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           
        }
        #endregion
        #region Socket Events

        /// <summary> This event is for TC_FTP_INT_RPRT_CLIENT_PLEDGE_RSP
        /// 
        /// </summary>
        /// <param name="pRelayDataReceived"></param>
        private void mobjSocketLayer_TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received(byte[] pRelayDataReceived)
        {
            // Socket replies can arrive off the UI thread, so the handler re-enters itself on the
            // UI thread via Invoke and returns; all control access and reportData updates then
            // happen on that thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received),
                            new object[] { pRelayDataReceived });
                return;
            }
            INT_CLIENT_PLEDGE_REPORT_RESP gClientPledgedReportResponse = new INT_CLIENT_PLEDGE_REPORT_RESP();
            try
            {
                lblErrorMsg.Text = string.Empty;
                // Parse the raw bytes into the response structure, then Twiddle it before reading
                // any field.
                gClientPledgedReportResponse = StructureFactory<INT_CLIENT_PLEDGE_REPORT_RESP>.GetStructure(pRelayDataReceived);
                gClientPledgedReportResponse.Twiddle();

                // ErrorId 0 means the packet carries data; anything else shows a retry message and
                // re-enables the controls.
                if (gClientPledgedReportResponse.IntRespHeader.ErrorId == 0)
                {
                    // "No Records Found" appears only when nothing has been buffered yet and this
                    // packet is empty; an empty final packet after earlier data still produces the
                    // report.
                    if (reportData.Count == 0 && gClientPledgedReportResponse.NoOfRec == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else if ('T'.Equals(gClientPledgedReportResponse.MsgType))
                    {
                        // A 'T' message is the last packet: its records are appended, then
                        // CreatePledgeReport builds the report from reportData on an above-normal
                        // worker thread. For example, 50 records in an earlier packet and 20 in
                        // the 'T' packet give a 70-record report.
                        for (int liLoop = 0; liLoop < gClientPledgedReportResponse.NoOfRec; liLoop++)
                        {
                            reportData.Add(gClientPledgedReportResponse.PledgeReport[liLoop]);
                        }
                        Thread t = new Thread(CreatePledgeReport);
                        t.Priority = ThreadPriority.AboveNormal;
                        t.Start(reportData);
                        // Busy-waits on the UI thread, pumping messages with Application.DoEvents
                        // so the form stays responsive, until clsVariables.ReportCreated becomes
                        // true; SaveReport runs only after that.
                        while (!clsVariables.ReportCreated)
                        {
                            Application.DoEvents();
                        }
                        SaveReport(clsConstantsEnums.ReportType.PLEDGE_REPORT);
                    }
                    else
                    {
                        // Any other message type is an intermediate packet: buffer its records and
                        // wait for more.
                        for (int liLoop = 0; liLoop < gClientPledgedReportResponse.NoOfRec; liLoop++)
                        {
                            reportData.Add(gClientPledgedReportResponse.PledgeReport[liLoop]);
                        }
                    }
                }
                else
                {
                    // Error reply: clear the waiting text, show the retry message and restore the
                    // controls. Records already buffered stay in reportData until the next request
                    // clears them.
                    lblErrorMsg.Text = string.Empty;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine +
                                                                   " Please retry. If problem persists, contact Admin",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls();
                    DisableControlsForReportTypes();

                }

            }
            catch (Exception ex)
            {
                // A packet that fails parsing or indexing of PledgeReport ends here and is only
                // logged; the controls are not re-enabled on this path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received",
                               ex, string.Empty,clsConstantsEnums.EnumCriticality.CRITICAL,clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.EXCHANGE);
            }
        }

        #endregion
    }
}
