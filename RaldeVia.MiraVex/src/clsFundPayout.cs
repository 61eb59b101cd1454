/*
 * Decides whether an entity qualifies for a fund payout, and turns a payout-book reply received as
 * text into table rows for display. validateEligibility reads bank and entity-bank flags from the
 * database through GetPayoutEligibility and maps them to a payoutType value. For the book,
 * FinalData runs ProcessPayoutResp to cut the reply into amount, data and code, then
 * FormatDataString to split the data into rows and getData to split each row into a PayoutBook.
 * getPayoutBookData then copies a PayoutBookMaster into the FundPayoutBook table with readable
 * status and channel text. Failures are logged and become empty, zero or null results instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RaldeVia.MiraVex
{
    public class clsFundPayout
    {
        /// <summary>The values validateEligibility returns: 0 none, 1 instant payout, 2 end-of-day payout.</summary>
        public enum payoutType { NA = 0, Instant = 1, EOD = 2 }

        /// <summary>
        /// Filled by getPayoutBookData; each call assigns a new table, so a table returned earlier
        /// is not refilled by later calls.
        /// </summary>
        DataTable FundPayoutBook;
        /// <summary>
        /// Returned by ProcessPayoutResp for an empty reply, and by FinalData when no rows parse
        /// and the code is not "2".
        /// </summary>
        public string ItsError = string.Empty;
        public clsFundPayout()
        {
            ItsError = "There is some error in interfacing with ITS servlet." + System.Environment.NewLine + "Please contact system administrator.";
        }

        /// <summary>
        /// Returns the enabled (EBD_STATUS 'E') bank records of the entity for the settlement type;
        /// on an exception it logs and returns the empty table created here, which
        /// validateEligibility reads as status 0.
        /// </summary>
        private DataTable GetPayoutEligibility(string entityId, string settlementType)
        {
            string _sql = string.Empty;
            // Holds the entity id and settlement type id, in the order of the query's @entityId
            // and @lsettlementType.
            object[] _DataBits = new object[2];
            int lSettTypeId = 0;
            DataTable dt = new DataTable();
            try
            {
                lSettTypeId = clsBALCommon.gobjclsFunction.GetSettlementType(settlementType);
                _DataBits[0] = entityId;
                _DataBits[1] = lSettTypeId;

                _sql = "SELECT EBD.EBD_POA_STATUS, BM.BM_INSTANT_PAYOUT_AVAILABLE, BM.BM_HOLD_TRANSFER FROM BANK_MASTER BM, ENTITY_BANK_DETAILS EBD " +
                        "WHERE EBD.EBD_BM_BANK_CODE = BM.BM_BANK_CODE " +
                        "AND EBD.EBD_STATUS = 'E' AND EBD.EBD_EM_ENTITY_ID = @entityId " +
                        "AND EBD.EBD_RES_STATUS = @lsettlementType ";

                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("PayoutEligibility", _sql, ref _DataBits);

            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "GetPayoutEligibility", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dt;
        }


        /// <summary>
        /// Returns 1 for POA Y, instant Y, hold H; returns 2 for instant N with hold T and POA Y or
        /// N, or for POA N, instant Y, hold H. Any other combination, no rows or an exception gives
        /// 0. Example: flags N, Y, H give 2.
        /// </summary>
        public int validateEligibility(string entityId, string settlementType)
        {
            int status = 0;
            DataTable dt = new DataTable();
            string isPoaAvl = string.Empty;
            string instaPayout = string.Empty;
            string holdTransfer = string.Empty;
            try
            {
                dt = GetPayoutEligibility(entityId, settlementType);
                // Only the first row is read; further matching bank records are ignored.
                if (dt != null && dt.Rows.Count > 0)
                {
                    isPoaAvl = dt.Rows[0]["EBD_POA_STATUS"].ToString();
                    instaPayout = dt.Rows[0]["BM_INSTANT_PAYOUT_AVAILABLE"].ToString();
                    holdTransfer = dt.Rows[0]["BM_HOLD_TRANSFER"].ToString();
                    if ("Y".Equals(isPoaAvl) && "Y".Equals(instaPayout) && "H".Equals(holdTransfer))
                    {
                        status = 1;
                    }
                    else
                    {
                        if (("Y".Equals(isPoaAvl) || "N".Equals(isPoaAvl)) && "N".Equals(instaPayout) && "T".Equals(holdTransfer))
                        {
                            status = 2;
                        }
                        else if ("N".Equals(isPoaAvl) && "Y".Equals(instaPayout) && "H".Equals(holdTransfer))
                        {
                            status = 2;
                        }
                        else if ("Y".Equals(isPoaAvl) && "N".Equals(instaPayout) && "H".Equals(holdTransfer))
                        {
                            // Leaves status at 0, so this combination and any unmatched one both
                            // yield NA.
                            status = 0;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "GetPayoutEligibility", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return status;
        }

        /// <summary>
        /// Expects "amount", "data" and "code" in that order and takes pieces from the end: text
        /// after "code" is the code, text between "data" and "code" is the data, text after
        /// "amount" is the amount. Returns an empty string on success, else a message; out values
        /// keep what was parsed before a failure.
        /// </summary>
        public string ProcessPayoutResp(string itsResp, out string amount, out string data, out string code)
        {
            amount = string.Empty;
            data = string.Empty;
            code = string.Empty;
            string[] arrStrData;
            string err = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(itsResp))
                {
                    err = ItsError;
                }
                else
                {
                    // Example: {"amount"="500","data"="ok","code"="1"} splits on "code" into the
                    // amount and data text and "="1" ; blanking quotes and equals signs gives code
                    // "1". A reply without "code" yields one piece, so index 1 throws and the
                    // catch returns "Some error occurred."
                    arrStrData = itsResp.Replace('{', ' ').Replace('}', ' ').Split(new String[] { "code" }, StringSplitOptions.RemoveEmptyEntries);

                    if (!string.IsNullOrEmpty(arrStrData[1]))
                    {
                        code = arrStrData[1].Replace('"', ' ').Replace('=', ' ').Trim();
                    }
                    else
                    {
                        err = "There is some issue with the code part.";
                        // err holds one message, so a later failure replaces this one.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout:ProcessPayoutResp", err);
                    }

                    if (!string.IsNullOrEmpty(arrStrData[0]))
                    {
                        // The limit of 2 splits only at the first "data", so "data" inside the
                        // payload stays there. In the example, piece [1] is "="ok", and it gives
                        // data "ok".
                        arrStrData = arrStrData[0].Split(new String[] { "data" }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (!string.IsNullOrEmpty(arrStrData[1]))
                        {
                            // A row payload contains "[[" and must keep its commas,
                            // because FormatDataString splits rows on "], [" and getData splits
                            // fields on ','. Only a single value has its commas blanked out.
                            if (!arrStrData[1].Contains("[["))
                            {
                                data = arrStrData[1].Replace('"', ' ').Replace('=', ' ').Replace(',', ' ').Trim();
                            }
                            else
                            {
                                data = arrStrData[1].Replace('"', ' ').Replace('=', ' ').Trim();
                            }
                        }
                    }
                    else
                    {
                        err = "There is some issue with the data part.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout:ProcessPayoutResp", err);
                    }

                    if (!string.IsNullOrEmpty(arrStrData[0]))
                    {
                        // In the example the piece after "amount" gives "500"; the Length check
                        // leaves amount empty when the word is absent.
                        arrStrData = arrStrData[0].Split(new String[] { "amount" }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrStrData.Length > 1 && !string.IsNullOrEmpty(arrStrData[1]))
                        {
                            amount = arrStrData[1].Replace('"', ' ').Replace('=', ' ').Replace(',', ' ').Trim();
                        }
                    }
                    else
                    {
                        err = "There is some issue with the amount part.";
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout:ProcessPayoutResp", err);
                    }
                }
            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "ProcessPayoutAmountResp", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                err = "Some error occurred.";
            }
            return err;
        }

        /// <summary>
        /// Strips the outer brackets and splits rows on "], [" or "],[": "[[a,b], [c,d]]" gives
        /// "a,b" and "c,d". Text without brackets comes back as one element; null, empty data or an
        /// exception returns null.
        /// </summary>
        private string[] FormatDataString(string Data)
        {
            string _Data = Data;

            try
            {
                if (!string.IsNullOrEmpty(_Data))
                {
                    if (_Data.Contains("[["))
                    {
                        // Removes the first two characters, so the data must begin with "[[";
                        // ProcessPayoutResp trims the spaces left by blanked quotes.
                        _Data = _Data.Remove(0, "[[".Length);
                    }
                    if (_Data.Contains("]]"))
                    {
                        _Data = _Data.Remove(_Data.IndexOf("]]"));
                    }
                    return _Data.Split(new String[] { "], [" , "],[" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "FormatDataString", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return null;

        }

        /// <summary>
        /// Maps each row by comma position to date-time, entity id, channel, user id, requested
        /// amount, total amount, status and message, ignoring extra fields. A row with fewer than
        /// eight fields throws, and the whole result becomes null, as for null input.
        /// </summary>
        private PayoutBook[] getData(string[] data)
        {
            if (data == null)
            {
                return null;
            }
            PayoutBook[] _data = new PayoutBook[data.Length];
            string[] tempData;
            int j = 0;
            try
            {
                foreach (string d in data)
                {
                    // A field containing a comma shifts every later field.
                    tempData = d.Split(new char[] { ',' });
                    _data[j].dateTime = tempData[0].Trim();
                    _data[j].entityId = tempData[1].Trim();
                    _data[j].channel = tempData[2].Trim();
                    _data[j].userId = tempData[3].Trim();
                    _data[j].amountReq = tempData[4].Trim();
                    _data[j].totalAmt = tempData[5].Trim();
                    _data[j].status = tempData[6].Trim();
                    _data[j].message = tempData[7].Trim();

                    j++;
                }
                return _data;
            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "getData", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return null;
        }

        /// <summary>
        /// Never returns null; bookData is set only when every row parses, and code only when
        /// ProcessPayoutResp reports no error, otherwise both are left unset.
        /// </summary>
        public PayoutBookMaster FinalData(string itsResp, out string error)
        {
            string amount = string.Empty;
            string data = string.Empty;
            string code = string.Empty;
            PayoutBookMaster payoutBook;
            payoutBook = new PayoutBookMaster();
            error = string.Empty;
            try
            {
                error = ProcessPayoutResp(itsResp, out amount, out data, out code);
                if (string.IsNullOrEmpty(error))
                {
                    PayoutBook[] _bookData = getData(FormatDataString(data));
                    if (_bookData != null)
                    {
                        payoutBook.bookData = _bookData;
                    }
                    else
                    {
                        // Data "ok" with code "2" parses to one field, getData returns null, and
                        // the error becomes "ok"; other codes give ItsError.
                        if (code == "2")
                        {
                            error = data;
                        }
                        else
                        {
                            error = ItsError;
                        }
                    }
                    payoutBook.code = code;
                }
            }

            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "FinalData", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return payoutBook;

        }

        /// <summary>
        /// If bookData is null the loop throws, and after logging the table comes back with columns
        /// and no rows; a mid-loop failure keeps the rows added so far.
        /// </summary>
        public DataTable getPayoutBookData(PayoutBookMaster payoutBook)
        {
            FundPayoutBook = new DataTable();
            PayoutBookMaster _payoutBook = payoutBook;
            try
            {
                // Runs after the new table is assigned and before rows are added, because the
                // indexers below need these column names.
                InitializeFundPayoutBookTable();
                DataRow row;

                foreach (PayoutBook pB in _payoutBook.bookData)
                {
                    row = FundPayoutBook.NewRow();
                    row["Request Date"] = pB.dateTime;
                    row["Request Amount"] = pB.amountReq;
                    row["Actual Amount"] = pB.totalAmt;
                    switch (pB.status)
                    {
                        case "P":
                            row["Status"] = "Pending"; break;
                        case "F":
                            row["Status"] = "Failed"; break;
                        case "A":
                            row["Status"] = "Active"; break;
                        case "I":
                            row["Status"] = "InActive"; break;
                        case "T":
                            row["Status"] = "Transferred"; break;
                        case "S":
                            row["Status"] = "Status"; break;

                        default:
                            // Any unlisted status code, including an empty one, is shown as "Under
                            // Process".
                            row["Status"] = "Under Process"; break;
                    }

                    switch (pB.channel)
                    {
                        case "I":
                            row["Channel"] = "ITS"; break;
                        case "T":
                            row["Channel"] = "TWS"; break;
                        case "O":
                            row["Channel"] = "OWS"; break;
                        case "W":
                            row["Channel"] = "Speedex"; break;
                        case "C":
                            row["Channel"] = "Mobile"; break;
                        default:
                            // Unknown or empty channel codes display as TWS, the same as "T".
                            row["Channel"] = "TWS"; break;

                    }
                    FundPayoutBook.Rows.Add(row);
                }
            }

            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "getPayoutBookData", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return FundPayoutBook;
        }

        /// <summary>
        /// Adds columns to the current FundPayoutBook, so a second call on the same table throws
        /// DuplicateNameException, which is logged.
        /// </summary>
        private void InitializeFundPayoutBookTable()
        {
            try
            {
                FundPayoutBook.Columns.Add("Request Date", typeof(string));
                FundPayoutBook.Columns.Add("Request Amount", typeof(string));
                // Columns added by name alone default to string, like the two typed ones.
                FundPayoutBook.Columns.Add("Actual Amount");
                FundPayoutBook.Columns.Add("Status");
                FundPayoutBook.Columns.Add("Channel");

            }
            catch (System.Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFundPayout", "InitializeFundPayoutBookTable", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


        }
    }
}
