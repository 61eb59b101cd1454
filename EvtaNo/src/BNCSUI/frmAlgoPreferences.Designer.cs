using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoPreferences
    {

        protected override CreateParams CreateParams
        {
            get
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }


        public bool BtnCancel
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }


        #region | private Method |

        private void InitializeResources()
        {
            System.Windows.Forms.Form form = this;
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.DialogForm);
            this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences");
            btnApply.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_btnApply");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_btnCancel");
            gbGeneral.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_gbGeneral");
            gbAlgoBlotter.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_gbAlgoBlotter");
            chkAlgoAutoRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkAlgoAutoRefresh");
            lblNSEQtyPer.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblNSEQtyPer");
            lblBSEQtyPer.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblBSEQtyPer");
            gbTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_gbTickSize");
            lblTickSize0.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize0");
            lblTickSize1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize1");
            lblTickSize2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize2");
            lblTickSize3.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize3");
            lblTickSize4.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize4");
            lblTickSize5.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize5");
            lblTargetDiffType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTargetDiffType");
            lblTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTargetPriceDiff");
            lblMinTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblMinTargetPriceDiff");
            lblVisibleCashQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblVisibleCashQty");
            lblFactorOfLeg2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblFactorOfLeg2");
            lblAggressionLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblAggressionLevel");
            lblAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblAutoAggressionMonitoringInterval");
            chkStrictPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkStrictPriceDiff");
            chkLiquidate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkLiquidate");
            lblAlgoProcess.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblAlgoProcess");
            lblQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblQtyCap");
            lblCapValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblCapValue");
            lblThresholdQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblThresholdQty");
            lblMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblMaxOrderQty");
            lblTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTickSize");
            lblROTargetDiffType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROTargetDiffType");
            lblROTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROTargetPriceDiff");
            lblROMinTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROMinTargetPriceDiff");
            lblROFactorOfLeg2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROFactorOfLeg2");
            lblROAggressionLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROAggressionLevel");
            lblROAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROAutoAggressionMonitoringInterval");
            chkROStrictPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkROStrictPriceDiff");
            lblROAlgoProcess.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROAlgoProcess");
            lblROQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROQtyCap");
            lblROCapValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROCapValue");
            lblActionSettingType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblActionSettingType");
            lblActionSetting.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblActionSetting");
            lblROMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROMaxOrderQty");
            lblSwitchAlgoStrategy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblSwitchAlgoStrategy");
            lblSwitchQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblSwitchQtyCap");
            lblSwitchCharges.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblSwitchCharges");
            lblPOVTargetPerVol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVTargetPerVol");
            lblPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVMaxOrderQty");
            lblPOVSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVSliceInterval");
            lblPOVAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVAggressiveness");
            lblPOVAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVAggressionMonitoringInterval");
            chkPOVRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkPOVRandomness");
            lblTwapRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTwapRefPriceType");
            lblTwapMaxPerVol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTwapMaxPerVol");
            lblTwapSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTwapSliceInterval");
            lblTWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTWAPMaxOrderQty");
            lblTWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTWAPAggressionMonitoringInterval");
            lblTWAPAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTWAPAggressiveness");
            chkTWAPRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkTWAPRandomness");
            lblIcebergMDQ.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergMDQ");
            lblIcebergMIDQ.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergMIDQ");
            lbIceberglOI.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lbIceberglOI");
            lblIcebergRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergRefPriceType");
            lblIcebergAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergAggressionMonitoringInterval");
            lblIcebergMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergMaxPerVolume");
            chkIcebergRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkIcebergRandomness");
            lblTargetVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTargetVWAP");
            lblMaxPerVol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblMaxPerVol");
            lblSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblSliceInterval");
            lblSubSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblSubSliceInterval");
            lblAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblAggressiveness");
            lblAggMonInterv.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblAggMonInterv");
            lblVWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblVWAPMaxOrderQty");
            chkVWAPTimeRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkVWAPTimeRandomness");
            chkVWAPQtyRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_chkVWAPQtyRandomness");
            lblMaxOrderMod.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblMaxOrderMod");
            tbAlgoPreferences.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbAlgoPreferences");
            lblROStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROStartTime");
            lblROEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROEndTime");
            tbGeneral.Text= clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbGeneral");
            tbCashArb.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbCashArb");
            tbRollover.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbRollover");
            tbSwitch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbSwitch");
            tbPOV.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbPOV");
            tbVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbVWAP");
            tbTWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbTWAP");
            tbIceberg.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_tbIceberg");
            lblPOVStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblPOVEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblIcebergStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblIcebergEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblTWAPStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblTWAPEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblVWAPStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblVWAPEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblCAStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblCAEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblROStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblROEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblSwitchStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblStartTime");
            lblSwitchEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblEndTime");
            lblIcebergMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergMktProtPct");
            lblTWAPMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTWAPMktProtPct");
            lblVWAPMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblVWAPMktProtPct");
            lblPOVMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVMktProtPct");
            lblCAMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblCAMktProtPct");
            lblROMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblROMktProtPct");
            lblMLPriceRangePct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblMLPriceRangePct");
          
            lblPOVVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblPOVVolAtExch");
            lblVWAPVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblVWAPVolAtExch");
            lblTWAPVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblTWAPVolAtExch");
            lblIcebergVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoPreferences_lblIcebergVolAtExch");
        }

        private void SetFormPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Center, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }

        #endregion

        #region | Events |

        private void frmAlgoPreferences_Load(object sender, EventArgs e)
        {
            try
            {

                SetFormPosition();
                gbAlgoBlotter.Visible = false;

                PopulateTime();
                PopulateControl();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Windows, "algoPrefernces-frm_load()", "algoPrefernces-frm_load()", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Others);
            }
        }

        #endregion

        #region | Constructor |

        /// <summary>
        /// Method to initiate Class Object
        /// </summary>
        public frmAlgoPreferences()
        {
            InitializeComponent();
            InitializeResources();
        }

        #endregion

        

    }
}
