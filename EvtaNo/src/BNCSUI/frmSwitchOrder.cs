/*
 * Builds and sends a UCC detail request for a client and fills cboUCC from the decoded reply. It
 * also loads the source scheme's redemption details from the scheme master, fills cboSchemeName
 * with the AMC's other switch-in schemes, and loads the NAV and purchase limits of whichever
 * target scheme is picked. On confirm, InitialValidations runs first; if it passes, the form sends
 * an STP, exchange or distribution switch request and waits with buttons locked. State is shared
 * through the Prop properties and the clsVariables flags. PropSwitchOut comes from
 * PopulateSwitchOrder and PropSwitchIn from the scheme selection, so both must have run before
 * validation can pass.
 */
#region Namespace Declaration

using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : System.Windows.Forms.Form
    {
        #region Send Requests
        /// <summary>
        /// Fills the request header and body, then converts, serializes and hands the bytes to the
        /// MDI form for sending. Nothing is returned; the handler below decodes the
        /// MF_UCC_DETAILS_RESP structure that pairs with this request.
        /// </summary>
        public void SendClientUCCReq()
        {
            try
            {
                byte[] arrbting = null;
                InteractiveStructure.MF_UCC_DETAILS_REQ stMF_UCC_DETAIL_REQ;

                stMF_UCC_DETAIL_REQ = new InteractiveStructure.MF_UCC_DETAILS_REQ();

                // The new sequence number is kept in OrderSequenceNo on the form as well as being
                // written into the header.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                stMF_UCC_DETAIL_REQ.IntReqHeader.SeqNo = OrderSequenceNo;
                stMF_UCC_DETAIL_REQ.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                stMF_UCC_DETAIL_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight(6) gives a fixed six-character field for short names, so "BSE" becomes
                // "BSE" plus three spaces. Text longer than six characters is not cut.
                stMF_UCC_DETAIL_REQ.IntReqHeader.ExcgId = cboExchange.Text.Trim().PadRight(6).ToCharArray();
                stMF_UCC_DETAIL_REQ.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The length is the marshalled size of the whole structure, cast to short. It is
                // taken before Twiddle and serialization, so it covers every field.
                stMF_UCC_DETAIL_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stMF_UCC_DETAIL_REQ);
                stMF_UCC_DETAIL_REQ.IntReqHeader.InternalTransCode = -9124;
                // Unlike the exchange name, the client id is not trimmed before padding; "AB123"
                // gains seven trailing spaces to reach twelve characters.
                stMF_UCC_DETAIL_REQ.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                stMF_UCC_DETAIL_REQ.ReqType = Convert.ToChar('R');
                // Twiddle returns a structure value, so its result is assigned back. It runs after
                // every field is set, so all of them, MsgLength included, go out converted.
                stMF_UCC_DETAIL_REQ = stMF_UCC_DETAIL_REQ.Twiddle();
                arrbting = clsBALCommon.RawSerialize(stMF_UCC_DETAIL_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(arrbting);

            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no signal that nothing was sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "SendClientUCCReq()", ex, string.Empty);
            }
        }
        #endregion

        #region Receive Responses

        /// <summary>
        /// Updates form controls, so it must run on the UI thread.
        /// </summary>
        public void mobjMatrixSock_TC_INT_UCC_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method with the same
                    // bytes; the return stops a second pass on the socket thread.
                    this.Invoke(new ORSResp1(mobjMatrixSock_TC_INT_UCC_RESP_Received), new object[] { data });
                    return;
                }
                InteractiveStructure.MF_UCC_DETAILS_RESP stMFRecord = new InteractiveStructure.MF_UCC_DETAILS_RESP();

                // The byte array is mapped onto the response structure by its runtime type.
                stMFRecord = (InteractiveStructure.MF_UCC_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, stMFRecord.GetType());
                // As on the request side, the result of Twiddle is assigned back, so the fields are
                // read from the converted copy.
                stMFRecord = stMFRecord.Twiddle();

                // ErrorId 0 is treated as success; any other value shows the administrator
                // message.
                if (stMFRecord.IntRespHeader.ErrorId == 0)
                {
                    // Only the single UCC field of the structure is read; NoOfRecords serves here
                    // just as a greater-than-zero check.
                    if (stMFRecord.NoOfRecords > 0)
                    {
                        // The untrimmed text is compared, so a UCC of only spaces passes and is
                        // added as an empty item after Trim.
                        if (string.Empty != clsBALCommon.gobjclsFunction.getString(stMFRecord.UCC))
                        {
                            cboUCC.Items.Add(clsBALCommon.gobjclsFunction.getString(stMFRecord.UCC).Trim());
                        }
                        // The count is checked after the add, and cboUCC is never cleared here.
                        // Items from earlier responses therefore remain, and the message shows
                        // only when the list is still empty.
                        if (cboUCC.Items.Count == 0)
                        {
                            lblError.Text = "No Details found for UCC";
                        }
                    }
                    else
                    {
                        lblError.Text = "No Details found for UCC";
                    }
                }
                else
                {
                    lblError.Text = "Data Not Found. Contact System Administrator.";
                }
                // Runs on every path, including the error ones. On an empty combo, setting index 0
                // throws ArgumentOutOfRangeException, which the catch below logs.
                cboUCC.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "mobjMatrixSock_TC_INT_UCC_RESP_Received()", ex, string.Empty);
            }
        }

        #endregion


        /// <summary>
        /// Adds column 0 of each folio row to cboFolioFrom and column 3 to cboSettType.
        /// cboFolioFrom is not cleared first, so repeated calls append duplicates.
        /// </summary>
        public void SetHolderDataSource()
        {
            try
            {
                // The data source is removed first because Items cannot be changed while a
                // ComboBox is bound.
                cboSettType.DataSource = null;
                cboSettType.Items.Clear();
                // The loop works on a copy, so later changes to the shared clsVariables table do
                // not affect this pass.
                var tblFolioDetails = clsVariables.tblFolioDetails.Copy();

                for (int intLoopindex = 0; intLoopindex < tblFolioDetails.Rows.Count; intLoopindex++)
                {
                    cboFolioFrom.Items.Add(tblFolioDetails.Rows[intLoopindex][0].ToString());
                    cboSettType.Items.Add(tblFolioDetails.Rows[intLoopindex][3].ToString());
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "SetHolderDataSource", ex, string.Empty);
            }
        }


        private void EnabledisableNomineefields()
        {
            if (clsVariables.gbDistributionAllowed)
            {
                if (cboExchange.Text.Equals("DISTRIBUTION"))
                {
                }
            }
        }

        public void PopulateFieldsNonNewFolio(string folioType)
        {
            DataTable tblFolioDetails = clsVariables.tblFolioDetails.Copy();

            DataRow[] drolioDetails = clsVariables.tblFolioDetails.Select("FolioId='" + folioType + "'");
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside the quoted literals of the queries
        /// below; O'Neil becomes O''Neil. Null yields an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        #region Populate Switch Order

        /// <summary>
        /// Stores the trimmed ids, then reads the source scheme and its AMC name through a join.
        /// The query keeps only schemes flagged Y for display, physical and BSE, and drops
        /// settlement types L0 and L1. If no row matches, nothing on the form changes.
        /// </summary>
        public void PopulateSwitchOrder(string AmcId, string SchemeId, string LastNav, string LastNavDate, string src)
        {
            try
            {
                PropSchemeId = SchemeId.Trim();
                PropAmcId = AmcId.Trim();

                // The query uses the untrimmed arguments, while the properties hold trimmed ones;
                // an id with trailing spaces is matched as passed.
                string QueryCommand = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC  , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE , AMC_NAME,MSM_EXIT_LOAD,MSM_ELSS_FLAG,MSM_SWITCH_OUT FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID " +
                                    " and   MSM_AMC_ID = '" + EscapeSql(AmcId) + "' " +
                                    " and MSM_SCHEME_ID = '" + EscapeSql(SchemeId) + "' and MSM_DISP_ONL_DTB_ALLOW = 'Y' and MSM_PHYSICAL_YN = 'Y' and MSM_BSE_ALLOWED = 'Y' and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";

                var dtSwitchOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(QueryCommand);

                // The query text is logged under the ERRORLOG category even when it succeeds.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder:PopulateSwitchOrder"
                                                            , "Data count for the query. Query " + QueryCommand);

                if (dtSwitchOrder != null && dtSwitchOrder.Rows.Count > 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder:PopulateSwitchOrder"
                                                            , "Data count for the query. Count " + dtSwitchOrder.Rows.Count.ToString());

                    // Each row overwrites the same controls, so with several rows the last one's
                    // values remain.
                    foreach (DataRow row in dtSwitchOrder.Rows)
                    {
                        txtAmcName.Text = row["AMC_NAME"].ToString();
                        txtAmcNameFrom.Text = row["AMC_NAME"].ToString();

                        // Here "(ELSS)" is appended with no space before it. The target combo
                        // loaders use " (ELSS)" with a space, so the two lists differ in format.
                        if (row["MSM_ELSS_FLAG"].ToString().Trim() == "Y")
                        {
                            PropELSSFlag = row["MSM_ELSS_FLAG"].ToString().Trim();
                            txtSchemeName.Text = row["MSM_SCHEME_DESC"].ToString() + "(ELSS)";
                        }
                        else
                        {
                            PropELSSFlag = "N";
                            txtSchemeName.Text = row["MSM_SCHEME_DESC"].ToString();
                        }
                        PropSwitchFlag = row["MSM_SWITCH_OUT"].ToString().Trim();
                        txtLastNavFrom.Text = LastNav.Trim();
                        txtNavDateFrom.Text = LastNavDate.Trim();
                        txtCutOfTime.Text = row["MSM_REDEM_CUT_OFF"].ToString();
                        txtMinAmt.Text = (Convert.ToDouble(row["MSM_MIN_REDEM_AMT"].ToString()).ToString("0.00"));
                        txtSTPMinAmt.Text = (Convert.ToDouble(row["MSM_MIN_REDEM_AMT"].ToString()).ToString("0.00"));
                        // Face values use four decimals; 10 becomes "10.0000".
                        txtSTPFaceVal.Text = (Convert.ToDouble(row["MSM_UNIT_FACE_VALUE"].ToString()).ToString("0.0000"));
                        txtFaceValFrom.Text = (Convert.ToDouble(row["MSM_UNIT_FACE_VALUE"].ToString()).ToString("0.0000"));
                        // txtMinUnits and txtUnitsMultiple feed the unit-count checks in
                        // InitialValidations.
                        txtMinUnits.Text = (Convert.ToDouble(row["MSM_MIN_REDEM_QTY"].ToString()).ToString("0.0000"));
                        txtUnitsMultiple.Text = (Convert.ToDouble(row["MSM_REDEM_QTY_MUL"].ToString()).ToString("0.0000"));
                        // A stored exit load of 1 shows as "1.00 %".
                        lblExitLoad.Text = (Convert.ToDouble(row["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %");
                        PropSwitchOut = row["MSM_SWITCH_OUT"].ToString();
                    }
                    // For PHYSICAL, PopulateDistSchemeNameCombo receives PropSchemeId, but that
                    // method reads PropAmcId and PropSchemeId itself. The exchange is then fixed
                    // to BSE and locked.
                    if (src == "PHYSICAL")
                    {
                        PopulateDistSchemeNameCombo(PropSchemeId);
                        PopulateFrequencyType(PropSchemeId, "SWP");
                        // Items.Add appends on every call, so a second call leaves the entry in
                        // the list twice.
                        cboExchange.Items.Add("BSE");
                        cboExchange.Enabled = false;
                        cboExchange.Text = "BSE";
                    }
                    else
                    {
                        // Other sources list target schemes by AMC and leave the exchange choice
                        // open, starting at EXCHANGE.
                        PopulateSchemeNameCombo(PropAmcId);
                        cboExchange.Items.Add("EXCHANGE");
                        cboExchange.Enabled = true;
                        cboExchange.Text = "EXCHANGE";
                    }
                    // Reached only when the scheme query returned at least one row.
                    GetSession();
                    SetHeight(distinctHeight.SwitchDistributionWONominee);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "PopulateSwitchOrder", ex, string.Empty);
            }
        }


        /// <summary>
        /// Lists the AMC's schemes flagged for switch-in, leaves out the current source scheme
        /// (PropSchemeId), suffixes ELSS schemes and binds the rest to cboSchemeName.
        /// </summary>
        private void PopulateSchemeNameCombo(string AmcId)
        {
            // Reset first so it stays false unless a bind below happens.
            PropIsSchemeAvailable = false;
            var listItemsToDetele = new List<int>();
            
            try
            {
                string QueryCommand = "SELECT DISTINCT MSM_SCHEME_DESC, MSM_SCHEME_ID, MSM_ELSS_FLAG FROM MF_SCHEME_MASTER " +
                            "WHERE MSM_AMC_ID='" + EscapeSql(AmcId) + "' AND MSM_SWITCH_IN = 'Y' AND MSM_SWITCH_FLAG = 'Y'";
                
                var dtSwitchOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(QueryCommand);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder:PopulateSwitchOrder"
                                                            , "Data count for the query. Query " + QueryCommand);

                if (dtSwitchOrder != null && dtSwitchOrder.Rows.Count > 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder:PopulateSwitchOrder"
                                                            , "Data count for the query. Count " + dtSwitchOrder.Rows.Count.ToString());
                    
                    // The outer loop repeats the whole inner pass once per row, so the same row
                    // can be visited more than once. The EndsWith check keeps the ELSS suffix from
                    // being added twice.
                    foreach (DataRow row in dtSwitchOrder.Rows)
                    {
                        // l starts at the row count and drops by one per deletion. If the source
                        // scheme is the AMC's only match, l goes from 1 to 0 and nothing is bound.
                        int l = dtSwitchOrder.Rows.Count;
                        for (var i = 0; i < l; i++)
                        {
                            // Indexes of deleted rows are recorded because reading a field of a
                            // deleted DataRow throws DeletedRowInaccessibleException.
                            if (!listItemsToDetele.Contains(i))
                            {
                                if (dtSwitchOrder.Rows[i]["MSM_SCHEME_ID"].ToString() == PropSchemeId)
                                {
                                    // Delete marks the row as deleted. The default view behind the
                                    // binding shows only current rows, so the source scheme does
                                    // not appear in the combo.
                                    dtSwitchOrder.Rows[i].Delete();
                                    if (!listItemsToDetele.Contains(i))
                                    { listItemsToDetele.Add(i); }
 
                                    l--;
                                    // Skips the bind check on the pass that deleted a row.
                                    continue;
                                }
                                else if (dtSwitchOrder.Rows[i]["MSM_ELSS_FLAG"].ToString().Trim() == "Y" && !dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"].ToString().EndsWith(" (ELSS)"))
                                {
                                    // "Tax Saver" becomes "Tax Saver (ELSS)" in the bound table.
                                    dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"] = dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                                }
                            }

                            if (l > 0)
                            {
                                PropIsSchemeAvailable = true;
                                cboSchemeName.DisplayMember = "MSM_SCHEME_DESC";
                                cboSchemeName.ValueMember = "MSM_SCHEME_ID";
                                cboSchemeName.DataSource = dtSwitchOrder;
                                cboSchemeName.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "PopulateSchemeNameCombo", ex, string.Empty);
            }
        }

        /// <summary>
        /// Does the same filtering as PopulateSchemeNameCombo, but the query uses PropAmcId rather
        /// than its parameter. The bind check runs once after each inner pass instead of inside it.
        /// </summary>
        private void PopulateDistSchemeNameCombo(string AmcId)
        {
            PropIsSchemeAvailable = false;
            var listItemsToDetele = new List<int>();
            try
            {
                string QueryCommand = "SELECT  DISTINCT MSM_SCHEME_DESC, MSM_SCHEME_ID, MSM_ELSS_FLAG FROM MF_SCHEME_MASTER WHERE MSM_AMC_ID ='" + EscapeSql(PropAmcId) + "' and MSM_SWITCH_FLAG = 'Y' and MSM_SWITCH_IN = 'Y' ";
                             
                var dtSwitchOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(QueryCommand);

                if (dtSwitchOrder != null && dtSwitchOrder.Rows.Count > 0)
                {
                    foreach (DataRow row in dtSwitchOrder.Rows)
                    {
                        int l = dtSwitchOrder.Rows.Count;
                        for (var i = 0; i < l; i++)
                        {
                            if (!listItemsToDetele.Contains(i))
                            {
                                if (dtSwitchOrder.Rows[i]["MSM_SCHEME_ID"].ToString() == PropSchemeId)
                                {
                                    dtSwitchOrder.Rows[i].Delete();
                                    if (!listItemsToDetele.Contains(i))
                                    { listItemsToDetele.Add(i); }
 
                                    l--;
                                }
                                else if(dtSwitchOrder.Rows[i]["MSM_ELSS_FLAG"].ToString().Trim() == "Y" && !dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"].ToString().EndsWith(" (ELSS)"))
                                {
                                    dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"] =  dtSwitchOrder.Rows[i]["MSM_SCHEME_DESC"].ToString() + " (ELSS)" ;
                                }
                            }
                        }

                        // When the source scheme was the only row, l is 0 here and
                        // PropIsSchemeAvailable stays false.
                        if (l > 0)
                        {
                            PropIsSchemeAvailable = true;
                            cboSchemeName.DisplayMember = "MSM_SCHEME_DESC";
                            cboSchemeName.ValueMember = "MSM_SCHEME_ID";
                            cboSchemeName.DataSource = dtSwitchOrder;
                            cboSchemeName.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "PopulateSchemeNameCombo", ex, string.Empty);
            }
        }

        #endregion

        #region Capture Button Events

        /// <summary>
        /// Unsubscribes, closes the shared instance held by the MDI form and drops that reference.
        /// For a shown form, Close raises FormClosed, which repeats the unsubscribe and the
        /// clearing.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                // Only one mode flag is cleared: the STP flag is checked first, so if both are
                // set, isSwitchOrderLoaded stays true.
                if (clsVariables.isPlaceSTPReqLoaded)
                {
                    clsVariables.isPlaceSTPReqLoaded = false;
                }
                else if (clsVariables.isSwitchOrderLoaded)
                {
                    clsVariables.isSwitchOrderLoaded = false;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "btnCancel_Click", ex, string.Empty);
            }
        }
        #endregion

        #region Frmclosed event

        /// <summary>
        /// Runs however the form closes. It clears the MDI form's reference, then focuses the form
        /// returned by SetFocusInMFForms, if any. The mode flags are left as they are.
        /// </summary>
        private void frmSwitchOrder_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                Form objFrmReference = null;
                objFrmReference = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (objFrmReference != null)
                {
                    objFrmReference.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "frmSwitchOrder_FormClosed", ex, string.Empty);
            }
        }

        #endregion

        #region CboSchemeName_SelectedIndexChanged

        /// <summary>
        /// Binding the combo in the populate methods can also raise this event, which is how the
        /// first target scheme's details load.
        /// </summary>
        private void cboSchemeName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string schemeIdNew = string.Empty;

            // The NAV fields are cleared before the lookup, so they stay empty if the query finds
            // nothing or throws.
            txtNav.Clear();
            txtNavDate.Clear();

            string QueryCommand = string.Empty;

            try
            {
                lblError.Text = lblError2.Text = string.Empty;
                string strSchemeDesc = cboSchemeName.Text.ToString();
                // With nothing selected, SelectedValue is null and ToString throws; the catch
                // below logs it.
                schemeIdNew = cboSchemeName.SelectedValue.ToString();
                // The new id is stored before the lookup, so it is kept even when the query fails.
                PropSchemeIdNew = schemeIdNew;
                if (strSchemeDesc != string.Empty)
                {
                    QueryCommand = "SELECT NM_NAV_VALUE, NM_NAV_DATE, MSM_SWITCH_IN, MSM_PUR_CUT_OFF, MSM_BSE_PUR_CUT_OFF, MSM_MIN_PUR_AMT_BSE, MSM_PURC_AMT_MULTIPLIER_BSE FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID='" + EscapeSql(schemeIdNew) + "' ";

                    var dtSwitchOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(QueryCommand);

                    if (dtSwitchOrder != null && dtSwitchOrder.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtSwitchOrder.Rows)
                        {
                            txtNav.Text = row["NM_NAV_VALUE"].ToString();
                            txtNavDate.Text = row["NM_NAV_DATE"].ToString();
                            // The database text is parsed and reformatted as dd/MM/yyyy. A parse
                            // failure skips the remaining fields and the exchange request.
                            txtNavDate.Text = Convert.ToDateTime(txtNavDate.Text).ToString("dd/MM/yyyy");
                            PropSwitchIn = row["MSM_SWITCH_IN"].ToString();
                            // Cut-off, minimum purchase and multiplier come from the BSE-specific
                            // columns.
                            txtCutOffTimeTo.Text = row["MSM_BSE_PUR_CUT_OFF"].ToString();
                            txtMinPurAmt.Text = row["MSM_MIN_PUR_AMT_BSE"].ToString().Trim();
                            txtPurMul.Text = row["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString().Trim();

                        }
                    }

                    // The folio request goes out only when both isExchange and the switch-order
                    // flag are set.
                    if (isExchange)
                    {
                        if (clsVariables.isSwitchOrderLoaded)
                        {
                            OnSendData(SendFolioRequestExchange(2));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "cboSchemeName_SelectedIndexChanged", ex, string.Empty);
            }
        }


        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, whose message is left in
        /// lblError. True is returned only if every check passes; a caught exception returns false.
        /// </summary>
        public bool InitialValidations()
        {
            bool bflag = true;
            try
            {
                if (txtSchemeName.Text == string.Empty)
                {
                    lblError.Text = "SchemeName cannot be blank";
                    bflag = false;
                    return bflag;
                }

                if (txtClientId.Text == string.Empty)
                {

                    lblError.Text = "Client ID cannot be blank";
                    bflag = false;
                    return bflag;
                }

               // Checked for every order, including amount-based ones.
               if (txtUnitsMultiple.Text == string.Empty)
                {
                    lblError.Text = "Units Multiple cannot be blank";
                    bflag = false;
                    return bflag;
                }

                // STP mode needs an STP amount or STP units. Otherwise a switch amount, units or a
                // checked chkAll must be present.
                if (clsVariables.isPlaceSTPReqLoaded)
                {
                    if ((txtSTPAmt.Text == string.Empty) && (txtSTPUnits.Text == string.Empty))
                    {
                        lblError.Text = "Please enter either Amount or Units";
                        bflag = false;
                        return bflag;
                    }
                }
                else if ((txtSwitchAmt.Text == string.Empty) && (txtUnits.Text == string.Empty) && (chkAll.Checked == false))
                {
                    lblError.Text = "Please enter either Amount or Units";
                    bflag = false;
                    return bflag;
                }

                if (cboSchemeName.Text == string.Empty)
                {
                    lblError.Text = "Please select scheme to which you want to switch ";
                    bflag = false;
                    return bflag;
                }

                // Empty boxes are disabled here so the branch below picks the filled one. If both
                // are filled, amount wins. The boxes stay disabled after a failure until
                // btnConfirm re-enables them.
                if (txtSwitchAmt.Text == string.Empty)
                {
                    txtSwitchAmt.Enabled = false;
                }
                if (txtUnits.Text == string.Empty)
                {
                    txtUnits.Enabled = false;
                }

                if (txtSwitchAmt.Enabled)
                {
                    if (txtSwitchAmt.Text == string.Empty)
                    {
                        lblError.Text = "Amount cannot be blank";
                        bflag = false;
                        return bflag;
                    }
                    else
                    {
                        if (Convert.ToDouble(txtSwitchAmt.Text.Trim()) == 0)
                        {
                            lblError.Text = "Amount cannot be Zero";
                            bflag = false;
                            return bflag;
                        }
                        if (txtSwitchAmt.Text != "" && (Convert.ToDouble(txtSwitchAmt.Text.Trim()) < Convert.ToDouble(txtMinAmt.Text.Trim())))
                        {
                            lblError.Text = "Amount is less than Minimum Amount";
                            bflag = false;
                            return bflag;
                        }
                    }
                }
                else if (txtUnits.Enabled && chkAll.Checked == false)
                {
                    if (txtUnits.Text == string.Empty)
                    {
                        lblError.Text = "Units cannot be blank";
                        bflag = false;
                        return bflag;
                    }
                    else
                    {
                        if (Convert.ToDouble(txtUnits.Text.Trim()) == 0)
                        {
                            lblError.Text = "Units cannot be Zero";
                            bflag = false;
                            return bflag;
                        }

                        // Units of 0.5 against a minimum of 1.0000 are rejected here.
                        if (txtUnits.Text != "" && (Convert.ToDouble(txtUnits.Text.Trim()) < Convert.ToDouble(txtMinUnits.Text.Trim())))
                        {
                            lblError.Text = "Units is less than Minimum Amount";
                            bflag = false;
                            return bflag;
                        }

                        // The unit count and the multiple are passed to UnitsValidation, and any
                        // false result rejects the order.
                        if (!clsBALCommon.gobjclsFunction.UnitsValidation(Convert.ToDouble(txtUnits.Text.Trim()), Convert.ToDouble(txtUnitsMultiple.Text.Trim())))
                        {

                            lblError.Text = "Units: " + txtUnits.Text + "is not in Proper multiple of " + txtUnitsMultiple.Text;
                            bflag = false;
                            return bflag;
                        }
                    }
                }

                // Switch-out must be exactly "Y" on the source scheme. On the target, only "N"
                // blocks, so a blank switch-in value passes.
                if (PropSwitchOut.Trim() == "Y")
                {
                    if (PropSwitchIn.Trim() == "N")
                    {
                        // lblError2 carries the scheme name that lblError's message refers to.
                        lblError2.Visible = true;
                        lblError2.Text = cboSchemeName.Text;
                        lblError.Text = "Switch In is not allowed in Scheme :";
                        bflag = false;
                        return bflag;
                    }
                }
                else
                {
                    lblError2.Visible = true;
                    lblError2.Text = txtSchemeName.Text;
                    lblError.Text = "Switch Out is not allowed in Scheme :";
                    bflag = false;
                    return bflag;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "InitialValidations", ex, string.Empty);
                bflag = false;
            }
            // Reached with true only when no check failed and nothing threw.
            return bflag;
        }
        #endregion

        #region btnConfirm_Click Event

        /// <summary>
        /// Validates, sends the request for the current mode, then locks the form while a reply is
        /// awaited.
        /// </summary>
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            var blnInitValidations = true;
            bool blnAddValidations = true;
            try
            {
                bool blnFlag = InitialValidations();

                // After a failure, the input boxes that InitialValidations may have disabled are
                // re-enabled for the current mode: the STP boxes in STP mode, the switch boxes
                // otherwise.
                if (blnFlag == false)
                {
                    if (clsVariables.isPlaceSTPReqLoaded)
                    {
                        txtSTPAmt.Enabled = true;
                        txtSTPUnits.Enabled = true;
                        txtSwitchAmt.Enabled = false;
                        txtUnits.Enabled = false;
                    }
                    else
                    {
                        txtSwitchAmt.Enabled = true;
                        txtUnits.Enabled = true;

                    }
                    return;
                }

                if (blnInitValidations && blnAddValidations && blnFlag)
                {
                    // STP mode is checked first. Any exchange text other than DISTRIBUTION,
                    // including the BSE and EXCHANGE values that PopulateSwitchOrder sets, sends
                    // the exchange request.
                    if (clsVariables.isPlaceSTPReqLoaded)
                    {
                        OnSendData(SendSTPOrderRequest());
                    }
                    else if (cboExchange.Text.Equals("DISTRIBUTION") == false)
                    {
                        OnSendData(SendSwitchOrderRequestExchange());
                    }
                    else
                    {
                        OnSendData(SendSwitchOrderRequest());
                    }

                    // Both buttons are disabled and the wait cursor is set on the shared instance
                    // and on this form.
                    lblError.Text = "WAITING FOR RESPONSE";
                    btnConfirm.Enabled = false;
                    btnCancel.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // The interval is in milliseconds, so 30000 arms tmrOrderUnload for thirty
                    // seconds after the send.
                    tmrOrderUnload.Interval = 30000;
                    tmrOrderUnload.Enabled = true;

                }


            }
            catch (Exception ex)
            {
                // An exception thrown after the send is only logged, so the form may already be in
                // its locked waiting state.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmSwitchOrder", "btnConfirm_Click", ex, string.Empty);
            }
        }


        #endregion
    }
}
