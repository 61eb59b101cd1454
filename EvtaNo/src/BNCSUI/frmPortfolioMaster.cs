/*
 * Keeps named watch groups of securities in PORTFOLIO_MASTER and can open a group in a new market
 * watch. In view mode the left grid lists the groups, and selecting one reloads the security grid
 * from the database. In edit mode a contract is chosen through the shared security picker or typed
 * into the fields. It is resolved to a security ID, appended as a red row, and saved under the
 * name in the combo. Coll_SecurityAdded holds the IDs shown in the grid and is rebuilt on each
 * reload, so duplicate checks rely on PopulateSecurities having run first. Market watch export
 * sets lobjMarketWatch before PopulateMktWatch runs for each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Watch group screen. It has a view mode (the group list and its securities) and an edit mode
	/// (add securities, then save them under a typed or chosen group name). Both modes share the
	/// security grid.
	/// </summary>
	public class frmPortfolioMaster : Form
	{
		/// <summary>
		/// Set by btnAddToMktWatch_Click to the market watch it has just opened, and reset to null
		/// once every row is pushed. PopulateMktWatch calls into it, so it must be set before that
		/// method runs.
		/// </summary>
		private frmMarketWatch lobjMarketWatch;

		/// <summary>
		/// Column layout of fpsSecurity. Code elsewhere reads and writes these columns by literal
		/// index 0 to 7, so those literals must stay in step with these constants.
		/// </summary>
		private const short COL_EXCHANGE = 0;

		private const short COL_SECURITY_ID = 1;

		private const short COL_INSTRUMENT = 2;

		private const short COL_SYMBOL = 3;

		private const short COL_EXPIRY_DATE = 4;

		private const short COL_STRIKE_PRICE = 5;

		private const short COL_OPTION_TYPE = 6;

		/// <summary>
		/// Column 7 holds the derivative flag. InitializeComponent gives it zero width, so the user
		/// never sees it, yet btnSave_Click and btnDropSecurity_Click both read it.
		/// </summary>
		private const short COL_DRV_FLAG = 7;

		/// <summary>
		/// _top and _left are filled through the out arguments of the shared position helper in
		/// SetFormPosition and then copied to the form.
		/// </summary>
		private int _top;

		private int _left;

		/// <summary>
		/// Count of streamer registrations (token plus MBP) as of the last security pushed,
		/// including that security if it was registered.
		/// </summary>
		private int lintMWBcastProvided;

		/// <summary>
		/// Securities that could not be registered because the SecuritiesAllowed limit was reached.
		/// It is passed to displayMessages after a market watch is filled.
		/// </summary>
		private int lintMWBcastLeft;

		/// <summary>
		/// Designer container. Dispose releases it only when it is not null.
		/// </summary>
		private IContainer components;

		private GroupBox gbPortfolio;

		private Button btnAddToMktWatch;

		private Button btnExit;

		private GroupBox gbSecurites;

		private Button btnSave;

		/// <summary>
		/// The security grid serves both modes. Red rows are unsaved additions; rows in the default
		/// colour came from the database.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpsSecurity;

		private FarPoint.Win.Spread.SheetView fpsSecurity_Sheet;

		private GroupBox gbEditPortfolio;

		private Button btnBack;

		private Button btnAddSecurity;

		private MaskedTextBox txtExpiryDt;

		private TextBox txtStrikePrice;

		private ComboBox cboExchange;

		private Label lblStrikePrice;

		private Label lblExchange;

		private Label lblInstrument;

		private ComboBox cboPortfolio;

		private Label lblOptionType;

		private ComboBox cboOptionType;

		private Label lblPortfolio;

		private TextBox txtSymbol;

		private ComboBox cboInstrument;

		private Label lblExpiryDt;

		private Label lblSymbol;

		private Button btnDropPortfolio;

		private Button btnAddPortfolio;

		private Button btnDropSecurity;

		private FarPoint.Win.Spread.FpSpread fpsPortfolio;

		private FarPoint.Win.Spread.SheetView fpsPortfolio_Sheet;

		/// <summary>
		/// Single status line for validation and progress text. Most handlers clear it first, and
		/// moving the mouse over the form clears it too.
		/// </summary>
		private Label lblErrorMsg;

		/// <summary>
		/// Security IDs currently shown in the security grid, used to reject duplicates. The key is
		/// the security ID alone, so the same ID on another exchange also counts as a duplicate.
		/// </summary>
		private Dictionary<string, string> Coll_SecurityAdded;

		/// <summary>
		/// InitializeResources runs after InitializeComponent because it sets text on controls that
		/// InitializeComponent creates.
		/// </summary>
		public frmPortfolioMaster()
		{
			this.Coll_SecurityAdded = new Dictionary<string, string>();
			this.InitializeComponent();
			this.InitializeResources();
		}

		/// <summary>
		/// Closes the form when the exit button is enabled. Close raises FormClosed, which releases
		/// the form from the MDI parent.
		/// </summary>
		public void Is_form_loaded()
		{
			if (this.btnExit.Enabled)
			{
				base.Close();
			}
		}

		/// <summary>
		/// WinForms reads this property when it creates the window handle, so the change applies
		/// from the first creation on.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// The demand throws SecurityException when the calling code lacks unmanaged code
				// permission. The window is then never created.
				new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
				CreateParams createParams = base.CreateParams;
				// ORs one extended style bit into the style the base class supplies. The other
				// bits are left as they are.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a single-quoted SQL literal, for example
		/// A'B becomes A''B. Null becomes an empty string.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			// Null is mapped to an empty string so that callers can concatenate the result without
			// a null check.
			if (value == null)
			{
				return string.Empty;
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Order matters. The grids must be sized and the view-mode controls shown before the list
		/// is filled.
		/// </summary>
		private void frmPortfolioMaster_Load(object sender, EventArgs e)
		{
			this.SetFormPosition();
			this.InitializeSpread();
			this.EnableViewPorfolioControls();
			this.PopulatePortfolioList();
			// DropDown makes the group combo editable, so a new group name can be typed for
			// btnSave_Click as well as an existing one picked.
			this.cboPortfolio.DropDownStyle = ComboBoxStyle.DropDown;
		}

		private void SetFormPosition()
		{
			// Centres the form within the MDI parent's height and width and returns the top and
			// left through the out fields.
			clsBALCommon.gobjclsFunction.SetFormPosition(base.Height, base.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.eCenter, out this._top, out this._left);
			base.Left = this._left;
			base.Top = this._top;
		}

		/// <summary>
		/// Loads captions by resource key. An exception part way through is only logged, so any
		/// caption not yet reached keeps its designer text.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// A local is needed because the helper takes the form by ref, and this cannot be
				// passed by ref.
				Form lobjForm = this;
				clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.eFixedToolWindow);
				base.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster");
				this.gbPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_gbPortfolio");
				this.btnAddPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnAddPortfolio");
				this.btnDropPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnDropPortfolio");
				this.gbEditPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_gbEditPortfolio");
				this.lblPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblPortfolio");
				this.lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblExchange");
				this.lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblInstrument");
				this.lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblSymbol");
				this.lblExpiryDt.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblExpiryDt");
				this.lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblStrikePrice");
				this.lblOptionType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_lblOptionType");
				this.btnAddSecurity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnAddSecurity");
				this.btnBack.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnBack");
				this.gbSecurites.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_gbSecurites");
				this.btnDropSecurity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnDropSecurity");
				this.btnSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnSave");
				this.btnAddToMktWatch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnAddToMktWatch");
				this.btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioMaster_btnExit");
				// Restricts strike price typing to the shared decimal key filter.
				this.txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		public void InitializeSpread()
		{
			try
			{
				// Saved column settings are applied first. Column moving is then switched off
				// because cells are read by fixed column index.
				SettingsManager.LoadFarPointColumnSettting(this.fpsSecurity_Sheet, "PortfolioMasterSecurity");
				this.fpsSecurity.AllowColumnMove = false;
				SettingsManager.LoadFarPointColumnSettting(this.fpsPortfolio_Sheet, "PortfolioMasterPortfolio");
				this.fpsPortfolio.AllowColumnMove = false;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Rebuilds the group list from scratch. Rows are cleared first, so names from an earlier
		/// load never stay below a shorter new list.
		/// </summary>
		public void PopulatePortfolioList()
		{
			try
			{
				this.fpsPortfolio_Sheet.Rows.Clear();
				// The grid always keeps at least 9 rows. With more groups it gets two spare rows,
				// for example 12 groups gives 14 rows.
				this.fpsPortfolio_Sheet.RowCount = 9;
				// The query selects distinct name and type pairs, so a name stored under two types
				// shows up twice. Ordering by type first groups each type together.
				DataTable dataTable = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct PM_PORTFOLIO_NAME, PM_PORTFOLIO_TYPE from PORTFOLIO_MASTER order by PM_PORTFOLIO_TYPE, PM_PORTFOLIO_NAME");
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					if (dataTable.Rows.Count > 9)
					{
						this.fpsPortfolio_Sheet.RowCount = dataTable.Rows.Count + 2;
					}
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						this.fpsPortfolio_Sheet.Cells[i, 0].Text = dataTable.Rows[i]["PM_PORTFOLIO_NAME"].ToString().Trim();
						// Types are upper-cased before the compare, so stored values s and i also
						// count as system groups.
						if (dataTable.Rows[i]["PM_PORTFOLIO_TYPE"].ToString().ToUpper() == "S" || dataTable.Rows[i]["PM_PORTFOLIO_TYPE"].ToString().ToUpper() == "I")
						{
							this.fpsPortfolio_Sheet.Cells[i, 0].ForeColor = Color.Red;
						}
						else
						{
							this.fpsPortfolio_Sheet.Cells[i, 0].ForeColor = Color.RoyalBlue;
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "InitializePortfolioList", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		public void PopulatePortfolios()
		{
			try
			{
				this.cboPortfolio.Items.Clear();
				this.cboPortfolio.Text = string.Empty;
				DataTable dataTable = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct PM_PORTFOLIO_NAME from PORTFOLIO_MASTER where PM_PORTFOLIO_TYPE <> 'S' and PM_PORTFOLIO_TYPE <> 'I' order by PM_PORTFOLIO_NAME");
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						// Each name is also written into column 0, row i, of the group list grid.
						this.cboPortfolio.Items.Add(this.fpsPortfolio_Sheet.Cells[i, 0].Text = dataTable.Rows[i]["PM_PORTFOLIO_NAME"].ToString().Trim());
					}
				}
				// Setting SelectedIndex raises cboPortfolio_SelectedIndexChanged. That handler
				// loads the first name's securities and rebuilds Coll_SecurityAdded. With no
				// names, the grid and the duplicate set stay as they were.
				if (this.cboPortfolio.Items.Count > 0)
				{
					this.cboPortfolio.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulatePortfolios", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		private void PopulateExchange()
		{
			try
			{
				// The combo is boxed into an object local because the shared helper takes an
				// object by ref.
				object Cmb = this.cboExchange;
				clsBALCommon.gobjclsFunction.PopulateExchange(ref Cmb, false);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulateExchange", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Rebuilds the instrument list for the chosen exchange. BSE offers only its equity types.
		/// Any other exchange gets EQUITY, derivative (D) and currency (F) futures and options,
		/// each subject to its enable flag. Setting index 0 raises the instrument change handler,
		/// which clears the entry fields.
		/// </summary>
		private void PopulateInstrument()
		{
			try
			{
				object Cmb = this.cboInstrument;
				this.cboInstrument.Items.Clear();
				// The match is exact and case-sensitive, so only the text BSE takes the
				// equity-only branch.
				if (this.cboExchange.Text == "BSE")
				{
					// When BSE is disabled the list stays empty. Index 0 is then never set and the
					// entry fields are not reset.
					if (clsVariables.gblnBSE)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref Cmb, "EQUITY", "ALL");
					}
				}
				else
				{
					if (clsVariables.gblnNSE)
					{
						// EQUITY is added directly, while the derivative types come from the
						// shared helper for segments D and F.
						this.cboInstrument.Items.Add("EQUITY");
					}
					if (clsVariables.gblnNSEDrv)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref Cmb, "FUT", "D");
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref Cmb, "OPT", "D");
					}
					if (clsVariables.gblnNSECdx)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref Cmb, "FUT", "F");
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref Cmb, "OPT", "F");
					}
				}
				// The guard avoids setting an index on an empty list, which would throw.
				if (this.cboInstrument.Items.Count > 0)
				{
					this.cboInstrument.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulateInstrument", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Option type choices. Setting index 0 leaves a value selected, so the empty-option-type
		/// check in AddSecurity does not trip by default.
		/// </summary>
		private void PopulateOptionType()
		{
			// Clears first so that repeated option selections do not append CE, PE, CA and PA
			// again.
			try
			{
				this.cboOptionType.Items.Clear();
				this.cboOptionType.Items.Add("CE");
				this.cboOptionType.Items.Add("PE");
				this.cboOptionType.Items.Add("CA");
				this.cboOptionType.Items.Add("PA");
				this.cboOptionType.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulateOptionType", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		public void EnableViewPorfolioControls()
		{
			try
			{
				// Both group boxes sit at the same location and size, so switching their
				// visibility swaps the left panel. Drop and Save also share a position.
				this.gbPortfolio.Visible = true;
				this.gbEditPortfolio.Visible = false;
				this.btnDropSecurity.Visible = true;
				this.btnSave.Visible = false;
				this.btnAddToMktWatch.Visible = true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "EnableViewPorfolioControls", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		public void EnableEditPorfolioControls()
		{
			try
			{
				// Mirror of EnableViewPorfolioControls: the entry panel and Save show, and the
				// group list, Drop and Market Watch hide.
				this.gbPortfolio.Visible = false;
				this.gbEditPortfolio.Visible = true;
				this.btnDropSecurity.Visible = false;
				this.btnSave.Visible = true;
				this.btnAddToMktWatch.Visible = false;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "EnableEditPorfolioControls", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		private void txtSymbol_TextChanged(object sender, EventArgs e)
		{
			this.ShowSecurityList();
		}

		/// <summary>
		/// The security picker is one shared window owned by the MDI parent. enumForm marks this
		/// form as the requester, and SetSecurityDataSent ignores callbacks meant for other forms.
		/// </summary>
		private void ShowSecurityList()
		{
			try
			{
				// The picker is created once and kept on the MDI parent. Later calls reuse it and
				// only update its filters.
				if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.eFormPortfolioMaster;
					// This form's callback is subscribed on every call. SetSecurityDataSent
					// removes one subscription when it handles a callback for this form.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(this.SetSecurityDataSent);
					// Filters are set before Show, so the picker opens already narrowed to the
					// current exchange, symbol and instrument.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExchange.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInstrument.Text.ToString();
					// Expiry is only sent for derivatives, because an equity has no expiry.
					if (this.cboInstrument.Text.ToString() != "EQUITY")
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.txtExpiryDt.Text;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInstrument.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
				}
				else
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.eFormPortfolioMaster;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(this.SetSecurityDataSent);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExchange.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSymbol.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInstrument.Text.ToString();
					if (this.cboInstrument.Text.ToString() != "EQUITY")
					{
						// The expiry field is enabled here for a derivative, so the picker's
						// expiry can later be shown and edited.
						this.txtExpiryDt.Enabled = true;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.txtExpiryDt.Text;
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
					// An existing picker is reloaded so it reflects the newly passed exchange,
					// symbol and instrument.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Callback from the picker. It copies the chosen contract into the entry fields, detaches
		/// and hides the picker, then adds the security straight away, so no Add click is needed.
		/// </summary>
		private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				// The picker is shared by several forms, so callbacks tagged for another form are
				// ignored.
				if (penumForm == clsConstantsEnums.EnumForms.eFormPortfolioMaster)
				{
					if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
					{
						// Setting the exchange text can raise the exchange change handler and
						// rebuild the instrument list, so the instrument used below is the one
						// current after that.
						this.cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
						this.txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
						// Expiry is copied back only for non-equity instruments, matching what
						// ShowSecurityList sent.
						if (this.cboInstrument.Text.ToString() != "EQUITY")
						{
							this.txtExpiryDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
						}
						// Strike and option type only apply to option instruments, which are
						// recognised here by "OPT" in the instrument text.
						if (this.cboInstrument.Text.ToString().Contains("OPT"))
						{
							this.txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice.ToString();
							this.cboOptionType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType.Trim();
						}
						// Unsubscribing before Hide and AddSecurity means a later pick made from
						// another form does not reach this handler.
						clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(this.SetSecurityDataSent);
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
						this.AddSecurity();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "SetSecurityDataSent", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		private void txtSymbol_DoubleClick(object sender, EventArgs e)
		{
			this.ShowSecurityList();
		}

		/// <summary>
		/// Changing the exchange rebuilds the instrument list. Selecting its first entry then
		/// clears the entry fields through cboInstrument_SelectedIndexChanged.
		/// </summary>
		private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.PopulateInstrument();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "cboExchange_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Enables only the fields the instrument kind needs: equity needs a symbol, futures add
		/// expiry, options add strike and option type. Every branch clears the symbol, so a symbol
		/// from another instrument kind is never reused.
		/// </summary>
		private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// EQUITY is tested by exact text before the futures and options lookups.
				if (this.cboInstrument.Text == "EQUITY")
				{
					this.txtSymbol.Text = "";
					this.lblExpiryDt.Enabled = false;
					this.txtExpiryDt.Text = "";
					this.txtExpiryDt.Enabled = false;
					this.lblStrikePrice.Enabled = false;
					this.txtStrikePrice.Text = "";
					this.txtStrikePrice.Enabled = false;
					this.lblOptionType.Enabled = false;
					// Clearing the option items empties cboOptionType.Text, so equities and
					// futures store no option type.
					this.cboOptionType.Items.Clear();
					this.cboOptionType.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_FUTURES[this.cboInstrument.Text])
				{
					this.txtSymbol.Text = "";
					this.lblExpiryDt.Enabled = true;
					this.txtExpiryDt.Text = "";
					this.txtExpiryDt.Enabled = true;
					this.lblStrikePrice.Enabled = false;
					this.txtStrikePrice.Text = "";
					this.txtStrikePrice.Enabled = false;
					this.lblOptionType.Enabled = false;
					this.cboOptionType.Items.Clear();
					this.cboOptionType.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[this.cboInstrument.Text])
				{
					this.txtSymbol.Text = "";
					this.lblExpiryDt.Enabled = true;
					this.txtExpiryDt.Text = "";
					this.txtExpiryDt.Enabled = true;
					this.lblStrikePrice.Enabled = true;
					this.txtStrikePrice.Text = "";
					this.txtStrikePrice.Enabled = true;
					this.lblOptionType.Enabled = true;
					// Refilling selects CE, so a fresh option entry always has an option type.
					this.PopulateOptionType();
					this.cboOptionType.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "cboInstrument_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Loads the chosen group's saved securities into the grid, using the combo text as the
		/// name.
		/// </summary>
		private void cboPortfolio_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopulateSecurities(true);
		}

		/// <summary>
		/// Forces upper case as the user types. Reassigning Text moves the caret, so it is put back
		/// at the end.
		/// </summary>
		private void cboPortfolio_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Group names are kept upper-case as typed, so btnSave_Click stores upper-case
				// names.
				this.cboPortfolio.Text = this.cboPortfolio.Text.ToUpper();
				this.cboPortfolio.SelectionStart = this.cboPortfolio.Text.Length;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "cboPortfolio_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Switches to edit mode and loads the names and exchanges to pick from.
		/// </summary>
		private void btnAddPortfolio_Click(object sender, EventArgs e)
		{
			// Clearing the status line before the mode switch means old view-mode messages do not
			// stay on screen in edit mode.
			this.lblErrorMsg.Text = "";
			this.EnableEditPorfolioControls();
			// The duplicate set is cleared here, and PopulatePortfolios rebuilds it when it
			// selects the first name. With no user groups it stays empty.
			this.Coll_SecurityAdded.Clear();
			this.PopulatePortfolios();
			// Exchanges are loaded last; selecting one cascades into the instrument list and the
			// field reset.
			this.PopulateExchange();
			// Focus goes to the name combo because a group name is needed before Save.
			this.cboPortfolio.Focus();
		}

		private void btnDropPortfolio_Click(object sender, EventArgs e)
		{
			// Clears the status line so that only DropPortfolio's outcome message is shown.
			this.lblErrorMsg.Text = "";
			this.DropPortfolio();
		}

		/// <summary>
		/// Deletes every PORTFOLIO_MASTER row carrying the selected name, which removes the whole
		/// group. The name comes from the active cell of the group list.
		/// </summary>
		private void DropPortfolio()
		{
			try
			{
				string lsPortfolioName = string.Empty;
				// The group list has one column, so the active cell is the name in the active row.
				// A blank row yields an empty string.
				lsPortfolioName = this.fpsPortfolio_Sheet.GetText(this.fpsPortfolio_Sheet.ActiveRowIndex, this.fpsPortfolio_Sheet.ActiveColumnIndex).ToString();
				if (lsPortfolioName == "" || lsPortfolioName == null)
				{
					this.lblErrorMsg.Text = "Select a Portfolio to delete";
				}
				else
				{
					// Only the first returned row's type is checked, so a name is treated as a
					// system group when that row's type is S or I.
					DataTable dataTable = clsBALCommon.gobjclsFunction.ExecuteReader("select PM_PORTFOLIO_TYPE from PORTFOLIO_MASTER where PM_PORTFOLIO_NAME = '" + EscapeSqlValue(lsPortfolioName) + "'");
					if (dataTable != null)
					{
						if (dataTable.Rows[0]["PM_PORTFOLIO_TYPE"].ToString().ToUpper() == "S" || dataTable.Rows[0]["PM_PORTFOLIO_TYPE"].ToString().ToUpper() == "I")
						{
							this.lblErrorMsg.Text = "System Portfolios cannot be deleted";
						}
						else
						{
							// Deletion needs an explicit Yes.
							if (MessageBox.Show("Do You Want to Drop Portfolio : " + lsPortfolioName + " ?", RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								clsBALCommon.gobjclsFunction.ExecuteNonQuery("Delete from PORTFOLIO_MASTER where PM_PORTFOLIO_NAME = '" + EscapeSqlValue(lsPortfolioName) + "'");
								// The list is reloaded after the delete. The security grid is not
								// reloaded here; btnDropSecurity_Click reloads it after calling
								// this method.
								this.PopulatePortfolioList();
								this.lblErrorMsg.Text = lsPortfolioName + " Portfolio deleted";
							}
						}
					}
					else
					{
						// A null table from the reader is reported as the group not existing.
						this.lblErrorMsg.Text = "Portfolio not found";
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "DropPortfolio", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Going back reloads the group list, so groups created by Save in edit mode appear in it.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			this.lblErrorMsg.Text = "";
			this.PopulatePortfolioList();
			this.EnableViewPorfolioControls();
		}

		private void btnAddSecurity_Click(object sender, EventArgs e)
		{
			this.lblErrorMsg.Text = "";
			this.AddSecurity();
		}

		/// <summary>
		/// Validates the fields for the instrument kind, resolves the contract to a security ID and
		/// appends it to the grid. The fields are cleared only when the contract is found, so a
		/// failed lookup keeps the input for correction.
		/// </summary>
		private void AddSecurity()
		{
			try
			{
				string lsExchange = string.Empty;
				string lsInstrument = string.Empty;
				string lsDerivativeFlag = string.Empty;
				string lsSecurityID = string.Empty;
				lsExchange = this.cboExchange.Text;
				lsInstrument = this.cboInstrument.Text;
				// The symbol is trimmed and upper-cased so it matches however the user typed it.
				string lsSymbol = this.txtSymbol.Text.Trim().ToUpper();
				string lsExpiryDt = this.txtExpiryDt.Text.Trim();
				// Parsed for every instrument but stored only for options. A strike of zero counts
				// as "not entered" for options.
				double ldStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtStrikePrice.Text.Trim());
				string lsOptionType = this.cboOptionType.Text;
				// Each instrument kind checks its required fields in screen order, and the first
				// missing one stops the add with its message.
				if (lsInstrument == "EQUITY")
				{
					if (lsSymbol == "")
					{
						this.lblErrorMsg.Text = "Enter a Security";
						return;
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()])
				{
					if (lsSymbol == "")
					{
						this.lblErrorMsg.Text = "Enter Symbol";
						return;
					}
					// The expiry is checked only for empty text. Its format is left to the lookup,
					// which simply finds no contract for a bad value.
					if (lsExpiryDt == "")
					{
						this.lblErrorMsg.Text = "Enter Expiry Date";
						return;
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
				{
					if (lsSymbol == "")
					{
						this.lblErrorMsg.Text = "Enter Symbol";
						return;
					}
					if (lsExpiryDt == "")
					{
						this.lblErrorMsg.Text = "Enter Expiry Date";
						return;
					}
					// A strike that failed to parse also gives zero here, so it is reported as
					// missing. The field is cleared and focused for re-entry.
					if (ldStrikePrice == 0.0)
					{
						this.lblErrorMsg.Text = "Enter Strike Price";
						this.txtStrikePrice.Text = "";
						this.txtStrikePrice.Focus();
						return;
					}
					// With the option list filled, this only trips if the option type was cleared.
					if (lsOptionType == "")
					{
						this.lblErrorMsg.Text = "Enter Option Type";
						return;
					}
				}
				DataRow[] array;
				if (lsInstrument != "EQUITY")
				{
					// Derivatives are looked up with expiry, strike and option type as well.
					array = clsBALCommon.gobjclsFunction.GetSecurityID(lsExchange, lsInstrument, lsSymbol, lsExpiryDt, ldStrikePrice, lsOptionType);
					// Derivative flag stored with the row. Segment D gives "Y", segment F gives
					// "F", and equity gives "N". An instrument with no segment entry keeps an
					// empty flag. The flag is part of the key used when a security is dropped.
					if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.Trim()))
					{
						if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "D")
						{
							lsDerivativeFlag = "Y";
						}
						else
						{
							if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "F")
							{
								lsDerivativeFlag = "F";
							}
						}
					}
				}
				else
				{
					// Equities are matched on exchange, instrument and symbol only. The flag is
					// fixed to N.
					array = clsBALCommon.gobjclsFunction.GetSecurityID(lsExchange, lsInstrument, lsSymbol);
					lsDerivativeFlag = "N";
				}
				// A null result and an empty array are both treated as not found.
				if (array == null)
				{
					lsSecurityID = "";
				}
				else
				{
					if (array.Length == 0)
					{
						lsSecurityID = "";
					}
					else
					{
						// When several rows match, the first one's security ID is used.
						lsSecurityID = array[0]["SEM_SMST_SECURITY_ID"].ToString();
					}
				}
				if (lsSecurityID != "")
				{
					// The values are passed as entered, and AddToPortfolio applies the duplicate
					// check and row placement.
					this.AddToPortfolio(lsSecurityID, lsExchange, lsInstrument, lsSymbol, lsExpiryDt, ldStrikePrice, lsOptionType, lsDerivativeFlag);
					// The instrument, exchange and option type stay selected, so several contracts
					// of the same kind can be added in a row.
					this.txtSymbol.Text = "";
					this.txtExpiryDt.Text = "";
					this.txtStrikePrice.Text = "";
					this.txtSymbol.Focus();
				}
				else
				{
					// The message wording depends on whether the instrument is a derivative or an
					// equity.
					if (lsInstrument != "EQUITY")
					{
						this.lblErrorMsg.Text = "Contract does not exist";
					}
					else
					{
						this.lblErrorMsg.Text = "Security does not exist";
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "AddSecurity", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Appends one unsaved security to the grid. A red row means "added in this session";
		/// btnSave inserts only red rows, and rows loaded from the database keep the default
		/// colour.
		/// </summary>
		private void AddToPortfolio(string lsSecurityID, string lsExchange, string lsInstrument, string lsSymbol, string lsExpiryDt, double ldStrikePrice, string lsOptionType, string lsDerivativeFlag)
		{
			try
			{
				// The duplicate check runs before anything is written, so a rejected security
				// leaves the grid unchanged.
				if (this.Coll_SecurityAdded.ContainsKey(lsSecurityID))
				{
					this.lblErrorMsg.Text = "Security is already added in the sheet";
				}
				else
				{
					// The ID is recorded before the cells are written. btnSave_Click does not
					// clear this set.
					this.Coll_SecurityAdded.Add(lsSecurityID, string.Empty);
					// Rows are filled from the top with no gaps, so the non-empty row count is
					// also the index of the next free row. A row is added only when every row is
					// in use.
					int nonEmptyRowCount = this.fpsSecurity_Sheet.NonEmptyRowCount;
					// Example: with 9 rows all in use, NonEmptyRowCount is 9, so one row is added
					// at index 9 and filled.
					if (nonEmptyRowCount >= this.fpsSecurity.ActiveSheet.Rows.Count)
					{
						this.fpsSecurity.ActiveSheet.AddRows(nonEmptyRowCount, 1);
					}
					// The red colour is what btnSave_Click later uses to pick rows to insert.
					this.fpsSecurity_Sheet.Rows[nonEmptyRowCount].ForeColor = Color.Red;
					// Cells use literal indexes 0 to 7 in the order of the column constants.
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 0].Text = lsExchange;
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 1].Text = lsSecurityID;
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 2].Text = lsInstrument;
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 3].Text = lsSymbol;
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 4].Text = lsExpiryDt;
					// Strike and option type are written only for options, so futures and equities
					// show those cells blank.
					if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
					{
						this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 5].Text = ldStrikePrice.ToString();
						this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 6].Text = lsOptionType;
					}
					else
					{
						this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 5].Text = "";
						this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 6].Text = "";
					}
					// The flag is stored in the hidden column, so btnSave_Click and
					// btnDropSecurity_Click can read it back.
					this.fpsSecurity_Sheet.Cells[nonEmptyRowCount, 7].Text = lsDerivativeFlag;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "AddToPortfolio", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Inserts each red (unsaved) grid row under the entered name with type C, creating the
		/// group if the name is new. Each row is one insert statement.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				string lsPortfolioName = string.Empty;
				string lsExchange = string.Empty;
				string lsSecurityID = string.Empty;
				string lsDerivativeFlag = string.Empty;
				string lsQuery = string.Empty;
				this.lblErrorMsg.Text = "";
				// The name comes from the combo's text, so a newly typed name creates a group and
				// an existing name adds to it.
				lsPortfolioName = this.cboPortfolio.Text.Trim();
				if (lsPortfolioName == "")
				{
					this.lblErrorMsg.Text = "Please enter a Portfolio Name";
					return;
				}
				// An empty grid is rejected so that a group is never created without securities.
				if (this.fpsSecurity_Sheet.NonEmptyRowCount == 0)
				{
					this.lblErrorMsg.Text = "Please add a Security to proceed";
					return;
				}
				// The loop runs to NonEmptyRowCount, which relies on rows being filled from the
				// top with no gaps.
				for (int i = 0; i < this.fpsSecurity_Sheet.NonEmptyRowCount; i++)
				{
					// Rows loaded from the database keep the default colour, so saving twice does
					// not insert saved rows again.
					if (this.fpsSecurity_Sheet.Rows[i].ForeColor == Color.Red)
					{
						this.lblErrorMsg.Text = "Adding....";
						lsExchange = this.fpsSecurity_Sheet.Cells[i, 0].Text;
						lsSecurityID = this.fpsSecurity_Sheet.Cells[i, 1].Text;
						lsDerivativeFlag = this.fpsSecurity_Sheet.Cells[i, 7].Text;
						// Every saved row gets type C, which PopulatePortfolios and DropPortfolio
						// treat as a user group.
						lsQuery = "insert into PORTFOLIO_MASTER (PM_SEM_SMST_SECURITY_ID, PM_EXCHANGE_ID, PM_DERIVATIVE_FLAG, PM_PORTFOLIO_NAME, PM_PORTFOLIO_TYPE) values ('" + EscapeSqlValue(lsSecurityID) + "', '" + EscapeSqlValue(lsExchange) + "', '" + EscapeSqlValue(lsDerivativeFlag) + "', '" + EscapeSqlValue(lsPortfolioName) + "', 'C')";
						clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsQuery);
					}
				}
				// Reloads the name list so a newly created group appears in the combo.
				this.PopulatePortfolios();
				this.lblErrorMsg.Text = "Chosen Securities added successfully to " + lsPortfolioName;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "btnSave_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Removes the active security row from the group selected in the group list. Rows of red
		/// (system) groups cannot be removed.
		/// </summary>
		private void btnDropSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				string lsPortfolioName = string.Empty;
				string lsExchange = string.Empty;
				string lsInstrument = string.Empty;
				string lsSecurityID = string.Empty;
				string lsQuery = string.Empty;
				string lsDerivativeFlag = string.Empty;
				this.lblErrorMsg.Text = "";
				// The group is taken from the active cell of the group list, not from the edit
				// combo, because this button is shown only in view mode.
				lsPortfolioName = this.fpsPortfolio_Sheet.GetText(this.fpsPortfolio_Sheet.ActiveRowIndex, this.fpsPortfolio_Sheet.ActiveColumnIndex).ToString();
				if (lsPortfolioName == "" || lsPortfolioName == null)
				{
					this.lblErrorMsg.Text = "Select a Portfolio to from which Security is to be Deleted";
				}
				else
				{
					if (this.fpsPortfolio_Sheet.Cells[this.fpsPortfolio_Sheet.ActiveRowIndex, this.fpsPortfolio_Sheet.ActiveColumnIndex].ForeColor == Color.Red)
					{
						this.lblErrorMsg.Text = "System Portfolio Securities cannot be Deleted";
					}
					else
					{
						// When only one security is left, the whole group is dropped instead,
						// after the confirmation DropPortfolio asks for.
						if (this.fpsSecurity_Sheet.NonEmptyRowCount == 1)
						{
							this.DropPortfolio();
							this.PopulateSecurities(false);
						}
						else
						{
							// The row to drop is the active row of the security grid; its cells
							// supply the delete key.
							int activeRowIndex = this.fpsSecurity_Sheet.ActiveRowIndex;
							lsExchange = this.fpsSecurity_Sheet.GetText(activeRowIndex, 0).ToString();
							lsSecurityID = this.fpsSecurity_Sheet.GetText(activeRowIndex, 1).ToString();
							lsInstrument = this.fpsSecurity_Sheet.GetText(activeRowIndex, 2).ToString();
							lsDerivativeFlag = this.fpsSecurity_Sheet.GetText(activeRowIndex, 7).ToString();
							// A blank row is refused. Exchange, security ID and instrument must
							// all be present.
							if (lsExchange == "" || lsSecurityID == "" || lsInstrument == "")
							{
								this.lblErrorMsg.Text = "Please choose a Security to drop";
							}
							else
							{
								// The delete matches on security ID, exchange, derivative flag and
								// group name. This way the same ID under another exchange or flag
								// is left alone.
								lsQuery = string.Concat(new string[] {
									"delete from PORTFOLIO_MASTER where PM_SEM_SMST_SECURITY_ID = '",
									EscapeSqlValue(lsSecurityID),
									"' and PM_EXCHANGE_ID = '",
									EscapeSqlValue(lsExchange),
									"' and PM_DERIVATIVE_FLAG = '",
									EscapeSqlValue(lsDerivativeFlag),
									"' and PM_PORTFOLIO_NAME = '",
									EscapeSqlValue(lsPortfolioName),
									"'"
								});
								clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsQuery);
								// The ID is removed from the duplicate set. PopulateSecurities
								// then rebuilds the set from the database anyway.
								this.Coll_SecurityAdded.Remove(lsSecurityID);
								this.PopulateSecurities(false);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "btnDropSecurity_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Any selection change in the group list reloads the security grid for the newly active
		/// row.
		/// </summary>
		private void fpsPortfolio_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
		{
			this.PopulateSecurities(false);
		}

		/// <summary>
		/// Reloads the security grid for one group and rebuilds the duplicate set from it. lbCombo
		/// true takes the name from the edit combo; false takes it from the active row of the group
		/// list.
		/// </summary>
		private void PopulateSecurities(bool lbCombo)
		{
			try
			{
				string lsPortfolioName = string.Empty;
				DataTable dataTable;
				string lsQuery = string.Empty;
				// The set is cleared first so that it holds exactly the IDs about to be loaded.
				this.Coll_SecurityAdded.Clear();
				if (lbCombo)
				{
					lsPortfolioName = this.cboPortfolio.Text.Trim();
				}
				else
				{
					// Column 0 of the active row is read directly, so the active column of the
					// one-column list does not matter.
					lsPortfolioName = this.fpsPortfolio_Sheet.GetText(this.fpsPortfolio_Sheet.ActiveRowIndex, 0).ToString();
				}
				// Clearing and resetting to 9 rows drops any red unsaved rows as well as earlier
				// data.
				this.fpsSecurity_Sheet.Rows.Clear();
				this.fpsSecurity_Sheet.RowCount = 9;
				// Inner join on security ID, derivative flag and exchange. A group row with no
				// matching SECURITY_EXCH_MAP entry is not listed.
				lsQuery = " select PM_PORTFOLIO_NAME, PM_SEM_SMST_SECURITY_ID, PM_DERIVATIVE_FLAG, PM_EXCHANGE_ID, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, SEM_EXCH_SECURITY_ID from PORTFOLIO_MASTER, SECURITY_EXCH_MAP where PM_PORTFOLIO_NAME = '" + EscapeSqlValue(lsPortfolioName) + "' and SEM_SMST_SECURITY_ID = PM_SEM_SMST_SECURITY_ID and SEM_DERIVATIVE_FLG = PM_DERIVATIVE_FLAG and SEM_EXM_EXCH_ID = PM_EXCHANGE_ID";
				dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(lsQuery);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// Same sizing rule as the group list: at least 9 rows, otherwise the row count
					// plus 2.
					if (dataTable.Rows.Count > 9)
					{
						this.fpsSecurity_Sheet.RowCount = dataTable.Rows.Count + 2;
					}
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						this.fpsSecurity_Sheet.Cells[i, 0].Text = dataTable.Rows[i]["PM_EXCHANGE_ID"].ToString().Trim();
						this.fpsSecurity_Sheet.Cells[i, 1].Text = dataTable.Rows[i]["PM_SEM_SMST_SECURITY_ID"].ToString().Trim();
						this.fpsSecurity_Sheet.Cells[i, 2].Text = dataTable.Rows[i]["INSTRUMENT_NAME"].ToString().Trim();
						this.fpsSecurity_Sheet.Cells[i, 3].Text = dataTable.Rows[i]["SYMBOL"].ToString().Trim();
						this.fpsSecurity_Sheet.Cells[i, 4].Text = dataTable.Rows[i]["EXPIRY_DATE"].ToString().Trim();
						// Strike and option type are shown only for option instruments, as in
						// AddToPortfolio, so both paths fill the grid the same way.
						if (clsBALCommon.gobjclsVariable.coll_OPTIONS[dataTable.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()])
						{
							this.fpsSecurity_Sheet.Cells[i, 5].Text = dataTable.Rows[i]["STRIKE_PRICE"].ToString().Trim();
							this.fpsSecurity_Sheet.Cells[i, 6].Text = dataTable.Rows[i]["OPTION_TYPE"].ToString().Trim();
						}
						else
						{
							this.fpsSecurity_Sheet.Cells[i, 5].Text = "";
							this.fpsSecurity_Sheet.Cells[i, 6].Text = "";
						}
						this.fpsSecurity_Sheet.Cells[i, 7].Text = dataTable.Rows[i]["PM_DERIVATIVE_FLAG"].ToString().Trim();
						// Dictionary.Add throws on a repeated key. If the same ID appears twice in
						// a group, filling stops at the second row and the catch logs it.
						this.Coll_SecurityAdded.Add(dataTable.Rows[i]["PM_SEM_SMST_SECURITY_ID"].ToString().Trim(), string.Empty);
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulateSecurities", ex, string.Empty, clsConstantsEnums.EnumCriticality.eLow, clsConstantsEnums.EnumRespOutputColor.eNone, string.Empty, clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Opens a new market watch and pushes every grid row into it, one security per row.
		/// </summary>
		private void btnAddToMktWatch_Click(object sender, EventArgs e)
		{
			try
			{
				string lsExchID = string.Empty;
				string lsInstrument = string.Empty;
				string lsSymbol = string.Empty;
				string lsExpiryDt = string.Empty;
				string lsStrikePrice = string.Empty;
				string lsOptionType = string.Empty;
				this.lblErrorMsg.Text = "";
				// An empty grid is reported and no market watch is opened.
				if (this.fpsSecurity_Sheet.NonEmptyRowCount == 0)
				{
					this.lblErrorMsg.Text = "No Securites there to be added to MktWatch";
				}
				else
				{
					Form form = clsMain.gobjFrmMdi.ActiveMdiChild;
					// At most five market watches may be open. The check comes before a new screen
					// is created.
					if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count >= 5)
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum allowed Market Watch are open. Kindly close one of the Market Watch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// The new screen becomes the active MDI child and is cast to frmMarketWatch.
					// The cast throws if the active child is any other form.
					clsMain.gobjFrmMdi.NewMarketWatchScreen();
					form = clsMain.gobjFrmMdi.ActiveMdiChild;
					this.lobjMarketWatch = (frmMarketWatch)form;
					this.lblErrorMsg.Text = "Adding Securities to MktWatch";
					// Each non-empty row is pushed in order, from row 0 to NonEmptyRowCount minus
					// 1.
					for (int i = 0; i < this.fpsSecurity_Sheet.NonEmptyRowCount; i++)
					{
						lsExchID = this.fpsSecurity_Sheet.Cells[i, 0].Text;
						// The symbol column is what PopulateMktWatch receives as lsSecurityID.
						lsSymbol = this.fpsSecurity_Sheet.Cells[i, 3].Text;
						lsInstrument = this.fpsSecurity_Sheet.Cells[i, 2].Text;
						lsExpiryDt = this.fpsSecurity_Sheet.Cells[i, 4].Text;
						lsStrikePrice = this.fpsSecurity_Sheet.Cells[i, 5].Text;
						lsOptionType = this.fpsSecurity_Sheet.Cells[i, 6].Text;
						// Only derivatives have their expiry reformatted; for equities the cell
						// text is passed through unchanged.
						if (lsInstrument != "EQUITY")
						{
							DateTime dateTime;
							// If parsing fails, dateTime stays at DateTime.MinValue and is still
							// formatted. The result is upper-cased dd-MMM-yyyy.
							DateTime.TryParse(lsExpiryDt, out dateTime);
							// Example: a parsed date of 5 March 2024 formats as 05-Mar-2024, which
							// upper-cases to 05-MAR-2024.
							lsExpiryDt = dateTime.ToString("dd-MMM-yyyy").ToUpper();
						}
						// The symbol cell is passed in the security ID position, along with the
						// exchange, instrument, expiry, strike and option type.
						this.PopulateMktWatch(lsExchID, lsSymbol, lsInstrument, lsExpiryDt, lsStrikePrice, lsOptionType);
						// Moves the market watch to its next row before the next security.
						this.lobjMarketWatch.SetNextSecurityRow();
					}
					// A streamer request is sent only in the two streamer-backed fulfilment modes.
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.eFulfillmentFromTBCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.eFulfillmentFromStreamer)
					{
						// The guard uses the same row count that was checked before the loop.
						if (this.fpsSecurity_Sheet.NonEmptyRowCount > 0)
						{
							clsMain.gobjFrmMdi.SendStreamerRequest();
							// The count of securities that did not fit under SecuritiesAllowed is
							// passed to the MDI parent to report.
							clsMain.gobjFrmMdi.displayMessages(this.lintMWBcastLeft, 1);
						}
					}
					// Runs after every row is in, so broadcast handling sees the full list.
					this.lobjMarketWatch.mwControl1.MWBcastHandling();
					this.lblErrorMsg.Text = "All Securities added to MktWatch";
					// The reference is cleared once the market watch is filled, so this form holds
					// no reference to it.
					this.lobjMarketWatch = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "btnAddToMktWatch_Click", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Adds one security to the open market watch. In GenericAPI mode only the sheet is filled.
		/// In other modes the security is also registered with the streamer, subject to the
		/// SecuritiesAllowed limit.
		/// </summary>
		private void PopulateMktWatch(string lsExchID, string lsSecurityID, string lsInstrumentID, string lsExpiryDt, string lsStrikePrice, string lsOptionType)
		{
			try
			{
				string lsExchSecurityID = string.Empty;
				// The market type passed for every security here is NL.
				string lsMktType = "NL";
				string lsSegment = string.Empty;
				string lsRegistrationKey = string.Empty;
				// ValidateSecurity both checks the contract and returns the exchange security ID
				// by ref. When it returns false the security is skipped without a message.
				if (clsBALCommon.gobjclsFunction.ValidateSecurity(lsSecurityID, lsInstrumentID, lsExpiryDt, lsOptionType, lsStrikePrice, lsExchID, ref lsExchSecurityID))
				{
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.eFulfillmentFromGenericAPI)
					{
						// In GenericAPI mode only the sheet is filled, and no streamer
						// registration or count changes take place.
						this.lobjMarketWatch.PopulateMKTWatch(lsExchID, lsExchSecurityID, lsSecurityID, lsStrikePrice, lsExpiryDt, lsOptionType, lsInstrumentID, lsMktType);
					}
					else
					{
						this.lobjMarketWatch.sendDetailsForMultipleSecurities(lsExchID, lsExchSecurityID, lsSecurityID, lsStrikePrice, lsExpiryDt, lsOptionType, lsInstrumentID, lsMktType);
						// Segment is looked up by instrument name and forms part of the
						// registration key.
						lsSegment = clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentID];
						// Registration key: exchange, then segment, then the value
						// ValidateSecurity returned through its ref argument.
						lsRegistrationKey = lsExchID + lsSegment + lsExchSecurityID;
						// The count is recomputed from both registration collections for each
						// security, rather than being carried from the previous row.
						this.lintMWBcastProvided = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
						// A key that is already registered is re-sent without counting against the
						// limit. A new key counts.
						if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(lsRegistrationKey))
						{
							this.lintMWBcastProvided++;
							// Example: with 98 token and 2 MBP registrations and SecuritiesAllowed
							// of 100, a new key makes 101. The count is then taken back to 100 and
							// lintMWBcastLeft rises by one, with no request sent.
							if (this.lintMWBcastProvided <= clsVariables.SecuritiesAllowed)
							{
								// The shared streamer counters are passed by ref, so the MDI
								// parent can update them as requests are built.
								clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(lsExchID, lsSegment, lsMktType, lsExchSecurityID, "R", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt, lsSecurityID, lsInstrumentID, ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
							}
							else
							{
								// The increment is undone, so lintMWBcastProvided reflects only
								// registrations that were actually sent.
								this.lintMWBcastProvided--;
								this.lintMWBcastLeft++;
							}
						}
						else
						{
							clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(lsExchID, lsSegment, lsMktType, lsExchSecurityID, "R", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt, lsSecurityID, lsInstrumentID, ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
						}
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "PopulateMktWatch", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Any mouse movement over the form clears the status line, so messages stay only until the
		/// user moves the mouse.
		/// </summary>
		private void frmPortfolioMaster_MouseMove(object sender, MouseEventArgs e)
		{
			this.lblErrorMsg.Text = "";
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			try
			{
				// UnloadForm does the releasing and closing; any exception from it is logged here.
				this.UnloadForm();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "btnExit_Click", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Releases this form from the MDI parent and clears the parent's reference. Close raises
		/// FormClosed, which repeats these steps.
		/// </summary>
		public void UnloadForm()
		{
			try
			{
				// The form is brought to the foreground before it is released from the MDI parent.
				clsUICommon.Win32Helper.SetForegroundWindow(base.Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
				base.Close();
				// The parent's reference is cleared after Close, so the parent holds no link to
				// this closed form.
				clsMain.gobjFrmMdi.gobjfrmPortfolioMaster = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// The handler is wired but takes no action, so closing is never cancelled here.
		/// </summary>
		private void frmPortfolioMaster_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Runs for every close, including those started by Close in UnloadForm or Is_form_loaded,
		/// and repeats the release steps.
		/// </summary>
		private void frmPortfolioMaster_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				clsUICommon.Win32Helper.SetForegroundWindow(base.Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
				clsMain.gobjFrmMdi.gobjfrmPortfolioMaster = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "frmPortfolioMaster_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Only F7 and Down are handled; other keys pass through to the text box.
		/// </summary>
		private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				Keys keyCode = e.KeyCode;
				// Both F7 and Down arrow open the security picker.
				if (keyCode != Keys.F7)
				{
					if (keyCode == Keys.Down)
					{
						this.ShowSecurityList();
					}
				}
				else
				{
					this.ShowSecurityList();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eError, "frmPortfolioMaster", "txtSecurityId_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.eMedium, clsConstantsEnums.EnumRespOutputColor.eNone, "", clsConstantsEnums.EnumRequestType.eLogOnly);
			}
		}

		/// <summary>
		/// Activation of any MDI child replaces the shared ActiveForm value, so it names whichever
		/// form was focused last.
		/// </summary>
		private void frmPortfolioMaster_Activated(object sender, EventArgs e)
		{
			// Records this form as the active one in the shared variables whenever it gains focus.
			clsBALCommon.gobjclsVariable.ActiveForm = this;
		}

		/// <summary>
		/// Disposes the designer container, then lets the base class release the window and its
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The view and edit group boxes share one position and size, as do Drop
		/// and Save, so the mode methods only toggle visibility. Enter triggers the Market Watch
		/// button and Escape triggers Exit. Both grids start with 9 rows and no visible row header.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbPortfolio = new GroupBox();
			this.btnDropPortfolio = new Button();
			this.btnAddPortfolio = new Button();
			this.fpsPortfolio = new FarPoint.Win.Spread.FpSpread();
			this.fpsPortfolio_Sheet = new FarPoint.Win.Spread.SheetView();
			this.gbEditPortfolio = new GroupBox();
			this.btnBack = new Button();
			this.btnAddSecurity = new Button();
			this.txtExpiryDt = new MaskedTextBox();
			this.txtStrikePrice = new TextBox();
			this.cboExchange = new ComboBox();
			this.cboPortfolio = new ComboBox();
			this.cboOptionType = new ComboBox();
			this.txtSymbol = new TextBox();
			this.cboInstrument = new ComboBox();
			this.lblStrikePrice = new Label();
			this.lblExchange = new Label();
			this.lblInstrument = new Label();
			this.lblOptionType = new Label();
			this.lblPortfolio = new Label();
			this.lblExpiryDt = new Label();
			this.lblSymbol = new Label();
			this.btnAddToMktWatch = new Button();
			this.btnExit = new Button();
			this.gbSecurites = new GroupBox();
			this.fpsSecurity = new FarPoint.Win.Spread.FpSpread();
			this.fpsSecurity_Sheet = new FarPoint.Win.Spread.SheetView();
			this.btnDropSecurity = new Button();
			this.btnSave = new Button();
			this.lblErrorMsg = new Label();
			this.gbPortfolio.SuspendLayout();
			((ISupportInitialize)this.fpsPortfolio).BeginInit();
			((ISupportInitialize)this.fpsPortfolio_Sheet).BeginInit();
			this.gbEditPortfolio.SuspendLayout();
			this.gbSecurites.SuspendLayout();
			((ISupportInitialize)this.fpsSecurity).BeginInit();
			((ISupportInitialize)this.fpsSecurity_Sheet).BeginInit();
			base.SuspendLayout();
			this.gbPortfolio.Controls.Add(this.btnDropPortfolio);
			this.gbPortfolio.Controls.Add(this.btnAddPortfolio);
			this.gbPortfolio.Controls.Add(this.fpsPortfolio);
			this.gbPortfolio.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gbPortfolio.Location = new Point(6, 2);
			this.gbPortfolio.Name = "gbPortfolio";
			this.gbPortfolio.Size = new Size(188, 242);
			this.gbPortfolio.TabIndex = 1;
			this.gbPortfolio.TabStop = false;
			this.gbPortfolio.Text = "Watch Group";
			this.btnDropPortfolio.FlatStyle = FlatStyle.Flat;
			this.btnDropPortfolio.Font = new Font("Verdana", 8.25f);
			this.btnDropPortfolio.Location = new Point(119, 210);
			this.btnDropPortfolio.Name = "btnDropPortfolio";
			this.btnDropPortfolio.Size = new Size(59, 23);
			this.btnDropPortfolio.TabIndex = 70;
			this.btnDropPortfolio.Text = "&Drop";
			this.btnDropPortfolio.UseVisualStyleBackColor = true;
			this.btnDropPortfolio.Click += new EventHandler(this.btnDropPortfolio_Click);
			this.btnAddPortfolio.FlatStyle = FlatStyle.Flat;
			this.btnAddPortfolio.Font = new Font("Verdana", 8.25f);
			this.btnAddPortfolio.Location = new Point(54, 210);
			this.btnAddPortfolio.Name = "btnAddPortfolio";
			this.btnAddPortfolio.Size = new Size(59, 23);
			this.btnAddPortfolio.TabIndex = 69;
			this.btnAddPortfolio.Text = "&Add";
			this.btnAddPortfolio.UseVisualStyleBackColor = true;
			this.btnAddPortfolio.Click += new EventHandler(this.btnAddPortfolio_Click);

			this.fpsPortfolio.AccessibleDescription = "fpsPortfolio, Sheet1, Row 0, Column 0, ";
			this.fpsPortfolio.BackColor = SystemColors.Control;
			this.fpsPortfolio.BorderStyle = BorderStyle.FixedSingle;
			this.fpsPortfolio.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.fpsPortfolio.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsPortfolio.Location = new Point(10, 20);
			this.fpsPortfolio.Name = "fpsPortfolio";
			this.fpsPortfolio.RightToLeft = RightToLeft.No;
			this.fpsPortfolio.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]
			{
				this.fpsPortfolio_Sheet
			});
			this.fpsPortfolio.Size = new Size(168, 184);
			this.fpsPortfolio.TabIndex = 72;
			this.fpsPortfolio.TabStrip.ActiveSheetTab.BackColor = Color.FromArgb(76, 138, 196);
			this.fpsPortfolio.TabStrip.ActiveSheetTab.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.fpsPortfolio.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Always;
			this.fpsPortfolio.TabStrip.DefaultSheetTab.Font = new Font("Verdana", 8.25f);
			this.fpsPortfolio.TabStripInsertTab = false;
			this.fpsPortfolio.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
			this.fpsPortfolio.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsPortfolio.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpsPortfolio_SelectionChanged);

			this.fpsPortfolio_Sheet.Reset();
			this.fpsPortfolio_Sheet.SheetName = "Sheet1";
			this.fpsPortfolio_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsPortfolio_Sheet.ColumnCount = 1;
			this.fpsPortfolio_Sheet.RowCount = 9;
			this.fpsPortfolio_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Work Group ID";
			this.fpsPortfolio_Sheet.Columns.Get(0).Label = "Work Group ID";
			this.fpsPortfolio_Sheet.Columns.Get(0).Resizable = false;
			this.fpsPortfolio_Sheet.Columns.Get(0).Width = 166f;
			this.fpsPortfolio_Sheet.RowHeader.Columns.Default.Resizable = false;
			this.fpsPortfolio_Sheet.RowHeader.Columns.Get(0).Width = 0f;
			this.fpsPortfolio_Sheet.Rows.Default.Height = 18f;
			this.fpsPortfolio_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.gbEditPortfolio.Controls.Add(this.btnBack);
			this.gbEditPortfolio.Controls.Add(this.btnAddSecurity);
			this.gbEditPortfolio.Controls.Add(this.txtExpiryDt);
			this.gbEditPortfolio.Controls.Add(this.txtStrikePrice);
			this.gbEditPortfolio.Controls.Add(this.cboExchange);
			this.gbEditPortfolio.Controls.Add(this.cboPortfolio);
			this.gbEditPortfolio.Controls.Add(this.cboOptionType);
			this.gbEditPortfolio.Controls.Add(this.txtSymbol);
			this.gbEditPortfolio.Controls.Add(this.cboInstrument);
			this.gbEditPortfolio.Controls.Add(this.lblStrikePrice);
			this.gbEditPortfolio.Controls.Add(this.lblExchange);
			this.gbEditPortfolio.Controls.Add(this.lblInstrument);
			this.gbEditPortfolio.Controls.Add(this.lblOptionType);
			this.gbEditPortfolio.Controls.Add(this.lblPortfolio);
			this.gbEditPortfolio.Controls.Add(this.lblExpiryDt);
			this.gbEditPortfolio.Controls.Add(this.lblSymbol);
			this.gbEditPortfolio.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gbEditPortfolio.Location = new Point(6, 2);
			this.gbEditPortfolio.Name = "gbEditPortfolio";
			this.gbEditPortfolio.Size = new Size(188, 242);
			this.gbEditPortfolio.TabIndex = 23;
			this.gbEditPortfolio.TabStop = false;
			this.gbEditPortfolio.Text = "Watch Group";
			this.btnBack.DialogResult = DialogResult.Cancel;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Font = new Font("Verdana", 8.25f);
			this.btnBack.Location = new Point(119, 210);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(59, 23);
			this.btnBack.TabIndex = 69;
			this.btnBack.Text = "&Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnAddSecurity.FlatStyle = FlatStyle.Flat;
			this.btnAddSecurity.Font = new Font("Verdana", 8.25f);
			this.btnAddSecurity.Location = new Point(54, 210);
			this.btnAddSecurity.Name = "btnAddSecurity";
			this.btnAddSecurity.Size = new Size(59, 23);
			this.btnAddSecurity.TabIndex = 68;
			this.btnAddSecurity.Text = "&Add";
			this.btnAddSecurity.UseVisualStyleBackColor = true;
			this.btnAddSecurity.Click += new EventHandler(this.btnAddSecurity_Click);
			this.txtExpiryDt.Font = new Font("Verdana", 8.25f);
			this.txtExpiryDt.Location = new Point(88, 129);
			this.txtExpiryDt.Name = "txtExpiryDt";
			this.txtExpiryDt.Size = new Size(92, 21);
			this.txtExpiryDt.TabIndex = 64;
			this.txtStrikePrice.Font = new Font("Verdana", 8.25f);
			this.txtStrikePrice.Location = new Point(88, 156);
			this.txtStrikePrice.MaxLength = 10;
			this.txtStrikePrice.Name = "txtStrikePrice";
			this.txtStrikePrice.Size = new Size(92, 21);
			this.txtStrikePrice.TabIndex = 57;
			this.cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboExchange.FlatStyle = FlatStyle.System;
			this.cboExchange.Font = new Font("Verdana", 8.25f);
			this.cboExchange.FormattingEnabled = true;
			this.cboExchange.Location = new Point(88, 48);
			this.cboExchange.Name = "cboExchange";
			this.cboExchange.Size = new Size(92, 21);
			this.cboExchange.TabIndex = 59;
			this.cboExchange.SelectedIndexChanged += new EventHandler(this.cboExchange_SelectedIndexChanged);
			this.cboPortfolio.FlatStyle = FlatStyle.System;
			this.cboPortfolio.Font = new Font("Verdana", 8.25f);
			this.cboPortfolio.FormattingEnabled = true;
			this.cboPortfolio.Location = new Point(88, 21);
			this.cboPortfolio.MaxLength = 30;
			this.cboPortfolio.Name = "cboPortfolio";
			this.cboPortfolio.Size = new Size(92, 21);
			this.cboPortfolio.TabIndex = 51;
			this.cboPortfolio.SelectedIndexChanged += new EventHandler(this.cboPortfolio_SelectedIndexChanged);
			this.cboPortfolio.TextChanged += new EventHandler(this.cboPortfolio_TextChanged);
			this.cboOptionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboOptionType.FlatStyle = FlatStyle.System;
			this.cboOptionType.Font = new Font("Verdana", 8.25f);
			this.cboOptionType.FormattingEnabled = true;
			this.cboOptionType.Location = new Point(88, 183);
			this.cboOptionType.Name = "cboOptionType";
			this.cboOptionType.Size = new Size(92, 21);
			this.cboOptionType.TabIndex = 63;
			this.txtSymbol.CharacterCasing = CharacterCasing.Upper;
			this.txtSymbol.Font = new Font("Verdana", 8.25f);
			this.txtSymbol.Location = new Point(88, 102);
			this.txtSymbol.MaxLength = 10;
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new Size(92, 21);
			this.txtSymbol.TabIndex = 53;
			this.txtSymbol.DoubleClick += new EventHandler(this.txtSymbol_DoubleClick);
			this.txtSymbol.KeyDown += new KeyEventHandler(this.txtSymbol_KeyDown);
			this.cboInstrument.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboInstrument.FlatStyle = FlatStyle.System;
			this.cboInstrument.Font = new Font("Verdana", 8.25f);
			this.cboInstrument.FormattingEnabled = true;
			this.cboInstrument.Location = new Point(88, 75);
			this.cboInstrument.Name = "cboInstrument";
			this.cboInstrument.Size = new Size(92, 21);
			this.cboInstrument.TabIndex = 61;
			this.cboInstrument.SelectedIndexChanged += new EventHandler(this.cboInstrument_SelectedIndexChanged);
			this.lblStrikePrice.AutoSize = true;
			this.lblStrikePrice.Font = new Font("Verdana", 8.25f);
			this.lblStrikePrice.ImeMode = ImeMode.NoControl;
			this.lblStrikePrice.Location = new Point(6, 159);
			this.lblStrikePrice.Name = "lblStrikePrice";
			this.lblStrikePrice.Size = new Size(73, 13);
			this.lblStrikePrice.TabIndex = 56;
			this.lblStrikePrice.Text = "Strike Price";
			this.lblExchange.AutoSize = true;
			this.lblExchange.Font = new Font("Verdana", 8.25f);
			this.lblExchange.ImeMode = ImeMode.NoControl;
			this.lblExchange.Location = new Point(6, 51);
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new Size(62, 13);
			this.lblExchange.TabIndex = 58;
			this.lblExchange.Text = "Exchange";
			this.lblInstrument.AutoSize = true;
			this.lblInstrument.Font = new Font("Verdana", 8.25f);
			this.lblInstrument.ImeMode = ImeMode.NoControl;
			this.lblInstrument.Location = new Point(6, 78);
			this.lblInstrument.Name = "lblInstrument";
			this.lblInstrument.Size = new Size(70, 13);
			this.lblInstrument.TabIndex = 60;
			this.lblInstrument.Text = "Instrument";
			this.lblOptionType.AutoSize = true;
			this.lblOptionType.Enabled = false;
			this.lblOptionType.Font = new Font("Verdana", 8.25f);
			this.lblOptionType.ImeMode = ImeMode.NoControl;
			this.lblOptionType.Location = new Point(6, 186);
			this.lblOptionType.Name = "lblOptionType";
			this.lblOptionType.Size = new Size(76, 13);
			this.lblOptionType.TabIndex = 62;
			this.lblOptionType.Text = "Option Type";
			this.lblPortfolio.AutoSize = true;
			this.lblPortfolio.Font = new Font("Verdana", 8.25f);
			this.lblPortfolio.ImeMode = ImeMode.NoControl;
			this.lblPortfolio.Location = new Point(6, 24);
			this.lblPortfolio.Name = "lblPortfolio";
			this.lblPortfolio.Size = new Size(81, 13);
			this.lblPortfolio.TabIndex = 50;
			this.lblPortfolio.Text = "Watch Group";
			this.lblExpiryDt.AutoSize = true;
			this.lblExpiryDt.Font = new Font("Verdana", 8.25f);
			this.lblExpiryDt.ImeMode = ImeMode.NoControl;
			this.lblExpiryDt.Location = new Point(6, 132);
			this.lblExpiryDt.Name = "lblExpiryDt";
			this.lblExpiryDt.Size = new Size(63, 13);
			this.lblExpiryDt.TabIndex = 54;
			this.lblExpiryDt.Text = "Exp. Date";
			this.lblSymbol.AutoSize = true;
			this.lblSymbol.Font = new Font("Verdana", 8.25f);
			this.lblSymbol.ImeMode = ImeMode.NoControl;
			this.lblSymbol.Location = new Point(6, 105);
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = new Size(50, 13);
			this.lblSymbol.TabIndex = 52;
			this.lblSymbol.Text = "Symbol";
			this.btnAddToMktWatch.FlatStyle = FlatStyle.Flat;
			this.btnAddToMktWatch.Font = new Font("Verdana", 8.25f);
			this.btnAddToMktWatch.Location = new Point(517, 247);
			this.btnAddToMktWatch.Name = "btnAddToMktWatch";
			this.btnAddToMktWatch.Size = new Size(107, 23);
			this.btnAddToMktWatch.TabIndex = 19;
			this.btnAddToMktWatch.Text = "&Market Watch";
			this.btnAddToMktWatch.UseVisualStyleBackColor = true;
			this.btnAddToMktWatch.Click += new EventHandler(this.btnAddToMktWatch_Click);
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.FlatStyle = FlatStyle.Flat;
			this.btnExit.Font = new Font("Verdana", 8.25f);
			this.btnExit.Location = new Point(630, 247);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(59, 23);
			this.btnExit.TabIndex = 20;
			this.btnExit.Text = "E&xit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.gbSecurites.Controls.Add(this.fpsSecurity);
			this.gbSecurites.Controls.Add(this.btnDropSecurity);
			this.gbSecurites.Controls.Add(this.btnSave);
			this.gbSecurites.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gbSecurites.Location = new Point(199, 2);
			this.gbSecurites.Name = "gbSecurites";
			this.gbSecurites.Size = new Size(490, 242);
			this.gbSecurites.TabIndex = 22;
			this.gbSecurites.TabStop = false;
			this.gbSecurites.Text = "Securities in Watch Group";
			this.fpsSecurity.AccessibleDescription = "fpsSecurity, Sheet1, Row 0, Column 0, ";
			this.fpsSecurity.BackColor = SystemColors.Control;
			this.fpsSecurity.BorderStyle = BorderStyle.FixedSingle;
			this.fpsSecurity.Font = new Font("Verdana", 8.25f);
			this.fpsSecurity.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsSecurity.Location = new Point(7, 20);
			this.fpsSecurity.Name = "fpsSecurity";
			this.fpsSecurity.RightToLeft = RightToLeft.No;
			this.fpsSecurity.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]
			{
				this.fpsSecurity_Sheet
			});
			this.fpsSecurity.Size = new Size(474, 184);
			this.fpsSecurity.TabIndex = 22;
			this.fpsSecurity.TabStrip.ActiveSheetTab.BackColor = Color.FromArgb(76, 138, 196);
			this.fpsSecurity.TabStrip.ActiveSheetTab.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.fpsSecurity.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Always;
			this.fpsSecurity.TabStrip.DefaultSheetTab.Font = new Font("Verdana", 8.25f);
			this.fpsSecurity.TabStripInsertTab = false;
			this.fpsSecurity.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
			this.fpsSecurity.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsSecurity_Sheet.Reset();
			this.fpsSecurity_Sheet.SheetName = "Sheet1";
			this.fpsSecurity_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsSecurity_Sheet.ColumnCount = 8;
			this.fpsSecurity_Sheet.RowCount = 9;
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Exch.";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Security";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Instrument";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Symbol";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "Exp Date";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "Str Price";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "Opt Type";
			this.fpsSecurity_Sheet.ColumnHeader.Cells.Get(0, 7).Value = "DrvFlag";
			this.fpsSecurity_Sheet.Columns.Get(0).Label = "Exch.";
			this.fpsSecurity_Sheet.Columns.Get(0).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(1).Label = "Security";
			this.fpsSecurity_Sheet.Columns.Get(1).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(1).Width = 91f;
			this.fpsSecurity_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpsSecurity_Sheet.Columns.Get(2).Label = "Instrument";
			this.fpsSecurity_Sheet.Columns.Get(2).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(2).Width = 81f;
			this.fpsSecurity_Sheet.Columns.Get(3).Label = "Symbol";
			this.fpsSecurity_Sheet.Columns.Get(3).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(4).Label = "Exp Date";
			this.fpsSecurity_Sheet.Columns.Get(4).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(5).Label = "Str Price";
			this.fpsSecurity_Sheet.Columns.Get(5).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(6).Label = "Opt Type";
			this.fpsSecurity_Sheet.Columns.Get(6).Resizable = false;
			this.fpsSecurity_Sheet.Columns.Get(7).Label = "DrvFlag";
			this.fpsSecurity_Sheet.Columns.Get(7).Width = 0f;
			this.fpsSecurity_Sheet.RowHeader.Columns.Default.Resizable = false;
			this.fpsSecurity_Sheet.RowHeader.Columns.Get(0).Width = 0f;
			this.fpsSecurity_Sheet.Rows.Default.Height = 18f;
			this.fpsSecurity_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.btnDropSecurity.DialogResult = DialogResult.Cancel;
			this.btnDropSecurity.FlatStyle = FlatStyle.Flat;
			this.btnDropSecurity.Font = new Font("Verdana", 8.25f);
			this.btnDropSecurity.Location = new Point(422, 210);
			this.btnDropSecurity.Name = "btnDropSecurity";
			this.btnDropSecurity.Size = new Size(59, 23);
			this.btnDropSecurity.TabIndex = 25;
			this.btnDropSecurity.Text = "&Drop";
			this.btnDropSecurity.UseVisualStyleBackColor = true;
			this.btnDropSecurity.Click += new EventHandler(this.btnDropSecurity_Click);
			this.btnSave.DialogResult = DialogResult.Cancel;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.Font = new Font("Verdana", 8.25f);
			this.btnSave.Location = new Point(422, 210);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(59, 23);
			this.btnSave.TabIndex = 24;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.lblErrorMsg.Font = new Font("Verdana", 8.25f);
			this.lblErrorMsg.ForeColor = Color.Red;
			this.lblErrorMsg.Location = new Point(3, 251);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new Size(499, 19);
			this.lblErrorMsg.TabIndex = 24;
			this.lblErrorMsg.Text = "                                                    ";
			base.AcceptButton = this.btnAddToMktWatch;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.AliceBlue;
			base.CancelButton = this.btnExit;
			base.ClientSize = new Size(694, 275);
			base.Controls.Add(this.lblErrorMsg);
			base.Controls.Add(this.btnAddToMktWatch);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.gbSecurites);
			base.Controls.Add(this.gbEditPortfolio);
			base.Controls.Add(this.gbPortfolio);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmPortfolioMaster";
			base.ShowIcon = false;
			this.Text = "Portfolio Master";
			base.Load += new EventHandler(this.frmPortfolioMaster_Load);
			base.Activated += new EventHandler(this.frmPortfolioMaster_Activated);
			base.FormClosed += new FormClosedEventHandler(this.frmPortfolioMaster_FormClosed);
			base.FormClosing += new FormClosingEventHandler(this.frmPortfolioMaster_FormClosing);
			base.MouseMove += new MouseEventHandler(this.frmPortfolioMaster_MouseMove);
			this.gbPortfolio.ResumeLayout(false);
			((ISupportInitialize)this.fpsPortfolio).EndInit();
			((ISupportInitialize)this.fpsPortfolio_Sheet).EndInit();
			this.gbEditPortfolio.ResumeLayout(false);
			this.gbEditPortfolio.PerformLayout();
			this.gbSecurites.ResumeLayout(false);
			((ISupportInitialize)this.fpsSecurity).EndInit();
			((ISupportInitialize)this.fpsSecurity_Sheet).EndInit();
			base.ResumeLayout(false);
		}
	}
}
