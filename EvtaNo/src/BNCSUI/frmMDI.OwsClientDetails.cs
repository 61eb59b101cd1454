/*
 * Handles the client-detail download responses from the socket layer for login, bank, DP and
 * payment-ID (UPI) data, turning each byte buffer into its structure with ConvertByteTOStructure
 * and then Twiddle before any field is read. Each download is a header message followed by detail
 * records: the header handler clears the matching list, sets its gshtVar gate to 1 and zeroes its
 * counter. Detail handlers then append records while the gate is 1, until a record whose MsgType
 * is not "D" closes the batch. Closing a batch passes the list by ref to the client-authentication
 * update call, sets the matching Done flag and drops the gate to 0, so the handlers share state
 * through these clsVariables globals. Every handler except the UPI detail handler re-enters itself
 * on the UI thread through Invoke; operator users get OWSDetailsReceived after each header and
 * after bank and DP records, and other users get their open forms refreshed once the Done flags
 * those forms need are set.
 */
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads only the error id from the login reply, using the download error layout, and hands
		/// it to TC_OWS_INT_LOGIN_RESP_Received; no other field of the reply is used here.
		/// </summary>
		private void mobjSocketLayer_TC_OWS_INT_LOGIN_RESP_Received(byte[] data)
		{
			// When the socket layer raises this on a worker thread, Invoke runs the same method
			// again on the form's thread, where InvokeRequired is false and the body below runs.
			// Invoke waits, so the socket thread is held until the UI thread has finished with the
			// buffer.
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(mobjSocketLayer_TC_OWS_INT_LOGIN_RESP_Received), new object[]
				{
					data
				});
				// Without this return the body would also run on the worker thread, handling the
				// message twice and touching forms off the UI thread.
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ERROR_RESP iNT_DOWNLOAD_ERROR_RESP = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ERROR_RESP);
				// The default instance exists only to supply its GetType() to the converter, which
				// builds a new structure from the raw bytes; the cast then unboxes that result.
				iNT_DOWNLOAD_ERROR_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ERROR_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_DOWNLOAD_ERROR_RESP.GetType());
				// Twiddle is called before any field is read, and the same call order is kept in
				// every handler below.
				iNT_DOWNLOAD_ERROR_RESP.Twiddle();
				this.TC_OWS_INT_LOGIN_RESP_Received(iNT_DOWNLOAD_ERROR_RESP.IntRespHeader.ErrorId);
			}
			catch (System.Exception ex)
			{
				// Any failure in parsing or in the login handling is logged as CRITICAL and
				// swallowed, so the exception does not travel back up to the socket layer's
				// caller.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmMDI", "mobjSocketLayer_TC_OWS_INT_LOGIN_RESP_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// Starts a bank-details batch. A header with a non-zero error id leaves the list, gate and
		/// counter untouched, but operator users still get OWSDetailsReceived.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received), new object[]
				{
					data
				});
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR);
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.GetType());
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.Twiddle();
				if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.IntRespHeader.ErrorId == 0)
				{
					// Clearing here is what keeps records from an earlier download out of the new
					// batch; the detail handler only ever adds to this list.
					this.mlstArrOWSCliBankdl.Clear();
					// Opens the gate: the detail handler adds bank records only while this value
					// is 1, and sets it back to 0 when the closing record arrives.
					RaldeVia.MiraVex.clsVariables.gshtVarOWSCliBank = 1L;
					RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliBank = 0L;
					// With zero records no detail message is handled for this batch, so the header
					// itself has to finish the download: the timer on the hold-release form is
					// stopped, the Done flag is set and the history table gets a count of 0 with
					// today's date.
					if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.NoOfRecord == 0)
					{
						if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
						{
							clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.StopTimer();
						}
						RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone = true;
						RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_BANK_DETAILS", true, 0, DateAndTime.Today.ToString());
					}
				}
				// This check sits outside the error-id test, so operator users are notified even
				// when the header reports an error.
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					this.OWSDetailsReceived();
				}
			}
			catch (System.Exception ex)
			{
				// Errors are logged at NORMAL criticality and swallowed; the method returns with
				// whatever flags were already changed before the failure.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// This works like the bank header but for payment-ID details. It is marshalled to the UI
		/// thread in the same way.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received), new object[]
				{
					data
				});
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR);
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.GetType());
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.Twiddle();
				// Same batch start as the bank header, applied to the UPI list, gate and counter;
				// an empty batch is recorded in the history table as ENTITY_UPI_DETAILS.
				if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.IntRespHeader.ErrorId == 0)
				{
					this.mlstArrOWSCliUpidl.Clear();
					RaldeVia.MiraVex.clsVariables.gshtVarOWSCliUPI = 1L;
					RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliUpi = 0L;
					if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.NoOfRecord == 0)
					{
						if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
						{
							clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.StopTimer();
						}
						RaldeVia.MiraVex.clsVariables.gblnOWSCliUPIDone = true;
						RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_UPI_DETAILS", true, 0, DateAndTime.Today.ToString());
					}
				}
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					this.OWSDetailsReceived();
				}
			}
			catch (System.Exception ex)
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// Collects UPI records into mlstArrOWSCliUpidl. Unlike the other handlers it has no Invoke
		/// step, so it runs on whichever thread raised it, and it neither refreshes forms nor calls
		/// OWSDetailsReceived.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received(byte[] data)
		{
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_UPI_DETAILS_RESP iNT_OWS_CLIENT_UPI_DETAILS_RESP = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_UPI_DETAILS_RESP);
				iNT_OWS_CLIENT_UPI_DETAILS_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_UPI_DETAILS_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_CLIENT_UPI_DETAILS_RESP.GetType());
				iNT_OWS_CLIENT_UPI_DETAILS_RESP.Twiddle();
				// The list is created on first use, so a record that arrives before any header
				// still has a list to go into.
				if (this.mlstArrOWSCliUpidl == null)
				{
					this.mlstArrOWSCliUpidl = new System.Collections.Generic.List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_UPI_DETAILS_RESP>();
				}
				// Records with a non-zero error id are dropped: they neither enter the list nor
				// close the batch.
				if (iNT_OWS_CLIENT_UPI_DETAILS_RESP.IntRespHeader.ErrorId == 0)
				{
					// A record arriving after a batch has closed finds the gate at 0 and is not
					// added, until the next header sets it to 1 again.
					if (RaldeVia.MiraVex.clsVariables.gshtVarOWSCliUPI == 1L)
					{
						this.mlstArrOWSCliUpidl.Add(iNT_OWS_CLIENT_UPI_DETAILS_RESP);
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliUpi += 1L;
					}
					// "D" marks that more records follow. Any other type closes the batch, and
					// that closing record has already been added above. For example, after a
					// header three records typed "D", "D" and then another type leave the counter
					// at 3, and the third triggers the update with all three entries.
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(iNT_OWS_CLIENT_UPI_DETAILS_RESP.MsgType) != "D")
					{
						RaldeVia.MiraVex.clsVariables.gshtVarOWSCliUPI = 0L;
						// The list is passed by ref, so the update call may replace the list this
						// form keeps. The counter is reset after the call, so it only counts
						// records of the open batch.
						RaldeVia.MiraVex.clsClientAuthentication.TcpUpdateEntityUpiDetails(ref this.mlstArrOWSCliUpidl);
						RaldeVia.MiraVex.clsVariables.gblnOWSCliUPIDone = true;
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliUpi = 0L;
					}
				}
			}
			catch (System.Exception ex)
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// Collects bank records like the UPI handler, but logs each record and afterwards
		/// refreshes dependent forms on the UI thread.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received), new object[]
				{
					data
				});
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP iNT_OWS_CLIENT_BANK_DETAILS_RESP = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP);
				iNT_OWS_CLIENT_BANK_DETAILS_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_CLIENT_BANK_DETAILS_RESP.GetType());
				iNT_OWS_CLIENT_BANK_DETAILS_RESP.Twiddle();
				// Every record is written to the common log, including those with an error id and
				// those arriving while the gate is closed.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmMDI:mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received", "Bank Details: " + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(iNT_OWS_CLIENT_BANK_DETAILS_RESP));
				if (this.mlstArrOWSCliBankdl == null)
				{
					this.mlstArrOWSCliBankdl = new System.Collections.Generic.List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP>();
				}
				// The add, close and flush steps below follow the same gate rules as the UPI
				// handler.
				if (iNT_OWS_CLIENT_BANK_DETAILS_RESP.IntRespHeader.ErrorId == 0)
				{
					if (RaldeVia.MiraVex.clsVariables.gshtVarOWSCliBank == 1L)
					{
						this.mlstArrOWSCliBankdl.Add(iNT_OWS_CLIENT_BANK_DETAILS_RESP);
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliBank += 1L;
					}
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(iNT_OWS_CLIENT_BANK_DETAILS_RESP.MsgType) != "D")
					{
						RaldeVia.MiraVex.clsVariables.gshtVarOWSCliBank = 0L;
						// The bank and DP updates go through the gobjclsClientAuthentication
						// instance, whereas the UPI update above is called on
						// clsClientAuthentication directly.
						RaldeVia.MiraVex.clsBALCommon.gobjclsClientAuthentication.TcpUpdateEntityBankDetails(ref this.mlstArrOWSCliBankdl);
						RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone = true;
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliBank = 0L;
					}
				}
				// Runs on every bank record, not only the one that closes the batch; non-operator
				// forms are refreshed only when their flags are already set.
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					this.OWSDetailsReceived();
				}
				else
				{
					// Most forms need both the DP and the bank download finished before they can
					// be filled, because PopulateClientBankDPDetails fills both kinds of detail.
					if (this.gobjfrmCoverOrders != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmCoverOrders.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntry.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntryDrv != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntryDrv.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntryMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntryMF.PopulateClientBankDPDetails();
					}
					if (this.gobfrmMFESIPSWPOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobfrmMFESIPSWPOrderEntry.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmAdhocHoldRelease != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmAdhocHoldRelease.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmMFDOrderEntryMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmMFDOrderEntryMF.PopulateClientBankDPDetails();
					}
					// The switch-order and quick-SIP forms are refreshed here as soon as bank
					// details are done, without waiting for the DP flag.
					if (this.gobjfrmSwitchOrderMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmSwitchOrderMF.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmQuickSIPOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmQuickSIPOrderEntry.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmCreateRetailBasket != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone)
					{
						this.gobjfrmCreateRetailBasket.PopulateClientBankDPDetails();
					}
					// The mandate-registration form takes only bank details, through
					// PopulateClientBankDetails, so only the bank flag is tested.
					if (this.gobjfrmMadatereg != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmMadatereg.PopulateClientBankDetails();
					}
					if (this.gobjfrmOfferToBuyOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone)
					{
						this.gobjfrmOfferToBuyOrderEntry.PopulateClientBankDPDetails();
					}
				}
			}
			catch (System.Exception ex)
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// Starts a DP-details batch with the same steps as the bank header; an empty batch is
		/// recorded in the history table as ENTITY_DP_DETAILS.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received), new object[]
				{
					data
				});
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR);
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_DOWNLOAD_COMMON_RESP_HDR)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.GetType());
				iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.Twiddle();
				if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.IntRespHeader.ErrorId == 0)
				{
					this.mlstArrOWSCliDPdl.Clear();
					RaldeVia.MiraVex.clsVariables.gshtVarOWSCliDP = 1L;
					RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliDP = 0L;
					if (iNT_OWS_DOWNLOAD_COMMON_RESP_HDR.NoOfRecord == 0)
					{
						if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
						{
							clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.StopTimer();
						}
						RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone = true;
						RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_DP_DETAILS", true, 0, DateAndTime.Today.ToString());
					}
				}
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					this.OWSDetailsReceived();
				}
			}
			catch (System.Exception ex)
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}

		/// <summary>
		/// Collects DP records with the same gate, "D" continuation and by-ref update as the bank
		/// handler, then refreshes forms in the same way.
		/// </summary>
		private void mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received), new object[]
				{
					data
				});
				return;
			}
			try
			{
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_DP_DETAILS_RESP iNT_OWS_CLIENT_DP_DETAILS_RESP = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_DP_DETAILS_RESP);
				iNT_OWS_CLIENT_DP_DETAILS_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_DP_DETAILS_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(data, iNT_OWS_CLIENT_DP_DETAILS_RESP.GetType());
				iNT_OWS_CLIENT_DP_DETAILS_RESP.Twiddle();
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmMDI:mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received", "DP Details: " + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StructureToString(iNT_OWS_CLIENT_DP_DETAILS_RESP));
				if (this.mlstArrOWSCliDPdl == null)
				{
					this.mlstArrOWSCliDPdl = new System.Collections.Generic.List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_DP_DETAILS_RESP>();
				}
				if (iNT_OWS_CLIENT_DP_DETAILS_RESP.IntRespHeader.ErrorId == 0)
				{
					// Unlike the bank handler, every successful DP record stops the hold-release
					// form's timer, not only an empty batch.
					if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.StopTimer();
					}
					if (RaldeVia.MiraVex.clsVariables.gshtVarOWSCliDP == 1L)
					{
						this.mlstArrOWSCliDPdl.Add(iNT_OWS_CLIENT_DP_DETAILS_RESP);
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliDP += 1L;
					}
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(iNT_OWS_CLIENT_DP_DETAILS_RESP.MsgType) != "D")
					{
						RaldeVia.MiraVex.clsVariables.gshtVarOWSCliDP = 0L;
						// When this runs, gblnOWSCliDPDone is set just after, so a form that was
						// only waiting for DP data can be filled in the refresh below.
						RaldeVia.MiraVex.clsBALCommon.gobjclsClientAuthentication.TcpUpdateEntityDPDetails(ref this.mlstArrOWSCliDPdl);
						RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone = true;
						RaldeVia.MiraVex.clsVariables.gshtCounterOWSCliDP = 0L;
					}
				}
				// Non-operator users get refreshes for a shorter set of forms than in the bank
				// handler; the quick-SIP and mandate-registration forms are not touched here.
				if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					this.OWSDetailsReceived();
				}
				else
				{
					if (this.gobjfrmCoverOrders != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmCoverOrders.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntry.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntryDrv != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntryDrv.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOrderEntryMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOrderEntryMF.PopulateClientBankDPDetails();
					}
					if (this.gobfrmMFESIPSWPOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobfrmMFESIPSWPOrderEntry.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmAdhocHoldRelease != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmAdhocHoldRelease.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmMFDOrderEntryMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmMFDOrderEntryMF.PopulateClientBankDPDetails();
					}
					// The switch-order form here needs only the DP flag, mirroring the bank
					// handler, where it needs only the bank flag; it is therefore refreshed by
					// whichever of the two downloads finishes.
					if (this.gobjfrmSwitchOrderMF != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone)
					{
						this.gobjfrmSwitchOrderMF.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmCreateRetailBasket != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmCreateRetailBasket.PopulateClientBankDPDetails();
					}
					if (this.gobjfrmOfferToBuyOrderEntry != null && RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone && RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone)
					{
						this.gobjfrmOfferToBuyOrderEntry.PopulateClientBankDPDetails();
					}
				}
			}
			catch (System.Exception ex)
			{
				// Errors are logged at NORMAL criticality and swallowed, as in the other detail
				// handlers.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.COMMON_LOG, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.COMMON_MSG);
			}
		}
	}
}
