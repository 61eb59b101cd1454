/*
 * Handles the tree navigation and the modify and cancel buttons of a form that lists sliced orders
 * held in the ORDER_SLICING table. Clicking a tree node builds a key list from node names and
 * passes it to DisplayRecords to fill the grid, then shows or hides the modify panels and quantity
 * totals to suit the kind of node. Modify and Modify All open edit panels for the active row or
 * for all rows. Cancel collects the ticked rows and hands them to UpdateSpread, while Cancel All
 * deletes every displayed slice from ORDER_SLICING directly. Most actions are refused while the
 * multi-order sending form is visible, and the fields singleRowModify, modifyAllFlag,
 * isParentNodeClicked, lsFromCboExch and miNoofOrdSel carry state between these handlers.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace EvtaNo.BNCSUI
{
	public partial class frmModCanSlicedOrder : Form
	{
		/// <summary>
		/// Fills the grid for the clicked tree node and sets up the modify, cancel and quantity
		/// controls to match it. The node Tag picks the key kind: order id, client or security. A
		/// node named "A", "B" or "C" stands for the whole group, and its children's keys are
		/// joined; any other node gives a single key. Each key is the node name with its first two
		/// characters dropped, so a node named "XX1234" gives "1234". Exceptions are logged and not
		/// rethrown.
		/// </summary>
		private void tvModCanSlice_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			string nodeKeys = string.Empty;
			string nodeTag = string.Empty;
			try
			{
				if (e.Node.Tag != null)
				{
					nodeTag = e.Node.Tag.ToString().Trim();
					TreeNode treeNode;
					// In multiselect mode, while isParentNodeClicked is false, a click acts on the
					// clicked node's parent so the whole group is shown, and the flag is then set.
					// Later clicks act on the node itself.
					if (clsVariables.isBlotterMultiselected)
					{
						if (!this.isParentNodeClicked)
						{
							treeNode = e.Node.Parent;
							this.isParentNodeClicked = true;
						}
						else
						{
							treeNode = e.Node;
						}
					}
					else
					{
						treeNode = e.Node;
					}
					int orderNodeIndex;
					int clientNodeIndex;
					int securityNodeIndex;
					switch (nodeTag)
					{
					case "TCSID(OMSID)":
						if (treeNode.Name == "A")
						{
							// Order ids are joined without quotes, so children "XX11" and "XX12"
							// give "11,12". The client and security branches wrap each key in
							// single quotes, as in "'C1','C2'". Order-id keys go to the first
							// argument of DisplayRecords, client keys to the second and security
							// keys to the third.
							for (orderNodeIndex = 0; orderNodeIndex < treeNode.Nodes.Count; orderNodeIndex++)
							{
								if (nodeKeys != string.Empty)
								{
									nodeKeys = nodeKeys + "," + treeNode.Nodes[orderNodeIndex].Name.Substring(2, treeNode.Nodes[orderNodeIndex].Name.Length - 2);
								}
								else
								{
									nodeKeys = treeNode.Nodes[orderNodeIndex].Name.Substring(2, treeNode.Nodes[orderNodeIndex].Name.Length - 2);
								}
							}
							this.rdoOI.Checked = true;
							this.txtSearch.Text = "";
							this.DisplayRecords(nodeKeys, string.Empty, string.Empty);
						}
						else
						{
							nodeKeys = treeNode.Name.Substring(2, treeNode.Name.Length - 2);
							// When the click comes from the exchange combo (lsFromCboExch), the
							// search radio and search text are left unchanged. The flag is cleared
							// after the switch, so only this one click is affected.
							if (!this.lsFromCboExch)
							{
								this.rdoOI.Checked = true;
								this.txtSearch.Text = nodeKeys;
							}
							// Ticks the node at the same index under the first root node. This
							// matches treeNode only when treeNode is a direct child of that root.
							this.tvModCanSlice.Nodes[0].Nodes[treeNode.Index].Checked = true;
							this.DisplayRecords(nodeKeys, string.Empty, string.Empty);
						}
						// Any open single-row or modify-all panel is closed and emptied, so stale
						// price, quantity, reference price or limit values are not carried over to
						// the newly shown orders.
						if (this.gbModify.Visible)
						{
							this.txtMPrice.Text = string.Empty;
							this.txtMQty.Text = string.Empty;
							this.gbModify.Visible = false;
						}
						if (this.gbModifyAll.Visible)
						{
							this.txtRefPrice.Text = string.Empty;
							this.txtLimit.Text = string.Empty;
							this.gbModifyAll.Visible = false;
						}
						// For the whole-group node, the before/after quantity display and both
						// modify buttons are turned off. For a single order they are turned on,
						// and both quantity boxes start at the same grid total from GetTotalQty.
						if (treeNode.Name == "A")
						{
							this.lblAfter.Visible = false;
							this.txtQuantityAfter.Visible = false;
							this.txtQuantityBefore.Visible = false;
							this.lblBefore.Visible = false;
							this.lblQty.Visible = false;
							this.btnModify.Enabled = false;
							this.btnModifyAll.Enabled = false;
						}
						else
						{
							if (!this.btnModify.Enabled)
							{
								this.btnModify.Enabled = true;
							}
							if (!this.btnModifyAll.Enabled)
							{
								this.btnModifyAll.Enabled = true;
							}
						}
						if (treeNode.Name != "A")
						{
							this.lblAfter.Visible = true;
							this.txtQuantityAfter.Visible = true;
							this.txtQuantityBefore.Visible = true;
							this.txtQuantityAfter.Text = this.GetTotalQty();
							this.txtQuantityBefore.Text = this.GetTotalQty();
							this.lblBefore.Visible = true;
							this.lblQty.Visible = true;
						}
						// In multiselect mode, both cancel buttons and Modify All are enabled even
						// for the group node, which lets btnModifyAll_Click act on several orders
						// at once.
						if (clsVariables.isBlotterMultiselected)
						{
							this.btnCancel1.Enabled = true;
							this.btnCancelAll.Enabled = true;
							if (treeNode.Name == "A")
							{
								this.btnModifyAll.Enabled = true;
							}
							else
							{
								this.txtQuantityAfter.Visible = true;
								this.txtQuantityBefore.Visible = true;
								this.txtQuantityAfter.Text = this.GetTotalQty();
								this.txtQuantityBefore.Text = this.GetTotalQty();
								this.btnModifyAll.Enabled = true;
								this.btnModify.Enabled = true;
							}
						}
						break;
					// A client or security node never allows modification. Both modify buttons are
					// disabled and the quantity display is hidden, whatever was selected before.
					case "CLIENT":
						if (treeNode.Name == "B")
						{
							this.rdoCLI.Checked = true;
							this.txtSearch.Text = "";
							for (clientNodeIndex = 0; clientNodeIndex < treeNode.Nodes.Count; clientNodeIndex++)
							{
								if (nodeKeys != string.Empty)
								{
									nodeKeys = nodeKeys + ",'" + treeNode.Nodes[clientNodeIndex].Name.Substring(2, treeNode.Nodes[clientNodeIndex].Name.Length - 2) + "'";
								}
								else
								{
									nodeKeys = "'" + treeNode.Nodes[clientNodeIndex].Name.Substring(2, treeNode.Nodes[clientNodeIndex].Name.Length - 2) + "'";
								}
							}
							this.DisplayRecords(string.Empty, nodeKeys, string.Empty);
						}
						else
						{
							nodeKeys = "'" + treeNode.Name.Substring(2, treeNode.Name.Length - 2) + "'";
							if (!this.lsFromCboExch)
							{
								this.rdoCLI.Checked = true;
								this.txtSearch.Text = treeNode.Name.Substring(2, treeNode.Name.Length - 2);
							}
							this.DisplayRecords(string.Empty, nodeKeys, string.Empty);
						}
						if (this.gbModify.Visible)
						{
							this.txtMPrice.Text = string.Empty;
							this.txtMQty.Text = string.Empty;
							this.gbModify.Visible = false;
						}
						this.lblAfter.Visible = false;
						this.lblBefore.Visible = false;
						this.txtQuantityAfter.Visible = false;
						this.txtQuantityBefore.Visible = false;
						this.btnModify.Enabled = false;
						if (this.gbModifyAll.Visible)
						{
							this.txtRefPrice.Text = string.Empty;
							this.txtLimit.Text = string.Empty;
							this.gbModifyAll.Visible = false;
						}
						this.btnModifyAll.Enabled = false;
						break;
					// The security branch always resets the search mode to order id with empty
					// text. The client branch instead fills the search box with the client key
					// unless lsFromCboExch is set.
					case "SECURITY":
						if (treeNode.Name == "C")
						{
							for (securityNodeIndex = 0; securityNodeIndex < treeNode.Nodes.Count; securityNodeIndex++)
							{
								if (nodeKeys != string.Empty)
								{
									nodeKeys = nodeKeys + ",'" + treeNode.Nodes[securityNodeIndex].Name.Substring(2, treeNode.Nodes[securityNodeIndex].Name.Length - 2) + "'";
								}
								else
								{
									nodeKeys = "'" + treeNode.Nodes[securityNodeIndex].Name.Substring(2, treeNode.Nodes[securityNodeIndex].Name.Length - 2) + "'";
								}
							}
							this.DisplayRecords(string.Empty, string.Empty, nodeKeys);
						}
						else
						{
							nodeKeys = "'" + treeNode.Name.Substring(2, treeNode.Name.Length - 2) + "'";
							this.DisplayRecords(string.Empty, string.Empty, nodeKeys);
						}
						this.rdoOI.Checked = true;
						this.txtSearch.Text = "";
						if (this.gbModify.Visible)
						{
							this.gbModify.Visible = false;
						}
						this.lblAfter.Visible = false;
						this.lblBefore.Visible = false;
						this.txtQuantityAfter.Visible = false;
						this.txtQuantityBefore.Visible = false;
						this.btnModify.Enabled = false;
						if (this.gbModifyAll.Visible)
						{
							this.txtRefPrice.Text = string.Empty;
							this.txtLimit.Text = string.Empty;
							this.gbModifyAll.Visible = false;
						}
						this.btnModifyAll.Enabled = false;
						break;
					}
				}
				this.lsFromCboExch = false;
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "frmModCanSliceOrder-NodeClick", "Exception", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Opens the edit for the active grid row. It acts only when the grid has rows, the
		/// selected tree node is a single order (order-id tag and not the "A" group), and the
		/// multi-order sending form is absent or hidden. Otherwise it does nothing or shows a
		/// message. Column 2 of the active row must hold the internal reference id.
		/// </summary>
		private void btnModify_Click(object sender, EventArgs e)
		{
			DataTable dataTable;
			double internalRefId;
			string query = string.Empty;
			try
			{
				this.gbModifyAll.Visible = false;
				if (this.fpsModCanSlice_Sheet1.NonEmptyRowCount >= 1)
				{
					if (this.tvModCanSlice.SelectedNode.Tag.ToString() == "TCSID(OMSID)")
					{
						if (!(this.tvModCanSlice.SelectedNode.Name == "A"))
						{
							if (!(clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null) || !clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
							{
								if (this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text != string.Empty)
								{
									this.singleRowModify = true;
									internalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text);
									// A row whose column 17 reads "VT" is edited in the VT panel
									// instead. Its values are loaded from ORDER_SLICING for that
									// internal reference id, limited to non-bulk VT slices, and
									// the method returns before the quantity labels are shown. If
									// the query yields no rows, reading Rows[0] throws and the
									// catch logs it.
									if (this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 17].Text == "VT")
									{
										this.lblVTOINum.Text = string.Empty;
										this.lblVTExcchForBaseVal.Text = string.Empty;
										this.lblVTIncPer.Visible = true;
										this.txtVTIncPer.Visible = true;
										this.btnVTSave.Visible = true;
										this.txtVTIncPer.Text = string.Empty;
										this.lblVTExchSendVal.Text = string.Empty;
										this.lblVTRefPriceVal.Text = string.Empty;
										if (!this.pnlVTPerIncQty.Visible)
										{
											this.pnlVTPerIncQty.Visible = true;
										}
										query = " select OS_InternalRefId,OS_EXCHID_BASE_VOL,OS_INC_PERC_QTY,OS_EXCH_ID,OS_ORDER_PRICE,OS_TIME_INTERVAL from ORDER_SLICING where OS_InternalRefId=" + internalRefId.ToString() + " and OS_SLICE_TYPE ='VT' and OS_BULK_SLICE='N'";
										dataTable = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
										this.lblVTOINum.Text = dataTable.Rows[0]["OS_InternalRefId"].ToString();
										this.lblVTExcchForBaseVal.Text = dataTable.Rows[0]["OS_EXCHID_BASE_VOL"].ToString();
										this.txtVTIncPer.Text = dataTable.Rows[0]["OS_INC_PERC_QTY"].ToString();
										this.lblVTExchSendVal.Text = dataTable.Rows[0]["OS_EXCH_ID"].ToString();
										this.lblVTRefPriceVal.Text = dataTable.Rows[0]["OS_ORDER_PRICE"].ToString();
										// The interval is shown with a " Mins" suffix, so a stored
										// 5 appears as "5 Mins".
										this.lblVTTimeIntervalVal.Text = dataTable.Rows[0]["OS_TIME_INTERVAL"].ToString() + " Mins";
										this.txtVTIncPer.Focus();
										return;
									}
									else
									{
										if (this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 17].Text == "VT")
										{
											this.txtMQty.Enabled = false;
										}
										this.gbModify.Enabled = true;
										this.gbModify.Visible = true;
										this.txtMQty.Visible = true;
										this.txtMPrice.Visible = true;
										this.txtMPrice.Enabled = true;
										this.txtMQty.Enabled = true;
										// The quantity comes from column 12 as text. The price
										// from column 14 is kept only if it parses as a whole
										// number: "250" shows as 250, while "250.5" or an empty
										// cell leaves the price box blank.
										this.txtMQty.Text = this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 12].Text;
										int parsedPrice;
										if (int.TryParse(this.fpsModCanSlice_Sheet1.Cells[this.fpsModCanSlice_Sheet1.ActiveRowIndex, 14].Text.ToString(), out parsedPrice))
										{
											this.txtMPrice.Text = parsedPrice.ToString();
										}
										else
										{
											this.txtMPrice.Text = string.Empty;
										}
										if (this.txtMQty.Enabled)
										{
											this.txtMQty.Focus();
										}
										else
										{
											this.txtMPrice.Focus();
										}
									}
									// Shows the before and after quantity boxes for the row edit
									// but hides lblQty.
									this.lblAfter.Visible = true;
									this.lblBefore.Visible = true;
									this.txtQuantityAfter.Visible = true;
									this.txtQuantityBefore.Visible = true;
									this.lblQty.Visible = false;
								}
								else
								{
									// An empty reference id in the active row means there is no
									// order to edit, so the panel stays hidden.
									this.gbModify.Visible = false;
								}
							}
							else
							{
								clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "MODify/Canel Slice=Mmodify", string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.IMPORTANT, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Opens the modify-all panel for the displayed slices. It is refused when the view is
		/// single-select and the "A" group node is selected, so a group can be modified all at once
		/// only in multiselect mode. It is also refused while the multi-order sending form is
		/// visible.
		/// </summary>
		private void btnModifyAll_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.fpsModCanSlice_Sheet1.NonEmptyRowCount >= 1)
				{
					if (this.tvModCanSlice.SelectedNode.Tag.ToString() == "TCSID(OMSID)")
					{
						if (!(!clsVariables.isBlotterMultiselected & this.tvModCanSlice.SelectedNode.Name == "A"))
						{
							if (!(clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null) || !clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
							{
								// Sets modifyAllFlag and disables Cancel, Cancel All and Modify
								// while the modify-all edit is open. btnCancel1_Click and
								// btnCancelAll_Click clear the flag again.
								this.modifyAllFlag = true;
								this.btnCancel1.Enabled = false;
								this.btnCancelAll.Enabled = false;
								this.btnModify.Enabled = false;
								// With one order, FillRefLimitPrice prepares the reference and
								// limit price inputs. With several, those inputs are hidden and
								// Load_RefPrice_Combo is called instead.
								if (!clsVariables.isBlotterMultiselected)
								{
									this.FillRefLimitPrice();
								}
								else
								{
									this.txtRefPrice.Visible = false;
									this.lblRefPrice.Visible = false;
									this.txtLimit.Visible = false;
									this.lblLimit.Visible = false;
									this.Load_RefPrice_Combo();
								}
								this.gbModify.Visible = false;
								this.gbModifyAll.Visible = true;
								this.CheckPTSlice();
								this.cboPTPrice.Focus();
							}
							else
							{
								clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "frmModCanSliceOrder-btnModifyAll_Click", "Exception", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Prepares the modify-all edit by replaying a left click on the active grid cell through
		/// fpsModCanSlice_CellClick, then enables Save. The click is skipped only when column
		/// header cell (0,0) parses as true. Header text that does not parse, such as an empty
		/// header, counts as false and so triggers the click. The synthetic event uses a new
		/// SpreadView and the form's own location as the click point.
		/// </summary>
		private void CheckPTSlice()
		{
			bool flag = false;
			try
			{
				CellClickEventArgs cellClickEventArgs = new CellClickEventArgs(new SpreadView(), this.fpsModCanSlice_Sheet1.ActiveRowIndex, this.fpsModCanSlice_Sheet1.ActiveColumnIndex, base.Location.X, base.Location.Y, MouseButtons.Left, true, false);
				bool.TryParse(this.fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Text, out flag);
				if (!flag)
				{
					this.fpsModCanSlice_CellClick(new object(), cellClickEventArgs);
				}
				this.btnSave.Enabled = true;
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "frmModCanSliceOrder-btnModifyAll_Click", "Exception", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Cancels the rows ticked in column 0. If the single-row modify panel is open, the click
		/// only closes and clears it and cancels nothing. Otherwise, ticked rows' serial numbers
		/// (column 1) are joined with commas and their distinct non-zero internal reference ids
		/// (column 2) are collected. Both are passed to UpdateSpread, including on early exits, so
		/// rows gathered before a stop are still handed on.
		/// </summary>
		private void btnCancel1_Click(object sender, EventArgs e)
		{
			long sliceSerialNo;
			string query;
			double internalRefId;
			int rowIndex;
			int cancelledCount;
			// Keyed by internal reference id, with the value repeating the key, so each order is
			// passed once even when several of its slices are ticked.
			Dictionary<double, double> dictionary = new Dictionary<double, double>();
			try
			{
				this.singleRowModify = false;
				this.modifyAllFlag = false;
				bool flag2 = false;
				if (this.fpsModCanSlice_Sheet1.NonEmptyRowCount >= 1)
				{
					cancelledCount = 0;
					if (this.gbModify.Visible)
					{
						this.txtMQty.Text = string.Empty;
						this.txtMPrice.Text = string.Empty;
						this.gbModify.Visible = false;
					}
					else
					{
						string exchSlicedRef = string.Empty;
						// NonEmptyRowCount is re-read on every pass. Together with the rowIndex--
						// step after a row removal, this keeps the loop on the row that moved into
						// the removed slot.
						for (rowIndex = 0; rowIndex < this.fpsModCanSlice_Sheet1.NonEmptyRowCount; rowIndex++)
						{
							if (Convert.ToBoolean(this.fpsModCanSlice_Sheet1.Cells[rowIndex, 0].Value))
							{
								if (this.fpsModCanSlice_Sheet1.Cells[rowIndex, 2].Text != string.Empty)
								{
									sliceSerialNo = clsBALCommon.gobjclsFunction.ConvertToLong(this.fpsModCanSlice_Sheet1.Cells[rowIndex, 1].Text);
									internalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsModCanSlice_Sheet1.Cells[rowIndex, 2].Text);
									// While the sending form is visible, each ticked row is
									// checked with CheckForCancellation. When that refuses, the
									// unload message is shown and the method stops.
									if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
									{
										if (this.CheckForCancellation(internalRefId, sliceSerialNo))
										{
											if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Cancellation of a VT order will result in cancellation of all VT sliced orders of the OI.  Do you want to Proceed? ", MessageBoxIcon.Asterisk) == 2)
											{
												return;
											}
											query = "DELETE  from ORDER_SLICING  where OS_SERIAL_NO = " + sliceSerialNo.ToString() + " ";
											clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
											this.fpsModCanSlice_Sheet1.Rows[rowIndex].Remove();
											rowIndex--;
											this.miNoofOrdSel--;
											cancelledCount++;
										}
										else
										{
											clsBALCommon.gobjclsFunction.MessageBoxShow("To cancel the order unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
											return;
										}
									}
									else
									{
										// A ticked VT slice needs confirmation. A return value of
										// 2 stops the loop, but rows taken earlier are still
										// passed to UpdateSpread. As rows with serials 101 and 102
										// are taken, exchSlicedRef grows from "101" to "101,102".
										if (this.fpsModCanSlice_Sheet1.Cells[rowIndex, 17].Text == "VT")
										{
											if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Cancellation of a VT order will result in cancellation of all VT sliced orders of the OI. Do you want to proceed? ", MessageBoxIcon.Asterisk) == 2)
											{
												this.UpdateSpread(exchSlicedRef, dictionary);
												return;
											}
										}
										if (exchSlicedRef == string.Empty)
										{
											exchSlicedRef = sliceSerialNo.ToString();
										}
										else
										{
											exchSlicedRef = exchSlicedRef + "," + sliceSerialNo.ToString();
										}
										if (internalRefId != 0.0 && !dictionary.ContainsKey(internalRefId))
										{
											dictionary.Add(internalRefId, internalRefId);
										}
										// miNoofOrdSel counts the orders still selected and falls
										// by one for each row taken. When it reaches zero with a
										// single order node selected, the modify buttons are
										// re-enabled below.
										this.miNoofOrdSel--;
										cancelledCount++;
									}
								}
								else
								{
									// A ticked row with an empty reference id ends the pass with a
									// prompt, after passing on what was gathered so far.
									if (!flag2)
									{
										clsBALCommon.gobjclsFunction.MessageBoxShow("Select an order to cancel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									this.UpdateSpread(exchSlicedRef, dictionary);
									return;
								}
								this.lblAfter.Visible = true;
								this.lblBefore.Visible = true;
								this.txtQuantityAfter.Visible = true;
								this.txtQuantityBefore.Visible = true;
								this.lblQty.Visible = false;
							}
						}
						// UpdateSpread receives the complete list once the loop finishes. If no
						// row was taken, the user is asked to select an order.
						this.UpdateSpread(exchSlicedRef, dictionary);
						if (cancelledCount == 0 && !flag2)
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow("Select an order to cancel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						if (this.miNoofOrdSel == 0 && this.tvModCanSlice.SelectedNode.Tag.ToString() == "TCSID(OMSID)" && this.tvModCanSlice.SelectedNode.Name.ToString() != "A")
						{
							if (!this.btnModify.Enabled)
							{
								this.btnModify.Enabled = true;
							}
							if (!this.btnModifyAll.Enabled)
							{
								this.btnModifyAll.Enabled = true;
							}
						}
						// Recomputes the after-quantity box. It then runs the node click handler
						// again with a synthetic left click on the selected node, so the grid and
						// buttons are rebuilt for the current selection. In multiselect mode, with
						// isParentNodeClicked already set, this acts on that node itself.
						this.txtQuantityAfter.Text = this.GetTotalQty();
						TreeNodeMouseClickEventArgs e2 = new TreeNodeMouseClickEventArgs(this.tvModCanSlice.SelectedNode, MouseButtons.Left, 1, 0, 0);
						this.tvModCanSlice_NodeMouseClick(sender, e2);
					}
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "frmModCanSliceOrder-btnModifyAll_Click", "Exception", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Sums column 12 across all non-empty rows via ConvertToDouble and returns the total with
		/// default double formatting. Quantities 100 and 250 give "350"; an empty grid gives "0".
		/// </summary>
		private string GetTotalQty()
		{
			double num = 0.0;
			for (int i = 0; i < this.fpsModCanSlice_Sheet1.NonEmptyRowCount; i++)
			{
				num += clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsModCanSlice_Sheet1.Cells[i, 12].Text);
			}
			return num.ToString();
		}
		/// <summary>
		/// Returns false while the multi-order sending form exists and is visible, and true
		/// otherwise. intRefId and serialNo are not read.
		/// </summary>
		private bool CheckForCancellation(double intRefId, long serialNo)
		{
			bool result = true;
			if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null)
			{
				if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
				{
					result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// Deletes every displayed slice, ticked or not. It first checks ORDER_SLICING for any
		/// non-bulk slice and, if there is none, tells the user the orders may already be gone.
		/// Otherwise it asks for confirmation, where a return of 1 proceeds, and refuses while the
		/// sending form is visible. The query result only decides whether to go on; the serial
		/// numbers come from the grid.
		/// </summary>
		private void btnCancelAll_Click(object sender, EventArgs e)
		{
			string query;
			DataTable dataTable;
			int rowIndex;
			Dictionary<double, double> dictionary = new Dictionary<double, double>();
			try
			{
				this.modifyAllFlag = false;
				if (this.fpsModCanSlice_Sheet1.NonEmptyRowCount >= 1)
				{
					query = "Select DISTINCT OS_INTERNALREFID from ORDER_SLICING where OS_BULK_SLICE='N'";
					dataTable = clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Want to delete all displayed orders ?", MessageBoxIcon.Question) == 1)
						{
							if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null && clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
							{
								clsBALCommon.gobjclsFunction.MessageBoxShow("To modify the sliced orders, unload the sending sliced orders form ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}
							else
							{
								string serialNoList = string.Empty;
								// Serials from column 1 pass through ConvertToLong so each list
								// item is numeric. Rows 7, 8 and 9 give "7,8,9" for a single IN
								// (...) delete.
								for (rowIndex = 0; rowIndex < this.fpsModCanSlice_Sheet1.NonEmptyRowCount; rowIndex++)
								{
									string serialNo = clsBALCommon.gobjclsFunction.ConvertToLong(this.fpsModCanSlice_Sheet1.Cells[rowIndex, 1].Text).ToString();
									if (serialNoList == string.Empty)
									{
										serialNoList = serialNo;
									}
									else
									{
										serialNoList = serialNoList + "," + serialNo;
									}
									double internalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsModCanSlice_Sheet1.Cells[rowIndex, 2].Text.ToString());
									if (internalRefId != 0.0 && !dictionary.ContainsKey(internalRefId))
									{
										dictionary.Add(internalRefId, internalRefId);
									}
								}
								query = "delete  from ORDER_SLICING where OS_SERIAL_NO in (" + serialNoList + ")";
								clsBALCommon.gobjclsorderBlotter.GetSliceData(query);
								// After the delete, each distinct non-zero internal reference id
								// is reported once to the blotter through
								// UpdateBlotterStatusAfterSlicing.
								if (dictionary.Count > 0)
								{
									foreach (double slicedRefId in dictionary.Keys)
									{
										clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterStatusAfterSlicing(slicedRefId.ToString());
									}
								}
								// The tree is rebuilt with ShowTreeView, the grid is emptied and
								// the selection counter is set to zero to match.
								this.ShowTreeView();
								this.fpsModCanSlice_Sheet1.Rows.Clear();
								this.miNoofOrdSel = 0;
							}
						}
					}
					else
					{
						clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The order(s) might be deleted or sent already", MessageBoxIcon.Asterisk);
					}
					// Also runs when the user declines or no slices exist. It does not run after
					// the sending-form refusal, which returns first. After a full delete the grid
					// is empty, so the box shows "0".
					this.txtQuantityAfter.Text = this.GetTotalQty();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "frmModCanSliceOrder-btnCancelAll_Click", "Exception", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
		/// <summary>
		/// Saves the grid's column layout under the "MODCANCELSLICEORDER" key and then the
		/// settings. It then closes the form through the MDI parent's reference and clears that
		/// reference. Failures are logged.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			try
			{
				SettingsManager.SaveFarPointColumnSettting(this.fpsModCanSlice_Sheet1, "MODCANCELSLICEORDER");
				SettingsManager.SaveSettings();
				clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Close();
				clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder = null;
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Global, "btnExit_Click", "frmModCanSlicedOrder - btnExit_Click", objException, string.Empty, clsConstantsEnums.EnumCriticality.IMPORTANT, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.WinForm);
			}
		}
	}
}
