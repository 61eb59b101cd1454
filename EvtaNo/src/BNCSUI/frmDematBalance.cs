/*
 * Sends ad hoc hold and release requests for a client's demat holdings and handles the
 * pipe-delimited replies the server sends back. cmdSubmit_Click checks the user's privilege and
 * the checked grid rows, and looks up the DP code and the client's delivery strategy. It then
 * calls SendHoldRequest once for each checked row and refreshes the grid through ShowPage.
 * ProcessHoldResponse handles the reply to a hold or release, and ProcessQryRspStr handles the
 * reply to a balance query, which it hands to DisplayResults. Both handlers stop tmrOrderUnload,
 * reset its interval, show a message and re-enable Submit and Cancel. The submit handler shares
 * form-level fields with the rest of the class, among them the DP name and account, client id, DP
 * code, terminal, row counter and the last request type.
 */
using System;
using System.Windows.Forms;


using RaldeVia.MiraVex;
using FarPoint.Win.Spread;



namespace EvtaNo.BNCSUI
{
	public partial class frmDematBalance : System.Windows.Forms.Form
	{

		#region Do Access
		/// <summary>
		/// Process Response Receceived from TWS
		/// </summary>
		/// <param name="lsResponseFromITSServer">Response Received from 5.0</param>
		public void ProcessHoldResponse(string lsResponseFromITSServer)
		{
			// Any exception is only logged, so a failure part-way leaves the timer and buttons in
			// whatever state they had reached.
			try
			{
				ErrorMsg.Text = string.Empty;
				// The raw response is logged before parsing, so a malformed reply is still
				// recorded.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LEVEL, "ProcessHoldResponse: ", "Response from ITS: " + lsResponseFromITSServer, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Held_Released_Response);
				//' Split the Details
				string[] lsSplit1 = lsResponseFromITSServer.Split(new char[] { '|' }, 3);
				// Split with a count of 3 gives at most three parts, and the last keeps any
				// further pipes: "12|F|bad|x" gives "12", "F" and "bad|x". With fewer than three
				// parts the upper bound is not 2, so a reply such as "abc" (upper bound 0) takes
				// this interface-error branch.
				if ((lsSplit1).GetUpperBound(0) != 2) {
					// This branch sets the interval to 60000 whatever the organisation, while the
					// success path below picks it by organisation.
					tmrOrderUnload.Enabled = false;
					tmrOrderUnload.Interval = 60000;
					clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cmdCancel.Enabled = true;
					cmdSubmit.Enabled = true;
					return;
				} else if (lsSplit1[0].Length >= 6) {
					// A first field beginning with "<html>" (in any case, after trimming) means an
					// HTML page came back in place of the pipe reply.
					if (lsSplit1[0].Trim().ToLower().StartsWith("<html>")) {
						tmrOrderUnload.Enabled = false;
						tmrOrderUnload.Interval = 60000;
						clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						cmdCancel.Enabled = true;
						cmdSubmit.Enabled = true;
						return;
					}
				}
				//' Retrieve the Fields
				string lsSeqNo = lsSplit1[0].ToString();
				// The status and message are the second and third fields; the message can itself
				// contain pipes.
				string lsStatus = lsSplit1[1].ToString();
				string lsErrorMessage = lsSplit1[2].ToString();
				// The timer is stopped on every well-formed reply. The interval changes only for
				// the three organisation values tested; any other organisation keeps its current
				// interval.
				tmrOrderUnload.Enabled = false;
				if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") {
					tmrOrderUnload.Interval = 60000;
				} else if (clsVariables.gstrOrganisation == "AXIS") {
					tmrOrderUnload.Interval = 75000;
				}

				// The status is trimmed and upper-cased, so " s" also counts as success. After a
				// success Hold is disabled, so the same hold cannot be submitted again at once.
				if (lsSplit1[1].Trim().ToUpper() == "S") {
					clsBALCommon.gobjclsFunction.MessageBoxShow("The transaction has been successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
					cmdCancel.Enabled = true;
					cmdHold.Enabled = false;

				}
				else {
					// Any other status shows the server's third field as the message text.
					clsBALCommon.gobjclsFunction.MessageBoxShow(lsErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);

				}
				// Submit and Cancel are re-enabled whatever the outcome.
				cmdCancel.Enabled = true;
				cmdSubmit.Enabled = true;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LEVEL, "frmDematBalance_ProcessHoldResponse", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Exception);
			}
		}



