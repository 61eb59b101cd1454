/*
 * Builds and drives the slice-browsing side of the form: a tree with three fixed branches, holding
 * sliced order instructions under key "A", clients under "B" and securities under "C". The tree is
 * filled from ORDER_SLICING and from the latest 'Dealing' row of ORDER_INSTRUCTION for each
 * instruction. After building it, ShowTreeView replays a left click on one node through
 * tvModCanSlice_NodeMouseClick to load the grid. fpsModCanSlice_CellClick keeps the checkbox
 * column, the header checkbox, the selected-order count miNoofOrdSel and btnModify in step, and
 * copies the active row into the modify boxes. Load_RefPrice_Combo and FillRefLimitPrice set up
 * the reference and limit price boxes, and PopulateExchange fills the exchange filter;
 * clsVariables.isBlotterMultiselected switches both the price choices and the instruction query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Collections.Generic;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmModCanSlicedOrder : Form
    {
        /// <summary>
        /// Fills the reference-price choices and selects the first. The multiselect list leaves out
        /// _mcMYPRICE, and since FillRefLimitPrice enables txtRefPrice only for that choice, the
        /// reference price cannot be typed when several blotter orders are selected.
        /// </summary>
        private void Load_RefPrice_Combo()
        {
            cboPTPrice.Items.Clear();
            if (!(clsVariables.isBlotterMultiselected))
            {
                cboPTPrice.Items.Add(_mcLTP);
                cboPTPrice.Items.Add(_mcASK);
                cboPTPrice.Items.Add(_mcBID);
                cboPTPrice.Items.Add(_mMKT);
                cboPTPrice.Items.Add(_mcMIDPRICE);
                cboPTPrice.Items.Add(_mcMYPRICE);
                cboPTPrice.Items.Add(_mcTICKFAVOUR);
                cboPTPrice.Items.Add(_mcTICKADVERSE);
                cboPTPrice.SelectedIndex = 0;
            }
            else
            {
                cboPTPrice.Items.Add(_mcLTP);
                cboPTPrice.Items.Add(_mcASK);
                cboPTPrice.Items.Add(_mcBID);
                cboPTPrice.Items.Add(_mMKT);
                cboPTPrice.Items.Add(_mcMIDPRICE);
                cboPTPrice.Items.Add(_mcTICKFAVOUR);
                cboPTPrice.Items.Add(_mcTICKADVERSE);
                cboPTPrice.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the tree and empties the grid, then loads the grid by simulating a click. Each
        /// instruction becomes a child of "A"; each distinct client and security is added once
        /// under "B" and "C", with keys "BB" and "CC" plus the id. The click goes to the
        /// instruction matching SelectedOINumber, or to the "A" branch when none matches.
        /// </summary>
        private void ShowTreeView()
        {
            TreeNode tvnRootNode = new TreeNode(),
                     tvnSecondLvlNode = new TreeNode(),
                     tvnThirdLvlNode = new TreeNode(),
                     tvn4thLvlNode = new TreeNode();
            string sLnkWht = string.Empty;
            string strSql = string.Empty;
            DataTable dtOIPool,
                      dtDetails;
            string strExch = string.Empty;
            string SecurityOI = string.Empty;
            TreeNode OINodeFirst = new TreeNode();
            // Starts as a click on a detached node and is replaced once a matching instruction, or
            // the "A" branch, is known.
            TreeNodeMouseClickEventArgs e = new TreeNodeMouseClickEventArgs(tvnRootNode, MouseButtons.Left, 1, 0, 0);

            // Track the client and security ids already placed, so instructions sharing a client
            // or security add a single node.
            Dictionary<string, string> dicClient = new Dictionary<string, string>();
            Dictionary<string, string> dicSecurity = new Dictionary<string, string>();

            bool Selectednode = false;

            try
            {
                tvModCanSlice.HideSelection = false;
                tvModCanSlice.Nodes.Clear();
                fpsModCanSlice_Sheet1.Rows.Clear();

                // In multiselect mode the instructions come from BulkOINumberList, narrowed by a
                // LIKE match on exchange unless "ALL" is chosen; both queries keep only rows with
                // OS_BULK_SLICE 'N'.
                if (clsVariables.isBlotterMultiselected)
                {
                    if (cboExchange.Text == "ALL")
                    {
                        strExch = "*";
                    }
                    else
                    {
                        // Single quotes are doubled so the exchange name can sit inside a SQL
                        // string literal.
                        strExch = cboExchange.Text.Replace("'", "''");
                    }

                    // The Tag of each branch and of its children holds the branch's constant.
                    // fpsModCanSlice_CellClick compares the selected node's Tag with _mcOI and its
                    // Name with "A" to decide whether btnModify may be enabled.
                    tvnRootNode = tvModCanSlice.Nodes.Add("A", _mcOI, 0); //adding the treenode with key "A"
                    tvnRootNode.Tag = _mcOI;
                    tvnRootNode.SelectedImageIndex = 0;
                    tvnRootNode.Expand();

                    tvnSecondLvlNode = tvModCanSlice.Nodes.Add("B", _mcCLI, 2); //adding the treenode with key "B"
                    tvnSecondLvlNode.Tag = _mcCLI;
                    tvnSecondLvlNode.SelectedImageIndex = 2;
                    tvnSecondLvlNode.Expand();

                    tvnThirdLvlNode = tvModCanSlice.Nodes.Add("C", _mcSEC, 4); //adding the treenode with key "C"
                    tvnThirdLvlNode.Tag = _mcSEC;
                    tvnThirdLvlNode.SelectedImageIndex = 4;
                    tvnThirdLvlNode.Expand();

                    tvModCanSlice.SelectedNode = tvnRootNode;

                    if (cboExchange.Text == "ALL")
                    {
                        // BulkOINumberList is placed directly inside the IN list, so it must
                        // already be a comma-separated list of numbers.
                        strSql = "SELECT DISTINCT OS_INTERNALREFID FROM ORDER_SLICING where OS_INTERNALREFID in( " + BulkOINumberList + ") and OS_BULK_SLICE=\'N\'";
                        dtOIPool = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSql);
                    }
                    else
                    {
                        strSql = "SELECT DISTINCT OS_INTERNALREFID FROM ORDER_SLICING where OS_INTERNALREFID in( " + BulkOINumberList + ") and OS_EXCH_ID like \'" + strExch + "\' and OS_BULK_SLICE=\'N\'";
                        dtOIPool = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSql);
                    }
                    // Level-1 -- So add all the OI's as level-1
                    if (dtOIPool != null && dtOIPool.Rows.Count > 0)
                    {
                        foreach (DataRow drOI in dtOIPool.Rows)
                        {
                            // The key "AA" plus the instruction number lets each instruction node
                            // be found by key under the "A" branch.
                            sLnkWht = "AA" + drOI["OS_InternalRefId"].ToString();

                            tvnRootNode = tvModCanSlice.Nodes["A"];
                            tvnRootNode = tvnRootNode.Nodes.Add(sLnkWht, drOI["OS_InternalRefId"].ToString(), 1);
                            OINodeFirst = tvnRootNode;
                            tvnRootNode.Tag = _mcOI;

                            // Takes the ORDER_INSTRUCTION row with the highest OIB_SL_NO among
                            // this instruction's rows in status 'Dealing'. Without such a row the
                            // instruction's node stays, labelled with its bare number, but no
                            // client or security node is added for it.
                            dtDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT OIB_CLORD_ID,OIB_CLIENT_ID,OIB_COMB_EXPDATE,OIB_SECURITY_ID,OIB_INSTRUMENT,OIB_SYMBOL,OIB_EXPDATE,OIB_STRIKE_PRICE,OIB_OPTION_TYPE,OIB_SIDE from ORDER_INSTRUCTION where OIB_SL_NO = (Select max(OIB_SL_NO) from ORDER_INSTRUCTION A where A.OIB_INT_ORDINSTRUCT_ID = " + drOI["OS_InternalRefId"].ToString() + " and A.OIB_STATUS = \'Dealing\')" + "and OIB_INT_ORDINSTRUCT_ID = " + drOI["OS_InternalRefId"].ToString());
                            if (dtDetails == null || dtDetails.Rows.Count == 0)
                            {
                                continue;
                            }

                            // The label format "number ( client order id)" matters: the final
                            // selection compares it with SelectedOINumber + " ( " + SelectedOMSID
                            // + ")", and FillRefLimitPrice takes the text before '(' as the
                            // instruction number. For 1205 with client order id 77 the label is
                            // "1205 ( 77)".
                            tvnRootNode.Text = drOI["OS_InternalRefId"].ToString() + " ( " + dtDetails.Rows[0]["OIB_CLORD_ID"].ToString() + ")";
                            tvnRootNode.SelectedImageIndex = 1;

                            tvnRootNode.Expand();
                            tvModCanSlice.SelectedNode = tvnRootNode;

                            // Matching is by string, so SelectedOINumber must print exactly as the
                            // database value does.
                            if (SelectedOINumber == drOI["OS_InternalRefId"].ToString())
                            {
                                e = new TreeNodeMouseClickEventArgs(tvnRootNode, MouseButtons.Left, 1, 0, 0);
                                Selectednode = true;
                            }

                            // Client
                            if (!(dicClient.ContainsKey(dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString())))
                            {
                                dicClient.Add(dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString(), dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString());
                                sLnkWht = "BB" + dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString();

                                if (!tvnSecondLvlNode.Nodes.ContainsKey(sLnkWht))
                                {
                                    tvn4thLvlNode = new TreeNode();
                                    tvn4thLvlNode = tvn4thLvlNode.Nodes.Add(sLnkWht, dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString(), 3);
                                    tvn4thLvlNode.Tag = _mcCLI;
                                    tvn4thLvlNode.SelectedImageIndex = 3;
                                    tvnSecondLvlNode.Nodes.Add(tvn4thLvlNode);
                                    tvnSecondLvlNode.Expand();
                                    tvModCanSlice.SelectedNode = tvnSecondLvlNode;
                                }
                            }

                            //Security
                            if (!(dicSecurity.ContainsKey(dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString())))
                            {
                                dicSecurity.Add(dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString(), dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString());
                                sLnkWht = "CC" + dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString();
                                // Sides B and S show the combined expiry OIB_COMB_EXPDATE, while
                                // any other side shows OIB_EXPDATE. A strike of "0" and empty
                                // parts are dropped, but their separating spaces stay, so the
                                // label can contain double spaces.
                                if (dtDetails.Rows[0]["OIB_SIDE"].ToString() == "B" || dtDetails.Rows[0]["OIB_SIDE"].ToString() == "S")
                                {
                                    SecurityOI = (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_COMB_EXPDATE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_COMB_EXPDATE"].ToString()) + " " + (dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString() == "0" ? string.Empty : dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString());
                                }
                                else
                                {
                                    SecurityOI = (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_EXPDATE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_EXPDATE"].ToString()) + " " + (dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString() == "0" ? string.Empty : dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString());
                                }

                                // The key check guards the tree itself, in addition to the
                                // dictionary check above.
                                if (!tvnThirdLvlNode.Nodes.ContainsKey(sLnkWht))
                                {
                                    tvn4thLvlNode = new TreeNode();
                                    tvn4thLvlNode = tvn4thLvlNode.Nodes.Add(sLnkWht, SecurityOI, 5);
                                    tvn4thLvlNode.Tag = _mcSEC;
                                    tvn4thLvlNode.SelectedImageIndex = 5;
                                    tvnThirdLvlNode.Nodes.Add(tvn4thLvlNode);
                                    tvnThirdLvlNode.Expand();
                                    tvModCanSlice.SelectedNode = tvnThirdLvlNode;
                                }
                            }
                        }

                        // With no match, the click and the selection go to the parent of the last
                        // instruction node added, which is the "A" branch; OINodeFirst is
                        // reassigned on every pass and so also holds that last node.
                        if (!Selectednode)
                        {
                            e = new TreeNodeMouseClickEventArgs(tvnRootNode.Parent, MouseButtons.Left, 1, 0, 0);
                            tvModCanSlice.SelectedNode = OINodeFirst.Parent;
                            Selectednode = false;
                        }
                    }

                    if (e == null)
                    {
                        e = new TreeNodeMouseClickEventArgs(tvnRootNode, MouseButtons.Left, 1, 0, 0);
                    }


                }
                else
                {
                    // Single-selection mode repeats the same build over all instructions with
                    // OS_BULK_SLICE 'N', filtering on exact exchange equality unless "ALL" is
                    // chosen.
                    if (cboExchange.Text == "ALL")
                    {
                        strExch = "*";
                    }
                    else
                    {
                        strExch = cboExchange.Text.Replace("'", "''");
                    }

                    tvnRootNode = tvModCanSlice.Nodes.Add("A", _mcOI, 0); //adding the treenode with key "A"
                    tvnRootNode.Tag = _mcOI;
                    tvnRootNode.SelectedImageIndex = 0;
                    tvnRootNode.Expand();
                    tvModCanSlice.SelectedNode = tvnRootNode;

                    tvnSecondLvlNode = tvModCanSlice.Nodes.Add("B", _mcCLI, 2); //adding the treenode with key "B"
                    tvnSecondLvlNode.Tag = _mcCLI;
                    tvnSecondLvlNode.SelectedImageIndex = 2;
                    tvnSecondLvlNode.Expand();

                    tvnThirdLvlNode = tvModCanSlice.Nodes.Add("C", _mcSEC, 4); //adding the treenode with key "C"
                    tvnThirdLvlNode.Tag = _mcSEC;
                    tvnThirdLvlNode.SelectedImageIndex = 4;
                    tvnThirdLvlNode.Expand();

                    if (cboExchange.Text == "ALL")
                    {
                        strSql = "SELECT DISTINCT OS_INTERNALREFID FROM ORDER_SLICING where OS_BULK_SLICE=\'N\'";
                        dtOIPool = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSql);
                    }
                    else
                    {
                        strSql = "SELECT DISTINCT OS_INTERNALREFID FROM ORDER_SLICING where OS_EXCH_ID = \'" + strExch + "\'and OS_BULK_SLICE=\'N\'";
                        dtOIPool = clsBALCommon.gobjclsorderBlotter.GetSliceData(strSql);
                    }

                    // Level-1 -- So add all the OI's as level-1
                    if (dtOIPool != null && dtOIPool.Rows.Count > 0)
                    {
                        foreach (DataRow drOINumber in dtOIPool.Rows)
                        {
                            sLnkWht = "AA" + drOINumber["OS_InternalRefId"].ToString();

                            tvnRootNode = tvModCanSlice.Nodes["A"];
                            tvnRootNode = tvnRootNode.Nodes.Add(sLnkWht, drOINumber["OS_InternalRefId"].ToString(), 1);
                            OINodeFirst = tvnRootNode;
                            tvnRootNode.Tag = _mcOI;

                            dtDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT OIB_CLORD_ID,OIB_CLIENT_ID,OIB_COMB_EXPDATE,OIB_SECURITY_ID,OIB_INSTRUMENT,OIB_SYMBOL,OIB_EXPDATE,OIB_STRIKE_PRICE,OIB_OPTION_TYPE,OIB_SIDE from ORDER_INSTRUCTION where OIB_SL_NO = (Select max(OIB_SL_NO) from ORDER_INSTRUCTION A where A.OIB_INT_ORDINSTRUCT_ID = " + drOINumber["OS_InternalRefId"].ToString() + " and A.OIB_STATUS = \'Dealing\')" + "and OIB_INT_ORDINSTRUCT_ID = " + drOINumber["OS_InternalRefId"].ToString());
                            if (dtDetails == null || dtDetails.Rows.Count == 0)
                            {
                                continue;
                            }

                            tvnRootNode.Text = drOINumber["OS_InternalRefId"].ToString() + " ( " + dtDetails.Rows[0]["OIB_CLORD_ID"].ToString() + ")";
                            tvnRootNode.SelectedImageIndex = 1;

                            tvnRootNode.Expand();
                            tvModCanSlice.SelectedNode = tvnRootNode;

                            if (SelectedOINumber == drOINumber["OS_InternalRefId"].ToString())
                            {
                                e = new TreeNodeMouseClickEventArgs(tvnRootNode, MouseButtons.Left, 1, 0, 0);
                                Selectednode = true;
                            }

                            // Client
                            if (!(dicClient.ContainsKey(dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString())))
                            {
                                dicClient.Add(dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString(), dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString());
                                sLnkWht = "BB" + dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString();

                                if (!tvnSecondLvlNode.Nodes.ContainsKey(sLnkWht))
                                {
                                    tvn4thLvlNode = new TreeNode();
                                    tvn4thLvlNode = tvn4thLvlNode.Nodes.Add(sLnkWht, dtDetails.Rows[0]["OIB_CLIENT_ID"].ToString(), 3);
                                    tvn4thLvlNode.Tag = _mcCLI;
                                    tvn4thLvlNode.SelectedImageIndex = 3;
                                    tvnSecondLvlNode.Nodes.Add(tvn4thLvlNode);
                                    tvnSecondLvlNode.Expand();
                                    tvModCanSlice.SelectedNode = tvnSecondLvlNode;
                                }
                            }

                            //Security
                            if (!(dicSecurity.ContainsKey(dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString())))
                            {
                                dicSecurity.Add(dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString(), dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString());
                                sLnkWht = "CC" + dtDetails.Rows[0]["OIB_SECURITY_ID"].ToString();
                                if (dtDetails.Rows[0]["OIB_SIDE"].ToString() == "B" || dtDetails.Rows[0]["OIB_SIDE"].ToString() == "S")
                                {
                                    SecurityOI = (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_COMB_EXPDATE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_COMB_EXPDATE"].ToString()) + " " + (dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString() == "0" ? string.Empty : dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString());
                                }
                                else
                                {
                                    SecurityOI = (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_INSTRUMENT"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_SYMBOL"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_EXPDATE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_EXPDATE"].ToString()) + " " + (dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString() == "0" ? string.Empty : dtDetails.Rows[0]["OIB_STRIKE_PRICE"].ToString()) + " " + (string.IsNullOrEmpty(dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString()) ? string.Empty : dtDetails.Rows[0]["OIB_OPTION_TYPE"].ToString());
                                }

                                if (!tvnThirdLvlNode.Nodes.ContainsKey(sLnkWht))
                                {
                                    tvn4thLvlNode = new TreeNode();
                                    tvn4thLvlNode = tvn4thLvlNode.Nodes.Add(sLnkWht, SecurityOI, 5);
                                    tvn4thLvlNode.Tag = _mcSEC;
                                    tvn4thLvlNode.SelectedImageIndex = 5;
                                    tvnThirdLvlNode.Nodes.Add(tvn4thLvlNode);
                                    tvnThirdLvlNode.Expand();
                                    tvModCanSlice.SelectedNode = tvnThirdLvlNode;
                                }
                            }
                        }

                        if (!Selectednode)
                        {
                            e = new TreeNodeMouseClickEventArgs(tvnRootNode.Parent, MouseButtons.Left, 1, 0, 0);
                            tvModCanSlice.SelectedNode = OINodeFirst.Parent;
                            Selectednode = false;
                        }
                    }

                    if (e == null)
                    {
                        e = new TreeNodeMouseClickEventArgs(tvnRootNode, MouseButtons.Left, 1, 0, 0);
                    }
                }
                dicClient.Clear();
                dicSecurity.Clear();

                object s = new object();
                // The synthetic click loads the grid for the node chosen above.
                this.tvModCanSlice_NodeMouseClick(s, e);
                // Afterwards the visible selection is set: the "A" branch in multiselect mode,
                // otherwise the instruction whose label matches SelectedOINumber and
                // SelectedOMSID. With no match, the selection left by the build remains.
                if (clsVariables.isBlotterMultiselected)
                {
                    tvModCanSlice.SelectedNode = OINodeFirst.Parent;
                }
                else
                {
                    for (int intNode = 0; intNode < tvModCanSlice.Nodes[0].Nodes.Count; intNode++)
                    {
                        if (tvModCanSlice.Nodes[0].Nodes[intNode].Text == SelectedOINumber + " ( " + SelectedOMSID + ")")
                        {
                            tvModCanSlice.SelectedNode = tvModCanSlice.Nodes[0].Nodes[intNode];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at EMERGENCY criticality; the tree keeps whatever was built
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info_Error_Log, "SHOWTREE", string.Empty, ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.EMERGENCY, clsConstantsEnums.EnumRespOutputColor.WRITE, string.Empty, clsConstantsEnums.EnumRequestType.Get);
            }
        }

        /// <summary>
        /// Wraps the exchange load so that a failure while filling the list is logged rather than
        /// raised.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                PopulateExchange();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info_Error_Log, "frmModCanSliceOrder-PopulateData", "Exception", ex,
                                                           string.Empty, clsConstantsEnums.EnumCriticality.ALERT, clsConstantsEnums.EnumRespOutputColor.WRITE,
                                                           string.Empty, clsConstantsEnums.EnumRequestType.Get);
            }
        }

        /// <summary>
        /// The shared helper takes the combo as a ref object, so it is boxed into a local first.
        /// Index 1, the second entry, is selected once any items exist.
        /// </summary>
        private void PopulateExchange()
        {
            object cboExchange = this.cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref cboExchange, true);
            if (this.cboExchange.Items.Count > 0)
            {
                this.cboExchange.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Handles clicks in the order grid. A header click on column 0 toggles every row's
        /// checkbox, and a click on a row's column 0 toggles that row and keeps the header checkbox
        /// in line. If the modify group is visible, the active row's quantity and price are then
        /// copied into the edit boxes. Otherwise miNoofOrdSel is updated: btnModify is disabled on
        /// a tick and re-enabled when the count returns to 0 on an instruction node.
        /// </summary>
        private void fpsModCanSlice_CellClick(object sender, CellClickEventArgs e)
        {
            int miVisibleRow = 0;
            try
            {
                // While a single-row modification is in progress, clicks are ignored;
                // btnMSave_Click clears the flag.
                if (singleRowModify)
                {
                    return;
                }

                if (e.ColumnHeader)
                {
                    if (e.Column == 0)
                    {
                        // Unchecking all sets miNoofOrdSel to 1 and clears the boxes of rows that
                        // have a serial in column 1.
                        if (Convert.ToBoolean(fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                            miNoofOrdSel = 1;
                            for (int i = 0; i < this.fpsModCanSlice_Sheet1.RowCount; i++)
                            {
                                if (fpsModCanSlice_Sheet1.Cells[i, 1].Value != null)
                                {
                                    fpsModCanSlice_Sheet1.Cells[i, 0].Value = false;
                                }
                            }
                        }
                        else
                        {
                            // Checking all ticks only rows with a serial in column 1, but the
                            // count rises for every row of RowCount and is then reduced by one: 10
                            // rows give miNoofOrdSel 9.
                            fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                            miNoofOrdSel = 0;
                            for (int i = 0; i < this.fpsModCanSlice_Sheet1.RowCount; i++)
                            {
                                if (fpsModCanSlice_Sheet1.Cells[i, 1].Value != null)
                                {
                                    fpsModCanSlice_Sheet1.Cells[i, 0].Value = true;
                                }
                                miNoofOrdSel = miNoofOrdSel + 1;
                            }
                            miNoofOrdSel = miNoofOrdSel - 1;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.fpsModCanSlice_Sheet1.RowCount; i++)
                    {
                        // Only an unlocked checkbox in the clicked row is toggled; the loop visits
                        // every row to find it.
                        if (e.Column == 0 && i == e.Row && fpsModCanSlice_Sheet1.Cells[i, 0].Locked == false)
                        {
                            if (Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[i, 0].Value))
                            {
                                fpsModCanSlice_Sheet1.Cells[i, 0].Value = false;
                                if (Convert.ToBoolean(fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value))
                                {
                                    fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                }
                            }
                            else
                            {
                                fpsModCanSlice_Sheet1.Cells[i, 0].Value = true;
                                // After a tick, the checked rows among NonEmptyRowCount are
                                // counted, and when all are checked the header is ticked too: with
                                // 4 rows and 3 already ticked, this tick makes 4 and sets the
                                // header.
                                for (int j = 0; j < this.fpsModCanSlice_Sheet1.NonEmptyRowCount; j++)
                                {
                                    if (Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[j, 0].Value))
                                    {
                                        miVisibleRow = miVisibleRow + 1;
                                    }
                                }
                                if (miVisibleRow == this.fpsModCanSlice_Sheet1.NonEmptyRowCount)
                                {
                                    fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                }
                            }
                        }
                    }
                }
                // Any grid click closes the percentage increment panel.
                if (pnlVTPerIncQty.Visible == true)
                    pnlVTPerIncQty.Visible = false;

                if (fpsModCanSlice_Sheet1.RowCount != 0)
                {
                    // A blank instruction column in the active row hides the modify group and ends
                    // the handler.
                    if (fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, 2].Text != string.Empty)
                    {
                        if (gbModify.Visible == true)
                        {
                            txtMQty.Text = fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miQTY].Text;
                            decimal miPrice;
                            // Parsing the price as decimal before showing it turns a cell that is
                            // not a number into an empty box instead of copying its text.
                            if (Decimal.TryParse(fpsModCanSlice_Sheet1.Cells[fpsModCanSlice_Sheet1.ActiveRowIndex, miPRICE].Text.ToString(), out miPrice))
                            {
                                txtMPrice.Text = miPrice.ToString();
                            }
                            else
                            {
                                txtMPrice.Text = string.Empty;
                            }
                            txtMQty.Focus();
                        }
                        else
                        {
                            // The checkbox has already been toggled above, so its new value
                            // decides the direction of the count.
                            if (e.Column == 0)
                            {
                                if (Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[e.Row, 0].Value.ToString()))
                                {
                                    miNoofOrdSel = miNoofOrdSel + 1;

                                    if (btnModify.Enabled == true)
                                    {
                                        btnModify.Enabled = false;
                                    }
                                }
                                else if (!(Convert.ToBoolean(fpsModCanSlice_Sheet1.Cells[e.Row, 0].Value.ToString())))
                                {
                                    miNoofOrdSel = miNoofOrdSel - 1;
                                    // btnModify comes back only when no rows are checked and the
                                    // tree selection is an instruction node below the "A" branch,
                                    // identified by Tag _mcOI and a name other than "A".
                                    if (miNoofOrdSel == 0 && tvModCanSlice.SelectedNode.Tag.ToString() == _mcOI && tvModCanSlice.SelectedNode.Name.ToString() != "A" && btnModify.Enabled == false)
                                    {
                                        btnModify.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        gbModify.Visible = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info_Error_Log, "frmModCanSliceOrder-CellClick", "Exception", ex,
                                                          string.Empty, clsConstantsEnums.EnumCriticality.ALERT, clsConstantsEnums.EnumRespOutputColor.WRITE,
                                                          string.Empty, clsConstantsEnums.EnumRequestType.Get);
            }
        }

        /// <summary>
        /// Sets the reference and limit price boxes from the choice in cboPTPrice, for the
        /// instruction selected in the tree. _mcMYPRICE empties txtRefPrice and lets it be typed;
        /// any other choice puts its own text in the box and locks it. _mMKT locks txtLimit and
        /// sets it to 0; otherwise the limit comes from Pick_LimitPrice_FromOB on the blotter for
        /// that instruction number. Either way, the limit is formatted with Moneyformat to 2
        /// places.
        /// </summary>
        private void FillRefLimitPrice()
        {
            try
            {
                double dblToken;
                string[] al;
                // With nothing selected in the tree, the boxes are left as they are.
                if (tvModCanSlice.SelectedNode != null)
                {
                    // Splitting on '(' leaves the instruction number, with its trailing space, in
                    // al[0]; a node label without '(' yields its whole text.
                    al = tvModCanSlice.SelectedNode.Text.Split('(');
                }
                else
                {
                    return;
                }
                dblToken = clsBALCommon.gobjclsFunction.ConvertToDouble(al[0]);

                txtRefPrice.Enabled = false;
                if (cboPTPrice.Text == _mcMYPRICE)
                {
                    txtRefPrice.Text = string.Empty;
                    txtRefPrice.Enabled = true;
                }
                else
                {
                    txtRefPrice.Text = cboPTPrice.Text;
                    txtRefPrice.Enabled = false;
                }
                if (cboPTPrice.Text == _mMKT)
                {
                    txtLimit.Enabled = false;
                }
                else
                {
                    txtLimit.Enabled = true;
                }

                if (cboPTPrice.Text != _mMKT)
                {
                    txtLimit.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.Pick_LimitPrice_FromOB(dblToken);
                }
                else
                {
                    txtLimit.Text = "0";
                }

                txtLimit.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtLimit.Text, 2);
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info_Error_Log, "frmModCanSliceOrder-FillRefLimitPrice", "Exception", ex,
                                                            string.Empty, clsConstantsEnums.EnumCriticality.ALERT, clsConstantsEnums.EnumRespOutputColor.WRITE,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Get);
            }
        }
    }
}
