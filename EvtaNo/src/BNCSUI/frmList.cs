/*
 * Shows a small borderless pick list that drops down under a security field on one of several
 * owner forms and hands the chosen line back to that form. Nothing here adds items to lstDisplay,
 * which is internal, so its items come from the code that creates the form. That code also sets
 * EnumForm, EnumSimultaneous and LeftMargin before the form loads, and frmList_Load reads them to
 * place and size the popup next to the owner reached through clsMain.gobjFrmMdi. Enter, Tab or a
 * double-click copies lstDisplay.Text into the matching owner, closes the popup and clears
 * clsMain.gobjFrmMdi.gobjfrmList. Escape closes without copying anything.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmList : Form
    {
        /// <summary>
        /// Horizontal pixel offset added to the owner's Left by the NewOrderInstruction,
        /// OrderEntry, CostOfCarry, SimultaneousOrderEntry and CoverOrder cases in frmList_Load.
        /// The other cases align to a text box's own Left and ignore it.
        /// </summary>
        private int leftMargin;

        public int LeftMargin
        {
            get { return leftMargin; }
            set { leftMargin = value; }
        }

        /// <summary>
        /// Selects which owner form the popup is placed next to and which one receives the chosen
        /// text. It is read in frmList_Load and in every commit path. The default MarketWatch has
        /// no case anywhere in this class, so if it is left unchanged the popup keeps its designer
        /// position and size and selects nothing. Enter, Tab and double-click then do nothing, and
        /// only Escape closes it.
        /// </summary>
        private clsConstantsEnums.EnumForms _enumForm = clsConstantsEnums.EnumForms.MarketWatch;
        public clsConstantsEnums.EnumForms EnumForm
        {
            get
            {
                return _enumForm;
            }
            set
            {
                _enumForm = value;
            }
        }

        /// <summary>
        /// Only consulted when EnumForm is SimultaneousOrderEntry, to tell which of the owner's two
        /// security fields the list serves. A value other than Security1 or Security2 leaves the
        /// popup unplaced in Load and passes nothing back on commit, though the popup still closes.
        /// </summary>
        private clsConstantsEnums.EnumSimultaneous _enumSimultaneous;
        public clsConstantsEnums.EnumSimultaneous EnumSimultaneous
        {
            get
            {
                return _enumSimultaneous;
            }
            set
            {
                _enumSimultaneous = value;
            }
        }

        /// <summary>
        /// To avoid the flickering when the form is activated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Demands unmanaged-code permission before reading the base parameters, so a caller
            // without it gets a security exception instead of the parameters. It then ORs one
            // extended-style bit into ExStyle, keeping every style the base form already set.
            get
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Builds the controls only. Placement waits for Load, so EnumForm, EnumSimultaneous and
        /// LeftMargin can be set between construction and showing.
        /// </summary>
        public frmList()
        {
            InitializeComponent();
        }

        private void frmList_Load(object sender, EventArgs e)
        {
            // GetFormSettings takes the form by ref, so it is passed through a local Form variable
            // with the Popup window type before any position is set below.
            Form objForm = this;
            clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.Popup);
            // With KeyPreview on, the form receives key events before the focused list does.
            this.KeyPreview = true;

            // Each case positions the popup from the owner's screen position plus a per-owner
            // offset, fixes its size, docks the list to fill it, focuses the list and selects the
            // first item. Setting SelectedIndex to 0 needs at least one item; on an empty list it
            // throws ArgumentOutOfRangeException, so items must be added before the form loads.
            switch (EnumForm)
            {
                case clsConstantsEnums.EnumForms.NewOrderInstruction:
                    // Example: an owner at Top 100 and Left 200 with LeftMargin 30 gives Top 160
                    // and Left 229, with a 92 by 71 popup.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.Top + 60;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.Left + LeftMargin - 1;
                    this.Height = 71;
                    this.Width = 92;

                    // Docking fill makes the list take the form's whole client area, replacing the
                    // designer's 140 by 67 list size at 2,2.
                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.Mask:
                    // Top is the owner's bottom edge (Top plus Height), so the list opens just
                    // under the whole Mask form. Left is the owner's Left plus txtSecurityId's
                    // Left, minus 1.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmMask.Top + clsMain.gobjFrmMdi.gobjfrmMask.Height;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmMask.Left + clsMain.gobjFrmMdi.gobjfrmMask.txtSecurityId.Left - 1;
                    this.Height = 71;
                    this.Width = 122;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.OrderEntry:
                    this.Top = clsMain.gobjFrmMdi.gobjfrmOrderEntry.Top + 45;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmOrderEntry.Left + LeftMargin - 1;
                    this.Height = 71;
                    this.Width = 122;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.CostOfCarry:
                    // Unlike the other LeftMargin cases, this one adds 6 rather than subtracting
                    // 1, and it uses a 133-pixel width.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmCostOfCarry.Top + 62;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmCostOfCarry.Left + LeftMargin + 6;
                    this.Height = 71;
                    this.Width = 133;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.OrderEntryDrv:
                    this.Top = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Top + 40;
                    // Ignores LeftMargin and aligns to txtSecId's Left instead, using a fixed Top
                    // offset of 40.
                    this.Left = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Left + clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.txtSecId.Left - 1;
                    this.Height = 71;
                    this.Width = 92;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.SimultaneousOrderEntry:
                    // The two security fields share the owner's Left and LeftMargin and differ
                    // only in Top: 45 for Security1 and 72 for Security2, so the second list opens
                    // 27 pixels lower. Any other EnumSimultaneous value matches neither case and
                    // leaves the popup where the designer put it, with nothing selected.
                    switch (EnumSimultaneous)
                    {
                        case clsConstantsEnums.EnumSimultaneous.Security1:
                            this.Top = clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.Top + 45;
                            this.Left = clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.Left + LeftMargin - 1;
                            this.Height = 71;
                            this.Width = 122;

                            this.lstDisplay.Dock = DockStyle.Fill;
                            lstDisplay.Focus();
                            lstDisplay.SelectedIndex = 0;
                            break;

                        case clsConstantsEnums.EnumSimultaneous.Security2:
                            this.Top = clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.Top + 72;
                            this.Left = clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.Left + LeftMargin - 1;
                            this.Height = 71;
                            this.Width = 122;

                            this.lstDisplay.Dock = DockStyle.Fill;
                            lstDisplay.Focus();
                            lstDisplay.SelectedIndex = 0;
                            break;
                    }
                    break;

                case clsConstantsEnums.EnumForms.AdhocHoldRelease:
                    // Top adds the text box's Top within the owner plus 75, and the width copies
                    // txtSecurityId's width so the list matches the box. Example: an owner at Top
                    // 50 with a box at Top 20 gives Top 145.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Top + clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtSecurityId.Top + 75;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Left + clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtSecurityId.Left + 14;
                    this.Height = 71;
                    this.Width = clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtSecurityId.Width;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.CoverOrder:
                    // Height is 80 here, against 71 in every other case, and the width follows
                    // txtSecurityId.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmCoverOrders.Top + 62;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmCoverOrders.Left + LeftMargin + 2;
                    this.Height = 80;
                    this.Width = clsMain.gobjFrmMdi.gobjfrmCoverOrders.txtSecurityId.Width;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.Obligation:
                    // Same text-box-relative scheme as AdhocHoldRelease, with offsets of 45 down
                    // and 5 across from txtSecurityID.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmObligation.Top + clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Top + 45;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmObligation.Left + clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Left + 5;
                    this.Height = 71;
                    this.Width = clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Width;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.AddMulSecurity:
                    // Same scheme again, anchored to txtSymbol with offsets of 50 down and 8
                    // across.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.Top + clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Top + 50;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.Left + clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Left + 8;
                    this.Height = 71;
                    this.Width = clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Width;

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;

                case clsConstantsEnums.EnumForms.Graph:
                    // The Graph owner exposes its security box through heightTxtSecId,
                    // leftTxtSecId and widthTxtSecId. Top uses the height value plus 3, and the
                    // width copies widthTxtSecId.
                    this.Top = clsMain.gobjFrmMdi.gobjfrmGraph.Top + clsMain.gobjFrmMdi.gobjfrmGraph.heightTxtSecId() + 3;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmGraph.Left + clsMain.gobjFrmMdi.gobjfrmGraph.leftTxtSecId() + 5;
                    this.Height = 71;
                    this.Width = clsMain.gobjFrmMdi.gobjfrmGraph.widthTxtSecId();

                    this.lstDisplay.Dock = DockStyle.Fill;
                    lstDisplay.Focus();
                    lstDisplay.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Enter or Tab commits the selected line. The owner is updated first, while the list still
        /// holds the selection. Then the popup closes, and clsMain.gobjFrmMdi.gobjfrmList is
        /// cleared so the main form no longer refers to it.
        /// </summary>
        private void lstDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // NewOrderInstruction, OrderEntry, CostOfCarry, OrderEntryDrv, AdhocHoldRelease
                // and CoverOrder take the text through SetSecurity. Mask, Obligation and
                // AddMulSecurity have it written straight into a text box's Text, and Graph uses
                // setSecurityfromList. Any EnumForm without a case leaves the popup open.
                switch (EnumForm)
                {
                    case clsConstantsEnums.EnumForms.NewOrderInstruction:
                        clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Mask:
                        clsMain.gobjFrmMdi.gobjfrmMask.txtSecurityId.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.OrderEntry:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.CostOfCarry:
                        clsMain.gobjFrmMdi.gobjfrmCostOfCarry.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.OrderEntryDrv:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.SimultaneousOrderEntry:
                        // The text goes to the owner's SetSecurity together with the field flag.
                        // The popup closes afterwards even when EnumSimultaneous matches neither
                        // case, and in that case nothing is passed back.
                        switch (EnumSimultaneous)
                        {
                            case clsConstantsEnums.EnumSimultaneous.Security1:
                                clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security1);
                                break;

                            case clsConstantsEnums.EnumSimultaneous.Security2:
                                clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security2);
                                break;
                        }
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.AdhocHoldRelease:
                        clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.CoverOrder:
                        clsMain.gobjFrmMdi.gobjfrmCoverOrders.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Obligation:
                        clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.AddMulSecurity:
                        clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Graph:
                        clsMain.gobjFrmMdi.gobjfrmGraph.setSecurityfromList(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the popup and clears the main form's reference without writing
                // anything to the owner. It works whatever EnumForm holds, unlike the commit keys.
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmList = null;
            }
        }

        /// <summary>
        /// ProcessCmdKey sees command keys before the focused control's KeyDown, so Tab is
        /// committed here using the same owner mapping as lstDisplay_KeyDown. The attribute demands
        /// full trust from callers of this override.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Only a bare Tab matches. Shift+Tab carries a modifier in keyData and goes straight
            // to the base processing.
            if (keyData == Keys.Tab)
            {
                switch (EnumForm)
                {
                    case clsConstantsEnums.EnumForms.NewOrderInstruction:
                        clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Mask:
                        clsMain.gobjFrmMdi.gobjfrmMask.txtSecurityId.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.OrderEntry:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.CostOfCarry:
                        clsMain.gobjFrmMdi.gobjfrmCostOfCarry.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.OrderEntryDrv:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.SimultaneousOrderEntry:
                        switch (EnumSimultaneous)
                        {
                            case clsConstantsEnums.EnumSimultaneous.Security1:
                                clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security1);
                                break;

                            case clsConstantsEnums.EnumSimultaneous.Security2:
                                clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security2);
                                break;
                        }
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.AdhocHoldRelease:
                        clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.CoverOrder:
                        clsMain.gobjFrmMdi.gobjfrmCoverOrders.SetSecurity(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Obligation:
                        clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.AddMulSecurity:
                        clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Text = lstDisplay.Text;
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;

                    case clsConstantsEnums.EnumForms.Graph:
                        clsMain.gobjFrmMdi.gobjfrmGraph.setSecurityfromList(lstDisplay.Text);
                        this.Close();
                        clsMain.gobjFrmMdi.gobjfrmList = null;
                        break;


                }
            }
            // The base result is returned in every case, including after a Tab commit has closed
            // the form, so this override never reports the key as handled on its own.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A double-click commits with the same owner mapping as Enter. The case order differs from
        /// the key handlers, but each EnumForm reaches the same owner call, and there is no
        /// Escape-style close-only path here.
        /// </summary>
        private void lstDisplay_DoubleClick(object sender, EventArgs e)
        {
            switch (EnumForm)
            {
                case clsConstantsEnums.EnumForms.NewOrderInstruction:
                    clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.Mask:
                    clsMain.gobjFrmMdi.gobjfrmMask.txtSecurityId.Text = lstDisplay.Text;
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.OrderEntry:
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.CostOfCarry:
                    clsMain.gobjFrmMdi.gobjfrmCostOfCarry.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.SimultaneousOrderEntry:
                    switch (EnumSimultaneous)
                    {
                        case clsConstantsEnums.EnumSimultaneous.Security1:
                            clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security1);
                            break;

                        case clsConstantsEnums.EnumSimultaneous.Security2:
                            clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.SetSecurity(lstDisplay.Text, clsConstantsEnums.EnumSimultaneous.Security2);
                            break;
                    }
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.OrderEntryDrv:
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.AdhocHoldRelease:
                    clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.CoverOrder:
                    clsMain.gobjFrmMdi.gobjfrmCoverOrders.SetSecurity(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.Obligation:
                    clsMain.gobjFrmMdi.gobjfrmObligation.txtSecurityID.Text = lstDisplay.Text;
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.AddMulSecurity:
                    clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.txtSymbol.Text = lstDisplay.Text;
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;

                case clsConstantsEnums.EnumForms.Graph:
                    clsMain.gobjFrmMdi.gobjfrmGraph.setSecurityfromList(lstDisplay.Text);
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmList = null;
                    break;
            }
        }
    }
}
