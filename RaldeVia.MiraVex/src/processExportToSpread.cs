/*
 * Holds the settings for a spreadsheet export without performing it. ExcelExportInfo gathers up to
 * three data tables, each with its own sheet name, header and summary list, along with titles,
 * client account labels, fonts, format fields and flags. SummaryDescription holds one summary line
 * as a description, a value and a format name. Each setting starts from a literal default (label
 * text, Microsoft Sans Serif fonts from 8 to 14 points, empty collections, and false flags except
 * IsUseSameSheet), and callers override only what they need. The constructor gives each table a
 * new empty DataTable, so a table property returns null only after a caller assigns null.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Drawing;
namespace RaldeVia.MiraVex
{
    /// <summary>
    /// A mutable settings holder whose properties read and write private fields directly, with no
    /// validation. Any value, including null or an empty string, is stored exactly as given.
    /// </summary>
    public class ExcelExportInfo
    {
        /// <summary>
        /// These defaults are literal text, so a caller that never sets one gets that text back
        /// from the getter.
        /// </summary>
        private string _SheetName = "SheetName";
        private string _Title = "Title";
        private string _SubTitle= "SubTitle";
        private string _ReportDate= "Report Date";
        private string _ReportAuthor= "Report Author";
        private string _DataHeader= "Data Header";
        private DataTable _dtData;

        /// <summary>
        /// Settings for the second table, matching the first table's sheet name, header and data.
        /// </summary>
        private string _SheetName2 = "SheetName2";
        private string _DataHeader2 = "Data Header 2";
        private DataTable _dtData2;

        /// <summary>
        /// Each instance builds its own Font objects. Font properties are read-only, so changing a
        /// size or style means assigning a new Font through the setter.
        /// </summary>
        private Font _fontTitle = new System.Drawing.Font("Microsoft Sans Serif", 14, FontStyle.Bold);
        private Font _fontSubTitle = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Bold);
        private Font _fontReportDate = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private Font _fontReportAuthor = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private Font _fontDataColumns = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private Font _fontDataValues = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Regular);
        private Font _fontDataHeader = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);

        /// <summary>
        /// The summary lists start empty rather than null. The getter returns the live list, so
        /// callers can Add to it directly, and the setter replaces the whole list.
        /// </summary>
        private List<SummaryDescription> _lstSummary1 = new List<SummaryDescription>();
        private List<SummaryDescription> _lstSummary2 = new List<SummaryDescription>();

        private Font _fontSummaryFields = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
        /// <summary>
        /// Starts as an empty dictionary with the default string comparer, so key lookups are
        /// ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, string> _lstFormatFields = new Dictionary<string, string>();

        // To handle Account details for pre and core screens
        private string _ClientBankaccno = "Bank Account No";
        private string _ClientExchaccno = "Exchange Account No";
        private string _ClientNIn = "NIN";

        private Font _fontClientBankaccno = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private Font _fontClientExchaccno = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
        private Font _fontClientNIn = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);

        /// <summary>
        /// IsUseSameSheet starts true, while BolMktWatch and IsApplyCustomFormatting start false.
        /// </summary>
        private bool _BolMktWatch = false;
        private bool _IsUseSameSheet = true;

        //To check if export to Excel has custom formating rule
        private bool _IsApplyCustomFormatting = false;

        /// <summary>
        /// Settings for the third table: sheet name, header, table and summary list, as for the
        /// first two.
        /// </summary>
        private string _SheetName3 = "SheetName3";
        private string _DataHeader3 = "Data Header 3";
        private DataTable _dtData3;
        private List<SummaryDescription> _lstSummary3 = new List<SummaryDescription>();

        public string SheetName
        {
            get { return _SheetName; }
            set { _SheetName = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string SubTitle
        {
            get { return _SubTitle; }
            set { _SubTitle = value; }
        }
        public string ReportDate
        {
            get { return _ReportDate; }
            set { _ReportDate = value; }
        }
        public string ReportAuthor
        {
            get { return _ReportAuthor; }
            set { _ReportAuthor = value; }
        }
        public string DataHeader
        {
            get { return _DataHeader; }
            set { _DataHeader = value; }
        }

        /// <summary>
        /// The setter accepts null and replaces the table the constructor created. A table assigned
        /// here keeps whatever Locale the caller gave it.
        /// </summary>
        public DataTable dtData
        {
            get { return _dtData; }
            set { _dtData = value; }
        }

        public string SheetName2
        {
            get { return _SheetName2; }
            set { _SheetName2 = value; }
        }

        public string DataHeader2
        {
            get { return _DataHeader2; }
            set { _DataHeader2 = value; }
        }

        public DataTable dtData2
        {
            get { return _dtData2; }
            set { _dtData2 = value; }
        }

        public Font fontTitle
        {
            get
            {
                return _fontTitle;
            }
            set
            {
                _fontTitle = value;
            }
        }
        public Font fontSubTitle
        {
            get
            {
                return _fontSubTitle;
            }
            set
            {
                _fontSubTitle = value;
            }
        }
        public Font fontReportDate
        {
            get
            {
                return _fontReportDate;
            }
            set
            {
                _fontReportDate = value;
            }
        }
        public Font fontReportAuthor
        {
            get
            {
                return _fontReportAuthor;
            }
            set
            {
                _fontReportAuthor = value;
            }
        }
        public Font fontDataColumns
        {
            get
            {
                return _fontDataColumns;
            }
            set
            {
                _fontDataColumns = value;
            }
        }
        public Font fontDataValues
        {
            get
            {
                return _fontDataValues;
            }
            set
            {
                _fontDataValues = value;
            }
        }
        public Font fontDataHeader
        {
            get
            {
                return _fontDataHeader;
            }
            set
            {
                _fontDataHeader = value;
            }
        }

        public List<SummaryDescription> lstSummary1
        {
            get { return _lstSummary1; }
            set { _lstSummary1 = value; }
        }

        public List<SummaryDescription> lstSummary2
        {
            get { return _lstSummary2; }
            set { _lstSummary2 = value; }
        }

        public List<SummaryDescription> lstSummary3
        {
            get { return _lstSummary3; }
            set { _lstSummary3 = value; }
        }

        public Font fontSummaryFields
        {
            get
            {
                return _fontSummaryFields;
            }
            set
            {
                _fontSummaryFields = value;
            }
        }

        /// <summary>
        /// The getter returns the live dictionary, so entries added through it go straight into
        /// this instance.
        /// </summary>
        public Dictionary<string, string> lstFormatFields
        {
            get { return _lstFormatFields; }
            set { _lstFormatFields = value; }
        }

        public string ClientBankaccno
        {
            get { return _ClientBankaccno; }
            set { _ClientBankaccno = value; }
        }

        public string ClientExchaccno
        {
            get { return _ClientExchaccno; }
            set { _ClientExchaccno = value; }
        }

        public string ClientNIn
        {
            get { return _ClientNIn; }
            set { _ClientNIn = value; }
        }

        public Font fontClientBankaccno
        {
            get
            {
                return _fontClientBankaccno;
            }
            set
            {
                _fontClientBankaccno = value;
            }
        }

        public Font fontClientExchaccno
        {
            get
            {
                return _fontClientExchaccno;
            }
            set
            {
                _fontClientExchaccno = value;
            }
        }

        public Font fontClientNIn
        {
            get
            {
                return _fontClientNIn;
            }
            set
            {
                _fontClientNIn = value;
            }
        }

        public bool BolMktWatch
        {
            get { return _BolMktWatch; }
            set { _BolMktWatch = value; }
        }

        public bool IsUseSameSheet
        {
            get { return _IsUseSameSheet; }
            set { _IsUseSameSheet = value; }
        }

        public bool IsApplyCustomFormatting
        {
            get { return _IsApplyCustomFormatting; }
            set { _IsApplyCustomFormatting = value; }
        }

        public string SheetName3
        {
            get { return _SheetName3; }
            set { _SheetName3 = value; }
        }

        public string DataHeader3
        {
            get { return _DataHeader3; }
            set { _DataHeader3 = value; }
        }

        public DataTable dtData3
        {
            get { return _dtData3; }
            set { _dtData3 = value; }
        }

        /// <summary>
        /// Assigns through the properties, giving each table an invariant-culture Locale. String
        /// comparison and sorting inside these tables then do not depend on the current culture of
        /// the thread.
        /// </summary>
        public ExcelExportInfo()
        {
            dtData = new DataTable();
            dtData.Locale = CultureInfo.InvariantCulture;
            dtData2 = new DataTable();
            dtData2.Locale = CultureInfo.InvariantCulture;
            dtData3 = new DataTable();
            dtData3.Locale = CultureInfo.InvariantCulture;
        }
    }

    /// <summary>
    /// Holds one summary line as three strings. The value is kept as text and is not parsed here.
    /// </summary>
    public struct SummaryDescription
    {
        private string strDescription;
        private string strValue;
        private string strValueFormat;

        public string ValueFormat
        {
            get
            {
                return this.strValueFormat;
            }
            set
            {
                this.strValueFormat = value;
            }
        }

        public string Value
        {
            get
            {
                return this.strValue;
            }
            set
            {
                this.strValue = value;
            }
        }

        public string Description
        {
            get
            {
                return this.strDescription;
            }
            set
            {
                this.strDescription = value;
            }
        }

        /// <summary>
        /// Chains to the three-argument form with "General", so SummaryDescription("Total", "10")
        /// ends up with ValueFormat "General". A default(SummaryDescription) or new
        /// SummaryDescription() skips both constructors and leaves all three strings null.
        /// </summary>
        public SummaryDescription(string description, string value) : this(description, value, "General")
        {
        }

        /// <summary>
        /// Stores the arguments as given, with no null checks, so a null valueFormat stays null.
        /// </summary>
        public SummaryDescription(string description, string value, string valueFormat)
        {
            this.strDescription = description;
            this.strValue = value;
            this.strValueFormat = valueFormat;
        }
    }
}
