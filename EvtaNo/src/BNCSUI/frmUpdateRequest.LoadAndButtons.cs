/*
 * Sets up and drives the update-request form and its spreadsheet grid.
 * InitializeCustomSpreadSettings styles the grid, colours its rows from the active theme, locks or
 * unlocks cells in column 1 and shows or hides rows, all from global segment and user flags in
 * clsVariables and clsBALCommon. Loading the form centres it over the MDI parent and records that
 * it is loaded. Close clears the update flags and drops the parent's reference to the form. Update
 * disables the button and the grid, then calls CheckForUpdate. Each method catches its exceptions
 * and logs them with LogInformation instead of rethrowing.
 */
#region Application Specific Namespaces
using RaldeVia.MiraVex;
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmUpdateRequest : System.Windows.Forms.Form
    {
        #region Private Methods
        /// <summary>
        /// This method is used to set various properties of fpsUpdateRequest spred
        /// </summary>
        /// <returns>It does not return any value.</returns>
        private void InitializeCustomSpreadSettings()
        {
            // An exception at any step stops the remaining steps, so the grid can be left partly
            // styled, locked or hidden; the error is logged and not shown to the user.
            try
            {
                // The horizontal scroll bar is shown even when every column fits.
                fpsUpdateRequest.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                // Selected cells are painted with the two colours set next, not with the default
                // selection look.
                fpsUpdateRequest_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
                fpsUpdateRequest_Sheet1.SelectionBackColor = Color.LightGoldenrodYellow;
                fpsUpdateRequest_Sheet1.SelectionForeColor = Color.DarkMagenta;
                // Cell units with a Range policy let the user select one rectangular block of
                // cells at a time, not whole rows.
                fpsUpdateRequest_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
                fpsUpdateRequest_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                fpsUpdateRequest_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
                //Now Coloring the sprds
                fpsUpdateRequest_Sheet1.Rows.Count = 53;
                // Setting the row count to 53 just above makes indexes 0 to 52 valid, and every
                // Rows and Cells index used below falls in that range. Rows 0 and 1 take the form
                // background colour.
                for (int i = 0; i <= 1; i++)
                {
                    fpsUpdateRequest_Sheet1.Rows[i].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                }
                // Rows 2 to 10 take the MDI menu colour, but row 9 is recoloured just below, so it
                // ends up with the form background. Row 11 gets no colour in this method.
                for (int i = 2; i <= 10; i++)
                {
                    fpsUpdateRequest_Sheet1.Rows[i].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
                }
                // This must run after the loop above or the loop would repaint row 9.
                fpsUpdateRequest_Sheet1.Rows[9].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                // Rows 12 to 20 take the spread's alternate colour. The same loop runs again after
                // rows 21 to 43 are coloured and leaves these rows unchanged.
                for (int i = 12; i <= 20; i++)
                {
                    fpsUpdateRequest_Sheet1.Rows[i].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                }
                // Rows 21 to 43 take the form background. Rows 44 to 52 get no colour in this
                // method.
                for (int i = 21; i <= 43; i++)
                {
                    fpsUpdateRequest_Sheet1.Rows[i].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                }
                for (int i = 12; i <= 20; i++)
                {
                    fpsUpdateRequest_Sheet1.Rows[i].BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                }
                ///This sets all the notations as locked
                fpsUpdateRequest_Sheet1.Cells[2, 1].Locked = true;
                // Column 1 is locked in three blocks of nine rows: 2 to 10, 12 to 20 and 44 to 52.
                // Rows at the same position in each block form a triple, for example 2, 12 and 44,
                // or 3, 13 and 45, and the flag checks below unlock a whole triple at once.
                fpsUpdateRequest_Sheet1.Cells[12, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[44, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[3, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[13, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[45, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[4, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[14, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[46, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[5, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[15, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[47, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[6, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[16, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[48, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[7, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[17, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[49, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[8, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[18, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[50, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[9, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[19, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[51, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[10, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[20, 1].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[52, 1].Locked = true;
                ///Now Unlocking the update request for which we get the data from BOWS
                if (clsVariables.gblnNSE)
                {
                    // Each segment flag unlocks its own triple. gblnNSE unlocks rows 2, 12 and 44.
                    // gblnNSEDrv unlocks 3, 13 and 45. The checks go on in order up to
                    // gblnNCDEXCmd, which unlocks 9, 19 and 51. A triple whose flag is false stays
                    // locked.
                    fpsUpdateRequest_Sheet1.Cells[2, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[12, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[44, 1].Locked = false;
                }
                if (clsVariables.gblnNSEDrv)
                {
                    fpsUpdateRequest_Sheet1.Cells[3, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[13, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[45, 1].Locked = false;
                }
                if (clsVariables.gblnNSECdx)
                {
                    fpsUpdateRequest_Sheet1.Cells[4, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[14, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[46, 1].Locked = false;
                }
                if (clsVariables.gblnBSE)
                {
                    fpsUpdateRequest_Sheet1.Cells[5, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[15, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[47, 1].Locked = false;
                }
                if (clsVariables.gblnBSEDrv)
                {
                    fpsUpdateRequest_Sheet1.Cells[6, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[16, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[48, 1].Locked = false;
                }
                if (clsVariables.gblnBSECdx)
                {
                    fpsUpdateRequest_Sheet1.Cells[7, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[17, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[49, 1].Locked = false;
                }
                if (clsVariables.gblnMCXCmd)
                {
                    fpsUpdateRequest_Sheet1.Cells[8, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[18, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[50, 1].Locked = false;
                }
                if (clsVariables.gblnNCDEXCmd)
                {
                    fpsUpdateRequest_Sheet1.Cells[9, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[19, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[51, 1].Locked = false;
                }

                // The last triple, rows 10, 20 and 52, is unlocked whatever the flags are. The
                // block below therefore only changes cell [52, 0], which is in column 0.
                fpsUpdateRequest_Sheet1.Cells[10, 1].Locked = false;
                fpsUpdateRequest_Sheet1.Cells[20, 1].Locked = false;
                fpsUpdateRequest_Sheet1.Cells[52, 1].Locked = false;
                if (clsVariables.gblnNSE && clsVariables.gblnBSE)
                {
                    fpsUpdateRequest_Sheet1.Cells[10, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[20, 1].Locked = false;
                    fpsUpdateRequest_Sheet1.Cells[52, 0].Locked = false;
                }
                // Row 29 follows GrabOI here, but when gstrAFI is false the row is hidden again
                // near the end of the method.
                if (clsBALCommon.gobjclsVariable.GrabOI == true)
                {
                    fpsUpdateRequest_Sheet1.Rows[29].Visible = true;
                }
                else
                {
                    fpsUpdateRequest_Sheet1.Rows[29].Visible = false;
                }
                // Row 39 is set again by several later blocks, and the last one that runs decides
                // its visibility. For example, with gblnMFD false, gblnNSE true and both MF flags
                // false, this line hides it, the NSE/BSE check shows it, and the no-MF check hides
                // it again.
                if (clsVariables.gblnMFD)
                {
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = true;
                }
                else
                {
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = false;
                }
                // Rows 40 and 41 are visible only when gblnDIYSIPAllow is true and at least one of
                // gblnNSE or gblnBSE is true. In every other case both rows are hidden.
                if (clsVariables.gblnDIYSIPAllow)
                {
                    if ((clsVariables.gblnNSE || clsVariables.gblnBSE))
                    {
                        fpsUpdateRequest_Sheet1.Rows[40].Visible = true;
                        fpsUpdateRequest_Sheet1.Rows[41].Visible = true;
                    }
                    else
                    {
                        fpsUpdateRequest_Sheet1.Rows[40].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[41].Visible = false;
                    }
                }
                else
                {
                    fpsUpdateRequest_Sheet1.Rows[40].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[41].Visible = false;
                }
                // Row 38 follows gblnBSEMF here, but the three MF blocks below can set it again.
                if (clsVariables.gblnBSEMF)
                {
                    fpsUpdateRequest_Sheet1.Rows[38].Visible = true;
                }
                else
                {
                    fpsUpdateRequest_Sheet1.Rows[38].Visible = false;
                }
                // Rows 42 and 39 are shown when NSE or BSE is enabled and hidden when neither is.
                if (!(clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    fpsUpdateRequest_Sheet1.Rows[42].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = false;
                }
                else
                {
                    fpsUpdateRequest_Sheet1.Rows[42].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = true;
                }
                // With none of the three MF flags set, rows 32 to 35, 38 and 39 are hidden. This
                // overrides any earlier setting of rows 38 and 39.
                if (!(clsVariables.gblnNSEMF) && !(clsVariables.gblnBSEMF) && !(clsVariables.gblnMFD))
                {
                    fpsUpdateRequest_Sheet1.Rows[32].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[33].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[34].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[35].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[38].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = false;
                }
                // With gblnMFD set, rows 32, 33, 35 and 39 are shown and rows 34 and 38 are
                // hidden, whatever was set earlier.
                if (clsVariables.gblnMFD)
                {
                    fpsUpdateRequest_Sheet1.Rows[32].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[33].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[34].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[35].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[38].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = true;
                }
                // This runs after the gblnMFD block, so when both MF flags are set it wins. With
                // all three flags true, rows 34 and 38 end up shown and row 39 hidden.
                if ((clsVariables.gblnNSEMF && clsVariables.gblnBSEMF))
                {
                    fpsUpdateRequest_Sheet1.Rows[32].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[33].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[34].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[35].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[38].Visible = true;
                    fpsUpdateRequest_Sheet1.Rows[39].Visible = false;
                }
                // Both branches hide row 22. The true branch also hides row 32, even when one of
                // the MF blocks above showed it.
                if (clsVariables.gstrAFI)
                {
                    fpsUpdateRequest_Sheet1.Rows[22].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[31].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[32].Visible = false;
                }
                else
                {
                    // The false branch also hides rows 23, 26 and 29, which overrides the GrabOI
                    // setting of row 29.
                    fpsUpdateRequest_Sheet1.Rows[22].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[23].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[26].Visible = false;
                    fpsUpdateRequest_Sheet1.Rows[29].Visible = false;
                    // Only for this user type, the header rows 0 and 1 and rows 24, 27, 28 and 30
                    // are hidden as well, on top of the rows hidden just above.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        fpsUpdateRequest_Sheet1.Rows[0].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[1].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[22].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[23].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[24].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[26].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[27].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[28].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[29].Visible = false;
                        fpsUpdateRequest_Sheet1.Rows[30].Visible = false;
                    }
                }

            }
            catch (Exception Ex)
            {
                // The logged method name and note are fixed strings passed as written. They are
                // not taken from the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Bows,
                "frmUpdateRequest",
                    "InitializeCustiomSpreadSettings",
                    Ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    "Error might be in xml uploading",
                    clsConstantsEnums.EnumRequestType.Application);
            }
        }
        #endregion Private Methods
        #region Form Events
        /// <summary>  
        /// Executes when form is loaded  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        /// <returns>Returns nothing</returns>
        private void frmUpdateRequest_Load(object sender, EventArgs e)
        {
            try
            {
                // SetFormPosition computes a position from this form's size and the MDI parent's
                // size for the Middle setting. It returns the result through the _top and _left
                // fields, which are then applied to the form.
                clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Middle, out _top, out _left);
                this.Left = _left;
                this.Top = _top;
                // This is used to check whether this form was loaded or not.
                clsVariables.isLoadedUpdateRequest = true;
            }
            catch (Exception Ex)
            {
                // A failure in positioning is logged here, and the form still opens at the
                // position it already had.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Bows,
                    "frmUpdateRequest",
                    "frmUpdateRequest_Load",
                    Ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    "To be decided",
                    clsConstantsEnums.EnumRequestType.Application);
            }
        }

        /// <summary>  
        /// Close button validations  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        /// <returns>Returns nothing</returns>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // All six update flags are cleared before the form is closed. If Close throws, the
                // flags are already false, the error is logged, and the parent's reference below
                // is not cleared.
                clsVariables.UpdateOrdersAndTrades = false;
                clsVariables.UpdateNSEOrdersAndTrades = false;
                clsVariables.UpdateNSEDRVOrdersAndTrades = false;
                clsVariables.UpdateBSEOrdersAndTrades = false;
                clsVariables.UpdateBSEDRVOrdersAndTrades = false;
                clsVariables.UpdateALLOrdersAndTrades = false;
                // This closes the instance the MDI parent holds, which is expected to be this
                // form.
                clsMain.gobjFrmMdi.gobjfrmUpdateRequest.Close();
                // Clearing the parent's field after Close means no one uses a form that has
                // already been closed through that reference.
                clsMain.gobjFrmMdi.gobjfrmUpdateRequest = null;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Bows,
                    "frmUpdateRequest",
                    "btnClose_Click",
                    Ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    "To be decided",
                    clsConstantsEnums.EnumRequestType.Application);
            }
        }
        #endregion

        /// <summary>
        /// Starts the update check for the grid's current values. The button and the grid are
        /// disabled first so they cannot be clicked or edited while the check runs. Nothing in this
        /// method enables them again, even when CheckForUpdate throws and the error is logged.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                btnUpdate.Enabled = false;
                fpsUpdateRequest.Enabled = false;
                CheckForUpdate();

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Bows,
                "frmUpdateRequest",
                "btnUpdate_Click",
                Ex,
                string.Empty,
                clsConstantsEnums.EnumCriticality.High,
                clsConstantsEnums.EnumRespOutputColor.Red,
                "To be decided",
                clsConstantsEnums.EnumRequestType.Application);
            }
        }


    }
}
