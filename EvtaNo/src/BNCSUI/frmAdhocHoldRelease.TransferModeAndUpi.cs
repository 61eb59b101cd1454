/*
 * Windows Forms code for the bank hold/release screen that keeps the transfer-mode list, the
 * layout and the UPI inputs in step with user actions and with progress reports from a UPI
 * request. UpdateTransferMode rebinds the transfer-mode combo and keeps its text, and
 * TransferModeVisible grows or shrinks the tab area and moves the panels below it.
 * EnableDisableforUPI locks or unlocks the inputs, and the progress handler unlocks them once a
 * final status arrives. Most methods log exceptions instead of rethrowing them.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.DrataVex.MarketWatch;
using System.Drawing;
namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        #region Bank Hold release
        private void UpdateTransferMode()
        {
            try
            {
                var transferMode = cboTransferMode.Text;
                // The list depends on client ID, set type, bank name and the selected bank
                // details; a null SelectedValue makes ToString throw, which the catch logs.
                cboTransferMode.DataSource = clsFunctions.GetBankTransactionPriv(txtClientIDBank.Text.Trim(), cboSetType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim());
                cboTransferMode.Text = transferMode;
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WPFRequest, "frmAdhocHoldRelease", "UpdateTransferMode", objEx);
            }
        }

        private void TransferModeVisible(bool val)
        {
            try
            {
                // Shown is 115 high and hidden is 81, a 34-pixel gap; the spreads move by the same
                // 34 (122 vs 88), the form becomes tab + 43 (158 vs 124) and the bank panel tab -
                // 34 (81 vs 47).
                if (val)
                {
                    this.tbHRT.Size = new System.Drawing.Size(919, 115);
                    this.pnlDpSpread.Location = new System.Drawing.Point(4, 122);
                    this.pnlBankSpread.Location = new System.Drawing.Point(4, 122);
                    this.pnlBank.Height = this.tbHRT.Height - 34;
                    this.Height = this.tbHRT.Height + 43;
                }
                else
                {
                    this.tbHRT.Size = new System.Drawing.Size(919, 81);
                    this.pnlDpSpread.Location = new System.Drawing.Point(4, 88);
                    this.pnlBankSpread.Location = new System.Drawing.Point(4, 88);
                    this.Height = this.tbHRT.Height + 43;
                    this.pnlBank.Height = this.tbHRT.Height - 34;
                }
            }
            catch (System.Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WPFRequest, "frmAdhocHoldRelease", "TransferModeVisible", objEx);
            }
        }

        /// <summary>
        /// One switch covers the hold button and every input used for a UPI request.
        /// </summary>
        private void EnableDisableforUPI(bool value)
        {
            btnBankHold.Enabled = value;
            txtUpiId.Enabled = value; 
            txtUpiAmount.Enabled = value;
            cboTransferMode.Enabled = value;
            cboBankDetails.Enabled = value;
            cboBankName.Enabled = value;
            txtClientIDBank.Enabled = value;

        }


        private void ApiRespProgress_ProgressChanged(object sender, clsConstantsEnums.ApiProgressModel e)
        {
            try
            {
                // The message is shown for every report, whatever its status.
                lblErrorMessage.Text = e.Message;
                // Only SUCCESS or FAILURE unlock the inputs; SUBMITTED and any other status leave
                // them as they are.
                switch (e.Status)
                {
                    case clsConstantsEnums.enumUpiStatus.SUBMITTED:
                        break;

                    case clsConstantsEnums.enumUpiStatus.SUCCESS:
                    case clsConstantsEnums.enumUpiStatus.FAILURE:
                        EnableDisableforUPI(true);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WPFRequest, "frmAdhocHoldRelease", "ApiRespProgress_ProgressChanged", objEx);
            }

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param> 
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case so the form's own resources are released.
            base.Dispose(disposing);
        }

    }
}
