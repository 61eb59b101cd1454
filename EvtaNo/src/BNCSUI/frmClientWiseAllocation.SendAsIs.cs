/*
 * Carries out the form's "send as is" action and handles a set of grid, timer and form events.
 * btnSendAsIs_Click deletes the saved 'S' rows listed in the upper grid and refreshes quantities
 * and prices. It then walks the shared LaAlloc list on the trade allocation form, filling one
 * upper-grid row per entry until the outstanding quantity is used up, and finally saves, reloads
 * serial numbers and may run the report. The global allocation mode decides whether a confirmation
 * is asked, which update routine runs, where remarks come from and how the WAP cell is filled. The
 * remaining handlers keep the report button in line with the upper grid, show client names,
 * default empty quantities to zero and record the active form.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Summary description for frmClientWiseAllocation.
	/// </summary>
	public partial class frmClientWiseAllocation : System.Windows.Forms.Form
	{
		private void btnSendAsIs_Click(object sender, System.EventArgs e)
		{
			// Reused: first it walks upper-grid rows for the deletes, then it is left on the
			// lower-grid row whose client matches the first LaAlloc entry, and that row supplies
			// remarks, percent and WAP for every allocated row.
			int iLoopIndex = 0;
			// Pre-incremented on each pass of the allocation loop, so starting from -1 the first
			// row filled is row 0.
			int iRow = 0;

			// Index into LaAlloc; it starts at the first entry and only moves forward as each
			// entry's sendable quantity is used up.
			int iCLientRow;

			// The current entry's sendable quantity: traded minus reported minus already
			// allocated.
			double dSendQty = 0;

			double dOrderNo = 0;
			string sPrice = String.Empty;
			string sOriPrice = String.Empty;

			double dAlocQty = 0;
			long lAllocSlNo = 0;
			string sQuery = String.Empty;

			string sCmb = string.Empty;
			
			// In the equal and less branches this holds the entry's TRD_ALLOC_ORDER_NO, passed as
			// the first argument of GetIncWAPWarning, while dContractATP holds the entry's ATP.
			double dContractAtp = 0;
			double dContractQty = 0;
			
			// The copied row's WAP multiplied by its allocated quantity, passed as the last
			// argument of GetIncWAPWarning.
			double dAtpTmp = 0;
			double dContractATP = 0;
			
			// The quantity still to be distributed across LaAlloc entries; the loop below runs
			// until it reaches exactly zero.
			double dQty = 0;

			// Working copy of one LaAlloc entry; after each change it is written back into the
			// list.
			frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS st = new frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS();

			
			try
			{
				// Fixed at the first entry, so the confirmation text and the lower-grid lookup
				// both use the first entry's client.
				iCLientRow = 0;
			

				// Outside trade splitting mode the user must confirm first; the function returns
				// at once when the prompt returns 2, so nothing has been deleted at that point.
				if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
					)
				{

					if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("All trades will be allocated to same client. Client Id: " + clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID + string.Empty + " \n  Do you want to continue? ",MessageBoxIcon.Question) == 2)
					{
						return ;
					}
				}
					
				// NonEmptyRowCount limits the deletes to rows holding data; column 3 supplies the
				// order number and column 5 the serial number. This must run before the grid is
				// cleared, because the keys are read from its cells.
				for (iLoopIndex = 0;iLoopIndex<fpsUpperAlloc_Sheet1.NonEmptyRowCount;iLoopIndex++)
				{
					dOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[iLoopIndex,3].Text);
					lAllocSlNo = clsBALCommon.gobjclsFunction.ConvertToLong(fpsUpperAlloc_Sheet1.Cells[iLoopIndex,5].Text);
					
	
					//Clear the Records in UPPER GRID
					sQuery = "DELETE FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO="+dOrderNo.ToString()+" and TRD_ALLOC_SERIAL_NO="+lAllocSlNo.ToString()+" and TRD_ALLOC_STATUS='S'";
					// The DELETE is built by concatenating the numeric values and is run through
					// ExecuteReader; no result is read back.
					clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);
				}
				fpsUpperAlloc_Sheet1.Rows.Clear();
				fpsUpperAlloc_Sheet1.Rows.Count = CLW_ALLOC_UNALLOC_QTY;
				// Kept disabled while the send runs; it is enabled again only as the last step of
				// the try block.
				btnSendAsIs.Enabled = false;
				// The quantity and WAP update runs before the totals below are read; trade
				// splitting mode uses the combination variant.
				if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
					)
				{
					UpdateQtyNWAP();
				}
				else 
				{
					//combination only
					UpdateQtyNWAPForCombination() ;	
				}
				// Starts at -1 so the first pre-increment in the loop gives row 0.
				iRow = -1;
				iLoopIndex = 1;
				
				// Replaces the earlier row count with one row per LaAlloc entry; iRow never passes
				// the number of entries the loop reaches.
				fpsUpperAlloc_Sheet1.Rows.Count = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc.Count ;	
				// The search starts at row 1, so row 0 is never matched; when no client matches,
				// iLoopIndex ends equal to NonEmptyRowCount and later reads use that row's cells.
				for (iLoopIndex = 1;iLoopIndex<fpsLowerAlloc_Sheet1.NonEmptyRowCount;iLoopIndex++)
				{
					if (fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.OLD_CLIENT_ID].Text == clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID.Trim())
					{
						break;
					}
				}
				// The outstanding quantity. Example: traded 500, allocated 200, reported 50, in
				// transit 50 gives 200 still to send.
				dQty = clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty -clsBALCommon.gobjclsVariable.gdTotalRepQty -clsVariables.gdTotTransitQty ;
				// When nothing is outstanding no rows are filled, and the code goes straight to
				// saving and reloading.
				if (dQty > 0)
				{			
					while (dQty != 0 )
					{
						dAtpTmp  = 0;
						dAlocQty = 0;
						dContractAtp = 0; 
						dContractQty = 0;

						dContractATP = 0;

					
						iRow++;
						
						// Example: traded 80, reported 0, allocated 20 gives 60 sendable for this
						// entry.
						dSendQty = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY  - clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_REP_QTY - clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ALLOC_QTY;
						
						// The entry has nothing left to send: the loop moves on to the next entry,
						// zeroes that entry's allocated quantity so that its whole
						// traded-minus-reported quantity counts as sendable, and hands the claimed
						// row back.
						if (dSendQty == 0)
						{
							iCLientRow++;
							st = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCLientRow)]; 
							st.TRD_ALLOC_ALLOC_QTY = 0 ;
							clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[Convert.ToInt32(iCLientRow)] = st;
							iRow--;
						}
						else if (dSendQty > dQty )
						{
							// The entry can take more than is outstanding, so only dQty is
							// allocated to it. CopyDataToRow fills the row from the entry, then
							// the allocated quantity is overwritten. This branch fills no INC_WAP
							// cell.
							CopyDataToRow(iRow,iCLientRow);
							
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text = dQty.ToString(); 
							if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
								)
							{
								// Outside trade splitting mode, remarks come from column 4 of the
								// matched lower-grid row; in trade splitting mode they come from
								// the trade allocation form's Trade_Remarks.
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,4].Text;
							}
							else // For combination order
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Trade_Remarks.Trim();
							}

							// The charge percent is copied only when that column is shown in the
							// lower grid, and a blank value becomes "0".
							if (fpsLowerAlloc_Sheet1.Columns[(int)ClientWiseColEnum.PERCENT].Visible)
							{
								if (fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text != string.Empty)
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text;
								}
								else
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = "0" ;
								}
							}
							// The BO check comes before the mode checks, so a BO order always
							// takes this price, whatever the allocation mode.
							if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
							{
								// The incremental price of this client's order, from what it has saved
								// so far, as the other two cases work it out from the copied row.
								st = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow];
								sOriPrice = Convert.ToString(GetIncWAPWarning(st.TRD_ALLOC_ORDER_NO, st.TRD_ALLOC_ATP, st.TRD_ALLOC_TRD_QTY, st.TRD_ALLOC_ALLOC_QTY, st.TRD_ALLOC_SAVED_WAP * st.TRD_ALLOC_ALLOC_QTY));
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(sOriPrice,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.CONTRACT_DISTRIBUTION_INTRADAY)
							{							
								// Intraday contract distribution uses the global gdIncWAP for
								// every row.
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString() , clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);  //- INTRADAY
								
							}
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.TRADE_SPLITTING_INTRADAY)
							{							
								
								//Combination order
								sCmb = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID.Trim() +"_"+ clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_SECURITY_ID.Trim() ;
								// The map key joins the trimmed client id and security id with an
								// underscore, for example "A01" and "X5" give "A01_X5".
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsVariables.TotalIncWapColMap[sCmb].ToString() ,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}
							else
							{
								// Any other mode takes the WAP_PRC column of the matched
								// lower-grid row.
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text =  clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.WAP_PRC].Text,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}

							// The new client is set to the entry's old client, so each allocation
							// stays with the client that traded.
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_NEW_CLI_ID].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID ;		
							// Marks the row with status 'S', the same status that the delete step
							// at the start removes.
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_STATUS].Text = "S";
							fpsUpperAlloc_Sheet1.Cells[iRow,(int)SendColEnum.ALLOC_TIME].Text  = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_DLR_USER_ID].Text = clsBALCommon.gobjclsVariable.LoginID.Trim();
							st  = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow];
							// Share of the entry's traded quantity, for example 40 allocated out
							// of 80 traded gives 50.
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_PER].Text = Convert.ToString((dQty*100)/clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY) ;
							fpsUpperAlloc_Sheet1.Cells[iRow,5].Text  = string.Empty;

							// Adding to the entry's allocated quantity lowers its sendable
							// quantity for any later pass; the entry is then written back into
							// LaAlloc.
							st.TRD_ALLOC_ALLOC_QTY = st.TRD_ALLOC_ALLOC_QTY + dQty;
						
							clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow] = st;
							// Setting dQty to zero ends the while loop, so iCLientRow is not
							// advanced.
							dQty = 0;						
							// CASE II - When the Requested Qty is less than the Allocation Qty
						}
						else if (dSendQty == dQty)
						{
							// The entry takes exactly what is outstanding; the row is filled as in
							// the greater case, and the incremental WAP is also worked out.
							CopyDataToRow(iRow,iCLientRow);
							
							if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
								)
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,4].Text;
							}
							else // For combination orders
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Trade_Remarks.Trim();
							}
							
							if (fpsLowerAlloc_Sheet1.Columns[(int)ClientWiseColEnum.PERCENT].Visible)
							{
								if (fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text != string.Empty)
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text;
								}
								else
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = "0"  ;
								}
							}
							
							// The allocated quantity is read from the row CopyDataToRow just
							// filled, before it is overwritten with dQty further down; the
							// incremental WAP depends on this order.
							if (fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text != string.Empty && fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text != null)
							{
								dAlocQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text);
							}
							
							// Example: a copied WAP of 101.5 on 20 allocated gives 2030 as the
							// value passed to GetIncWAPWarning.
							if (fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text != string.Empty && fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text != null)
							{
								sPrice = fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text;
								
								dAtpTmp = clsBALCommon.gobjclsFunction.ConvertToDouble(sPrice);
								dAtpTmp = dAtpTmp * dAlocQty;								
							}
							dContractAtp = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ORDER_NO;
							dContractATP = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ATP;
							dContractQty = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY;						
							// Arguments: the entry's order number, ATP and traded quantity, then
							// the copied row's allocated quantity and WAP-times-quantity.
							sOriPrice = Convert.ToString(GetIncWAPWarning(dContractAtp,dContractATP,dContractQty,dAlocQty,dAtpTmp));
							

							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_INC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(sOriPrice,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) ;
							dOrderNo = Convert.ToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ORDER_NO) ;
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text = dQty.ToString();

							// For a BO order the WAP cell shows the same incremental price as
							// INC_WAP.
							if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(sOriPrice,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							} 
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.CONTRACT_DISTRIBUTION_INTRADAY)
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString() , clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);  //- INTRADAY
								
							}
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.TRADE_SPLITTING_INTRADAY)
							{
								sCmb = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID.Trim() +"_"+ clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_SECURITY_ID.Trim() ;
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsVariables.TotalIncWapColMap[sCmb].ToString() ,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}
							else
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.WAP_PRC].Text,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}

							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_NEW_CLI_ID].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID ;		
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_STATUS].Text = "S";
							fpsUpperAlloc_Sheet1.Cells[iRow,(int)SendColEnum.ALLOC_TIME].Text = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_DLR_USER_ID].Text = clsBALCommon.gobjclsVariable.LoginID.Trim();

							st  = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow];
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_PER].Text = Convert.ToString((dQty*100)/clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY) ;
							// Column 5 is cleared here, while the less branch clears
							// EXCEED_WAP_MSG by name.
							fpsUpperAlloc_Sheet1.Cells[iRow,5].Text  = string.Empty;

							st.TRD_ALLOC_ALLOC_QTY = st.TRD_ALLOC_ALLOC_QTY + dQty;
						
							clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow] = st;
							dQty = 0;						
						}
						else if (dSendQty < dQty)
						{
							// The entry cannot cover what is outstanding, so all of its sendable
							// quantity is allocated and the loop moves on to the next entry.
							CopyDataToRow(iRow,iCLientRow);
							
							if (fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text != string.Empty && fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text != null)
							{
								dAlocQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text);
							}
							
							if (fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text != string.Empty && fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text != null)
							{
								sPrice = fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text;
								
								dAtpTmp = clsBALCommon.gobjclsFunction.ConvertToDouble(sPrice);
								dAtpTmp = dAtpTmp * dAlocQty;								
							}
							dContractAtp = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ORDER_NO;							
							dContractATP = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ATP;
							dContractQty = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY;						
							sOriPrice = Convert.ToString(GetIncWAPWarning(dContractAtp,dContractATP,dContractQty,dAlocQty,dAtpTmp));
							
							if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
								)
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,4].Text;
							}
							else //for combination order
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_REMARKS].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Trade_Remarks.Trim();
							}
							
							if (fpsLowerAlloc_Sheet1.Columns[(int)ClientWiseColEnum.PERCENT].Visible)
							{
								if (fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text != string.Empty)
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.PERCENT].Text;
								}
								else
								{
									fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_CHARGE_PCT].Text = "0"  ;
								}
							}
												
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_INC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(sOriPrice,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) ;
							dOrderNo = Convert.ToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_ORDER_NO);
							// The allocated cell gets the entry's full sendable quantity and not
							// the outstanding total.
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_QTY].Text = dSendQty.ToString();
						
							if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.OMS == "BO")
							{

								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(sOriPrice,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							} 
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.CONTRACT_DISTRIBUTION_INTRADAY)
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString() , clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);  //- INTRADAY
								
							}
							else if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.TRADE_SPLITTING_INTRADAY)
							{
								//Combination order
								sCmb = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID.Trim() +"_"+ clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_SECURITY_ID.Trim() ;
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(clsVariables.TotalIncWapColMap[sCmb].ToString() ,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}
							else
							{
								fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_WAP].Text =  clsBALCommon.gobjclsFunction.Moneyformat(fpsLowerAlloc_Sheet1.Cells[iLoopIndex,(int)ClientWiseColEnum.WAP_PRC].Text,clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
							}

							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_NEW_CLI_ID].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_OLD_CLIENT_ID ;		
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_STATUS].Text = "S";
							fpsUpperAlloc_Sheet1.Cells[iRow,(int)SendColEnum.ALLOC_TIME].Text  = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_DLR_USER_ID].Text = clsBALCommon.gobjclsVariable.LoginID.Trim();

							st  = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow];
							// The percent is based on dSendQty, because that is the amount
							// allocated in this branch.
							fpsUpperAlloc_Sheet1.Cells[iRow,CLW_ALLOC_ALLOC_PER].Text = Convert.ToString((dSendQty*100)/clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow].TRD_ALLOC_TRD_QTY) ;
							fpsUpperAlloc_Sheet1.Cells[iRow,(int)SendColEnum.EXCEED_WAP_MSG].Text  = string.Empty;

							st.TRD_ALLOC_ALLOC_QTY = st.TRD_ALLOC_ALLOC_QTY + dSendQty;
						
							clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iCLientRow] = st;
									
							// Example: 100 outstanding with 60 sendable leaves 40, and the next
							// pass starts on the next entry.
							dQty = dQty - dSendQty;
							iCLientRow++;						
						}					
					}
				}

				// Runs once the loop has finished, and also when nothing was outstanding, in which
				// case the upper grid holds only empty rows.
				SaveRecords();
				LoadSerialNos();
				if (clsBALCommon.gobjclsVariable.giAllocationMode != (int)AllocType.TRADE_SPLITTING_INTRADAY
					)//!= 5 <CombinationOrders>
				{
					// Outside trade splitting mode the report is run at once by calling its click
					// handler.
					btnReport_Click(sender, e);	
				}
				// In trade splitting mode with a non-EQUITY instrument, the report button is only
				// made visible and the report is not run.
				if (clsBALCommon.gobjclsVariable.giAllocationMode == (int)AllocType.TRADE_SPLITTING_INTRADAY 
					&& clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Instrument != "EQUITY")
				{
					btnReport.Visible = true;
				
				}			
				btnSendAsIs.Enabled = true;
			}
			catch (Exception ex)
			{
				// Errors are logged under "sendAsIs"; because re-enabling is the last step of the
				// try block, the send button stays disabled after an exception.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG,"sendAsIs", string.Empty, ex, String.Empty);
			}
		}

		/// <summary>
		/// Public entry point, so other code can run the same send-as-is logic as the button.
		/// </summary>
		public void SendAsIsClick(object sender, System.EventArgs e)
		{
			btnSendAsIs_Click(sender, e);
		}

		/// <summary>
		/// Enables the report button only while the upper grid has a non-empty row; the
		/// sheet-changed and paint handlers apply the same rule.
		/// </summary>
		private void fpsUpperAlloc_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{
			if (fpsUpperAlloc_Sheet1.NonEmptyRowCount > 0  )
			{
				btnReport.Enabled = true ;
			}
			else
			{
				btnReport.Enabled = false ;
			}
		}

		/// <summary>
		/// Stops the timer on its first tick.
		/// </summary>
		private void tmr_report_Tick(object sender, System.EventArgs e)
		{
			tmr_report.Enabled = false;

		}

		private void fpsUpperAlloc_Sheet1_Changed(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if (fpsUpperAlloc_Sheet1.NonEmptyRowCount > 0  )
			{
				btnReport.Enabled = true ;
			}
			else
			{
				btnReport.Enabled = false ;
			}
		}

		private void fpsUpperAlloc_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (fpsUpperAlloc_Sheet1.NonEmptyRowCount > 0  )
			{
				btnReport.Enabled = true ;
			}
			else
			{
				btnReport.Enabled = false ;
			}
		}

		private void fpsLowerAlloc_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
		{
			try
			{
				// Shows the name for the client id in the entered row; lookup errors are logged
				// and the label keeps its last text.
				lbltxtClientUpper.Text = clsBALCommon.gobjclsValidation.GetClientName(fpsLowerAlloc_Sheet1.Cells[e.Row,(int)ClientWiseColEnum.OLD_CLIENT_ID].Text);			
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG,"fpsLowerAlloc_EnterCell", string.Empty, ex, string.Empty);
			}
		}

		private void fpsLowerAlloc_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
		{
			// Blanks the active cell when editing starts, so the user types a fresh value.
			fpsLowerAlloc_Sheet1.ActiveCell.Text = String.Empty;
		}

		private void tmrResp_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped after the message is shown.
			clsBALCommon.gobjclsFunction.MessageBoxShow("No Response from Server.",MessageBoxButtons.OK,MessageBoxIcon.Information);
			tmrResp.Stop();
		}

		private void frmClientWiseAllocation_Activated(object sender, System.EventArgs e)
		{
			// Records this form as the active form in the global variables each time it is
			// activated.
			clsBALCommon.gobjclsVariable.ActiveForm = this;
		}

		private void fpsLowerAlloc_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
		{
			try
			{
				// Applies only when the cell being left is in the unallocated-quantity column, the
				// active row has a client id and the active cell is empty.
				if (e.Column == (int)ClientWiseColEnum.UNALLOC_QTY && fpsLowerAlloc_Sheet1.Cells[fpsLowerAlloc_Sheet1.ActiveRowIndex,(int)ClientWiseColEnum.OLD_CLIENT_ID].Text != string.Empty && fpsLowerAlloc.ActiveSheet.ActiveCell.Text == string.Empty)
				{
					// An empty quantity becomes "0".
					fpsLowerAlloc.ActiveSheet.ActiveCell.Text = "0";
					
					// The change handler is called directly with an event built for the active
					// cell, so the lower grid's change handling runs for the zero that was set
					// here.
					ChangeEventArgs e1 = new ChangeEventArgs(new SpreadView(),
						fpsLowerAlloc_Sheet1.ActiveRowIndex, fpsLowerAlloc_Sheet1.ActiveColumnIndex);
					fpsLowerAlloc_Change(this, e1);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG,"fpsLowerAlloc_LeaveCell", string.Empty, ex, string.Empty);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container only on an explicit dispose, before the
			// base form cleans up.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

	}
}
