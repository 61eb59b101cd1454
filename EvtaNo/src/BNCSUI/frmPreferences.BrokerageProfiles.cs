/*
 * Lets the user view, add, change and delete named brokerage-rate profiles on the preferences
 * form, and also previews UI themes, clears the wallpaper, picks a colour and tidies up when the
 * form closes. Picking a profile in cboProfileName calls cboProfileComboClick, which fills twelve
 * rate boxes and then locks them. Add or Modify unlocks the boxes and records a mode in
 * lBrokerageOperation. btnSave_Click reads that mode to choose between insert and update, then
 * rebuilds the profile list. Theme changes restyle the form by walking its control tree through
 * SetScreenLayout. User errors appear in lblErrMessage, and any mouse move over the form clears
 * that label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using FarPoint.Win.Spread;
using FarPoint.Win;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : System.Windows.Forms.Form
    {

        #region BrokerageSettings
        #region cboProfileComboClick
        /// <summary>
        /// Fills the twelve rate boxes for the profile named in the combo text, then locks them.
        /// The reserved name DEFAULT takes its rates from the login object, while any other name
        /// takes them from its BROKERAGE_DETAILS row.
        /// </summary>
        private void cboProfileComboClick()
        {
            try
            {
                
                // The match is exact and case-sensitive, so "default" is looked up in the table
                // like any other name.
                if (cboProfileName.Text.ToString() == "DEFAULT")
                {
                    // The BSE and NSE equity boxes get the same login buy and sell values, so
                    // under DEFAULT the two exchanges show identical equity rates.
                    txtBrokForBSEEquBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForEquBuy);
                    txtBrokForBSEEquSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForEquSell);
                    txtBrokForNSEEquBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForEquBuy);
                    txtBrokForNSEEquSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForEquSell);
                    txtBrokForDrvFutBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForFutBuy);
                    txtBrokForDrvFutSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForFutSell);
                    txtBrokForDrvOptBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForOptBuy);
                    txtBrokForDrvOptSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForOPtSell);
                    txtBrokForBSEDrvFutBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForFutBuy);
                    txtBrokForBSEDrvFutSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForFutSell);
                    txtBrokForBSEDrvOptBuy.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForFutBuy);
                    txtBrokForBSEDrvOptSell.Text = Convert.ToString(clsBALCommon.gobjclsLogin.BrokForOPtSell);
                    
                }
                else
                {
                    DataTable qdt1;
                    // Doubling each apostrophe keeps the name inside the SQL literal; a name typed
                    // as A'B becomes 'A''B'.
                    string qstrSQL = "SELECT * FROM BROKERAGE_DETAILS WHERE BRK_NAME_PROFILE='" + cboProfileName.Text.Replace("'", "''") + "'";
                     qdt1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL);
                    
                    // If no row matches, the boxes are not touched and keep whatever they showed
                    // before.
                    if (qdt1.Rows.Count > 0)
                    {
                        // Only the first matching row is read. A DBNull column turns into an empty
                        // string through ToString.
                        txtBrokForBSEEquBuy.Text = qdt1.Rows[0]["BRK_BSEEQUBUY"].ToString();
                        txtBrokForBSEEquSell.Text = qdt1.Rows[0]["BRK_BSEEQUSELL"].ToString();
                        txtBrokForNSEEquBuy.Text = qdt1.Rows[0]["BRK_NSEEQUBUY"].ToString();
                        txtBrokForNSEEquSell.Text = qdt1.Rows[0]["BRK_NSEEQUSELL"].ToString();
                        txtBrokForDrvFutBuy.Text = qdt1.Rows[0]["NSE_BRK_FUT_BUY"].ToString();
                        txtBrokForDrvFutSell.Text = qdt1.Rows[0]["NSE_BRK_FUT_SELL"].ToString();
                        txtBrokForDrvOptBuy.Text = qdt1.Rows[0]["NSE_BRK_OPT_BUY"].ToString();
                        txtBrokForDrvOptSell.Text = qdt1.Rows[0]["NSE_BRK_OPT_SELL"].ToString();
                        txtBrokForBSEDrvFutBuy.Text = qdt1.Rows[0]["BRK_FUT_BUY"].ToString();
                        txtBrokForBSEDrvFutSell.Text = qdt1.Rows[0]["BRK_FUT_SELL"].ToString();
                        txtBrokForBSEDrvOptBuy.Text = qdt1.Rows[0]["BRK_OPT_BUY"].ToString();
                        txtBrokForBSEDrvOptSell.Text = qdt1.Rows[0]["BRK_OPT_SELL"].ToString();
                    }

                }
                // Runs on both branches, so a loaded profile is read-only until Add or Modify
                // unlocks the boxes again. An exception skips this step and leaves the earlier
                // enabled state.
                BrokerageSetFieldsEnable(false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region BrokerageSetFieldsEnable
        /// <summary>
        /// Routine to set fields enable
        /// </summary>
        private void BrokerageSetFieldsEnable(bool lenableDisable)
        {
            // Sets Enabled on each of the four rate groups and on every label and text box inside
            // them. Setting each child as well as its group means every child ends in the
            // requested state when a group is re-enabled.
            grpBSEEquity.Enabled = lenableDisable;
            lblBrokForBSEEquBuy.Enabled = lenableDisable;
            lblBrokForBSEEquSell.Enabled = lenableDisable;
            txtBrokForBSEEquBuy.Enabled = lenableDisable;
            txtBrokForBSEEquSell.Enabled = lenableDisable;
            grpNSEEquity.Enabled = lenableDisable;
            lblBrokForNSEEquBuy.Enabled = lenableDisable;
            lblBrokForNSEEquSell.Enabled = lenableDisable;
            txtBrokForNSEEquBuy.Enabled = lenableDisable;
            txtBrokForNSEEquSell.Enabled = lenableDisable;
            grpNSEDerPerc.Enabled = lenableDisable;
            lblBrokForDrvFutBuy.Enabled = lenableDisable;
            lblBrokForDrvFutSell.Enabled = lenableDisable;
            lblBrokForDrvOptBuy.Enabled = lenableDisable;
            lblBrokForDrvOptSell.Enabled = lenableDisable;
            txtBrokForDrvFutBuy.Enabled = lenableDisable;
            txtBrokForDrvFutSell.Enabled = lenableDisable;
            txtBrokForDrvOptBuy.Enabled = lenableDisable;
            txtBrokForDrvOptSell.Enabled = lenableDisable;
            grpBSEDerPerc.Enabled = lenableDisable;
            lblBrokForBSEDrvFutBuy.Enabled = lenableDisable;
            lblBrokForBSEDrvFutSell.Enabled = lenableDisable;
            lblBrokForBSEDrvOptBuy.Enabled = lenableDisable;
            lblBrokForBSEDrvOptSell.Enabled = lenableDisable;
            txtBrokForBSEDrvFutBuy.Enabled = lenableDisable;
            txtBrokForBSEDrvFutSell.Enabled = lenableDisable;
            txtBrokForBSEDrvOptBuy.Enabled = lenableDisable;
            txtBrokForBSEDrvOptSell.Enabled = lenableDisable;

        }
        #endregion

        #region btnAdd_Click
        /// <summary>
        /// Starts a new profile. It blanks the name and all twelve rates, marks the mode as insert
        /// and unlocks the boxes, so btnSave_Click must be used next to store anything.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                cboProfileName.Text = string.Empty;
                txtBrokForBSEEquBuy.Text = string.Empty;
                txtBrokForBSEEquSell.Text = string.Empty;
                txtBrokForNSEEquBuy.Text = string.Empty;
                txtBrokForNSEEquSell.Text = string.Empty;
                txtBrokForDrvFutBuy.Text = string.Empty;
                txtBrokForDrvFutSell.Text = string.Empty;
                txtBrokForDrvOptBuy.Text = string.Empty;
                txtBrokForDrvOptSell.Text = string.Empty;
                txtBrokForBSEDrvFutBuy.Text = string.Empty;
                txtBrokForBSEDrvFutSell.Text = string.Empty;
                txtBrokForBSEDrvOptBuy.Text = string.Empty;
                txtBrokForBSEDrvOptSell.Text = string.Empty;
                // Mode 1 makes btnSave_Click check that the name is unused and then insert.
                lBrokerageOperation = 1;
                BrokerageSetFieldsEnable(true);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region btnModify_Click
        /// <summary>
        /// Unlocks the current profile for editing only after three guards pass, in this order: the
        /// name is not DEFAULT, the name is not empty, and a row with that name exists.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboProfileName.Text.ToString() == "DEFAULT")
                {
                    lblErrMessage.Text = "Default cannot be modified ";
                    return;
                }

                if (cboProfileName.Text.ToString() == string.Empty)
                {
                    lblErrMessage.Text = "Please select profile ";
                    return;
                }

                string qstrSQL = string.Empty;

                qstrSQL = "select * from  BROKERAGE_DETAILS where BRK_NAME_PROFILE='" + cboProfileName.Text.ToString().Replace("'", "''") + "'";
                // The name is checked against the table, not the combo list, so a typed name that
                // matches a stored row is also accepted.
                if (clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL).Rows.Count == 0)
                {
                    lblErrMessage.Text = "Please Select valid profile  ";
                    cboProfileName.Focus();
                    return;
                }

                // Mode 2 makes btnSave_Click call UpdateQuery with the name that is in the combo
                // when Save is pressed.
                lBrokerageOperation = 2;

                BrokerageSetFieldsEnable(true);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region btnDelete_Click

        /// <summary>
        /// Deletes the row named in the combo, then clears the boxes and reloads the list. Only an
        /// empty name is rejected, and a name that matches no row gives no message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboProfileName.Text.ToString() == string.Empty)
                {
                    lblErrMessage.Text = "Please Select A Profile";
                    return;
                }
                string qstrSQL = "DELETE FROM BROKERAGE_DETAILS WHERE BRK_NAME_PROFILE= '" + cboProfileName.Text.ToString().Replace("'", "''") + "'";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL);

                // The list is rebuilt with DEFAULT first, followed by each stored name in the
                // order the query returns them.
                cboProfileName.Items.Clear();
                cboProfileName.Items.Add(("DEFAULT"));
                txtBrokForBSEEquBuy.Text = string.Empty;
                txtBrokForBSEEquSell.Text = string.Empty;
                txtBrokForNSEEquBuy.Text = string.Empty;
                txtBrokForNSEEquSell.Text = string.Empty;
                txtBrokForDrvFutBuy.Text = string.Empty;
                txtBrokForDrvFutSell.Text = string.Empty;
                txtBrokForDrvOptBuy.Text = string.Empty;
                txtBrokForDrvOptSell.Text = string.Empty;
                txtBrokForBSEDrvFutBuy.Text = string.Empty;
                txtBrokForBSEDrvFutSell.Text = string.Empty;
                txtBrokForBSEDrvOptBuy.Text = string.Empty;
                txtBrokForBSEDrvOptSell.Text = string.Empty;

                qstrSQL = "SELECT  BRK_NAME_PROFILE FROM BROKERAGE_DETAILS " ;
                DataTable qdtPopulate = new DataTable();
                qdtPopulate = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL);
                if (qdtPopulate.Rows.Count > 0)
                {
                    for (int lintCnt = 0; lintCnt < qdtPopulate.Rows.Count; lintCnt++)
                    {
                        cboProfileName.Items.Add(qdtPopulate.Rows[lintCnt]["BRK_NAME_PROFILE"].ToString());
                    }
                }
                
                 // The text ends empty, so no profile is shown. Neither lBrokerageOperation nor
                 // the enabled state of the boxes is changed here.
                 cboProfileName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// Validates and stores the profile in a fixed order: required boxes, then the percentage
        /// ranges, then the BSE derivative rule, then the name. Insert or update runs last. The
        /// first failure writes a message, focuses the box at fault and returns without writing
        /// anything.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // New Record Or Modify 
                int lInsertValue = 0;
                // Both results start at zero, so the success test below can pass only through the
                // branch that actually ran.
                int lUpdateValue = 0;
                // Each required-box check applies only while its group is Visible, so hidden
                // exchange segments are skipped entirely.
                if (grpNSEEquity.Visible && txtBrokForNSEEquBuy.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for NSE equity buy order";
                    txtBrokForNSEEquBuy.Focus();
                    return;
                }
                if (grpNSEEquity.Visible && txtBrokForNSEEquSell.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for NSE equity sell order";
                    txtBrokForNSEEquSell.Focus();
                    return;
                }
                if (grpBSEEquity.Visible && txtBrokForBSEEquBuy.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for BSE equity buy order";
                    txtBrokForBSEEquBuy.Focus();
                    return;
                }
                if (grpBSEEquity.Visible && txtBrokForBSEEquSell.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for BSE equity sell order";
                    txtBrokForBSEEquSell.Focus();
                    return;
                }
                // For derivatives, the error appears only when both the futures box and the
                // options box are empty. One filled box satisfies the check.
                if (grpNSEDerPerc.Visible && txtBrokForDrvFutBuy.Text == string.Empty && txtBrokForDrvOptBuy.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for derivative buy ";
                    txtBrokForDrvFutBuy.Focus();
                    return;
                }
                if (grpNSEDerPerc.Visible && txtBrokForDrvFutSell.Text == string.Empty && txtBrokForDrvOptSell.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for derivative sell ";
                    txtBrokForDrvFutSell.Focus();
                    return;
                }
                if (grpBSEDerPerc.Visible && txtBrokForBSEDrvFutBuy.Text == string.Empty && txtBrokForBSEDrvOptBuy.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for BSE derivative buy order ";
                    txtBrokForBSEDrvFutBuy.Focus();
                    return;
                }
                if (grpBSEDerPerc.Visible && txtBrokForBSEDrvFutSell.Text == string.Empty && txtBrokForBSEDrvOptSell.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter brokerage for BSE derivative sell order ";
                    txtBrokForBSEDrvFutSell.Focus();
                    return;
                }

                // Each visible equity and NSE futures rate must fall in (0, 100]. For example,
                // 0.05 and 100 pass, while 0 and 100.5 fail.
                if (grpNSEEquity.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForNSEEquBuy.Text) > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForNSEEquBuy.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForNSEEquBuy.Focus();
                    return;
                }
                if (grpNSEEquity.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForNSEEquSell.Text) > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForNSEEquSell.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForNSEEquSell.Focus();
                    return;
                }
                // Only the NSE futures boxes are range-checked here; the NSE options rates have no
                // range test in this method.
                if (grpNSEDerPerc.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForDrvFutBuy.Text) > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForDrvFutBuy.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForDrvFutBuy.Focus();
                    return;
                }
                if (grpNSEDerPerc.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForDrvFutSell.Text) > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForDrvFutSell.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForDrvFutSell.Focus();
                    return;
                }

                if (grpBSEEquity.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEEquBuy.Text)  > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEEquBuy.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForBSEEquBuy.Focus();
                    return;
                }
                if (grpBSEEquity.Visible && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEEquSell.Text) > 100 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEEquSell.Text) <= 0))
                {
                    lblErrMessage.Text = "Please enter valid percentage";
                    txtBrokForBSEEquSell.Focus();
                    return;
                }
                // Controlled by the global gblnBSEDrv flag rather than by the group's visibility.
                // A side fails when futures is above 100 and options is at or below 0, or when
                // both are at or below 0. Examples: futures 0.5 with options 0 passes; 0 with 0
                // fails; 150 with 0 fails; 150 with 0.2 passes; 0 with 0.3 passes. Options rates
                // have no upper bound.
                if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv == true)
                {
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvFutBuy.Text) > 100 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvOptBuy.Text) <= 0) || (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvFutBuy.Text) <= 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvOptBuy.Text) <= 0))
                    {
                        lblErrMessage.Text = "Please enter valid percentage";
                        txtBrokForBSEDrvFutBuy.Focus();
                        return;
                    }
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvFutSell.Text) > 100 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvOptSell.Text) <= 0) || (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvFutSell.Text) <= 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBrokForBSEDrvOptSell.Text) <= 0))
                    {
                        lblErrMessage.Text = "Please enter valid percentage";
                        txtBrokForBSEDrvFutSell.Focus();
                        return;
                    }
                }
                // The name is checked after the rates, so the user sees rate errors first.
                if (cboProfileName.Text == string.Empty)
                {
                    lblErrMessage.Text = "Please enter name for the profile";
                    cboProfileName.Focus();
                    return;
                }

                // DEFAULT is reserved and cannot be saved in either mode, even though the message
                // says it already exists.
                if (cboProfileName.Text.ToString() == "DEFAULT")
                {
                    lblErrMessage.Text = "Profile already exists";
                    cboProfileName.Focus();
                    return;
                }
                
                // Only mode 1 inserts. Every other value of lBrokerageOperation, including 2,
                // takes the update branch.
                if (lBrokerageOperation == 1)
                {
                    string qstrSQL = "select * from  BROKERAGE_DETAILS where BRK_NAME_PROFILE='" + cboProfileName.Text.ToString().Replace("'", "''") + "'";

                    if (clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL).Rows.Count > 0)
                    {
                        lblErrMessage.Text = "Profile already exists";
                        cboProfileName.Focus();
                        return;
                    }
                    else
                    {
                        // The argument order is NSE equity, BSE equity, BSE derivative options,
                        // BSE derivative futures, NSE derivative futures, NSE derivative options,
                        // then the name. This differs from the on-screen order, so any edit must
                        // keep the positions matching GetInsertQuery. A positive return counts as
                        // success.
                        lInsertValue = clsBALCommon.gobjclsPreferences.GetInsertQuery(txtBrokForNSEEquBuy.Text ,  txtBrokForNSEEquSell.Text ,
                       txtBrokForBSEEquBuy.Text ,  txtBrokForBSEEquSell.Text , txtBrokForBSEDrvOptBuy.Text ,  txtBrokForBSEDrvOptSell.Text , 
                       txtBrokForBSEDrvFutBuy.Text ,  txtBrokForBSEDrvFutSell.Text ,  txtBrokForDrvFutBuy.Text , txtBrokForDrvFutSell.Text , 
                       txtBrokForDrvOptBuy.Text ,  txtBrokForDrvOptSell.Text , cboProfileName.Text); 
                    }
                }
                else
                {

                    // Takes the same argument order as the insert call above. A positive return
                    // counts as success.
                    lUpdateValue = clsBALCommon.gobjclsPreferences.UpdateQuery(txtBrokForNSEEquBuy.Text , txtBrokForNSEEquSell.Text , 
                        txtBrokForBSEEquBuy.Text , txtBrokForBSEEquSell.Text , txtBrokForBSEDrvOptBuy.Text , txtBrokForBSEDrvOptSell.Text , 
                        txtBrokForBSEDrvFutBuy.Text ,txtBrokForBSEDrvFutSell.Text ,txtBrokForDrvFutBuy.Text , txtBrokForDrvFutSell.Text ,
                        txtBrokForDrvOptBuy.Text ,txtBrokForDrvOptSell.Text , cboProfileName.Text); 

                }

                // If neither call returned a positive value, the form is left as it was and no
                // message is shown.
                if (lInsertValue > 0 || lUpdateValue > 0)
                {
                    cboProfileName.Text = string.Empty;
                    lblErrMessage.Text = "Profile saved";
                    cboProfileName.Enabled = true;
                    txtBrokForBSEEquBuy.Text = string.Empty;
                    txtBrokForBSEEquSell.Text = string.Empty;
                    txtBrokForNSEEquBuy.Text = string.Empty;
                    txtBrokForNSEEquSell.Text = string.Empty;
                    txtBrokForDrvFutBuy.Text = string.Empty;
                    txtBrokForDrvOptBuy.Text = string.Empty;
                    txtBrokForDrvFutSell.Text = string.Empty;
                    txtBrokForDrvOptSell.Text = string.Empty;
                    txtBrokForBSEDrvFutBuy.Text = string.Empty;
                    txtBrokForBSEDrvFutSell.Text = string.Empty;
                    txtBrokForBSEDrvOptBuy.Text = string.Empty;
                    txtBrokForBSEDrvOptSell.Text = string.Empty;
                    
                    // Locks the boxes again and rebuilds the list so a newly inserted name
                    // appears. Selecting index 0 leaves DEFAULT as the chosen entry, whereas
                    // btnDelete_Click leaves the text empty.
                    BrokerageSetFieldsEnable(false);
                    cboProfileName.Items.Clear();
                    cboProfileName.Items.Add(("DEFAULT"));
                    cboProfileName.SelectedIndex = 0;
                    // This is the same reload query btnDelete_Click uses, giving DEFAULT followed
                    // by every stored name.
                    string qstrSQL = "SELECT  BRK_NAME_PROFILE FROM BROKERAGE_DETAILS ";
                    DataTable qdtPopulate = new DataTable();
                    qdtPopulate = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qstrSQL);
                    if (qdtPopulate.Rows.Count > 0)
                    {
                        for (int lintCnt = 0; lintCnt < qdtPopulate.Rows.Count; lintCnt++)
                        {
                            cboProfileName.Items.Add(qdtPopulate.Rows[lintCnt]["BRK_NAME_PROFILE"].ToString());
                        }
                    }

                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion
        #endregion

        #region cboProfileName_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Every change of selection reloads the rate boxes through cboProfileComboClick, including
        /// changes made by code such as setting SelectedIndex.
        /// </summary>
        private void cboProfileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboProfileComboClick();
        }
        #endregion

        #region frmPreferences_MouseMove
        /// <summary>
        /// Both message labels clear on the next mouse move over the form's own surface, so any
        /// error or "Profile saved" text is short-lived.
        /// </summary>
        private void frmPreferences_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMessage.Text = string.Empty;
            lblErrMsg.Text = string.Empty;
        }
        #endregion

        #region pboxBackPic_Click(object sender, EventArgs e)

        /// <summary>
        /// Clicking the preview picture runs btnLoad_Click with the same sender and event
        /// arguments, and any exception it throws is logged here.
        /// </summary>
        private void pboxBackPic_Click(object sender, EventArgs e)
        {
            try
            {
                btnLoad_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region btnClear_Click(object sender, EventArgs e)

        /// <summary>
        /// Removes the preview image and empties _wallpaper, so the form holds no wallpaper path
        /// until one is loaded again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                pboxBackPic.Image = null;
                _wallpaper = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region cboUIThemes_SelectionChangeCommitted(object sender, EventArgs e)

        /// <summary>
        /// Previews the chosen theme on this form. If the selected id is not a key in mdictThemes,
        /// a new UISettings is applied instead. A null SelectedValue converts to 0.
        /// </summary>
        private void cboUIThemes_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                clsVariables.UISettings lUIThemes = new clsVariables.UISettings();                
                if (clsBALCommon.gobjclsVariable.mdictThemes.ContainsKey(Convert.ToInt32(cboUIThemes.SelectedValue)))
                {
                    lUIThemes = clsBALCommon.gobjclsVariable.mdictThemes[Convert.ToInt32(cboUIThemes.SelectedValue)];
                }
                // The preview method takes the form by ref, which needs a variable, so this form
                // is first assigned to a local.
                Form lobjForm = this;
                SetPreviewFormSettings(ref lobjForm, lUIThemes);
                 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region SetPreviewFormSettings(ByRef pobjForm As System.Windows.Forms.Form, ByVal ui As clsVariables.UISettings)

        /// <summary>
        /// Applies a theme's colours to the form and its controls, then restyles the spread
        /// control. A TabControlEx gets special handling: each control in tbPreferences, except the
        /// two buy and sell colour labels, gets the theme colours and Verdana 8.25. Then, for every
        /// control inside it, SetScreenLayout is run on the tab control, so the tab control's whole
        /// subtree is restyled once per such control. All other top-level controls go straight to
        /// SetScreenLayout.
        /// </summary>
        private void SetPreviewFormSettings(ref System.Windows.Forms.Form pobjForm, clsVariables.UISettings ui)
        {
            try
            {
                //Update for format 
                pobjForm.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
                pobjForm.ForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIForeColor);

                for (int i = 0; i <= pobjForm.Controls.Count - 1; i++)
                {
                    System.Windows.Forms.Control ctrl = pobjForm.Controls[i];
                    if (ctrl is TabControlEx)
                    {
                        foreach (Control c in tbPreferences.Controls)
                        {
                            // These two labels keep their own back and fore colours on this pass.
                            if (c.Name != "lblBuyColorSet" && c.Name != "lblSellColorSet")
                            {
                                c.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
                                c.ForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIForeColor);
                                c.Font = new System.Drawing.Font("Verdana", 8.25f);
                                foreach (Control lc in c.Controls)
                                {
                                    Control LC = lc;
                                    SetScreenLayout(ref ctrl, ui);
                                }
                            }
                        }
                    }
                    else
                    {
                        SetScreenLayout(ref ctrl, ui);
                        
                    }
                }
                // The spread header is styled after the controls, so the theme and the stored cell
                // styles apply to it last.
                InitializeUserThemeSpread(ui);
                SettingsManager.GetFarSpreadSettings(ref fpsPreferencesOIStatusHeader, ref fpsPreferencesOIStatusHeader_Sheet1, ui);
                SettingsManager.GetOIBCellStyles(ref fpsPreferencesOIStatusHeader_Sheet1, "OIB_CELL_STYLES");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }

        }

        /// <summary>
        /// Restyles one control and then recurses into its children. A control on the name
        /// exclusion list keeps its own look, but the loop below is outside that test, so its
        /// children are still restyled. Text boxes and combo boxes take SpreadAlternateColor.
        /// Labels turn transparent, and every other type takes the form back colour.
        /// </summary>
        private void SetScreenLayout(ref System.Windows.Forms.Control objControl, clsVariables.UISettings ui)
        {
            try
            {
                if (objControl.Name != "dgvBlotterPreview" && objControl.Name != "dgMktWatch" && objControl.Name != "dgExch" && objControl.Name != "pboxBackPic" && objControl.Name != "lblBSEBuyColorSet" && objControl.Name != "lblNSEBuyColorSet" && objControl.Name != "lblBSESellColorSet" && objControl.Name != "lblNSESellColorSet")
                {
                    objControl.ForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIForeColor);
                    objControl.Font = new System.Drawing.Font("Verdana", 8.25f);
                    if (objControl is TextBox || objControl is ComboBox)
                    {
                        objControl.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.SpreadAlternateColor);
                    }
                    else if (objControl is Button)
                    {
                        objControl.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
                    }
                    else if (objControl is Label)
                    {
                        // These two names are not on the outer exclusion list, so their fore
                        // colour and font still change; only their back colour is kept.
                        if (objControl.Name != "lblBuyColorSet" && objControl.Name != "lblSellColorSet")
                        {
                            objControl.BackColor = System.Drawing.Color.Transparent;
                        }
                    }
                    else if (objControl is GroupBox)
                    {
                        objControl.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
                    }
                    else
                    {
                        objControl.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
                    }
                }

                // An exception while styling this control is caught below and skips this loop, so
                // its whole subtree is left unstyled. Each child's call has its own handler, so a
                // failure in one child does not stop its siblings.
                for (int i = 0; i <= objControl.Controls.Count - 1; i++)
                {
                    System.Windows.Forms.Control ctrl = objControl.Controls[i];
                    SetScreenLayout(ref ctrl, ui);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        #endregion


        /// <summary>
        /// Clicking the brokerage tab locks the rate boxes. lBrokerageOperation keeps its value, so
        /// a later Save still uses the last Add or Modify mode.
        /// </summary>
        private void tbBrokerage_Click(object sender, EventArgs e)
        {
            BrokerageSetFieldsEnable(false);
        }

        #region frmPreferences_FormClosing(object sender, FormClosingEventArgs e)
        /// <summary>
        /// On close, brings this window to the foreground, releases it from the MDI parent, clears
        /// the parent's gobjfrmPreferences reference and resets SetSysMsgRowCntFlg.
        /// </summary>
        private void frmPreferences_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                clsMain.gobjFrmMdi.gobjfrmPreferences = null;
                SetSysMsgRowCntFlg = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }
        #endregion

        #region "colorset"
        /// <summary>
        /// The colour dialog opens on the box's current back colour. Only OK applies the choice,
        /// and the chosen colour is kept as the box's BackColor.
        /// </summary>
        private void txtAppBackColorSet_Click(object sender, EventArgs e)
        {
            cldColor.Color = txtAppBackColorSet.BackColor;
            if (cldColor.ShowDialog() == DialogResult.OK)
            {
                txtAppBackColorSet.BackColor = cldColor.Color;
            }
        }
        #endregion
    }
}
