using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// The From-time counterpart of CheckToTime: on the price-time tab a From time later than
        /// the exchange's slice end time in Preferences is refused and the picker is reset.
        /// </summary>
        private bool CheckFromTime(string exchange)
        {
            string _strUserSliceEndTime;
            if (exchange == "NSE")
            {
                _strUserSliceEndTime = txtInstrument.Text == "EQUITY" ? clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq : clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
            }
            else
            {
                _strUserSliceEndTime = txtInstrument.Text == "EQUITY" ? clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq : clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
            }

            if (tbMultiOrd.SelectedIndex == 2)
            {
                if (dtpPTFromTime.Value.ToString(_timeStringFormat) != _defaultTime && dtpPTFromTime.Value > Convert.ToDateTime(_strUserSliceEndTime))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot be greater than " + exchange + " Slice End Time in Preferences", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dtpPTFromTime.Value = Convert.ToDateTime(_defaultTime);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the price-time strategies; the one saved in Preferences is selected, else
        /// "Remaining At End".
        /// </summary>
        private void PopulatePTStartegy()
        {
            cboPTStrategy.Items.Clear();
            cboPTStrategy.Items.Add("Acc. At Beginning");
            cboPTStrategy.Items.Add("Acc. At End");
            cboPTStrategy.Items.Add("Remaining At End");
            cboPTStrategy.Items.Add("Remaining At Start");
            cboPTStrategy.Items.Add("Residual");
            if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.UserPTStrategies))
            {
                cboPTStrategy.Text = clsBALCommon.gobjclsVariable.UserPTStrategies;
            }
            else
            {
                cboPTStrategy.Text = "Remaining At End";
            }
        }

        /// <summary>
        /// Closes the window through its own path: the socket handlers are detached and the MDI
        /// form lets go of it, so the next request builds a fresh one.
        /// </summary>
        private void UnLoadMultiOrdCreate()
        {
            try
            {
                timerFormUnload.Enabled = false;
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfmMultiOrdCreate = null;
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, string.Empty, " frmMultiOrdCreate: UnLoadMultiOrdCreate", ex, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.None);
            }
        }
    }
}
