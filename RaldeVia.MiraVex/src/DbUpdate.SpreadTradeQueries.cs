/*
 * Builds SQL text, which the caller runs, for recording fills on the two legs of a spread order
 * instruction. Leg 1 lowers the outstanding quantities on both exchanges and folds the fill into
 * the first executed total and average price. Leg 2 does the same with a second total and average.
 * The final step sets the combined average from the two leg averages. Each update is followed by a
 * select that reads back the highest serial-numbered row for that instruction.
 */
using System.Linq;

using System.Data.SqlClient;
namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        public string UpdTrdInOIForSpreadLeg1(double nseOutQty, double bseOutQty, double trdQty, double trdPrice, double oino)
        {
            // The update has no serial-number filter, so it changes every row with this
            // instruction id. SQL Server evaluates SET expressions on pre-update values, so the
            // average is weighted by the old total: with avg 100 over 10 and a fill of 5 at 106,
            // (100*10 + 5*106) / 15 = 102.
            return "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY - " + nseOutQty.ToString()
                + " ,  OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY - " + bseOutQty.ToString()
                + " ,  OIB_TOT_EXEC_QTY = OIB_TOT_EXEC_QTY + " + trdQty.ToString()
                + " ,  OIB_AVG_PRICE1 = (OIB_AVG_PRICE1 * OIB_TOT_EXEC_QTY + " + trdQty.ToString() + " * " + trdPrice.ToString() + " ) / (OIB_TOT_EXEC_QTY + " + trdQty.ToString() + " ) "
                + " where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString()
                + "  ; select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and OIB_SL_NO = "
                + "(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit')"
                + ")";
        }
        public string UpdTrdInOIForSpreadLeg2(double trdQty, double trdPrice, double oino)
        {
            // Leg 2 uses its own total and average columns, so the two legs' fills do not mix.
            return "Update ORDER_INSTRUCTION set OIB_TOT_EXEC_QTY1 = OIB_TOT_EXEC_QTY1 + " + trdQty.ToString()
                + " ,  OIB_AVG_PRICE2 = (OIB_AVG_PRICE2 * OIB_TOT_EXEC_QTY1 + " + trdQty.ToString() + " * " + trdPrice.ToString() + " ) / (OIB_TOT_EXEC_QTY1 + " + trdQty.ToString() + " ) "
                + " where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString()
                + "  ; select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and OIB_SL_NO = "
                + "(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit')"
                + ")";
        }
        public string UpdTrdInOIForSpreadFinal(double oino)
        {
            // The spread price is leg 2 minus leg 1, for example 103 - 100 = 3; it is meaningful
            // only after both legs have recorded fills.
            return "Update ORDER_INSTRUCTION set OIB_AVG_PRICE = OIB_AVG_PRICE2 - OIB_AVG_PRICE1 where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString()
                + "  ; select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and OIB_SL_NO = "
                + "(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit')"
                + ")";
        }
        public string SelectSpreadQuery(double oino)
        {
            // Unlike the queries above, this takes the highest serial number whatever its status.
            return "select OIB_AVG_PRICE1,OIB_AVG_PRICE2 from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino.ToString() + ")";
        }
        
    }
}
