/*
 * Handles the multi-order grid's action button, which either sends or saves the generated slices
 * depending on its current caption, and hands each job to its own background worker. In send mode
 * it resets the row cursor, locks the form's inputs and starts the send worker. In save mode, with
 * auto-generation on the third tab, it first compares the last slice's time with the chosen end
 * time. If that gap is more than one interval, it asks the user to confirm before the save worker
 * starts. Any exception re-enables the main panel and is logged as critical.
 */
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data.SqlTypes;
using System.IO.Compression;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        private void BtnSendClick()
        {
            string strLastValue = string.Empty;
            int lastIndex = 0;
            string strCurrValue = string.Empty;
            // dblTimeInt ends up holding the slice interval in seconds.
            double dblTimeInt, dblTimeInt2 = 0, dblTimeInt3 = 0;
            try
            {
                // There is nothing to send or save when the grid has no rows.
                if (fpsMainSheet.NonEmptyRowCount < 1)
                {
                    return;
                }

                // The caption decides the mode: text equal to _sendText means send, and any other
                // caption means save.
                if (btnSend.Text == _sendText)
                {
                    // The busy check stops a second click from starting the worker again while it
                    // is still running.
                    if (!bwSlicesSend.IsBusy)
                    {
                        // Resetting to row 0 makes the send worker start from the first grid row.
                        _mlNextRow = 0;
                        pnlFrmComponent.Enabled = false;
                        btnSend.Enabled = false;
                        cboExchange.Enabled = false;
                        gbPrice.Enabled = false;
                        gbQty.Enabled = false;
                        tbMultiOrd.Enabled = false;
                        btnClear.Enabled = false;
                        btnClose.Enabled = false;
                        btnGenerate.Enabled = false;

                        // The controls stay disabled here; this method never re-enables them after
                        // a successful start.
                        bwSlicesSend.RunWorkerAsync();
                    }
                }
                else
                {
                    if (!bwSaveSlices.IsBusy)
                    {
                        if (chkPTAutoGen.Checked && tbMultiOrd.SelectedIndex==2)
                        {
                            lastIndex = fpsMainSheet.NonEmptyRowCount;

                            // NonEmptyRowCount is at least 1 here, so lastIndex - 1 points at the
                            // last filled row.
                            strLastValue = fpsMainSheet.Cells[lastIndex - 1, fpsMainSheet.Columns[col_ORDERTIME].Index].Text;
                            strCurrValue = dtpPTToTime.Value.ToString();
                            // A decimal point in the interval text means minutes.seconds notation.
                            // Without one, the whole value is read as minutes.
                            if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                            {
                                //A decimal time interval is split into minutes and seconds to avoid conversion problems
                                dblTimeInt2 = 0;
                                dblTimeInt3 = 0;
                                string temp = Microsoft.VisualBasic.Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                                // Mid is 1-based and keeps the point. If the text is "2.30" and
                                // the point is at position 2, temp is ".30", which gives 30
                                // seconds.
                                dblTimeInt2 = clsBALCommon.gobjclsFunction.ConvertToDouble(temp) * 100;
                                // A point in the first position, as in ".45", means there are no
                                // whole minutes.
                                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                                {
                                    dblTimeInt3 = 0;
                                }
                                else
                                {
                                    // For "2.30" this takes "2", so the total is 2*60+30 = 150
                                    // seconds.
                                    temp = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                                    dblTimeInt3 = clsBALCommon.gobjclsFunction.ConvertToDouble(temp);
                                }

                                //csharp.net-informations.com/datetime-operator/datetime-minus-datetime.htm
                                //https://stackoverflow.com/questions/3244291/how-to-subtract-two-datetime-in-vb-net
                                dblTimeInt = (dblTimeInt3 * 60 + dblTimeInt2);
                            }
                            else
                            {
                                // A plain value such as "5" becomes 300 seconds.
                                dblTimeInt = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                            }
                            
                            // Both times are reformatted with _timeStringFormat before DateDiff
                            // counts the seconds between the last slice and the end time.
                            if (Microsoft.VisualBasic.DateAndTime.DateDiff("s", System.Convert.ToDateTime(strLastValue).ToString(_timeStringFormat), System.Convert.ToDateTime(strCurrValue).ToString(_timeStringFormat), Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.System) > dblTimeInt)
                            {
                                // A return value of 2 cancels, so nothing is saved.
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Last slice generated end time is less than the specified end time ." + System.Environment.NewLine + " Do you want to continue?", MessageBoxIcon.Question) == 2)
                                {
                                    return;
                                }

                                // The panel is disabled before the worker starts, so the grid
                                // cannot be edited during the save.
                                pnlFrmComponent.Enabled = false;
                                bwSaveSlices.RunWorkerAsync();
                            }
                            else
                            { 
                                pnlFrmComponent.Enabled = false;
                                bwSaveSlices.RunWorkerAsync();
                            }
                            
                        }
                        else
                        { 
                            pnlFrmComponent.Enabled = false;
                            bwSaveSlices.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Re-enabling the panel gives the user the form back after a failure.
                pnlFrmComponent.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)eLoggedFor.UI,
                       "btnSend_Click", "", ex, "", (clsConstantsEnums.EnumCriticality)eCriticality.Critical,
                       (clsConstantsEnums.EnumRespOutputColor)eClientMessageType.Default, "", (clsConstantsEnums.EnumRequestType)eRequestType.Client);
            }
        }
    }
}