		/// <summary>
		/// Process Response Receceived from TWS for Demat View
		/// </summary>
		/// <param name="lsResponseFromITSServer">Response Received from 5.0</param>
		public void ProcessQryRspStr(string lsResponseFromITSServer)
		{
			// Follows the same parsing and error checks as ProcessHoldResponse, but picks the
			// timer interval by organisation in every branch.
			try
			{
				ErrorMsg.Text = string.Empty;
				//'Log the string to a file - variable to be sent in Para4 of the function, Output color , request type is last
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LEVEL, "ProcessQryRspStr: ", "Response from ITS: " + lsResponseFromITSServer, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Held_Released_Response);
				//' Split the Details
				string[] lsSplit1 = lsResponseFromITSServer.Split(new char[] { '|' }, 3);
				// Fewer than three pipe-separated parts means the reply cannot be read as
				// sequence|status|message.
				if ((lsSplit1).GetUpperBound(0) != 2) {
					tmrOrderUnload.Enabled = false;
					if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") {
						tmrOrderUnload.Interval = 60000;
					} else if (clsVariables.gstrOrganisation == "AXIS") {
						tmrOrderUnload.Interval = 75000;
					}
					clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cmdCancel.Enabled = true;
					cmdSubmit.Enabled = true;
					return;
				} else if (lsSplit1[0].Length >= 6) {
					// A first field beginning with an HTML tag is treated as a proxy refusal and
					// not as data.
					if (lsSplit1[0].Trim().ToLower().StartsWith("<html>")) {
						tmrOrderUnload.Enabled = false;
						if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") {
							tmrOrderUnload.Interval = 60000;
						} else if (clsVariables.gstrOrganisation == "AXIS") {
							tmrOrderUnload.Interval = 75000;
						}
						clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						cmdCancel.Enabled = true;
						cmdSubmit.Enabled = true;
						return;
					}
				}
				//' Retrieve the Fields
				string sequenceNoFlag = lsSplit1[0].ToString();
				//'ignore
				string lsStatus = lsSplit1[1].ToString();
				string lsErrorMessage = lsSplit1[2].ToString();
				// Only an exact "F" counts as a failure here, with no trim or case change; " F" or
				// "f" falls through to DisplayResults.
				if (lsStatus == "F") {
					tmrOrderUnload.Enabled = false;
					if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") {
						tmrOrderUnload.Interval = 60000;
					} else if (clsVariables.gstrOrganisation == "AXIS") {
						tmrOrderUnload.Interval = 75000;
					}
					// On failure the server's message is shown and the results grid is not
					// redrawn.
					clsBALCommon.gobjclsFunction.MessageBoxShow(lsErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cmdCancel.Enabled = true;
					cmdSubmit.Enabled = true;
					return;
				}

				// The whole trimmed reply, sequence and status fields included, goes to
				// DisplayResults, not just the third field.
				DisplayResults(lsResponseFromITSServer.Trim());
				cmdCancel.Enabled = true;
				cmdSubmit.Enabled = true;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LEVEL, "frmDematBalance_ProcessQryRspStr", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Exception);
			}
		}
		#endregion



		#region Control Events

		/// <summary>
		/// Validates the checked rows and sends one hold or release request per row. Which path
		/// runs depends on gsflgHoldRelease.
		/// </summary>
		private void cmdSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{

				string lsDelvStatus = string.Empty;
				int lsTypeOfSetlmnt = 0;
				string lsExch = string.Empty;
				string symbol = string.Empty;
				double dbQTYToBeHeld = 0;
				string lsPledgeType = string.Empty;
				string lsHoldRelsRqstType = string.Empty;
				// lsFlag is never assigned below, so every request goes out with an empty flag.
				string lsFlag = string.Empty;
				string lsHQty = string.Empty;

				//'check for Gsholdrel 
				if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()) {
					// The GsHoldRel privilege is checked only for the operator user type; "N"
					// stops the submit before anything is read from the grid.
					if (clsBALCommon.gobjclsVariable.GsHoldRel == "N") {
						//' Display Message
						clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold/Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}

				char[] charSeparators = {
					'-'
				};
				// The DP combo text is split at its first '-' only: "ABC-1234-5" gives name "ABC"
				// and account "1234-5". Text with no '-' yields a single part, and reading
				// Substrings[1] throws, which the catch below logs.
				Substrings = CboDpName.Text.Split(charSeparators, 2);
				lsDpName = Substrings[0];
				lsDpAcc = Substrings[1];
				lsclientId = txtClientId.Text;

				fpsDematBlnc.AllowColumnMove = false;
				fpsDematBlnc.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				fpsDematBlnc_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				fpsDematBlnc_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

				// The counter is reset so it counts only the rows checked now.
				counter = 0;

				for (int j = 0; j < fpsDematBlnc_Sheet1.NonEmptyRowCount; j++) {
					if (!(fpsDematBlnc_Sheet1.Cells[j, 0].Value == null)) {
						// TryParse sets blresult to false when the cell text is not a boolean, so
						// such a row counts as unchecked.
						Boolean.TryParse(fpsDematBlnc_Sheet1.Cells[j, 0].Value.ToString(), out blresult);
						if (blresult) {
							counter += 1;
						}
					}
				}

				// With no checked row the method stops before any database lookup.
				if (counter < 1) {
					clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// A null table and an empty table both stop with the error label and no message
				// box.
				dtTble = RaldeVia.MiraVex.clsQueries.GetDpCode(lsDpName);
				if (dtTble != null)
				{
					if (dtTble.Rows.Count != 0)
					{
						lsDpCode = dtTble.Rows[0]["DM_DP_CODE"].ToString();
					}
					else
					{
						this.ErrorMsg.Text = "There is some problem in DP Master";
						return;
					}
				}
				else
				{
					this.ErrorMsg.Text = "There is some problem in DP Master";
					return;
				}
				lsTerminal = mObjDemat.GetUserTerminal();

				dtTble = null;
				lsClientType = string.Empty;

				// The local client strategy is tried first, and the remote one only if the local
				// result is null or has no rows. Strategy "CMB_AEAS" maps to delivery status "C"
				// and any other strategy to "E". If neither lookup returns rows, client type and
				// delivery status stay empty.
				dtTble = RaldeVia.MiraVex.clsQueries.GetClientStrategy(lsclientId);
				if (dtTble != null)
				{
					if (dtTble.Rows.Count != 0)
					{
						lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();

						if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
						{
							lsDelvStatus = "C";
						}
						else
						{
							lsDelvStatus = "E";
						}
					}
					else
					{
						dtTble = RaldeVia.MiraVex.clsQueries.GetRemoteClientStrategy(lsclientId);
						if (dtTble != null && dtTble.Rows.Count != 0)
						{
							lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
							if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
							{
								lsDelvStatus = "C";
							}
							else
							{
								lsDelvStatus = "E";
							}
						}
					}
				}
				else
				{
					dtTble = RaldeVia.MiraVex.clsQueries.GetRemoteClientStrategy(lsclientId);
					if (dtTble != null && dtTble.Rows.Count != 0)
					{
						lsClientType = dtTble.Rows[0]["CM_CLIENT_TYPE"].ToString();
						if (dtTble.Rows[0]["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
						{
							lsDelvStatus = "C";
						}
						else
						{
							lsDelvStatus = "E";
						}
					}
				}
				// Keeps the client-level status so that the per-row "M" override can be undone for
				// the next row.
				string lsClientDelvStatus = lsDelvStatus;
				// Any open NRI maximum-hold form is closed, and the reference is cleared once that
				// form is no longer visible.
				if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.IsDisposed)
				{
					clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Close();
				}
				if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Visible == false)
				{
					clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = null;
				}


				// Only client type "NR" takes its settlement type from the combo; every other type
				// sends 0.
				if (lsClientType.Trim() == "NR")
				{

					lsTypeOfSetlmnt = clsBALCommon.gobjclsFunction.GetSettlementType(CboDPSettlType.Text);
				}
				else
				{
					lsTypeOfSetlmnt = 0;
				}

				if (gsflgHoldRelease == frmDematBalance.HoldReleaseFlag.Hold)
				{

					// The paginated branch rejects quantities of 0 or less and BUYBACK rows. The
					// other branch does neither but clears column 10 before sending.
					if (clsVariables.gblnPrivPagination == true)
					{
						for (int k = 0; k < fpsDematBlnc_Sheet1.NonEmptyRowCount; k++)
						{
							if (!(fpsDematBlnc_Sheet1.Cells[k, 0].Value == null))
							{
								// A row counts as checked here only when its cell text is exactly
								// "True", unlike the TryParse check used for counting.
								if (fpsDematBlnc_Sheet1.Cells[k, 0].Value.ToString().Trim() == "True")
								{
									// "MF" in column 7 switches the delivery status to "M". This
									// is only for that row; other rows go out with the client's
									// own delivery status.
									if (fpsDematBlnc_Sheet1.Cells[k, 7].Value.ToString() == "MF")
									{
										lsDelvStatus = "M";
									}
									else
									{
										lsDelvStatus = lsClientDelvStatus;
									}

									lsExch = "C";
									symbol = fpsDematBlnc_Sheet1.Cells[k, 2].Value.ToString();
									// Column 8 holds the available quantity and the dBQTYTOBE_HELD
									// column holds the quantity the user typed.
									dbQTYToBeHeld = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[k, 8].Text.Trim());

									lsHQty = fpsDematBlnc_Sheet1.Cells[k, dBQTYTOBE_HELD].Text.ToString();

									if (lsHQty == "")
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Please Enter Quantity to Hold ", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;
									}

									// With 100 available, an entry of 0 is rejected here and an
									// entry of 150 is rejected at the next check; 60 passes both.
									if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsHQty) <= 0)
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Hold quantity should be greater than 0.", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;
									}

									if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsHQty) > dbQTYToBeHeld)
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot hold more than quantity available.", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;
									}

									// The default type is ad hoc hold "AH", and a "Pledge" row in
									// column 9 switches it to "CH". The exchange is "C" either
									// way.
									lsHoldRelsRqstType = "AH";

									if (fpsDematBlnc_Sheet1.Cells[k, 9].Value.ToString() == "Pledge")
									{
										lsExch = "C";
										lsHoldRelsRqstType = "CH";
									}
									else
									{
										lsExch = "C";
									}
									// Returning here leaves any rows already sent earlier in this
									// loop as sent, and ShowPage is skipped.
									if (fpsDematBlnc_Sheet1.Cells[k, 9].Value.ToString() == "BUYBACK")
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("AdHoc Hold/Release for BuyBack is not available.", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;


									}
									// One request is sent per checked row, using the delivery
									// status worked out for that row.
									SendHoldRequest(lsDelvStatus, lsTypeOfSetlmnt, lsExch, symbol, lsHoldRelsRqstType, lsFlag, lsHQty);


								}
							}
						}
					}
					else
					{
						for (int k = 0; k < fpsDematBlnc_Sheet1.NonEmptyRowCount; k++)
						{

							if (!(fpsDematBlnc_Sheet1.Cells[k, 0].Value == null))
							{
								if (fpsDematBlnc_Sheet1.Cells[k, 0].Value.ToString().Trim() == "True")
								{
									if (fpsDematBlnc_Sheet1.Cells[k, 7].Value.ToString() == "MF")
									{
										lsDelvStatus = "M";
									}
									else
									{
										lsDelvStatus = lsClientDelvStatus;
									}

									symbol = fpsDematBlnc_Sheet1.Cells[k, 2].Value.ToString();
									// Here the available-quantity text is read without trimming,
									// unlike the paginated branch.
									dbQTYToBeHeld = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[k, 8].Text);

									lsHQty = fpsDematBlnc_Sheet1.Cells[k, dBQTYTOBE_HELD].Text.ToString();

									if (lsHQty == "")
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Please enter quantity.", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;
									}

									if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsHQty) > dbQTYToBeHeld)
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot hold more than quantity available.", MessageBoxButtons.OK, MessageBoxIcon.Information);
										return;
									}

									lsHoldRelsRqstType = "AH";

									if (fpsDematBlnc_Sheet1.Cells[k, 9].Value.ToString() == "Pledge")
									{
										lsExch = "C";
										lsHoldRelsRqstType = "CH";
									}
									else
									{
										lsExch = "C";
									}

									// Column 10 is blanked before each row's request is sent.
									fpsDematBlnc_Sheet1.Cells[k, 10].Text = "";

									SendHoldRequest(lsDelvStatus, lsTypeOfSetlmnt, lsExch, symbol, lsHoldRelsRqstType, lsFlag, lsHQty);


								}
							}
						}
					}

				}
				else if (gsflgHoldRelease == frmDematBalance.HoldReleaseFlag.Release)
				{
					// A release reads the available quantity from column 15 and the entered
					// quantity from column 16, and always sends type "RL".
					for (int k = 0; k < fpsDematBlnc_Sheet1.NonEmptyRowCount; k++)
					{
						if (!(fpsDematBlnc_Sheet1.Cells[k, 0].Value == null))
						{
							if (fpsDematBlnc_Sheet1.Cells[k, 0].Value.ToString().Trim() == "True")
							{
								if (fpsDematBlnc_Sheet1.Cells[k, 7].Value.ToString() == "MF")
								{
									lsDelvStatus = "M";
								}
								else
								{
									lsDelvStatus = lsClientDelvStatus;
								}

								lsExch = "C";
								symbol = fpsDematBlnc_Sheet1.Cells[k, 2].Value.ToString();
								dbQTYToBeHeld = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[k, 15].Value.ToString());

								lsHQty = fpsDematBlnc_Sheet1.Cells[k, 16].Value.ToString();

								// An entry that ConvertToInt turns into 0 stops the whole submit,
								// even if earlier rows were already sent.
								if (clsBALCommon.gobjclsFunction.ConvertToInt(fpsDematBlnc_Sheet1.Cells[k, 16].Value.ToString()) == 0)
								{
									clsBALCommon.gobjclsFunction.MessageBoxShow("Please enter quantity.", MessageBoxButtons.OK, MessageBoxIcon.Information);
									return;
								}

								string lsScriptDesc = fpsDematBlnc_Sheet1.Cells[k, 13].Value.ToString();

								// A release larger than the column 15 quantity is refused; for
								// example, 40 is refused when 30 is available.
								if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsHQty) > dbQTYToBeHeld)
								{
									clsBALCommon.gobjclsFunction.MessageBoxShow("Cannot hold more than quantity available.", MessageBoxButtons.OK, MessageBoxIcon.Information);
									return;
								}

								lsHoldRelsRqstType = "RL";

								fpsDematBlnc_Sheet1.Cells[k, 10].Text = "";

								SendHoldRequest(lsDelvStatus, lsTypeOfSetlmnt, lsExch, symbol, lsHoldRelsRqstType, lsFlag, lsHQty);

							}
						}
					}

				}
				// Records the request type of the last row sent. It stays empty when neither Hold
				// nor Release is set.
				holdrelease = lsHoldRelsRqstType;

				// The current page is redrawn only when every checked row passed validation.
				ShowPage(mnPageNo);
			}
			catch (Exception ex)
			{
				// Exceptions, including a null cell value in columns 2, 7, 9, 13, 15 or 16, are
				// logged here and not shown to the user.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LEVEL, "frmDematBalance", "cmdSubmit_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Exception);
			}

		}

		#endregion
	}
}
