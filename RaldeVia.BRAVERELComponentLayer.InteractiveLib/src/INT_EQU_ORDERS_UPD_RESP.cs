/*
 * Describes an equity order-update response as fixed binary layouts: a header, a one-byte message
 * type and an order record holding the order detail and five timestamps. Twiddle on the response
 * converts the header and then the record, and the record converts only its detail.
 */
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
 using System;
 using System.Runtime.InteropServices;
 using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct SUB_EQU_ORDERS_UPD_REC
 {

  public SUB_EQU_ORDERS_DETAIL SubOrdersDetail;
  public INT_TIMESTAMP EntryDate;
  public INT_TIMESTAMP OrderTime;
  public INT_TIMESTAMP GoodTillDate;
  public INT_TIMESTAMP TradeTime;
  public INT_TIMESTAMP TrdLastModifyTime;

  /// <summary>
  /// Swaps SubOrdersDetail in place and returns a copy of the record; the timestamp fields keep the
  /// bytes they were marshaled with.
  /// </summary>
  public SUB_EQU_ORDERS_UPD_REC Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   SubOrdersDetail.Twiddle();

   return this;
  }
 };

 [Serializable()]
 [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
 public struct INT_EQU_ORDERS_UPD_RESP
 {
  public INT_RESP_HEADER IntRespHeader;
  public char MsgType;
  public SUB_EQU_ORDERS_UPD_REC SubOrder;

  public INT_EQU_ORDERS_UPD_RESP Twiddle()
  {
   if (!ConstantVariables.InteractiveTwiddle)
    return this;

   IntRespHeader.Twiddle();
   SubOrder.Twiddle();

   return this;
  }
 };
}
