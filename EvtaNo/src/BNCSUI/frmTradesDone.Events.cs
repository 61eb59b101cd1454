using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        #region "Unsubscribing"

        /// <summary>
        /// Undoes SubscribeEvents, so a closed form no longer receives report responses.
        /// </summary>
        private void UnSubscribeEvents()
        {
            if (mobjSocketLayer != null)
            {
                mobjSocketLayer.TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_TRADES_DONE_RESP_HDR_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_LOG_RESP_HDR_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_BANK_HOLD_REL_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_BANK_HOLD_REL_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received);
            }
        }
        #endregion

        #region "Control Events"

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The exchange is read when the request is built (btnShow_Click, MessageLogRequest); a
        /// message left from the previous choice is cleared.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void rdoBSE_CheckedChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void rdoNSE_CheckedChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
        }

        /// <summary>
        /// The tree and the sort option of Confirms for Day follow the segment.
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                InitializeTree();
                DisableControlsForReportTypes();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "cboSegment_SelectedIndexChanged", ex, "");
            }
        }

        /// <summary>
        /// Shows the inputs the chosen report type uses (order status for Order Status, the date
        /// for Message Log), refills the sort options and the tree, and enables the controls for
        /// the type. DisableControlsForReportTypes hides some inputs for some types, so they are
        /// shown again first.
        /// </summary>
        private void cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                cboOrderStatus.Visible = lblorderstatus.Visible = cboReportType.Text == "Order Status";
                cboDate.Visible = lblExpDate.Visible = cboReportType.Text == "Message Log";
                lblSegment.Visible = cboSegment.Visible = true;
                lblSortBy.Visible = cboSortBy.Visible = true;
                lblBookType.Visible = cboBookType.Visible = true;
                PopulateSortBy();
                InitializeTree();
                EnableControls();
                DisableControlsForReportTypes();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "cboReportType_SelectedIndexChanged", ex, "");
            }
        }
        #endregion

        #region "Save Report"

        /// <summary>
        /// For output to file, asks for a target and copies the generated report (mstrFilename,
        /// the full path) there, offering the bare name kept in mstrLocFileName, once the controls are
        /// enabled again as window output has them. Window output has already opened the file.
        /// </summary>
        private void SaveReport(clsConstantsEnums.ReportType ReportType)
        {
            try
            {
                if (!clsVariables.gbFile)
                    return;
                EnableControls();
                DisableControlsForReportTypes();
                lblErrorMsg.Text = "Report Generated";
                saveFileDialog1.FileName = mstrLocFileName.ToString();
                if (saveFileDialog1.ShowDialog(this) != DialogResult.OK || saveFileDialog1.FileName == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Operation Cancelled By User", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                File.Copy(mstrFilename.ToString(), saveFileDialog1.FileName, true);
                lblErrorMsg.Text = "Report Saved";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Problem while saving file. Error Msg: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "SaveReport " + ReportType.ToString(), ex, "");
            }
        }
        #endregion

        /// <summary>
        /// The contract name of a derivative row (symbol and expiry) and, in pintLotSize, its market
        /// lot from the security master; the lot stays 1 when the contract is not found.
        /// </summary>
        private string GetSecurityName(string pstrSymbol, string pstrExpiryDate, out int pintLotSize)
        {
            pintLotSize = 1;
            object[] lobjParam = { pstrSymbol.Trim(), pstrExpiryDate.Trim() };
            DataTable ldtLot = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrTradesDoneMktLot", "select MKT_LOT from SECURITY_EXCH_MAP where SEM_SYMBOL = @Symbol and EXPIRY_DATE = @expDate", ref lobjParam);
            int liLot;
            if (ldtLot.Rows.Count > 0 && int.TryParse(Convert.ToString(ldtLot.Rows[0]["MKT_LOT"]), out liLot) && liLot > 0)
                pintLotSize = liLot;
            return pstrSymbol.Trim() + " " + pstrExpiryDate.Trim();
        }
    }
}
