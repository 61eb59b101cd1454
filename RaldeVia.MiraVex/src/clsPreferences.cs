/*
 * Saves brokerage rates per profile into BROKERAGE_DETAILS through clsBALCommon.gobjSqlLiteDB.
 * GetInsertQuery adds one profile row, and UpdateQuery overwrites the twelve rates of the rows
 * whose profile name matches. Both pass every rate through ToSqlNumber before building the SQL
 * text and return the count that ExecuteNRowsAffected reports.
 */
using System;
using System.Globalization;

namespace RaldeVia.MiraVex
{
    public class clsPreferences
    {
        /// <summary>
        /// Parses the text as a decimal under the invariant culture and writes it back the same
        /// way, so the decimal point is always '.' whatever the machine's culture; for example
        /// '1.5e-2' becomes '0.015'. Text that isn't a number, such as '1,000', throws, and null
        /// throws ArgumentNullException, so only numeric text reaches the SQL.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The BSE derivative rates go to the BRK_OPT_ and BRK_FUT_ columns and the other
        /// derivative rates to the NSE_BRK_ columns. All twelve rates are converted before anything
        /// runs, so one bad value stops the insert with an exception.
        /// </summary>
        public int GetInsertQuery(string lBrokForNSEEquBuy, string lBrokForNSEEquSell, string lBrokForBSEEquBuy, string lBrokForBSEEquSell, string lBrokForBSEDrvOptBuy, string lBrokForBSEDrvOptSell, string lBrokForBSEDrvFutBuy, string lBrokForBSEDrvFutSell, string lBrokForDrvFutBuy, string lBrokForDrvFutSell, string lBrokForDrvOptBuy, string lBrokForDrvOptSell, string cboProf)
        {
            int result = 0;
            try
            {
                string lstrQuery = string.Empty;
                lstrQuery = "INSERT INTO BROKERAGE_DETAILS(BRK_NSEEQUBUY,BRK_NSEEQUSELL,BRK_BSEEQUBUY,BRK_BSEEQUSELL , BRK_OPT_BUY, BRK_OPT_SELL, BRK_FUT_BUY, BRK_FUT_SELL,NSE_BRK_FUT_BUY,NSE_BRK_FUT_SELL,NSE_BRK_OPT_BUY,NSE_BRK_OPT_SELL, BRK_NAME_PROFILE ) VALUES(" + ToSqlNumber(lBrokForNSEEquBuy) + "," + ToSqlNumber(lBrokForNSEEquSell) + ", " + ToSqlNumber(lBrokForBSEEquBuy) + "," + ToSqlNumber(lBrokForBSEEquSell) + "," + ToSqlNumber(lBrokForBSEDrvOptBuy) + "," + ToSqlNumber(lBrokForBSEDrvOptSell) + "," + ToSqlNumber(lBrokForBSEDrvFutBuy) + "," + ToSqlNumber(lBrokForBSEDrvFutSell) + "," + ToSqlNumber(lBrokForDrvFutBuy) + "," + ToSqlNumber(lBrokForDrvFutSell) + "," + ToSqlNumber(lBrokForDrvOptBuy) + "," + ToSqlNumber(lBrokForDrvOptSell) + ",'" + (cboProf ?? string.Empty).Replace("'", "''") + "')";
                result = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lstrQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Updates the rows whose BRK_NAME_PROFILE equals cboProf, with the same column mapping as
        /// GetInsertQuery. If no profile matches, no row changes.
        /// </summary>
        public int UpdateQuery(string lBrokForNSEEquBuy, string lBrokForNSEEquSell, string lBrokForBSEEquBuy, string lBrokForBSEEquSell, string lBrokForBSEDrvOptBuy, string lBrokForBSEDrvOptSell, string lBrokForBSEDrvFutBuy, string lBrokForBSEDrvFutSell, string lBrokForDrvFutBuy, string lBrokForDrvFutSell, string lBrokForDrvOptBuy, string lBrokForDrvOptSell, string cboProf)
        {
            int result = 0;
            try
            {
                string lstrQuery = string.Empty;
                lstrQuery = "UPDATE BROKERAGE_DETAILS SET BRK_NSEEQUBUY= " + ToSqlNumber(lBrokForNSEEquBuy) + ",BRK_NSEEQUSELL=" + ToSqlNumber(lBrokForNSEEquSell) + ",BRK_BSEEQUBUY=" + ToSqlNumber(lBrokForBSEEquBuy) + ",BRK_BSEEQUSELL = " + ToSqlNumber(lBrokForBSEEquSell) + ",BRK_FUT_BUY=" + ToSqlNumber(lBrokForBSEDrvFutBuy) + ",BRK_FUT_SELL=" + ToSqlNumber(lBrokForBSEDrvFutSell) + ",BRK_OPT_BUY=" + ToSqlNumber(lBrokForBSEDrvOptBuy) + ",BRK_OPT_SELL=" + ToSqlNumber(lBrokForBSEDrvOptSell) + " ,NSE_BRK_FUT_BUY=" + ToSqlNumber(lBrokForDrvFutBuy) + ",NSE_BRK_FUT_SELL=" + ToSqlNumber(lBrokForDrvFutSell) + ",NSE_BRK_OPT_BUY=" + ToSqlNumber(lBrokForDrvOptBuy) + ",NSE_BRK_OPT_SELL=" + ToSqlNumber(lBrokForDrvOptSell) + " where  BRK_NAME_PROFILE='" + (cboProf ?? string.Empty).Replace("'", "''") + "'";
                result = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(lstrQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

    }
}
