/*
 * Builds and sends mutual fund order-modify requests, and fills the order-entry form with scheme
 * details read from the masters database. SendModifyMFDOrderRequest reads the form's controls into
 * an OE_MFD_REQUEST, serializes it and hands the bytes to the MDI form for sending. The form's
 * controls must already hold scheme data, which PopulateFromPlaceRequest and PopulateMFDOrderEntry
 * load. The purchase or redeem choice ties the parts together: the combo is bound by
 * InitializePurcRdmCombo and set by the populate methods, and SendModifyMFDOrderRequest reads it
 * back as 'P' or 'R'. Each method catches and logs its own exceptions, so a failure stops that
 * method's remaining steps without reaching the caller.
 */
namespace EvtaNo.BNCSUI
{
    #region using

    using RaldeVia.MiraVex;
    using RaldeVia.DrataVex;
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
    #endregion

    public partial class frmMFDOrderEntry : Form
    {
        /// <summary>
        /// Modifies order lnOrderNumber by sending a full request built from the form's current
        /// values. OriginalAmtQty is accepted but not read here. Any exception is logged and
        /// nothing is sent.
        /// </summary>
        public void SendModifyMFDOrderRequest(double OriginalAmtQty, double lnOrderNumber)
        {
            byte[] bytesArray;
            OE_MFD_REQUEST structRequestOrders = new OE_MFD_REQUEST();
            string lsFolioNo = string.Empty;
            string lsClientType = string.Empty;
            string lsSpacesSchemeName = string.Empty;
            string lsSpacesOldSchemeId = string.Empty;
            string lsSpacesNomName = string.Empty;
            Int32 nomPercent = 0;
            try
            {
                // The client type is looked up before the struct is filled, and is written near
                // the end padded to two characters.
                lsClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                structRequestOrders.Folio = lsFolioNo.PadRight(16).ToCharArray();
                // A new sequence number is taken for each modify call. It is kept on the form,
                // copied to the global gnMFOrdSequenceNo and put in the request header.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                structRequestOrders.IntReqHeader.SeqNo = OrderSequenceNo;
                structRequestOrders.IntReqHeader.InternalTransCode = -9107;
                structRequestOrders.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                structRequestOrders.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Character fields are filled with PadRight(n).ToCharArray() to a fixed width. For
                // example, "BSE" becomes "BSE" plus three spaces. PadRight only pads, so text
                // longer than the width is not cut here.
                structRequestOrders.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                structRequestOrders.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                structRequestOrders.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                structRequestOrders.SchemeId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                structRequestOrders.OldSchemeId = lsSpacesOldSchemeId.PadRight(30).ToCharArray();
                structRequestOrders.AmcId = PropAMCId.PadRight(30).ToCharArray();
                structRequestOrders.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                structRequestOrders.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                structRequestOrders.OrderNum = lnOrderNumber;
                // The serial number is one more than lnSerNum, so an lnSerNum of 0 sends 1.
                structRequestOrders.SerialNum = (short)(1 + lnSerNum);
                structRequestOrders.NAVValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtNAV.Text.Trim());
                // SelectedValue is the Value side of the OrderType binding set up in
                // InitializePurcRdmCombo, so it is "P" or "R" here. If nothing is selected,
                // Convert.ToChar(null) gives '\0', and neither branch below sets Amount, Qty or
                // TransType.
                structRequestOrders.PurchRedeem = Convert.ToChar(cboPurcRdm.SelectedValue);


                // The folio sent is the one chosen in cboFolio. It replaces the padded empty folio
                // written at the top of the try block.
                structRequestOrders.Folio = cboFolio.Text.Trim().PadRight(16).ToCharArray();


                if (txtRemark.Text.Trim() == null || txtRemark.Text.Trim() == string.Empty)
                {
                    txtRemark.Text = "";
                }

                structRequestOrders.Remark = txtRemark.Text.Trim().PadRight(48).ToCharArray();
                // A combo showing "--" means no value was chosen. That slot is sent as spaces
                // only, since padding the empty lsSpacesSchemeName to 60 gives 60 spaces. The
                // nominee fields below follow the same rule with width 50.
                if (cboHolder2.Text.Trim() == "--")
                {
                    structRequestOrders.Holder1 = lsSpacesSchemeName.PadRight(60).ToCharArray();
                }
                else
                {
                    structRequestOrders.Holder1 = cboHolder2.Text.Trim().PadRight(60).ToCharArray();
                }
                if (cboHolder3.Text.Trim() == "--")
                {
                    structRequestOrders.Holder2 = lsSpacesSchemeName.PadRight(60).ToCharArray();
                }
                else
                {
                    structRequestOrders.Holder2 = cboHolder3.Text.Trim().PadRight(60).ToCharArray();
                }

                // A single holder-type selection fills both holder type fields.
                if (cboHolderType.Text.Trim() == "--")
                {
                    structRequestOrders.sHolder1Type = lsSpacesSchemeName.PadRight(60).ToCharArray();
                    structRequestOrders.sHolder2Type = lsSpacesSchemeName.PadRight(60).ToCharArray();
                }
                else
                {
                    structRequestOrders.sHolder1Type = cboHolderType.Text.Trim().PadRight(60).ToCharArray();
                    structRequestOrders.sHolder2Type = cboHolderType.Text.Trim().PadRight(60).ToCharArray();
                }


                // A purchase sends only an amount, with Qty set to zero.
                if (structRequestOrders.PurchRedeem == 'P')
                {
                    structRequestOrders.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text);
                    structRequestOrders.Qty = Convert.ToDouble(0);
                    structRequestOrders.TransType = ('P').ToString().PadRight(5).ToCharArray();
                }

