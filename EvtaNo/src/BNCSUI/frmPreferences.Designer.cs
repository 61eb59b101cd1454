namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : System.Windows.Forms.Form
    {
        #region Exchange Color Settings

        private void SetExchColorSettings(string UserAndDefault)
        {
            try
            {
                System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
                System.Xml.XmlDocument lxmlDoc = new System.Xml.XmlDataDocument();
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                int lintCount = 0;
                if (UserAndDefault == "MarketWatchBackColorUserDefined")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedColors");
                    System.Data.DataRow[] larrdrCount = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetDataTableResult(RaldeVia.MiraVex.clsConstantsEnums.EnumGlobalDataTable.dtExchSymblMst, "SEM_EXCH_SYMBL <> '--'");
                    System.Collections.Generic.List<string> llstrExchNames = new System.Collections.Generic.List<string>();

                    lintCount = 0;
                    for (lintCount = 0; lintCount < larrdrCount.Length; lintCount++)
                    {
                        llstrExchNames.Add(larrdrCount[lintCount]["SEM_EXCH_SYMBL"].ToString());
                    }

                    lintCount = 0;
                    foreach (System.Xml.XmlNode node in lXNode)
                    {
                        if (llstrExchNames.Contains(node.Attributes["ExchName"].Value.ToString()))
                        {
                            node.Attributes["Value"].Value = lcolcolorConverter.ConvertToString(dgExch.Rows[lintCount].DefaultCellStyle.ForeColor);
                            node.Attributes["ExchName"].Value = dgExch.Rows[lintCount].Cells[1].Value.ToString();
                            lintCount = lintCount + 1;
                        }
                    }
                }
                else if (UserAndDefault == "MarketWatchBackColorDefaultSaved")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/DefaultDefinedColors");
                    foreach (System.Xml.XmlNode node in lXNode)
                    {
                        node.Attributes["Value"].Value = lcolcolorConverter.ConvertToString(dgExch.Rows[lintCount].DefaultCellStyle.ForeColor);
                        node.Attributes["ExchName"].Value = dgExch.Rows[lintCount].Cells[1].Value.ToString();
                        lintCount = lintCount + 1;
                    }
                }

                lxmlDoc.Save(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                ReadExchColorSettings();
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        private System.Drawing.Color GetExchColorPrefValue(string lstrExch)
        {
            System.Drawing.Color lcloColor;
            System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
            System.Xml.XmlDataDocument lxmlDoc = new System.Xml.XmlDataDocument();
            lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
            System.Xml.XmlNode lmxdnNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedColors/ExchColor[@Name = '" + lstrExch + "']");
            if (lmxdnNode == null)
            {
                lcloColor = System.Drawing.Color.Black;
            }
            else
            {
                lcloColor = (System.Drawing.Color)lcolcolorConverter.ConvertFromString(lmxdnNode.Attributes["Value"].Value);
            }
            return lcloColor;
        }

        #endregion Exchange Color Settings

        #region Market Watch Grid Settings

        private void GetDefMktWatchSett()
        {
            System.Xml.XmlDocument lxmlDoc = new System.Xml.XmlDataDocument();
            lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
            System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();

            System.Xml.XmlNode lmxdnNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch");
            if (lmxdnNode != null)
            {
                bool lblnShowHorizontalGridLines;
                if (lmxdnNode.Attributes["ShowHorizontalGridLines"].Value.ToString().ToUpper() == "TRUE")
                {
                    lblnShowHorizontalGridLines = true;
                }
                else
                {
                    lblnShowHorizontalGridLines = false;
                }
                bool lblnShowVerticalGridLines;
                if (lmxdnNode.Attributes["ShowVerticalGridLines"].Value.ToString().ToUpper() == "TRUE")
                {
                    lblnShowVerticalGridLines = true;
                }
                else
                {
                    lblnShowVerticalGridLines = false;
                }
                chkVert.Checked = lblnShowVerticalGridLines;
                chkHori.Checked = lblnShowHorizontalGridLines;
                SetGridLines(lblnShowHorizontalGridLines, lblnShowVerticalGridLines);
                dgMktWatch.GridColor = (System.Drawing.Color)lcolcolorConverter.ConvertFromString(lmxdnNode.Attributes["GridLinesColor"].Value);
            }

            System.Xml.XmlNode lmxdnNodeFont = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/Font");
            if (lmxdnNodeFont != null)
            {
                dgMktWatch.DefaultCellStyle.Font = new System.Drawing.Font(lmxdnNodeFont.Attributes["FontFamily"].Value, float.Parse(lmxdnNodeFont.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), StringToFontStyle(lmxdnNodeFont.Attributes["FontStyle"].Value));
                dgMktWatch.DefaultCellStyle.BackColor = (System.Drawing.Color)lcolcolorConverter.ConvertFromString(lmxdnNodeFont.Attributes["MarketWatchBackGround"].Value);
            }

            //-AutoSort
            System.Xml.XmlNode lmxdnNodeAutoSort = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch");
            if (lmxdnNodeAutoSort != null)
            {
                if (lmxdnNodeAutoSort.Attributes["EnableAutoSort"].Value.ToString().ToUpper() == "TRUE")
                {
                    chkEnableAutoSort.Checked = true;
                }
                else
                {
                    chkEnableAutoSort.Checked = false;
                }
                if (lmxdnNodeAutoSort.Attributes["SortAscending"].Value.ToString().ToUpper() == "TRUE")
                {
                    rbtnAsc.Checked = true;
                }
                else
                {
                    rbtnAsc.Checked = false;
                }
            }
            else
            {
                chkEnableAutoSort.Checked = false;
                rbtnAsc.Checked = true;
            }
            //-AutoSort

            foreach (RaldeVia.DrataVex.MarketWatch.HeaderTags lenuTags in System.Enum.GetValues(typeof(RaldeVia.DrataVex.MarketWatch.HeaderTags)))
            {
                if (lenuTags == RaldeVia.DrataVex.MarketWatch.HeaderTags.DayDirection)
                {
                    if (TagStringToIndexMap.ContainsKey(lenuTags))
                    {
                        chklstbxColumns.SetItemChecked(TagStringToIndexMap[lenuTags], false);
                    }
                }
                else
                {
                    if (TagStringToIndexMap.ContainsKey(lenuTags))
                    {
                        string lstrMWIndexPath = "//AppSettings/Market_Watch/HeaderInfo/Header[@Tag = '" + lenuTags.ToString() + "']";
                        System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode(lstrMWIndexPath);
                        if (lXNode != null)
                        {
                            if (lXNode.Attributes["Visible"].Value.ToString().ToUpper() == "TRUE")
                            {
                                chklstbxColumns.SetItemChecked(TagStringToIndexMap[lenuTags], true);
                            }
                            else
                            {
                                chklstbxColumns.SetItemChecked(TagStringToIndexMap[lenuTags], false);
                            }
                        }
                    }
                }
            }
        }

        private void SetMktWatchGridSett(string UserAndDefault)
        {
            System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
            System.Xml.XmlDocument lxmlDoc = new System.Xml.XmlDataDocument();
            try
            {
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                if (UserAndDefault == "MarketWatchBackColorUserDefined")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedGridLinesSettings");
                    if (lXNode != null)
                    {
                        lXNode.Attributes["ShowHorizontalGridLines"].Value = chkHori.Checked.ToString();
                        lXNode.Attributes["ShowVerticalGridLines"].Value = chkVert.Checked.ToString();
                        lXNode.Attributes["GridLinesColor"].Value = lcolcolorConverter.ConvertToString(dgMktWatch.GridColor);
                    }
                }
                else if (UserAndDefault == "MarketWatchBackColorDefaultSaved")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch");
                    if (lXNode != null)
                    {
                        lXNode.Attributes["ShowHorizontalGridLines"].Value = chkHori.Checked.ToString();
                        lXNode.Attributes["ShowVerticalGridLines"].Value = chkVert.Checked.ToString();
                        lXNode.Attributes["GridLinesColor"].Value = lcolcolorConverter.ConvertToString(dgMktWatch.GridColor);
                    }
                }

                if (UserAndDefault == "MarketWatchBackColorUserDefined")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedGridFont");
                    if (lXNode != null)
                    {
                        lXNode.Attributes["FontFamily"].Value = dgMktWatch.DefaultCellStyle.Font.FontFamily.Name.ToString();
                        lXNode.Attributes["FontSize"].Value = dgMktWatch.DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        lXNode.Attributes["FontStyle"].Value = dgMktWatch.DefaultCellStyle.Font.Style.ToString();
                        lXNode.Attributes["MarketWatchBackGround"].Value = lcolcolorConverter.ConvertToString(dgMktWatch.DefaultCellStyle.BackColor);
                    }
                }
                else if (UserAndDefault == "MarketWatchBackColorDefaultSaved")
                {
                    System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch/Font");
                    if (lXNode != null)
                    {
                        lXNode.Attributes["FontFamily"].Value = dgMktWatch.DefaultCellStyle.Font.FontFamily.Name.ToString();
                        lXNode.Attributes["FontSize"].Value = dgMktWatch.DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        lXNode.Attributes["FontStyle"].Value = dgMktWatch.DefaultCellStyle.Font.Style.ToString();
                        lXNode.Attributes["MarketWatchBackGround"].Value = lcolcolorConverter.ConvertToString(dgMktWatch.DefaultCellStyle.BackColor);
                    }
                }

                //-AutoSort
                System.Xml.XmlNode lXNodeAutoSort = lxmlDoc.SelectSingleNode("//AppSettings/Market_Watch");
                if (lXNodeAutoSort != null)
                {
                    lXNodeAutoSort.Attributes["EnableAutoSort"].Value = chkEnableAutoSort.Checked.ToString();
                    lXNodeAutoSort.Attributes["SortAscending"].Value = rbtnAsc.Checked.ToString();
                }
                else
                {
                    lXNodeAutoSort.Attributes["EnableAutoSort"].Value = (false).ToString();
                    lXNodeAutoSort.Attributes["SortAscending"].Value = (true).ToString();
                }
                //-AutoSort

                foreach (RaldeVia.DrataVex.MarketWatch.HeaderTags lenuTags in System.Enum.GetValues(typeof(RaldeVia.DrataVex.MarketWatch.HeaderTags)))
                {
                    if (lenuTags == RaldeVia.DrataVex.MarketWatch.HeaderTags.DayDirection)
                    {
                        if (!TagStringToIndexMap.ContainsKey(lenuTags))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (TagStringToIndexMap.ContainsKey(lenuTags))
                        {
                            string lstrMWIndexPath = "//AppSettings/Market_Watch/HeaderInfo/Header[@Tag = '" + lenuTags.ToString() + "']";
                            System.Xml.XmlNode lXNode = lxmlDoc.SelectSingleNode(lstrMWIndexPath);
                            if (lXNode != null)
                            {
                                lXNode.Attributes["Visible"].Value = chklstbxColumns.GetItemChecked(TagStringToIndexMap[lenuTags]).ToString();
                            }
                        }
                    }
                }

                lxmlDoc.Save(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        private void GetExchangeSettings()
        {
            try
            {
                int lintCount = 0;
                for (lintCount = 0; lintCount <= dgExch.RowCount - 2; lintCount++)
                {
                    System.Drawing.Color lcolExchColor = GetExchColorPrefValue(dgExch.Rows[lintCount].Cells[0].Value.ToString());
                    dgExch.Rows[lintCount].Cells[2].Style.ForeColor = lcolExchColor;
                }
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        public void DefaultMktWatchSettings()
        {
            GetExchangeSettings();
            ReadExchHeaderFontSettings();
            GetDefMktWatchSett();
            ReadDefaultExchColorSettings();
            SetExchColorSettings("MarketWatchBackColorDefaultSaved");
        }

        private void ReadDefaultExchColorSettings()
        {

            try
            {
                System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
                System.Xml.XmlDataDocument lxmlDoc = new System.Xml.XmlDataDocument();
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                foreach (System.Xml.XmlNode ltmpNode in lxmlDoc.ChildNodes)
                {
                    if (ltmpNode.Name == "AppSettings")
                    {
                        foreach (System.Xml.XmlNode lChildNode in ltmpNode.ChildNodes)
                        {
                            if (lChildNode.Name == "Market_Watch")
                            {
                                foreach (System.Xml.XmlNode lFilterSymNode in lChildNode.ChildNodes)
                                {
                                    if (lFilterSymNode.Name == "DefaultDefinedColors")
                                    {
                                        foreach (System.Xml.XmlNode lChildExchCol in lFilterSymNode)
                                        {
                                            string lstrExchName = System.Convert.ToString(lChildExchCol.Attributes["ExchName"].Value);
                                            System.Drawing.Color Color = (System.Drawing.Color)lcolcolorConverter.ConvertFromString(lChildExchCol.Attributes["Value"].Value);

                                            if (lstrExchName == "BSE")
                                            {
                                                dgExch.Rows[0].DefaultCellStyle.ForeColor = Color;
                                            }
                                            else if (lstrExchName == "NSE")
                                            {
                                                dgExch.Rows[1].DefaultCellStyle.ForeColor = Color;
                                            }

                                            //Color Mapping in MW
                                            foreach (System.Windows.Forms.Form lfmrFrm in RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Values)
                                            {
                                                ((frmMarketWatch)lfmrFrm).mwControl1.AddExchColorMapping(lstrExchName.ToString(), Color);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //assigining the same color settings in each Exchange-color dictionary of each MW
                foreach (System.Windows.Forms.Form lfmrFrm in RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Values)
                {
                    ((frmMarketWatch)lfmrFrm).mwControl1.ReInitExchColors();
                }
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        private void SetDefMktWatchSetting()
        {
            SetExchColorSettings("MarketWatchBackColorDefaultSaved");
            SetHeaderFontValues();
            SetMktWatchGridSett("MarketWatchBackColorDefaultSaved");
        }

        private void ApplyMarketWatchSettings(bool lblnAllWatches)
        {
            SetExchColorSettings("MarketWatchBackColorUserDefined");
            frmMarketWatch lfrmCurrent = null;
            lfrmCurrent = null;

            foreach (System.Windows.Forms.Form Child in clsMain.gobjFrmMdi.MdiChildren)
            {
                if (lblnAllWatches == true)
                {
                    if (Child.GetType() == typeof(frmMarketWatch))
                    {
                        lfrmCurrent = (frmMarketWatch)Child;
                        lobjMarketWatch = lfrmCurrent;
                        if (lfrmCurrent == null)
                            return;
                        ApplySettToMktWatch(ref lfrmCurrent);
                    }
                }
                else
                {
                    if (string.Compare(Child.Text, cboMW.Text, System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        lfrmCurrent = (frmMarketWatch)Child;
                        lobjMarketWatch = lfrmCurrent;
                        if (lfrmCurrent == null)
                            return;
                        ApplySettToMktWatch(ref lfrmCurrent);
                        return;
                    }
                }
            }
        }

        private void ApplySettToMktWatch(ref frmMarketWatch ref_frmMarketWatch)
        {
            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(ref_frmMarketWatch))
            {
                clsMain.gobjFrmMdi.gobjfrmPreferences.ActiveMktWatch(ref_frmMarketWatch);
                foreach (RaldeVia.DrataVex.MarketWatch.HeaderTags lenuTags in System.Enum.GetValues(typeof(RaldeVia.DrataVex.MarketWatch.HeaderTags)))
                {
                    if (TagStringToIndexMap.ContainsKey(lenuTags))
                    {
                        if (chklstbxColumns.GetItemChecked(TagStringToIndexMap[lenuTags]))
                        {
                            if (lenuTags == RaldeVia.DrataVex.MarketWatch.HeaderTags.AskQty || lenuTags == RaldeVia.DrataVex.MarketWatch.HeaderTags.BidQty)
                            {
                                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.MCAST || RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.UDP)
                                {
                                    lobjMarketWatch.mwControl1.SetColumnVisible(lenuTags, false);
                                }
                                else
                                {
                                    lobjMarketWatch.mwControl1.SetColumnVisible(lenuTags, true);
                                }
                            }
                            else
                            {
                                lobjMarketWatch.mwControl1.SetColumnVisible(lenuTags, true);
                            }
                        }
                        else
                        {
                            lobjMarketWatch.mwControl1.SetColumnVisible(lenuTags, false);
                        }
                    }
                }
                if (chkHori.Checked)
                {
                    lobjMarketWatch.mwControl1.ShowHorizontalGridLines = true;
                }
                else
                {
                    lobjMarketWatch.mwControl1.ShowHorizontalGridLines = false;
                }
                if (chkVert.Checked)
                {
                    lobjMarketWatch.mwControl1.ShowVerticalGridLines = true;
                }
                else
                {
                    lobjMarketWatch.mwControl1.ShowVerticalGridLines = false;
                }

                lobjMarketWatch.mwControl1.FontSize(dgMktWatch.DefaultCellStyle.Font,dgMktWatch.DefaultCellStyle.ForeColor );
                foreach (System.Windows.Forms.Form lfmrFrm in RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Values)
                {
                    ((frmMarketWatch)lfmrFrm).mwControl1.HeaderFontSize(dgMktWatch.ColumnHeadersDefaultCellStyle.Font);
                }
                lobjMarketWatch.mwControl1.SetAlternatingRowColor(dgMktWatch.DefaultCellStyle.BackColor);
                lobjMarketWatch.mwControl1.DisableAutoSorting();
                lobjMarketWatch.mwControl1.ApplyMWFilterSettings(chkEnableAutoSort.Checked);

                SetMktWatchGridSett("MarketWatchBackColorUserDefined");
                ReadExchColorSettings();
            }
        }

        private void ReadExchColorSettings()
        {
            try
            {
                System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
                System.Xml.XmlDataDocument lxmlDoc = new System.Xml.XmlDataDocument();
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                foreach (System.Xml.XmlNode ltmpNode in lxmlDoc.ChildNodes)
                {
                    if (ltmpNode.Name == "AppSettings")
                    {
                        foreach (System.Xml.XmlNode lChildNode in ltmpNode.ChildNodes)
                        {
                            if (lChildNode.Name == "Market_Watch")
                            {
                                foreach (System.Xml.XmlNode lFilterSymNode in lChildNode.ChildNodes)
                                {
                                    if (lFilterSymNode.Name == "UserDefinedColors")
                                    {
                                        foreach (System.Xml.XmlNode lChildExchCol in lFilterSymNode)
                                        {
                                            string lstrExchName = System.Convert.ToString(lChildExchCol.Attributes["ExchName"].Value);
                                            System.Drawing.Color Color = (System.Drawing.Color)lcolcolorConverter.ConvertFromString(lChildExchCol.Attributes["Value"].Value);

                                            foreach (System.Windows.Forms.Form lfmrFrm in RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Values)
                                            {
                                                ((frmMarketWatch)lfmrFrm).mwControl1.AddExchColorMapping(lstrExchName.ToString(), Color);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //assigining the same color settings in each Exchange-color dictionary of each MW
                foreach (System.Windows.Forms.Form lfmrFrm in RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Values)
                {
                    ((frmMarketWatch)lfmrFrm).mwControl1.ReInitExchColors();
                }
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        #endregion Market Watch Grid Settings

        #region Blotter Settings

        private void ReadColorSettingsForBlotter()
        {
            try
            {
                System.Xml.XmlDocument lxmlDoc = new System.Xml.XmlDataDocument();
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                foreach (System.Xml.XmlNode ltmpNode in lxmlDoc.ChildNodes)
                {
                    if (ltmpNode.Name == "AppSettings")
                    {
                        foreach (System.Xml.XmlNode lChildNode in ltmpNode.ChildNodes)
                        {
                            if (lChildNode.Name == "Order_Blotter")
                            {
                                foreach (System.Xml.XmlNode lFilterSymNode in lChildNode.ChildNodes)
                                {
                                    if (lFilterSymNode.Name == "DefaultDefinedColors")
                                    {
                                        int count = 0;
                                        foreach (System.Xml.XmlNode lChildExchCol in lFilterSymNode)
                                        {
                                            if (count == 0)
                                            {
                                                _BlotterforeColor = lChildExchCol.Attributes["Value"].Value;
                                            }
                                            if (count == 1)
                                            {
                                                _BlotterbackColor = lChildExchCol.Attributes["Value"].Value;
                                            }
                                            count = count + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                lxmlDoc.Save(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        private void LoadDefBlotterGridSettings(string UserAndDeafult)
        {
            System.Drawing.ColorConverter lcolcolorConverter = new System.Drawing.ColorConverter();
            System.Xml.XmlDocument lxmlDoc = new System.Xml.XmlDataDocument();
            try
            {
                lxmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

                if (UserAndDeafult == "BlotterDataFontUserDefined")
                {
                    System.Xml.XmlNode lXmlNode = lxmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridLinesSettings");
                    if (lXmlNode != null)
                    {

                        lXmlNode.Attributes["ShowHorizontalGridLines"].Value = chkHorizontalBlotter.Checked.ToString();
                        lXmlNode.Attributes["ShowVerticalGridLines"].Value = chkVerticalBlotter.Checked.ToString();
                        lXmlNode.Attributes["GridLinesColor"].Value = lcolcolorConverter.ConvertToString(dgvBlotterPreview.GridColor);
                    }
                }
                else if (UserAndDeafult == "BlotterDataFontDefaultDefined")
                {
                    System.Xml.XmlNode lXmlNode = lxmlDoc.SelectSingleNode("//AppSettings/Order_Blotter");
                    if (lXmlNode != null)
                    {
                        lXmlNode.Attributes["ShowHorizontalGridLines"].Value = chkHorizontalBlotter.Checked.ToString();
                        lXmlNode.Attributes["ShowVerticalGridLines"].Value = chkVerticalBlotter.Checked.ToString();
                        lXmlNode.Attributes["GridLinesColor"].Value = lcolcolorConverter.ConvertToString(dgvBlotterPreview.GridColor);
                    }
                }

                if (UserAndDeafult == "BlotterDataFontUserDefined")
                {
                    System.Xml.XmlNode lXmlNode = lxmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridFont");
                    if (lXmlNode != null)
                    {
                        for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                        {
                            dgvBlotterPreview.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(lXmlNode.Attributes["FontFamily"].Value, float.Parse(lXmlNode.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), StringToFontStyle(lXmlNode.Attributes["FontStyle"].Value));
                        }
                    }
                }
                else if (UserAndDeafult == "BlotterDataFontDefaultDefined")
                {
                    System.Xml.XmlNode lXmlNode = lxmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/Font");
                    if (lXmlNode != null)
                    {
                        for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                        {
                            dgvBlotterPreview.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font(lXmlNode.Attributes["FontFamily"].Value, float.Parse(lXmlNode.Attributes["FontSize"].Value, System.Globalization.CultureInfo.InvariantCulture), StringToFontStyle(lXmlNode.Attributes["FontStyle"].Value));
                        }
                    }
                }


                lxmlDoc.Save(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, ex);
            }
        }

        #endregion Blotter Settings

        private System.Drawing.FontStyle StringToFontStyle(string style)
        {
            switch (style)
            {
                case "Bold":
                    return System.Drawing.FontStyle.Bold;

                case "Italic":
                    return System.Drawing.FontStyle.Italic;

                case "Regular":
                    return System.Drawing.FontStyle.Regular;

                case "Bold, Italic":
                    return System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;

                case "Strikeout":
                    return System.Drawing.FontStyle.Strikeout;

                case "Underline":
                    return System.Drawing.FontStyle.Underline;

                default:
                    return System.Drawing.FontStyle.Regular;
            }
        }

        private void chkEnableAutoSort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkEnableAutoSort.Checked == true)
            {
                cboSortColumns.Enabled = false;
                cboSortColumns.Visible = false;
                rbtnAsc.Enabled = false;
                rbtnDec.Enabled = false;
                rbtnAsc.Visible = false;
                rbtnDec.Visible = false;
            }
            else
            {
                cboSortColumns.Enabled = false;
                cboSortColumns.Visible = false;
                rbtnAsc.Enabled = false;
                rbtnDec.Enabled = false;
                rbtnAsc.Visible = false;
                rbtnDec.Visible = false;
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            Apply();
        }

        #region UI Settings

        private void SetUISettings()
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDataDocument();
                xmlDoc.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                foreach (System.Xml.XmlNode tmpNode in xmlDoc.ChildNodes)
                {
                    if (tmpNode.Name == "AppSettings")
                    {
                        foreach (System.Xml.XmlNode ChildNode in tmpNode.ChildNodes)
                        {
                            if (ChildNode.Name == "ThemesSettings")
                            {
                                if (ChildNode.Attributes["ActiveTheme"].Value == System.Convert.ToString(cboUIThemes.Text))
                                {
                                    return;
                                }
                                ChildNode.Attributes["ActiveTheme"].Value = System.Convert.ToString(cboUIThemes.Text);
                                ChildNode.Attributes["ActiveKey"].Value = System.Convert.ToString(cboUIThemes.SelectedValue);
                                xmlDoc.Save(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                                clsMain.gobjFrmMdi.ChangeUISettings();
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion UI Settings

        #region FPS Settings

        public int fps_buy_ascii()
        {
            return GetAsciiValue(txtBuy.Text);
        }

        public int fps_sell_ascii()
        {
            return GetAsciiValue(txtSell.Text);
        }

        #endregion FPS Settings
    }
}
