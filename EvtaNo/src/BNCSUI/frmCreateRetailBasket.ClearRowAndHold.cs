/*
 * Removes the grid's active row when the Clear Row button is clicked and keeps mintGridRowCounter
 * in step. The Hold button passes straight to actionOnHoldClick.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI;

public partial class frmCreateRetailBasket : Form
{
	private void btnClearRow_Click(object sender, EventArgs e)
	{
		try
		{
			// For a "NEW" basket, a row is removed only if column 22 has non-blank text. Otherwise
			// it is removed only when column 1 converts to 0.
			if (cboBasketId.Text == "NEW")
			{
				if (fpBasketClientOrder_Sheet1.Cells[fpBasketClientOrder_Sheet1.ActiveRowIndex, 22].Text.Trim() != string.Empty)
				{
					// The guard keeps the counter from going below zero.
					if (mintGridRowCounter > 0)
					{
						mintGridRowCounter--;
					}
					fpBasketClientOrder_Sheet1.ActiveRow.Remove();
				}
			}
			else if (clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[fpBasketClientOrder_Sheet1.ActiveRowIndex, 1].Text.Trim()) == 0)
			{
				if (mintGridRowCounter > 0)
				{
					mintGridRowCounter--;
				}
				fpBasketClientOrder_Sheet1.ActiveRow.Remove();
				_ = fpBasketClientOrder_Sheet1.ActiveRow.Index;
			}
		}
		catch (Exception ex)
		{
			// Any exception is logged to the GUI log and not rethrown, so the form stays open.
			clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LOG, "frmCreateRetailBasket", "btnClearRow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.BTB, clsConstantsEnums.EnumRespOutputColor.INFO, string.Empty, clsConstantsEnums.EnumRequestType.UI);
		}
	}

	private void btnHold_Click(object sender, EventArgs e)
	{
		actionOnHoldClick();
	}
}
