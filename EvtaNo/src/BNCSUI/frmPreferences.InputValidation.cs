/*
 * Checks the preferences form's inputs before they are accepted and fills the order instruction
 * type list. InitialValitation runs its checks in a fixed order and stops at the first failure,
 * putting one message in lblErrMessage and usually focusing the bad field. GetAsciiValue turns
 * each hotkey text into a number so duplicate hotkeys can be found. PopulateOIType loads the
 * instruction types from the database into cboOIType and preselects the user's saved type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : Form
    {

        #region " User Defined Function "
        /// <summary>
        /// Returns true only when every check passes. Because it returns at the first failure,
        /// lblErrMessage always names the earliest problem, even if later fields are also wrong.
        /// </summary>
        private bool InitialValitation()
        {
            int[] keyAsciis = new int[8];
            // TryParse leaves reslt at 0 when the text is not a whole number, so input like "abc"
            // is reported by the zero check below, not as badly formed.
            int.TryParse(txtFlushoutInterval.Text, out reslt);
            // An empty client id skips validation, so the client id is optional.
            if (txtClientId.Text != string.Empty)
            {
                if ((!clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text)))
                {
                    lblErrMessage.Text = "Enter Valid Client Id";
                    txtClientId.Focus();
                    return false;
                }
            }

            if (txtFlushoutInterval.Text == string.Empty)
            {
                lblErrMessage.Text = "Flush out time cannot be blank";
                txtFlushoutInterval.Focus();
                return false;
            }
            if (reslt == 0)
            {
                lblErrMessage.Text = "Flush out time cannot be zero";
                txtFlushoutInterval.Focus();
                return false;
            }
            if (reslt > 1440)
            {
                lblErrMessage.Text = "Flush out time cannot be greater than 1440";
                txtFlushoutInterval.Focus();
                return false;
            }

            if (txtAutoLock.Text == string.Empty)
            {
                lblErrMessage.Text = "Application time out cannot be empty";
                txtAutoLock.Focus();
                return false;
            }

            double autoLockValue;
            if (!double.TryParse(txtAutoLock.Text, out autoLockValue))
            {
                lblErrMessage.Text = "Enter proper Application time out ";
                txtAutoLock.Focus();
                return false;
            }

            // Zero is rejected only while chkAutoLock is checked; with auto lock off, "0" passes.
            if (autoLockValue == 0 && chkAutoLock.Checked)
            {
                lblErrMessage.Text = "Application time out cannot be zero";
                txtAutoLock.Focus();
                return false;
            }

            // Rejects text where Search_Decimal does not return -1 and the one-character Mid at
            // the 1-based position after its result is empty, which happens when that position is
            // past the end of the text.
            if ((clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text) != -1) && Microsoft.VisualBasic.Strings.Mid(txtAutoLock.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text) + 1, 1) == "")
            {
                lblErrMessage.Text = "Enter proper Application time out ";
                txtAutoLock.Focus();
                return false;
            }
            // "--" is the combo's no-choice entry. Unlike the checks above, this one does not move
            // focus.
            if (cboExchangeList.Text == "--")
            {
                lblErrMessage.Text = "Please Select Exchange ";
                return false;
            }
            // Slots 0 to 7 follow the order of the hotkey text boxes, and the switch below relies
            // on that order to pick the message text.
            keyAsciis[0] = GetAsciiValue(txtBuy.Text);
            keyAsciis[1] = GetAsciiValue(txtSell.Text);
            keyAsciis[2] = GetAsciiValue(txtPending.Text);
            keyAsciis[3] = GetAsciiValue(txtMktWtch.Text);
            keyAsciis[4] = GetAsciiValue(txtMBP.Text);
            keyAsciis[5] = GetAsciiValue(txtMI.Text);
            keyAsciis[6] = GetAsciiValue(txtPrvTrd.Text);
            keyAsciis[7] = GetAsciiValue(txtActLog.Text);

            // Compares each pair once (j > i). The message uses the text of the later box, j, so
            // case 0 can never occur. For example, if both Buy and MI hold "F3", the match is
            // found at i=0, j=5 and txtMI's text is shown.
            for (int i = 0; i < 8; i++)
            {
                for (int j = i + 1; j < 8; j++)
                {
                    if (keyAsciis[i] == keyAsciis[j])
                    {
                        switch (j)
                        {
                            case 1:
                                lblErrMessage.Text = "Hotkey " + txtSell.Text + " assigned more than once!";
                                break;
                            case 2:
                                lblErrMessage.Text = "Hotkey " + txtPending.Text + " assigned more than once!";
                                break;
                            case 3:
                                lblErrMessage.Text = "Hotkey " + txtMktWtch.Text + " assigned more than once!";
                                break;
                            case 4:
                                lblErrMessage.Text = "Hotkey " + txtMBP.Text + " assigned more than once!";
                                break;
                            case 5:
                                lblErrMessage.Text = "Hotkey " + txtMI.Text + " assigned more than once!";
                                break;
                            case 6:
                                lblErrMessage.Text = "Hotkey " + txtPrvTrd.Text + " assigned more than once!";
                                break;
                            case 7:
                                lblErrMessage.Text = "Hotkey " + txtActLog.Text + " assigned more than once!";
                                break;
                        }

                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Maps "F1" to "F12" to their Keys codes, 112 to 123. Any other text, including empty
        /// text, gives 500. Because of this, two boxes holding different non F-key texts still
        /// count as the same hotkey in the duplicate check.
        /// </summary>
        private int GetAsciiValue(string hotkeys)
        {
            int ascii;
            switch (hotkeys)
            {
                case "F1":
                    ascii = (int)Keys.F1;
                    break;
                case "F2":
                    ascii = (int)Keys.F2;
                    break;
                case "F3":
                    ascii = (int)Keys.F3;
                    break;
                case "F4":
                    ascii = (int)Keys.F4;
                    break;
                case "F5":
                    ascii = (int)Keys.F5;
                    break;
                case "F6":
                    ascii = (int)Keys.F6;
                    break;
                case "F7":
                    ascii = (int)Keys.F7;
                    break;
                case "F8":
                    ascii = (int)Keys.F8;
                    break;
                case "F9":
                    ascii = (int)Keys.F9;
                    break;
                case "F10":
                    ascii = (int)Keys.F10;
                    break;
                case "F11":
                    ascii = (int)Keys.F11;
                    break;
                case "F12":
                    ascii = (int)Keys.F12;
                    break;
                default:
                    ascii = 500;
                    break;
            }
            return ascii;
        }
        /// <summary>
        /// Adds one entry to cboOIType for each OEIM_INSTRUCTION_TYPE row. A null or empty result
        /// leaves the list as it was.
        /// </summary>
        private void PopulateOIType()
        {
            string strOIType = "select OEIM_INSTRUCTION_TYPE From OInstExecMaster";
            DataTable dtListOIType = clsBALCommon.gobjclsFunction.ExecuteReader(strOIType);
            if (dtListOIType != null && dtListOIType.Rows.Count > 0)
            {
                for (int i = 0; i < dtListOIType.Rows.Count; i++)
                {
                    this.cboOIType.Items.Add(dtListOIType.Rows[i]["OEIM_INSTRUCTION_TYPE"].ToString());
                }
            }

            // The saved type is set as the combo's Text even if it matched no loaded row.
            if (clsBALCommon.gobjclsVariable.UserOIType != string.Empty)
            {
                cboOIType.Text = clsBALCommon.gobjclsVariable.UserOIType;
            }
        }
        #endregion
    }
}
