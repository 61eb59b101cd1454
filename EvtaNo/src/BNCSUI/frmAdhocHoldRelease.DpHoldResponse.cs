/*
 * Handles the DP hold and release replies for the ad hoc hold/release form and wires up the form's
 * socket, grid and text-box events. SubscribeEvents attaches the handlers and UnSubscribeEvents
 * detaches them. The socket handler runs on the UI thread and keeps only replies with message code
 * -6844. It gathers that reply's records, which may come over several packets, into the dPHoldResp
 * array, using dPCounter as the count so far. When all records are in, it fills the fpsDPRelease
 * grid and locks or unlocks its columns according to the dPHold and dPRelease mode flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo;
using static RaldeVia.MiraVex.clsBALCommon;
using System.Linq;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.CompilerServices;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for frmHRT.
    /// </summary>
    public partial class frmAdhocHoldRelease : Form
    {
        #region "Events"

/// <summary>
/// Attaches the socket reply handlers, the sub-editor handlers of both grids and the key filters of
/// the text boxes; each call adds one more subscription, so a second call without UnSubscribeEvents
/// in between would make every handler run twice.
/// </summary>
private void SubscribeEvents()
{
    try
    {
        //Subscribe Socket Event
        socketLayer.TC_INT_Bank_Hold_RESP_Received += socketLayer_TC_INT_Bank_Hold_RESP_Received;
        socketLayer.TC_INT_DP_Hold_RESP_Received += socketLayer_TC_INT_DP_Hold_RESP_Received;

        // Both grids get a sub-editor handler here; UnSubscribeEvents does not remove these two.
        fpsHRTDP.SubEditorOpening += fpsHRTDP_SubEditorOpening;
        fpsHRTBank.SubEditorOpening += fpsHRTBank_SubEditorOpening;
        //Subscribe Events
        txtClientIDBank.KeyPress += gobjclsFunction.KeyPressClientId;
        txtSecurityId.KeyPress += gobjclsFunction.KeyPressSecurityId;
                //for getting UPI details
                txtUpiId.KeyPress += gobjclsFunction.KeyPressUpiId;
                // txtUpiId ends up with two KeyPress handlers, which run in the order they are
                // added: the shared UPI key filter first, then the form's own handler.
                txtUpiId.KeyPress += txtUpiId_KeyPress;
                // Progress reports from apiRespProgress go to ApiRespProgress_ProgressChanged.
                apiRespProgress.ProgressChanged += ApiRespProgress_ProgressChanged;
                txtUpiAmount.KeyPress += gobjclsFunction.KeyPressDecimal4Digit;

            }
    catch (Exception ex)
    {
        // A failure while subscribing is logged as critical and not rethrown, so the form opens
        // with whatever handlers were attached before the exception.
        gobjclsFunction.LogInformation(EnumLogFOR.LOGFOR_APPLICATION, "frmHRT", "SubscribeEvents", ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.NONE);
    }
}
/// <summary>
/// Removes the handlers added by SubscribeEvents, except for the two grid SubEditorOpening
/// handlers. Removing a handler that was never added does nothing, so calling this more than once
/// is harmless.
/// </summary>
private void UnSubscribeEvents()
{
    try
    {
        //UnSubscribe Events
        txtClientIDBank.KeyPress -= gobjclsFunction.KeyPressClientId;
        txtSecurityId.KeyPress -= gobjclsFunction.KeyPressSecurityId;

        //UnSubscribe Socket Event
        socketLayer.TC_INT_Bank_Hold_RESP_Received -= socketLayer_TC_INT_Bank_Hold_RESP_Received;
        socketLayer.TC_INT_DP_Hold_RESP_Received -= socketLayer_TC_INT_DP_Hold_RESP_Received;
                //for getting UPI details
                txtUpiId.KeyPress -= gobjclsFunction.KeyPressUpiId;
                txtUpiAmount.KeyPress -= gobjclsFunction.KeyPressDecimal4Digit;
                txtUpiId.KeyPress -= txtUpiId_KeyPress;
                apiRespProgress.ProgressChanged -= ApiRespProgress_ProgressChanged;
            }
    catch (Exception ex)
    {
        // Logs with "SubscribeEvents" as the method name, the same text used by the subscribe
        // path.
        gobjclsFunction.LogInformation(EnumLogFOR.LOGFOR_APPLICATION, "frmHRT", "SubscribeEvents", ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.NONE);
    }
}
/// <summary>
/// Called with the raw bytes of one DP hold reply packet; a reply of many records can come as
/// several packets, and the records build up in dPHoldResp across calls until dPCounter reaches the
/// total.
/// </summary>
private void socketLayer_TC_INT_DP_Hold_RESP_Received(byte[] data)
{
    // Socket events may fire off the UI thread. Invoke blocks until the same method has run again
    // on the UI thread with the same bytes, so only the else branch ever touches controls.
    if (this.InvokeRequired)
    {
        this.Invoke(new DelegateForCrossThrading(socketLayer_TC_INT_DP_Hold_RESP_Received), new object[] { data });

    }
    else
    {
        try
        {

            string LCSQL = string.Empty;
            DataTable ddDataTable;
            string dpCode = string.Empty;
            string MF_SCHEME_ID = string.Empty;
            string MF_ISIN = string.Empty;
            int IRow = 0;
                    // Reassigned to the single item "CASH" for each grid row; used only as the
                    // item list of the column 5 combo box.
                    string[] holidaylist = { string.Empty };
            // The timer is stopped on every packet, before the message code is even checked, so a
            // packet with another code also stops it.
            tmrAdhocHold.Enabled = false;

            // The bytes are mapped onto INT_DP_HOLD_RESP, and Twiddle is applied once before any
            // header or record field is read.
            var header = StructureFactory<INT_DP_HOLD_RESP>.GetStructure(data);
            header.Twiddle();
            // Only message code -6844 is processed; for any other code the handler does nothing
            // after stopping the timer.
            if (header.IntRespHeader.MsgCode == -6844)
            {
                // This array is rebuilt only on the first packet of a reply, so later packets of a
                // multi-packet reply are added to the records stored from earlier ones.
                if (dPCounter == 0)
                {
                    // Sized to the larger of this packet's record count and SeqNo, which the loop
                    // below treats as the total number of records in the whole reply. For example,
                    // SeqNo 25 with 10 records in the first packet gives 25 slots.
                    dPHoldResp = new SUB_DP_HOLD_RESP[Math.Max(header.NoofRecs, header.IntRespHeader.SeqNo)];
                }

                // The grid is cleared on every packet, including the middle packets of a reply
                // that returns early below, so it stays empty until the last packet arrives.
                fpsDPRelease.Rows.Clear();
                fpsDPRelease.SelectionPolicy=FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpsDPRelease.SelectionUnit=FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpsDPRelease.OperationMode=FarPoint.Win.Spread.OperationMode.RowMode;


                // These cell types are created again on every packet. The integer type is used
                // outside the MF flow and the four-decimal type in the MF flow, for columns 8, 9
                // and 10.
                FarPoint.Win.Spread.CellType.ComboBoxCellType cboSelcellType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                FarPoint.Win.Spread.CellType.NumberCellType nmrcellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                nmrcellType.DecimalPlaces = 0;
                nmrcellType.MaximumValue = 99999999999;

                FarPoint.Win.Spread.CellType.NumberCellType nmrDldcellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                nmrDldcellType.DecimalPlaces = 4;
                nmrDldcellType.MaximumValue = 99999999999.9999;

                if (!(gobjclsVariable.gblnFromMF))
                {
                    fpsDPRelease.Columns[8].CellType = nmrcellType;
                    fpsDPRelease.Columns[10].CellType = nmrcellType;
                    fpsDPRelease.Columns[9].CellType = nmrcellType;
                }
                else
                {
                    fpsDPRelease.Columns[8].CellType = nmrDldcellType;
                    fpsDPRelease.Columns[10].CellType = nmrDldcellType;
                    fpsDPRelease.Columns[9].CellType = nmrDldcellType;
                }
                // MF hold with a security id longer than 12 characters: one row is built from the
                // form's own inputs and two database lookups instead of from the reply's records.
                // The error and record-count checks in the else branch are skipped here.
                if (gobjclsVariable.gblnFromMF && txtSecurityId.Text.Length > 12 && dPHold)
                {
                    // Quotes in the DP name are doubled so the name can sit inside the
                    // single-quoted SQL literal; the first matching code is used, and dpCode stays
                    // empty if none is found.
                    LCSQL = "SELECT DISTINCT DM_DP_CODE FROM dp_MASTER where dm_dp_NAME='" + cboDPName.Text.Trim().Replace("'", "''") + "'";
                    ddDataTable = gobjclsFunction.ExecuteReader(LCSQL);
                    if (ddDataTable != null)
                    {
                        if (ddDataTable.Rows.Count > 0)
                        {
                            dpCode = ddDataTable.Rows[0]["DM_DP_CODE"].ToString().Trim();
                        }
                    }
                    LCSQL = string.Empty;
                    ddDataTable = null;

                    // Finds the scheme whose id is the typed security id, again with quotes
                    // doubled; both values stay empty when no row matches.
                    LCSQL = " Select MSM_SCHEME_ID,MSM_ISIN from MF_SCHEME_MASTER where MSM_SCHEME_ID ='" + txtSecurityId.Text.Trim().Replace("'", "''") + "' ";
                    ddDataTable = gobjclsFunction.ExecuteReader(LCSQL);
                    if (ddDataTable != null)
                    {
                        if (ddDataTable.Rows.Count > 0)
                        {
                            MF_SCHEME_ID = ddDataTable.Rows[0]["MSM_SCHEME_ID"].ToString().Trim();
                            MF_ISIN = ddDataTable.Rows[0]["MSM_ISIN"].ToString().Trim();
                        }
                    }

                    // The grid row count is set to the number of scheme rows the query found.
                    // Right after Rows.Clear, NonEmptyRowCount is 0, so this single entry goes
                    // into row 0.
                    fpsDPRelease.Rows.Count = ddDataTable.Rows.Count;
                    IRow = fpsDPRelease.NonEmptyRowCount;
                    fpsDPRelease.Cells[IRow, 6].Text = txtSecurityId.Text;
                    fpsDPRelease.Cells[IRow, 1].Text = cboDPName.Text.Trim();
                    fpsDPRelease.Cells[IRow, 2].Text = dpCode;
                    fpsDPRelease.Cells[IRow, 3].Text = cboDPDetail.Text.Trim();
                    if (chkColateral.Checked)
                    {
                        fpsDPRelease.Cells[IRow, 4].Text = strategySeg;
                    }
                    //-adding the added column
                    fpsDPRelease.Cells[IRow, 6].Text = MF_SCHEME_ID;
                    // Reads a record at the grid row index, so it relies on dPHoldResp already
                    // holding at least IRow + 1 entries.
                    if (dPRelease)
                    {
                        fpsDPRelease.Cells[IRow, 8].Text = dPHoldResp[IRow].DayHold.ToString();
                    }
                    fpsDPRelease.Cells[IRow, 7].Text = MF_ISIN;
                    // With at least one filled row, the form switches into edit mode: row 0 is
                    // ticked, the form grows, the bank tab is disabled, Submit and Cancel appear,
                    // and the identity columns 1, 2, 3, 6 and 7 are locked against editing.
                    if (fpsDPRelease.NonEmptyRowCount >= 1)
                    {
                        fpsDPRelease.Cells[0, 0].Value = true;
                        Increase_Decrease_Height("INC");
                        tbBank.Enabled = false;
                        btnDpSubmit.Visible = true;
                        btnDpCancel.Visible = true;
                        // Only for these two values of gstrOrganisation is the DP password label
                        // and box enabled through enable_disablePassword.
                        if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
                        {
                            gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                        }
                        fpsDPRelease.Columns[3].Locked = true;
                        fpsDPRelease.Columns[2].Locked = true;
                        fpsDPRelease.Columns[1].Locked = true;
                        fpsDPRelease.Columns[6].Locked = true;
                        fpsDPRelease.Columns[7].Locked = true;


                        //enable cells of facilities
                        if (dPHold)
                        {
                            fpsDPRelease.Columns[10].Visible = false;
                            fpsDPRelease.Columns[9].Visible = false;
                            for (int RIndex = 0; RIndex < fpsDPRelease.NonEmptyRowCount; RIndex++)
                            {
                                fpsDPRelease.Cells[RIndex, 8].Locked = false;
                            }
                            fpsDPRelease.SetActiveCell(0, 8);
                        }
                        else
                        {
                            fpsDPRelease.Columns[10].Visible = true;
                            fpsDPRelease.Columns[9].Visible = true;
                            fpsDPRelease.Columns[9].Locked = true;
                            for (int RIndex = 0; RIndex < fpsDPRelease.NonEmptyRowCount; RIndex++)
                            {
                                fpsDPRelease.Cells[RIndex, 10].Locked = false;
                            }
                            fpsDPRelease.SetActiveCell(0, 10);
                        }

                        fpsDPRelease.Columns[0].Locked = false;
                        // Five spare rows are added below the filled ones.
                        fpsDPRelease.Rows.Count += 5;
                    }
                }
                else
                {
                    // A non-zero ErrorId ends the request: the server's message is shown, the
                    // request controls and tabs are enabled again, and both mode flags are
                    // cleared. The client id box is enabled only for users who are not
                    // OPERATOR_SPEEDEX_USER.
                    if (header.IntRespHeader.ErrorId != 0)
                    {
                        lblErrorMessage.Text = gobjclsFunction.getString(header.ErrMsg);
                        btnDPHold.Visible = true;
                        btnDpRelease.Visible = true;
                        cboDPDetail.Enabled = true;
                        cboDPName.Enabled = true;
                        btnClose.Enabled = true;
                        txtSecurityId.Enabled = true;
                        cboDpSetType.Enabled = true;

                        tbHRT.Enabled = true;
                        tbDP.Enabled = true;
                        tbBank.Enabled = true;
                        chkColateral.Enabled = true;
                        dPHold = false;
                        dPRelease = false;
                        if (gobjclsLogin.UserType != gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            txtClientIDBank.Enabled = true;
                        }
                    }
                    else if (header.IntRespHeader.ErrorId == 0)
                    {
                        //-if noof rows in structure==0
                        if (header.NoofRecs == 0)
                        {
                            lblErrorMessage.Text = "No Records to be displayed";
                            btnDPHold.Visible = true;
                            btnDpRelease.Visible = true;
                            btnClose.Enabled = true;
                            cboDPDetail.Enabled = true;
                            cboDPName.Enabled = true;
                            txtSecurityId.Enabled = true;
                            cboDpSetType.Enabled = true;
                            tbHRT.Enabled = true;
                            tbDP.Enabled = true;
                            tbBank.Enabled = true;
                            chkColateral.Enabled = true;
                            if (gobjclsLogin.UserType != gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                txtClientIDBank.Enabled = true;
                            }
                            tbHRT.Focus();
                            dPHold = false;
                            dPRelease = false;
                        }
                        else
                        {
                            // Copies this packet's records into dPHoldResp from position dPCounter
                            // on, stopping at SeqNo so extra records are dropped. With SeqNo 25
                            // and packets of 10, 10 and 5, dPCounter moves to 10, then 20, then
                            // 25.
                            int intCount = 0;
                            while (intCount < header.NoofRecs && dPCounter < header.IntRespHeader.SeqNo)
                            {
                                dPHoldResp.SetValue(header.SubDpHoldResp[intCount], dPCounter);
                                intCount++;
                                dPCounter++;
                            }
                            // Before the last packet the handler returns here. The grid stays
                            // cleared and the controls stay as they are until the packet that
                            // brings dPCounter up to SeqNo.
                            if (dPCounter < header.IntRespHeader.SeqNo)
                            {
                                return;
                            }
                            //-creating dim variable
                            int RECS = 0;
                            RECS = header.IntRespHeader.SeqNo;
                            // Resetting the counter here makes the next reply start with a fresh
                            // array, following the dPCounter == 0 check above.
                            dPCounter = 0;
                            tbHRT.Enabled = true;
                            tbDP.Enabled = true;
                            tbBank.Enabled = true;
                            fpsDPRelease.Rows.Count = RECS;
                            // RowCount indexes the records and IRow the next free grid row, which
                            // is the count of rows already filled. The two differ once an MF
                            // release record has been skipped.
                            for (int RowCount = 0; RowCount < RECS; RowCount++)
                            {
                                IRow = fpsDPRelease.NonEmptyRowCount;
                                // Makes sure the grid has columns 0 to 11, because column 11 (hold
                                // type) is written below.
                                fpsDPRelease.ColumnCount = Math.Max(fpsDPRelease.ColumnCount, 12);
                                //-if fromDPSum window then no need to assign ISIN Code

                                if (gobjclsVariable.gblnFromMF && dPRelease)

                                {
                                    // For MF release, only schemes that allow redemption are
                                    // shown; an ISIN with no such scheme is skipped.
                                    LCSQL = "Select MSM_SCHEME_ID From MF_SCHEME_MASTER" + " Where MSM_ISIN ='" + gobjclsFunction.getString(dPHoldResp[RowCount].IsinCode).Replace("'", "''") + "'" + " and MSM_REDEM_ALLOWED='Y'";
                                    ddDataTable = gobjclsFunction.ExecuteReader(LCSQL);
                                    if (ddDataTable != null && ddDataTable.Rows.Count > 0)
                                    {
                                        fpsDPRelease.Cells[IRow, 6].Text = ddDataTable.Rows[0]["MSM_SCHEME_ID"].ToString().Trim();
                                    }
                                    else
                                    {
                                        // The record is skipped and its grid row is reused by the
                                        // next record.
                                        continue;
                                    }
                                    ddDataTable = null;
                                }
                                else
                                {
                                    fpsDPRelease.Cells[IRow, 6].Text = gobjclsFunction.getString(dPHoldResp[RowCount].SecurityId);
                                }

                                // The DP name comes from looking up the record's DP code in
                                // DP_Name_Colcn, and the code itself goes into column 2.
                                fpsDPRelease.Cells[IRow, 1].Text = RaldeVia.MiraVex.clsVariables.DP_Name_Colcn[gobjclsFunction.getString(dPHoldResp[RowCount].DPCode)];
                                fpsDPRelease.Cells[IRow, 2].Text = gobjclsFunction.getString(dPHoldResp[RowCount].DPCode);
                                fpsDPRelease.Cells[IRow, 3].Text = gobjclsFunction.getString(dPHoldResp[RowCount].DpAccNo);
                                fpsDPRelease.Cells[IRow, 7].Text = gobjclsFunction.getString(dPHoldResp[RowCount].IsinCode);
                                // Column 5 becomes a combo box whose only item is "CASH". It is
                                // preselected and unlocked on the cell, but the whole column is
                                // locked after the loop.
                                holidaylist = new string[] { "CASH" };
                                cboSelcellType.Items = holidaylist;
                                fpsDPRelease.Cells[IRow, 5].CellType = cboSelcellType;
                                fpsDPRelease.Cells[IRow, 5].Text = cboSelcellType.Items[0].ToString();
                                fpsDPRelease.Cells[IRow, 5].Locked = false;
                                if (dPRelease)
                                {
                                    fpsHRTDP.ScrollBarMaxAlign = true;
                                    fpsDPRelease.Cells[IRow, 8].Text = dPHoldResp[RowCount].DayHold.ToString().Trim();
                                    fpsDPRelease.Cells[IRow, 9].Text = dPHoldResp[RowCount].MaxReleaseAmount.ToString().Trim();
                                }
                                // True only while the first filled row is being written, so only
                                // that row gets its selection tick in column 0.
                                if (fpsDPRelease.NonEmptyRowCount == 1)
                                {
                                    fpsDPRelease.Cells[IRow, 0].Value = true;
                                }
                                fpsDPRelease.Columns[11].Visible = false;
                                fpsDPRelease.Columns[4].Visible = false;
                                //for holding type
                                if (chkColateral.Checked)
                                {
                                    // The collateral change handler is called directly, with a
                                    // placeholder sender and empty EventArgs, once for each filled
                                    // row while the box is checked. After that, column 4 shows
                                    // strategySeg.
                                    System.EventArgs ae = new System.EventArgs();
                                    chkColateral_CheckedChange(new object(), ae);

                                    fpsDPRelease.Columns[4].Visible = true;//this is to make strategyseg column visible.
                                                                           //-setting Value of Strategy Segment
                                    fpsDPRelease.Cells[IRow, 4].Text = strategySeg;
                                    // In hold mode with collateral, column 11 uses the cboHoldType
                                    // cell type, shows its first item and is unlocked for this
                                    // row.
                                    if (dPHold)
                                    {
                                        //HLD- HOLD TYPE menu enable 
                                        fpsDPRelease.Cells[IRow, 11].CellType = cboHoldType;
                                        fpsDPRelease.Columns[11].Visible = true;
                                        fpsDPRelease.Cells[IRow, 11].Text = cboHoldType.Items[0].ToString();
                                        fpsDPRelease.Cells[IRow, 11].Locked = false;
                                    }
                                }
                            }
                            // These finishing steps match the single-row MF path above, and they
                            // also lock column 5 and run the hold and release steps as two
                            // separate checks instead of either one or the other.
                            if (fpsDPRelease.NonEmptyRowCount >= 1)
                            {
                                Increase_Decrease_Height("INC");
                                tbBank.Enabled = false;
                                fpsDPRelease.Columns[3].Locked = true;
                                fpsDPRelease.Columns[2].Locked = true;
                                fpsDPRelease.Columns[1].Locked = true;
                                fpsDPRelease.Columns[6].Locked = true;
                                fpsDPRelease.Columns[7].Locked = true;

                                fpsDPRelease.Columns[5].Locked = true;


                                if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
                                {
                                    gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                }

                                //-ADDED ON 22-AUG-03 for Facility enabling ISF
                                if (dPHold)
                                {
                                    fpsDPRelease.Columns[11].Locked = true;
                                    for (int RIndex = 0; RIndex < fpsDPRelease.NonEmptyRowCount; RIndex++)
                                    {
                                        fpsDPRelease.Cells[RIndex, 8].Locked = false;
                                    }
                                    fpsDPRelease.Columns[8].Locked = true;
                                    fpsDPRelease.Columns[4].Locked = true;
                                    fpsDPRelease.Columns[9].Visible = false;
                                    fpsDPRelease.Columns[10].Visible = false;
                                    fpsDPRelease.SetActiveCell(0, 8);
                                }
                                // Checked apart from dPHold, so if both flags are set, these
                                // release settings are applied last. Column 10 is unlocked on each
                                // filled row, columns 8, 9 and 10 are locked as whole columns, and
                                // the cursor starts at row 0, column 10.
                                if (dPRelease)
                                {
                                    fpsDPRelease.Columns[10].Visible = true;
                                    fpsDPRelease.Columns[9].Visible = true;
                                    for (int RIndex = 0; RIndex < fpsDPRelease.NonEmptyRowCount; RIndex++)
                                    {
                                        fpsDPRelease.Cells[RIndex, 10].Locked = false;
                                    }
                                    fpsDPRelease.Columns[10].Locked = true;
                                    fpsDPRelease.Columns[8].Locked = true;
                                    fpsDPRelease.Columns[9].Locked = true;

                                    fpsDPRelease.SetActiveCell(0, 10);
                                }

                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged as critical and not rethrown. dPCounter and the enabled
            // state of the controls stay as they were when the exception happened.
            gobjclsFunction.LogInformation(EnumLogFOR.LOGFOR_APPLICATION, "frmHRT", "socketLayer_TC_INT_DP_Hold_RESP_Received", ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.NONE);
        }
    }
}
        #endregion
    }
}
