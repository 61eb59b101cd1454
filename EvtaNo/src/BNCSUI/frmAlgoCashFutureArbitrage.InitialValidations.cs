#region Using Directives
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;

#endregion Using Directives

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region Functions

        /// <summary>
        /// Builds time text from its parts, as clsAlgo.AlgoTime does for indicators 0 and 1:
        /// 0 gives the part (or "00"), 1 appends ":" and the part (or ":00") to timeString.
        /// </summary>
        private string AlgoTime(int indicator, string timeString, string Time)
        {
            string strHr, strMn, strSc;
            return clsBALCommon.gobjclsAlgo.AlgoTime(indicator, timeString, Time, out strHr, out strMn, out strSc);
        }

        /// <summary>
        /// The Cancel button's enabled state serves as the loaded flag, as in the other algo forms.
        /// </summary>
        public bool Is_form_loaded()
        {
            return btnCancel.Enabled;
        }

        /// <summary>
        /// Locks every section EnableFormControls unlocks while a request waits for its reply.
        /// </summary>
        private void DisableFormControls()
        {
            try
            {
                gbTime.Enabled = false;
                gbMandatory.Enabled = false;
                gbNonMandatory.Enabled = false;
                chkNonMandatory.Enabled = false;
                gbRollOverTime.Enabled = false;
                gbROMandatory.Enabled = false;
                gbRONonMandatory.Enabled = false;
                gbRollOver.Enabled = false;
                gbCashArb.Enabled = false;
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmAlgoCashFutureArbitrage", "DisableFormControls", ex, "", clsConstantsEnums.EnumCriticality.MAJOR);
            }
        }

        /// <summary>
        /// Checks the fields the request is built from, for the strategy shown, and stops at the
        /// first failure with its message in lblErrorMsg and focus on the field at fault.
        /// </summary>
        private bool InitialValidations()
        {
            DateTime dtStart, dtEnd;
            bool lbRollOver = MultiLegStrategyType.ToUpper() == "ROLLOVER";

            DateTime.TryParse(lbRollOver ? dtRollOverStartTime.Text : dtStartTime.Text, out dtStart);
            DateTime.TryParse(lbRollOver ? dtRollOverEndTime.Text : dtEndTime.Text, out dtEnd);
            if (dtEnd <= dtStart)
            {
                lblErrorMsg.Text = "Start Time can not be greater than or same as End Time";
                if (lbRollOver) dtRollOverEndTime.Focus(); else dtEndTime.Focus();
                return false;
            }

            TextBox[] qtyBoxes = lbRollOver
                ? new TextBox[] { txtROTotalQtyBuy, txtROTotalQtySell, txtROMaxOrderQtyBuy, txtROMaxOrderQtySell }
                : new TextBox[] { txtTotalQty, txtMaxOrderQty };
            foreach (TextBox txtQty in qtyBoxes)
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) <= 0)
                {
                    lblErrorMsg.Text = "Quantity can not be left blank/zero";
                    txtQty.Focus();
                    return false;
                }
            }

            TextBox txtDiff = lbRollOver ? txtROTargetPriceDiff : txtTargetPriceDiff;
            if (txtDiff.Text.Trim() == string.Empty)
            {
                lblErrorMsg.Text = "Target Price Difference can not be left blank";
                txtDiff.Focus();
                return false;
            }

            lblErrorMsg.Text = string.Empty;
            return true;
        }

        #endregion Functions
    }
}
