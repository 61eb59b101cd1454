/*
 * Handles the server replies that carry dealer lists for the new order instruction form, and
 * drives the pick lists and field states around them. Active dealer replies arrive in "D" parts of
 * 25 entries and end with a "T" part. Each part fills existing slots of arrDealerSegStatus, while
 * the RE dealer reply appends 100 ids per "D" part to arrDealerId, and liNumOfDealerId counts how
 * many entries are still to come. On the "T" part the collected ids are looked up in DEALER_MASTER
 * and written row by row into the dealer list window held by the MDI form. Security and client
 * pick lists are also windows held on the MDI form: this form subscribes to their callbacks when
 * opening them and copies the chosen values back when the callbacks fire.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;

using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : System.Windows.Forms.Form
    {

        #region Response


        /// <summary>
        /// Parses one part of the active dealer reply and copies its entries into
        /// arrDealerSegStatus. The parse and Twiddle run before the try, so a failure there is not
        /// caught by this method's handler.
        /// </summary>
        private void ActiveDealerList(byte[] pbyteReceived)
        {
            int liLoopCounter = 0;
            INT_ACTIVE_DEALERS_LIST_RESP objActiveDealerListResp = new INT_ACTIVE_DEALERS_LIST_RESP();
            objActiveDealerListResp = StructureFactory<INT_ACTIVE_DEALERS_LIST_RESP>.GetStructure(pbyteReceived);
            objActiveDealerListResp.Twiddle();
            try
            {
                // A remaining count of zero means no entries are expected, so the buttons are
                // re-enabled and the reply is ignored.
                if (liNumOfDealerId == 0)
                {
                    btnActiveDealer.Enabled = true;
                    // The rule engine button stays disabled while OIValues is ACTIVEORDERS or
                    // COMPLETEDORDERS and is enabled otherwise. The same choice is repeated on
                    // every path that re-enables btnActiveDealer.
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                    return;
                }

                // A nonzero ErrorId skips the copy, writes the id to the label and re-enables the
                // buttons, and liNumOfDealerId is left as it was.
                if (objActiveDealerListResp.IntRespHeader.ErrorId == 0)
                {
                    // Slots already filled by earlier parts of this reply.
                    int liOffset = arrDealerSegStatus.Count - liNumOfDealerId;
                    // The offset is taken before liNumOfDealerId is reduced below. With 60 slots,
                    // the first D part writes 0..24 and leaves 35, the second writes 25..49 and
                    // leaves 10, and the T part writes 50..59 with a loop count of 10. Any other
                    // MsgType leaves the loop count at 0, so nothing is copied.
                    if (clsBALCommon.gobjclsFunction.getString(objActiveDealerListResp.MsgType) == "T")
                    {
                        liLoopCounter = liNumOfDealerId;
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(objActiveDealerListResp.MsgType) == "D")
                    {
                        liLoopCounter = 25;
                        liNumOfDealerId = liNumOfDealerId - liLoopCounter;
                    }

                    for (int i=0; i<liLoopCounter; i++)
                    {
                        // Only DealerId and SegmentString are copied. The element is read into a
                        // local, changed and stored back into the same slot, and the slot must
                        // already exist or the indexer throws.
                        SEGMENT_STATUS temp = arrDealerSegStatus[liOffset + i];
                        temp.DealerId = objActiveDealerListResp.SegmentStatus[i].DealerId;
                        temp.SegmentString = objActiveDealerListResp.SegmentStatus[i].SegmentString;
                        arrDealerSegStatus[liOffset + i] = temp;
                    }

                    // Only the T part triggers the lookup and display and re-enables the buttons.
                    // After a D part the buttons are left in their current state until the next
                    // part arrives.
                    if (clsBALCommon.gobjclsFunction.getString(objActiveDealerListResp.MsgType) == "T")
                    {
                        ShowActiveDealerList();

                        btnActiveDealer.Enabled = true;
                        if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                        {
                            btnRuleEngine.Enabled = false;
                        }
                        else
                        {
                            btnRuleEngine.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Error ids are appended on new lines, so earlier messages in the label are
                    // kept.
                    if (lblErrMessage.Text == string.Empty)
                        lblErrMessage.Text = "Error Id = " + objActiveDealerListResp.IntRespHeader.ErrorId.ToString();
                    else
                        lblErrMessage.Text += "\r\n" + "Error Id = " + objActiveDealerListResp.IntRespHeader.ErrorId.ToString();
                    
                    btnActiveDealer.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, "frmBulkAssign", "ActiveDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BUSINESSLAYER);
            }
        }

        /// <summary>
        /// Follows the same part-by-part flow as ActiveDealerList, but for the RE dealer reply. Ids
        /// are appended to arrDealerId in arrival order instead of being written at an offset, so
        /// anything already in that list stays ahead of this reply's ids.
        /// </summary>
        private void REDealerList(byte[] pbyteReceived)
        {
            int liLoopCounter = 0;
            INT_RE_DEALER_LIST_RESP objREDealerListResp = new INT_RE_DEALER_LIST_RESP();
            objREDealerListResp = StructureFactory<INT_RE_DEALER_LIST_RESP>.GetStructure(pbyteReceived);
            objREDealerListResp.Twiddle();
            try
            {
                if (liNumOfDealerId == 0)
                {
                    btnActiveDealer.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                    return;
                }

                if (objREDealerListResp.IntRespHeader.ErrorId == 0)
                {
                    if (objREDealerListResp.MsgType.ToString() == "T")
                    {
                        liLoopCounter = liNumOfDealerId;
                    }
                    else if (objREDealerListResp.MsgType.ToString() == "D")
                    {
                        // Each D part carries 100 ids. With 230 ids, two D parts add 200 and leave
                        // 30, and the T part adds the last 30.
                        liLoopCounter = 100;
                        liNumOfDealerId = liNumOfDealerId - liLoopCounter;
                    }

                    for (int i=0; i<liLoopCounter; i++)
                    {
                        arrDealerId.Add(objREDealerListResp.DealerId[i]);
                    }

                    // After the T part, arrDealerId holds every id received, and ShowREDealerList
                    // queries them all in one IN list.
                    if (objREDealerListResp.MsgType.ToString() == "T")
                    {
                        ShowREDealerList();

                        btnActiveDealer.Enabled = true;
                        if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                        {
                            btnRuleEngine.Enabled = false;
                        }
                        else
                        {
                            btnRuleEngine.Enabled = true;
                        }
                    }
                }
                else
                {
                    if (lblErrMessage.Text == string.Empty)
                        lblErrMessage.Text = "Error Id = " + objREDealerListResp.IntRespHeader.ErrorId.ToString();
                    else
                        lblErrMessage.Text += "\r\n" + "Error Id = " + objREDealerListResp.IntRespHeader.ErrorId.ToString();

                    btnActiveDealer.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, "frmBulkAssign", "ActiveDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BUSINESSLAYER);
            }
        }

        #endregion Response

        #region SelectDealer

        /// <summary>
        /// Looks up names and user types for the entries of arrDealerSegStatus and fills the dealer list window.
        /// </summary>
        private void ShowActiveDealerList()
        {
            string lstrDealerId = string.Empty;
            string lstrQuery = string.Empty;
            DataTable ldt_DealerList;
            string strDealerType = string.Empty;
            string[] arrSegment;
            string lstrEQ = string.Empty;
            string lstrFX = string.Empty;
            string lstrFO = string.Empty;
            string lstrCD = string.Empty;

            try
            {
                // Each id is quoted, with inner single quotes doubled, and followed by "' ,". For
                // ids 101 and 102 this builds "'101' ,'102' ,".
                for (int i = 0; i < arrDealerSegStatus.Count; i++)
                {
                    lstrDealerId += "'" + arrDealerSegStatus[i].DealerId.ToString().Replace("'", "''") + "' ,";
                }

                // Mid keeps everything but the last character, the trailing comma, giving "'101'
                // ,'102' " for the IN list. With no entries the length passed is -1, which makes
                // Mid throw, and the catch below logs it.
                lstrDealerId = Microsoft.VisualBasic.Strings.Mid(lstrDealerId, 1, lstrDealerId.Length - 1);

                lstrQuery = " select DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE ";
                lstrQuery += " from DEALER_MASTER ";
                lstrQuery += " where DM_UM_USER_ID in (" + lstrDealerId + ") ";
                lstrQuery += " order by DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE";

                // GetResultBulkOI runs the query. A null or empty table skips the display and
                // leaves the dealer list window untouched.
                ldt_DealerList = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(lstrQuery);
                if ((ldt_DealerList != null) && (ldt_DealerList.Rows.Count > 0))
                {
                    // The window is opened with the current dealer text and sized to the row count
                    // before any row is written by index.
                    clsMain.gobjFrmMdi.OpenDealer(txtDealer.Text);
                    clsMain.gobjFrmMdi.gobjfrmDealerList.SetRows(ldt_DealerList.Rows.Count);

                    for (int i = 0; i < ldt_DealerList.Rows.Count; i++)
                    {
                        // Only an exact match with the TRADER code is shown as trader. Every other
                        // user type, blank included, is shown as DEALER.
                        if (ldt_DealerList.Rows[i]["DM_UM_USER_TYPE"].ToString() == (char)ACTIVEDEALERTYPE.TRADER + "")
                        {
                            strDealerType = (char)ACTIVEDEALERTYPE.TRADER + "";
                        }
                        else
                        {
                            strDealerType = (char)ACTIVEDEALERTYPE.DEALER + "";
                        }

                        // Segment status for row i is the entry of the same dealer id.
                        string lstrUserId = ldt_DealerList.Rows[i]["DM_UM_USER_ID"].ToString();
                        // Rows come back sorted by user id, so they are matched by id rather than
                        // by position. The split on '|' must give at least four parts, or the
                        // index throws and the catch ends the loop with later rows unwritten.
                        // Position 0 feeds FO, 1 feeds EQ, 2 feeds CD and 3 feeds FX.
                        arrSegment = clsBALCommon.gobjclsFunction.getString(arrDealerSegStatus.Find(ldealer => ldealer.DealerId.ToString() == lstrUserId).SegmentString).Split('|');

                        if (arrSegment[1] == "A")
                            lstrEQ = "Active";
                        else if (arrSegment[1] == "I")
                            lstrEQ = "Inactive";

                        if (arrSegment[3] == "A")
                            lstrFX = "Active";
                        else if (arrSegment[3] == "I")
                            lstrFX = "Inactive";

                        if (arrSegment[0] == "A")
                            lstrFO = "Active";
                        else if (arrSegment[0] == "I")
                            lstrFO = "Inactive";

                        if (arrSegment[2] == "A")
                            lstrCD = "Active";
                        else if (arrSegment[2] == "I")
                            lstrCD = "Inactive";

                        if (clsMain.gobjFrmMdi.gobjfrmDealerList != null)
                        {
                            // Passes the row index, id, name, type and the four segment texts, in
                            // EQ, FX, FO, CD order.
                            clsMain.gobjFrmMdi.gobjfrmDealerList.ShowActiveDealerList(i, ldt_DealerList.Rows[i]["DM_UM_USER_ID"].ToString(), ldt_DealerList.Rows[i]["DM_EM_NAME"].ToString(), strDealerType, lstrEQ, lstrFX, lstrFO, lstrCD);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, "frmNewOI", "ShowActiveDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BUSINESSLAYER);
            }
        }

        /// <summary>
        /// Runs the same DEALER_MASTER lookup as ShowActiveDealerList, but builds it from
        /// arrDealerId and has no segment status. The whole table, the row index and the type are
        /// handed to the dealer list window for each row.
        /// </summary>
        private void ShowREDealerList()
        {
            string lstrDealerId = string.Empty;
            string lstrQuery = string.Empty;
            DataTable ldt_DealerList;
            string strDealerType = string.Empty;

            try
            {
                // Quoting and trimming of the trailing comma work as in ShowActiveDealerList,
                // including the throw when arrDealerId is empty.
                for (int i = 0; i < arrDealerId.Count; i++)
                {
                    lstrDealerId += "'" + arrDealerId[i].ToString().Replace("'", "''") + "' ,";
                }

                lstrDealerId = Microsoft.VisualBasic.Strings.Mid(lstrDealerId, 1, lstrDealerId.Length - 1);

                lstrQuery = " select DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE ";
                lstrQuery += " from DEALER_MASTER ";
                lstrQuery += " where DM_UM_USER_ID in (" + lstrDealerId + ") ";
                lstrQuery += " order by DM_UM_USER_ID, DM_EM_NAME, DM_UM_USER_TYPE";

                ldt_DealerList = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(lstrQuery);
                if ((ldt_DealerList != null) && (ldt_DealerList.Rows.Count > 0))
                {
                    clsMain.gobjFrmMdi.OpenDealer(txtDealer.Text);
                    clsMain.gobjFrmMdi.gobjfrmDealerList.SetRows(ldt_DealerList.Rows.Count);

                    for (int i = 0; i < ldt_DealerList.Rows.Count; i++)
                    {
                        if (ldt_DealerList.Rows[i]["DM_UM_USER_TYPE"].ToString() == (char)ACTIVEDEALERTYPE.TRADER + "")
                        {
                            strDealerType = (char)ACTIVEDEALERTYPE.TRADER + "";
                        }
                        else
                        {
                            strDealerType = (char)ACTIVEDEALERTYPE.DEALER + "";
                        }

                        if (clsMain.gobjFrmMdi.gobjfrmDealerList != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmDealerList.ShowREDealerList(i, ldt_DealerList, strDealerType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, "frmNewOI", "ShowREDealerList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BUSINESSLAYER);
            }
        }

        /// <summary>
        /// Handles the error reply for a dealer list request by appending its text to the message
        /// label and re-enabling both buttons. liNumOfDealerId and the collected lists are not
        /// changed here.
        /// </summary>
        private void ActiveDealerListErr(byte[] pbyteReceived)
        {
            INT_RE_DEALER_LIST_ERROR_RESP objStructure = new INT_RE_DEALER_LIST_ERROR_RESP();
            objStructure = StructureFactory<INT_RE_DEALER_LIST_ERROR_RESP>.GetStructure(pbyteReceived);
            objStructure.Twiddle();

            try
            {
                if (lblErrMessage.Text == string.Empty)
                    lblErrMessage.Text = clsBALCommon.gobjclsFunction.getString(objStructure.ErrString);
                else
                    lblErrMessage.Text += "\r\n" + clsBALCommon.gobjclsFunction.getString(objStructure.ErrString);

                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ACTIVEORDERS || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETEDORDERS)  
                {
                    btnRuleEngine.Enabled = false;
                }
                else
                {
                    btnRuleEngine.Enabled = true;
                }
                btnActiveDealer.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, "frmNewOI", "ActiveDealerListErr", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BUSINESSLAYER);
            }
        }

        #endregion SelectDealer

        #region Functions

        /// <summary>
        /// Opens the security pick list held on the MDI form, creating it on first use, and passes
        /// the current exchange, symbol and instrument. Strike, expiry and option type are passed
        /// only for non-EQUITY instruments. Each call adds one SetSecurityDataSent subscription,
        /// and the callback removes one when a security is picked.
        /// </summary>
        private void ShowSecurityList()
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.DEPTHWindow;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurity.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                
                if(cboInstrument.Text.ToString()!= "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text.ToString();
                    // Expiry goes over as DateTime.ToString in the current culture.
                    // SetSecurityDataSent later reads the returned value back with DateTime.Parse.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtpExpiryDate.Value.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                }

                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.DEPTHWindow;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurity.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();

                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtpExpiryDate.Value.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                }

                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                // LoadForm is called only on this reuse path, after the new values are set, and
                // the window is then brought to the front.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
            }
        }

        /// <summary>
        /// Callback from the security list. It acts only for DEPTHWindow and only while the list
        /// window exists.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if ((penumForm == clsConstantsEnums.EnumForms.DEPTHWindow) && (clsMain.gobjFrmMdi.gobjfrmSecurityList != null))
            {
                cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                txtSecurity.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    // For market type SS only the expiry is copied and getExpiryDate is called.
                    // Otherwise strike and option type are copied too. DateTime.Parse throws if
                    // Expiry is not a date, and this method has no catch.
                    if (cboMktType.Text != "SS")
                    {
                        dtpExpiryDate.Value = DateTime.Parse(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString());
                        txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    else
                    {
                        dtpExpiryDate.Value = DateTime.Parse(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString());
                        getExpiryDate();
                    }
                }
                // Removing a new delegate for the same method and target removes the subscription
                // added by ShowSecurityList. The window is hidden rather than closed, so
                // ShowSecurityList reuses the same instance next time.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
            }
        }

        /// <summary>
        /// Opens the client pick list, creating it when the MDI form holds none. A new window is
        /// tagged DEPTHWindow. A reused one is tagged NONE, given the trimmed client id, subscribed
        /// again and activated, and then checkForRetainClient runs.
        /// </summary>
        private void ShowClientList()
        {
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.DEPTHWindow;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.NONE;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();

                checkForRetainClient();
            }
        }

        /// <summary>
        /// Acts only when the callback reports DEPTHWindow. The window is closed and the MDI
        /// reference cleared, so the next ShowClientList builds a fresh window with a single
        /// subscription.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            if ((penumForm == clsConstantsEnums.EnumForms.DEPTHWindow) && (clsMain.gobjFrmMdi.gobjfrmClientList != null))
            {
                txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }

        /// <summary>
        /// Fills a drop-down with security ids or symbols that start with the typed text and shows
        /// it under this form. A new frmList is created on every call, and IsSecListFrmEq is set to
        /// true before the query runs.
        /// </summary>
        private void SecuritySearch()
        {
            string lstrQuery;
            string lstrInstType = string.Empty;
            string lstrExchId = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSecurity.Left;
                clsBALCommon.gobjclsVariable.IsSecListFrmEq = true;

                // Single quotes are doubled in every value put into the SQL. For typed text R'X
                // the pattern becomes LIKE 'R''X%'.
                lstrInstType = cboInstrument.Text.Trim().Replace("'", "''");
                lstrExchId = cboExchange.Text.Trim().Replace("'", "''");
                string lstrSecurity = txtSecurity.Text.Replace("'", "''");

                // For EQUITY the query searches SEM_SMST_SECURITY_ID, and drops the instrument and
                // exchange filters when the exchange is ALL. Other instruments search SYMBOL and
                // always filter by instrument and exchange.
                if (cboInstrument.Text.ToString() == "EQUITY")
                {
                    if (lstrExchId != "ALL")
                        lstrQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + lstrSecurity + "%' and INSTRUMENT_NAME='" + lstrInstType + "' and SEM_EXM_EXCH_ID = '" + lstrExchId + "' ";
                    else
                        lstrQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + lstrSecurity + "%'";
                }
                else
                {
                    lstrQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + lstrSecurity + "%' and INSTRUMENT_NAME='" + lstrInstType + "' and SEM_EXM_EXCH_ID = '" + lstrExchId + "' ";
                }

                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                
                // A null table leaves the list empty. Only the first column of each row is added.
                if (dt != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();

                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dt.Rows[i][0]);
                        }
                    }
                }
                // Places the list 2 pixels below this form, lined up under the security box and as
                // wide as it.
                clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + this.Height + 2;
                clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSecurity.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = txtSecurity.Width;
                // The modal list is shown only when the search found something, with the first
                // item preselected. ShowDialog blocks until the list closes.
                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.DEPTHWindow;
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BUSINESSLAYER, ex);
            }
        }

        #endregion Functions

        #region Methods

        /// <summary>
        /// Puts a chosen security into the box. checkForRetainClient runs only for a non-EQUITY
        /// instrument outside market type SS.
        /// </summary>
        internal void SetSecurity(string security)
        {
            txtSecurity.Text = security;
            if (cboInstrument.Text.ToString() != "EQUITY" && cboMktType.Text != "SS")
                checkForRetainClient();
        }

        /// <summary>
        /// Market type SS shows the spread panel and relabels the price as a difference. Otherwise
        /// the normal panel is shown, enabled only for non-EQUITY instruments. Outside SS,
        /// pnlSpread is hidden but its Enabled flag is not reset.
        /// </summary>
        private void EnableDisablePanel()
        {
            if (cboMktType.Text != "SS")
            {
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    pnlNormal.Visible = true;
                    pnlNormal.Enabled = true;
                    pnlSpread.Visible = false;
                    lblPrice.Text = "Price";
                }
                else
                {
                    pnlNormal.Visible = true;
                    pnlNormal.Enabled = false;
                    pnlSpread.Visible = false;
                    lblPrice.Text = "Price";
                }
            }
            else
            {
                pnlNormal.Visible = false;
                pnlNormal.Enabled = false;
                pnlSpread.Visible = true;
                pnlSpread.Enabled = true;
                lblPrice.Text = "Price Diff";
            }
        }

        /// <summary>
        /// Sets which contract fields accept input. ALL and EQUITY disable all three fields, and
        /// futures enable only expiry. The futures table is checked before the options table, and
        /// an instrument found in neither leaves the fields as they were.
        /// </summary>
        private void EnableDisableFields()
        {
            if (cboInstrument.Text == "ALL" || cboInstrument.Text == "EQUITY")
            {
                this.dtpExpiryDate.Enabled = false;
                this.txtStrikePrice.Enabled = false;
                this.cboOptType.Enabled = false;
                return;
            }

            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
            {
                this.dtpExpiryDate.Enabled = true;
                this.txtStrikePrice.Enabled = false;
                this.cboOptType.Enabled = false;
                return;
            }

            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
            {
                this.dtpExpiryDate.Enabled = true;
                // An options instrument clears the strike and reloads the option types through
                // InitializeOptionType.
                this.txtStrikePrice.Text = string.Empty;
                this.txtStrikePrice.Enabled = true;
                this.cboOptType.Enabled = true;
                InitializeOptionType();
            }
        }

        /// <summary>
        /// Market and stop orders put the _market text in the price box and lock it. Any other type
        /// clears the box, so changing the order type drops a price the user typed. Trigger price
        /// is enabled only for stop and stop-limit, so a stop order has a locked price and an open
        /// trigger.
        /// </summary>
        private void EnableDisablePriceFields()
        {
            if (cboOIType.Text == _market || cboOIType.Text == _stop )
            {
                txtPrice.Text = _market;
                txtPrice.Enabled = false;
            }
            else
            {
                txtPrice.Text = string.Empty;
                txtPrice.Enabled = true;
            }

            if (cboOIType.Text == _stop || cboOIType.Text == _stopLimit)
            {
                this.txtTriggerPrice.Enabled = true;
            }
            else
            {
                this.txtTriggerPrice.Enabled = false;
            }
        }

        #endregion //Methods
    }
}