                // A redemption sends either an amount or units, and the field not used is set to
                // zero. If neither radio button is checked, Amount and Qty are left unset and only
                // TransType is filled.
                if (structRequestOrders.PurchRedeem == 'R')
                {
                    if (rdAmount.Checked)//by Amount
                    {
                        structRequestOrders.Qty = Convert.ToDouble(0);
                        structRequestOrders.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRdmAmt.Text);
                    }
                    else if (rdUnits.Checked)
                    {                                              // by Unit
                        structRequestOrders.Amount = Convert.ToDouble(0);
                        if (chkAllUnits.Checked)                   // By Unit - All units
                        {
                            // A Qty of -1 rather than a unit count marks the all-units choice.
                            structRequestOrders.Qty = Convert.ToDouble(-1);
                        }
                        else                                       // By Unit - Input units
                        {
                            structRequestOrders.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtUnits.Text);
                        }
                    }
                    structRequestOrders.TransType = ('R').ToString().PadRight(5).ToCharArray();
                }

                // PropPurchaseType "F" sends 'N' and "A" sends 'Y'. Any other value leaves
                // OrdAddnFlag unassigned.
                if(PropPurchaseType == "F")
                {
                    structRequestOrders.OrdAddnFlag = 'N';
                }
                else if(PropPurchaseType == "A")
                {
                    structRequestOrders.OrdAddnFlag = 'Y';
                }

                structRequestOrders.ClientType = lsClientType.PadRight(2).ToCharArray();
                structRequestOrders.ProductId = 'C';
                // The settlement type text from the combo is turned into the request value by
                // decodeSettlementtype.
                structRequestOrders.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                structRequestOrders.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                structRequestOrders.ReinvestFlag = 'N';
                structRequestOrders.SipRefId = Convert.ToDouble(0);
                structRequestOrders.TransIndicator = 'N';
                if (cboFirstNomineeName.Text.Trim() == "--")
                {
                    structRequestOrders.sFirstNominee = lsSpacesNomName.PadRight(50).ToCharArray();
                }
                else
                {
                    structRequestOrders.sFirstNominee = cboFirstNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }
                // An empty percentage box sends 0 through nomPercent. Otherwise ConvertToInt's
                // result is cast to Int16.
                if (TxtN1Per.Text.Trim() == string.Empty)
                {
                    structRequestOrders.iFirstHoldPer = (Int16)nomPercent;
                }
                else
                {
                    structRequestOrders.iFirstHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim());
                }
                if (cboSecondNomineeNme.Text.Trim() == "--")
                {
                    structRequestOrders.sSecondNominee = lsSpacesNomName.PadRight(50).ToCharArray();
                }
                else
                {
                    structRequestOrders.sSecondNominee = cboSecondNomineeNme.Text.Trim().PadRight(50).ToCharArray();
                }
                if (TxtN2Per.Text.Trim() == string.Empty)
                {
                    structRequestOrders.iSecondHoldPer = (Int16)nomPercent;
                }
                else
                {
                    structRequestOrders.iSecondHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim());
                }
                if (cboThirdNomineeName.Text.Trim() == "--")
                {
                    structRequestOrders.sThirdNominee = lsSpacesNomName.PadRight(50).ToCharArray();
                }
                else
                {
                    structRequestOrders.sThirdNominee = cboThirdNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }
                if (TxtN3Per.Text.Trim() == string.Empty)
                {
                    structRequestOrders.iThirdHoldPer = (Int16)nomPercent;
                }
                else
                {
                    structRequestOrders.iThirdHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim());
                }
                structRequestOrders.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
                // MsgLength is set from the marshalled size of the filled struct. It is set before
                // Twiddle and serialization, so the header goes out with its length already in
                // place.
                structRequestOrders.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(structRequestOrders);
                // Twiddle runs after every field is set and before RawSerialize turns the struct
                // into bytes. The bytes sent therefore reflect whatever Twiddle changed.
                structRequestOrders.Twiddle();
                bytesArray = clsBALCommon.RawSerialize(structRequestOrders);

                clsMain.gobjFrmMdi.SendDataToOrs(bytesArray);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DeveloperLog, "frmMFDOrderEntry", "SendModifyMFDOrderRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NoRequest);
            }
        }

        /// <summary>
        /// Binds the purchase or redeem combo to the OrderType collection. The display text is the
        /// Key ("PURCHASE"/"REDEEM") and SelectedValue is the Value ("P"/"R"), which
        /// SendModifyMFDOrderRequest converts back to a char.
        /// </summary>
        private void InitializePurcRdmCombo()
        {
            try
            {
                // Items are cleared first because the combo's contents are replaced by the
                // DataSource assignment below.
                cboPurcRdm.Items.Clear();
                OrderType.Add("PURCHASE", "P");
                OrderType.Add("REDEEM", "R");
                cboPurcRdm.DataSource = new System.Windows.Forms.BindingSource(OrderType, null);
                cboPurcRdm.DisplayMember = "Key";
                cboPurcRdm.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DeveloperLog, "frmMFDOrderEntry", "InitializePurcRdmCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NoRequest);
            }
        }

        /// <summary>
        /// Prepares the form for a purchase ('P') or redemption ('R') of one scheme, then loads
        /// that scheme's details from the database. The purchase/redeem combo is locked after it is
        /// set, so the user cannot switch order type. Any other indicator changes no panel or
        /// control state, but the scheme fields are still filled.
        /// </summary>
        public void PopulateFromPlaceRequest(string lsAMCId, string lsSchemeId, string lsSchemeName, char chPurRdmIndicator)
        {
            try
            {
                if (chPurRdmIndicator == Convert.ToChar("P"))
                {
                    cboPurcRdm.Text = "PURCHASE";
                    btnPurcRdm.Text = "Purchase";
                    pnlRedeem.Visible = false;
                    txtMinPurAmt.Enabled = false;
                    txtPurchaseMultiple.Enabled = false;
                    cboPurcRdm.Enabled = false;
                }
                else if (chPurRdmIndicator == Convert.ToChar("R"))
                {
                    // For redemption, the redeem panel is moved to the purchase panel's position
                    // and the purchase panel is hidden, so the redeem panel appears where the
                    // purchase panel was.
                    cboPurcRdm.Text = "REDEEM";
                    btnPurcRdm.Text = "Redeem";
                    pnlPurchase.Visible = false;
                    pnlRedeem.Visible = true;
                    pnlRedeem.Top = pnlPurchase.Top;
                    pnlRedeem.Left = pnlPurchase.Left;
                    txtMinRdmAmt.Enabled = false;
                    txtMinUnits.Enabled = false;
                    cboPurcRdm.Enabled = false;
                }
                txtSchID.Text = lsSchemeId;
                // This text is only provisional. After the query it is overwritten with the
                // SchemeName output, which stays empty if no matching row is found or the query
                // fails, so the box is then cleared.
                txtSchemeName.Text = lsSchemeName;
                PropAMCId = lsAMCId;
                string SchemeName = string.Empty;
                PopulateMFDOrderEntry(lsAMCId.Trim(), lsSchemeId.Trim(), chPurRdmIndicator, out SchemeName);
                txtSchemeName.Text = SchemeName;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DeveloperLog, "frmMFDOrderEntry", "PopulateFromPlaceRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NoRequest);
            }
        }

        /// <summary>
        /// Queries the scheme and AMC masters for one AMC and scheme ID. It copies NAV, face value,
        /// cut-off, minimum and multiple amounts into the form for the chosen side. SchemeName is
        /// set to empty first, so the caller gets an empty name when no row matches or an exception
        /// is logged.
        /// </summary>
        public void PopulateMFDOrderEntry(string lsAMCId, string lsSchemeId, char chPurRdmIndicator, out string SchemeName)
        {
            SchemeName = string.Empty;
            txtSchID.Text = lsSchemeId;
            string lsQuery = string.Empty;
            try
            {
                // Each single quote is doubled before the IDs are placed inside the quoted
                // literals of the query text.
                string lsSafeAMCId = EscapeSqlLiteral(lsAMCId);
                string lsSafeSchemeId = EscapeSqlLiteral(lsSchemeId);
                // The distribution query adds MSM_EXIT_LOAD and MSM_ELSS_FLAG. The row loop reads
                // those two columns only under this same flag, so the non-distribution query never
                // needs them.
                if (clsVariables.gbDistributionAllowed)
                {
                    lsQuery = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC  , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE , AMC_NAME,MSM_EXIT_LOAD,MSM_ELSS_FLAG FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID  and   MSM_AMC_ID = '" + lsSafeAMCId + "'  and MSM_SCHEME_ID = '" + lsSafeSchemeId + "' and MSM_DISP_ONL_DTB_ALLOW = 'Y' ";

                }
                else
                {
                    lsQuery = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC  , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE , AMC_NAME  FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID  and   MSM_AMC_ID = '" + lsSafeAMCId + "'  and MSM_SCHEME_ID = '" + lsSafeSchemeId + "' and MSM_DISP_ONL_DTB_ALLOW = 'Y' ";
                }

                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                double lnFaceValue, lnNavValue;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Every returned row writes the same controls, so with several rows the last
                    // one's values remain.
                    foreach (DataRow row in dt.Rows)
                    {
                        lnFaceValue = Convert.ToDouble(row["MSM_UNIT_FACE_VALUE"]);
                        lnNavValue = Convert.ToDouble(row["NM_NAV_VALUE"]);
                        // Face value and NAV are written only when positive. A zero keeps whatever
                        // the boxes showed before. For example, a NAV of 12.3456789 is shown as
                        // "12.3457".
                        if (lnFaceValue > 0)
                        {
                            txtFaceVal.Text = lnFaceValue.ToString("0.00");
                        }
                        if (lnNavValue > 0)
                        {
                            txtNAV.Text = lnNavValue.ToString("0.0000");
                        }
                        if (clsVariables.gbDistributionAllowed)
                        {
                            if (row["MSM_ELSS_FLAG"].ToString().Trim() == "Y")
                            {
                                // An ELSS flag of "Y" appends a suffix. For example, a description
                                // "Tax Saver" becomes "Tax Saver (ELSS)".
                                SchemeName = row["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                            }
                            else
                            {
                                SchemeName = row["MSM_SCHEME_DESC"].ToString();
                            }
                        }
                        else
                        {
                            SchemeName = row["MSM_SCHEME_DESC"].ToString();
                        }
                        txtAMCName.Text = row["AMC_NAME"].ToString();
                        txtNavDate.Text = row["NM_NAV_DATE"].ToString();
                        if (chPurRdmIndicator == Convert.ToChar("P"))
                        {
                            cboPurcRdm.Text = "PURCHASE";
                            txtCutoff.Text = row["MSM_PUR_CUT_OFF"].ToString();
                            // gnPurchaseType is raised to 2 here but never lowered. When
                            // PropPurchaseType is not "A", the branch below follows whatever value
                            // the global already holds.
                            if(PropPurchaseType =="A")
                            {
                                clsVariables.gnPurchaseType = 2;
                            }
                            if (clsVariables.gnPurchaseType == 2)
                            {
                                    PropAMCId = lsAMCId;
                                    // In the additional-purchase branch, the MSM_ADDTNL_PUR_AMT
                                    // value is used both as the minimum shown and as the prefilled
                                    // amount.
                                    lnFaceValue = Convert.ToDouble(row["MSM_ADDTNL_PUR_AMT"].ToString());// This should be Additional purchase amount

                                    txtMinPurAmt.Text = lnFaceValue.ToString("0.00");
                                    txtPurchaseMultiple.Text = Convert.ToDouble(row["MSM_ADD_PUR_AMT_MUL"].ToString()).ToString("0.00");
                                    txtAmount.Text = Convert.ToDouble(row["MSM_ADDTNL_PUR_AMT"].ToString()).ToString("0.00");
                            }
                            else
                            {

                                lnFaceValue = Convert.ToDouble(row["MSM_MIN_PUR_AMT"].ToString());
                                txtMinPurAmt.Text = lnFaceValue.ToString("0.00");
                                // DataTable column lookup falls back to a case-insensitive match,
                                // so this lower-case name finds MSM_PURC_AMT_MULTIPLIER.
                                txtPurchaseMultiple.Text = Convert.ToDouble(row["msm_purc_amt_multiplier"].ToString()).ToString("0.00");
                                // Only when gnOrderType is 1 is the amount box prefilled with the
                                // scheme minimum. Otherwise the user's existing amount is kept.
                                if (clsVariables.gnOrderType == 1)
                                    txtAmount.Text = Convert.ToDouble(row["MSM_MIN_PUR_AMT"].ToString()).ToString("0.00");

                            }
                        }
                        else if (chPurRdmIndicator == Convert.ToChar("R"))
                        {
                            cboPurcRdm.Text = "REDEEM";
                            txtCutoff.Text = row["MSM_REDEM_CUT_OFF"].ToString();
                            txtMinRdmAmt.Text = Convert.ToDouble(row["MSM_MIN_REDEM_AMT"].ToString()).ToString("0.00");
                            txtMinUnits.Text = Convert.ToDouble(row["MSM_MIN_REDEM_QTY"].ToString()).ToString("0.0000");
                            // The redemption quantity multiple is kept in a field rather than
                            // shown, for use outside this method.
                            ldRedempQtyMul = Convert.ToDouble(row["MSM_REDEM_QTY_MUL"].ToString());
                            if (clsVariables.gbDistributionAllowed)
                            {
                                // Exit load is shown with two decimals and a percent sign. For
                                // example, 1 becomes "1.00 %".
                                lblExitLoad.Text = Convert.ToDouble(row["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %";

                            }
                            if (clsVariables.gnOrderType == 1)
                            {
                                // The minimum amount and units are stored as the formatted strings
                                // just placed in the boxes, not as numbers.
                                ldMinRdmAmount = txtMinRdmAmt.Text;
                                ldMinRdmUnits = txtMinUnits.Text;
                                txtRdmAmt.Text = Convert.ToDouble(row["MSM_MIN_REDEM_AMT"].ToString()).ToString("0.00");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DeveloperLog, "frmMFDOrderEntry", "PopulateMFDOrderEntry", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.NoRequest);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal. For example,
        /// AB'C becomes AB''C. A null input gives an empty string, so the query then matches an
        /// empty ID.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }


    }
}
