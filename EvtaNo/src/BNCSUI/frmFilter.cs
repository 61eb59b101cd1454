/*
 * Drives a filter dialog for the order blotter, with four pairs of list boxes (side, status,
 * client, stock) where the user moves values between an available list and a selected list. The
 * selected values become criteria that FilterOIBlotterRows receives along with a Show or Hide
 * mode. LoadOIFilter fills the available lists from the blotter's current orders plus fixed side
 * and status values. The side and status lists skip entries already selected, so the selected
 * lists should be filled first. Saving joins each selected list with "|" into xmlList and writes
 * it to a per-login FilterSettings.xml; ReadConfig reads that file back, splits it into the list
 * fields, refills the selected lists and, on login, applies the filter at once.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace EvtaNo.BNCSUI
{
    public partial class frmFilter : Form
    {
        #region GlobalDefination

        /// <summary>
        /// A string-keyed dictionary that XmlSerializer can handle through IXmlSerializable, since
        /// Dictionary itself cannot be XML-serialized; XmlRoot names the root element "dictionary"
        /// when the serializer writes it.
        /// </summary>
        [XmlRoot("dictionary")]
        public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
        {
            // default constructor required for serialization
            public SerializableDictionary() { }                                                                                               

            #region IXmlSerializable Members
            /// <summary>
            /// No schema is supplied; the XML shape is defined only by ReadXml and WriteXml below.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the layout WriteXml produces: a "dictionary" element holding repeated item
            /// elements, each with a key element and a value element whose contents the serializers
            /// for TKey and TValue parse.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                // An empty wrapper element has no children, so after stepping past it there is
                // nothing to read and the dictionary stays as it was.
                bool wasEmpty = reader.IsEmptyElement;
                reader.Read();

                if (wasEmpty)
                    return;

                // ReadStartElement moves to content first and throws XmlException if the next
                // element is not "dictionary", so a file of any other shape fails here.
                reader.ReadStartElement("dictionary");
                // Loops until the closing tag of the dictionary, reading one item per pass; any
                // element other than "item" at this level throws.
                while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("item");
                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();
                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    // Dictionary.Add throws ArgumentException on a duplicate key, so a file that
                    // repeats a key stops the read partway. Callers clear the dictionary
                    // beforehand so that keys from an earlier read do not collide.
                    this.Add(key, value);
                    reader.ReadEndElement();
                    // Skips whitespace between items so that the NodeType test sees the next item
                    // or the closing tag.
                    reader.MoveToContent();
                }
                reader.ReadEndElement();
            }

            /// <summary>
            /// Writes one item element per entry, each holding key and value elements, without a
            /// wrapper element of its own. When XmlSerializer drives this, it supplies the
            /// surrounding "dictionary" root. Entries come out in the dictionary's enumeration
            /// order.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                foreach (TKey key in this.Keys)
                {
                    writer.WriteStartElement("item");
                    writer.WriteStartElement("key");
                    keySerializer.Serialize(writer, key);
                    writer.WriteEndElement();
                    writer.WriteStartElement("value");
                    TValue value = this[key];
                    valueSerializer.Serialize(writer, value);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
            #endregion
        }

        /// <summary>
        /// Holds the keys ApplyFilterSetting, Side, Status, Client and Security between building
        /// and saving the filter, or after reading it back. It is readonly, so it is cleared and
        /// refilled rather than replaced.
        /// </summary>
        readonly SerializableDictionary<string, string> xmlList = new SerializableDictionary<string, string>();
        /// <summary>
        /// The mstr fields hold each criterion as a single "|"-joined string, in the same form as
        /// stored in the file; for example, "Rejected|Cancelled".
        /// </summary>
        string mstrCriteriaSide = String.Empty;
        string mstrCriteriaStatus = String.Empty;
        string mstrCriteriaClient = String.Empty;
        string mstrCriteriaStock = String.Empty;
        /// <summary>
        /// Holds "Show" or "Hide", the mode passed to the blotter when a filter is applied.
        /// </summary>
        string mstrCriteriaShow = String.Empty;

        /// <summary>
        /// The mList fields hold the same criteria split into single values; these lists are what
        /// FilterOIBlotterRows receives. ClearLocalLists empties them before each rebuild.
        /// </summary>
        List<string> mListCriteriaSide = new List<string>();
        List<string> mListCriteriaStatus = new List<string>();
        List<string> mListCriteriaClient = new List<string>();
        List<string> mListCriteriaStock = new List<string>();
        #endregion

        #region SetImages
        /// <summary>
        /// Arrow images for the add and remove buttons, loaded from resources in the Load handler.
        /// </summary>
        private Image LeftImage;
        private Image Rightimage;
        private Image UpImage;
        private Image DownImage;
        #endregion

        #region Contructor
        /// <summary>
        /// InitializeComponent must run first, because InitializeResources sets the text of
        /// controls that it creates.
        /// </summary>
        public frmFilter()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Applies common form settings, then replaces the captions set in the designer with
        /// localized strings for the current culture.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes its form by ref, and C# cannot pass "this" by ref, so a local
            // variable holding the form is passed instead.
            Form form = this;
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.W2);
            lblSelectSide.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectSide_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectedSide.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelecedtSide_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectStatus.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectStatus_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectedStatus.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectedStatus_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectClient.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectClient_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblbSelectedClient.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblbSelectedClient_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectStock.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectStock_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblSelectedStock.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_lblSelectedStock_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnSaveFilter.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_btnSaveFilter_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnDefault.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_btnDefault_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnShow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_btnShow_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnHide.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_btnHide_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnClose.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmFilter_btnClose_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
        }
        #endregion

        #region FormEvents
        /// <summary>
        /// Loads the four arrow images for the current culture, puts them on the move buttons, and
        /// then sets the form position.
        /// </summary>
        private void frmFilter_Load(object sender, EventArgs e)
        {
            UpImage = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Up1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            DownImage = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Down1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            LeftImage = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Left1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            Rightimage = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Right1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            SetImages();
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.NON);
        }

        /// <summary>
        /// The side lists are stacked vertically, with the selected list below, so their buttons
        /// use down and up arrows. The status, client and stock pairs sit side by side, with the
        /// selected list on the right, so they use right and left arrows.
        /// </summary>
        private void SetImages()
        {
            btnAddSide.Image = DownImage;
            btnRemoveSide.Image = UpImage;
            btnAddStatus.Image = Rightimage;
            btnRemoveStatus.Image = LeftImage;
            btnAddClient.Image = Rightimage;
            btnRemoveClient.Image = LeftImage;
            btnAddStock.Image = Rightimage;
            btnRemoveStock.Image = LeftImage;
        }
        #endregion

        #region FormMethods
        /// <summary>
        /// Empties the four criteria lists so that each rebuild starts fresh instead of appending
        /// to values from an earlier apply or read.
        /// </summary>
        void ClearLocalLists()
        {
            mListCriteriaSide.Clear();
            mListCriteriaStatus.Clear();
            mListCriteriaClient.Clear();
            mListCriteriaStock.Clear();
        }

        /// <summary>
        /// Creates or truncates the file, then lets XmlSerializer write xmlList. The serializer
        /// calls the dictionary's WriteXml inside a root element named "dictionary".
        /// </summary>
        void SaveConfig(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Create);
            XmlTextWriter writer = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
            //Start of document
            writer.WriteStartDocument();
            writer.WriteStartElement("OIFilter");
            XmlTextWriter tw = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
            XmlSerializer xs = new XmlSerializer(xmlList.GetType());
            xs.Serialize(tw, xmlList);
            ((FileStream)tw.BaseStream).Close();
        }

        /// <summary>
        /// Writes xmlList to FilterSettings.xml under the application filter directory, in a
        /// subfolder named after the login ID, so each login keeps one saved filter. It reports the
        /// file name in lblErrMsg and then empties xmlList.
        /// </summary>
        private void SaveFilterSettings()
        {
            string filter = String.Empty;
            string FilterDirectory = clsBALCommon.gobjclsVariable.ApplicationFilterDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID;
            // Creates the per-login folder on the first save, because the FileStream in SaveConfig
            // cannot create missing directories.
            if (!Directory.Exists(FilterDirectory))
            {
                Directory.CreateDirectory(FilterDirectory);
            }
            filter = "FilterSettings";
            // Both branches save the same way and show the same message; the only difference is
            // that an existing file is deleted first.
            if (File.Exists(FilterDirectory + "\\" + filter + ".xml"))
            {
                File.Delete(FilterDirectory + "\\" + filter + ".xml");
                SaveConfig(FilterDirectory + "\\" + filter + ".xml");
                lblErrMsg.Text = "Filter saved as " + filter + ".xml";
                xmlList.Clear();
            }
            else
            {
                SaveConfig(FilterDirectory + "\\" + filter + ".xml");
                lblErrMsg.Text = "Filter saved as " + filter + ".xml";
                xmlList.Clear();
            }
        }

        /// <summary>
        /// Fills the available status list with a fixed set of statuses, skipping any already in
        /// the selected list. It adds the algo status only for users with the algo privilege, then
        /// selects the first entry.
        /// </summary>
        void ChooseStatus()
        {
            List<string> StatusList = new List<string>();
            StatusList.Add("ReassignReq");
            StatusList.Add("DoneForDay");
            StatusList.Add("PendSubmsn@Exch");
            StatusList.Add("Sliced");
            StatusList.Add("SentFulToExch");
            StatusList.Add("Assigned");
            StatusList.Add("Reported");
            StatusList.Add("CancelReq");
            StatusList.Add("AmendReq");
            StatusList.Add("Rejected");
            StatusList.Add("Cancelled");
            StatusList.Add("Dealing");
            for (int iCounter = 0; iCounter < StatusList.Count; iCounter++)
            {
                // For example, if "Rejected" was restored into the selected list, it is left out
                // here, so the same status is never shown as both available and selected.
                if (!lstSelectedStatus.Items.Contains(StatusList[iCounter]))
                    lstSelectStatus.Items.Add(StatusList[iCounter]);
            }
            // This entry is added without checking the selected list.
            if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege == true)
                lstSelectStatus.Items.Add("SentToAlgo");
            // If every status is already selected and the algo entry is not added, the list is
            // empty and setting index 0 throws; LoadOIFilter's catch logs that case.
            lstSelectStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the available lists. Clients and stocks come from the orders currently in the
        /// blotter, and the side and status values come from fixed sets. Any exception is logged
        /// rather than shown.
        /// </summary>
        public void LoadOIFilter()
        {
            try
            {
                // Each key of the blotter's order dictionary is an order ID, and it is used to
                // fetch that order's row snapshot.
                foreach (double orderid in clsMain.gobjFrmMdi.gobjfrmBlotter.GetOIDictionary().Keys)
                {
                    var oirow = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(orderid);
                    // Items.Contains keeps each client ID and security name to a single entry, no
                    // matter how many orders share it. Unlike the side and status lists, these
                    // lists do not exclude values already in the selected lists.
                    if (!lstSelectClient.Items.Contains(oirow.OIB_CLIENT_ID))
                    {
                        lstSelectClient.Items.Add(oirow.OIB_CLIENT_ID);
                    }
                    if (!lstSelectStock.Items.Contains(oirow.SecurityName))
                    {
                        lstSelectStock.Items.Add(oirow.SecurityName);
                    }
                }
                // Index 0 is set only when a list has entries, since setting SelectedIndex on an
                // empty ListBox throws.
                if (lstSelectClient.Items.Count != 0)
                    lstSelectClient.SelectedIndex = 0;
                if (lstSelectStock.Items.Count != 0)
                    lstSelectStock.SelectedIndex = 0;
                PopulateBuySell();
                ChooseStatus();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.APPLICATION, exception);
            }
        }

        /// <summary>
        /// Offers the four side values found in SideText under the keys '1', '2', 'B' and 'S',
        /// leaving out any already selected. Setting Text then selects the item whose text matches
        /// the value under key '1'.
        /// </summary>
        void PopulateBuySell()
        {
            List<string> SideList = new List<string>();
            SideList.Add(clsConstantsEnums.SideText['1']);
            SideList.Add(clsConstantsEnums.SideText['2']);
            SideList.Add(clsConstantsEnums.SideText['B']);
            SideList.Add(clsConstantsEnums.SideText['S']);
            for (int iCounter = 0; iCounter < SideList.Count; iCounter++)
            {
                if (!lstSelectedSide.Items.Contains(SideList[iCounter]))
                    LstSelectSide.Items.Add(SideList[iCounter]);
            }
            LstSelectSide.Text = clsConstantsEnums.SideText['1'];
        }

        /// <summary>
        /// Loads the saved filter for the current login, if one exists, into the criteria fields
        /// and the selected list boxes. With APPLYONLOGIN it also applies the filter to the blotter
        /// and tells the user. When no file exists, the blotter simply shows all rows. Any failure,
        /// including malformed XML or a duplicate key, is logged, and the form keeps whatever state
        /// it had reached.
        /// </summary>
        public void ReadConfig(clsConstantsEnums.EnumFilter enumFilter)
        {
            string filename = string.Empty;
            string FilteFileName = string.Empty;
            string FilterDirectory = clsBALCommon.gobjclsVariable.ApplicationFilterDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID;
            FilteFileName = "FilterSettings";
            filename = FilterDirectory + "\\" + FilteFileName + ".xml";
            try
            {
                if (File.Exists(FilterDirectory + "\\" + FilteFileName + ".xml"))
                {
                    Stream readerStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    // DTD processing is prohibited, so a document type declaration in the file
                    // raises an error instead of being processed.
                    XmlReader xmlReader = new XmlTextReader(readerStream) { DtdProcessing = DtdProcessing.Prohibit };
                    // Cleared first, because ReadXml adds entries and a key left over from an
                    // earlier read would make Add throw.
                    xmlList.Clear();
                    xmlList.ReadXml(xmlReader);
                    // Unknown keys are ignored. A key missing from the file leaves its field at
                    // its previous value, because the fields are not reset before this loop.
                    foreach (string itemKey in xmlList.Keys)
                    {
                        if (itemKey == "ApplyFilterSetting")
                        {
                            mstrCriteriaShow = xmlList[itemKey];
                        }
                        if (itemKey == "Side")
                        {
                            mstrCriteriaSide = xmlList[itemKey];
                        }
                        if (itemKey == "Status")
                        {
                            mstrCriteriaStatus = xmlList[itemKey];
                        }
                        if (itemKey == "Client")
                        {
                            mstrCriteriaClient = xmlList[itemKey];
                        }
                        if (itemKey == "Security")
                        {
                            mstrCriteriaStock = xmlList[itemKey];
                        }
                    }
                    readerStream.Close();
                    xmlReader.Close();
                    // The criteria lists are rebuilt from the strings just read, so earlier values
                    // do not accumulate.
                    ClearLocalLists();
                    if (mstrCriteriaSide != string.Empty)
                    {
                        // Splits on "|", so "Rejected|Cancelled" becomes two entries. An empty
                        // string is skipped by the check above, which would otherwise yield one
                        // empty entry.
                        string[] commaSeparated = mstrCriteriaSide.Split(Convert.ToChar("|"));
                        foreach (string sSide in commaSeparated)
                        {
                            mListCriteriaSide.Add(sSide);
                        }
                    }

                    if (mstrCriteriaStatus != string.Empty)
                    {
                        string[] commaSeparated = mstrCriteriaStatus.Split(Convert.ToChar("|"));
                        foreach (string sStatus in commaSeparated)
                        {
                            mListCriteriaStatus.Add(sStatus);
                        }
                    }
                    if (mstrCriteriaClient != string.Empty)
                    {
                        string[] commaSeparated = mstrCriteriaClient.Split(Convert.ToChar("|"));
                        foreach (string sClient in commaSeparated)
                        {
                            mListCriteriaClient.Add(sClient);
                        }
                    }

                    if (mstrCriteriaStock != string.Empty)
                    {
                        string[] commaSeparated = mstrCriteriaStock.Split(Convert.ToChar("|"));
                        foreach (string sStock in commaSeparated)
                        {
                            mListCriteriaStock.Add(sStock);
                        }
                    }
                    // Only the login path applies the filter here; other callers only restore the
                    // selections into the list boxes.
                    if (enumFilter == clsConstantsEnums.EnumFilter.APPLYONLOGIN)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.FilterOIBlotterRows(mListCriteriaSide, mListCriteriaStatus, mListCriteriaClient, mListCriteriaStock, mstrCriteriaShow);
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Filter has been applied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (mListCriteriaSide.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < mListCriteriaSide.Count; iCounter++)
                        {
                            // Empty pieces, such as the middle piece of "A||B", and values already
                            // listed are skipped, so the selected lists hold only distinct
                            // non-empty values.
                            if ((mListCriteriaSide[iCounter] != string.Empty) && (!lstSelectedSide.Items.Contains(mListCriteriaSide[iCounter])))
                            {
                                lstSelectedSide.Items.Add(mListCriteriaSide[iCounter]);
                            }
                        }
                    }
                    if (mListCriteriaStatus.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < mListCriteriaStatus.Count; iCounter++)
                        {
                            if ((mListCriteriaStatus[iCounter] != string.Empty) && (!lstSelectedStatus.Items.Contains(mListCriteriaStatus[iCounter])))
                            {
                                lstSelectedStatus.Items.Add(mListCriteriaStatus[iCounter]);
                            }
                        }
                    }
                    if (mListCriteriaClient.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < mListCriteriaClient.Count; iCounter++)
                        {
                            if ((mListCriteriaClient[iCounter] != string.Empty) && (!lstSelectedClient.Items.Contains(mListCriteriaClient[iCounter])))
                            {
                                lstSelectedClient.Items.Add(mListCriteriaClient[iCounter]);
                            }
                        }
                    }
                    if (mListCriteriaStock.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < mListCriteriaStock.Count; iCounter++)
                        {
                            if ((mListCriteriaStock[iCounter] != string.Empty) && (!lstSeletedStock.Items.Contains(mListCriteriaStock[iCounter])))
                            {
                                lstSeletedStock.Items.Add(mListCriteriaStock[iCounter]);
                            }
                        }
                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ShowAllRows();
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "Filter", "ReadConfig  An OIAck has come but a problem has occurred...", exception);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs for every close path, whether by button, Alt+F4 or Cancel, bringing the window to
        /// the foreground and detaching the form from the MDI parent. A failure is logged and does
        /// not stop the close.
        /// </summary>
        private void frmFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clears the MDI parent's reference to this form so that nothing keeps using the
                // closed instance through it.
                clsMain.gobjFrmMdi.gobjfrmFilter = null;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "CLosing " + Name, string.Empty, err);
            }
        }

        /// <summary>
        /// Resets the blotter to all rows, then, if any selected list has entries, applies the
        /// selections in Show mode. With nothing selected, all rows simply stay visible.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Records the mode globally; that global value is what btnSaveFilter_Click later
            // writes as ApplyFilterSetting.
            clsBALCommon.gobjclsVariable.ApplyFilterSetting = "Show";
            mstrCriteriaShow = "Show";
            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowAllRows();
            // The non-short-circuit "|" operators give the same result here as "||", because each
            // operand is a plain count comparison.
            if ((lstSelectedClient.Items.Count != 0) | (lstSelectedSide.Items.Count != 0) | (lstSelectedStatus.Items.Count != 0) | (lstSeletedStock.Items.Count != 0))
            {
                // The criteria lists are rebuilt from the current list box contents in list order,
                // so the blotter sees exactly what is selected now.
                ClearLocalLists();
                for (int i = 0; i <= (lstSelectedSide.Items.Count - 1); i++)
                {
                    mListCriteriaSide.Add(lstSelectedSide.Items[i].ToString());
                }

                for (int f = 0; f <= (lstSelectedStatus.Items.Count - 1); f++)
                {
                    mListCriteriaStatus.Add(lstSelectedStatus.Items[f].ToString());
                }

                for (int g = 0; g <= (lstSelectedClient.Items.Count - 1); g++)
                {
                    mListCriteriaClient.Add(lstSelectedClient.Items[g].ToString());
                }

                for (int h = 0; h <= (lstSeletedStock.Items.Count - 1); h++)
                {
                    mListCriteriaStock.Add(lstSeletedStock.Items[h].ToString());
                }
                clsMain.gobjFrmMdi.gobjfrmBlotter.FilterOIBlotterRows(mListCriteriaSide, mListCriteriaStatus, mListCriteriaClient, mListCriteriaStock,"Show");
            }
        }

        /// <summary>
        /// ListBox.Text is the selected item's text and is empty when nothing is selected. The
        /// Contains and empty checks therefore make a click with no selection, or with a value
        /// already moved, do nothing.
        /// </summary>
        private void btnAddSide_Click(object sender, EventArgs e)
        {
            if ((!lstSelectedSide.Items.Contains(LstSelectSide.Text)) && (LstSelectSide.Text != string.Empty))
            {
                lstSelectedSide.Items.Add(LstSelectSide.Text);
                // Remove by text drops the first matching item, which moves the value rather than
                // copying it.
                LstSelectSide.Items.Remove(LstSelectSide.Text);
            }
            // Reselects the first item in each non-empty list so that the next add or remove click
            // has a target. Setting index 0 on an empty list would throw.
            if (lstSelectedSide.Items.Count != 0)
            {
                lstSelectedSide.SelectedIndex = 0;
            }
            if (LstSelectSide.Items.Count != 0)
            {
                LstSelectSide.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Moves the selected side value back to the available list. Unlike the client and stock
        /// handlers, it adds the value back without first checking whether the available list
        /// already holds it.
        /// </summary>
        private void btnRemoveSide_Click(object sender, EventArgs e)
        {
            if ((lstSelectedSide.Items.Count != 0) && (lstSelectedSide.Text != string.Empty))
            {
                LstSelectSide.Items.Add(lstSelectedSide.Text);
                lstSelectedSide.Items.Remove(lstSelectedSide.Text);
            }
            if (lstSelectedSide.Items.Count != 0)
            {
                lstSelectedSide.SelectedIndex = 0;
            }
            if (LstSelectSide.Items.Count != 0)
            {
                LstSelectSide.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same move logic as the side add, applied to the status lists.
        /// </summary>
        private void btnAddStatus_Click(object sender, EventArgs e)
        {
            if ((!lstSelectedStatus.Items.Contains(lstSelectStatus.Text)) && (lstSelectStatus.Text != string.Empty))
            {
                lstSelectedStatus.Items.Add(lstSelectStatus.Text);
                lstSelectStatus.Items.Remove(lstSelectStatus.Text);
            }
            if (lstSelectedStatus.Items.Count != 0)
            {
                lstSelectedStatus.SelectedIndex = 0;
            }
            if (lstSelectStatus.Items.Count != 0)
            {
                lstSelectStatus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Moves the selected status back to the available list, then reselects the first item of
        /// each non-empty list.
        /// </summary>
        private void btnRemoveStaus_Click(object sender, EventArgs e)
        {
            if ((lstSelectedStatus.Items.Count != 0) && (lstSelectedStatus.Text != string.Empty))
            {
                lstSelectStatus.Items.Add(lstSelectedStatus.Text);
                lstSelectedStatus.Items.Remove(lstSelectedStatus.Text);
            }
            if (lstSelectedStatus.Items.Count != 0)
            {
                lstSelectedStatus.SelectedIndex = 0;
            }
            if (lstSelectStatus.Items.Count != 0)
            {
                lstSelectStatus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same move logic as the side add, applied to the client lists.
        /// </summary>
        private void btnAddClient_Click(object sender, EventArgs e)
        {
            if ((!lstSelectedClient.Items.Contains(lstSelectClient.Text)) && (lstSelectClient.Text != string.Empty))
            {
                lstSelectedClient.Items.Add(lstSelectClient.Text);
                lstSelectClient.Items.Remove(lstSelectClient.Text);
            }
            if (lstSelectedClient.Items.Count != 0)
            {
                lstSelectedClient.SelectedIndex = 0;
            }
            if (lstSelectClient.Items.Count != 0)
            {
                lstSelectClient.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The Contains check keeps the available list free of duplicates, because LoadOIFilter
        /// does not exclude selected clients and the value may already be there.
        /// </summary>
        private void btnRemoveClient_Click(object sender, EventArgs e)
        {
            if ((lstSelectedClient.Items.Count != 0) && (lstSelectedClient.Text != string.Empty))
            {
                if (!lstSelectClient.Items.Contains(lstSelectedClient.Text))
                    lstSelectClient.Items.Add(lstSelectedClient.Text);
                lstSelectedClient.Items.Remove(lstSelectedClient.Text);
            }
            if (lstSelectedClient.Items.Count != 0)
            {
                lstSelectedClient.SelectedIndex = 0;
            }
            if (lstSelectClient.Items.Count != 0)
            {
                lstSelectClient.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same move logic as the side add, applied to the stock lists.
        /// </summary>
        private void btnAddStock_Click(object sender, EventArgs e)
        {
            if ((!lstSeletedStock.Items.Contains(lstSelectStock.Text)) && (lstSelectStock.Text != string.Empty))
            {
                lstSeletedStock.Items.Add(lstSelectStock.Text);
                lstSelectStock.Items.Remove(lstSelectStock.Text);
            }
            if (lstSeletedStock.Items.Count != 0)
            {
                lstSeletedStock.SelectedIndex = 0;
            }
            if (lstSelectStock.Items.Count != 0)
            {
                lstSelectStock.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// As with clients, a stock is re-added to the available list only if it is not already
        /// there, and is then removed from the selected list.
        /// </summary>
        private void btnRemoveStock_Click(object sender, EventArgs e)
        {
            if ((lstSeletedStock.Items.Count != 0) && (lstSeletedStock.Text != string.Empty))
            {
                if (!lstSelectStock.Items.Contains(lstSeletedStock.Text))
                    lstSelectStock.Items.Add(lstSeletedStock.Text);
                lstSeletedStock.Items.Remove(lstSeletedStock.Text);
            }
            if (lstSeletedStock.Items.Count != 0)
            {
                lstSeletedStock.SelectedIndex = 0;
            }
            if (lstSelectStock.Items.Count != 0)
            {
                lstSelectStock.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirror of btnShow_Click in Hide mode: resets the blotter to all rows and, if anything is
        /// selected, applies the selections with "Hide" as the mode.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ApplyFilterSetting = "Hide";
            mstrCriteriaShow = "Hide";
            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowAllRows();
            if ((lstSelectedClient.Items.Count != 0) | (lstSelectedSide.Items.Count != 0) | (lstSelectedStatus.Items.Count != 0) | (lstSeletedStock.Items.Count != 0))
            {
                ClearLocalLists();
                for (int i = 0; i <= (lstSelectedSide.Items.Count - 1); i++)
                {
                    mListCriteriaSide.Add(lstSelectedSide.Items[i].ToString());
                }

                for (int f = 0; f <= (lstSelectedStatus.Items.Count - 1); f++)
                {
                    mListCriteriaStatus.Add(lstSelectedStatus.Items[f].ToString());
                }

                for (int g = 0; g <= (lstSelectedClient.Items.Count - 1); g++)
                {
                    mListCriteriaClient.Add(lstSelectedClient.Items[g].ToString());
                }

                for (int h = 0; h <= (lstSeletedStock.Items.Count - 1); h++)
                {
                    mListCriteriaStock.Add(lstSeletedStock.Items[h].ToString());
                }
                clsMain.gobjFrmMdi.gobjfrmBlotter.FilterOIBlotterRows(mListCriteriaSide, mListCriteriaStatus, mListCriteriaClient, mListCriteriaStock, "Hide");
            }
        }

        /// <summary>
        /// Closes the form through the MDI parent's reference to it. If that reference is already
        /// null, the resulting exception is caught and logged.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmFilter.Close();
                clsMain.gobjFrmMdi.gobjfrmFilter = null;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "btnClose_Click" + Name, string.Empty, err);
            }
        }

        /// <summary>
        /// Empties all eight list boxes, rebuilds the available lists from the current orders and
        /// fixed values with nothing selected, and shows all blotter rows. The saved file is not
        /// touched.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {

                lstSelectedSide.Items.Clear();
                lstSelectedStatus.Items.Clear();
                lstSelectedClient.Items.Clear();
                lstSeletedStock.Items.Clear();
                LstSelectSide.Items.Clear();
                lstSelectStatus.Items.Clear();
                lstSelectClient.Items.Clear();
                lstSelectStock.Items.Clear();
                LoadOIFilter();
                clsMain.gobjFrmMdi.gobjfrmBlotter.ShowAllRows();
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "btnDefault_Click", String.Empty, err);
            }
        }

        /// <summary>
        /// Joins each selected list with "|" and stores the results under fixed keys in xmlList,
        /// then writes the file. The mode comes from the global setting, so it is whatever Show or
        /// Hide last set, or the value the global already held.
        /// </summary>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            // Resetting first means an empty selected list is saved as an empty string instead of
            // an older value.
            mstrCriteriaSide = String.Empty;
            mstrCriteriaClient = String.Empty;
            mstrCriteriaStatus = String.Empty;
            mstrCriteriaStock = String.Empty;
            if (lstSelectedSide.Items.Count != 0)
            {
                for (int i = 0; i <= (lstSelectedSide.Items.Count - 1); i++)
                {
                    mstrCriteriaSide = mstrCriteriaSide + lstSelectedSide.Items[i].ToString() + "|";
                }
                // Drops the trailing separator left by the loop. For example, the selections
                // Rejected and Cancelled build "Rejected|Cancelled|", which becomes
                // "Rejected|Cancelled". The count guard avoids Remove on an empty string.
                mstrCriteriaSide = mstrCriteriaSide.Remove(mstrCriteriaSide.Length - 1, 1);
            }
            if (lstSelectedStatus.Items.Count != 0)
            {
                for (int f = 0; f <= (lstSelectedStatus.Items.Count - 1); f++)
                {
                    mstrCriteriaStatus = mstrCriteriaStatus + lstSelectedStatus.Items[f].ToString() + "|";
                }
                mstrCriteriaStatus = mstrCriteriaStatus.Remove(mstrCriteriaStatus.Length - 1, 1);
            }
            if (lstSelectedClient.Items.Count != 0)
            {
                for (int g = 0; g <= (lstSelectedClient.Items.Count - 1); g++)
                {
                    mstrCriteriaClient = mstrCriteriaClient + lstSelectedClient.Items[g].ToString() + "|";
                }
                mstrCriteriaClient = mstrCriteriaClient.Remove(mstrCriteriaClient.Length - 1, 1);
            }

            if (lstSeletedStock.Items.Count != 0)
            {
                for (int h = 0; h <= (lstSeletedStock.Items.Count - 1); h++)
                {
                    mstrCriteriaStock = mstrCriteriaStock + lstSeletedStock.Items[h].ToString() + "|";
                }
                mstrCriteriaStock = mstrCriteriaStock.Remove(mstrCriteriaStock.Length - 1, 1);
            }
            // Cleared before adding, because Add throws on a key that is already present.
            xmlList.Clear();
            xmlList.Add("ApplyFilterSetting", clsBALCommon.gobjclsVariable.ApplyFilterSetting);
            xmlList.Add("Side", mstrCriteriaSide);
            xmlList.Add("Status", mstrCriteriaStatus);
            xmlList.Add("Client", mstrCriteriaClient);
            xmlList.Add("Security", mstrCriteriaStock);
            SaveFilterSettings();
        }

        /// <summary>
        /// Clears the save message once the mouse moves over the form's own surface; movement over
        /// child controls raises their events, not this one.
        /// </summary>
        private void frmFilter_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// Adds an extended window style to the base parameters. The OR keeps every style bit the
        /// base class already set.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before returning the parameters; if the
                // permission is not granted, Demand throws a SecurityException.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                System.Windows.Forms.CreateParams foo = base.CreateParams;
                // WS_EX_COMPOSITED
                foo.ExStyle |= 33554432;
                return foo;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Alt+F4 before any focused control does. The key press
        /// is suppressed and the form is closed through the MDI parent's reference, matching the
        /// Close button.
        /// </summary>
        private void frmFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Alt && e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    clsMain.gobjFrmMdi.gobjfrmFilter.Close();
                    clsMain.gobjFrmMdi.gobjfrmFilter = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, string.Empty, "frmFilter_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DEFAULT, DateTime.Now.ToString());
            }
        }
        #endregion

    }
}
