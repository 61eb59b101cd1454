using System;
using System.Collections.Generic;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public static class clsUICommon
    {
        public enum EnumReadAppFile
        {
            ReadAppConfig = 1,
            ReadAppSettings = 2
        }
        // Milliseconds an order-entry pop-up waits after sending before it offers to unload (60 s, as the order unload timers).
        public static int CountDownTimerIntervel = 60000;
        public static void GetFormSettings(ref Form pobjForm, clsConstantsEnums.EnumFormWindowType formWindowType)
        {
            try
            {
                //Form settings for all forms
                Color ObjBCTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor); // application theme
                Color ObjFCTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIForeColor); // application theme
                Color objSPHTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor); // application theme
                Color objSPHFCTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderForeColor); // application theme

                // During pre-opening queries both client query screens use a fixed Thistle and
                // Black palette instead of the theme, so they stand out. SetScreenLayout repeats
                // the same test for their controls.
                if ((pobjForm.Name == "frmClientQuery" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.Preopening) || (pobjForm.Name == "frmSpreadClientQuery" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.Preopening))
                {
                    ObjBCTheme = Color.Thistle;
                    ObjFCTheme = Color.Black;
                }

                switch (clsBALCommon.gobjclsVariable.RtlLayoutValue)
                {
                    // With TradeTime the form inherits its direction from its parent, and its
                    // controls are left untouched.
                    case (short)clsConstantsEnums.EnumRTLLayout.TradeTime:
                        pobjForm.RightToLeft = RightToLeft.Inherit;
                        break;
                    case (short)clsConstantsEnums.EnumRTLLayout.LTR:
                        // RightToLeft and RightToLeftLayout are set together, because in Windows
                        // Forms RightToLeftLayout only mirrors the form while RightToLeft is Yes.
                        pobjForm.RightToLeft = RightToLeft.No; // if no the textbox control text will be right to left, it cannot be changed by layout
                        pobjForm.RightToLeftLayout = false;
                        for (int i = 0; (i <= (pobjForm.Controls.Count - 1)); i++)
                        {
                            Control ctrl = pobjForm.Controls[i];
                            // Breaking here leaves only the loop. The market watch form and the
                            // forms listed below therefore still get the theme colours, maximize
                            // box, border style, taskbar and scaling settings that follow the switch.
                            if (pobjForm.GetType() == typeof(frmMarketWatch))
                                break;
                            // These forms keep their own control layout. The check sits inside the
                            // loop, so it runs only when the form has at least one control; a form
                            // with no controls falls through to the settings below.
                            if (pobjForm.Name == "frmAlgoOrderCreater" || pobjForm.Name == "frmMask" || pobjForm.Name == "frmNewOrderInstruction" || pobjForm.Name == "frmSecInfo" || pobjForm.Name == "frmOrderEntry" || pobjForm.Name == "frmOrderEntryDrv" || pobjForm.Name == "frmPriceWarning" || pobjForm.Name == "frmFillDetails" || pobjForm.Name == "frmSimultaneousOrderEntry" || pobjForm.Name == "frmSpreadOrderEntry" || pobjForm.Name == "frmBcastStatus" || pobjForm.Name == "frmOBDecPlaces" || pobjForm.Name == "frmManualFills" || pobjForm.Name == "frmStatusScreen")
                                break;
                            // Passing false sets every child control's RightToLeft to No, even
                            // though the RTL branch sets the form itself to Yes.
                            SetScreenLayout(ref ctrl, false, pobjForm.Name);
                        }
                        break;
                    case (short)clsConstantsEnums.EnumRTLLayout.RTL:
                        pobjForm.RightToLeft = RightToLeft.Yes; // if yes the textbox control text will be left to right, it cannot be changed by layout
                        pobjForm.RightToLeftLayout = true;
                        for (int i = 0; (i <= (pobjForm.Controls.Count - 1)); i++)
                        {
                            Control ctrl = pobjForm.Controls[i];
                            if (pobjForm.GetType() == typeof(frmMarketWatch))
                                break;
                            if (pobjForm.Name == "frmAlgoOrderCreater" || pobjForm.Name == "frmMask" || pobjForm.Name == "frmNewOrderInstruction" || pobjForm.Name == "frmSecInfo" || pobjForm.Name == "frmOrderEntry" || pobjForm.Name == "frmOrderEntryDrv" || pobjForm.Name == "frmPriceWarning" || pobjForm.Name == "frmFillDetails" || pobjForm.Name == "frmSimultaneousOrderEntry" || pobjForm.Name == "frmSpreadOrderEntry" || pobjForm.Name == "frmBcastStatus" || pobjForm.Name == "frmOBDecPlaces" || pobjForm.Name == "frmManualFills" || pobjForm.Name == "frmStatusScreen")
                                break;
                            SetScreenLayout(ref ctrl, false, pobjForm.Name);
                        }
                        break;
                }

                // Colours are applied after the layout loop, so child controls take their colours
                // from SetScreenLayout rather than inheriting these.
                pobjForm.BackColor = ObjBCTheme;
                pobjForm.ForeColor = ObjFCTheme;

                // disable maximize box
                if (pobjForm.Name == "frmBulkOrderCreate" || pobjForm.Name == "frmMultiOrderCreate")
                {
                    // These two forms lose the whole control box, which removes the minimize and
                    // close buttons along with maximize.
                    pobjForm.ControlBox = false;
                }
                pobjForm.MaximizeBox = false;

                if (formWindowType == clsConstantsEnums.EnumFormWindowType.SizableTool)
                {
                    pobjForm.FormBorderStyle = FormBorderStyle.SizableToolWindow; // to (enable / disable) resize and (hide / show) form in taskbar
                }
                else if (formWindowType == clsConstantsEnums.EnumFormWindowType.FixedTool)
                {
                    pobjForm.FormBorderStyle = FormBorderStyle.FixedToolWindow; // for mdi masking in application
                }
                else if (formWindowType == clsConstantsEnums.EnumFormWindowType.None)
                {
                    pobjForm.FormBorderStyle = FormBorderStyle.None; // no borders and no taskbar
                }
                // This applies to every form whatever window type was passed. A type other than
                // the three handled keeps the border style set in its designer.
                pobjForm.ShowInTaskbar = false; // for mdi masking in application
                // Font scaling relies on the Verdana font that SetScreenLayout assigns to each
                // control.
                pobjForm.AutoScaleMode = AutoScaleMode.Font;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a form whose styling fails still opens
                // with partial settings.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, ex);
            }
        }

        /// <summary>
        /// Recursively applies theme colours, the Verdana font and text direction to a control and
        /// all its descendants. The first matching type test wins, so order matters: TextBoxEx and
        /// MaskedTextBox must come before TextBox, and TabControlEx before TabControl.
        /// </summary>
        public static void SetScreenLayout(ref Control pobjControl, bool pblnRtlValue, string formName)
        {
            //application theme forms settings
            Color ObjBCTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            Color ObjFCTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIForeColor);
            Color ObjMenuBackColorTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
            Color objNonEditableControlTheme = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            Color ContextMenuStripBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            //form settings if query with theme selection
            if ((formName == "frmClientQuery" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.Preopening) || (formName == "frmSpreadClientQuery" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.Preopening))
            {
                ObjBCTheme = Color.Thistle;
                ObjFCTheme = Color.Black;
                objNonEditableControlTheme = Color.LavenderBlush;
            }

            // Controls with these names are never given a RightToLeft value and keep whatever
            // direction they already had.
            if (!((pobjControl.Name == "wbBannner" || pobjControl.Name == "wbSIPTerms" || pobjControl.Name == "wbDisplay" || pobjControl.Name == "wbSwitchTerms")))
            {
                if (pblnRtlValue == true)
                { pobjControl.RightToLeft = RightToLeft.Yes; }
                else
                { pobjControl.RightToLeft = RightToLeft.No; }
            }

            // Only the font family changes; the control's size is kept. The new Font also drops
            // any bold or italic style the control had.
            pobjControl.Font = new System.Drawing.Font("Verdana", pobjControl.Font.Size);

            if (pobjControl is Button)
            {
                ((Button)(pobjControl)).FlatStyle = FlatStyle.Flat;
                ((Button)(pobjControl)).BackColor = ObjBCTheme;
            }
            else if (pobjControl is TextBoxEx)
            {
               ((TextBoxEx)(pobjControl)).ShortcutsEnabled = false; // do not allow user to update data by pressing ctrl+v,ctrl+x,ctrl+V,ctrl+X & also disables previous values so that user cannot retrieve the old data
               ((TextBoxEx)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is MaskedTextBox)
            {
               ((MaskedTextBox)(pobjControl)).ShortcutsEnabled = false;// Avoid user to modify property through arrow
               ((MaskedTextBox)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is TextBox)
            {
                ((TextBox)(pobjControl)).ShortcutsEnabled = false; // Avoid user to modify property through arrow
                ((TextBox)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is TabControlEx)
            {
                ((TabControlEx)(pobjControl)).DrawMode = TabDrawMode.OwnerDrawFixed;
                ((TabControlEx)(pobjControl)).Multiline = true;
                ((TabControlEx)(pobjControl)).SizeMode = TabSizeMode.FillToRight;
                // backcolor will be set only while drawing in tabwindow class
                foreach (TabPage page in ((TabControlEx)(pobjControl)).TabPages)
                {
                    page.BackColor = ObjBCTheme;
                }
            }
            else if (pobjControl is TabControl) // applicable for floating windows
            {
                // backcolor will be set only while drawing in tabwindow class
                foreach (TabPage page in ((TabControl)(pobjControl)).TabPages)
                {
                    page.BackColor = ObjBCTheme;
                }
            }
            else if (pobjControl is ComboBox)
            {
                ((ComboBox)(pobjControl)).DropDownStyle = ComboBoxStyle.DropDownList;
                ((ComboBox)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is GroupBox)
            {
                // Groups on the cover orders screen stay transparent, so the form colour shows
                // through.
                if (formName == "frmModCanSlicedOrder" && ((GroupBox)pobjControl).Name == "gbVTPerIncQty")
                {
                    ((GroupBox)(pobjControl)).BackColor = ObjBCTheme;
                }
                else if (formName == "frmCreateBasket" && ((GroupBox)pobjControl).Name == "grpBasketList")
                {
                    ((GroupBox)(pobjControl)).BackColor = ObjBCTheme;
                }
                else if (formName == "frmCoverOrders")
                {
                    ((GroupBox)(pobjControl)).BackColor = Color.Transparent;

                }
                else
                {
                    ((GroupBox)(pobjControl)).BackColor = ObjBCTheme;
                }
            }
            else if (pobjControl is Panel)
            {
                
                // Depth bar panels get no border; every other panel gets a single-line border.
                if (formName == "frmDepthBar")
                {
                    ((Panel)(pobjControl)).BorderStyle = BorderStyle.None;
                    ((Panel)(pobjControl)).BackColor = ObjBCTheme;
                }
                else if (formName == "frmModCanSlicedOrder" && ((Panel)pobjControl).Name == "pnlVTPerIncQty")
                {
                    ((Panel)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                    ((Panel)(pobjControl)).BackColor = ObjBCTheme;
                }
                else if (formName == "frmCreateBasket" && ((Panel)pobjControl).Name == "pnlBasketList")
                {
                    ((Panel)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                    ((Panel)(pobjControl)).BackColor = ObjBCTheme;
                }
                else
                {
                    ((Panel)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                    ((Panel)(pobjControl)).BackColor = ObjBCTheme;
                }
            }
            else if (pobjControl is ListBox)
            {
                ((ListBox)(pobjControl)).BringToFront(); // It is just to over come issue, ListBox is not showing when Panel is visible. Hence bring it to front.
                ((ListBox)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                ((ListBox)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is Label)
            {
                if (formName == "frmPreferences")
                {
                    // These colour-preview labels on the preferences screen keep their own
                    // colours, because they show the user's chosen buy and sell colours.
                    if (!(((Label)(pobjControl)).Name == "lblBuyColorSet") && !(((Label)(pobjControl)).Name == "lblSellColorSet") && !(((Label)(pobjControl)).Name == "lblBSEBuyColorSet") && !(((Label)(pobjControl)).Name == "lblNSESellColorSet"))
                    {
                        ((Label)(pobjControl)).BackColor = Color.Transparent; // So that panel color will show in all labels
                        // Only labels still at the default black are recoloured, so labels given a
                        // specific colour in the designer keep it.
                        if (((Label)(pobjControl)).ForeColor == Color.Black) // Font color need to change only if the default theme is going to change.
                        {
                            ((Label)(pobjControl)).ForeColor = ObjFCTheme;
                        }
                    }
                }
                else
                {
                    ((Label)(pobjControl)).BackColor = Color.Transparent; // So that panel color will show in all labels
                    if (((Label)(pobjControl)).ForeColor == Color.Black) // Font color need to change only if the default theme is going to change.
                    {
                        ((Label)(pobjControl)).ForeColor = ObjFCTheme;
                    }
                }
            }
            else if (pobjControl is LinkLabel)
            {
                ((LinkLabel)(pobjControl)).BackColor = Color.Transparent; // So that panel color will show in all labels
                ((LinkLabel)(pobjControl)).ForeColor = ObjFCTheme;
            }
            else if (pobjControl is CheckBox)
            {
                ((CheckBox)(pobjControl)).BackColor = Color.Transparent; // So that panel color will show in all Checkboxs
                ((CheckBox)(pobjControl)).ForeColor = ObjFCTheme;
            }
            else if (pobjControl is RadioButton)
            {
                ((RadioButton)(pobjControl)).BackColor = Color.Transparent; // So that panel color will show
                ((RadioButton)(pobjControl)).ForeColor = ObjFCTheme;
            }
            else if (pobjControl is TreeView)
            {
                ((TreeView)(pobjControl)).BringToFront(); // It is just to over come issue, TreeView is not showing when Panel is visible. Hence bring it to front.
                ((TreeView)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                ((TreeView)(pobjControl)).BackColor = objNonEditableControlTheme;
            }
            else if (pobjControl is DateTimePicker)
            {
                ((DateTimePicker)(pobjControl)).BackColor = objNonEditableControlTheme;
                ((DateTimePicker)(pobjControl)).ForeColor = ObjFCTheme;
            }
            else if (pobjControl is DataGridView)
            {
                // The blotter's grid named tooltip is left completely unstyled.
                if(!(formName == "frmBlotter" && ((DataGridView)(pobjControl)).Name == "tooltip"))
                {
                    ((DataGridView)pobjControl).BorderStyle = BorderStyle.FixedSingle;
                    DataGridView objSenderGrid = ((DataGridView)pobjControl);
                    if (formName == "frmPreferences")
                    {
                        // These preview grids on the preferences screen skip the saved grid
                        // settings.
                        if (!(((DataGridView)(pobjControl)).Name == "dgvBlotterPreview") && !(((DataGridView)(pobjControl)).Name == "dgExch") && !(((DataGridView)(pobjControl)).Name == "dgMktWatch"))
                            SettingsManager.LoadGridSettings(ref objSenderGrid);
                    }
                    else
                    {
                        SettingsManager.LoadGridSettings(ref objSenderGrid);
                        // MultiSelect is set after LoadGridSettings, so it overrides whatever the
                        // loaded settings contain.
                        if (formName == "frmAddMulSecurity") //In all other places we are enabling Multiflag as Fase through InstanciateGrid procedure at the form level only
                        {
                            if (((DataGridView)(pobjControl)).Name == "dgvSelect" || ((DataGridView)(pobjControl)).Name == "dgvSelected")
                            {
                                ((DataGridView)(pobjControl)).MultiSelect = true;
                            }
                        }
                    }
                }
            }
            else if (pobjControl is FpSpread)
            {
                // The heat map, the OI activity log and the option calculator's date grid keep
                // their own spread setup.
                if (!(formName == "frmHeatMap" || formName == "frmOIActivityLog"
                    || (formName == "frmOptionCalculator" && ((FpSpread)(pobjControl)).Name == "fpsOptDate")))
                {
                    ((FpSpread)(pobjControl)).BorderStyle = BorderStyle.FixedSingle;
                    FpSpread objFpspread = (FpSpread)(pobjControl);
                    for (int i = 0; (i < objFpspread.Sheets.Count); i++)
                    {
                        SheetView currentSheet = objFpspread.Sheets[i];
                        if (formName == "frmBlotter")
                        {
                            // The blotter uses the full saved spread settings; other forms pass
                            // false, false to the same loader.
                            SettingsManager.GetFarSpreadSettings(ref objFpspread, ref currentSheet);
                        }
                        else if (formName == "frmDepthBar" && clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                        {
                            // The depth bar builds its own spread instead of loading settings.
                            // This runs once per sheet, and only after the MDI form holds a depth
                            // bar instance.
                            clsMain.gobjFrmMdi.gobjfrmDepthBar.InitializeSpread();
                        }
                        else
                        {
                            SettingsManager.GetFarSpreadSettings(ref objFpspread, ref currentSheet, false, false);
                        }
                        if (formName == "frmBlotter" || formName == "frmAlgoOrderBlotter" || formName == "frmOIInbox"  || formName == "frmOIQuery" || formName == "frmMultiOrdSend")
                        {
                            // These screens allow selecting several separate ranges at once.
                            currentSheet.SelectionPolicy = SelectionPolicy.MultiRange;
                        }
                        // This runs on every pass, so sheet 0 is the active sheet whenever the
                        // loop ends.
                        objFpspread.ActiveSheet = objFpspread.Sheets[0];
                    }
                }
            }
            else if (pobjControl is PictureBox)
            {
                ((PictureBox)(pobjControl)).BackColor = Color.Transparent; // so only form.backcolor will be used
            }
            else if (pobjControl is MenuStrip)
            {
                ((MenuStrip)(pobjControl)).BackColor = ObjMenuBackColorTheme;
                // Only ToolStripMenuItem entries are restyled; separators and other item types are
                // skipped. Only two levels below the top are restyled.
                foreach (ToolStripMenuItem menuItem in ((MenuStrip)(pobjControl)).Items.OfType<ToolStripMenuItem>())
                {

                    menuItem.BackColor = ObjBCTheme;
                    foreach (ToolStripMenuItem subMenu in menuItem.DropDownItems.OfType<ToolStripMenuItem>())
                    {
                        subMenu.BackColor = ObjBCTheme;
                        subMenu.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                        subMenu.AutoSize = true;
                        // Negative vertical padding tightens the rows of the drop-down lists.
                        subMenu.Padding = new Padding(0, -2, 0, -2);
                        foreach (ToolStripMenuItem subMenu1 in subMenu.DropDownItems.OfType<ToolStripMenuItem>())
                        {
                            subMenu1.BackColor = ObjBCTheme;
                            subMenu1.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                            subMenu1.AutoSize = true;
                            subMenu1.Padding = new Padding(0, -2, 0, -2);
                        }
                    }
                }
            }
            else if (pobjControl is ContextMenuStrip)
            {
                ((ContextMenuStrip)(pobjControl)).BackColor = ContextMenuStripBackColor;
                // Items are filtered the same way here, so separators in a context menu are
                // skipped as well.
                foreach (ToolStripMenuItem menuItem in ((ContextMenuStrip)(pobjControl)).Items.OfType<ToolStripMenuItem>())
                {

                    // Context menu items use the non-editable colour, while the strip itself uses
                    // the spread header colour.
                    menuItem.BackColor = objNonEditableControlTheme;
                    menuItem.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                    menuItem.AutoSize = true;
                    menuItem.Padding = new Padding(0, -2, 0, -2);
                    foreach (ToolStripMenuItem subMenu in menuItem.DropDownItems.OfType<ToolStripMenuItem>())
                    {
                        subMenu.BackColor = objNonEditableControlTheme;
                        subMenu.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                        subMenu.AutoSize = true;
                        subMenu.Padding = new Padding(0, -2, 0, -2);
                    }
                }
            }
            // iterate every sub control in every control for changes
            for (int i = 0; (i <= (pobjControl.Controls.Count - 1)); i++)
            {
                // Children are processed after their parent. This order lets a parent's setting,
                // such as a panel's colour, show through the transparent labels inside it.
                Control Ctrl = pobjControl.Controls[i];
                SetScreenLayout(ref Ctrl, pblnRtlValue, formName);
            }
        }

        #region "InitializeApplication"

        /// <summary>
        /// Startup steps run in order: single-instance check, screen scaling factor, then date
        /// format. The return value is true only when all three succeed; the caller is shown a
        /// message when another copy is running.
        /// </summary>
        public static bool InitializeTWSApplication()
        {
            //Form setting
            bool blnInitializeApplication = false;
            try
            {
                if (SetSingleInstanceApplication() == true) // Only ones instance of TWS can run at the time
                {
                    // The factor is already a whole number, so Convert.ToInt32 does not round it.
                    clsBALCommon.gobjclsVariable.ResolutionMultiple = Convert.ToInt32(ControlMultipleFactor());
                    if (CheckSetDateFormat() == true)
                    { 
                        blnInitializeApplication = true; 
                    }
                }
                else
                {
                   // SetSingleInstanceApplication has already called Application.ExitThread before
                   // this message is shown.
                   clsBALCommon.gobjclsFunction.MessageBoxShow("APPLICATION_ALREADY_RUNNING", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }				
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, ex);
                // Rethrowing with throw ex resets the stack trace to this method.
                throw (ex);
            }

            return blnInitializeApplication;
        }

        /// <summary>
        /// The empty Paint method draws nothing, so a spread using this renderer shows no focus
        /// rectangle.
        /// </summary>
        public class MyFocusIndicator : IFocusIndicatorRenderer
        {
            public void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
            {
            }
        }

        /// <summary>
        /// Microsoft recommends wrapping P/Invokes in a helper class
        /// </summary>
        public sealed class Win32Helper
        {
            /// <summary>
            /// Force calls to GetActiveProcess to use .NET security verification
            /// </summary>
            /// <param name="processName"></param>
            /// <returns></returns>
            [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
            public Process GetRunningInstance(string processName)
            {
                // Processes are matched by name only, so any other process with the same
                // executable name counts as a running instance.
                foreach (Process clsProcess in Process.GetProcessesByName(processName))
                {
                    //Ignore the current process
                    if (clsProcess.Id != Process.GetCurrentProcess().Id)
                    {
                        // Returns the first match, which need not be the oldest instance.
                        return clsProcess;
                    }
                }
                // A null return means no other instance was found.
                return null;
            }

            [DllImport("User32.dll", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern bool SetForegroundWindow(IntPtr handle);

            [DllImport("User32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
            public static extern bool ShowWindow(IntPtr handle, int nCmd);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        private static bool SetSingleInstanceApplication()
        {
            // Looks up another process that has this executable's name.
            Win32Helper objWin32API = new Win32Helper();
            Process objProcess = objWin32API.GetRunningInstance(Process.GetCurrentProcess().ProcessName);
            // Microsoft recommends the use of this method rather than FindWindow()
            if (objProcess != null)
            {
                IntPtr objProcessHandle = objProcess.MainWindowHandle;
                // A process with no main window yet, such as one still starting up, is neither
                // shown nor brought to the front, but it still counts as running.
                if (!IntPtr.Zero.Equals(objProcessHandle))
                {
                    // Restore window if minimised. Do not restore if already in normal or 
                    // maximised state, since that would clear that window's maximised flag.
                    // This is not ideal 
                    Win32Helper.ShowWindow(objProcessHandle, 1);
                    // ShowWindow with command 1 shows and activates the window in its normal
                    // state, and SetForegroundWindow then brings it forward.
                    Win32Helper.SetForegroundWindow(objProcessHandle);
                }

                // Another instance is already running
                Application.ExitThread();
                // False tells the caller that another copy owns the session.
                return false;
            }

            return true;            
        }

        /// <summary>
        /// Returns the primary screen width divided by 800. Because both operands are integers, the
        /// division happens before conversion: 1920 gives 2, 1366 gives 1 and 1024 gives 1.
        /// </summary>
        private static float ControlMultipleFactor()
        {
            // Happens when laptop is connected to external monitor for presentation. 
            // Applied reduction factor with respect to 800 resolution            
            try
            {
                Rectangle objScreenResolution = Screen.PrimaryScreen.Bounds;
                // A screen narrower than 800 pixels gives 0.
                return (Convert.ToSingle(objScreenResolution.Width / 800));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Returns true whether or not the culture was changed; failures are rethrown rather than
        /// returned as false.
        /// </summary>
        private static bool CheckSetDateFormat()
        {
            //used to set valid dateformat in current system
            //Changing for each form (the system cannot mixed both).
            //If nay form have problem loading throw forces the date format to be different in other form and it will terminate the application
            //So to overcome from that issue this function is write.
            bool blnSetDateFormat = false;
            try
            {
                System.Globalization.DateTimeFormatInfo objDateTimeFormatInfo = CultureInfo.CurrentCulture.DateTimeFormat;
                // There are 251 slots for short date patterns; a culture with more patterns than
                // that would overflow the array.
                string[] ObjShortDateFormat = new string[251];
                // Pattern 'd' lists all short date patterns of the current culture, with the
                // default pattern first.
                IEnumerable<string> getSystemAllDateFormats = objDateTimeFormatInfo.GetAllDateTimePatterns('d');
                int iIndex = 0;
                foreach (string dateFormat in getSystemAllDateFormats)
                {
                    ObjShortDateFormat[iIndex] = dateFormat; // to retrieve all formats
                    // Interlocked.Increment is what advances iIndex, so each pattern is stored in
                    // the next slot.
                    Math.Min(Interlocked.Increment(ref iIndex), iIndex - 1);
                }

                var arrApplicationCurrentDateFormat = new string[] { clsBALCommon.gobjclsVariable.ApplicationCurrentDateTimeFormat }; // to retreieve current application date format
                // Only the culture's first short date pattern is compared with the application
                // format. When they match, the culture is left unchanged.
                if (!((arrApplicationCurrentDateFormat[0]).Equals(ObjShortDateFormat[0])))
                {
                    // The culture name comes from application settings. An unknown name throws
                    // CultureNotFoundException, which is logged and rethrown, so startup fails.
                    CultureInfo MyCulture = new CultureInfo(clsBALCommon.gobjclsVariable.CurrentCulture);
                    System.Threading.Thread.CurrentThread.CurrentCulture = MyCulture; // changing the thread culture to the application culture
                    System.Threading.Thread.CurrentThread.CurrentUICulture = MyCulture; // changing the UILanguage culture to the application culture. CurrentUlCulture changes UI language. CurrentCulture changes number formatting
                    // This sets the short date pattern on the new CultureInfo, which is writable
                    // because it was created from a name; it replaces the pattern that culture
                    // would normally use. Only the current thread gets this culture, so other
                    // threads keep the system culture.
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern = clsBALCommon.gobjclsVariable.ApplicationCurrentDateTimeFormat;
                    blnSetDateFormat = true;
                }
                else
                {
                    blnSetDateFormat = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, ex);
                throw (ex);
            }

            return blnSetDateFormat;
        }

        #endregion
    }
}
