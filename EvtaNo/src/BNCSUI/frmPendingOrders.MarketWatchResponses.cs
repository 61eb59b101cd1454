/*
 * Takes market watch updates that arrive as raw bytes from the socket layer and puts the latest
 * traded price into the pending buy and sell order grids of this form. Each of the two handlers
 * moves onto the UI thread and parses the bytes into its response structure. It then refreshes the
 * shared last-traded-price dictionary on the MDI parent under an exchange, segment and security
 * key, and writes that price into the LTP column of each grid row whose order matches. The global
 * remote flag decides which tables are scanned: the grids' current data sources, or the query
 * object's pending tables after rebinding. Any exception is logged as fatal and swallowed.
 */
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmPendingOrders : Form
	{
		/// <summary>
		/// Called from another thread, Invoke re-enters this method synchronously on the form's
		/// thread with the same byte array, so the work in the else branch runs only once, on the
		/// UI thread.
		/// </summary>
		private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(byte[] data)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received), new object[]
				{
				data
				});
			}
			else
			{
				Form activeMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
				InteractiveStructure.INT_MKT_WATCH_UPD_RESP structure = default(InteractiveStructure.INT_MKT_WATCH_UPD_RESP);
				try
				{
					// The structure is built from the raw bytes and twiddle() is called on it
					// before any field is read, so the log line and every value below come from
					// the structure after that call.
					structure = StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP>.GetStructure(data);
					structure.twiddle();
					// Every update logs its security id with high and low prices before any
					// lookup, even when no grid row matches.
					clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "OnBCastDataArrival", " Security Id : " + structure.SecurityId.ToString() + " HighPrice : " + structure.HighPrice.ToString() + " LowPrice : " + structure.LowPrice.ToString() + " ");
					string strRowExchId = string.Empty;
					string strRowSecurityId = string.Empty;
					string strExchId = structure.exchid.Trim();
					string strSegment = structure.IntRespHeader.Segment.ToString().Trim();
					string strSecurityId = structure.SecurityId.Trim();
					string strRowMasterSecurityId = string.Empty;
					// The trimmed exchange id, segment and security id are joined with no
					// separator to form the key into dictLtpValues. For example, exchange "NSE",
					// segment "E" and security "1234" give "NSEE1234".
					string key = strExchId + strSegment + strSecurityId;
					DataRow[] array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strExchId + "'");
					if (array2.Length != 0)
					{
						array2[0]["INSTRUMENT_NAME"].ToString();
					}
					// Dictionary.Add throws on a key that is already present, so any existing
					// entry is removed first. A missing key, as on the first update for a
					// security, is only logged.
					if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(key))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Remove(key);
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "frmPendingOrders:mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", "Key string not found " + key);
					}
					// Prices are stored as strings and rounded by segment: "E" and "D" keep 2
					// decimals (123.456789 becomes 123.46), and "F" keeps 4 (123.4568). Any other
					// segment leaves the key removed and unset. A matching grid row below then
					// makes dictLtpValues[key] throw KeyNotFoundException, which ends in the catch
					// block.
					if ("E".Equals(strSegment) || "D".Equals(strSegment))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(structure.LastTrdPrice, 2).ToString());
					}
					else if ("F".Equals(strSegment))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(structure.LastTrdPrice, 4).ToString());
					}
					// With the remote flag set, the grids' current DataSource tables are scanned
					// as they are. The loops index sheet cells by DataTable row index, so sheet
					// row i is taken to show table row i.
					if (clsVariables.gbRemoteFlag)
					{
						DataTable dataTable = (DataTable)fpBuy.DataSource;
						DataTable dataTable2 = (DataTable)fpSell.DataSource;
						// The sheet row count only decides whether the loop starts; the loop
						// itself runs over the DataTable's rows.
						if (fpBuy_Sheet1.Rows.Count > 0)
						{
							for (int i = 0; i < dataTable.Rows.Count; i++)
							{
								strRowExchId = dataTable.Rows[i]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = dataTable.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								// Each row's security is looked up in the security master by its
								// own security and exchange id. The master's security id is
								// compared with the incoming one, or "0" when the master has no
								// such row. An order whose security is missing from the master
								// therefore gets a price only if the update's id is itself "0".
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								// Both parts must match: the incoming trimmed security id against
								// the master value, and the incoming trimmed exchange id against
								// the row's exchange id after trimming.
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
						// The sell grid gets the same per-row master lookup, match and LTP write
						// as the buy grid.
						if (fpSell_Sheet1.Rows.Count > 0)
						{
							for (int j = 0; j < dataTable2.Rows.Count; j++)
							{
								strRowExchId = dataTable2.Rows[j]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = dataTable2.Rows[j]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpSell_Sheet1.Cells[j, fpSell_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
					}
					else if (mobjSpreadClientQuery == null)
					{
						// This branch runs only when the remote flag is off and
						// mobjSpreadClientQuery is null. If mobjSpreadClientQuery is set, the
						// grids are not touched, although the dictionary has already been updated.
						// Both grids are rebound to the query object's pending tables before
						// scanning, so the loops walk the same tables the sheets now show.
						fpBuy.DataSource = mobjQuery.DtBuyPendOrd;
						fpSell.DataSource = mobjQuery.DtSellPendOrd;
						if (fpBuy_Sheet1.Rows.Count > 0)
						{
							for (int k = 0; k < mobjQuery.DtBuyPendOrd.Rows.Count; k++)
							{
								strRowExchId = mobjQuery.DtBuyPendOrd.Rows[k]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = mobjQuery.DtBuyPendOrd.Rows[k]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								// The match rule is the same as in the remote branch. A matching
								// row's LTP cell gets the string that was just stored for key.
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpBuy_Sheet1.Cells[k, fpBuy_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
						if (fpSell_Sheet1.Rows.Count > 0)
						{
							for (int l = 0; l < mobjQuery.DtSellPendOrd.Rows.Count; l++)
							{
								strRowExchId = mobjQuery.DtSellPendOrd.Rows[l]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = mobjQuery.DtSellPendOrd.Rows[l]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpSell_Sheet1.Cells[l, fpSell_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Failures in parsing, lookup or grid update are logged as fatal with red
					// output and not rethrown, so no exception goes back through Invoke to the
					// thread that raised the socket event.
					clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "frmPendingOrders", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received", ex, string.Empty, EnumCriticality.enmCriticalityFatal, EnumRespOutputColor.enmResponseOutputColorRed, string.Empty, EnumRequestType.enmRequestUpdatedBy);
				}
			}
		}
		/// <summary>
		/// This handler follows the same steps as the one above for the INT_MKT_WATCH_UPD_RESP_NEW
		/// structure: it moves onto the UI thread, refreshes the dictionary under the same key
		/// form, and writes the LTP into matching buy and sell rows.
		/// </summary>
		private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(byte[] data)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW), new object[]
				{
				data
				});
			}
			else
			{
				Form activeMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
				InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW structure = default(InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW);
				try
				{
					// The bytes are parsed into the NEW response type, and exchid, segment,
					// SecurityId and prices are read from it only after twiddle().
					structure = StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW>.GetStructure(data);
					structure.twiddle();
					clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "OnBCastDataArrival", " Security Id : " + structure.SecurityId.ToString() + " HighPrice : " + structure.HighPrice.ToString() + " LowPrice : " + structure.LowPrice.ToString() + " ");
					string strRowExchId = string.Empty;
					string strRowSecurityId = string.Empty;
					string strExchId = structure.exchid.Trim();
					string strSegment = structure.IntRespHeader.Segment.ToString().Trim();
					string strSecurityId = structure.SecurityId.Trim();
					string strRowMasterSecurityId = string.Empty;
					string key = strExchId + strSegment + strSecurityId;
					DataRow[] array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strExchId + "'");
					if (array2.Length != 0)
					{
						array2[0]["INSTRUMENT_NAME"].ToString();
					}
					// As above, the old entry is removed first so that the Add below does not
					// throw on a duplicate key.
					if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(key))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Remove(key);
					}
					else
					{
						clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "frmPendingOrders:mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received_NEW", "Key string not found " + key);
					}
					// The same rounding by segment applies here: 2 decimals for "E" and "D", 4 for
					// "F", and no entry for other segments.
					if ("E".Equals(strSegment) || "D".Equals(strSegment))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(structure.LastTrdPrice, 2).ToString());
					}
					else if ("F".Equals(strSegment))
					{
						clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(structure.LastTrdPrice, 4).ToString());
					}
					// The remote flag again selects the grids' bound tables, and row indexes are
					// shared between each table and its sheet.
					if (clsVariables.gbRemoteFlag)
					{
						DataTable dataTable = (DataTable)fpBuy.DataSource;
						DataTable dataTable2 = (DataTable)fpSell.DataSource;
						if (fpBuy_Sheet1.Rows.Count > 0)
						{
							for (int i = 0; i < dataTable.Rows.Count; i++)
							{
								strRowExchId = dataTable.Rows[i]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = dataTable.Rows[i]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
						if (fpSell_Sheet1.Rows.Count > 0)
						{
							for (int j = 0; j < dataTable2.Rows.Count; j++)
							{
								strRowExchId = dataTable2.Rows[j]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = dataTable2.Rows[j]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpSell_Sheet1.Cells[j, fpSell_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
					}
					else if (mobjSpreadClientQuery == null)
					{
						// When the remote flag is off, the grids are rebound to the pending buy
						// and sell tables, but only while mobjSpreadClientQuery is null.
						fpBuy.DataSource = mobjQuery.DtBuyPendOrd;
						fpSell.DataSource = mobjQuery.DtSellPendOrd;
						if (fpBuy_Sheet1.Rows.Count > 0)
						{
							for (int k = 0; k < mobjQuery.DtBuyPendOrd.Rows.Count; k++)
							{
								strRowExchId = mobjQuery.DtBuyPendOrd.Rows[k]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = mobjQuery.DtBuyPendOrd.Rows[k]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpBuy_Sheet1.Cells[k, fpBuy_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
						if (fpSell_Sheet1.Rows.Count > 0)
						{
							for (int l = 0; l < mobjQuery.DtSellPendOrd.Rows.Count; l++)
							{
								strRowExchId = mobjQuery.DtSellPendOrd.Rows[l]["ORD_EXCH_ID"].ToString();
								strRowSecurityId = mobjQuery.DtSellPendOrd.Rows[l]["ORD_SEM_SMST_SECURITY_ID"].ToString();
								array2 = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + strRowSecurityId + "' AND SEM_EXM_EXCH_ID = '" + strRowExchId + "'");
								if (array2.Length != 0)
								{
									strRowMasterSecurityId = array2[0]["SEM_SMST_SECURITY_ID"].ToString();
								}
								else
								{
									strRowMasterSecurityId = "0";
								}
								if (strSecurityId == strRowMasterSecurityId && strExchId == strRowExchId.Trim())
								{
									fpSell_Sheet1.Cells[l, fpSell_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Errors from this handler are logged at fatal level and swallowed in the same
					// way.
					clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.enmLogFORSendTran, "frmPendingOrders", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received", ex, string.Empty, EnumCriticality.enmCriticalityFatal, EnumRespOutputColor.enmResponseOutputColorRed, string.Empty, EnumRequestType.enmRequestUpdatedBy);
				}
			}
		}
		/// <summary>
		/// The designer's components container is disposed only on an explicit Dispose call
		/// (disposing true) and only if it was created. base.Dispose always runs so that the form's
		/// own resources are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
