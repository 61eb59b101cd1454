using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmPreferences : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button btnApply;
		internal System.Windows.Forms.Label lblNSESellColorSet;
		internal System.Windows.Forms.TabPage tbPrefOrdEntry;
		internal System.Windows.Forms.Label lblBuyColorSet;
		internal System.Windows.Forms.Button btnResetColor;
		internal System.Windows.Forms.Label lblSellColor;
		internal System.Windows.Forms.Label lblBuyColor;
		internal System.Windows.Forms.GroupBox grpOrdQty;
		internal System.Windows.Forms.RadioButton rbtnAvailableLot;
		internal System.Windows.Forms.RadioButton rbtnMinLot;
		internal System.Windows.Forms.CheckBox chkDiscQty;
		internal System.Windows.Forms.CheckBox chkConfOrder;
		internal System.Windows.Forms.TabPage tbPrefDfltVal;
		internal System.Windows.Forms.Label lblPreferedLanguage;
		internal System.Windows.Forms.Label lblClientId;
		internal System.Windows.Forms.Label lblInstrument;
		internal System.Windows.Forms.Label lblExchange;
		internal System.Windows.Forms.TabPage tbPrefMktWtch;
		internal System.Windows.Forms.GroupBox gbxSingleMWSelect;
		internal System.Windows.Forms.Label lblMWSelect;
		internal System.Windows.Forms.TabPage tbPrefHotKeys;
		internal System.Windows.Forms.Label lblMktWtch;
		internal System.Windows.Forms.Label lblBulkPending;
		internal System.Windows.Forms.Label lblMBPSummary;
		internal System.Windows.Forms.Label lblPrvTrd;
		internal System.Windows.Forms.Label lblActLog;
		internal System.Windows.Forms.Label lblMBP;
		internal System.Windows.Forms.Label lblMI;
		internal System.Windows.Forms.Label lblPending;
		internal System.Windows.Forms.Label lblSell;
		internal System.Windows.Forms.Label lblBuy;
		internal System.Windows.Forms.TabPage tbPrefAppear;
		internal System.Windows.Forms.Button btnExchTime;
		internal System.Windows.Forms.Button btnToolbar;
		internal System.Windows.Forms.GroupBox grpDisplaySettings;
		internal System.Windows.Forms.RadioButton rdbCustom;
		internal System.Windows.Forms.RadioButton rdbRelative;
		internal System.Windows.Forms.Label lblDecimalPrecision;
		internal System.Windows.Forms.Button btnTicker;
		internal System.Windows.Forms.Label lblTickSize;
		internal System.Windows.Forms.CheckBox chkDecimal;
		internal System.Windows.Forms.CheckBox chkClock;
		internal System.Windows.Forms.CheckBox chkTicker;
		internal System.Windows.Forms.Label lblAppBack;
		internal System.Windows.Forms.Button btnLoad;
		internal System.Windows.Forms.Button btnClear;
		internal System.Windows.Forms.Label lblBackPicture;
		internal System.Windows.Forms.OpenFileDialog ofdBackPict;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.Button btnOk;
		internal System.Windows.Forms.Button btnDefMWSetting;
		private System.Windows.Forms.Button btnHeaderFont;
		private System.Windows.Forms.GroupBox grpPreview;
		internal System.Windows.Forms.RadioButton rbtnDec;
		internal System.Windows.Forms.RadioButton rbtnAsc;
		internal System.Windows.Forms.ComboBox cboSortColumns;
		internal System.Windows.Forms.CheckBox chkEnableAutoSort;
		internal System.Windows.Forms.CheckBox chkApplyToAll;
		internal System.Windows.Forms.Button btnSaveAsDefault;
		internal System.Windows.Forms.Label lblProduct;
		internal System.Windows.Forms.Label lblNetPos;

		/// <summary>
		/// Fills every caption on the dialog from the resource manager in the user's language and
		/// prepares the market watch sort choices. All steps run inside one try block, so the first
		/// exception skips every step after it. Those controls then keep whatever text they already
		/// had, and the failure is only logged.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// GetFormSettings takes the form by ref, and C# cannot pass `this` by ref, so a
				// local Form variable holds it. The call may hand back a different instance
				// through frmInit; that result is not used, and the rest of this method keeps
				// working on `this`.
				Form frmInit = this;
				clsUICommon.GetFormSettings(ref frmInit, clsConstantsEnums.EnumFormWindowType.Preferences);

				this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_Text");
				tbPrefDfltVal.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_tbPrefDfltVal");
				tbPrefOrdEntry.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_tbPrefOrdEntry");
				tbPrefMktWtch.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_tbPrefMktWtch");
                tbPrefHotKeys.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_tbPrefHotKeys");
                tbPrefAppear.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_tbPrefAppear");
				lblExchange.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblExchange");
				lblInstrument.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblInstrument");
				lblClientId.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblClientId");
                lblProduct.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblProduct");
				grpOrdQty.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_grpOrdQty");
				rbtnMinLot.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rbtnMinLot");
				rbtnAvailableLot.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rbtnAvailableLot");
				chkConfOrder.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkConfOrder");
				chkDiscQty.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkDiscQty");
				lblBuyColor.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBuyColor");
				lblSellColor.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblSellColor");
				// The two colour sample labels get the same resource string in both Tag and Text.
				// Code that reads the Tag gets the caption as it was at load time, even if Text is
				// changed later.
				lblBuyColorSet.Tag = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBuyColor");
				lblNSESellColorSet.Tag = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblSellColor");
				lblBuyColorSet.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBuyColor");
				lblNSESellColorSet.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblSellColor");
				btnResetColor.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnResetColor");
				lblBuy.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBuy");
				lblSell.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblSell");
				lblPending.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblPending");
				lblMI.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMI");
				lblMBP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMBP");
				lblMBPSummary.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMBPSummary");
				lblActLog.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblActLog");
				lblPrvTrd.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblPrvTrd");
				lblBackPicture.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBackPicture");
				lblAppBack.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblAppBack");
				btnLoad.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnLoad");
				btnClear.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnClear");
				chkTicker.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkTicker");
				chkClock.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkClock");
				chkDecimal.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkDecimal");
				lblTickSize.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblTickSize");
				btnTicker.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnTicker");

				// The toolbar button shows the hide caption only when UserToolbar is exactly 1.
				// Zero, negative or any other value gives the show caption.
				if (clsBALCommon.gobjclsVariable.UserToolbar == 1)
				{
					btnToolbar.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnToolBarHide");
				}
				else
				{
					btnToolbar.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnToolBar");
				}

				lblDecimalPrecision.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_DecimalPrecision");
				btnApply.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnApply");
				btnOk.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnOk");
				btnCancel.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnCancel");
				lblMktWtch.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMktWtch");
				chkEnableAutoSort.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_MktWatch_chkEnableAutoSort_Text");
				rbtnAsc.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_MktWatch_rbtnAsc_text");
				rbtnDec.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_MktWatch_rbtnDec_text");

				// Dialog filter strings alternate display text and pattern, separated by '|'. The
				// entries are read in pairs, so adding or removing a single segment shifts every
				// later pair.
				ofdBackPict.Filter = "Bitmap Files (*.bmp)|*.bmp|JPEG(*.JPG, *.JPEG, *.JPE, *.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF(*.GIF)"
										+ "|*.GIF|TIF(*.TIF, *.TIFF)|*.TIF;*.TIFF|PNG(*.PNG)|*.PNG|ICO(*.ICO)|*.ICO|All files (*.*)|*.*";

				gbxSingleMWSelect.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_MktWatch_gbxSingleMWSelect_Text");
				btnDefMWSetting.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_LoadDefSett");
				// This caption is a literal rather than a resource lookup, so it stays the same
				// whatever language is chosen.
				btnHeaderFont.Text = "Header Font";
                lblPreferedLanguage.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblPrefferedLanguage");
                grpPreview.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_grpPreview");
                btnSaveAsDefault.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_SaveAsDefault");

				// The exchange time button uses the reverse test. Only 0 gives the show caption,
				// and any nonzero value, not just 1, gives the hide caption.
				if (clsBALCommon.gobjclsVariable.ExchTime == 0)
				{
					btnExchTime.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnExchTime");
				}
				else
				{
					btnExchTime.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_btnHideExchTime");
				}

                // This is the second assignment to lblPreferedLanguage, using a different resource
                // key. Because it runs later, this key is the one shown. A translation changed
                // only under the earlier key never appears.
                lblPreferedLanguage.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblPreferedLanguage_Text");

				// The sort column list must be filled before an index is selected. If
				// PopulateMktWatchColSettings adds no items, setting SelectedIndex to 0 throws
				// ArgumentOutOfRangeException. The catch block then logs it, and the captions set
				// from here down keep their earlier text.
				PopulateMktWatchColSettings();
				cboSortColumns.SelectedIndex = 0;

				lblMWSelect.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMWSelect");
				chkApplyToAll.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_chkApplyToAll");
				// rbtnAsc and rbtnDec were already captioned with the MktWatch keys above. These
				// later keys overwrite them, so they decide the visible text.
				rbtnAsc.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rbtnAsc");
				rbtnDec.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rbtnDec");
				lblBulkPending.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblBulkPending");
				// lblMBP is set here again from the same key, so its text does not change.
				lblMBP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblMBP");
				lblNetPos.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_lblNetPos");
				grpDisplaySettings.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_grpDisplaySettings");
				rdbCustom.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rdbCustom");
				rdbRelative.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmPreferences_rdbRelative");

			}
			catch (System.Exception exc)
			{
				// Failures are logged under the workstation application category and not rethrown.
				// The dialog still opens, possibly with some captions left untranslated.
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TradersWorkstationApplication, exc);
			}
		}
	}
}
