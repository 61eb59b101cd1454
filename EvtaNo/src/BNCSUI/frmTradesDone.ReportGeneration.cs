/*
 * Builds the closing section of the trades-done report for a chosen report type and handles the
 * form's remote-client input and lifecycle events. The GenerateReport overloads return early when
 * the first report line is blank. Otherwise they walk the BSE and NSE report rows, resolving
 * client names through GetClientName, and for some types they load or merge per-exchange totals.
 * They then call ReportEnd for the grand-total and end-of-report footer. These methods pass data
 * through form fields rather than parameters: the loops set ClientId and the ld… totals, and
 * ReportEnd reads the per-exchange total maps. Both overloads finish by re-enabling controls,
 * showing a status message and prefixing mstrFilename with the reports directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI {
    public partial class frmTradesDone : System.Windows.Forms.Form {
        /// <summary>
        /// Takes the report type as a plain object and unboxes it. If the unboxing throws, the
        /// catch logs it and no status message is set.
        /// </summary>
        private void GenerateReport(object reportType) {
            try {
                RaldeVia.MiraVex.clsConstantsEnums.ReportType type = (RaldeVia.MiraVex.clsConstantsEnums.ReportType)reportType;
                if (type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.DETAILS) {
                    // A blank first report line means there is nothing to finish, so the method
                    // returns before re-enabling controls or showing the status.
                    if (Report[1].Trim() == "") return;
                } else if (type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report || type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATED || type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CLIENTNAME || type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.GROSSVALUE || type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CNP) {
                    // GROSSVALUE and CNP pass this blank check but reach no ReportEnd call below.
                    // They go straight on to the status update.
                    if (Report[1].Trim() == "") return;
                    if (type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report) {
                        ReportEnd(true, type);
                    } else if (type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATED || type == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CLIENTNAME) {
                        ReportEnd(false, type);
                    }
                }
                // Reached by every type that does not return early, including types matched by
                // neither branch above.
                EnableControls();
                DisableControlsForReportTypes();
                lblErrorMsg.Text = "Report Generated";
                // Puts the default directory and the TWS/Reports folder in front of the current
                // name. For example, "C:\App" and "td.txt" give "C:\App/TWS/Reports/td.txt".
                mstrFilename = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DefaultDirectory + "/TWS/Reports/" + mstrFilename).Trim();
            } catch (Exception ex) {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmTradesDone", "GenerateReport", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Typed overload that covers more report types than the object overload, including the
        /// NETPOSITION and exchange-specific variants. Only it loads CNP figures and merges
        /// net-position totals before the footer is built.
        /// </summary>
        private void GenerateReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType ReportType) {
            try {
                int liIndex;
                if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.DETAILS) {
                    if (Report[1].Trim() == "") return;
                } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATED || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CLIENTNAME || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.GROSSVALUE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CNP || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITION || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATEDEXCHANGE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.REPORTEXCHANGE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITIONEXCHANGE) {
                    string lstrClientKey = string.Empty;
                    if (Report[1].Trim() == "") return;
                    // The enclosing branch also admits CONSOLIDATEDEXCHANGE, REPORTEXCHANGE and
                    // NETPOSITIONEXCHANGE, which share the branches below with their combined
                    // counterparts.
                    if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATED || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.GROSSVALUE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATEDEXCHANGE) {
                        if (ReportBSE[1].Trim() != "") {
                            // Report rows are numbered from 1, and ReportCounterBSE is an
                            // exclusive upper bound. A counter of 4 visits rows 1, 2 and 3.
                            for (liIndex = 1; liIndex < ReportCounterBSE; liIndex++) {
                                // ClientId is cleared on every row here, so a row with no matching
                                // client leaves it empty.
                                ClientId = string.Empty;
                                // The client map is keyed by client and valued by row number, so
                                // finding the client for a row takes a ContainsValue check
                                // followed by a linear scan. With {"C01":1,"C02":3}, row 1
                                // resolves C01, row 2 resolves nothing, and row 3 resolves C02.
                                if (ClientListBSEKeyName.ContainsValue(liIndex)) {
                                    foreach (KeyValuePair<string, int> client in ClientListBSEKeyName) {
                                        if (client.Value == liIndex) {
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Same walk for the NSE rows, bounded by ReportCounterNSE.
                        if (ReportNSE[1].Trim() != "") {
                            for (liIndex = 1; liIndex < ReportCounterNSE; liIndex++) {
                                ClientId = string.Empty;
                                if (ClientListNSEKeyName.ContainsValue(liIndex)) {
                                    foreach (KeyValuePair<string, int> client in ClientListNSEKeyName) {
                                        if (client.Value == liIndex) {
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.REPORTEXCHANGE) {
                        if (ReportBSE[1].Trim() != "") {
                            for (liIndex = 1; liIndex < ReportCounterBSE; liIndex++) {
                                // Unlike the consolidated branch, ClientId is reset only when the
                                // row has a client. In the example above, row 2 keeps the name
                                // from row 1.
                                if (ClientListBSEKeyName.ContainsValue(liIndex)) {
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> client in ClientListBSEKeyName) {
                                        if (client.Value == liIndex) {
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (ReportNSE[1].Trim() != "") {
                            for (liIndex = 1; liIndex < ReportCounterNSE; liIndex++) {
                                if (ClientListNSEKeyName.ContainsValue(liIndex)) {
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> client in ClientListNSEKeyName) {
                                        if (client.Value == liIndex) {
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITION || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITIONEXCHANGE) {
                        // Adds the BSE-side totals into the unsuffixed totals. Afterwards each
                        // unsuffixed field holds its previous value plus the BSE figure.
                        ldTotalBuyQty += ldTotalBuyQtyBse;
                        ldTotalBuyValue += ldTotalBuyValueBse;
                        ldNetQty += ldNetQtyBse;
                        ldNetValue += ldNetValueBse;
                        ldGrossQty += ldGrossQtyBse;
                        ldGrossValue += ldGrossValueBse;
                        ldTotalSellQty += ldTotalSellQtyBse;
                        ldTotalSellValue += ldTotalSellValueBse;
                    } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CNP) {
                        if (ReportBSE[1].Trim() != "") {
                            for (liIndex = 1; liIndex < ReportCounterBSE; liIndex++) {
                                // If this row has no client, lstrClientKey keeps the key from the
                                // previous row, and the record lookups below use that key.
                                if (ClientListBSEKeyName.ContainsValue(liIndex)) {
                                    lstrClientKey = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> client in ClientListBSEKeyName) {
                                        if (client.Value == liIndex) {
                                            lstrClientKey = client.Key;
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                                // Tests the records map for the next row number, liIndex + 1, not
                                // liIndex itself.
                                if (ClientListBSERecords.ContainsValue(liIndex + 1)) {
                                    // Each CNP entry is a "first|second" pair. For example,
                                    // "150|50" gives a buy quantity of 150 and a sell quantity of
                                    // 50. A missing key or a non-numeric part throws into the
                                    // catch, which logs the error and re-enables the controls.
                                    laRecordsBseNse = CnpTotalBuySellBse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpTotalValueBse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpNetBse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpGrossValueBse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                    // Each row overwrites these fields, so after the loop they
                                    // hold the figures of the last row that had records.
                                    ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                }
                            }
                        }
                        if (ReportNSE[1].Trim() != "") {
                            for (liIndex = 1; liIndex < ReportCounterNSE; liIndex++) {
                                if (ClientListNSEKeyName.ContainsValue(liIndex)) {
                                    lstrClientKey = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> client in ClientListNSEKeyName) {
                                        if (client.Value == liIndex) {
                                            lstrClientKey = client.Key;
                                            ClientId = GetClientName(client.Key);
                                            break;
                                        }
                                    }
                                }
                                // The NSE walk writes into the unsuffixed fields rather than
                                // fields with an Nse suffix.
                                if (ClientListNSERecords.ContainsValue(liIndex + 1)) {
                                    laRecordsBseNse = CnpTotalBuySellNse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpTotalValueNse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpNetNse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldNetQty = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldNetValue = Convert.ToDouble(laRecordsBseNse[1]);
                                    laRecordsBseNse = CnpGrossValueNse[lstrClientKey].Trim().Split(new char[] { '|' });
                                    ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]);
                                }
                            }
                        }
                    }
                    // Report, CNP and REPORTEXCHANGE take the trades-done footer path. Of these,
                    // only Report gets grand totals there; CNP and REPORTEXCHANGE get only the end
                    // banner.
                    if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CNP || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.REPORTEXCHANGE) {
                        ReportEnd(true, ReportType);
                    } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATED || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CLIENTNAME || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.GROSSVALUE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITION || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CONSOLIDATEDEXCHANGE || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITIONEXCHANGE) {
                        // CONSOLIDATEDEXCHANGE gets the dashed-line footer, while NETPOSITION gets
                        // a bare newline. NETPOSITIONEXCHANGE falls into ReportEnd's final else.
                        ReportEnd(false, ReportType);
                    }
                }
                EnableControls();
                DisableControlsForReportTypes();
                lblErrorMsg.Text = "Report Generated";
                mstrFilename = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DefaultDirectory + "/TWS/Reports/" + mstrFilename).Trim();
            } catch (Exception ex) {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmTradesDone", "GenerateReport", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Other);
                // Controls are restored on failure too, so the form is not left disabled. The
                // status message is not set in this case.
                EnableControls();
                DisableControlsForReportTypes();
            }
        }

        /// <summary>
        /// Returns the client's name for an entity id. It checks CLIENT_MASTER first, falls back to
        /// REMOTE_CLIENT_MASTER, and returns an empty string when neither table has a row.
        /// </summary>
        private string GetClientName(string entityId) {
            // Doubling single quotes keeps the id inside the SQL string literal; for example,
            // O'Neil becomes O''Neil. A null id queries for an empty id.
            string lstrEntityId = entityId == null ? string.Empty : entityId.Replace("'", "''");
            string lstrQuery = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lstrEntityId + "'";
            DataTable ldtClient = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(lstrQuery);
            if (ldtClient != null && ldtClient.Rows.Count > 0) {
                // When several rows match, only the first row's name is used.
                return ldtClient.Rows[0]["CM_NAME"].ToString();
            }
            lstrQuery = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lstrEntityId + "'";
            ldtClient = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(lstrQuery);
            if (ldtClient == null || ldtClient.Rows.Count <= 0) {
                return string.Empty;
            }
            return ldtClient.Rows[0]["CM_NAME"].ToString();
        }

        /// <summary>
        /// Builds the footer text and returns it. The flag selects the trades-done layout, and
        /// ReportType picks the variant within each layout.
        /// </summary>
        private string ReportEnd(bool lbTradesDoneReport, RaldeVia.MiraVex.clsConstantsEnums.ReportType ReportType) {
            string result = string.Empty;
            // Filled only on the Report path, where it holds the money-formatted grand value.
            string lstrGrandValue = string.Empty;
            try {
                if (lbTradesDoneReport) {
                    if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.Report) {
                        // The totals are reset before summing so that repeated calls do not add
                        // onto earlier results.
                        ldTotalQty = 0d;
                        ldTotalValue = 0d;
                        // Quantities from both exchanges are added into one grand quantity, and
                        // values into one grand value, regardless of buy or sell side.
                        if (TotalBuySellNse.Count > 0) {
                            foreach (var item in TotalBuySellNse) {
                                ldTotalQty += item.Value;
                            }
                        }
                        if (TotalBuySellBse.Count > 0) {
                            foreach (var item in TotalBuySellBse) {
                                ldTotalQty += item.Value;
                            }
                        }
                        if (TotalValueBse.Count > 0) {
                            foreach (var item in TotalValueBse) {
                                ldTotalValue += item.Value;
                            }
                        }
                        if (TotalValueNse.Count > 0) {
                            foreach (var item in TotalValueNse) {
                                ldTotalValue += item.Value;
                            }
                        }
                        // Formats the grand value using the user's net-position decimal setting.
                        lstrGrandValue = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        // PadLeft right-aligns the figures in fixed-width columns. A quantity of
                        // 1500 becomes 16 spaces followed by "1500".
                        result += "\r\n\t\t\t\t\t\t\t\t\t\t\t  Grand Total Qty:" + ldTotalQty.ToString().PadLeft(20) + " , Grand Value: " + lstrGrandValue.PadLeft(17) + "\r\n";
                        if (rbNote.Checked) {
                            // Pads a single space to 200 characters with dashes, which gives 199
                            // dashes followed by a space.
                            result += "\r\n" + " ".PadLeft(200, '-') + "\r\n";
                        }
                    }
                } else if (ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.CNP || ReportType == RaldeVia.MiraVex.clsConstantsEnums.ReportType.NETPOSITION) {
                    // Only CNP and NETPOSITION reach this branch when the flag is false. Other
                    // types with a false flag fall through to the dashed-line branch.
                    result += Environment.NewLine;
                } else {
                    if (rbNote.Checked) {
                        // Padding an empty string gives exactly 250 dashes.
                        result += "\r\n" + string.Empty.PadLeft(250, '-');
                    }
                    result += Environment.NewLine;
                }
                // The end banner is appended for every path, including a true flag with a type
                // other than Report.
                result += "**********************************************************************************  End of Report  **********************************************************************************" + Environment.NewLine;
            } catch (Exception ex) {
                // On failure, the text built up to that point is still returned.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmTradesDone", "ReportEnd", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Other);
            }
            return result;
        }

        private void frmTradesDone_FormClosing(object sender, FormClosingEventArgs e) {
        }

        /// <summary>
        /// Detaches this form before disposal: it unsubscribes its events, brings its window to the
        /// foreground, releases it from the MDI parent and clears the parent's reference. If any
        /// step throws, the remaining steps are skipped and the exception is logged.
        /// </summary>
        private void frmTradesDone_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmTradesDone = null;
            } catch (Exception ex) {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, "frmTradesDone", "frmTradesDone_FormClosed", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Other);
            }
        }

        private void frmTradesDone_Activated(object sender, EventArgs e) {
            // Records this form in the shared variables object so that code reading ActiveForm
            // sees it while it has focus.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Makes remote-client entry and tree selection mutually exclusive. Checking the box
        /// enables and focuses the text box and disables the tree; unchecking reverses this.
        /// </summary>
        private void chkRemoteClient_CheckedChanged(object sender, EventArgs e) {
            if (chkRemoteClient.CheckState == CheckState.Checked) {
                txtRemoteClient.Enabled = true;
                // Focus is moved only when the text box becomes enabled, so the user can type
                // immediately.
                txtRemoteClient.Focus();
                tvSelect.Enabled = false;
            } else {
                txtRemoteClient.Enabled = false;
                tvSelect.Enabled = true;
            }
        }

        private void txtRemoteClient_KeyDown(object sender, KeyEventArgs e) {
        }
    }
}
