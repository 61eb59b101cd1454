/*
 * Turns a demat balance response from the ITS server into rows of a spread sheet and reacts to
 * client and DP account input on the same form. DisplayResults splits the response into records
 * and fills one sheet row per record, using one of two layouts chosen by the pagination privilege.
 * For each row it sets the instrument type, the quantity columns and a source combo whose items
 * depend on client type, buy-back mode and a per-record flag. It then sorts the rows and sets the
 * action buttons from the first row's type. The client-id and DP-name handlers share the form
 * fields lsClientType, lsclientId and dtTble with DisplayResults, and the DP handler fills the
 * settlement type combo from a master query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : System.Windows.Forms.Form
    {

        #region DisplayResults

        /// <summary>
        /// Handles two response layouts. With pagination, records and page numbers are read from
        /// fixed pipe-delimited segments and the rows are sorted. Without pagination, records come
        /// from the third segment and the paging buttons are hidden. Both layouts end in the shared
        /// sort and button setup below.
        /// </summary>
        private void DisplayResults(string lsResponseFromITSServer)
        {
            string[] lsArr1, lsArr2, lsarrDematBalance;
            string lsClientString;
            // Splits the response into its top-level segments, and later splits the record list
            // once its bracket separators have been turned into pipes.
            char[] laSplitter1 = { '|' };
            char laSplitter2 = ',';
            double lsTotDemat;
            // Item lists for the source combo in column 9. pSource2 and pSource3 both hold the
            // single item "CASH", so either choice gives the same combo.
            string[] pSource1 = { "CASH", "Pledge" };
            string[] pSource2 = { "CASH" };
            string[] pSource3;
            string[] pSource4 = { "BUYBACK" };
            pSource3 = new string[] { "CASH" };
            // Locks columns 1 up to NonEmptyColumnCount - 1 before the refill. Columns 0, 9 and
            // dBQTYTOBE_HELD are unlocked again once rows exist.
            for (int i = 1; i < fpsDematBlnc_Sheet1.NonEmptyColumnCount; i++)
            {
                fpsDematBlnc_Sheet1.Columns[i].Locked = true;
            }

            try
            {
                lsclientId = txtClientId.Text;
                dtTble = null;
                lsClientType = string.Empty;
                // Resolves the client type from local data first. The remote lookup is tried only
                // when the local call returns a table with no rows. A null local result leaves
                // lsClientType empty, so no client-type branch below matches.
                dtTble = clsQueries.GetClientStrategy(lsclientId);
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString().Trim();
                    }
                    else
                    {
                        dtTble = null;
                        dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                        if (dtTble != null && dtTble.Rows.Count != 0)
                        {
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString().Trim();
                        }
                    }
                }
                // Paginated layout: the response carries the record list plus a "page,lastPage"
                // segment that drives the Previous and Next buttons.
                if (clsVariables.gblnPrivPagination == true)
                {
                    string[] lsArrToSave = null;

                    // The split count caps the number of parts, so the last part keeps any further
                    // pipes. For example, "a|b|c|d|e" split with limit 4 gives "a","b","c","d|e".
                    // The page segment is the last part: index 5 for the changed response format,
                    // index 3 otherwise.
                    if (clsVariables.gbITSResponseChange == true)
                    {
                        lsArrToSave = lsResponseFromITSServer.Split(laSplitter1, 6);
                    }
                    else
                    {
                        lsArrToSave = lsResponseFromITSServer.Split(laSplitter1, 4);
                    }
                    lsArr1 = lsArrToSave;
                    string[] lsArrAction = new string[5];
                    char[] charSeparators = { ',' };
                    if (clsVariables.gbITSResponseChange == true)
                    {
                        // With limit 2, "3,7" gives page 3 and last page 7. Any further commas
                        // stay in the last-page text.
                        lsArrAction = lsArr1[5].Split(charSeparators, 2);
                    }
                    else
                    {
                        lsArrAction = lsArr1[3].Split(charSeparators, 2);
                    }
                    mnPageNo = clsBALCommon.gobjclsFunction.ConvertToLong(lsArrAction[0]);
                    mnLastPageNo = clsBALCommon.gobjclsFunction.ConvertToLong(lsArrAction[1]);

                    cmdPrevious.Enabled = true;
                    cmdNext.Enabled = true;

                    // Page 1 disables Previous, and the last page disables Next. A single page (1
                    // of 1) stops at the first test, so the check below is what also disables
                    // Next.
                    if (mnPageNo == 1)
                    {
                        cmdPrevious.Enabled = false;
                    }
                    else if (mnPageNo == mnLastPageNo)
                    {
                        cmdNext.Enabled = false;
                    }
                    else
                    {
                        cmdPrevious.Enabled = true;
                        cmdNext.Enabled = true;
                    }
                    if (mnPageNo == 1 && mnPageNo == mnLastPageNo)
                    {
                        cmdPrevious.Enabled = false;
                        cmdNext.Enabled = false;
                    }

                    // Rows are cleared before InitialiseSpread so no old balances remain when
                    // RowCount is set below.
                    fpsDematBlnc_Sheet1.Rows.Clear();
                    //Initialise the spread
                    InitialiseSpread();

                    //remove ], [ from the split parameter
                    if (clsVariables.gbITSResponseChange == true)
                    {
                        // Records arrive as "[r1], [r2],[r3]". Both separator forms become pipes
                        // and the leftover brackets are stripped, so "[A,1],[B,2]" becomes
                        // "A,1|B,2". The record segment is index 2 for the changed format and
                        // index 0 otherwise.
                        lsClientString = lsArr1[2].Replace("], [", "|");
                    }
                    else
                    {
                        lsClientString = lsArr1[0].Replace("], [", "|");
                    }

                    lsClientString = lsClientString.Replace("],[", "|");
                    lsClientString = lsClientString.Replace("[", "");
                    lsClientString = lsClientString.Replace("]", "");

                    lsarrDematBalance = lsClientString.Split(laSplitter1);
                    // Sorts the whole record strings case-insensitively, which orders them by
                    // their leading field. SortRows later re-sorts the sheet by type and column 1.
                    System.Array.Sort(lsarrDematBalance, StringComparer.CurrentCultureIgnoreCase);

                    // One sheet row per record; an empty record list still gives one row built
                    // from an empty string.
                    fpsDematBlnc_Sheet1.RowCount = lsarrDematBalance.Length;

                    int liRow2 = 0;

                    foreach (string lsDematBalance in lsarrDematBalance)
                    {
                        // Paginated record fields: 0 to 5 fill columns 1 to 6, 6 is the type flag
                        // and 7 is the flag that selects the combo items. A record with fewer than
                        // eight fields throws; the outer catch logs it and the remaining rows stay
                        // unfilled.
                        lsArr2 = lsDematBalance.Split(laSplitter2);
                        // "F" marks a mutual fund row, and every quantity cell in it gets
                        // MFNoFormat. "E" sets only the held-quantity cell to EquityNoFormat. Any
                        // other flag leaves column 7 blank, and the row then follows the non-MF
                        // branch below.
                        if (lsArr2[6].Trim() == "F")
                        {
                            fpsDematBlnc_Sheet1.Cells[liRow2, 7].Text = "MF";
                            fpsDematBlnc_Sheet1.Cells[liRow2, dBQTYTOBE_HELD].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Cells[liRow2, 3].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Cells[liRow2, 4].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Cells[liRow2, 5].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Cells[liRow2, 6].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Cells[liRow2, 8].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 90;
                        }
                        else if (lsArr2[6].Trim() == "E")
                        {
                            fpsDematBlnc_Sheet1.Cells[liRow2, 7].Text = "EQ";
                            fpsDematBlnc_Sheet1.Cells[liRow2, dBQTYTOBE_HELD].CellType = EquityNoFormat;
                            fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 90;
                        }

                        // Balance = field 2 - field 3 - field 4. For example, 100 - 20 - 5 gives
                        // 75, which is written to column 8.
                        lsTotDemat = clsBALCommon.gobjclsFunction.ConvertToDouble(lsArr2[2]) - clsBALCommon.gobjclsFunction.ConvertToDouble(lsArr2[3]) - clsBALCommon.gobjclsFunction.ConvertToDouble(lsArr2[4]);
                        if (fpsDematBlnc_Sheet1.Cells[liRow2, 7].Text.Trim() != "MF")
                        {
                            // For NC, IC and FC clients each row gets its own combo. Outside
                            // buy-back, a "Y" flag offers CASH and Pledge, and any other value
                            // offers only CASH. Buy-back offers only BUYBACK. The cell text
                            // defaults to the first item.
                            if (lsClientType == "NC" || lsClientType == "IC" || lsClientType == "FC")
                            {
                                cmbocell = new ComboBoxCellType();
                                if (clsVariables.gblnDematFromBuyBack == false)
                                {
                                    if (lsArr2[7].Trim() != "Y")
                                    {
                                        cmbocell.Items = pSource2;
                                    }
                                    else
                                    {
                                        cmbocell.Items = pSource1;
                                    }
                                }
                                else
                                {
                                    cmbocell.Items = pSource4;
                                }
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].Text = cmbocell.Items[0].ToString();
                            }
                            else
                            {
                                // Other client types assign the form-level cmbocell or cmbocellMF
                                // instance instead of a new combo per row, so the cells given that
                                // instance share it.
                                if (clsVariables.gblnDematFromBuyBack == true)
                                {
                                    cmbocell.Items = pSource4;
                                    fpsDematBlnc_Sheet1.Cells[liRow2, 9].CellType = cmbocell;
                                    fpsDematBlnc_Sheet1.Cells[liRow2, 9].Text = cmbocell.Items[0].ToString();
                                }
                                else
                                {
                                    cmbocellMF.Items = pSource2;
                                    fpsDematBlnc_Sheet1.Cells[liRow2, 9].CellType = cmbocellMF;
                                    fpsDematBlnc_Sheet1.Cells[liRow2, 9].Text = cmbocellMF.Items[0].ToString();
                                }
                            }
                        }
                        else if (fpsDematBlnc_Sheet1.Cells[liRow2, 7].Text.Trim() == "MF")
                        {
                            // Mutual fund rows of NC, IC and FC clients end up with a CASH-only
                            // combo whatever the flag, because pSource3 and pSource2 hold the same
                            // item.
                            if (lsClientType == "NC" || lsClientType == "IC" || lsClientType == "FC")
                            {
                                cmbocell = new ComboBoxCellType();
                                if (lsArr2[7].Trim() != "Y")
                                {
                                    cmbocell.Items = pSource3;
                                }
                                else
                                {
                                    cmbocell.Items = pSource2;
                                }
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].Text = cmbocell.Items[0].ToString();
                            }
                            else
                            {
                                cmbocell.Items = pSource3;
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow2, 9].Text = cmbocell.Items[0].ToString();
                            }

                        }
                        // Column 0 starts at 0 on every row; it is unlocked for editing after the
                        // rows are built.
                        fpsDematBlnc_Sheet1.Cells[liRow2, 0].Value = 0;
                        fpsDematBlnc_Sheet1.Cells[liRow2, 1].Text = lsArr2[0];
                        fpsDematBlnc_Sheet1.Columns[1].Width = 115;
                        fpsDematBlnc_Sheet1.Cells[liRow2, 2].Text = lsArr2[1];
                        fpsDematBlnc_Sheet1.Columns[2].Width = 85;
                        fpsDematBlnc_Sheet1.Cells[liRow2, 3].Text = lsArr2[2];
                        fpsDematBlnc_Sheet1.Columns[3].Width = 80;
                        // Field 4 goes into column 5, which is hidden at the end of the method.
                        fpsDematBlnc_Sheet1.Cells[liRow2, 5].Text = lsArr2[4];
                        fpsDematBlnc_Sheet1.Columns[5].Width = 90;
                        fpsDematBlnc_Sheet1.Cells[liRow2, 4].Text = lsArr2[3];
                        fpsDematBlnc_Sheet1.Columns[4].Width = 55;

                        fpsDematBlnc_Sheet1.Cells[liRow2, 8].Text = lsTotDemat.ToString();
                        fpsDematBlnc_Sheet1.Columns[8].Width = 95;
                        fpsDematBlnc_Sheet1.Cells[liRow2, 6].Text = lsArr2[5];
                        fpsDematBlnc_Sheet1.Columns[6].Width = 55;

                        fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 100;
                        fpsDematBlnc_Sheet1.Columns[9].Width = 90;
                        // The held-quantity cell starts blank for the user to fill in; its column
                        // is unlocked after sorting.
                        fpsDematBlnc_Sheet1.Cells[liRow2, dBQTYTOBE_HELD].Text = "";
                        liRow2++;
                    }
                }
                else
                {

                    // Non-paginated layout: the response is split into at most three parts, and
                    // the record list is the third part (index 2).
                    int liRow = 0;
                    char laSplittwo = ',';
                    fpsDematBlnc_Sheet1.Rows.Clear();
                    //remove ], [ from the split parameter
                    lsArr1 = lsResponseFromITSServer.Split(laSplitter1, 3);
                    //Initialise the spread
                    InitialiseSpread();

                    lsClientString = lsArr1[2].Replace("], [", "|");
                    lsClientString = lsClientString.Replace("],[", "|");
                    lsClientString = lsClientString.Replace("[", "");
                    lsClientString = lsClientString.Replace("]", "");

                    // These records are not sorted before filling; only the SortRows call below
                    // orders them.
                    lsarrDematBalance = lsClientString.Split(laSplitter1);

                    fpsDematBlnc_Sheet1.RowCount = lsarrDematBalance.Length;

                    foreach (string lsDematBalance in lsarrDematBalance)
                    {
                        // Non-paginated record fields: 1 to column 1, 2 to column 2, 3 to column
                        // 8, 4 to column 4, 5 to column 6, and 6 to the valuation column. Index 7
                        // is the type flag, so each record needs at least eight fields.
                        lsArr2 = lsDematBalance.Split(laSplittwo);
                        if (lsArr2[7].Trim() == "F")
                        {
                            fpsDematBlnc_Sheet1.Cells[liRow, 7].Text = "MF";
                            fpsDematBlnc_Sheet1.Cells[liRow, dBQTYTOBE_HELD].CellType = MFNoFormat;
                            fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 90;
                        }
                        else if (lsArr2[7].Trim() == "E")
                        {
                            fpsDematBlnc_Sheet1.Cells[liRow, 7].Text = "EQ";
                            fpsDematBlnc_Sheet1.Cells[liRow, dBQTYTOBE_HELD].CellType = EquityNoFormat;
                            fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 90;
                        }


                        lsTotDemat = clsBALCommon.gobjclsFunction.ConvertToDouble(lsArr2[3]);
                        if (fpsDematBlnc_Sheet1.Cells[liRow, 7].Text.Trim() != "MF")
                        {
                            // For NC, IC and FC clients outside buy-back the combo items come from
                            // pSource3 or pSource1, depending on field 7. Buy-back again offers
                            // only BUYBACK.
                            if (lsClientType == "NC" || lsClientType == "IC" || lsClientType == "FC")
                            {
                                if (clsVariables.gblnDematFromBuyBack == false)
                                {
                                    if (lsArr2[7].Trim() != "Y")
                                    {
                                        cmbocell.Items = pSource3;
                                    }
                                    else
                                    {
                                        cmbocell.Items = pSource1;
                                    }
                                }
                                else
                                {
                                    cmbocell.Items = pSource4;
                                }
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].Text = cmbocell.Items[0].ToString();
                            }
                            else
                            {
                                if (clsVariables.gblnDematFromBuyBack == true)
                                {
                                    cmbocell.Items = pSource4;
                                    fpsDematBlnc_Sheet1.Cells[liRow, 9].CellType = cmbocell;
                                    fpsDematBlnc_Sheet1.Cells[liRow, 9].Text = cmbocell.Items[0].ToString();
                                }
                                else
                                {
                                    cmbocellMF.Items = pSource2;
                                    fpsDematBlnc_Sheet1.Cells[liRow, 9].CellType = cmbocellMF;
                                    fpsDematBlnc_Sheet1.Cells[liRow, 9].Text = cmbocellMF.Items[0].ToString();
                                }
                            }
                        }
                        else if (fpsDematBlnc_Sheet1.Cells[liRow, 7].Text.Trim() == "MF")
                        {
                            if (lsClientType == "NC" || lsClientType == "IC" || lsClientType == "FC")
                            {
                                cmbocell = new ComboBoxCellType();
                                if (lsArr2[7].Trim() != "Y")
                                {
                                    cmbocell.Items = pSource3;
                                }
                                else
                                {
                                    cmbocell.Items = pSource2;
                                }
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].Text = cmbocell.Items[0].ToString();
                            }
                            else
                            {
                                cmbocell.Items = pSource3;
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].CellType = cmbocell;
                                fpsDematBlnc_Sheet1.Cells[liRow, 9].Text = cmbocell.Items[0].ToString();
                            }

                        }
                        fpsDematBlnc_Sheet1.Cells[liRow, 0].Value = 0;
                        fpsDematBlnc_Sheet1.Cells[liRow, 1].Text = lsArr2[1];
                        fpsDematBlnc_Sheet1.Columns[1].Width = 115;
                        fpsDematBlnc_Sheet1.Cells[liRow, 2].Text = lsArr2[2];
                        fpsDematBlnc_Sheet1.Columns[2].Width = 85;
                        fpsDematBlnc_Sheet1.Cells[liRow, 8].Text = lsArr2[3];
                        fpsDematBlnc_Sheet1.Columns[8].Width = 110;
                        fpsDematBlnc_Sheet1.Cells[liRow, 4].Text = lsArr2[4];

                        fpsDematBlnc_Sheet1.Columns[4].Width = 55;
                        fpsDematBlnc_Sheet1.Cells[liRow, 6].Text = lsArr2[5];
                        fpsDematBlnc_Sheet1.Columns[6].Width = 80;
                        fpsDematBlnc_Sheet1.Cells[liRow, dbValuation].Text = lsArr2[6];
                        fpsDematBlnc_Sheet1.Columns[dbValuation].Width = 80;
                        fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Width = 130;
                        fpsDematBlnc_Sheet1.Columns[7].Width = 80;
                        fpsDematBlnc_Sheet1.Columns[9].Width = 90;
                        // In this layout the held-quantity cell is pre-filled with the label text
                        // instead of being left blank.
                        fpsDematBlnc_Sheet1.Cells[liRow, dBQTYTOBE_HELD].Text = "Qty To be Held";
                        liRow++;
                    }
                    // No page numbers come with this layout, so the paging buttons are hidden
                    // rather than disabled.
                    cmdNext.Visible = false;
                    cmdPrevious.Visible = false;
                }

                // The display setup below runs only when some row holds data. RowCount is first
                // trimmed to the filled rows so sorting and selection ignore blank ones.
                if (fpsDematBlnc_Sheet1.NonEmptyRowCount != 0)
                {
                    fpsDematBlnc_Sheet1.Rows.Count = fpsDematBlnc_Sheet1.NonEmptyRowCount;
                    getHeight(true);
                    pnlDemat.Visible = true;

                    pnlDemat.Enabled = true;
                    fpsDematBlnc.Focus();
                    cmdHold.Enabled = false;
                    cmdClose.Enabled = false;
                    // Rows are sorted by column 7 first, then by column 1 ascending. From the MF
                    // entry, column 7 is sorted descending so "MF" rows come before "EQ".
                    // Otherwise it is ascending, which puts "EQ" first.
                    FarPoint.Win.Spread.SortInfo liInfo1 = new FarPoint.Win.Spread.SortInfo(1, true);
                    FarPoint.Win.Spread.SortInfo liInfo2;
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                    {
                        liInfo2 = new FarPoint.Win.Spread.SortInfo(7, false);
                    }
                    else
                    {
                        liInfo2 = new FarPoint.Win.Spread.SortInfo(7, true);
                    }
                    FarPoint.Win.Spread.SortInfo[] lainfo = new FarPoint.Win.Spread.SortInfo[2] { liInfo2, liInfo1 };
                    fpsDematBlnc_Sheet1.SortRows(0, fpsDematBlnc_Sheet1.RowCount, lainfo);

                    fpsDematBlnc_Sheet1.Columns[0].Locked = false;
                    // Row 0 becomes the active row, so the button state below follows the type of
                    // the first row after sorting.
                    fpsDematBlnc_Sheet1.SetActiveCell(0, 9);
                    fpsDematBlnc_Sheet1.Columns[9].Locked = false;
                    fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Locked = false;
                    // Mutual fund first row: purchase and redeem are shown but enabled only from
                    // the MF entry, and buy and sell are hidden.
                    if (fpsDematBlnc_Sheet1.Cells[fpsDematBlnc_Sheet1.ActiveRowIndex, 7].Text.ToString().Trim() == "MF")
                    {
                        if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                        {
                            cmdAddPurch.Enabled = true;
                            cmdRedeem.Enabled = true;
                            cmdAddPurch.Visible = true;
                            cmdRedeem.Visible = true;

                            btnBuy.Visible = false;
                            btnSell.Visible = false;
                            btnBuy.Enabled = false;
                            btnSell.Enabled = false;
                        }
                        else
                        {
                            cmdAddPurch.Visible = true;
                            cmdRedeem.Visible = true;
                            cmdAddPurch.Enabled = false;
                            cmdRedeem.Enabled = false;
                            btnBuy.Visible = false;
                            btnSell.Visible = false;
                            btnBuy.Enabled = false;
                            btnSell.Enabled = false;
                        }
                    }
                    else if (fpsDematBlnc_Sheet1.Cells[fpsDematBlnc_Sheet1.ActiveRowIndex, 7].Text.ToString().Trim() == "EQ")
                    {
                        if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                        {
                            cmdAddPurch.Visible = false;
                            cmdRedeem.Visible = false;
                            cmdAddPurch.Enabled = false;
                            cmdRedeem.Enabled = false;
                            btnBuy.Visible = true;
                            btnSell.Visible = true;
                            btnBuy.Enabled = false;
                            btnSell.Enabled = false;
                        }
                        else
                        {
                            cmdAddPurch.Visible = false;
                            cmdRedeem.Visible = false;
                            cmdAddPurch.Enabled = false;
                            cmdRedeem.Enabled = false;
                            btnBuy.Visible = true;
                            btnSell.Visible = true;
                            btnBuy.Enabled = true;
                            btnSell.Enabled = true;
                        }
                    }
                    // Buy-back mode overrides both cases above: purchase and redeem are hidden,
                    // and of buy and sell only sell is enabled.
                    if (clsVariables.gblnDematFromBuyBack == true)
                    {
                        cmdAddPurch.Visible = false;
                        cmdRedeem.Visible = false;
                        cmdAddPurch.Enabled = false;
                        cmdRedeem.Enabled = false;
                        btnBuy.Visible = true;
                        btnSell.Visible = true;
                        btnBuy.Enabled = false;
                        btnSell.Enabled = true;
                    }
                    // Selects the whole first row across the filled columns.
                    fpsDematBlnc_Sheet1.AddSelection(0, 0, 1, fpsDematBlnc_Sheet1.NonEmptyColumnCount);
                    btnHoldLimit.Enabled = true;
                }
                // Runs whether or not any rows were filled, so column 5 is always hidden.
                fpsDematBlnc_Sheet1.Columns[5].Visible = false;
            }
            catch (Exception lofrmDematReceiveEx)
            {
                // Any parse or grid error is only logged, which leaves the sheet as far as it had
                // been filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, string.Empty, " DisplayResults ", lofrmDematReceiveEx, string.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Fires on every text change. Only for user type "T" does it reset the DP combos and look
        /// up the client type again. For other users lsClientType keeps its last value and only the
        /// NR check runs.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ErrorMsg.Text = string.Empty;

                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    CboDpName.Items.Clear();
                    CboDpName.Enabled = true;
                    CboDPSettlType.Items.Clear();
                    CboDPSettlType.Visible = false;
                    lblDpSettlType.Visible = false;
                    cmdHold.Enabled = false;
                    // Records that the client changed since the last lookup; the flag is read
                    // elsewhere in the form.
                    lbClientModified = true;
                    dtTble = null;
                    lsClientType = string.Empty;
                    lsclientId = txtClientId.Text;
                    dtTble = clsQueries.GetClientStrategy(lsclientId);
                    // Unlike DisplayResults, a null local result also falls back to the remote
                    // lookup here.
                    if (dtTble != null)
                    {
                        if (dtTble.Rows.Count != 0)
                        {
                            // Unlike DisplayResults, the value is not trimmed before the "NR"
                            // comparison below.
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }
                        else
                        {
                            dtTble = null;
                            dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                            if (dtTble != null && dtTble.Rows.Count != 0)
                            {
                                lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                    }
                    else
                    {
                        dtTble = null;
                        dtTble = clsQueries.GetRemoteClientStrategy(lsclientId);
                        if (dtTble != null && dtTble.Rows.Count != 0)
                        {
                            lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }
                    }
                }

                // NR clients get the settlement type combo. From the MF entry, the DP name combo
                // stays enabled only when it has more than one account to choose from.
                if (lsClientType == "NR")
                {
                    CboDPSettlType.Visible = true;
                    lblDpSettlType.Visible = true;
                    CboDPSettlType.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                    {
                        if (CboDpName.Items.Count > 1)
                            CboDpName.Enabled = true;
                        else
                            CboDpName.Enabled = false;
                    }
                }
            }
            catch (Exception lofrmDematEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, string.Empty,
                    "frmDematBalance_TxtClientId_changed", lofrmDematEx, string.Empty);
            }
        }

        /// <summary>
        /// Reads the chosen "name-account" text, resolves the DP code and lists the account's
        /// settlement statuses in CboDPSettlType.
        /// </summary>
        private void CboDpName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Trims RowCount to the filled rows; with none filled, the sheet is reset to 10000
                // empty rows.
                if (fpsDematBlnc_Sheet1.NonEmptyRowCount != 0)
                {
                    fpsDematBlnc_Sheet1.RowCount = fpsDematBlnc_Sheet1.NonEmptyRowCount;
                }
                else
                {
                    fpsDematBlnc_Sheet1.RowCount = 10000;
                }
                // Splits at the first '-' only, so "ABC-12-3" gives name "ABC" and account "12-3".
                // Text with no '-' makes Substrings[1] throw, and the catch logs it.
                Substrings = CboDpName.Text.Split(new char[] { '-' }, 2);
                lsDpName = Substrings[0];
                lsDpAcc = Substrings[1];


                //get the DP Account No and DP Code
                dtTble = null;

                // When no DP code row is found, lsDpCode keeps the value from the previous
                // selection.
                dtTble = clsQueries.GetDpCode(lsDpName);

                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        lsDpCode = dtTble.Rows[0]["DM_DP_CODE"].ToString();
                    }
                }

                if (!clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    // Both queries filter enabled accounts. From the MF entry only statuses 0, 2
                    // and 4 are returned. Values go through EscapeSqlValue before being placed in
                    // the quoted literals.
                    lsQuery = "SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE='" + EscapeSqlValue(lsDpCode) + "' and EDD_AC_NO='" + EscapeSqlValue(lsDpAcc) + "' AND EDD_AC_STATUS = 'E' ";
                }
                else
                {
                    lsQuery = "SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE='" + EscapeSqlValue(lsDpCode) + "' and EDD_AC_NO='" + EscapeSqlValue(lsDpAcc) + "' and EDD_RES_STATUS in ('0','2','4') AND EDD_AC_STATUS = 'E' ";
                }

                dtTble = null;
                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                // Returns early only when no table comes back. An empty table falls through and
                // leaves the settlement combo cleared with no items.
                if (dtTble == null || dtTble.Rows.Count < 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, "frmDematBalance:CboDpName_SelectedIndexChanged", "No data found for entity id: " + txtClientId.Text.Trim() + " in ENTITY_DP_DETAILS for DP_CODE: " + lsDpCode + " DP_ACCOUNT_NO: " + lsDpAcc);
                    return;
                }

                CboDPSettlType.Items.Clear();

                for (int i = 0; i < dtTble.Rows.Count; i++)
                {
                    lsSettType = dtTble.Rows[i]["EDD_RES_STATUS"].ToString();
                    // Empty statuses and status 0 are skipped; for example "2" adds the text from
                    // GetSettlementTypeString(2). A non-numeric status makes int.Parse throw, and
                    // the rows after it are not added.
                    if (lsSettType != null && lsSettType != string.Empty && int.Parse(lsSettType) != 0)
                        CboDPSettlType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(clsBALCommon.gobjclsFunction.ConvertToInt(lsSettType)));
                }

                // The first listed settlement type is preselected when any were added.
                if (CboDPSettlType.Items.Count > 0)
                    CboDPSettlType.SelectedIndex = 0;
            }
            catch (Exception lofrmDmatBalEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, string.Empty,
                    "frmDematBalance_CboDpName_SelectedIndexchanged", lofrmDmatBalEx, string.Empty);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal; for example
        /// AB'C becomes AB''C. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string lsValue)
        {
            return (lsValue ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// From the MF entry the MDI form opens its ad-hoc client list with code 5 and the current
        /// id. Otherwise the form's own client list is shown.
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                {
                    clsMain.gobjFrmMdi.OpenClientListFromAddHoc(5, txtClientId.Text.Trim());
                }
                else
                {
                    ShowClientList();
                }
            }
            catch (Exception lofrmDematEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, "frmDematBalance",
                    "frmDematBalance_txtClientId_MouseDoubleClick", lofrmDematEx);
            }
        }

        /// <summary>
        /// Keeps one client list form on the MDI parent. The first call creates it, owns it, wires
        /// SetClient and shows it. Later calls update the id and form kind on the existing instance
        /// and activate it.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.Dematclient;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.Dematclient;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception lofrmDematEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCS, "frmDematBalance",
                    "frmDematBalance_ShowClientList", lofrmDematEx);
            }
        }
    }

}
