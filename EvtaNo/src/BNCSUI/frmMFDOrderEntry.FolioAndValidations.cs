/*
 * Handles the mutual-fund order entry form's folio lookup, its purchase/redeem layout switching
 * and its input checks before an order goes out. SendFolioRequest packs the client and scheme ids
 * into a folio query, sets a wait cursor and sends it through the MDI form. OnMFDFolioRespReceived
 * later takes each reply, possibly on another thread, adds records to the shared tblFolioDetails
 * table and fills the folio combo when a reply of type 'T' arrives. InitialValidations runs
 * ordered checks that stop at the first failure, and the shared flags isMFDOrderEntryLoaded and
 * isFolioRespReceived tie the form's lifetime to the reply handler.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
public partial class frmMFDOrderEntry : Form
{
/// <summary>
/// Called with a raw reply buffer. The header is read on its own first so that other message types
/// can be dropped before the full folio structure is read.
/// </summary>
public void OnMFDFolioRespReceived(byte[] data)
{
try
{
// When called off the UI thread, the call is queued onto the form's thread with the same buffer
// and this call returns at once. The real work then runs on the UI thread, so controls can be
// touched safely there.
if (InvokeRequired)
{
BeginInvoke(new frmMFDOrderEntryResponse(OnMFDFolioRespReceived), data);
return;
}
RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER intRespHeader = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP objFolioResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP();
// The header and the full response are both read from offset 0, so the header must sit at the
// start of the folio reply layout. Twiddle is applied after each read and before any field is
// used.
intRespHeader = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, intRespHeader.GetType());
intRespHeader = intRespHeader.Twiddle();

// Only header code -9113 is processed; any other code returns without touching the form or the
// shared tables.
if (intRespHeader.MsgCode != -9113)
return;

objFolioResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_RESP)RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, objFolioResp.GetType());
objFolioResp = objFolioResp.Twiddle();

// A non-zero ErrorId or zero records both end the handler here. When the form is loaded, it shows
// a message, restores the cursor and marks the reply as received.
if (objFolioResp.IntRespHeader.ErrorId != 0 || objFolioResp.TotRecords == 0)
{

if (RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded)
{
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lblErrMsg.Visible = true;
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";

// In redeem mode the message speaks of missing holdings instead of a missing folio.
if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text.Trim() == "REDEEM")
{
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lblErrMsg.Text = "You do not have any holdings in the selected scheme.";
}

clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Cursor = Cursors.Default;
// SetHoldersDataSource still runs on the empty path, so the holder controls are refreshed even
// when no folio came back.
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.SetHoldersDataSource();
RaldeVia.MiraVex.clsVariables.isFolioRespReceived = true;
}
return;
}

if (objFolioResp.IntRespHeader.ErrorId == 0 && objFolioResp.TotRecords != 0)
{
lblErrMsg.Text = "";
// Each good reply adds exactly one row: folio id, second holder, third holder, the settlement type
// run through fillSettlementtype, and the additional purchase flag. The char arrays are turned
// into strings and trimmed, so padding in the fixed-width fields is dropped.
RaldeVia.MiraVex.clsVariables.tblFolioDetails.Rows.Add(new string(objFolioResp.SubRespRecords.FolioId).Trim(),
new string(objFolioResp.SubRespRecords.Holder2).Trim(),
new string(objFolioResp.SubRespRecords.Holder3).Trim(),
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.fillSettlementtype(objFolioResp.SubRespRecords.Settlementtype),
objFolioResp.SubRespRecords.AdditionalPurcFlag);
}

// Rows build up across replies, and the folio combo is only rebuilt when a reply with MsgType 'T'
// arrives. For example, three replies with types other than 'T' followed by one 'T' reply put four
// rows in the table and then show them.
if (objFolioResp.MsgType == 'T')
{
if (RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded)
{
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Items.Clear();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboHolder2.Items.Clear();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboHolder3.Items.Clear();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboSettType.Items.Clear();

// The loop runs over a copy of the shared table. Contains skips repeats, so two rows with folio
// "F1" give one combo entry.
System.Data.DataTable tblSOURCE = RaldeVia.MiraVex.clsVariables.tblFolioDetails.Copy();
for (int intRow = 0; intRow < tblSOURCE.Rows.Count; intRow++)
{
if (!cboFolio.Items.Contains(tblSOURCE.Rows[intRow][0].ToString()))
{
cboFolio.Items.Add(tblSOURCE.Rows[intRow][0].ToString());
}
}
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Cursor = Cursors.Default;
// The first folio in the list is put into the combo text, which assumes at least one item was
// added above. SetHoldersDataSource then runs with that folio selected.
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Items[0].ToString();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.SetHoldersDataSource();
RaldeVia.MiraVex.clsVariables.isFolioRespReceived = true;

// Redeem orders with gnOrderType 1 that were not opened from the unit holding screen get their
// folio list from a second table. PopulatetableFolioforRedeemSWP fills that table, and it replaces
// the list built above.
if (cboPurcRdm.Text.Trim() == "REDEEM" && RaldeVia.MiraVex.clsVariables.gnOrderType == 1 && !RaldeVia.MiraVex.clsVariables.isInvokdedFromUnitHolding)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.PopulatetableFolioforRedeemSWP();

// If the redeem table is empty, the folio and settlement combos are cleared and a message is
// shown, so no folio can be picked.
if (RaldeVia.MiraVex.clsVariables.tblFolioForRedeemSWPDetails.Rows.Count == 0)
{
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboSettType.DataSource = null;
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Items.Clear();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboSettType.Items.Clear();
return;
}

clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Items.Clear();
tblSOURCE = RaldeVia.MiraVex.clsVariables.tblFolioForRedeemSWPDetails.Copy();
// Unlike the first fill, this loop adds first-column values without checking for repeats.
for (int intRow = 0; intRow < tblSOURCE.Rows.Count; intRow++)
{
cboFolio.Items.Add(tblSOURCE.Rows[intRow][0].ToString());
}
}
}
}
}
catch (Exception ex)
{
// Any exception in parsing or UI updates is logged under this method's name and not rethrown, so
// the caller never sees it.
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "OnMFDFolioRespReceived", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
}
}

/// <summary>
/// Builds and sends one folio query for the client and scheme currently typed in. The reply comes
/// back through OnMFDFolioRespReceived.
/// </summary>
public void SendFolioRequest()
{
try
{
byte[] byteBuff = null;
RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ objFolioQuery = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ();
string strClientID = string.Empty;

strClientID = txtClientId.Text.Trim();
string strSchemeID = string.Empty;
strSchemeID = txtSchID.Text.Trim();
// The wait cursor set here is reset to Default on the MDI-held order entry form in the reply
// handler, on both the empty and the filled path.
Cursor = Cursors.WaitCursor;
objFolioQuery.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
// MsgLength is the marshalled size of the whole request structure, header included.
objFolioQuery.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MFD_FOLIO_QUERY_REQ));
objFolioQuery.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
// SeqNo is fixed at 1 for every folio query.
objFolioQuery.IntReqHeader.SeqNo = 1;
objFolioQuery.IntReqHeader.UserIdOrLogPktId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
objFolioQuery.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
// The request code is -9112; the handler only accepts replies whose header code is -9113.
objFolioQuery.IntReqHeader.InternalTransCode = -9112;
// Ids are right-padded with spaces to fixed widths: a client id of "C1" becomes "C1" plus ten
// spaces, and the scheme id is padded to 30. A trimmed value longer than its width is not cut
// here.
objFolioQuery.ClientId = strClientID.PadRight(12).ToCharArray();
objFolioQuery.SchemeId = strSchemeID.PadRight(30).ToCharArray();
// The settlement type comes from the current combo text through decodeSettlementtype, so the combo
// should be set before this is called.
objFolioQuery.Settlementtype = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "Folio Request In MFD Order Entry for Client : " + strClientID + "  and Scheme Id is : " + strSchemeID, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
// Twiddle is applied to the filled structure before RawSerialize, so the bytes sent reflect the
// Twiddle output and not the raw field values.
objFolioQuery = objFolioQuery.Twiddle();
byteBuff = RaldeVia.MiraVex.clsBALCommon.RawSerialize(objFolioQuery);
clsMain.gobjFrmMdi.SendDataToOrs(byteBuff);
}
catch (Exception ex)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "SendFolioRequest", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
}
}
/// <summary>
/// On close, the loaded flag is cleared first. A folio reply that arrives afterwards then skips the
/// branches that use the MDI form's order entry reference, which is set to null here.
/// </summary>
private void frmMFDOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
{
Form objFrm = null;
try
{
RaldeVia.MiraVex.clsVariables.isMFDOrderEntryLoaded = false;
UnSubscribeEvents();
clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
// SetFocusInMFForms may return null, and focus moves to another form only when it does not.
objFrm = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
if (objFrm != null)
{
objFrm.Focus();
}
}
catch (Exception ex)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "frmMFDOrderEntry_FormClosed", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
}
}
/// <summary>
/// PropAMCId and PropPurchaseType are plain get/set wrappers over _AMCID and _PurcType, with no
/// checks.
/// </summary>
public string PropAMCId
{
get { return _AMCID; }
set { _AMCID = value; }
}

public string PropPurchaseType
{
get { return _PurcType; }
set { _PurcType = value; }
}
/// <summary>
/// Switches the layout between purchase and redeem. It sets the back colour and shows bank or DP
/// controls depending on the user type. Any other combo text leaves the form as it is.
/// </summary>
private void cboPurcRdm_SelectedIndexChanged(object sender, EventArgs e)
{
try
{
if (cboPurcRdm.Text == "PURCHASE")
{
BackColor = RaldeVia.MiraVex.clsVariables.buyColor;

lblBankName.Visible = true;
cboBankName.Visible = true;
lblBankDetails.Visible = true;
cboBankDetails.Visible = true;

// For the operator user type, purchase shows the bank controls, hides the DP ones and shows Hold
// while keeping it disabled.
if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
{
lblDPName.Visible = false;
cboDPName.Visible = false;
lblDPDetails.Visible = false;
cboDPDetails.Visible = false;
lblBankName.Visible = true;
cboBankName.Visible = true;
lblBankDetails.Visible = true;
cboBankDetails.Visible = true;
btnHold.Visible = true;
btnHold.Enabled = false;

// The password call is made only for these two organisation values. Its last argument is true for
// the operator user type and false for user type 'T', on both purchase and redeem.
if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS"
|| RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
}
}
else if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
{
lblDPName.Visible = false;
cboDPName.Visible = false;
lblDPDetails.Visible = false;
cboDPDetails.Visible = false;
lblBankName.Visible = false;
cboBankName.Visible = false;
lblBankDetails.Visible = false;
cboBankDetails.Visible = false;
btnHold.Visible = false;
btnHold.Enabled = false;

if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS"
|| RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
}
}
}
else if (cboPurcRdm.Text == "REDEEM")
{
BackColor = RaldeVia.MiraVex.clsVariables.sellColor;

// On redeem, the operator user type swaps the bank controls for the DP controls, the reverse of
// the purchase layout.
if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
{
lblBankName.Visible = false;
cboBankName.Visible = false;
lblBankDetails.Visible = false;
cboBankDetails.Visible = false;
lblDPName.Visible = true;
cboDPName.Visible = true;
lblDPDetails.Visible = true;
cboDPDetails.Visible = true;
btnHold.Visible = true;
btnHold.Enabled = false;

if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS"
|| RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
}
}
else if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
{
lblBankName.Visible = false;
cboBankName.Visible = false;
lblBankDetails.Visible = false;
cboBankDetails.Visible = false;
lblDPName.Visible = false;
cboDPName.Visible = false;
lblDPDetails.Visible = false;
cboDPDetails.Visible = false;
btnHold.Visible = false;
btnHold.Enabled = false;

if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS"
|| RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
}
}
}
}
catch (Exception ex)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "cboPurcRdm_SelectedIndexChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
}
}

public bool InitialValidations()
{
bool blnValid = true;
if (txtSchID.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "SchemeID cannot be blank";
blnValid = false;
return blnValid;
}

if (txtSchemeName.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "SchemeName cannot be blank";
blnValid = false;
return blnValid;
}

if (txtClientId.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "ClientID cannot be blank";
blnValid = false;
return blnValid;
}

// Purchase checks cover amount, purchase multiple, minimum, holders, then nominees. Redeem checks
// cover folio, then units or amount.
if (cboPurcRdm.Text == "PURCHASE")
{
if (txtAmount.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "Please enter amount for placing the request.";
blnValid = false;
return blnValid;
}
if (Convert.ToDouble(txtAmount.Text.Trim()) == 0)
{
lblErrMsg.Text = "Amount cannot be Zero";
blnValid = false;
return blnValid;
}

if (txtPurchaseMultiple.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "Purchase Multiple cannot be blank";
blnValid = false;
return blnValid;
}
if (txtAmount.Text != string.Empty)
{
// Both branches compare against txtMinPurAmt and use AmtValidation in the same way; only the error
// wording differs with gnPurchaseType.
if (RaldeVia.MiraVex.clsVariables.gnPurchaseType == 1)
{
if (Convert.ToDouble(txtAmount.Text.Trim()) < Convert.ToDouble(txtMinPurAmt.Text.Trim()))
{
lblErrMsg.Text = "Please enter amount greater than or equal to Minimum Amount.";
blnValid = false;
return blnValid;
}

if (!RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmount.Text.Trim()), Convert.ToDouble(txtPurchaseMultiple.Text.Trim())))
{
lblErrMsg.Text = "Please enter amount " + txtAmount.Text + " in multiples of purchase multiplier " + txtPurchaseMultiple.Text.Trim();
blnValid = false;
return blnValid;
}
}
else
{
if (Convert.ToDouble(txtAmount.Text.Trim()) < Convert.ToDouble(txtMinPurAmt.Text.Trim()))
{
lblErrMsg.Text = "Please enter amount greater than or equal to Additional Minimum amount.";
blnValid = false;
return blnValid;
}

if (!RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.AmtValidation(Convert.ToDouble(txtAmount.Text.Trim()), Convert.ToDouble(txtPurchaseMultiple.Text.Trim())))
{
lblErrMsg.Text = "Please enter amount " + txtAmount.Text + " in multiples of Additional purchase multiplier " + txtPurchaseMultiple.Text.Trim();
blnValid = false;
return blnValid;
}
}

// A third holder needs a second holder: "--" for Holder2 with a real Holder3 fails. If both are
// set, they must differ.
if (cboHolder2.Text == "--" && cboHolder3.Text != "--")
{
lblErrMsg.Text = "Please select valid Holders.";
blnValid = false;
return blnValid;
}

if (cboHolder2.Text != "--" && cboHolder3.Text != "--")
{
if (cboHolder2.Text.Trim() != string.Empty || cboHolder3.Text.Trim() != string.Empty)
{
if (cboHolder2.Text == cboHolder3.Text)
{
lblErrMsg.Text = "Please select different Joint Holders.";
blnValid = false;
return blnValid;
}
}
}

// Choosing to nominate but leaving all three nominees as "--" fails.
if (cboFirstNomineeName.Text == "--" && cboSecondNomineeNme.Text == "--" && cboThirdNomineeName.Text == "--" && rdbNomineeYes.Checked)
{
lblErrMsg.Text = "Please select a nominee from the list. If You do not intend to nominate, then select 'I do not intend to nominate'.";
blnValid = false;
return blnValid;
}
// For each duplicate check, the slot being checked is cleared together with its relation and
// percentage, and focus moves there so the user re-enters only that nominee.
if (cboSecondNomineeNme.Text == cboFirstNomineeName.Text && cboFirstNomineeName.Text != "--"
|| cboFirstNomineeName.Text == cboThirdNomineeName.Text && cboFirstNomineeName.Text != "--")
{
if (rdbNomineeYes.Checked)
{
lblErrMsg.Text = "Please select valid Nominee.";

cboFirstNomineeName.Text = "";
txtFirstNomineeRel.Text = "";
TxtN1Per.Text = "";
cboFirstNomineeName.Focus();
blnValid = false;
return blnValid;
}
}
// Nominees must be filled in order: a second nominee without a first is rejected and the second
// slot is reset to "--".
if (cboFirstNomineeName.Text == "--" && rdbNomineeYes.Checked && cboSecondNomineeNme.Text != "--")
{
lblErrMsg.Text = "Please select valid First Nominee.";
cboSecondNomineeNme.Text = "--";
cboFirstNomineeName.Focus();
TxtN1Per.Text = "";
txtFirstNomineeRel.Text = "";
TxtN2Per.Text = "";


blnValid = false;
return blnValid;
}

if (cboSecondNomineeNme.Text == cboFirstNomineeName.Text && cboSecondNomineeNme.Text != "--"
|| cboSecondNomineeNme.Text == cboThirdNomineeName.Text && cboSecondNomineeNme.Text != "--")
{
if (rdbNomineeYes.Checked)
{
lblErrMsg.Text = "Please select valid Nominee.";
cboSecondNomineeNme.Text = "";
cboSecondNomineeNme.Focus();
txtSecondNomineeRel.Text = "";
TxtN2Per.Text = "";

blnValid = false;
return blnValid;
}
}

// A third nominee is rejected when either the first or the second is "--". Both later slots are
// reset, and focus goes to the first missing one.
if (cboFirstNomineeName.Text == "--" || cboSecondNomineeNme.Text == "--")
{
if (rdbNomineeYes.Checked && cboThirdNomineeName.Text != "--")
{
lblErrMsg.Text = "Please select valid First and Second Nominees.";
cboSecondNomineeNme.Text = "--";
cboThirdNomineeName.Text = "--";
TxtN2Per.Text = "";
TxtN3Per.Text = "";

if (cboFirstNomineeName.Text == "--")
{
cboFirstNomineeName.Focus();
}
else
{
cboSecondNomineeNme.Focus();
}
blnValid = false;
return blnValid;
}
}

if (cboSecondNomineeNme.Text == cboThirdNomineeName.Text && cboThirdNomineeName.Text != "--"
|| cboFirstNomineeName.Text == cboThirdNomineeName.Text && cboThirdNomineeName.Text != "--")
{
if (rdbNomineeYes.Checked)
{
lblErrMsg.Text = "Please select a valid Nominee Name.";
cboThirdNomineeName.Text = "";
cboThirdNomineeName.Focus();
txtThirdNomineeRel.Text = "";
TxtN3Per.Text = "";
blnValid = false;
return blnValid;
}
}
// Percentages must total exactly 100 when any nominee is set and nominating is chosen. For
// example, 50, 30 and 20 pass, while 50, 30 and 0 give 80 and fail here.
if (cboFirstNomineeName.Text != "--" || cboSecondNomineeNme.Text != "--" || cboThirdNomineeName.Text != "--")
{
if (rdbNomineeYes.Checked)
{
if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text) +
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text) +
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text) != 100)
{
lblErrMsg.Text = "Aggregate percentage of all nominees must be equal to 100%.";
blnValid = false;
return blnValid;
}
}
}
// Each chosen nominee also needs a non-zero percentage and a relation. These checks come after the
// sum check, so 100, blank, blank with two nominees chosen fails here on the second nominee.
if (cboFirstNomineeName.Text != "--" && cboFirstNomineeName.Text != "" && rdbNomineeYes.Checked)
{
if (TxtN1Per.Text == "" ||
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim()) == 0)
{
lblErrMsg.Text = "Nominee Percentage cannot be 0.";
blnValid = false;
return blnValid;
}
if (txtFirstNomineeRel.Text == "")
{
lblErrMsg.Text = "Invalid Nominee Details.";
blnValid = false;
return blnValid;
}
}
if (cboSecondNomineeNme.Text != "--" && cboSecondNomineeNme.Text != "" && rdbNomineeYes.Checked)
{
if (TxtN2Per.Text == "" ||
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim()) == 0)
{
lblErrMsg.Text = "Nominee Percentage cannot be 0.";
blnValid = false;
return blnValid;
}
if (txtSecondNomineeRel.Text == "")
{
lblErrMsg.Text = "Invalid Nominee Details.";
blnValid = false;
return blnValid;
}
}
if (cboThirdNomineeName.Text != "--" && cboThirdNomineeName.Text != "" && rdbNomineeYes.Checked)
{
if (TxtN3Per.Text == "" ||
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim()) == 0)
{
lblErrMsg.Text = "Nominee Percentage cannot be 0.";
blnValid = false;
return blnValid;
}
if (txtThirdNomineeRel.Text == "")
{
lblErrMsg.Text = "Invalid Nominee Details.";
blnValid = false;
return blnValid;
}
}
}
}
else if (cboPurcRdm.Text == "REDEEM")
{
if (cboFolio.Text == "--" || cboFolio.Text == "")
{
lblErrMsg.Text = "Please select a Folio.";
blnValid = false;
return blnValid;
}
// In units mode with "All" ticked, no unit checks run. Otherwise units must be non-empty,
// non-zero, at least txtMinUnits and a multiple of ldRedempQtyMul as judged by UnitsValidation.
if (rdUnits.Checked)
{
if (!chkAllUnits.Checked)
{
if (txtUnits.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "Please enter amount or units to be redeemed or select 'All' option.";
blnValid = false;
return blnValid;
}
if (Convert.ToDouble(txtUnits.Text.Trim()) == 0)
{
lblErrMsg.Text = "Units cannot be Zero";
blnValid = false;
return blnValid;
}
if (txtUnits.Text != string.Empty)
{
if (Convert.ToDouble(txtUnits.Text.Trim()) < Convert.ToDouble(txtMinUnits.Text.Trim()))
{
lblErrMsg.Text = "Please enter units greater than or equal to Mminimum Redeem Units";
blnValid = false;
return blnValid;
}

if (!RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.UnitsValidation(Convert.ToDouble(txtUnits.Text.Trim()), ldRedempQtyMul))
{
lblErrMsg.Text = "Please enter Units " + txtUnits.Text + " in multiples of Redeem multiplier " + ldRedempQtyMul.ToString();
blnValid = false;
return blnValid;
}
}
}
}
else if (rdAmount.Checked)
{
if (txtRdmAmt.Text.Trim() == string.Empty)
{
lblErrMsg.Text = "Please enter amount or units for placing the request.";
blnValid = false;
return blnValid;
}

if (Convert.ToDouble(txtRdmAmt.Text.Trim()) == 0)
{
lblErrMsg.Text = "Amount cannot be Zero";
blnValid = false;
return blnValid;
}

// The minimum redeem amount is only checked when txtMinRdmAmt has text, so an empty minimum field
// skips this check.
if (txtRdmAmt.Text.Trim() != string.Empty && txtMinRdmAmt.Text.Trim() != string.Empty && Convert.ToDouble(txtRdmAmt.Text.Trim()) < Convert.ToDouble(txtMinRdmAmt.Text.Trim()))
{
lblErrMsg.Text = "Please enter amount greater than or equal to Minimum Redeem Amount.";
blnValid = false;
return blnValid;
}
}
}

// Reached only when no check failed, or when the purchase/redeem text is neither value, in which
// case true is returned without any checks.
return blnValid;
}
/// <summary>
/// Selecting units mode clears any redeem amount and enables only the units panel. Both panels get
/// the sell colour.
/// </summary>
private void rdUnits_CheckedChanged(object sender, EventArgs e)
{
try
{
if (rdUnits.Checked == true)
{
txtRdmAmt.Text = string.Empty;

// For gnOrderType 1, the units box is pre-filled with ldMinRdmUnits, so the default entry meets
// the minimum-units check in InitialValidations.
if (RaldeVia.MiraVex.clsVariables.gnOrderType == 1)
{
txtUnits.Text = ldMinRdmUnits;
}
pnlUnits.Enabled = true;
pnlUnits.BackColor = RaldeVia.MiraVex.clsVariables.sellColor;
pnlAmount.BackColor = RaldeVia.MiraVex.clsVariables.sellColor;
pnlAmount.Enabled = false;
}
}
catch (Exception ex)
{
RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmMFDOrderEntry", "rdUnits_CheckedChanged", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Generic, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.White, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.MFDCONTROLREQUEST);
}
}
}
}
