/*
 * Builds the segment choices for the bulk order form and, when Add is pressed, opens the matching
 * single-order entry form filled from the bulk screen. PopulateSegment fills cboSegment from the
 * enabled exchange flags. btnAdd_Click later reads that selection together with cboMktType,
 * cboBuySell and msbuysell to pick an instrument type, an order side and a target form. The Add
 * path runs in a fixed order: open the form through the MDI parent, mark it as a bulk entry, push
 * data with SendDataToOrderEntry, let the form populate itself, then show it and hide the other
 * entry forms.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
  public partial class frmBulkOrderEntry : Form
  {
    #region
    /// <summary>
    /// Each segment appears when either of its two exchange flags is set, in the fixed order
    /// EQUITY, DERIVATIVE, CURRENCY, COMMODITY. ALL is appended only when at least two segments
    /// were added. For example, with only BSE equity and MCX commodity enabled, the list becomes
    /// EQUITY, COMMODITY, ALL.
    /// </summary>
    private void PopulateSegment()
    {
      cboSegment.Items.Clear();
      if (clsVariables.gblnBSE || clsVariables.gblnNSE)
        cboSegment.Items.Add("EQUITY");
      if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
        cboSegment.Items.Add("DERIVATIVE");
      if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
        cboSegment.Items.Add("CURRENCY");
      if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
        cboSegment.Items.Add("COMMODITY");
      if (cboSegment.Items.Count > 1)
      {
        cboSegment.Items.Add("ALL");
      }
      // In bulk square-off mode ALL is preselected whenever it exists. A count above one can only
      // occur after ALL was added, so the SelectedItem assignment always finds it. In every other
      // case the first item is selected.
      if (clsBALCommon.gobjclsVariable.gbBulkSqrOff)
      {
        if (cboSegment.Items.Count > 1)
        {
          cboSegment.SelectedItem = "ALL";
        }
        else
        {
          cboSegment.SelectedIndex = 0;
        }
      }
      else
      {
        cboSegment.SelectedIndex = 0;        
      }
    }
    #endregion
    #region Delegates

    public event button click_btn;

    #endregion
    #region Button Click Event
    /// <summary>
    /// Chooses an instrument type and side from the form's selections, opens the matching entry
    /// form, then hands over the data and shows it. Any exception is logged and swallowed, so a
    /// flag already set here, such as IsAddPressedOnBulkOrder, stays set.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      try
      {
        string sinstrument = string.Empty;
        IsAddPressedOnBulkOrder = true;
        // The equity entry form is flagged here only if it already exists; the null check lets Add
        // run before that form has been created.
        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
        {
          clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = true;
        }

        string sInstrumentType = string.Empty;
        // Segment keeps the trimmed text, while the branches below compare the untrimmed combo
        // text.
        Segment = cboSegment.Text.Trim();
        // ALL is handled the same way as EQUITY: instrument type E with an empty instrument
        // string, and any side other than Sell is sent as Buy.
        if (cboSegment.Text == "EQUITY" || (cboSegment.Text == "ALL"))
        {
          sInstrumentType = "E";
          if (cboBuySell.Text == "Sell")
          {
            clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, "", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Sell);
          }
          else
          {
            clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, "", frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
          }
          // This is set again after ShowOrderEntry, so the flag reaches the equity form even when
          // that form was null at the earlier check.
          clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = true;
        }
        else if (cboSegment.Text == "COMMODITY")
        {
          // For every non-equity segment, market type SS routes to the spread form and any other
          // type routes to the derivative form. The same test later decides which form is
          // populated and shown.
          if (cboMktType.Text != "SS")
          {
            sInstrumentType = "G";
            sinstrument = "OPTFUT";
            if (cboBuySell.Text == "Sell")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Sell);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            }
            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
          }
          else
          {
            sInstrumentType = "SS";
            sinstrument = "FUTCOM";
            // The spread side comes from msbuysell, not cboBuySell. BSP gives BullSpread, SSP
            // gives BearSpread, and any other value, including empty, falls back to BullSpread.
            if (msbuysell == "BSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            else if (msbuysell == "SSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BearSpread);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = true;
          }
        }
        else if (cboSegment.Text == "CURRENCY")
        {
          if (cboMktType.Text != "SS")
          {
            sInstrumentType = "F";
            sinstrument = "OPTCUR";
            if (cboBuySell.Text == "Sell")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Sell);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            }
            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
          }
          else
          {
            sInstrumentType = "SS";
            sinstrument = "FUTCUR";
            if (msbuysell == "BSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            else if (msbuysell == "SSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BearSpread);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = true;
          }
        }
        else
        {
          // Reached for DERIVATIVE and for any segment text not matched above. Both paths of the
          // UserInstrument check give instrument type D with OPTSTK.
          if (cboMktType.Text != "SS")
          {
            sInstrumentType = "D";
            if (clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
            {
              sinstrument = "OPTSTK";
            }
            else
            {
              sinstrument = "OPTSTK";
            }
            if (cboBuySell.Text == "Sell")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Sell);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);
            }
            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
          }
          else
          {
            sInstrumentType = "SS";
            sinstrument = "FUTSTK";
            if (msbuysell == "BSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            else if (msbuysell == "SSP")
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BearSpread);
            }
            else
            {
              clsMain.gobjFrmMdi.ShowOrderEntry(sInstrumentType, cboExchange.Text, sinstrument, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BullSpread);
            }
            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = true;
          }
        }
        // Called once for every segment. It runs after the target form has been opened and
        // flagged, and before that form populates itself from the bulk order.
        SendDataToOrderEntry();
        if (cboSegment.Text == "EQUITY" || (cboSegment.Text == "ALL"))
        {
          clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateDataFromBulkOrder();
          // From a portfolio, only the first grid row is copied into the struct and passed to the
          // equity form as an Edit. When the grid has no rows, no form is shown.
          if (IsFromPortfolioOrderEntry)
          {
            if (fpsBulkOrder_Sheet1.NonEmptyRowCount > 0)
            {
              clsVariables.StrutForBulkAddOrdentry objStrutOrder = new clsVariables.StrutForBulkAddOrdentry();
              // Columns 1, 2, 5 and 6 are read by fixed index, while the other fields use the
              // frmBulkOrderEntry_ column constants, so a change to the grid layout needs both
              // kinds checked.
              objStrutOrder.Exchange = fpsBulkOrder_Sheet1.Cells[0, 1].Value.ToString();
              objStrutOrder.serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[0, frmBulkOrderEntry_SRNO].Value.ToString());
              objStrutOrder.instrument = fpsBulkOrder_Sheet1.Cells[0, 5 ].Value.ToString();
              objStrutOrder.secId = fpsBulkOrder_Sheet1.Cells[0, 6].Value.ToString();
              objStrutOrder.mktprice = fpsBulkOrder_Sheet1.Cells[0, frmBulkOrderEntry_Price ].Value.ToString();
              objStrutOrder.buySell = fpsBulkOrder_Sheet1.Cells[0, 2].Value.ToString();
              objStrutOrder.procli = fpsBulkOrder_Sheet1.Cells[0, frmBulkOrderEntry_Pro_Client].Value.ToString();
              objStrutOrder.clientid = fpsBulkOrder_Sheet1.Cells[0, frmBulkOrderEntry_ClientID].Value.ToString();
              objStrutOrder.settler = fpsBulkOrder_Sheet1.Cells[0, frmBulkOrderEntry_Settler].Value.ToString();
              clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetPFcontrol(objStrutOrder, clsConstantsEnums.BulkOrderOperationType.Edit);
              clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
              if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
              {
                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
              }
            }
          }
          else
          {
            // SetOrdentryFromBulkControl is called only after the equity form has been shown and
            // the derivative form hidden.
            clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
            {
              clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
            }
            clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetOrdentryFromBulkControl();
          }
        }
        else if (cboMktType.Text != "SS")
        {
          // Non-equity orders that are not spreads go to the derivative form; the equity and
          // spread forms are hidden if they exist.
          clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateDataFromBulkOrder();
          if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
          {
            clsMain.gobjFrmMdi.gobjfrmOrderEntry.Hide();
          }
          if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null)
          {
            clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Hide();
          }
          clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
        }
        else
        {
          // For spread orders, both single-order forms are hidden and the spread form that
          // ShowOrderEntry opened above is shown.
          if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
          {
            clsMain.gobjFrmMdi.gobjfrmOrderEntry.Hide();
          }
          if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
          {
            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
          }
          clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
        }
      }
      catch (Exception ex)
      {
        // The error is logged as a high-criticality application log of the SendOrder request type
        // with red output, and it is not rethrown.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Logs, "frmBulkOrdEntry_btnAdd_Click", "", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SendOrder);
      }
    }
    #endregion
  }
}
