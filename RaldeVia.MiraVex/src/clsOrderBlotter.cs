/*
 * Reads and updates order instruction rows in the ORDER_INSTRUCTION table, fills WinForms combo
 * boxes for instruction type and VWAP type, and works out a display status for an instruction from
 * its quantities. Each instruction can have several rows, one per serial number (OIB_SL_NO), and
 * most reads pick the row with the highest serial for that instruction as its current state.
 * PopulateOrderBlotter first rewrites statuses from transcodes and only then reads, so the blotter
 * sees those new statuses. All SQL is built by string concatenation, with SqlQuote applied to text
 * values, and most methods catch and log failures rather than throw. The VWAP type table is
 * created in the constructor and refilled on each PopulateVwapType call.
 */
using System;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer;
using System.Data;
using System.Windows.Forms;
using RaldeVia;
using System.Xml.Serialization;


namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {

        /// <summary>
        /// Public key strings whose values equal their own names; they are plain text keys with no
        /// tie to database columns in this class.
        /// </summary>
        public const string StatusText = "StatusText";
        public const string OINumber = "OINumber";
        public const string SecurityName = "SecurityName";
        public const string Instrument = "Instrument";
        public const string ExpiryDate = "ExpiryDate";
        public const string OptionType = "OptionType";
        public const string StrikePrice = "StrikePrice";
        public const string SideText = "SideText";
        public const string ClientID = "ClientID";
        public const string OrderQuantity = "OrderQuantity";
        public const string PreviousQuantity = "PreviousQuantity";
        public const string OrderType = "OrderType";
        public const string LimitPrice = "LimitPrice";
        public const string SourceText = "SourceText";
        public const string Picture = "Picture";
        public const string OMSId = "OMSId";
        public const string DealerId = "DealerId";
        public const string ClientName = "ClientName";
        public const string ProductId = "ProductId";
        public const string SecurityId = "SecurityId";
        public const string NSEBidQuantity = "NSEBidQuantity";
        public const string NSEBidPrice = "NSEBidPrice";
        public const string NSEAskPrice = "NSEAskPrice";
        public const string NSEAskQuantity = "NSEAskQuantity";
        public const string NSELtp = "NSELtp";
        public const string NSEVolume = "NSEVolume";
        public const string NSEValue = "NSEValue";
        public const string BSEBidQuantity = "BSEBidQuantity";
        public const string BSEBidPrice = "BSEBidPrice";
        public const string BSEAskPrice = "BSEAskPrice";
        public const string BSEAskQuantity = "BSEAskQuantity";
        public const string BSELtp = "BSELtp";
        public const string BSEVolume = "BSEVolume";
        public const string BSEValue = "BSEValue";
        public const string NSEBaseVolume = "NSEBaseVolume";
        public const string BSEBaseVolume = "BSEBaseVolume";
        public const string NseIncrementalVol = "NseIncrementalVol";
        public const string BseIncrementalVol = "BseIncrementalVol";
        public const string AllIncrementalVol = "AllIncrementalVol";
        public const string NseIncrementalVolPer = "NseIncrementalVolPer";
        public const string BseIncrementalVolPer = "BseIncrementalVolPer";
        public const string AllIncrementalVolPer = "AllIncrementalVolPer";
        public const string OrderReceiptTime = "OrderReceiptTime";
        public const string DealingInstruction = "DealingInstruction";
        public const string OutStandingQty = "OutStandingQty";
        public const string NSEOutQty = "NSEOutQty";
        public const string BSEOutQty = "BSEOutQty";
        public const string ExecutedQty = "ExecutedQty";
        public const string ExecutedQtyPer = "ExecutedQtyPer";
        /// <summary>
        /// These three private keys, unlike the public ones, carry the OIB_ prefix used by the
        /// ORDER_INSTRUCTION column names in the queries below.
        /// </summary>
        private const string TOT_EXEC_QTY1 = "OIB_TOT_EXEC_QTY1";
        private const string AVG_PRICE1 = "OIB_AVG_PRICE1";
        private const string AVG_PRICE2 = "OIB_AVG_PRICE2";
        public const string ExecutedLot = "ExecutedLot";
        public const string OriginalLot = "OriginalLot";
        public const string OutStandingLot = "OutStandingLot";
        public const string OrdLot = "OrdLot";
        public const string NseOpenPrice = "NseOpenPrice";
        public const string BseOpenPrice = "BseOpenPrice";
        public const string OrdOutQty = "OrdOutQty";
        public const string AveragePrice = "AveragePrice";
        public const string VwapType = "VwapType";
        public const string VwapStartDate = "VwapStartDate";
        public const string NseVwap = "NseVwap";
        public const string BseVwap = "BseVwap";
        public const string AllVwap = "AllVwap";
        public const string VwapStart = "VwapStart";
        public const string VwapEnd = "VwapEnd";
        public const string D2 = "D2";
        public const string CarryForward = "CarryForward";
        public const string ExchangeId = "ExchangeId";
        public const string MKTType = "MKTType";
        public const string TokenId = "TokenId";

        #region VWAPType DAta table for combobox

        /// <summary>
        /// Backing table for the VWAP type combo box, created with its two columns in the
        /// constructor. PopulateVwapType refills it on each call, so every combo box bound through
        /// that method shares this one instance.
        /// </summary>
        DataTable _vwapTypeTable;

        #endregion


        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null input returns null, and concatenating that into
        /// the query yields an empty literal.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region OI Blotter Methods

        /// <summary>
        /// Runs three status rewrites and then returns one row per instruction: its highest-serial
        /// row. The rewrites go through ExecuteReader, and only their side effect is used. They
        /// must run before the select, or the blotter would show statuses the rewrites had not yet
        /// applied.
        /// </summary>
        public DataTable PopulateOrderBlotter()
        {
            string strCMD = string.Empty;
            // Rows whose transcode is the manual cancel request become CancelReq unless they are
            // already Reported, Cancelled or Rejected. This touches every serial of an
            // instruction, not only the latest.
            strCMD = "UPDATE ORDER_INSTRUCTION SET OIB_STATUS = 'CancelReq' WHERE (OIB_TRANSCODE = "
                + (int)clsConstantsEnums.Transcode.MANUALCANCELREQ + " and OIB_STATUS <> 'Reported' and OIB_STATUS <> 'Cancelled'  and OIB_STATUS <> 'Rejected' )";
            clsBALCommon.gobjSqlLiteDB.ExecuteReader(strCMD);

            // Manual amend request rows become AmendReq unless they are Dealing or Rejected.
            strCMD = "UPDATE ORDER_INSTRUCTION SET OIB_STATUS = 'AmendReq' WHERE (OIB_TRANSCODE = "
                + (int)clsConstantsEnums.Transcode.MANUALAMENDREQ + " and OIB_STATUS<> 'Dealing'  and OIB_STATUS <> 'Rejected' )";
            clsBALCommon.gobjSqlLiteDB.ExecuteReader(strCMD);

            // Assign request rows become ReassignReq unless they are Reassgnsuc or Rejected.
            strCMD = "UPDATE ORDER_INSTRUCTION SET OIB_STATUS = 'ReassignReq' WHERE (OIB_TRANSCODE = "
                + (int)clsConstantsEnums.Transcode.ASSIGNREQUEST + " and OIB_STATUS<> 'Reassgnsuc'  and OIB_STATUS <> 'Rejected')";
            clsBALCommon.gobjSqlLiteDB.ExecuteReader(strCMD);

            // The correlated subquery keeps only the row whose serial is the maximum for its
            // instruction. The source flag test applies to that row, so an instruction whose
            // latest row has flag '2' is left out completely. Under SQL comparison rules, a NULL
            // flag also fails the <> test and the row is dropped.
            strCMD = "Select * from ORDER_INSTRUCTION OO where OIB_SOURCE_FLAG <> '2' AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID ) ORDER BY OO.OIB_INT_ORDINSTRUCT_ID ASC";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(strCMD);

        }

        /// <summary>
        /// Returns the instruction's highest-serial row among those not in AmendReq, which is the
        /// state just before a pending amend. For example, with serials 1 Dealing, 2 AmendReq, it
        /// returns serial 1.
        /// </summary>
        public DataTable GetAmendRow(double oinumber)
        {
            string cmdText = string.Empty;
            DataTable dtRows = new DataTable();

            cmdText = "Select * from ORDER_INSTRUCTION OO where OO.OIB_INT_ORDINSTRUCT_ID = "
                + oinumber + " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID  and OS.OIB_STATUS  != 'AmendReq')  order by OIB_SL_NO desc";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(cmdText);
        }

        /// <summary>
        /// Binds the instruction types from OInstExecMaster to the combo box, showing
        /// OEIM_INSTRUCTION_TYPE and storing OEIM_TAG_VALUE as the value. A failure is logged and
        /// leaves the combo box as it was.
        /// </summary>
        public void PopulateOIType(ref ComboBox pcboOIType, bool isSpread)
        {

            try
            {
                DataTable dtOIType = null;
                string strCMD;

                // For a spread, the MKT and STOP instruction types are left out of the list.
                if (isSpread == true)
                {
                    strCMD = "Select * from OInstExecMaster where OEIM_INSTRUCTION_TYPE not in ('MKT' ,'STOP')";
                }
                else
                {
                    strCMD = "Select * from OInstExecMaster";
                }

                dtOIType = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strCMD);

                // A null result skips the rebinding, so the combo box keeps whatever it was bound
                // to before.
                if (dtOIType != null)
                {
                    // Clearing DataSource first detaches the old binding before the new table and
                    // members are set.
                    pcboOIType.DataSource = null;
                    pcboOIType.DataSource = dtOIType;
                    pcboOIType.DisplayMember = "OEIM_INSTRUCTION_TYPE";
                    pcboOIType.ValueMember = "OEIM_TAG_VALUE";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-PopulateOIType",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Detaches the combo box, then refills the shared table with four fixed text/value pairs
        /// valued 1 to 4. Any other combo box still bound to the same table sees the refill too.
        /// The table must already exist, which the constructor ensures.
        /// </summary>
        public void PopulateVwapType(ref ComboBox pcboVwapType)
        {
            pcboVwapType.DataSource = null;

            // Clearing first keeps repeated calls from piling up duplicate rows.
            _vwapTypeTable.Rows.Clear();
            _vwapTypeTable.Rows.Add(new object[] { "Deal-DayEnd", 1 });
            _vwapTypeTable.Rows.Add(new object[] { "Deal-Rept", 2 });
            _vwapTypeTable.Rows.Add(new object[] { "Exe-DayEnd", 3 });
            _vwapTypeTable.Rows.Add(new object[] { "Exe-Rept", 4 });


            pcboVwapType.DataSource = _vwapTypeTable;
            pcboVwapType.DisplayMember = _vwapTypeText;
            pcboVwapType.ValueMember = _vwapTypeValue;


        }


        /// <summary>
        /// Creates the VWAP type table with a string text column and an int value column.
        /// PopulateVwapType adds rows and binds by these same names, so the columns must exist
        /// before it is called.
        /// </summary>
        public clsOrderBlotter()
        {
            _vwapTypeTable = new DataTable();

            _vwapTypeTable.Columns.Add(_vwapTypeText, typeof(string));
            _vwapTypeTable.Columns.Add(_vwapTypeValue, typeof(int));
        }

        const string _vwapTypeText = "VwapText";
        const string _vwapTypeValue = "VwapValue";

        /// <summary>
        /// Keeps the current status when it is one of the listed in-progress or final FIX states.
        /// Otherwise it derives a status from pending = previous + NSE out + BSE out + total
        /// executed, testing branches in order. If no branch matches, for instance when pending
        /// exceeds the original quantity, it returns an empty string.
        /// </summary>
        public string GetOIStatus(string currentStatus, double originalQuantity, double previousQuantity,
            double nseOutQuantity, double bseOutQuantity, double totalExecutedQuantity, bool isSliced)
        {
            string OIStatus = string.Empty;

            double pendingQuantity = 0;

            pendingQuantity = previousQuantity + nseOutQuantity + bseOutQuantity + totalExecutedQuantity;

            if (currentStatus != clsConstantsFIX.FIX_AMENDREQ && currentStatus != clsConstantsFIX.FIX_DONEFORDAY
                 && currentStatus != clsConstantsFIX.FIX_CANCELREQ && currentStatus != clsConstantsFIX.FIX_ASSIGNREQ
                      && currentStatus != clsConstantsFIX.FIX_TRANSIT && currentStatus != clsConstantsFIX.FIX_CANCELED
                      && currentStatus != clsConstantsFIX.FIX_ASSIGNED)
            {
                // Nothing is out or done yet. For example, all zeros with no slicing gives
                // Dealing.
                if (pendingQuantity == 0 && !isSliced)
                {
                    OIStatus = clsConstantsOI.OI_STATUS_DEALING;
                }
                else
                    if (pendingQuantity > 0 && pendingQuantity < originalQuantity && !isSliced)
                {
                    OIStatus = clsConstantsOI.OI_STATUS_PENDSUBMIT;
                }
                else if (pendingQuantity < originalQuantity && isSliced)
                {
                    OIStatus = clsConstantsOI.ENUM_OI_SLICED;
                }
                else if (pendingQuantity == originalQuantity && totalExecutedQuantity + previousQuantity < originalQuantity)
                {
                    OIStatus = clsConstantsOI.OI_STATUS_SENTFULLTOEXCH;
                }
                else if (totalExecutedQuantity + previousQuantity - originalQuantity == 0)
                {
                    OIStatus = clsConstantsOI.OI_STATUS_RESPORTED;
                }

            }
            else
            {
                OIStatus = currentStatus;
            }


            return OIStatus;
        }

        /// <summary>
        /// Derives a status without looking at the current one and defaults to Dealing. Slicing
        /// wins first. Then, if nothing is out on either exchange, the result is Dealing even when
        /// some quantity has executed. Only after that are the completed and fully sent cases
        /// checked.
        /// </summary>
        public string GetOIStatus(double originalQuantity, double previousQuantity,
            double nseOutQuantity, double bseOutQuantity, double ExecutedQuantity, bool isSliced)
        {
            string OIStatus = clsConstantsOI.OI_STATUS_DEALING;

            double pendingQuantity = 0;

            // In this overload pending counts only previous plus executed quantity, not exchange
            // outstanding quantity.
            pendingQuantity = previousQuantity + ExecutedQuantity;

            double ExchQty = 0;

            ExchQty = nseOutQuantity + bseOutQuantity;

            if (isSliced)
            {
                OIStatus = clsConstantsOI.ENUM_OI_SLICED;
            }
            else if (ExchQty == 0)
            {
                OIStatus = clsConstantsOI.OI_STATUS_DEALING;
            }
            else if (originalQuantity == pendingQuantity)
            {
                OIStatus = clsConstantsOI.OI_STATUS_RESPORTED;
            }
            else if (pendingQuantity + ExchQty == originalQuantity)
            {
                OIStatus = clsConstantsOI.OI_STATUS_SENTFULLTOEXCH;
            }
            else if (ExchQty > 1 || ExecutedQuantity > 1)  //To avoid 1-2 qty of PendSubmit
            {
                OIStatus = clsConstantsOI.OI_STATUS_PENDSUBMIT;
            }

            return OIStatus;
        }

        /// <summary>
        /// Returns true when no quantity is left to allocate: quantity less previous, both exchange
        /// outstanding amounts, executed and the summed slice quantity is zero or below. For
        /// example, 100 - 0 - 20 - 0 - 30 - 50 = 0 gives true. A failure is logged and returns
        /// false.
        /// </summary>
        public bool IsOIFullySlicedStatus(double internalOrderNumber, double quantity, double previousQuantity,
            double nseOutQuantity, double bseOutQuantity, double totalExecutedQuantity)
        {
            object objSlicedQty;
            int totalSlicedQuantity = 0;
            bool result = false;
            string cmdText = "SELECT SUM(OS_QTY_ORIGINAL) AS TOT_SLICED_QTY FROM ORDER_SLICING WHERE OS_InternalRefId = "
                + internalOrderNumber;
            try
            {
                objSlicedQty = clsBALCommon.gobjSqlLiteDB.ExecuteScalarSlice(cmdText);

                // A null sum, or a value that does not parse as an int (such as empty text or a
                // fraction), leaves the sliced total at 0.
                if (objSlicedQty != null)
                {
                    int.TryParse(objSlicedQty.ToString(), out totalSlicedQuantity);
                }
                if ((quantity - previousQuantity - nseOutQuantity - bseOutQuantity - totalExecutedQuantity -
                        totalSlicedQuantity) <= 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-IsOIFullySlicedStatus",
             string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return result;
        }

        /// <summary>
        /// Reads the serial, order ids and both dealer fields from the instruction's highest-serial
        /// row. Every out value is set to a default first, so callers get 0 or empty text when
        /// there is no row or the read fails.
        /// </summary>
        public void GetOIData(double internalOrderNumber, out short serialnumber, out string clordId, out string orgClordId,
            out string dealer2, out string dealer1)
        {
            DataTable dtRows = new DataTable();

            serialnumber = 0;
            clordId = string.Empty;
            orgClordId = string.Empty;
            dealer2 = string.Empty;
            dealer1 = string.Empty;


            string strCMD = "Select * from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = " + internalOrderNumber +
                " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = " +
                  internalOrderNumber + " ) ";
            try
            {
                dtRows = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);

                if (dtRows != null && dtRows.Rows.Count > 0)
                {
                    // Convert.ToInt16 throws if the serial is out of short range. The catch logs
                    // it, and all outputs stay at their defaults because the serial is read first.
                    serialnumber = Convert.ToInt16(dtRows.Rows[0][clsConstantsOI.OI_SRLNO]);
                    clordId = Convert.ToString(dtRows.Rows[0][clsConstantsOI.OI_CLORDID]);
                    orgClordId = Convert.ToString(dtRows.Rows[0][clsConstantsOI.OI_ORIGCLORDID]);
                    dealer2 = Convert.ToString(dtRows.Rows[0][clsConstantsOI.OI_D2]);
                    dealer1 = Convert.ToString(dtRows.Rows[0][clsConstantsOI.OI_DEALERID]);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIData",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Returns OIB_STATUS from the highest-serial row, or an empty string when there is no row
        /// or the query fails.
        /// </summary>
        public string GetOICurrentStatus(double internalOINumber)
        {
            string oiStatus = string.Empty;
            string strCMD = "Select OIB_STATUS from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                               " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = "
                               + internalOINumber + ") ";
            try
            {
                object objStatus = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", strCMD);
                if (objStatus != null)
                {
                    oiStatus = Convert.ToString(objStatus);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOICurrentStatus",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return oiStatus;
        }

        /// <summary>
        /// Copies the instruction's latest row into a positional value array and inserts it as an
        /// audit record. The order of the array must line up with the parameters of
        /// clsConstantsDB.INSERT_INTO_AUDIT. If GetOIRow returns no rows, Rows[0] throws, and the
        /// outer catch logs it without inserting anything.
        /// </summary>
        public void TriggerAuditTrail(double internalOINumber, int serialNo, string secID, short transcode, string series)
        {
            try
            {
                DataTable dtAudit = GetOIRow(internalOINumber);
                // secID fills two consecutive slots. The record time comes from DateTime.Now in
                // the current culture's format, while the transact time is copied from the row.
                object[] ObjAudit = new object[] { internalOINumber,
                                        serialNo,
                                        dtAudit.Rows[0][clsConstantsOI.OI_CLORDID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_ORIGCLORDID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_USERID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_DEALERID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_CLIENTID].ToString(),
                                        transcode,
                                        dtAudit.Rows[0][clsConstantsOI.OI_STATUS].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_EXCHANGEID].ToString(),
                                        secID,
                                        secID,
                                        dtAudit.Rows[0][clsConstantsOI.OI_INSTRUMENT].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_EXPDATE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_OPTION_TYPE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_STRIKE_PRICE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_PRODUCT].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_SIDE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_QUANTITY].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_ORDERTYPE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_PRICE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_CURRENCY].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_TIMEINFORCE].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_DEALING_INSTRUCTION].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_ERRORCODE].ToString(),
                                        DateTime.Now.ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_TRANSACTTIME].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_VWAPST].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_SALESTRADER_ID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_DSALESTRADER_ID].ToString(),
                                        dtAudit.Rows[0][clsConstantsOI.OI_TRIGGERPRICE].ToString(),
                                        series
                                       };

                // Insert failures are caught here and logged to the service log under their own
                // tag, separate from errors raised while building the array.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrAuditTrail", clsConstantsDB.INSERT_INTO_AUDIT, ref ObjAudit);
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE
               , "DbUpdate:allocateOI-AuditTrail", "DbUpdate:allocateOI-AuditTrail",
               ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, ""
               , clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-TriggerAuditTrail",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Returns the instruction's highest-serial row. On failure it returns an empty table, not
        /// null, so callers checking Rows.Count need no null test.
        /// </summary>
        public DataTable GetOIRow(double internalOINumber)
        {
            DataTable dtOI = new DataTable();

            string strCMD = "Select * from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID =" +
                internalOINumber + " ) ";
            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Returns every serial of the instruction whose status equals the given text, so it can
        /// yield zero or several rows. On failure it returns an empty table.
        /// </summary>
        public DataTable GetOIRow(double internalOINumber, string status)
        {
            DataTable dtOI = new DataTable();

            string strCMD = "Select * from ORDER_INSTRUCTION where OIB_STATUS='" + SqlQuote(status) + "' and OIB_INT_ORDINSTRUCT_ID= " + internalOINumber;
            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Returns the row with this exact serial. Unlike the other two overloads, it starts from
        /// null, so a failure returns null.
        /// </summary>
        public DataTable GetOIRow(double internalOINumber, int serialNumber)
        {
            DataTable dtOI = null;
            string strCMD = "Select * from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber +
                " and OIB_SL_NO = " + serialNumber + " ";
            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow-SerialNumber",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Picks the highest serial whose status is not CancelReq, AmendReq or ReassignReq, so a
        /// pending request row is skipped in favour of the last settled row. The unqualified
        /// OIB_STATUS in the subquery refers to the inner OS table.
        /// </summary>
        public DataTable GetOIRowForMod(double internalOINumber)
        {
            DataTable dtOI = new DataTable();

            string strCMD = "Select * from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber +
                " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID =" +
                internalOINumber + "  and (OIB_STATUS != 'CancelReq' and OIB_STATUS != 'AmendReq' and OIB_STATUS != 'ReassignReq')) ";
            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Returns the amend, reassign, cancel and assigned request rows that come after the given
        /// serial, ordered by ascending serial. It returns null on failure.
        /// </summary>
        public DataTable GetOIMulRow(double internalOINumber, int serialNumber)
        {
            DataTable dtOI = null;

            string strCMD = "SELECT * from ORDER_INSTRUCTION where " +
            "(OIB_STATUS='" + clsConstantsOI.OI_STATUS_AMENDREQUEST +
            "' or OIB_STATUS='" + clsConstantsOI.OI_STATUS_REASSIGNREQUEST +
            "' or OIB_STATUS='" + clsConstantsOI.OI_STATUS_CANCELREQUEST +
            "' or OIB_STATUS='" + clsConstantsOI.OI_STATUS_ASSIGNED +
            "') and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber +
            " and OIB_SL_NO > " + serialNumber + " order by OIB_SL_NO asc ";

            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow-SerialNumber",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Returns only the status column of every serial of the instruction that has one of the
        /// four request or assigned statuses, with no serial limit and no ordering.
        /// </summary>
        public DataTable GetOIMulRowStatus(double internalOINumber)
        {
            DataTable dtOI = null;

            string strCMD = "SELECT " + clsConstantsOI.OI_STATUS + " from ORDER_INSTRUCTION where " +
            "(" + clsConstantsOI.OI_STATUS +
            "='" + clsConstantsOI.OI_STATUS_AMENDREQUEST +
            "' or " + clsConstantsOI.OI_STATUS + "='" + clsConstantsOI.OI_STATUS_REASSIGNREQUEST +
            "' or " + clsConstantsOI.OI_STATUS + "='" + clsConstantsOI.OI_STATUS_CANCELREQUEST +
            "' or " + clsConstantsOI.OI_STATUS + "='" + clsConstantsOI.OI_STATUS_ASSIGNED + "') and " + clsConstantsOI.OI_INTORDINSTRUCT_ID + "=" + internalOINumber;


            try
            {
                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIRow-SerialNumber",
           string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }


        /// <summary>
        /// Returns selected columns of the row with this serial, but only when that row's status is
        /// Dealing; any other status gives an empty result. It returns null on failure.
        /// </summary>
        public DataTable GetOIDealingRow(double internalOINumber, int serialNumber)
        {
            DataTable dtOI = null;
            string strCMD;
            try
            {
                strCMD = "SELECT OIB_CLORD_ID,OIB_INT_ORDINSTRUCT_ID,OIB_CLIENT_ID,OIB_SECURITY_ID,OIB_SYMBOL,OIB_SIDE, OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE,OIB_DEALING_INSTRUCTION,OIB_CARRY_FORWARD from ORDER_INSTRUCTION" +
                    " where OIB_STATUS='Dealing'" +
                    " and OIB_INT_ORDINSTRUCT_ID=" + internalOINumber + " and OIB_SL_NO = " + serialNumber;

                dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetOIDealingRow",
                    string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtOI;
        }

        /// <summary>
        /// Orders the serials from highest to lowest so the scalar read picks up the highest. It
        /// returns 1 when nothing comes back or the read throws, so callers cannot tell an
        /// instruction with no rows from one whose top serial is 1.
        /// </summary>
        public int GetMaxOISerialNumber(double internalOINumber)
        {
            object objSerialNumber;
            int serialNumber = 1;

            string cmdText = "Select OIB_SL_NO from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber +
                " Order By OIB_SL_NO DESC";

            try
            {
                objSerialNumber = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", cmdText);
                if (objSerialNumber != null)
                {
                    serialNumber = Convert.ToInt32(objSerialNumber);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }
            return serialNumber;
        }

        /// <summary>
        /// Changes status and transcode only if the row at this serial still has status pstatus. If
        /// another update has already changed it, zero rows match and the call does nothing without
        /// raising an error.
        /// </summary>
        public void UpdateOIResponse(double internalOINumber, short serialNumber, string pstatus, string status, int transcode)
        {
            string strCMD = "Update ORDER_INSTRUCTION set OIB_STATUS='" + SqlQuote(status) +
                "', OIB_TRANSCODE= " + transcode + " where OIB_STATUS='" + SqlQuote(pstatus) + "' and OIB_INT_ORDINSTRUCT_ID= " +
                internalOINumber +
               " and OIB_SL_NO= " + serialNumber;
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }
        }

        /// <summary>
        /// Writes status, transcode, VWAP start fields, the NSE and BSE base volume and average
        /// price, client order id and price to the row at this serial, whatever status it has now.
        /// Failures are logged, not thrown.
        /// </summary>
        public void UpdateOIResponse(double internalOINumber, short serialNumber, string status, int transcode,
            string vwapStartDate, string vwapSt, string vwapEnd, double nseBaseVol, double nseBaseAtp,
            double bseBaseVol, double bseBaseAtp, string clordId, string securityID, double price)
        {
            string strCMD = "Update ORDER_INSTRUCTION set OIB_STATUS = '" + SqlQuote(status) +
                "' , OIB_TRANSCODE = " + transcode + ", OIB_VWAP_START_DATE = '" + SqlQuote(vwapStartDate) +
                "', OIB_VWAPST = '" + SqlQuote(vwapSt) + "', OIB_NSEBASE_AVG_PRICE = " + nseBaseAtp + " , OIB_NSEBASE_VOL = " + nseBaseVol +
                " , OIB_BSEBASE_AVG_PRICE = " + bseBaseAtp + " , OIB_BSEBASE_VOL = " + bseBaseVol + " , OIB_CLORD_ID ='" + SqlQuote(clordId) +
                "', OIB_PRICE = " + price +
                " where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber +
                "  and OIB_SL_NO= " + serialNumber + " ";
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }
        }

        /// <summary>
        /// Writes status, transcode, dealing instruction, the VWAP end value into OIB_VWAPET, and
        /// the NSE and BSE stop volumes for this serial's row.
        /// </summary>
        public void UpdateOIResponse(double internalOINumber, short serialNumber, string status, int transcode,
           string dealingInstruction, string vwapEnd, double nseStopVol, double bseStopVol)
        {
            string strCMD = "Update ORDER_INSTRUCTION set OIB_STATUS ='" + SqlQuote(status) + "', OIB_TRANSCODE = " + transcode +
                ", OIB_DEALING_INSTRUCTION ='" + SqlQuote(dealingInstruction) + "',OIB_VWAPET ='" + SqlQuote(vwapEnd) + "',OIB_NSE_STOP_VOL =" + nseStopVol +
                ",OIB_BSE_STOP_VOL =" + bseStopVol +
                " where OIB_INT_ORDINSTRUCT_ID =" + internalOINumber + " and OIB_SL_NO = " + serialNumber;

            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }

        }

        /// <summary>
        /// Writes status, transcode, dealing instruction, client order id and price for this
        /// serial's row. Any failure while building or running the command is logged.
        /// </summary>
        public void UpdateOIResponse(double internalOINumber, short serialNumber, string status, int transcode,
                  string dealingInstruction, string clordID, double price)
        {
            try
            {
                string strCMD = "Update ORDER_INSTRUCTION set OIB_STATUS ='" + SqlQuote(status) + "', OIB_TRANSCODE =" + transcode +
                    ", OIB_DEALING_INSTRUCTION ='" + SqlQuote(dealingInstruction) + "', OIB_CLORD_ID ='" + SqlQuote(clordID) + "', OIB_PRICE =" + price +
                    " where OIB_INT_ORDINSTRUCT_ID =" + internalOINumber + " and OIB_SL_NO =" + serialNumber;


                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strCMD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }

        }

        #endregion
    }
}
