using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The utility object of the business layer (clsBALCommon.gobjclsFunction): logging,
    /// conversions and formats, message boxes, key filters, the database front end, the domain
    /// look-ups and the login/reconnect plumbing. This piece holds logging, conversions, formats,
    /// message boxes, key filters and the login events.
    /// </summary>
    public partial class clsFunctions
    {
        #region "Delegates and events"
        public delegate void Login(byte[] pbtRequest, string IP, int port, string id);
        public delegate void ConnectServer(clsVariables.LoginParameters loginParameter, string id);
        public delegate void SendToback();
        public delegate void InvalidLoginCredentials();
        public delegate void UpdateMessageOnLogin(string message, clsConstantsEnums.ProxyMessageType messageType);

        /// <summary>
        /// Raised by the re-logon timer for a login server, the order server (relay) and the
        /// streamer; the login form and the main window connect their sockets on them.
        /// </summary>
        public static event Login StartProxyLogin;
        public static event Login StartRelayLogin;
        public static event Login StartStreamerLogin;
        public static event ConnectServer ConnectingServer;
        public static event UpdateMessageOnLogin UpdateMessage;
        public event InvalidLoginCredentials InvalidCredential;
        public event SendToback HideContextMenu;
        #endregion

        #region "Fields"
        /// <summary>
        /// Tries per server before the re-logon timer gives it up.
        /// </summary>
        private const int cintMaxLoginTries = 3;
        private const int cintReLogonPeriod = 5000;
        private static readonly object mobjTimerLock = new object();
        private static long mlngOrderSequence;
        private readonly clsLogs mobjLogs;
        /// <summary>
        /// The session keys of the last logon request.
        /// </summary>
        public DESSTRUCT SessionKeys;
        #endregion

        public clsFunctions()
        {
            // Starts the log writer thread that the Log* methods feed.
            mobjLogs = new clsLogs();
        }

        [DllImport("user32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        #region "Logging"
        /// <summary>
        /// Queues one log entry. LOGTWS, LOGSERVICE and LOGMF go to their own files; every other
        /// kind goes to the generic log, which honours the Show*Logs switches.
        /// </summary>
        public void LogInformation(clsConstantsEnums.EnumLogFOR pEnumLogFOR, string FunctionID, string Param_Details = "", Exception Exp = null, string extraText = "",
            clsConstantsEnums.EnumCriticality Criticality = default(clsConstantsEnums.EnumCriticality), clsConstantsEnums.EnumRespOutputColor OutputTypes = default(clsConstantsEnums.EnumRespOutputColor),
            string tradeId = "", clsConstantsEnums.EnumRequestType requestType = default(clsConstantsEnums.EnumRequestType))
        {
            LogStructure objLog = new LogStructure();
            objLog.MethodName = IsFileLog(pEnumLogFOR) ? "LoggerInformation" : "LoggerGeneric";
            objLog.FileName = pEnumLogFOR;
            objLog.Source = FunctionID ?? string.Empty;
            objLog.Message = Param_Details ?? string.Empty;
            objLog.Ex = Exp;
            objLog.RequestString = extraText ?? string.Empty;
            objLog.Criticality = Criticality;
            objLog.RespColor = OutputTypes;
            objLog.ActionToBeTaken = tradeId ?? string.Empty;
            objLog.RequestType = requestType;
            clsLogs.EnqueLogs(objLog);
        }

        public void LogInformation(clsConstantsEnums.EnumLogFOR pEnumLogFOR, string pstrSource, string pstrMessage, clsConstantsEnums.EnumRequestType reqType)
        {
            LogInformation(pEnumLogFOR, pstrSource, pstrMessage, null, string.Empty, default(clsConstantsEnums.EnumCriticality), default(clsConstantsEnums.EnumRespOutputColor), string.Empty, reqType);
        }

        public void LogException(clsConstantsEnums.EnumLogFOR pEnumLogFOR, Exception pobjException, string pstrTimeLog = "")
        {
            LogStructure objLog = new LogStructure();
            objLog.MethodName = "LoggerException";
            // The exception writer knows the TWS and service files only.
            objLog.FileName = pEnumLogFOR == clsConstantsEnums.EnumLogFOR.LOGSERVICE ? pEnumLogFOR : clsConstantsEnums.EnumLogFOR.LOGTWS;
            objLog.Ex = pobjException;
            objLog.Message = pstrTimeLog ?? string.Empty;
            clsLogs.EnqueLogs(objLog);
        }

        public void LogAlgoInformation(clsConstantsEnums.EnumAlgoType pEnumAlgoType, clsConstantsEnums.EnumAlgoMessageType pEnumAlgoMessageType, string pstrMessage)
        {
            LogStructure objLog = new LogStructure();
            objLog.MethodName = "LoggerAlgoInformation";
            objLog.AlgoType = pEnumAlgoType;
            objLog.AlgoMessgeType = pEnumAlgoMessageType;
            objLog.Message = pstrMessage ?? string.Empty;
            clsLogs.EnqueLogs(objLog);
        }

        public void LogInformationForBenchMark(string pstrMessage)
        {
            LogStructure objLog = new LogStructure();
            objLog.MethodName = "LoggerInformationForBenchMark";
            objLog.Message = pstrMessage ?? string.Empty;
            clsLogs.EnqueLogs(objLog);
        }

        /// <summary>
        /// Raw data received from the servers; written to the generic log as a TCP response, so
        /// the ShowTCPIPResponseLogs switch governs it.
        /// </summary>
        public void LogData(string pstrData)
        {
            LogStructure objLog = new LogStructure();
            objLog.MethodName = "LoggerGeneric";
            objLog.Source = "LogData";
            objLog.Message = pstrData ?? string.Empty;
            objLog.RequestString = string.Empty;
            objLog.ActionToBeTaken = string.Empty;
            objLog.RequestType = clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE;
            clsLogs.EnqueLogs(objLog);
        }

        private static bool IsFileLog(clsConstantsEnums.EnumLogFOR pEnumLogFOR)
        {
            return pEnumLogFOR == clsConstantsEnums.EnumLogFOR.LOGTWS || pEnumLogFOR == clsConstantsEnums.EnumLogFOR.LOGSERVICE || pEnumLogFOR == clsConstantsEnums.EnumLogFOR.LOGMF;
        }

        /// <summary>
        /// Masks the first three parts of every IPv4 address in a log text: 10.1.2.3 becomes
        /// xxx.xxx.xxx.3.
        /// </summary>
        public string HideIPData(string pstrText)
        {
            if (string.IsNullOrEmpty(pstrText))
            {
                return pstrText;
            }
            return Regex.Replace(pstrText, @"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.(\d{1,3})\b", "xxx.xxx.xxx.$1");
        }

        /// <summary>
        /// The fields of a structure as "name=value" pairs for the logs; char arrays as text,
        /// nested structures and arrays of them in braces.
        /// </summary>
        public string StructureToString(object pobjStructure)
        {
            StringBuilder sbText = new StringBuilder();
            try
            {
                AppendFields(sbText, pobjStructure, 0);
            }
            catch (Exception ex)
            {
                sbText.Append(" <" + ex.Message + ">");
            }
            return sbText.ToString();
        }

        private void AppendFields(StringBuilder sbText, object pobjValue, int pintDepth)
        {
            if (pobjValue == null)
            {
                sbText.Append("null");
                return;
            }
            Type type = pobjValue.GetType();
            if (type.IsPrimitive || type.IsEnum || pobjValue is string || pobjValue is decimal || pintDepth > 4)
            {
                sbText.Append(pobjValue is char ? ((char)pobjValue == '\0' ? string.Empty : pobjValue.ToString()) : pobjValue.ToString());
                return;
            }
            if (pobjValue is char[])
            {
                sbText.Append(getString((char[])pobjValue));
                return;
            }
            if (pobjValue is Array)
            {
                sbText.Append("[");
                foreach (object item in (Array)pobjValue)
                {
                    AppendFields(sbText, item, pintDepth + 1);
                    sbText.Append(";");
                }
                sbText.Append("]");
                return;
            }
            sbText.Append("{");
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                sbText.Append(field.Name + "=");
                AppendFields(sbText, field.GetValue(pobjValue), pintDepth + 1);
                sbText.Append(", ");
            }
            sbText.Append("}");
        }
        #endregion

        #region "Conversions"
        private static string ToText(object pobjValue)
        {
            if (pobjValue == null || pobjValue == DBNull.Value)
            {
                return string.Empty;
            }
            if (pobjValue is char[])
            {
                return new string((char[])pobjValue).Replace("\0", string.Empty);
            }
            return Convert.ToString(pobjValue, CultureInfo.InvariantCulture).Trim();
        }

        /// <summary>
        /// Number of any text or value; blank, DBNull or text that is no number give 0. Group
        /// separators are accepted, so formatted amounts convert back.
        /// </summary>
        public double ConvertToDouble(object pobjValue)
        {
            double dblValue;
            if (pobjValue is double)
            {
                return (double)pobjValue;
            }
            if (double.TryParse(ToText(pobjValue), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValue))
            {
                return dblValue;
            }
            return 0;
        }

        public int ConvertToInt(object pobjValue)
        {
            return (int)Math.Round(ConvertToDouble(pobjValue), MidpointRounding.AwayFromZero);
        }

        public long ConvertToLong(object pobjValue)
        {
            return (long)Math.Round(ConvertToDouble(pobjValue), MidpointRounding.AwayFromZero);
        }

        public short ConvertToShort(object pobjValue)
        {
            return (short)Math.Round(ConvertToDouble(pobjValue), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// True for "true", "1", "Y" and "YES" in any case.
        /// </summary>
        public bool ConvertToBool(string pstrValue)
        {
            string strValue = (pstrValue ?? string.Empty).Trim().ToUpperInvariant();
            return strValue == "TRUE" || strValue == "1" || strValue == "Y" || strValue == "YES";
        }

        /// <summary>
        /// The text of a fixed-length char field up to its first NUL; spaces are kept.
        /// </summary>
        public string getString(char[] pchrValue)
        {
            if (pchrValue == null)
            {
                return string.Empty;
            }
            int intEnd = Array.IndexOf(pchrValue, '\0');
            return intEnd < 0 ? new string(pchrValue) : new string(pchrValue, 0, intEnd);
        }

        /// <summary>
        /// Seconds since 1 Jan 1970 (local time) as the time stamps of the wire headers carry them.
        /// </summary>
        public DateTime Convert_To_Date(long plngSeconds)
        {
            return new DateTime(1970, 1, 1).AddSeconds(plngSeconds);
        }

        public long GetUnixDate(DateTime pdtDate)
        {
            return (long)(pdtDate - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// Seconds since midnight.
        /// </summary>
        public long ConvertTime2Seconds(DateTime pdtTime)
        {
            return (long)pdtTime.TimeOfDay.TotalSeconds;
        }

        public string GetTimeComponent(TimeSpan ptsTime, bool pblnWithMilliseconds)
        {
            return pblnWithMilliseconds ? ptsTime.ToString(@"hh\:mm\:ss\.fff") : ptsTime.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// A stored date as the forms show it, "dd MMM yyyy"; text that is no date is returned as
        /// it is.
        /// </summary>
        public string ConvToFormDate(string pstrDate)
        {
            DateTime dtValue;
            if (TryParseDate(pstrDate, out dtValue))
            {
                return dtValue.ToString("dd MMM yyyy", CultureInfo.InvariantCulture).ToUpperInvariant();
            }
            return pstrDate ?? string.Empty;
        }

        internal static bool TryParseDate(string pstrDate, out DateTime pdtValue)
        {
            string[] formats = { "dd MMM yyyy", "ddMMMyyyy", "dd-MMM-yyyy", "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "yyyy-MM-dd", "yyyyMMdd",
                                 "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "dd-MM-yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "dd MMM yyyy HH:mm:ss" };
            string strDate = (pstrDate ?? string.Empty).Trim();
            if (DateTime.TryParseExact(strDate, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out pdtValue))
            {
                return true;
            }
            return DateTime.TryParse(strDate, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out pdtValue);
        }

        /// <summary>
        /// The combined expiry of a spread: both leg expiries joined by "-". An empty leg leaves
        /// the other alone.
        /// </summary>
        public string getConcatenateDate(string pstrExpiry1, string pstrExpiry2)
        {
            string strFirst = (pstrExpiry1 ?? string.Empty).Trim();
            string strSecond = (pstrExpiry2 ?? string.Empty).Trim();
            if (strFirst.Length == 0 || strSecond.Length == 0)
            {
                return strFirst + strSecond;
            }
            return strFirst + "-" + strSecond;
        }

        /// <summary>
        /// 1-based position of the decimal point in a text, -1 when it has none.
        /// </summary>
        public int Search_Decimal(string pstrValue)
        {
            int intPos = (pstrValue ?? string.Empty).IndexOf('.');
            return intPos < 0 ? -1 : intPos + 1;
        }

        public string RPad(string pstrValue, int pintLength)
        {
            string strValue = pstrValue ?? string.Empty;
            return strValue.Length >= pintLength ? strValue.Substring(0, pintLength) : strValue.PadRight(pintLength);
        }

        public string ReplaceSingleQuote(string pstrValue)
        {
            return (pstrValue ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Rewrites a downloaded file with every single quote doubled, so the bulk load can take
        /// its lines as SQL literals.
        /// </summary>
        public void ReplaceQuoteByEscapeChar(string pstrFileName)
        {
            if (File.Exists(pstrFileName))
            {
                File.WriteAllText(pstrFileName, File.ReadAllText(pstrFileName, Encoding.Default).Replace("'", "''"), Encoding.Default);
            }
        }

        /// <summary>
        /// Shows only the last four characters of an account number: XXXXXXXX1234.
        /// </summary>
        public string MaskString(string pstrValue)
        {
            string strValue = (pstrValue ?? string.Empty).Trim();
            if (strValue.Length <= 4)
            {
                return strValue;
            }
            return new string('X', strValue.Length - 4) + strValue.Substring(strValue.Length - 4);
        }
        #endregion

        #region "Formats"
        /// <summary>
        /// A number with the given decimals, with group separators when the user's comma
        /// preference is on. Text that is no number comes back unchanged.
        /// </summary>
        public string Moneyformat(object pobjValue, int pintDecimals = 2)
        {
            string strValue = ToText(pobjValue);
            double dblValue;
            if (!double.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dblValue))
            {
                return strValue;
            }
            string strFormat = (clsBALCommon.gobjclsVariable.UserCommaSeperator ? "N" : "F") + Math.Max(0, pintDecimals).ToString(CultureInfo.InvariantCulture);
            return dblValue.ToString(strFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A .NET format string with the given number of decimals: 2 gives "0.00".
        /// </summary>
        public string GetDecimalFormat(int pintDecimals)
        {
            return pintDecimals <= 0 ? "0" : "0." + new string('0', pintDecimals);
        }

        /// <summary>
        /// A value in hundredths (a price in paise), rounded, as its callers test it against a lot or
        /// tick size times 100.
        /// </summary>
        public double ConvertStringToPriceRounded(double pdblValue)
        {
            return Math.Round(pdblValue * 100, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rich text of a price for the depth grids: the last four characters bold, in the colour
        /// given as "\redR\greenG\blueB".
        /// </summary>
        public string GetRTFString(string pstrValue, string pstrColor)
        {
            string strValue = pstrValue ?? string.Empty;
            if (strValue.IndexOf('.') == -1 || strValue.Length < 4)
            {
                return strValue;
            }
            string strLead = strValue.Substring(0, strValue.Length - 4);
            string strTail = strValue.Substring(strValue.Length - 4);
            return "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Verdana;}{\\f1\\fnil\\fcharset0 MS Serif;}}{\\colortbl ;" + pstrColor + ";}"
                + "\\viewkind4\\uc1\\pard\\cf1\\f0\\fs16 " + strLead + "\\b\\cf1\\f1\\fs22 " + strTail + "\\par}";
        }

        /// <summary>
        /// True when the amount is a whole multiple of the scheme's purchase multiple (a multiple
        /// of 0 accepts every amount).
        /// </summary>
        public bool AmtValidation(double pdblAmount, double pdblMultiple)
        {
            return IsMultiple(pdblAmount, pdblMultiple);
        }

        public bool UnitsValidation(double pdblUnits, double pdblMultiple)
        {
            return IsMultiple(pdblUnits, pdblMultiple);
        }

        private static bool IsMultiple(double pdblValue, double pdblMultiple)
        {
            if (pdblMultiple <= 0)
            {
                return true;
            }
            decimal decRest = (decimal)pdblValue % (decimal)pdblMultiple;
            return decRest == 0;
        }
        #endregion

        #region "Message boxes and forms"
        public void MessageBoxShow(string pstrMessage, MessageBoxButtons pButtons, MessageBoxIcon pIcon)
        {
            MessageBox.Show(pstrMessage, clsBALCommon.gobjclsVariable.MessageboxTitle, pButtons, pIcon);
        }

        public void MessageBoxShow(IWin32Window pOwner, string pstrMessage, MessageBoxButtons pButtons, MessageBoxIcon pIcon)
        {
            MessageBox.Show(pOwner, pstrMessage, clsBALCommon.gobjclsVariable.MessageboxTitle, pButtons, pIcon);
        }

        /// <summary>
        /// An OK/Cancel question; returns the DialogResult as a number (1 OK, 2 Cancel).
        /// </summary>
        public int MessageBoxShowReturn(string pstrMessage, MessageBoxIcon pIcon)
        {
            return (int)MessageBox.Show(pstrMessage, clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OKCancel, pIcon);
        }

        public int MessageBoxShowReturn(IntPtr pOwnerHandle, string pstrMessage, MessageBoxIcon pIcon)
        {
            IWin32Window owner = Control.FromHandle(pOwnerHandle);
            return (int)MessageBox.Show(owner, pstrMessage, clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OKCancel, pIcon);
        }

        /// <summary>
        /// The text of a resource key in the current culture; the key itself when the resources
        /// have no such entry.
        /// </summary>
        public string GetResourceString(string pstrKey)
        {
            try
            {
                string strText = clsBALCommon.gobjclsVariable.TWSResMgr == null ? null : clsBALCommon.gobjclsVariable.TWSResMgr.GetString(pstrKey, clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                return strText ?? pstrKey;
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return pstrKey;
            }
        }

        /// <summary>
        /// Offsets that place a form of the given size inside its parent: centred, at the parent's
        /// bottom and/or right edge for the positions that name them, else at the top left.
        /// </summary>
        public void SetFormPosition(int pintHeight, int pintWidth, int pintParentHeight, int pintParentWidth, clsConstantsEnums.EnumFormPosition pPosition, out int pintTop, out int pintLeft)
        {
            SetFormPosition(pintHeight, pintWidth, pintParentHeight, pintParentWidth, pPosition, 0, out pintTop, out pintLeft);
        }

        public void SetFormPosition(int pintHeight, int pintWidth, int pintParentHeight, int pintParentWidth, clsConstantsEnums.EnumFormPosition pPosition, int pintActiveLeft, out int pintTop, out int pintLeft)
        {
            string strPosition = pPosition.ToString().ToUpperInvariant();
            if (strPosition.StartsWith("CENTER"))
            {
                pintTop = Math.Max(0, (pintParentHeight - pintHeight) / 2);
                pintLeft = Math.Max(0, (pintParentWidth - pintWidth) / 2);
            }
            else
            {
                pintTop = strPosition.Contains("BOTTOM") ? Math.Max(0, pintParentHeight - pintHeight) : 0;
                pintLeft = strPosition.Contains("RIGHT") ? Math.Max(0, pintParentWidth - pintWidth) : Math.Max(0, pintActiveLeft);
            }
        }

        public void SetFormPosition(Form pfrmForm, clsConstantsEnums.EnumFormPosition pPosition)
        {
            int intTop, intLeft;
            Form parent = pfrmForm.MdiParent ?? pfrmForm.Owner;
            Size sizeParent = parent != null ? parent.ClientSize : Screen.PrimaryScreen.WorkingArea.Size;
            SetFormPosition(pfrmForm.Height, pfrmForm.Width, sizeParent.Height, sizeParent.Width, pPosition, 0, out intTop, out intLeft);
            pfrmForm.Top = intTop;
            pfrmForm.Left = intLeft;
        }

        /// <summary>
        /// When a mutual fund window closes: the next open mutual fund window of the main window
        /// (the one that gets the focus), or null when none is left.
        /// </summary>
        public Form SetFocusInMFForms(Form pfrmClosing)
        {
            Form mdi = pfrmClosing.MdiParent;
            if (mdi == null)
            {
                return null;
            }
            foreach (Form child in mdi.MdiChildren)
            {
                if (child != pfrmClosing && child.Visible && (child.Name.Contains("MF") || child.Name.Contains("SIP") || child.Name.Contains("STP") || child.Name.Contains("Switch")))
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Records which kind of window has the focus, for the shortcut keys of the main window.
        /// </summary>
        public void Activatform(clsConstantsEnums.EnumActiveFom pActiveForm)
        {
            clsBALCommon.gobjclsVariable.ActiveFormName = pActiveForm.ToString();
        }

        /// <summary>
        /// Gives an empty date picker a format when it gets the focus, so the user sees a date to
        /// edit.
        /// </summary>
        public void SetDateTimePickerFocus(DateTimePicker pdtpPicker, clsConstantsEnums.DateTimePickerFormat pFormat)
        {
            if (pdtpPicker.CustomFormat != null && pdtpPicker.CustomFormat.Trim().Length > 0)
            {
                return;
            }
            pdtpPicker.Format = DateTimePickerFormat.Custom;
            switch (pFormat.ToString().ToUpperInvariant())
            {
                case "HHMMSS":
                case "HTIME":
                case "TIME":
                case "LONGTIME":
                case "SHORTTIME":
                    pdtpPicker.CustomFormat = "HH:mm:ss";
                    break;
                case "DDMMYYYYHHMM":
                    pdtpPicker.CustomFormat = "dd/MM/yyyy HH:mm";
                    break;
                case "DATE":
                case "DATEFORMAT":
                case "SHORT":
                    pdtpPicker.CustomFormat = "dd/MM/yyyy";
                    break;
                default:
                    pdtpPicker.CustomFormat = "dd MMM yyyy";
                    break;
            }
        }

        /// <summary>
        /// Whether a grid row holds nothing (or the index is outside the rows).
        /// </summary>
        public bool IsRowBlank(FarPoint.Win.Spread.FpSpread pobjSpread, int pintRow)
        {
            FarPoint.Win.Spread.SheetView sheet = pobjSpread.ActiveSheet;
            if (pintRow < 0 || pintRow >= sheet.RowCount)
            {
                return true;
            }
            for (int intCol = 0; intCol < sheet.ColumnCount; intCol++)
            {
                if (sheet.Cells[pintRow, intCol].Text.Trim().Length > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Switches the password entry of a transaction screen on or off; clearFlg empties it.
        /// </summary>
        public void enable_disablePassword(ref Label lblPassword, ref TextBox txtPassword, bool enableFlg, bool clearFlg)
        {
            lblPassword.Enabled = enableFlg;
            txtPassword.Enabled = enableFlg;
            if (clearFlg)
            {
                txtPassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// The transaction password must be the login password. With pblnShowMessage the reason
        /// is shown; with pblnClearOnFail a wrong entry is emptied.
        /// </summary>
        public bool ValidatePassword(ref Label lblPassword, ref TextBox txtPassword, bool pblnShowMessage, bool pblnClearOnFail)
        {
            string strMessage = string.Empty;
            if (txtPassword.Text.Length == 0)
            {
                strMessage = "Please enter the password.";
            }
            else if (txtPassword.Text != clsBALCommon.gobjclsVariable.LoginPassword)
            {
                strMessage = "Invalid password.";
            }
            if (strMessage.Length == 0)
            {
                return true;
            }
            if (pblnShowMessage)
            {
                MessageBoxShow(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (pblnClearOnFail)
            {
                txtPassword.Text = string.Empty;
            }
            return false;
        }
        #endregion

        #region "Key filters"
        private static TextBoxBase KeyTarget(object sender)
        {
            return sender as TextBoxBase;
        }

        /// <summary>
        /// The text the box would hold if the key were accepted.
        /// </summary>
        private static string TextAfterKey(object sender, char pchrKey)
        {
            TextBoxBase txt = KeyTarget(sender);
            if (txt == null)
            {
                return pchrKey.ToString();
            }
            string strText = txt.Text;
            int intStart = Math.Min(txt.SelectionStart, strText.Length);
            int intLength = Math.Min(txt.SelectionLength, strText.Length - intStart);
            return strText.Substring(0, intStart) + pchrKey + strText.Substring(intStart + intLength);
        }

        private static void FilterDecimal(object sender, KeyPressEventArgs e, int pintDecimals, int pintIntegerDigits)
        {
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            string strNew = TextAfterKey(sender, e.KeyChar);
            string[] parts = strNew.Split('.');
            if (parts.Length > 2 || (parts.Length == 2 && parts[1].Length > pintDecimals) || (pintDecimals == 0 && parts.Length > 1)
                || (pintIntegerDigits > 0 && parts[0].Length > pintIntegerDigits))
            {
                e.Handled = true;
            }
        }

        private static void FilterDigits(object sender, KeyPressEventArgs e, int pintMaxDigits)
        {
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) || (pintMaxDigits > 0 && TextAfterKey(sender, e.KeyChar).Length > pintMaxDigits))
            {
                e.Handled = true;
            }
        }

        private static void FilterChars(KeyPressEventArgs e, Func<char, bool> pAllowed)
        {
            if (!char.IsControl(e.KeyChar) && !pAllowed(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public void KeyPressNumeric(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 0); }
        public void KeyPressNumericAndEnterKey(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 0); }
        public void KeyPressNumericWith2DigitsAllowed(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 2); }
        public void KeyPressQuantityMaxLength(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 7); }
        public void KeyPressQuantity8MaxLength(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 8); }
        public void KeyPerQty5MaxLength(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 5); }
        public void KeyPerQty6MaxLength(object sender, KeyPressEventArgs e) { FilterDigits(sender, e, 6); }
        public void KeyPressDecimal(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, int.MaxValue, 0); }
        public void KeyPressDecimal2Digit(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, 2, 0); }
        public void KeyPressDecimal4Digit(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, 4, 0); }
        public void KeyPressDecimalDigitForCdx(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, clsVariables.DecimalSettingforCdx, 0); }
        public void KeyPressPriceMaxLength(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, int.MaxValue, 7); }
        public void KeyPressPrice8MaxLength(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, int.MaxValue, 8); }
        public void KeyPressPriceValidation(object sender, KeyPressEventArgs e) { FilterDecimal(sender, e, 2, 7); }
        public void KeyPressAlphabets(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c)); }
        public void KeyPressClientId(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c)); }
        public void KeyPressIsin(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c)); }
        public void KeyPressAlphaNumberSpace(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c) || c == ' '); }
        public void KeyPressAplhaNumericSpace(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c) || c == ' '); }
        public void KeyPressSecurityId(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c) || c == '-' || c == '&' || c == '_'); }
        public void KeyPressCharsForEmailId(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c) || "@._-".IndexOf(c) >= 0); }
        public void KeyPressUpiId(object sender, KeyPressEventArgs e) { FilterChars(e, c => char.IsLetterOrDigit(c) || "@.-_".IndexOf(c) >= 0); }
        #endregion

        #region "Re-logon timer"
        /// <summary>
        /// Starts (or restarts) the re-logon timer: after pintDueTime ms and then every few
        /// seconds it connects the servers of clsVariables.loginParameters that are still waiting.
        /// </summary>
        public void StartTmrAutoReLogon(int pintDueTime)
        {
            lock (mobjTimerLock)
            {
                if (clsVariables.tmrAutoReLogon == null)
                {
                    clsVariables.tmrAutoReLogon = new System.Threading.Timer(TmrAutoReLogon_Tick, null, pintDueTime, cintReLogonPeriod);
                }
                else
                {
                    clsVariables.tmrAutoReLogon.Change(pintDueTime, cintReLogonPeriod);
                }
            }
        }

        public void StopTmrAutoReLogon()
        {
            lock (mobjTimerLock)
            {
                if (clsVariables.tmrAutoReLogon != null)
                {
                    clsVariables.tmrAutoReLogon.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        private void TmrAutoReLogon_Tick(object state)
        {
            try
            {
                if (clsVariables.loginParameters == null)
                {
                    StopTmrAutoReLogon();
                    return;
                }
                List<KeyValuePair<string, clsVariables.LoginParameters>> pending;
                lock (mobjTimerLock)
                {
                    pending = clsVariables.loginParameters.Where(p => p.Value.isRetry && !p.Value.isConnectionSent && !p.Value.isConnectionSuccessful)
                        .OrderBy(p => p.Value.priority).ToList();
                }
                if (pending.Count == 0)
                {
                    StopTmrAutoReLogon();
                    return;
                }
                foreach (KeyValuePair<string, clsVariables.LoginParameters> entry in pending)
                {
                    clsVariables.LoginParameters loginParameter = entry.Value;
                    if (loginParameter.retryTimes >= cintMaxLoginTries)
                    {
                        loginParameter.isRetry = false;
                        clsVariables.loginParameters[entry.Key] = loginParameter;
                        if (UpdateMessage != null)
                        {
                            UpdateMessage("Could not connect to " + loginParameter.IP + ":" + loginParameter.port, clsConstantsEnums.ProxyMessageType.NoConnection);
                        }
                        continue;
                    }
                    loginParameter.retryTimes++;
                    clsVariables.loginParameters[entry.Key] = loginParameter;
                    if (ConnectingServer != null)
                    {
                        ConnectingServer(loginParameter, entry.Key);
                    }
                    else
                    {
                        ConnectToServer(loginParameter, entry.Key);
                    }
                    // One server a tick: the others stay for the next ticks, in priority order.
                    break;
                }
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions", "TmrAutoReLogon_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Connects one server of the login list with the request stored for its kind: the login
        /// servers get the logon request, the order servers the relay logon, the streamers theirs.
        /// </summary>
        public void ConnectToServer(clsVariables.LoginParameters pLoginParameter, string pstrId)
        {
            if (UpdateMessage != null)
            {
                UpdateMessage("Connecting to " + pLoginParameter.IP + ":" + pLoginParameter.port, clsConstantsEnums.ProxyMessageType.Connection);
            }
            switch (LoginGroup(pLoginParameter.logType))
            {
                case clsConstantsEnums.LoginType.Relay:
                    if (StartRelayLogin != null)
                    {
                        StartRelayLogin(clsVariables.relayLoginData, pLoginParameter.IP, pLoginParameter.port, pstrId);
                    }
                    break;
                case clsConstantsEnums.LoginType.Streamer:
                    if (StartStreamerLogin != null)
                    {
                        StartStreamerLogin(clsVariables.streamerLoginData, pLoginParameter.IP, pLoginParameter.port, pstrId);
                    }
                    break;
                default:
                    if (StartProxyLogin != null)
                    {
                        StartProxyLogin(clsVariables.proxyLoginData, pLoginParameter.IP, pLoginParameter.port, pstrId);
                    }
                    break;
            }
        }

        private static clsConstantsEnums.LoginType LoginGroup(clsConstantsEnums.LoginType pType)
        {
            switch (pType)
            {
                case clsConstantsEnums.LoginType.Relay:
                case clsConstantsEnums.LoginType.ORSLogin:
                case clsConstantsEnums.LoginType.ToORS:
                    return clsConstantsEnums.LoginType.Relay;
                case clsConstantsEnums.LoginType.Streamer:
                case clsConstantsEnums.LoginType.STREAMER:
                    return clsConstantsEnums.LoginType.Streamer;
                default:
                    return clsConstantsEnums.LoginType.Proxy;
            }
        }

        /// <summary>
        /// After a connection of the given kind succeeded: its servers stop being retried and
        /// their counters start again. With pblnRetry (the server refused the logon) they are
        /// dialled again when the re-logon timer next starts.
        /// </summary>
        public void ClearNoOfTriesWithNoTimer(clsConstantsEnums.LoginType pType, bool pblnRetry = false)
        {
            if (clsVariables.loginParameters == null)
            {
                return;
            }
            lock (mobjTimerLock)
            {
                foreach (string strKey in clsVariables.loginParameters.Keys.ToList())
                {
                    clsVariables.LoginParameters loginParameter = clsVariables.loginParameters[strKey];
                    if (LoginGroup(loginParameter.logType) == LoginGroup(pType))
                    {
                        loginParameter.retryTimes = 0;
                        loginParameter.isRetry = pblnRetry;
                        loginParameter.isConnectionSent = false;
                        loginParameter.isConnectionSuccessful &= !pblnRetry;
                        clsVariables.loginParameters[strKey] = loginParameter;
                    }
                }
            }
        }

        /// <summary>
        /// As ClearNoOfTriesWithNoTimer, and the re-logon timer stops.
        /// </summary>
        public void ClearNoOfTries(clsConstantsEnums.LoginType pType)
        {
            StopTmrAutoReLogon();
            ClearNoOfTriesWithNoTimer(pType);
        }

        /// <summary>
        /// Checks the header of a login server reply. An error (ErrorId not 0) is shown with the
        /// server's text (a box, and the logon screen's message), clears the typed password and
        /// gives true.
        /// </summary>
        public bool ValidateProxcyConnector(INT_RESP_HEADER pobjHeader, string pstrServerText = "")
        {
            if (pobjHeader.ErrorId == 0)
            {
                return false;
            }
            string strMessage = string.IsNullOrEmpty(pstrServerText) ? "Login failed (error " + pobjHeader.ErrorId + ")." : pstrServerText.Trim();
            clsBALCommon.gobjclsVariable.LogonMessage = strMessage;
            MessageBoxShow(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (UpdateMessage != null)
            {
                UpdateMessage(strMessage, clsConstantsEnums.ProxyMessageType.AuthFailed);
            }
            if (InvalidCredential != null)
            {
                InvalidCredential();
            }
            LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:ValidateProxcyConnector", strMessage, null, StructureToString(pobjHeader),
                clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE);
            return true;
        }
        #endregion

        #region "Sequence numbers and machine"
        /// <summary>
        /// A new sequence number for a request header, unique for the session.
        /// </summary>
        public long GetOrderSequenceNumber()
        {
            return Interlocked.Increment(ref mlngOrderSequence);
        }

        /// <summary>
        /// The first IPv4 address of this machine, loopback when it has none.
        /// </summary>
        public string GetLocalIPAddr()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address.ToString();
                    }
                }
            }
            catch (SocketException)
            {
            }
            return IPAddress.Loopback.ToString();
        }
        #endregion
    }
}
