/*
 * Shows a grid of mutual fund schemes, one per row, with NAV, purchase and redemption limits,
 * cut-offs and permission flags from the scheme master. The user can save that list, reload it,
 * and open order, scheme-detail, holdings and pending-order windows from it. The constructor loads
 * the watch colours from the settings XML and styles the grid, and Load then sizes and places the
 * form, shapes the sheet and reads the header labels from a settings file. Rows are added only by
 * the Populate methods, which write into the sheet's trailing blank row and then grow the sheet by
 * one, keeping a blank row at the end for the next append. Handlers find a scheme's data by fixed
 * column index: the scheme id in column 33, the exchange in column 1 and the source in column 0.
 * Colours and flags live in clsVariables, and open child windows are fields of the MDI parent
 * reached through clsMain.gobjFrmMdi, so this form shares that state with the rest of the program.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Drawing;
using System.Data;
using System.Xml;
using System.IO;
using System.Security.Permissions;
using FarPoint.Win;
using CellType = FarPoint.Win.Spread.CellType;
namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// The form owns one Spread control with a single sheet and a five-item context menu. Its
	/// public grid and sheet fields are read both directly and, in the F1 and details handlers,
	/// through the MDI parent's gobjfrmMKTWatch reference.
	/// </summary>
	public class frmMKTWatch : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts false, so Dispose runs normally until one of the three save prompts is answered
		/// with Cancel.
		/// </summary>
		bool cancelFormClose;
		/// <summary>
		/// Stored from the constructor argument and handed unchanged to each order-entry window
		/// that the F1 key builds. Nothing else in this form reads it.
		/// </summary>
		clsSocketLayer mobjMatrixSock;		
		/// <summary>
		/// Backing field for mblToBeSaved. Its false initializer is overwritten, because the
		/// constructor sets it to true before any other member runs.
		/// </summary>
		bool toBeSaved = false;
		/// <summary>
		/// Container created by InitializeComponent. The context menu is constructed with it, so
		/// Dispose releases the menu through it when disposing.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public so that code holding the MDI parent's reference to this form can read cells and
		/// the active row, as the F1 and scheme-detail handlers here do.
		/// </summary>
		public FarPoint.Win.Spread.FpSpread fpsMktWatch;
		/// <summary>
		/// The grid's first sheet. Cell reads go through this field or through
		/// fpsMktWatch.ActiveSheet, which is the first sheet the designer adds.
		/// </summary>
		public FarPoint.Win.Spread.SheetView fpsMktWatchSheet;
		/// <summary>
		/// Context menu that the designer attaches to the grid. The Opening handler enables or
		/// hides its items, and the first right click restyles them.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip cmsNAV;
		private System.Windows.Forms.ToolStripMenuItem mnuAddSceheme;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteScheme;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSchemeDtls;
		private System.Windows.Forms.ToolStripMenuItem mnuAddMultipleSchemes;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveNAVWatch;
		/// <summary>
		/// FormClosed reads this to choose between asking before saving and saving without a
		/// prompt. Both paths set it back to true afterwards.
		/// </summary>
		public bool mblToBeSaved
		{
			get
			{
				return toBeSaved;
			}
			set
			{
				toBeSaved = value;
			}
		}
		#region to avoid form flickering
        /// <summary>
        /// Windows reads these parameters when it creates the form's handle, so the composited
        /// style is in place from the first paint and stays for the life of the window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The demand for unmanaged-code permission is evaluated each time the window
                // parameters are read. Under a partial-trust policy it throws before the style is
                // changed.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED (0x02000000) makes Windows paint the form and all its children
                // bottom-to-top in one double-buffered pass. This keeps the grid from flickering
                // during the frequent row and colour updates.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
		#endregion
		#region constructor
		/// <summary>
		/// Construction order matters: each step uses what the one before it set up, and the socket
		/// is only stored for later order windows.
		/// </summary>
		public frmMKTWatch(clsSocketLayer socket)
		{
            // Closing prompts to save by default. A caller can set mblToBeSaved to false to save
            // without asking.
            toBeSaved = true;
            mobjMatrixSock = socket;
			// Creates the grid, the sheet and the menu items. The window settings, colour loading,
			// grid styling and menu images below all touch those controls, so this call must come
			// first.
			InitializeComponent();
            // GetFormSettings takes its Form argument by ref. Since this cannot be passed by ref,
            // a local copy of the reference is used instead.
            Form frm = this;
            TopMost = false;            
            // Window settings are applied before the style overrides below, so the maximize box,
            // border and taskbar settings always win.
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.MDIChildren);			
            MaximizeBox = false;
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			this.AutoScaleMode = AutoScaleMode.Font;
            // Colours must be loaded before InitializeSpread, which applies them to the grid and
            // its default style.
            GetNAVWatchSettings();
            InitializeSpread();
            // Menu icons come from the shared resource manager in the current culture. A missing
            // key yields null, and the item then shows no image.
            mnuAddMultipleSchemes.Image  = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            mnuAddSceheme.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddModifySecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            mnuDeleteScheme.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Delete", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            mnuSaveNAVWatch.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SaveMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            mnuViewSchemeDtls.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("RenameMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
		}
		#endregion
        #region GetSettings
        /// <summary>
        /// Reads the two watch colours from the market-watch settings file into the shared
        /// clsVariables fields. There is no handler here, so a missing or malformed file, or a
        /// colour string the converter does not recognise, throws out to the constructor.
        /// </summary>
        private void GetNAVWatchSettings()
        {
            // The document is loaded only so that XPath lookups can run on it. The file path comes
            // from the shared variable object.
            XmlDataDocument XmlDoc = new XmlDataDocument();
            XmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
            // One converter turns both attribute strings into Color values. For example, the text
            // Black becomes Color.Black.
            System.Drawing.ColorConverter myColorConverter = new System.Drawing.ColorConverter();
          
            // The leading // lets the path match at any depth in the document. If the node exists
            // but lacks the MarketWatchBackGround attribute, the indexer yields null and reading
            // Value throws.
            XmlNode xNode = XmlDoc.SelectSingleNode("//AppSettings/Market_Watch/Font");
            
            if (xNode != null)
            {
                // The colour for the Font node is read from its MarketWatchBackGround attribute
                // and stored as the foreground. The UserDefinedGridFont node below supplies the
                // background from an attribute with the same name.
                clsVariables.colorMFMktWatchForeColor = (System.Drawing.Color)myColorConverter.ConvertFromString(xNode.Attributes["MarketWatchBackGround"].Value);
            }
            xNode = null;
            // This is the same lookup for the grid font node. When the node is missing, the back
            // colour already held in clsVariables is left untouched.
            xNode = XmlDoc.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedGridFont");
           
            if (xNode != null)
            {
                clsVariables.colorMFMktWatchBackColor = (System.Drawing.Color)myColorConverter.ConvertFromString(xNode.Attributes["MarketWatchBackGround"].Value);
            }
            // If both colours are equal, text would be invisible, so both fall back to white on
            // black. This also covers the case where neither node exists and both remain
            // Color.Empty.
            if(clsVariables.colorMFMktWatchForeColor == clsVariables.colorMFMktWatchBackColor)
            {
                clsVariables.colorMFMktWatchForeColor = defaultForeColor;
                clsVariables.colorMFMktWatchBackColor = defaultBackColor;
            }
        }
        #endregion

		#region InitializeSpreadSheet
        /// <summary>
        /// Field initializers run before the constructor body, so these two defaults are already
        /// set when GetNAVWatchSettings falls back to them.
        /// </summary>
        Color defaultBackColor = System.Drawing.Color.Black;
        Color defaultForeColor = System.Drawing.Color.White;
		/// <summary>
		/// Styles the header, scroll bars, skin and first row using the colours that
		/// GetNAVWatchSettings left in clsVariables. Any exception is logged, and every styling
		/// step after the failing one is skipped, so the designer's settings remain for those.
		/// </summary>
		private void InitializeSpread()
		{
			try
			{
				// One light grey is passed for all six colour arguments of the header renderer
				// built below.
				Color sColor = System.Drawing.Color.LightGray;
                // ToArgb() == 0 means fully transparent black, which is what Color.Empty yields.
                // Any such colour is treated as unset and replaced with the default. The same test
                // is used at every place a watch colour is applied.
                fpsMktWatch.BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                // The focus renderer paints nothing, so no focus rectangle is drawn around the
                // active cell. Combined with the zero-opacity selection renderer below, the active
                // row keeps the watch colours.
                fpsMktWatch.FocusRenderer = new MyFocusIndicator();
                CellType.EnhancedColumnHeaderRenderer cellTypeEc = new CellType.EnhancedColumnHeaderRenderer(sColor, sColor, sColor,
                sColor, sColor, sColor);
                // Header text stays on one line. A label wider than its column is cut off rather
                // than wrapped onto a second line.
                cellTypeEc.WordWrap = false;
                // The column header has a single row, index 0. The renderer, alignment, font and
                // text colour are set on that row, so every column label shares them.
                fpsMktWatchSheet.ColumnHeader.Rows[0].Renderer = cellTypeEc;
                this.fpsMktWatch.ActiveSheet.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                this.fpsMktWatch.ActiveSheet.ColumnHeader.Rows[0].VerticalAlignment = CellVerticalAlignment.Center;
                this.fpsMktWatch.ActiveSheet.ColumnHeader.Rows[0].Font = new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Bold);
                // The header text uses the default back colour, which is black, on the light grey
                // header renderer.
                this.fpsMktWatch.ActiveSheet.ColumnHeader.Rows[0].ForeColor = defaultBackColor;
				// This skin serves only to hold one scroll bar renderer, which the horizontal and
				// vertical bars then share.
				SpreadSkin mySkin = new SpreadSkin();
				mySkin.ScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
				this.fpsMktWatch.HorizontalScrollBar.Renderer = mySkin.ScrollBarRenderer;
				this.fpsMktWatch.VerticalScrollBar.Renderer = mySkin.ScrollBarRenderer;
				// Split boxes are turned off in both directions, so the user cannot split the grid
				// into separate panes.
				fpsMktWatch.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
				fpsMktWatch.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
				#region SPREAD DESKIN DECLARATION


				// The objects below build a second skin, whose default styles take the place of
				// the designer's. The header, row-header and corner styles use system control
				// colours.
				CellType.ColumnHeaderRenderer style1 = new CellType.ColumnHeaderRenderer();
				CellType.RowHeaderRenderer renderer2 = new CellType.RowHeaderRenderer();					
				DefaultFocusIndicatorRenderer rendererFocus = new DefaultFocusIndicatorRenderer();
				GradientSelectionRenderer rendererSelection = new GradientSelectionRenderer();
				
				// HeaderDefault and DataAreaDefault match the Parent names that the designer gives
				// to the sheet's header, corner and default styles.
				FarPoint.Win.Spread.NamedStyle style17 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
				FarPoint.Win.Spread.NamedStyle style18 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
				FarPoint.Win.Spread.NamedStyle style19 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
				CellType.CornerRenderer renderer11 = new CellType.CornerRenderer();
				FarPoint.Win.Spread.NamedStyle style20 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
				CellType.GeneralCellType cellType2 = new CellType.GeneralCellType();
				FarPoint.Win.Spread.SpreadSkin mySkin2 = new FarPoint.Win.Spread.SpreadSkin();
				FarPoint.Win.Spread.DefaultScrollBarRenderer renderer16 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
				FarPoint.Win.Spread.DefaultScrollBarRenderer verticalScrollRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
				// Header style with system control colours, centred both ways and drawn by a plain
				// column header renderer.
				style17.BackColor = System.Drawing.SystemColors.Control;
				style17.ForeColor = System.Drawing.SystemColors.ControlText;
				style17.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				style17.Renderer = style1;
				style17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
				// Row-header style. The row header is hidden both by the designer and by
				// InitializeMWSettings, so this style shows only if that setting changes.
				style18.BackColor = System.Drawing.SystemColors.Control;
				style18.ForeColor = System.Drawing.SystemColors.ControlText;
				style18.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				style18.Renderer = renderer2;
				style18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
				// Corner style, used for the cell where the row and column headers meet.
				style19.BackColor = System.Drawing.SystemColors.Control;
				style19.ForeColor = System.Drawing.SystemColors.ControlText;
				style19.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				style19.Renderer = renderer11;
				style19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                // The data-area style takes the configured colours, or the black/white defaults
                // when a configured colour is transparent black.
                style20.BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                style20.ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
				// A general cell type serves as both the cell type and the renderer of the data
				// area.
				style20.CellType = cellType2;
				style20.Renderer = cellType2;
				// The four styles are added to the sheet's named styles, so they can be looked up
				// by the names given above.
				this.fpsMktWatchSheet.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[]{style17, style18, style19, style20});
				// Left-to-right layout keeps column 0 at the left edge and the column indices in
				// reading order.
				this.fpsMktWatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fpsMktWatch.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
				this.fpsMktWatch.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]{this.fpsMktWatchSheet});
				// The skin ties the styles together: the column header, corner, data area and row
				// header each take their default style from it.
				mySkin2.ColumnHeaderDefaultStyle = style17;
				mySkin2.CornerDefaultStyle = style19;
				mySkin2.DefaultStyle = style20;
				mySkin2.FocusRenderer = rendererFocus;
				mySkin2.Name = "CustomSkin2";
				mySkin2.RowHeaderDefaultStyle = style18;
				mySkin2.ScrollBarRenderer = renderer16;
				// An opacity of 0 makes the selection gradient fully transparent, so selected rows
				// are not highlighted.
				rendererSelection.Opacity = 0;
				mySkin2.SelectionRenderer = rendererSelection;
				// Assigning this skin to the control replaces the designer's CustomSkin1.
				this.fpsMktWatch.Skin = mySkin2;
				// The vertical bar shows only the line-up button, the thumb and the line-down
				// button.
				this.fpsMktWatch.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
				this.fpsMktWatch.VerticalScrollBar.Name = "";
				this.fpsMktWatch.VerticalScrollBar.Renderer = verticalScrollRenderer;
				// The vertical scroll bar appears only when the rows do not fit the visible
				// height.
				this.fpsMktWatch.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
				// Operating-system visual styles are off, so the grid paints with the colours and
				// renderers set here instead of the system theme.
				this.fpsMktWatch.VisualStyles = FarPoint.Win.VisualStyles.Off;				
                // Only row 0 exists at this point after InitializeMWSettings. Later rows get their
                // colours as they are appended.
                this.fpsMktWatchSheet.Rows[0].BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                this.fpsMktWatchSheet.Rows[0].ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
				#endregion
			}
			catch (Exception ex)
			{
				// Failures are logged under the Security category together with the form and
				// method names. Nothing is shown to the user.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "InitializeSpread", ex);
			}
        }
		#endregion
		#region Event Handlers

		/// <summary>
		/// Runs once, when the form is first shown after construction. The steps run in this order:
		/// registration, size, position, column setup, and then header labels, which need the
		/// columns to exist.
		/// </summary>
		private void frmMKTWatch_Load(object sender, System.EventArgs e)
		{

            // The form is registered once under its Name. If a form with the same Name is already
            // in the dictionary, this instance is neither added nor pushed onto the MF form stack.
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                clsVariables.dictMFForms.Add(this.Name, this);
                clsVariables.mfFormStack.Push(this);
            }
			// The height is fixed at 300 pixels, whatever the saved window settings applied in the
			// constructor gave.
			this.Height= 300;
            // The width follows the MDI parent at load time, 200 pixels narrower. It is not
            // updated when the parent is resized later.
            this.Width = clsMain.gobjFrmMdi.Width - 200;
            // For example, with an MDI parent 1280 pixels wide, the form becomes 1080 wide and 300
            // high before SetFormPosition places it.
            int intTop, intLeft;
            // SetFormPosition takes the form size and the MDI parent size and returns, through out
            // parameters, the top and left for a bottom-left placement.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, 
                clsConstantsEnums.EnumFormPosition.BOTTOMLEFT, out intTop, out intLeft);
            // The computed bottom-left position is shifted up by 70 pixels from what
            // SetFormPosition returns.
            this.Top = intTop-70;
            // Left is used as returned. For a top of 500 from SetFormPosition, the form's top edge
            // ends up at 430.
            this.Left = intLeft;
            // This must run before the header is read from XML. It sets ColumnCount to 38, and
            // SetColumnLabel writes into those columns.
            InitializeMWSettings();
			//create MktSettings .xml on distribution
            string strMktSettingFile = clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\MFMKTSettings.XML";
			// The settings file is created on first run and read right after. Labels always come
			// from this file, so a file that already exists is never regenerated.
			if (!File.Exists(strMktSettingFile)) 
			{
				// The shared function object writes the distribution settings file, and the file
				// is read right after.
				clsBALCommon.gobjclsFunction.CreateMktWatchDistXML(strMktSettingFile);
			}
            // This path is built the same way as strMktSettingFile, so it names the file that was
            // just checked or created.
            SetMWHeaderFromXML(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\MFMKTSettings.XML");
		}

		/// <summary>
		/// Runs on every size change of the form, and recomputes the grid's size from the form's
		/// outer size each time.
		/// </summary>
		private void frmMKTWatch_Resize(object sender, System.EventArgs e)
		{
			// The grid is kept 30 pixels shorter and 10 pixels narrower than the form, which
			// accounts for the tool-window frame.
			fpsMktWatch.Height = this.Height - 30;
			// For example, a form 900 by 300 pixels gets a grid 890 by 270.
			fpsMktWatch.Width = this.Width - 10;
		}

		#endregion

		#region FUNCTIONS
		//this function is read only caption from xml and then display to header.
		public void SetMWHeaderFromXML(string filename)
		{
			// Every text node in the document becomes the next column label, in document order,
			// starting at column 0. With 38 columns, text nodes beyond the 38th would address
			// columns that do not exist. Element names and attributes are ignored.
			XmlTextReader r = new XmlTextReader(filename);
			// With no resolver set, external DTDs and entities referenced by the file are not
			// fetched.
			r.XmlResolver = null;
			// i is the next column to label. It advances only on text nodes.
			int i = 0;
			// When the file does not exist, no label is set. The headers then stay blank, because
			// the designer sets the column header's AutoText to Blank.
			if (File.Exists(filename))
			{
				while (r.Read())
				{
					// Indentation between elements is reported as Whitespace, not Text, so
					// formatting in the file does not shift the column numbers. For example, three
					// elements with the texts A, B and C label columns 0, 1 and 2.
					if (r.NodeType == XmlNodeType.Text)
					{	
						// Header row 0 of column i gets the node's text as its label.
						this.fpsMktWatchSheet.SetColumnLabel(0, i, r.Value.ToString());
		
						// For example, the eleventh text node in the file labels column 10.
						i = i + 1;
					}
				}
				// Closing releases the file once every node has been read.
				r.Close();
			}
		}


		/// <summary>
		/// Sets the sheet's shape, selection rules and column widths. Any call to it drops every
		/// row but one, because it sets RowCount to 1.
		/// </summary>
		public void InitializeMWSettings() 
		{	
			// 38 columns are used, with indices 0 to 37. Column 0 holds the source (for example
			// DISTRIBUTION), 1 the exchange, 33 the scheme id, 36 the AMC id, and 35 the ISIN. Key
			// handlers and SaveWatchList rely on these positions.
			this.fpsMktWatchSheet.ColumnCount = 38;
			// The designer ends by setting A1 style, and this call sets it back to R1C1 at load.
			this.fpsMktWatchSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Extended select, combined with the single-row selection policy below, lets the user
			// select one whole row at a time. ActiveRowIndex therefore names the row that every
			// handler acts on.
			this.fpsMktWatchSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
			// Row-header columns are made resizable, but the row header itself is hidden on the
			// next line.
			this.fpsMktWatchSheet.RowHeader.Columns.Default.Resizable = true;
			this.fpsMktWatchSheet.RowHeader.Visible = false;
			this.fpsMktWatchSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpsMktWatchSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;

			fpsMktWatchSheet.Columns[0].Width = 90;
            // The source column stays hidden but is still read by the F1 and Shift+F8 handlers and
            // saved with each row.
            fpsMktWatchSheet.Columns[0].Visible = false ;

            // Widths are in pixels: 100 for the exchange and the scheme id, 200 for the scheme and
            // AMC names, 120 for the ISIN and 140 for the scheme type.
            fpsMktWatchSheet.Columns[1].Width = 100;
            fpsMktWatchSheet.Columns[33].Width = 100;
            fpsMktWatchSheet.Columns[5].Width = 200;
            // The AMC id column is hidden but still saved.
            fpsMktWatchSheet.Columns[36].Visible = false;
            fpsMktWatchSheet.Columns[2].Width = 200;
            fpsMktWatchSheet.Columns[35].Width = 120;
            fpsMktWatchSheet.Columns[34].Width = 140;

            #region set column width for order window
            // Columns 16 to 27 hold the purchase and redemption limits and the cut-offs that the
            // Populate methods write. Columns 16 to 18 get 140 pixels, and the rest of this block
            // gets 170.
            fpsMktWatchSheet.Columns[16].Width = 140;
            fpsMktWatchSheet.Columns[17].Width = 140;
            fpsMktWatchSheet.Columns[18].Width = 140;
            fpsMktWatchSheet.Columns[19].Width = 170;
            fpsMktWatchSheet.Columns[20].Width = 170;

            fpsMktWatchSheet.Columns[24].Width = 170;
            fpsMktWatchSheet.Columns[25].Width = 170;
            fpsMktWatchSheet.Columns[23].Width = 170;
            fpsMktWatchSheet.Columns[21].Width = 170;
            fpsMktWatchSheet.Columns[22].Width = 170;
            fpsMktWatchSheet.Columns[26].Width = 170;
            fpsMktWatchSheet.Columns[27].Width = 170;

            // The remaining data columns get 170 pixels, except the two category columns 3 and 4,
            // which get 150. These columns are NAV and its date, the permission flags, the SIP,
            // SWP and switch flags, the dividend fields, face value and status.
            fpsMktWatchSheet.Columns[6].Width = 170;
            fpsMktWatchSheet.Columns[7].Width = 170;
            fpsMktWatchSheet.Columns[10].Width = 170;
            fpsMktWatchSheet.Columns[9].Width = 170;
            fpsMktWatchSheet.Columns[8].Width = 170;
            fpsMktWatchSheet.Columns[37].Width = 170;
            fpsMktWatchSheet.Columns[11].Width = 170;
            fpsMktWatchSheet.Columns[12].Width = 170;
            fpsMktWatchSheet.Columns[28].Width = 170;
            fpsMktWatchSheet.Columns[3].Width = 150;
            fpsMktWatchSheet.Columns[4].Width = 150;
            fpsMktWatchSheet.Columns[31].Width = 170;
            fpsMktWatchSheet.Columns[30].Width = 170;
            fpsMktWatchSheet.Columns[29].Width = 170;
            fpsMktWatchSheet.Columns[32].Width = 170;
            fpsMktWatchSheet.Columns[13].Width = 170;
            fpsMktWatchSheet.Columns[14].Width = 170;
            fpsMktWatchSheet.Columns[15].Width = 170;
            #endregion
			
			// The range 0..37 covers all columns, so a click on any header sorts by that column.
			this.fpsMktWatchSheet.Columns[0, 37].AllowAutoSort = true;
			// This replaces the designer's 20 rows with a single blank row. It is the trailing row
			// that the Populate methods fill first.
			this.fpsMktWatchSheet.RowCount = 1;			
			// Column moves are disabled because every handler addresses cells by fixed column
			// index.
			this.fpsMktWatch.AllowColumnMove = false;
		}

        /// <summary>
        /// Wired to the grid's KeyDown event. Each key is tested by its own if, in order. Only
        /// Shift+F8, Ctrl+S and Alt+D check modifiers, so Delete, F1, F3 and F4 also fire with
        /// Shift, Ctrl or Alt held. An early return inside one block skips every test after it.
        /// </summary>
        private void fpSprMktWatch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                //HANDLED THE SHIFT + F8
                if (e.Shift && e.KeyCode == Keys.F8)
                {
                    #region SHIFT F8

                    // These locals start empty or zero because the exchange-row fetch takes them
                    // by ref, which needs definitely assigned variables. The distribution fetch
                    // overwrites them through out.
                    string SchemeId = string.Empty;
                    string Exchange = string.Empty;
                    string strSchempDesc = string.Empty;
                    string strAsset = string.Empty;
                    string strIsin = string.Empty;
                    string strSchCatCode = string.Empty;

                    double dMin_Purchase_Amt = 0;
                    double dPurch_Multiples = 0;
                    double dMin_Add_Purch_Amt = 0;
                    double dMin_Add_Purch_Multiple = 0;
                    double dMin_Redemption_Qty = 0;
                    double dRedemption_Multiple = 0;
                    double dMin_Redem_Amt = 0;
                    string strPurchase_CutOff = string.Empty;
                    string strRedemption_CutOff = string.Empty;
                    double dLast_Avail_Nav = 0;
                    // new DateTime() is DateTime.MinValue, which stays the NAV date if the ref
                    // fetch does not assign it.
                    DateTime dtNavDate = new DateTime();
                    string strNSEAllowed = string.Empty;
                    string strBSEAllowed = string.Empty;
                    string strDirAllowed = string.Empty;
                    string strNRIAllowed = string.Empty;
                    string strPurchaseAllowed = string.Empty;
                    string strRedemAllowed = string.Empty;
                    string strSW_BSE_In = string.Empty;
                    string strSW_BSE_Out = string.Empty;
                    string strSW_NSE = string.Empty;
                    double dExitLoad = 0;

                    // The three maximums are filled only by the exchange-row fetch. On a
                    // distribution row they stay 0 and are not passed to the window.
                    double dMaxPurchAmt = 0;
                    double dMaxRedempQty = 0;
                    double dMaxAddPurAmt = 0;

                    // ELSS flag, filled only by the distribution fetch and passed on only in that
                    // branch.
                    string strSchIsELssKP = string.Empty;

                    // SIP privilege flags, filled only by the exchange-row fetch. strSPriv goes to
                    // the NSE SIP property and strTPriv to the BSE one.
                    string strSPriv = string.Empty;
                    string strTPriv = string.Empty;

                    string strSwitchInPriv = string.Empty;
                    string strSwitchOutPriv = string.Empty;

                    // SWP flags, filled by both fetches but passed to the window only on exchange
                    // rows.
                    string strSDBseSwp = string.Empty;
                    string strSDNseSwp = string.Empty;

                    // Shift+F8 does nothing on a blank row. Otherwise it closes any existing
                    // scheme-details window and opens a new one for the active row.
                    if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpsMktWatch, this.fpsMktWatchSheet.ActiveRowIndex))
                    {
                        // Whether the details window was marked loaded or only still referenced,
                        // it is closed and released. After this block the reference is null and
                        // the flag is false, so the block below always creates a fresh window.
                        if (clsVariables.isSchemeDistLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                            clsVariables.isSchemeDistLoaded = false;
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                        }
                        if (clsVariables.isSchemeDistLoaded == false)
                        {
                            // The MDI parent owns the new window, so the window is kept above the
                            // parent and is closed together with it.
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = new frmSchemeDistributor();
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Owner = clsMain.gobjFrmMdi;
                            // The scheme id comes from column 33 and the exchange from column 1 of
                            // this instance's active row. The exchange is passed to whichever
                            // fetch runs.
                            GetSchId_ExcgIdFromMKTWatch(ref SchemeId, ref Exchange, this.fpsMktWatch,this.fpsMktWatchSheet.ActiveRowIndex);
                            // This check reads the active row through the global MDI reference,
                            // not through this instance. The two agree only while this form is the
                            // registered market watch.
                            if (clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch.ActiveSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 0].Text.Trim() == "DISTRIBUTION")
                            {
                                // Distribution rows are filled from the MF fetch. That fetch has
                                // no maximum purchase, maximum redemption or maximum additional
                                // purchase values, and it does not set the exchange id on the
                                // window.
                                clsBALCommon.gobjclsFunction.FetchSchemeDistributorDataMF(SchemeId, out strSchempDesc, out strAsset, out strIsin, out strSchCatCode, out dMin_Purchase_Amt, out dPurch_Multiples, out dMin_Add_Purch_Amt, out dMin_Add_Purch_Multiple, out dMin_Redemption_Qty, out dRedemption_Multiple, out dMin_Redem_Amt, out strPurchase_CutOff, out strRedemption_CutOff, out dLast_Avail_Nav, out dtNavDate, out strNSEAllowed, out strBSEAllowed, out strDirAllowed, out strNRIAllowed, out strPurchaseAllowed, out strRedemAllowed, out strSW_BSE_In, out strSW_BSE_Out, out strSW_NSE, out dExitLoad, out strSchIsELssKP, Exchange, out strSDNseSwp, out strSDBseSwp);

                                // All properties are set before Show, so they are already in place
                                // when Show raises the window's Load event.
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = SchemeId;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = strAsset;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = strSchempDesc;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = strIsin;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = strSchCatCode;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = dMin_Purchase_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = dPurch_Multiples;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = dMin_Add_Purch_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = dMin_Add_Purch_Multiple;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = dMin_Redemption_Qty;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = dRedemption_Multiple;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = dMin_Redem_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = strPurchase_CutOff;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = strRedemption_CutOff;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = dLast_Avail_Nav;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = dtNavDate;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = strNSEAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = strBSEAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = strDirAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = strNRIAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = strPurchaseAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = strRedemAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ELSS_FLAG = strSchIsELssKP;
                            }
                            else
                            {
                                // Exchange rows use the other fetch, which adds maximum limits and
                                // the SIP, switch and SWP privilege flags.
                                clsBALCommon.gobjclsFunction.FetchSchemeDistributorData(SchemeId, ref strSchempDesc, ref strAsset, ref strIsin, ref strSchCatCode, ref dMin_Purchase_Amt, ref dPurch_Multiples, ref dMin_Add_Purch_Amt, ref dMin_Add_Purch_Multiple, ref dMin_Redemption_Qty, ref dRedemption_Multiple, ref dMin_Redem_Amt, ref strPurchase_CutOff, ref strRedemption_CutOff, ref dLast_Avail_Nav, ref dtNavDate, ref strNSEAllowed, ref strBSEAllowed, ref strDirAllowed, ref strNRIAllowed, ref strPurchaseAllowed, ref strRedemAllowed, ref strSW_BSE_In, ref strSW_BSE_Out, ref strSW_NSE, ref dExitLoad, Exchange, ref dMaxPurchAmt, ref dMaxRedempQty, ref dMaxAddPurAmt, ref strSPriv, ref strTPriv, ref strSwitchInPriv, ref strSwitchOutPriv, ref strSDBseSwp, ref strSDNseSwp);

                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = SchemeId;
                                // EXCHANGE_ID is set only for exchange rows.
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXCHANGE_ID = Exchange;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = strAsset;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = strSchempDesc;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = strIsin;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = strSchCatCode;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = dMin_Purchase_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = dMaxPurchAmt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = dPurch_Multiples;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = dMin_Add_Purch_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = dMaxAddPurAmt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = dMin_Add_Purch_Multiple;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = dMin_Redemption_Qty;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = dMaxRedempQty;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = dRedemption_Multiple;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = dMin_Redem_Amt;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = strPurchase_CutOff;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = strRedemption_CutOff;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = dLast_Avail_Nav;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = dtNavDate;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = strNSEAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = strBSEAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = strDirAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = strNRIAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = strPurchaseAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = strRedemAllowed;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SIP_ALLOWED = strSPriv;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SIP_ALLOWED = strTPriv;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_In_ALLOWED = strSwitchInPriv;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_Out_ALLOWED = strSwitchOutPriv;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SWP_ALLOWED = strSDBseSwp;
                                clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SWP_ALLOWED = strSDNseSwp;
                            }

                            // Show is modeless, so the handler continues at once and the details
                            // window stays open alongside the grid.
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Show();
                            // The flag is set only after Show, so a failed Show leaves it false
                            // and the next request creates the window again.
                            clsVariables.isSchemeDistLoaded = true;
                        }
                    }

                    #endregion SHIFT F8
                }

                //code added for delete row
                if (e.KeyCode == Keys.Delete)
                {
                    try
                    {
                        // Blank rows are never removed. When the last row is removed, one blank
                        // row is added back, so the sheet never drops to zero rows and appends
                        // always have a target row.
                        if (fpsMktWatchSheet.RowCount > 0)
                        {
                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpsMktWatch, this.fpsMktWatchSheet.ActiveRowIndex))
                            {
                                // Rows.Remove takes a start index and a count, and here removes
                                // one row. For example, with rows 0 to 3 and row 3 blank, deleting
                                // row 1 leaves three rows, with the blank row now at index 2.
                                fpsMktWatchSheet.Rows.Remove(this.fpsMktWatchSheet.ActiveRowIndex, 1);
                                if (fpsMktWatchSheet.RowCount == 0)
                                {
                                    // RowCount is 0 only when the removed row was the sheet's only
                                    // row. The increment brings the count back to 1.
                                    fpsMktWatchSheet.RowCount++;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is logged under this handler's name, and the key tests
                        // after it still run.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "fpSprMktWatch_KeyDown", ex);
                    }

                }
                //HANDLED THE F1
                if (e.KeyCode == Keys.F1)
                {
                    // Both stay empty when the active row is blank, and the focus branches below
                    // depend on that.
                    string StrExchang = string.Empty;
                    string source = string.Empty;
                    // Quote-only users ('Q') cannot place orders, so F1, F3 and Alt+D all stop
                    // here for them.
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        //For Quote Non Browser User Order Can not be placed, hence returning.
                        return;
                    }
                    // Speedex operators must have a client selected first. An empty or null client
                    // id ends the key handling.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
                            return;
                    }
                    // Any existing order-entry window is closed and released, so the branch below
                    // always builds a new one. isPlacePurchaseReqLoaded is not cleared here and is
                    // set to true again at the end.
                    if (clsVariables.isPlacePurchaseReqLoaded == true)
                    {
                        // Closing the old order window before building a new one means each F1
                        // press starts from a fresh window with its own socket reference.
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF == null)
                    {
                        clsVariables.isCalledFromSip = false;
                        // The new order window receives this form's socket layer and is owned by
                        // the MDI parent.
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = new frmPlaceRequest(this.mobjMatrixSock);
                        clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Owner = clsMain.gobjFrmMdi;
                        // Order type 1 is set globally before the window is shown. This path also
                        // clears the SIP call flag.
                        clsVariables.gnOrderType = 1;
                        // A filled active row prefills the order window from that row. A blank row
                        // leads to the branches below, where the window opens empty.
                        if (!clsBALCommon.gobjclsFunction.IsRowBlank(clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch, clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))
                        {
                            // Column 0 is the source and column 1 the exchange. Both are trimmed
                            // before they are compared.
                            source = clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch.ActiveSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 0].Text.Trim();
                            StrExchang = clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch.ActiveSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 1].Text.Trim();
                            // An order on an exchange whose MF segment is disabled returns
                            // silently, with no message. The order window was already created
                            // above but is not shown.
                            if (StrExchang == "NSE" && clsVariables.gblnNSEMF == false)
                                return;
                            if (StrExchang == "BSE" && clsVariables.gblnBSEMF == false)
                                return;

                            // The privilege checks compare against the exact string N. Any other
                            // value, including an empty string, lets the order through.
                            if (clsVariables.gstrMFBseClientPriv == "N" && StrExchang == "BSE")
                            {
                                System.Windows.Forms.MessageBox.Show("Client does not have privilege to place order on BSE.", "Order Entry", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                return;
                            }
                            if (clsVariables.gstrMFNseClientPriv == "N" && StrExchang == "NSE")
                            {
                                System.Windows.Forms.MessageBox.Show("Client does not have privilege to place order on NSE.", "Order Entry", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                return;
                            }
                            // The distribution privilege is checked against the row's source
                            // (column 0), not its exchange.
                            if (clsVariables.gstrMFDClientPriv == "N" && source == "DISTRIBUTION")
                            {
                                System.Windows.Forms.MessageBox.Show("Client does not have Distribution privilege.", "Order Entry", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                return;
                            }

                            clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Show();
                            // The window is shown before it is filled from the active row, and the
                            // purchase button gets focus last.
                            clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.PopulateFromMarketWatch(clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch, clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);
                            clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btPurchase.Focus();
                        }
                        else if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                        {
                            // On a blank row, an operator user gets the window only when at least
                            // one MF privilege is the exact string Y.
                            if (clsVariables.gstrMFBseClientPriv == "Y" || clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFDClientPriv == "Y")
                            {
                                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Show();
                                // source is still empty on a blank row, so this test is false and
                                // focus goes to the AMC combo.
                                if (source == "EXCHANGE")
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboExch.Focus();
                                else
                                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboAMCId.Focus();
                            }
                        }
                        else
                        {
                            // Other user types on a blank row always see the window. Focus goes to
                            // the AMC combo, because source is empty.
                            clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Show();
                            if (source ==  "EXCHANGE")
                                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboExch.Focus();
                            else
                                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.cboAMCId.Focus(); 
                        }
                        // The loaded flag is set even when a Speedex operator without privileges
                        // got no window shown.
                        clsVariables.isPlacePurchaseReqLoaded = true;
                    }
                }
                //HANDLED THE CTRL S
                if (e.Control && e.KeyCode == Keys.S)
                {
                    // Save prompts first clear cancelFormClose, and a Cancel answer sets it again.
                    // The flag persists and later makes Dispose return early.
                    cancelFormClose = false;
                    // The result is compared as a string of the DialogResult name. No means
                    // neither save nor cancel.
                    string processTask = Convert.ToString(MessageBox.Show("Do you want to save NAV WatchList? ", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNoCancel));
                    if (processTask == DialogResult.Yes.ToString())
                    {
                        SaveWatchList();
                    }
                    if (processTask == DialogResult.Cancel.ToString())
                    {
                        cancelFormClose = true;
                        return;
                    }
                }
                // F3 opens the MDI parent's pending-orders view. It runs the same client and
                // quote-user checks as F1, but in the opposite order.
                if (e.KeyCode == Keys.F3)//PENDING ORDERS
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
                            return;
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        //For Quote Non Browser User Order Can not be placed, hence returning.
                        return;
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // Speedex operators open pending orders only with at least one MF
                        // privilege. Other users open them directly.
                        if (clsVariables.gstrMFBseClientPriv == "Y" || clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFDClientPriv == "Y")
                            clsMain.gobjFrmMdi.PendingOrdersClick();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.PendingOrdersClick();
                    }
                }

                // F4 asks the MDI parent for a new watchlist, without any user-type or client
                // check.
                if (e.KeyCode == Keys.F4)//To create new watchlist.
                {
                    clsMain.gobjFrmMdi.NewWatchClick();
                }


                //OPEN HOLDING
                if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D runs the operator client check and then the quote-user check before
                    // opening holdings through the MDI parent.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
                            return;
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                    {
                        //For Quote Non Browser User Order Can not be placed, hence returning.
                        return;
                    }
                    // The keypress is suppressed so Alt+D does not reach the grid or the menu
                    // after opening holdings.
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.mnuHoldRel_Click1();
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the delete block is logged here and ends the key handling.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "fpSprMktWatch_KeyDown", ex);
            }
        }

        /// <summary>
        /// Reads from spr's active sheet, not from fpsMktWatchSheet, so any grid with the same
        /// column layout can be passed. Row must be a valid index of that sheet.
        /// </summary>
        public void GetSchId_ExcgIdFromMKTWatch(ref string SchemeId, ref string ExchgId, FarPoint.Win.Spread.FpSpread spr, int Row)
        {
            // Column 1 holds the exchange and column 33 the scheme id. The caller's variables are
            // overwritten with the cell text, which is empty for a blank row.
            ExchgId = spr.ActiveSheet.Cells[Row, 1].Text.ToString();
            SchemeId = spr.ActiveSheet.Cells[Row, 33].Text.ToString();

        }

        /// <summary>
        /// Each single quote is doubled so the value can sit inside a quoted SQL literal. For
        /// example, O'Brien becomes O''Brien. A null input returns null, and the string
        /// concatenation then adds nothing for it.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		#endregion
        #region PopulateMarketWatch
        /// <summary>
        /// Looks up lsScheme in the scheme master joined to the AMC master and appends one grid row
        /// per match, choosing the limit and cut-off columns by lsExchange. Errors are logged, and
        /// any rows already appended stay in place.
        /// </summary>
        public void PopulateMarketWatch(string lsScheme, string lsExchange)
        {
            // NAV and redemption-quantity columns use 4 decimals, and amount columns use 2. The
            // 1e18 ceiling keeps large master values from being clipped by the cell type's default
            // maximum.
            FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency3 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            // Two currency cell types are built for each call and shared by every row that the
            // call fills. Neither shows a currency symbol.
            cellTypeCurrency3.DecimalPlaces = 4;
            cellTypeCurrency3.ShowCurrencySymbol = false;
            cellTypeCurrency3.MaximumValue = Convert.ToDecimal(1e18);
            FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            cellTypeCurrency2.DecimalPlaces = 2;
            cellTypeCurrency2.ShowCurrencySymbol = false;
            cellTypeCurrency2.MaximumValue = Convert.ToDecimal(1e18);
            try
            {
                string sqlMktWatch = string.Empty;

                // The scheme id is quoted through SqlText, so a quote inside it is doubled instead
                // of ending the literal. For example, an id A'1 is sent as 'A''1'.
                sqlMktWatch = "SELECT  MSM_SCHEME_ID,MSM_SCHEME_DESC, MSM_AMC_ID,   MSM_ISIN,  MSM_SCHEME_TYPE , MSM_MIN_PUR_AMT,MSM_MAX_PUR_AMT, MSM_PURC_AMT_MULTIPLIER , MSM_ADDTNL_PUR_AMT, MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY , MSM_MAX_REDEM_QTY, MSM_REDEM_QTY_MUL,MSM_MIN_REDEM_AMT , MSM_MAX_REDEM_AMT,MSM_PUR_CUT_OFF, MSM_REDEM_CUT_OFF,NM_NAV_VALUE,NM_NAV_DATE,MSM_NSE_ALLOWED,MSM_BSE_ALLOWED,MSM_DISP_ONL_DTB_ALLOW,MSM_NRI_ALLOWED,MSM_PUR_ALLOWED,MSM_REDEM_ALLOWED,MSM_DIV_OPTION,MSM_SCH_CAT,MSM_SCH_SUB_CAT,MSM_UNIT_FACE_VALUE,MSM_LAST_DIV_DATE,MSM_LAST_DIV_PER_UNIT,MSM_STATUS,AMC_NAME,MSM_SIP_YN,MSM_SWP_YN,MSM_SWITCH_FLAG,MSM_SWITCH_IN,MSM_SWITCH_OUT,MSM_MIN_PUR_AMT_BSE,MSM_MIN_PUR_AMT_NSE,MSM_MAX_PUR_AMT_BSE,MSM_MAX_PUR_AMT_NSE,MSM_PURC_AMT_MULTIPLIER_BSE,MSM_PURC_AMT_MULTIPLIER_NSE,MSM_ADDTNL_PUR_AMT_BSE,MSM_ADDTNL_PUR_AMT_NSE,MSM_ADD_PUR_AMT_MUL_BSE,MSM_ADD_PUR_AMT_MUL_NSE, MSM_MIN_REDEM_QTY_BSE,MSM_MIN_REDEM_QTY_NSE,MSM_MAX_REDEM_QTY_BSE,MSM_MAX_REDEM_QTY_NSE,MSM_MIN_REDEM_AMT_BSE,MSM_MIN_REDEM_AMT_NSE,MSM_MAX_REDEM_AMT_BSE,MSM_MAX_REDEM_AMT_NSE,MSM_REDEM_QTY_MUL_BSE,MSM_REDEM_QTY_MUL_NSE,MSM_BSE_PUR_CUT_OFF,MSM_NSE_PUR_CUT_OFF,MSM_BSE_REDEM_CUT_OFF,MSM_NSE_REDEM_CUT_OFF  FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID  AND  M.MSM_SCHEME_ID = '" + SqlText(lsScheme) + "' ";

                DataTable dtOmnibusdetailReq = new DataTable();
                // ExecuteReader returns the result as a DataTable, which is checked for null
                // before use.
                dtOmnibusdetailReq = clsBALCommon.gobjclsFunction.ExecuteReader(sqlMktWatch);
                // No matching scheme adds nothing. The trailing blank row stays as it is.
                if (dtOmnibusdetailReq != null && dtOmnibusdetailReq.Rows.Count > 0)
                {
                    int j = 0;
                    foreach (DataRow dr in dtOmnibusdetailReq.Rows)
                    {
                        // The sheet always keeps one blank row at the bottom. Each scheme is
                        // written into that last row (RowCount - 1), and a new blank row is added
                        // after it. For example, with RowCount 3, row 2 gets the scheme and
                        // RowCount becomes 4. Callers do not pass a row index, so this order
                        // decides where each scheme lands.
                        j = fpsMktWatchSheet.RowCount - 1;
                        // Cell types are assigned before the text, so each text written below goes
                        // into a currency cell. NAV (6) and columns 23 to 25 get 4 decimals, and
                        // the other amount columns get 2.
                        fpsMktWatchSheet.Cells[j, 6].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 16].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 17].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 18].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 20].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 19].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 31].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 29].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 21].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 22].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 24].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 25].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 23].CellType = cellTypeCurrency3;
                        // Column 33 is the scheme id that the context menu, the detail handlers
                        // and the save all read. The scheme name, AMC id, AMC name, ISIN and
                        // scheme type follow.
                        fpsMktWatchSheet.Cells[j, 33].Text = dr["MSM_SCHEME_ID"].ToString();
                        fpsMktWatchSheet.Cells[j, 5].Text = dr["MSM_SCHEME_DESC"].ToString();
                        fpsMktWatchSheet.Cells[j, 36].Text = dr["MSM_AMC_ID"].ToString();
                        fpsMktWatchSheet.Cells[j, 2].Text = dr["AMC_NAME"].ToString();
                        fpsMktWatchSheet.Cells[j, 35].Text = dr["MSM_ISIN"].ToString();
                        fpsMktWatchSheet.Cells[j, 34].Text = dr["MSM_SCHEME_TYPE"].ToString();

                        // Exchange-specific limit and cut-off columns are chosen by exchange. Any
                        // value other than BSE or NSE uses the base columns.
                        if (lsExchange == "BSE")
                        {
                            // BSE rows take every limit and both cut-offs from the _BSE columns of
                            // the master.
                            fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_BSE_PUR_CUT_OFF"].ToString();
                            fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_BSE_REDEM_CUT_OFF"].ToString();
                        }
                        else if (lsExchange == "NSE")
                        {
                            // NSE rows take every limit and both cut-offs from the _NSE columns.
                            fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT_NSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_NSE_PUR_CUT_OFF"].ToString();
                            fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_NSE_REDEM_CUT_OFF"].ToString();
                        }
                        else
                        {
                            // Any other exchange text, such as an empty string, uses the
                            // unsuffixed base columns.
                            fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER"].ToString();
                            fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL"].ToString();
                            fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY"].ToString();
                            fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY"].ToString();
                            fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL"].ToString();
                            fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_PUR_CUT_OFF"].ToString();
                            fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_REDEM_CUT_OFF"].ToString();
                        }
                        // NAV and its date come from the joined NM_ columns. The date is written
                        // with the DataRow value's ToString, so a DateTime value appears in the
                        // current culture's format.
                        fpsMktWatchSheet.Cells[j, 6].Text = dr["NM_NAV_VALUE"].ToString();
                        fpsMktWatchSheet.Cells[j, 7].Text = dr["NM_NAV_DATE"].ToString();
                        // Permission flags: column 10 for NSE, 9 for BSE, 8 for distribution, 37
                        // for NRI, and 11 and 12 for purchase and redemption.
                        fpsMktWatchSheet.Cells[j, 10].Text = dr["MSM_NSE_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 9].Text = dr["MSM_BSE_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 8].Text = dr["MSM_DISP_ONL_DTB_ALLOW"].ToString();
                        fpsMktWatchSheet.Cells[j, 37].Text = dr["MSM_NRI_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 11].Text = dr["MSM_PUR_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 12].Text = dr["MSM_REDEM_ALLOWED"].ToString();
                        // The dividend option, categories, face value, last dividend date and
                        // amount, and status follow, each copied as stored.
                        fpsMktWatchSheet.Cells[j, 28].Text = dr["MSM_DIV_OPTION"].ToString();
                        fpsMktWatchSheet.Cells[j, 3].Text = dr["MSM_SCH_CAT"].ToString();
                        fpsMktWatchSheet.Cells[j, 4].Text = dr["MSM_SCH_SUB_CAT"].ToString();
                        fpsMktWatchSheet.Cells[j, 31].Text = dr["MSM_UNIT_FACE_VALUE"].ToString();
                        fpsMktWatchSheet.Cells[j, 30].Text = dr["MSM_LAST_DIV_DATE"].ToString();
                        fpsMktWatchSheet.Cells[j, 29].Text = dr["MSM_LAST_DIV_PER_UNIT"].ToString();
                        fpsMktWatchSheet.Cells[j, 32].Text = dr["MSM_STATUS"].ToString();
                        // The SIP and SWP flags are copied as stored, without trimming.
                        fpsMktWatchSheet.Cells[j, 13].Text = dr["MSM_SIP_YN"].ToString();
                        fpsMktWatchSheet.Cells[j, 14].Text = dr["MSM_SWP_YN"].ToString();

                        // The switch column shows Y when either switch-in or switch-out is Y after
                        // trimming. PopulateMultipleSchemes instead copies MSM_SWITCH_FLAG as
                        // stored.
                        if (dr["MSM_SWITCH_OUT"].ToString().Trim() == "Y" || dr["MSM_SWITCH_IN"].ToString().Trim() == "Y")
                            fpsMktWatchSheet.Cells[j, 15].Text = "Y";                        
                        else
                            fpsMktWatchSheet.Cells[j, 15].Text = "N";
                        
                        // Only the exchange column is set. Column 0 (source) is left as it was in
                        // the reused trailing row.
                        fpsMktWatchSheet.Cells[j, 1].Text = lsExchange;

                        // The blank row must be added before the colouring below runs. Rows[j, j +
                        // 1] spans both the row just filled and the new blank row, so the blank
                        // row is already in the watch colours when the next scheme is written into
                        // it.
                        fpsMktWatchSheet.RowCount = fpsMktWatchSheet.RowCount + 1;
                        this.fpsMktWatchSheet.Rows[j, j + 1].BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                        this.fpsMktWatchSheet.Rows[j, j + 1].ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "PopulateMarketWatch", ex);
            }
        }
        #endregion

        #region PopulateMarketWatchDist
		/// <summary>
		/// Uses the same append as PopulateMarketWatch, with three differences: it also writes
		/// lsSource into column 0, adds an ELSS suffix to the name, and picks the limits by source
		/// rather than by exchange alone.
		/// </summary>
		public void PopulateMarketWatchDist(string lsScheme, string lsSource, string lsExchange)
		{
            FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency3 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            cellTypeCurrency3.DecimalPlaces = 4;
            cellTypeCurrency3.ShowCurrencySymbol = false;
            cellTypeCurrency3.MaximumValue = Convert.ToDecimal(1e18);

            FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            cellTypeCurrency2.DecimalPlaces = 2;
            cellTypeCurrency2.ShowCurrencySymbol = false;
            cellTypeCurrency2.MaximumValue = Convert.ToDecimal(1e18);
			try
			{
				// This query selects the ELSS flag and only the BSE limit variants. The NSE
				// variants and the exchange-specific cut-offs are not selected, so nothing below
				// reads them.
				string sqlMktWatch = "SELECT  MSM_SCHEME_ID ,MSM_SCHEME_DESC ,MSM_AMC_ID ,MSM_ISIN , MSM_SCHEME_TYPE ,MSM_MIN_PUR_AMT,MSM_MAX_PUR_AMT, MSM_PURC_AMT_MULTIPLIER ,MSM_ADDTNL_PUR_AMT, MSM_ADD_PUR_AMT_MUL , MSM_MIN_REDEM_QTY ,MSM_MAX_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_MAX_REDEM_AMT, MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF,NM_NAV_VALUE,NM_NAV_DATE,MSM_NSE_ALLOWED,MSM_BSE_ALLOWED,MSM_DISP_ONL_DTB_ALLOW,MSM_NRI_ALLOWED,MSM_PUR_ALLOWED,MSM_REDEM_ALLOWED,MSM_DIV_OPTION,MSM_SCH_CAT,MSM_SCH_SUB_CAT,MSM_UNIT_FACE_VALUE,MSM_LAST_DIV_DATE,MSM_LAST_DIV_PER_UNIT,MSM_STATUS,AMC_NAME,MSM_SIP_YN,MSM_SWP_YN,MSM_SWITCH_FLAG,MSM_ELSS_FLAG,"
                    + " MSM_MIN_PUR_AMT_BSE,MSM_MAX_PUR_AMT_BSE,MSM_PURC_AMT_MULTIPLIER_BSE,MSM_ADDTNL_PUR_AMT_BSE,MSM_ADD_PUR_AMT_MUL_BSE,MSM_MIN_REDEM_QTY_BSE,MSM_MAX_REDEM_QTY_BSE,MSM_MIN_REDEM_AMT_BSE,MSM_MAX_REDEM_AMT_BSE,MSM_REDEM_QTY_MUL_BSE,MSM_SWITCH_OUT,MSM_SWITCH_IN FROM MF_SCHEME_MASTER M, AMC_MASTER A"
					+ " WHERE M.MSM_AMC_ID = A.AMC_ID  AND  M.MSM_SCHEME_ID = '" + SqlText(lsScheme) + "' ";

                DataTable dtOmnibusdetailReq = new DataTable();
                dtOmnibusdetailReq = clsBALCommon.gobjclsFunction.ExecuteReader(sqlMktWatch);
                if (dtOmnibusdetailReq != null && dtOmnibusdetailReq.Rows.Count > 0)
                {
                    int j = 0;
                    foreach (DataRow dr in dtOmnibusdetailReq.Rows)
                    {
                        j = fpsMktWatchSheet.RowCount - 1;
                        // The same currency types as in PopulateMarketWatch, with 4 decimals for
                        // NAV and for the redemption quantity columns 23 to 25.
                        fpsMktWatchSheet.Cells[j, 6].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 16].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 17].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 20].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 24].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 25].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 21].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 22].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 19].CellType = cellTypeCurrency2;
                        fpsMktWatchSheet.Cells[j, 18].CellType = cellTypeCurrency2;
                        // In this method, face value (31) and last dividend per unit (29) use 4
                        // decimals, while the other Populate methods give them 2.
                        fpsMktWatchSheet.Cells[j, 31].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 23].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 29].CellType = cellTypeCurrency3;
                        fpsMktWatchSheet.Cells[j, 33].Text = dr["MSM_SCHEME_ID"].ToString();
                        // ELSS schemes get an " (ELSS)" suffix in the description. SaveWatchList
                        // stores the suffixed text.
                        if (dr["MSM_ELSS_FLAG"].ToString() == "Y")
                        {
                            // For example, a description X with the flag Y is shown as X (ELSS).
                            fpsMktWatchSheet.Cells[j, 5].Text = dr["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                        }
                        else
                        {
                            fpsMktWatchSheet.Cells[j, 5].Text = dr["MSM_SCHEME_DESC"].ToString();
                        }
                        fpsMktWatchSheet.Cells[j, 36].Text = dr["MSM_AMC_ID"].ToString();
                        fpsMktWatchSheet.Cells[j, 2].Text = dr["AMC_NAME"].ToString();
                        fpsMktWatchSheet.Cells[j, 35].Text = dr["MSM_ISIN"].ToString();
                        fpsMktWatchSheet.Cells[j, 34].Text = dr["MSM_SCHEME_TYPE"].ToString();
                        // DISTRIBUTION uses the base limits, and EXCHANGE with BSE uses the BSE
                        // limits. For any other pair, such as EXCHANGE with NSE, the limit columns
                        // are not written and keep whatever the reused row held.
                        if (lsSource == "DISTRIBUTION")
                        {
                            // Distribution rows use the unsuffixed limit columns, whatever
                            // lsExchange holds.
                            fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER"].ToString();
                            fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL"].ToString();
                            fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY"].ToString();
                            fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY"].ToString();
                            fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL"].ToString();
                            fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT"].ToString();
                            fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT"].ToString();

                        }
                        else if (lsSource == "EXCHANGE" && lsExchange == "BSE")
                        {
                            fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT_BSE"].ToString();
                            fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT_BSE"].ToString();

                        }

                        // Cut-offs here always come from the base columns, even for BSE rows.
                        fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_PUR_CUT_OFF"].ToString();

                        fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_REDEM_CUT_OFF"].ToString();

                        // From here on, every column is written the same way as in
                        // PopulateMarketWatch.
                        fpsMktWatchSheet.Cells[j, 6].Text = dr["NM_NAV_VALUE"].ToString();
                        fpsMktWatchSheet.Cells[j, 7].Text = dr["NM_NAV_DATE"].ToString();
                        fpsMktWatchSheet.Cells[j, 10].Text = dr["MSM_NSE_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 9].Text = dr["MSM_BSE_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 8].Text = dr["MSM_DISP_ONL_DTB_ALLOW"].ToString();
                        fpsMktWatchSheet.Cells[j, 37].Text = dr["MSM_NRI_ALLOWED"].ToString();
                        fpsMktWatchSheet.Cells[j, 11].Text = dr["MSM_PUR_ALLOWED"].ToString();

                        fpsMktWatchSheet.Cells[j, 12].Text = dr["MSM_REDEM_ALLOWED"].ToString();

                        fpsMktWatchSheet.Cells[j, 28].Text = dr["MSM_DIV_OPTION"].ToString();
                        fpsMktWatchSheet.Cells[j, 3].Text = dr["MSM_SCH_CAT"].ToString();
                        fpsMktWatchSheet.Cells[j, 4].Text = dr["MSM_SCH_SUB_CAT"].ToString();
                        fpsMktWatchSheet.Cells[j, 31].Text = dr["MSM_UNIT_FACE_VALUE"].ToString();
                        fpsMktWatchSheet.Cells[j, 30].Text = dr["MSM_LAST_DIV_DATE"].ToString();
                        fpsMktWatchSheet.Cells[j, 29].Text = dr["MSM_LAST_DIV_PER_UNIT"].ToString();
                        fpsMktWatchSheet.Cells[j, 32].Text = dr["MSM_STATUS"].ToString();
                        fpsMktWatchSheet.Cells[j, 13].Text = dr["MSM_SIP_YN"].ToString();
                        fpsMktWatchSheet.Cells[j, 14].Text = dr["MSM_SWP_YN"].ToString();

                        // Switch column 15 is Y when either switch flag trims to Y. For example, a
                        // SWITCH_IN of 'Y ' with a SWITCH_OUT of 'N' gives Y.
                        if (dr["MSM_SWITCH_OUT"].ToString().Trim() == "Y" || dr["MSM_SWITCH_IN"].ToString().Trim() == "Y")
                            fpsMktWatchSheet.Cells[j, 15].Text = "Y";                        
                        else
                            fpsMktWatchSheet.Cells[j, 15].Text = "N";
                        

                        // Both source and exchange are written, so rows from this path can be
                        // identified as distribution rows by the F1 and Shift+F8 handlers.
                        fpsMktWatchSheet.Cells[j, 0].Text = lsSource;
                        fpsMktWatchSheet.Cells[j, 1].Text = lsExchange;

                        // The trailing blank row is added before colouring, so the colour range
                        // below covers both the filled row and the new blank row.
                        fpsMktWatchSheet.RowCount = fpsMktWatchSheet.RowCount + 1;

                        this.fpsMktWatchSheet.Rows[j, j + 1].BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                        this.fpsMktWatchSheet.Rows[j, j + 1].ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
                    }
                }
			}
			catch (Exception ex)
			{
				// Log entries from this method carry frmMKTWatchDist and PopulateMarketWatch as
				// their names, and those are the names to search the log for.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatchDist", "PopulateMarketWatch", ex);
			}
        }
        #endregion
        /// <summary>
        /// This deletes every row of the saved NAV watchlist, not only the current client's.
        /// Failures are logged and swallowed, and SaveWatchList then inserts anyway.
        /// </summary>
        public void DeleteNAVWatchList()
        {
            try
            {
                string sqlDeleteMktWatchHead = "Delete from MF_NAV_WATCHLIST";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(sqlDeleteMktWatchHead);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "DeleteNAVWatchList", ex);
            }
        }


        /// <summary>
        /// Rewrites MF_NAV_WATCHLIST from the grid. PopulateSavedWatchList later reads back only
        /// the scheme id, exchange and source from what this writes.
        /// </summary>
        public void SaveWatchList()
        {
            try
            {
                // Saving replaces the whole table. Every MF_NAV_WATCHLIST row is deleted first,
                // with no client filter, and then one row is inserted for each non-blank grid row.
                // If an insert fails, it is logged and the remaining rows are still inserted. The
                // user is told when any row could not be saved.
                DeleteNAVWatchList();
                // Stays true unless some row's insert throws. It decides whether the single
                // warning after the loop is shown.
                bool blnAllSaved = true;

                // Blank rows, including the trailing blank row that is always present, are
                // skipped. Only filled schemes reach the table.
                for (int rowsCount = 0; rowsCount < fpsMktWatchSheet.RowCount; rowsCount++)
                {
                    // IsRowBlank is asked once per row index. In the insert, the numeric cells are
                    // converted by ConvertToDouble and turned back into text, while maximum
                    // purchase (17) and multiplier (18) are written as their quoted cell text. The
                    // client id comes from clsVariables.gstrClientId, so every row saved in one
                    // call carries the same client.
                    if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpsMktWatch, rowsCount))
                    {
                        
                        #region NAV WATCHLIST
                        // The column order in this insert is the inverse of the grid layout that
                        // the Populate methods write. Cell 33 goes to scheme id, 5 to description,
                        // 36 to AMC id, 2 to AMC name, and 0 and 1 to source and exchange. Numeric
                        // cells pass through ConvertToDouble, and text cells have their single
                        // quotes doubled by SqlText.
                        string sqlMktWatchHead = @"Insert into MF_NAV_WATCHLIST (MSM_SCHEME_ID ,MSM_SCHEME_DESC , MSM_AMC_ID ,MSM_AMC_NAME ,MSM_ISIN_CODE , MSM_SCHEME_TYPE ,MSM_MIN_PUCHASE_AMT ,MSM_MAX_PUCHASE_AMT, MSM_PURC_AMT_MULTIPLIER ,MSM_MIN_ADD_PURCH_AMT , MSM_ADD_PUR_AMT_MUL , MSM_MIN_REDEMPQTY , MSM_MAX_REDEMPQTY , MSM_REDEM_MULTIPLE ,MSM_MIN_REDEM_AMT , MSM_MAX_REDEMPAMT ,MSM_PURCH_CUTOFF,MSM_REDEM_CUTOFF,MSM_LAST_RECORDED_NAV,MSM_LAST_NAV_DATE,MSM_NSE_ALLOWED,MSM_BSE_ALLOWED,MSM_DISTRIBUTION_ALLOWED,MSM_NRI_ALLOWED,MSM_PURCHASE_ALLOWED,MSM_REDEEM_ALLOWED,MSM_DIV_OPTION,MSM_SCH_CAT,MSM_SCH_SUB_CAT,MSM_UNIT_FACE_VALUE,MSM_LAST_DIV_DATE,MSM_LAST_DIV_PER_UNIT,MSM_STATUS,MSM_SIP_YN,MSM_SWP_YN,MSM_SWITCH_FLAG,MSM_CLIENT_ID,MSM_SOURCE,MSM_EXCHID)Values ('" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 33].Text.Trim()) + "' , '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 5].Text.Trim()) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 36].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 2].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 35].Text) + "', '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 34].Text.Trim()) + "', '" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 16].Text.Trim()).ToString() + "', '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 17].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 18].Text) + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 19].Text.Trim()).ToString() + "',  '" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 20].Text.Trim()).ToString() + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 24].Text.Trim()).ToString() + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 25].Text.Trim()).ToString() + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 23].Text.Trim()).ToString() + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 21].Text.Trim()).ToString() + "', '" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 22].Text.Trim()).ToString() + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 26].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 27].Text) + "','" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 6].Text.Trim()).ToString() + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 7].Text.Trim()) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 10].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 9].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 8].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 37].Text) + "', '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 11].Text.Trim()) + "' , '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 12].Text.Trim()) + "' , '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 28].Text.Trim()) + "' , '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 3].Text.Trim()) + "' ,  '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 4].Text.Trim()) + "' , '" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 31].Text.Trim()).ToString() + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 30].Text.Trim()) + "' ,'" + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsMktWatchSheet.Cells[rowsCount, 29].Text.Trim()).ToString() + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 32].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 13].Text) + "','" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 14].Text) + "', '" + SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 15].Text) + "','" +
                                SqlText(clsVariables.gstrClientId) + "','" +
                                SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 0].Text) + "','" +
                                SqlText(this.fpsMktWatchSheet.Cells[rowsCount, 1].Text) +
                                "' )";

                        try
                        {
                            clsBALCommon.gobjclsFunction.ExecuteNonQuery(sqlMktWatchHead);
                        }
                        catch (Exception exRow)
                        {
                            blnAllSaved = false;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "SaveWatchList", exRow);
                        }

                         #endregion

                    }

                }
                // One warning covers any number of failed rows. The log holds each row's own
                // exception.
                if (!blnAllSaved)
                {
                    MessageBox.Show("Some schemes could not be saved to NAV WatchList.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Reached if building a statement or reading the grid throws. Nothing is shown to
                // the user in that case.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "SaveWatchList", ex);
            }
        }
        #region PopulateSavedWatchList
        /// <summary>
        /// Rebuilds grid rows from the saved watchlist, appending them after any rows already
        /// present.
        /// </summary>
        public void PopulateSavedWatchList()
        {
            try
            {
                // Only the scheme id, exchange and source are read back. Every other column is
                // fetched again from the scheme master, so limits and NAV reflect the master at
                // load time, not at save time.
                string sqlSavedWatchList = "SELECT MSM_SCHEME_ID, MSM_EXCHID,MSM_SOURCE FROM MF_NAV_WATCHLIST";
                DataTable dtSavedWatchList = new DataTable();
                // The saved list is read through CommonDatabaseQueryMasters, not through the
                // ExecuteReader call that the Populate methods use for the scheme master.
                dtSavedWatchList =  clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlSavedWatchList);
                if (dtSavedWatchList != null && dtSavedWatchList.Rows.Count > 0)
                {
                    // The query has no ORDER BY, so rows are appended in whatever order the
                    // database returns them.
                    foreach (DataRow dr in dtSavedWatchList.Rows)
                    {
                        // Rows saved with exchange NSE or BSE are rebuilt through
                        // PopulateMarketWatch, which never writes column 0. Those rows come back
                        // with an empty source cell even if a source was saved. All other rows,
                        // such as distribution ones, go through PopulateMarketWatchDist with their
                        // saved source.
                        if ("NSE".Equals(dr["MSM_EXCHID"].ToString().Trim()) || 
                            "BSE".Equals(dr["MSM_EXCHID"].ToString().Trim()))
                        {
                            // Both values are trimmed. The exchange string also selects the _BSE
                            // or _NSE limit columns.
                            PopulateMarketWatch(dr["MSM_SCHEME_ID"].ToString().Trim(), dr["MSM_EXCHID"].ToString().Trim());
                        }
						else
                        {
                            // Source and exchange are passed trimmed. PopulateMarketWatchDist
                            // writes both back into columns 0 and 1.
                            PopulateMarketWatchDist(dr["MSM_SCHEME_ID"].ToString().Trim(), dr["MSM_SOURCE"].ToString().Trim(), dr["MSM_EXCHID"].ToString().Trim());
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "PopulateSavedWatchList", ex);
            }
        }
        #endregion
        #region mnuAddSceheme_Click
        /// <summary>
        /// Opens the scheme picker through the MDI parent and turns the order window into an
        /// add-to-watchlist dialog.
        /// </summary>
        private void mnuAddSceheme_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.AddSchemeToWatch();
                // The add-scheme window is reused from the order-entry form. The order buttons are
                // hidden and the add button is shown, so this assumes AddSchemeToWatch has created
                // gobjfrmPlaceRequestMF.
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btnRedeem.Visible = false;
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btPurchase.Visible = false;
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btnSIP.Visible = false;
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btnSWP.Visible = false;
                
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.btnAddToWatchList.Visible = true;
                // The title bar is changed so the reused window reads as Add Scheme.
                clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Text = "Add Scheme";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "mnuAddSceheme_Click", ex);
            }
        }
        #endregion
        #region mnuDeleteScheme_Click
        /// <summary>
        /// Wired to the Delete Scheme menu item, which the Opening handler enables only when column
        /// 33 of the active row has text.
        /// </summary>
        private void mnuDeleteScheme_Click(object sender, EventArgs e)
        {
            try
            {
                // This follows the same delete rule as the Delete key: blank rows stay, and one
                // blank row is restored when the sheet would become empty.
                if (fpsMktWatchSheet.RowCount > 0)
                {
                    if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpsMktWatch, this.fpsMktWatchSheet.ActiveRowIndex))
                    {
                        // One row is removed, starting at the active row.
                        fpsMktWatchSheet.Rows.Remove(this.fpsMktWatchSheet.ActiveRowIndex,1);
                        if (fpsMktWatchSheet.RowCount == 0)
                        {
                            fpsMktWatchSheet.RowCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "mnuDeleteScheme_Click", ex);
            }
        }

        #endregion
        #region mnuViewSchemeDtls_Click
        /// <summary>
        /// Does the same work as Shift+F8, reached from the context menu, inside its own try block.
        /// </summary>
        private void mnuViewSchemeDtls_Click(object sender, EventArgs e)
        {
            try
            {
                string SchemeId = string.Empty;
                string ExchgId = string.Empty;
                string strSchempDesc = string.Empty;
                string strAsset = string.Empty;
                string strIsin = string.Empty;
                string strSchCatCode = string.Empty;

                double dMin_Purchase_Amt = 0;
                double dPurch_Multiples = 0;
                double dMin_Add_Purch_Amt = 0;
                double dMin_Add_Purch_Multiple = 0;
                double dMin_Redemption_Qty = 0;
                double dRedemption_Multiple = 0;
                double dMin_Redem_Amt = 0;
                string strPurchase_CutOff = string.Empty;
                string strRedemption_CutOff = string.Empty;
                double dLast_Avail_Nav = 0;
                DateTime dtNavDate = new DateTime();
                string strNSEAllowed = string.Empty;
                string strBSEAllowed = string.Empty;
                string strDirAllowed = string.Empty;
                string strNRIAllowed = string.Empty;
                string strPurchaseAllowed = string.Empty;
                string strRedemAllowed = string.Empty;
                string strSW_BSE_In = string.Empty;
                string strSW_BSE_Out = string.Empty;
                string strSW_NSE = string.Empty;
                double dExitLoad = 0;

                double dMaxPurchAmt = 0;
                double dMaxRedempQty = 0;
                double dMaxAddPurAmt = 0;

                string strSchIsELssKP = string.Empty;

                string strSPriv = string.Empty;
                string strTPriv = string.Empty;

                string strSwitchInPriv = string.Empty;
                string strSwitchOutPriv = string.Empty;

                string strSDBseSwp = string.Empty;
                string strSDNseSwp = string.Empty;

                // The Opening handler already disables this item when column 33 is empty. This
                // check guards the call itself.
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpsMktWatch, this.fpsMktWatchSheet.ActiveRowIndex))
                {
                    // Any earlier details window is closed and released first, so the block below
                    // builds a new one each time.
                    if (clsVariables.isSchemeDistLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                        clsVariables.isSchemeDistLoaded = false;
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = null;
                    }
                    if (clsVariables.isSchemeDistLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF = new frmSchemeDistributor();
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Owner = clsMain.gobjFrmMdi;
                        // Reads the scheme id (33) and exchange (1) from this form's active row.
                        GetSchId_ExcgIdFromMKTWatch(ref SchemeId, ref ExchgId, this.fpsMktWatch, this.fpsMktWatchSheet.ActiveRowIndex);
                        // This follows the same flow as Shift+F8, with one difference: the
                        // distribution branch here also sets the maximum limits, which stay 0
                        // because the MF fetch does not return them.
                        if (clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch.ActiveSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 0].Text.Trim() == "DISTRIBUTION")
                        {
                            // The distribution fetch also receives the exchange from column 1 as
                            // an input.
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorDataMF(SchemeId, out strSchempDesc, out strAsset, out strIsin, out strSchCatCode, out dMin_Purchase_Amt, out dPurch_Multiples, out dMin_Add_Purch_Amt, out dMin_Add_Purch_Multiple, out dMin_Redemption_Qty, out dRedemption_Multiple, out dMin_Redem_Amt, out strPurchase_CutOff, out strRedemption_CutOff, out dLast_Avail_Nav, out dtNavDate, out strNSEAllowed, out strBSEAllowed, out strDirAllowed, out strNRIAllowed, out strPurchaseAllowed, out strRedemAllowed, out strSW_BSE_In, out strSW_BSE_Out, out strSW_NSE, out dExitLoad, out strSchIsELssKP, ExchgId, out strSDNseSwp, out strSDBseSwp);

                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = SchemeId;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = strAsset;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = strSchempDesc;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = strIsin;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = strSchCatCode;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = dMin_Purchase_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = dPurch_Multiples;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = dMin_Add_Purch_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = dMin_Add_Purch_Multiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = dMin_Redemption_Qty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = dRedemption_Multiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = dMin_Redem_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = strPurchase_CutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = strRedemption_CutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = dLast_Avail_Nav;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = dtNavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = strNSEAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = strBSEAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = strDirAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = strNRIAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = strPurchaseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = strRedemAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ELSS_FLAG = strSchIsELssKP;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = dMaxPurchAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = dMaxAddPurAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = dMaxRedempQty;
                        }
                        else
                        {
                            // ExchgId goes in as the exchange argument, and the fetch fills the
                            // remaining locals through ref.
                            clsBALCommon.gobjclsFunction.FetchSchemeDistributorData(SchemeId, ref strSchempDesc, ref strAsset, ref strIsin, ref strSchCatCode, ref dMin_Purchase_Amt, ref dPurch_Multiples, ref dMin_Add_Purch_Amt, ref dMin_Add_Purch_Multiple, ref dMin_Redemption_Qty, ref dRedemption_Multiple, ref dMin_Redem_Amt, ref strPurchase_CutOff, ref strRedemption_CutOff, ref dLast_Avail_Nav, ref dtNavDate, ref strNSEAllowed, ref strBSEAllowed, ref strDirAllowed, ref strNRIAllowed, ref strPurchaseAllowed, ref strRedemAllowed, ref strSW_BSE_In, ref strSW_BSE_Out, ref strSW_NSE, ref dExitLoad, ExchgId, ref dMaxPurchAmt, ref dMaxRedempQty, ref dMaxAddPurAmt, ref strSPriv, ref strTPriv, ref strSwitchInPriv, ref strSwitchOutPriv, ref strSDBseSwp, ref strSDNseSwp);

                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_ID = SchemeId;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXCHANGE_ID = ExchgId;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.AMC_NAME = strAsset;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_NAME = strSchempDesc;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.ISIN_CODE = strIsin;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.SCHEME_TYPE = strSchCatCode;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_PUCHASE_AMT = dMin_Purchase_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_PUCHASE_AMT = dMaxPurchAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_MULTIPLE = dPurch_Multiples;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCH_AMT = dMin_Add_Purch_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_ADD_PURCH_AMT = dMaxAddPurAmt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_ADD_PURCHASE_MUL = dMin_Add_Purch_Multiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEMP_QTY = dMin_Redemption_Qty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MAX_REDEMP_QTY = dMaxRedempQty;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_MULTIPLE = dRedemption_Multiple;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.MIN_REDEM_AMT = dMin_Redem_Amt;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCH_CUTOFF = strPurchase_CutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEMP_CUTOFF = strRedemption_CutOff;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.LAST_AVAIL_NAV = dLast_Avail_Nav;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NAV_DATE = dtNavDate;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_ALLOWED = strNSEAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_ALLOWED = strBSEAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.DIST_ALLOWED = strDirAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NRI_ALLOWED = strNRIAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.PURCHASE_ALLOWED = strPurchaseAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.REDEM_ALLOWED = strRedemAllowed;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.EXIT_LOAD = dExitLoad;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SIP_ALLOWED = strSPriv;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SIP_ALLOWED = strTPriv;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_In_ALLOWED = strSwitchInPriv;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_Switch_Out_ALLOWED = strSwitchOutPriv;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.BSE_SWP_ALLOWED = strSDBseSwp;
                            clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.NSE_SWP_ALLOWED = strSDNseSwp;

                        }

                        // The window is shown modeless, and the loaded flag that follows makes the
                        // next request close it first.
                        clsMain.gobjFrmMdi.gobjfrmSchemeDistributorMF.Show();
                        clsVariables.isSchemeDistLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "mnuViewSchemeDtls_Click", ex);
            }
        }
        #endregion
        #region CompareSavedWatchList
        /// <summary>
        /// This removes saved watchlist rows whose scheme id no longer appears in MF_SCHEME_MASTER.
        /// If the master query returns null, the list stays empty, and every saved row is then
        /// deleted.
        /// </summary>
        public void CompareSavedWatchList()
        {
            // Reads every master scheme id into a list, then deletes each saved row whose id is
            // not in it. Errors are logged, and any deletions already issued stay done.
            try
            {
                string SQLDelete;
                // List.Contains is a linear search, so checking M saved rows against N master ids
                // costs up to M times N comparisons. For example, 200 saved rows against 5,000 ids
                // take up to one million string comparisons.
                List<string> scheme = new List<string>();
                string schemeList = "SELECT MSM_SCHEME_ID FROM MF_SCHEME_MASTER";
                DataTable dtScheme = new DataTable();
                dtScheme = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(schemeList);

                if (dtScheme != null)
                {
                    foreach (DataRow dr in dtScheme.Rows)
                    {
                        // ToString keeps each id exactly as stored, including any padding.
                        scheme.Add(dr["MSM_SCHEME_ID"].ToString());
                    }
                }

                // Only the scheme id column of the saved list is read.
                string savedNavWatch = "SELECT MSM_SCHEME_ID FROM MF_NAV_WATCHLIST";
                DataTable dtSavedNavWatch = new DataTable();
                dtSavedNavWatch = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(savedNavWatch);
                if (dtSavedNavWatch != null && dtSavedNavWatch.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSavedNavWatch.Rows)
                    {
                        // The untrimmed id is the one compared with the master list.
                        string strSchemeId = dr["MSM_SCHEME_ID"].ToString();
                        // The ids are matched exactly as returned, without trimming. Only the id
                        // in the DELETE statement is trimmed. A saved id that differs from the
                        // master id by padding counts as missing.
                        if (!scheme.Contains(strSchemeId))
                        {
                            // SqlText doubles any quote, so an id like A'1 appears as 'A''1' in
                            // the statement.
                            SQLDelete = "DELETE FROM MF_NAV_WATCHLIST WHERE MSM_SCHEME_ID = '" + SqlText(dr["MSM_SCHEME_ID"].ToString().Trim()) + "'";
                            // This delete goes through the masters query call, and its result is
                            // converted to int and discarded.
                            Convert.ToInt32(clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQLDelete));
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "CompareSavedWatchList", ex);
            }
        }

        #endregion CompareSavedWatchList

        #region frmMKTWatch_FormClosed
        /// <summary>
        /// Runs after the form closes. It either prompts (mblToBeSaved true) or saves without
        /// asking, then clears the loaded flag and the MDI reference and moves focus to another MF
        /// form.
        /// </summary>
        private void frmMKTWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Holds the form that SetFocusInMFForms picks, or null.
            Form lForm = null;
            try
            {
                // The constructor sets mblToBeSaved to true, so the user is asked by default. When
                // a caller sets it to false, the list is saved without a prompt.
                if (mblToBeSaved == true)
                {
                    cancelFormClose = false;
                    string processTask = Convert.ToString(MessageBox.Show("Do you want to save NAV WatchList? ", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNoCancel));
                    if (processTask == DialogResult.Yes.ToString())
                    {
                        SaveWatchList();
                        // The add-multiple-schemes window closes only after a Yes save. On No, it
                        // stays open even though this form is going away.
                        if (clsVariables.isAddMultipleSchemesLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Close();
                            clsVariables.isAddMultipleSchemesLoaded = false;
                        }
                    }
                    // On Cancel, nothing below runs. The form stays registered as the MDI market
                    // watch, isMKTWatchloaded keeps its value, and cancelFormClose makes Dispose
                    // return early.
                    if (processTask == DialogResult.Cancel.ToString())
                    {
                        cancelFormClose = true;
                        return;
                    }
                    // These resets run for both Yes and No. Answering No closes without saving but
                    // still clears the loaded flag and the MDI reference.
                    clsVariables.isMKTWatchloaded = false;
                    // The flag is set back to true so that the next close asks again. This matters
                    // if a caller had set it to false.
                    mblToBeSaved = true;
                    // Once the MDI parent's reference is cleared, code that goes through
                    // clsMain.gobjFrmMdi.gobjfrmMKTWatch, such as the F1 and Shift+F8 row checks,
                    // no longer reaches this instance.
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch = null;
                    // Focus moves to whichever MF form SetFocusInMFForms returns. A null result
                    // leaves focus where it is.
                    lForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                    if (lForm != null)
                    {
                        lForm.Focus();
                    }
                }

                else
                {
                    // This branch saves without asking and then does the same cleanup as the
                    // prompt branch.
                    SaveWatchList();
                    // This is the same add-multiple cleanup as in the Yes branch above.
                    if (clsVariables.isAddMultipleSchemesLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Close();
                        clsVariables.isAddMultipleSchemesLoaded = false;
                    }
                    clsVariables.isMKTWatchloaded = false;
                    mblToBeSaved = true;
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch = null;
                    lForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                    if (lForm != null)
                    {
                        lForm.Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "frmMKTWatch_FormClosed", ex);
            }
        }
        #endregion
        #region mnuAddMultipleSchemes_Click
        /// <summary>
        /// Opens the add-multiple-schemes window, owned by the MDI parent, replacing any one
        /// already open.
        /// </summary>
        private void mnuAddMultipleSchemes_Click(object sender, EventArgs e)
        {
            try
            {
                // Any existing add-multiple window is closed and released first, so a new one is
                // always created and the flag ends up true.
                if (clsVariables.isAddMultipleSchemesLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF = null;
                }
                else if (clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF = null;
                }
                if (clsVariables.isAddMultipleSchemesLoaded == false)
                {
                    // A fresh instance is created each time. Its owner is the MDI parent, not this
                    // form.
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF = new frmAddMultipleSchemes();
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF.Show();
                    clsVariables.isAddMultipleSchemesLoaded = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "mnuAddMultipleSchemes_Click", ex);
            }
        }
        #endregion
        #region PopulateMultipleSchemes
        /// <summary>
        /// The table must have the same columns as the master query in PopulateMarketWatch,
        /// including the BSE and NSE variants. A missing column throws and is logged, leaving the
        /// rows already added.
        /// </summary>
        public void PopulateMultipleSchemes(System.Data.DataTable tbleMultipleSchemes, string lsExchange)
        {
            // Appends each row of the passed table to the grid, writing the same columns as
            // PopulateMarketWatch, with the limit columns chosen by lsExchange.
            try
            {
                // The currency types are built inside the try here, so a failure while creating
                // them is logged like any other.
                FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                cellTypeCurrency2.ShowCurrencySymbol = false;
                cellTypeCurrency2.DecimalPlaces = 2;
                cellTypeCurrency2.MaximumValue = Convert.ToDecimal(1e18);

                FarPoint.Win.Spread.CellType.CurrencyCellType cellTypeCurrency3 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                cellTypeCurrency3.ShowCurrencySymbol = false;
                cellTypeCurrency3.DecimalPlaces = 4;
                cellTypeCurrency3.MaximumValue = Convert.ToDecimal(1e18);

                int j = 0;
                // A null table throws here and is logged. An empty table appends nothing.
                foreach (DataRow dr in tbleMultipleSchemes.Rows)
                {
                    // This uses the same append rule as PopulateMarketWatch: write into the
                    // trailing blank row, then grow by one. Rows of the passed table are added in
                    // table order after any rows already shown.
                    j = fpsMktWatchSheet.RowCount - 1;
                    // Cell types come first and then the text, as in the other Populate methods.
                    // Face value (31) and dividend per unit (29) get 2 decimals.
                    fpsMktWatchSheet.Cells[j, 6].CellType = cellTypeCurrency3;
                    fpsMktWatchSheet.Cells[j, 16].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 17].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 18].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 20].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 19].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 31].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 29].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 21].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 22].CellType = cellTypeCurrency2;
                    fpsMktWatchSheet.Cells[j, 24].CellType = cellTypeCurrency3;
                    fpsMktWatchSheet.Cells[j, 25].CellType = cellTypeCurrency3;
                    fpsMktWatchSheet.Cells[j, 23].CellType = cellTypeCurrency3;
                    fpsMktWatchSheet.Cells[j, 33].Text = dr["MSM_SCHEME_ID"].ToString();
                    fpsMktWatchSheet.Cells[j, 5].Text = dr["MSM_SCHEME_DESC"].ToString();
                    fpsMktWatchSheet.Cells[j, 36].Text = dr["MSM_AMC_ID"].ToString();
                    fpsMktWatchSheet.Cells[j, 2].Text = dr["AMC_NAME"].ToString();
                    fpsMktWatchSheet.Cells[j, 35].Text = dr["MSM_ISIN"].ToString();
                    fpsMktWatchSheet.Cells[j, 34].Text = dr["MSM_SCHEME_TYPE"].ToString();

                    if (lsExchange == "BSE")
                    {
                        fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT_BSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_BSE_PUR_CUT_OFF"].ToString();
                        fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_BSE_REDEM_CUT_OFF"].ToString();
                    }
                    else if (lsExchange == "NSE")
                    {
                        fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT_NSE"].ToString();
                        fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_NSE_PUR_CUT_OFF"].ToString();
                        fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_NSE_REDEM_CUT_OFF"].ToString();
                    }
                    else
                    {
                        // Any other exchange text uses the base columns, as in
                        // PopulateMarketWatch.
                        fpsMktWatchSheet.Cells[j, 16].Text = dr["MSM_MIN_PUR_AMT"].ToString();
                        fpsMktWatchSheet.Cells[j, 17].Text = dr["MSM_MAX_PUR_AMT"].ToString();
                        fpsMktWatchSheet.Cells[j, 18].Text = dr["MSM_PURC_AMT_MULTIPLIER"].ToString();
                        fpsMktWatchSheet.Cells[j, 19].Text = dr["MSM_ADDTNL_PUR_AMT"].ToString();
                        fpsMktWatchSheet.Cells[j, 20].Text = dr["MSM_ADD_PUR_AMT_MUL"].ToString();
                        fpsMktWatchSheet.Cells[j, 24].Text = dr["MSM_MIN_REDEM_QTY"].ToString();
                        fpsMktWatchSheet.Cells[j, 25].Text = dr["MSM_MAX_REDEM_QTY"].ToString();
                        fpsMktWatchSheet.Cells[j, 23].Text = dr["MSM_REDEM_QTY_MUL"].ToString();
                        fpsMktWatchSheet.Cells[j, 21].Text = dr["MSM_MIN_REDEM_AMT"].ToString();
                        fpsMktWatchSheet.Cells[j, 22].Text = dr["MSM_MAX_REDEM_AMT"].ToString();
                        fpsMktWatchSheet.Cells[j, 26].Text = dr["MSM_PUR_CUT_OFF"].ToString();
                        fpsMktWatchSheet.Cells[j, 27].Text = dr["MSM_REDEM_CUT_OFF"].ToString();
                    }
                    fpsMktWatchSheet.Cells[j, 6].Text = dr["NM_NAV_VALUE"].ToString();
                    fpsMktWatchSheet.Cells[j, 7].Text = dr["NM_NAV_DATE"].ToString();
                    fpsMktWatchSheet.Cells[j, 10].Text = dr["MSM_NSE_ALLOWED"].ToString();
                    fpsMktWatchSheet.Cells[j, 9].Text = dr["MSM_BSE_ALLOWED"].ToString();
                    fpsMktWatchSheet.Cells[j, 8].Text = dr["MSM_DISP_ONL_DTB_ALLOW"].ToString();
                    fpsMktWatchSheet.Cells[j, 37].Text = dr["MSM_NRI_ALLOWED"].ToString();
                    fpsMktWatchSheet.Cells[j, 11].Text = dr["MSM_PUR_ALLOWED"].ToString();
                    fpsMktWatchSheet.Cells[j, 12].Text = dr["MSM_REDEM_ALLOWED"].ToString();
                    fpsMktWatchSheet.Cells[j, 28].Text = dr["MSM_DIV_OPTION"].ToString();
                    fpsMktWatchSheet.Cells[j, 3].Text = dr["MSM_SCH_CAT"].ToString();
                    fpsMktWatchSheet.Cells[j, 4].Text = dr["MSM_SCH_SUB_CAT"].ToString();
                    fpsMktWatchSheet.Cells[j, 31].Text = dr["MSM_UNIT_FACE_VALUE"].ToString();
                    fpsMktWatchSheet.Cells[j, 30].Text = dr["MSM_LAST_DIV_DATE"].ToString();
                    fpsMktWatchSheet.Cells[j, 29].Text = dr["MSM_LAST_DIV_PER_UNIT"].ToString();
                    fpsMktWatchSheet.Cells[j, 32].Text = dr["MSM_STATUS"].ToString();
                    fpsMktWatchSheet.Cells[j, 13].Text = dr["MSM_SIP_YN"].ToString();
                    fpsMktWatchSheet.Cells[j, 14].Text = dr["MSM_SWP_YN"].ToString();
                    // This copies the stored switch flag as it is, rather than deriving it from
                    // switch-in or switch-out.
                    fpsMktWatchSheet.Cells[j, 15].Text = dr["MSM_SWITCH_FLAG"].ToString();

                    // Only the exchange is written here. Column 0 keeps whatever the trailing row
                    // held, so the F1 and Shift+F8 DISTRIBUTION checks see these rows by that cell
                    // alone.
                    fpsMktWatchSheet.Cells[j, 1].Text = lsExchange;

                    // Growing the sheet here keeps a blank row at the end for the next append. It
                    // also gives the next loop pass a fresh target row.
                    fpsMktWatchSheet.RowCount = fpsMktWatchSheet.RowCount + 1;
                    this.fpsMktWatchSheet.Rows[j, j + 1].BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                    this.fpsMktWatchSheet.Rows[j, j + 1].ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "PopulateMultipleSchemes", ex);
            }
        }
        #endregion
        #region contextMenuStrip1_Opening
        /// <summary>
        /// Runs each time the context menu is about to open, so the item states follow the active
        /// row at that moment.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try 
            {
                // Delete and View are enabled only when the active row has a scheme id in column
                // 33.
                if (fpsMktWatchSheet.Cells[fpsMktWatchSheet.ActiveRowIndex, 33].Text == string.Empty)
                {
                    mnuDeleteScheme.Enabled = false;
                    mnuViewSchemeDtls.Enabled = false;
                }
                else
                {
                    // A non-empty scheme id enables both items again, since an earlier opening may
                    // have disabled them.
                    mnuDeleteScheme.Enabled = true;
                    mnuViewSchemeDtls.Enabled = true;
                }


               // When distribution is allowed, Add Multiple Schemes is hidden. Nothing in this
               // form makes it visible again.
               if( clsVariables.gbDistributionAllowed == true )
               {
                   // Both Visible and Enabled are cleared, so the item can be neither seen nor
                   // clicked.
                   mnuAddMultipleSchemes.Visible = false;
                   mnuAddMultipleSchemes.Enabled = false;
               }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "contextMenuStrip1_Opening", ex);
            }
        }
        #endregion
        #region saveNAVWatchToolStripMenuItem_Click
        /// <summary>
        /// Menu equivalent of Ctrl+S, with the same prompt and the same outcomes for Yes, No and
        /// Cancel.
        /// </summary>
        private void mnuSaveNAVWatch_Click(object sender, EventArgs e)
        {
            try
            {
                cancelFormClose = false;
                // As with Ctrl+S, Cancel leaves cancelFormClose set. This affects the next dispose
                // even though no close is in progress.
                string processTask = Convert.ToString(MessageBox.Show("Do you want to save NAV WatchList? ", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNoCancel));
                if (processTask == DialogResult.Yes.ToString())
                {
                    SaveWatchList();

                }
                if (processTask == DialogResult.Cancel.ToString())
                {
                    cancelFormClose = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Security, "frmMKTWatch", "saveNAVWatchToolStripMenuItem_Click", ex);
            }
        }
        #endregion
        #region fpSprMktWatch_MouseClick
        /// <summary>
        /// Handles right clicks on the grid only. Other mouse buttons do nothing here.
        /// </summary>
        private void fpSprMktWatch_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The foreach casts each item to ToolStripMenuItem. The cast holds because the
                // designer adds only ToolStripMenuItem entries to cmsNAV, and a separator or any
                // other item type in the menu would make it throw.
                foreach (ToolStripMenuItem tsItem in cmsNAV.Items)
                {

                    // Menu items are styled only once. As soon as an item already has the theme
                    // colour the loop stops, so a theme change after the first styling is not
                    // picked up.
                    if (tsItem.BackColor == clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor))
                        return;
                    else
                    {
                        // The theme colour is looked up again for each item. ConvertToColor turns
                        // the theme's stored value into a Color.
                        tsItem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                        // Each item gets a new regular Verdana 8 font on each styling pass.
                        tsItem.Font = new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Regular);
                        tsItem.AutoSize = true;
                        // The negative vertical padding tightens each menu item.
                        tsItem.Padding = new Padding(0, -2, 0, -2);
                    }
                }
            }
        }
        #endregion
        #region SetBackgroundColor
        /// <summary>
        /// Reapplies the shared watch colours to the control and to every row. Unlike the Populate
        /// methods, it also recolours rows that were added before a colour change.
        /// </summary>
        public void SetBackgroundColor()
        {
            // Row index, advanced once for each row the loop visits.
            int i = 0;

            // If the foreground and background match, both are reset to the white-on-black
            // defaults so text stays readable. This is the same rule used when loading the
            // settings.
            if ( clsVariables.colorMFMktWatchForeColor == clsVariables.colorMFMktWatchBackColor)
            {
                clsVariables.colorMFMktWatchForeColor = defaultForeColor;
                clsVariables.colorMFMktWatchBackColor = defaultBackColor;
            }
            fpsMktWatch.BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
            // The row variable is unused. The loop walks indices 0..RowCount-1 through i and
            // recolours every row, including the trailing blank one.
            foreach (Row dr in fpsMktWatchSheet.Rows)
            {
                // For example, with four rows the loop sets rows 0 to 3, and the last of these is
                // the trailing blank row.
                fpsMktWatchSheet.Rows[i].BackColor = clsVariables.colorMFMktWatchBackColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchBackColor : defaultBackColor;
                fpsMktWatchSheet.Rows[i].ForeColor = clsVariables.colorMFMktWatchForeColor.ToArgb() != 0 ? clsVariables.colorMFMktWatchForeColor : defaultForeColor;
                i++;
            }
           
        }
        #endregion
        #region MyFocusIndicator
        /// <summary>
        /// InitializeSpread assigns an instance of this class to the grid's FocusRenderer.
        /// </summary>
        private class MyFocusIndicator : IFocusIndicatorRenderer
        {

            /// <summary>
            /// Painting nothing hides the grid's focus rectangle.
            /// </summary>
            void IFocusIndicatorRenderer.Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
            {
            }
        }
        #endregion MyFocusIndicator
        #region fpsMktWatch_CellClick
        private void fpsMktWatch_CellClick(object sender, CellClickEventArgs e)
        {
        }
        #endregion

        #region Designer
        /// <summary>
        /// A Cancel answer to any of the save prompts sets cancelFormClose, and while it is set
        /// this method returns at once. The container's components and base.Dispose are then never
        /// reached, so the form's disposal is skipped. The flag is cleared again only when the next
        /// save prompt opens, so a Cancel answered earlier from Ctrl+S or the menu still applies
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (cancelFormClose)
            {
                return;
            }
            // components holds the context menu, so this call releases the menu when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup, several of whose settings are replaced at run time.
        /// InitializeSpread installs another skin and named styles, InitializeMWSettings cuts the
        /// 20 rows down to 1, and Load resizes the form. With the sheet's Protect on, a cell
        /// refuses edits only when its style is locked; the sheet's default style is unlocked, and
        /// cell (0,0) is the only cell locked here. All event wiring for KeyDown, MouseClick,
        /// CellClick, the menu items, Load, Resize and FormClosed is made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer2 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer2 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer3 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMKTWatch));
            this.fpsMktWatch = new FarPoint.Win.Spread.FpSpread();
            this.cmsNAV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddSceheme = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewSchemeDtls = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddMultipleSchemes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveNAVWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.fpsMktWatchSheet = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktWatch)).BeginInit();
            this.cmsNAV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktWatchSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsMktWatch
            // 
            this.fpsMktWatch.AccessibleDescription = "fpsMktWatch, Sheet1, Row 0, Column 0, ";
            this.fpsMktWatch.BackColor = System.Drawing.Color.White;
            this.fpsMktWatch.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpsMktWatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsMktWatch.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.ColumnHeaders;
            this.fpsMktWatch.ContextMenuStrip = this.cmsNAV;
            this.fpsMktWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsMktWatch.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpsMktWatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsMktWatch.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpsMktWatch.HorizontalScrollBar.Name = "";
            this.fpsMktWatch.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpsMktWatch.Location = new System.Drawing.Point(0, 0);
            this.fpsMktWatch.Name = "fpsMktWatch";
            namedStyle1.BackColor = System.Drawing.Color.DimGray;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.Name = null;
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.Silver;
            enhancedColumnHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle1.Renderer = enhancedColumnHeaderRenderer1;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.Color.DimGray;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.Name = null;
            enhancedRowHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.White;
            enhancedRowHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.Silver;
            enhancedRowHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle2.Renderer = enhancedRowHeaderRenderer1;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.DimGray;
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedCornerRenderer1.ActiveBackgroundColor = System.Drawing.Color.LightGray;
            enhancedCornerRenderer1.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer1.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle3.Renderer = enhancedCornerRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle4.CellType = generalCellType1;
            namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle4.Renderer = generalCellType1;
            namedStyle5.BackColor = System.Drawing.SystemColors.Control;
            namedStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            rowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            rowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            rowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            rowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            rowHeaderRenderer1.Name = null;
            rowHeaderRenderer1.TextRotationAngle = 0D;
            rowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle5.Renderer = rowHeaderRenderer1;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle6.BackColor = System.Drawing.SystemColors.Control;
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            columnHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            columnHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            columnHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            columnHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            columnHeaderRenderer1.Name = null;
            columnHeaderRenderer1.TextRotationAngle = 0D;
            columnHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle6.Renderer = columnHeaderRenderer1;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle7.BackColor = System.Drawing.SystemColors.Control;
            namedStyle7.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.Locked = false;
            rowHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            rowHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            rowHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            rowHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            rowHeaderRenderer2.Name = null;
            rowHeaderRenderer2.TextRotationAngle = 0D;
            rowHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle7.Renderer = rowHeaderRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle8.BackColor = System.Drawing.SystemColors.Control;
            namedStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Renderer = cornerRenderer1;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsMktWatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsMktWatch.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.fpsMktWatch.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsMktWatchSheet});
            this.fpsMktWatch.Size = new System.Drawing.Size(682, 254);
            namedStyle9.BackColor = System.Drawing.SystemColors.Control;
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            columnHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            columnHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            columnHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            columnHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            columnHeaderRenderer2.Name = null;
            columnHeaderRenderer2.TextRotationAngle = 0D;
            columnHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle9.Renderer = columnHeaderRenderer2;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle9;
            namedStyle10.BackColor = System.Drawing.SystemColors.Control;
            namedStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Renderer = cornerRenderer2;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle10;
            spreadSkin1.FocusRenderer = defaultFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin1";
            namedStyle11.BackColor = System.Drawing.SystemColors.Control;
            namedStyle11.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle11.Locked = false;
            rowHeaderRenderer3.BackColor2 = System.Drawing.Color.Empty;
            rowHeaderRenderer3.DarkColor = System.Drawing.Color.Empty;
            rowHeaderRenderer3.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            rowHeaderRenderer3.LightColor = System.Drawing.Color.Empty;
            rowHeaderRenderer3.Name = null;
            rowHeaderRenderer3.TextRotationAngle = 0D;
            rowHeaderRenderer3.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle11.Renderer = rowHeaderRenderer3;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.RowHeaderDefaultStyle = namedStyle11;
            spreadSkin1.ScrollBarRenderer = defaultScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpsMktWatch.Skin = spreadSkin1;
            this.fpsMktWatch.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5,
            namedStyle6,
            namedStyle7,
            namedStyle8});
            this.fpsMktWatch.TabIndex = 0;
            this.fpsMktWatch.TabStrip.DefaultSheetTab.BackColor = System.Drawing.Color.White;
            this.fpsMktWatch.TabStripRatio = 0.543408360128617D;
            this.fpsMktWatch.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpsMktWatch.VerticalScrollBar.Name = "";
            this.fpsMktWatch.VerticalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpsMktWatch.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsMktWatch.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsMktWatch_CellClick);
            this.fpsMktWatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSprMktWatch_KeyDown);
            this.fpsMktWatch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fpSprMktWatch_MouseClick);
            // 
            // cmsNAV
            // 
            this.cmsNAV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSceheme,
            this.mnuDeleteScheme,
            this.mnuViewSchemeDtls,
            this.mnuAddMultipleSchemes,
            this.mnuSaveNAVWatch});
            this.cmsNAV.Name = "contextMenuStrip1";
            this.cmsNAV.Size = new System.Drawing.Size(194, 114);
            this.cmsNAV.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuAddSceheme
            // 
            this.mnuAddSceheme.Name = "mnuAddSceheme";
            this.mnuAddSceheme.Size = new System.Drawing.Size(193, 22);
            this.mnuAddSceheme.Text = "Add Scheme";
            this.mnuAddSceheme.Click += new System.EventHandler(this.mnuAddSceheme_Click);
            // 
            // mnuDeleteScheme
            // 
            this.mnuDeleteScheme.Name = "mnuDeleteScheme";
            this.mnuDeleteScheme.Size = new System.Drawing.Size(193, 22);
            this.mnuDeleteScheme.Text = "Delete Scheme";
            this.mnuDeleteScheme.Click += new System.EventHandler(this.mnuDeleteScheme_Click);
            // 
            // mnuViewSchemeDtls
            // 
            this.mnuViewSchemeDtls.Name = "mnuViewSchemeDtls";
            this.mnuViewSchemeDtls.Size = new System.Drawing.Size(193, 22);
            this.mnuViewSchemeDtls.Text = "View Scheme Details ";
            this.mnuViewSchemeDtls.Click += new System.EventHandler(this.mnuViewSchemeDtls_Click);
            // 
            // mnuAddMultipleSchemes
            // 
            this.mnuAddMultipleSchemes.Name = "mnuAddMultipleSchemes";
            this.mnuAddMultipleSchemes.Size = new System.Drawing.Size(193, 22);
            this.mnuAddMultipleSchemes.Text = "Add Multiple Schemes";
            this.mnuAddMultipleSchemes.Click += new System.EventHandler(this.mnuAddMultipleSchemes_Click);
            // 
            // mnuSaveNAVWatch
            // 
            this.mnuSaveNAVWatch.Name = "mnuSaveNAVWatch";
            this.mnuSaveNAVWatch.Size = new System.Drawing.Size(193, 22);
            this.mnuSaveNAVWatch.Text = "Save NAV Watch";
            this.mnuSaveNAVWatch.Click += new System.EventHandler(this.mnuSaveNAVWatch_Click);
            // 
            // fpsMktWatchSheet
            // 
            this.fpsMktWatchSheet.Reset();
            this.fpsMktWatchSheet.SheetName = "Sheet1";
            this.fpsMktWatchSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsMktWatchSheet.ColumnCount = 38;
            this.fpsMktWatchSheet.RowCount = 20;
            this.fpsMktWatchSheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("MutualFundscustom", System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.None, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpsMktWatchSheet.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpsMktWatchSheet.Cells.Get(0, 0).CellType = textCellType1;
            this.fpsMktWatchSheet.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsMktWatchSheet.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpsMktWatchSheet.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 0).Locked = true;
            this.fpsMktWatchSheet.Cells.Get(0, 0).Value = "";
            this.fpsMktWatchSheet.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Cells.Get(0, 31).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 32).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 33).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 34).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Cells.Get(0, 35).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Cells.Get(0, 36).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsMktWatchSheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsMktWatchSheet.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpsMktWatchSheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsMktWatchSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsMktWatchSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpsMktWatchSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktWatchSheet.Columns.Get(31).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(32).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(33).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(34).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(35).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMktWatchSheet.Columns.Get(36).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.Columns.Get(37).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktWatchSheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.DefaultStyle.Locked = false;
            this.fpsMktWatchSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsMktWatchSheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.FilterBar.DefaultStyle.Locked = false;
            this.fpsMktWatchSheet.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpsMktWatchSheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.FilterBarHeaderStyle.Locked = false;
            this.fpsMktWatchSheet.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpsMktWatchSheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.GrayAreaBackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpsMktWatchSheet.Protect = true;
            this.fpsMktWatchSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsMktWatchSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.RowHeader.DefaultStyle.Locked = false;
            this.fpsMktWatchSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpsMktWatchSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.RowHeader.Visible = false;
            this.fpsMktWatchSheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMktWatchSheet.SheetCornerStyle.Locked = false;
            this.fpsMktWatchSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpsMktWatchSheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsMktWatchSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsMktWatchSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpsMktWatchSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmMKTWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(682, 254);
            this.Controls.Add(this.fpsMktWatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMKTWatch";
            this.ShowInTaskbar = false;
            this.Text = "NAV Watchlist";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMKTWatch_FormClosed);
            this.Load += new System.EventHandler(this.frmMKTWatch_Load);
            this.Resize += new System.EventHandler(this.frmMKTWatch_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktWatch)).EndInit();
            this.cmsNAV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktWatchSheet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
