/*
 * Serves live exchange prices to Excel as a real-time data (RTD) server. Excel calls ServerStart
 * once, which reads the config and login files, starts the feed requests, hooks the UDP listener
 * and loads the security tables. It then calls ConnectData once per topic, which resolves the
 * cell's arguments to an exchange token, records the topic under that token and subscribes the
 * token the first time it appears. Each UDP packet reaches OnBCastDataReceived, which raises one
 * event chosen by message type; the bound handler decodes the rows, updates every RTDData
 * subscribed to each row's token, queues them and calls UpdateNotify, after which Excel drains the
 * queue through RefreshData. m_colToken and m_colRTDData are guarded by m_TokenLock and the queue
 * by its own lock, so packet handling and Excel's calls do not interleave on them; DisconnectData
 * drops a token's subscription when its last topic goes.
 */
using System;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using Microsoft.Win32;
using System.Collections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.DrataVex.MarketWatch;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics.Eventing;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;

namespace TorteNix
{

    /// <summary>
    /// The ProgId is the name an Excel RTD formula uses to reach this COM server, and the formula's
    /// remaining arguments arrive in ConnectData's array. Excel.IRtdServer fixes the members Excel
    /// calls: ServerStart, ConnectData, RefreshData, DisconnectData, Heartbeat and ServerTerminate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ProgId("MatrixSE")]
    public class StockQuote : Excel.IRtdServer
    {
        /// <summary>
        /// Buffer exchanged with the native decryption entry points declared below. Sequential
        /// layout with 4-byte packing keeps the fields in declaration order, and each ByValArray is
        /// marshaled inline with its fixed count (8, 8, 8, 16 and 16), so native code sees one flat
        /// block rather than pointers. VbRf passes it by ref and reads PlainText back after the
        /// calls.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4 )]
        public struct DESSTRUCT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] Key1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] Key2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] Key3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] PlainText;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] CipherText;
        }

        #region -------------------- DataTableDeclarations ---------------------

        /// <summary>
        /// Excel's callback, stored by ServerStart before the listener is hooked so no paint
        /// handler runs without it. Each handler calls UpdateNotify on it after queuing changes,
        /// which tells Excel that RefreshData has work. ServerTerminate sets it to null.
        /// </summary>
        private Excel.IRTDUpdateEvent m_xlRTDUpdate;
        /// <summary>
        /// Holds one RTDData per Excel topic, keyed by the topic ID as a string. ConnectData relies
        /// on the VB Collection's indexer throwing on a missing key to tell a new topic from a
        /// known one, and DisconnectData removes entries by the same key.
        /// </summary>
        private Microsoft.VisualBasic.Collection m_colRTDData;
        /// <summary>
        /// Maps a token string to the list of RTDData subscribed to it. Several topics can share
        /// one token, for example one cell showing ltp and another showing bid for the same
        /// security. The token is subscribed through clsSIC when its list is created and
        /// unsubscribed when DisconnectData empties the list. Spread tokens have the form
        /// first-second leg ID, such as 1234-5678.
        /// </summary>
        private Dictionary<string, System.Collections.ArrayList> m_colToken;
        /// <summary>
        /// Guards m_colToken, m_colRTDData and the per-token lists in ConnectData, DisconnectData
        /// and GetTickers. Paint handlers hold it only while GetTickers copies a list, not while
        /// they update values.
        /// </summary>
        private readonly object m_TokenLock = new object();
        /// <summary>
        /// Working reference to the token list that ConnectData is extending; it only has meaning
        /// inside the lock where it was assigned.
        /// </summary>
        private System.Collections.ArrayList m_myArray;
        private Microsoft.VisualBasic.Collection m_colTopicToken = new Microsoft.VisualBasic.Collection();
        /// <summary>
        /// Pending updates. Paint handlers enqueue RTDData objects and RefreshData drains them,
        /// both under lock(m_Queue). The queue holds references, so a topic queued twice before a
        /// refresh is reported twice, each time with its latest Last.
        /// </summary>
        private Queue<RTDData> m_Queue = new Queue<RTDData>();
        private Microsoft.VisualBasic.Collection m_colTopicTokenRef = new Microsoft.VisualBasic.Collection();
        /// <summary>
        /// One Excel topic: the token it watches, the exchange and instrument that route its
        /// subscribe and unsubscribe calls, the field name (Index) that picks which packet value it
        /// shows, and the latest value (Last).
        /// </summary>
        private class RTDData
        {
            private string m_strTicker;
            private string m_strExch;
            private string m_strInst;
            private Double m_sngLast;
            /// <summary>
            /// -1 marks an object without a topic, and RefreshData skips entries that still hold
            /// it. The constructor always overwrites it with the real topic ID.
            /// </summary>
            private int m_intTopicID = -1;
            /// <summary>
            /// Lower-cased field name from the eighth formula argument, such as ltp, bid, vol or %
            /// chg. Paint handlers compare it with exact literals; a name that a handler does not
            /// list leaves Last unchanged, but the object is still queued.
            /// </summary>
            private string m_UpdateIndex;

            /// <summary>
            /// The argument is the Excel topic ID, not a ticker. Last starts at 0 until a packet
            /// writes it, so ConnectData returns 0 for a newly created topic.
            /// </summary>
            public RTDData(int NewTicker)
            {
                m_intTopicID = NewTicker;
            }

            public string Ticker
            {
                get { return m_strTicker; }
                set { m_strTicker = value; }
            }

            public string Exch
            {
                get { return m_strExch; }
                set { m_strExch = value; }
            }

            public string Inst
            {
                get { return m_strInst; }
                set { m_strInst = value; }
            }

            /// <summary>
            /// Read-only from outside; only Update writes it, and RefreshData reads it at dequeue
            /// time rather than at enqueue time.
            /// </summary>
            public Double Last
            {
                get { return m_sngLast; }
            }

            public int TopicID
            {
                get { return m_intTopicID; }
                set { m_intTopicID = value; }
            }

            public string Index
            {
                get { return m_UpdateIndex; }
                set { m_UpdateIndex = value; }
            }

            /// <summary>
            /// Overwrites Last with the packet field a handler selected; the handler then queues
            /// the object so RefreshData reports the new value.
            /// </summary>
            public void Update(Double str)
            {
                m_sngLast = str;
            }
        }

        public enum EnumTopicCollection
        {
            Topic = 0,
            Value = 1
        };

        string proxyaddress, AuthenticationID, AuthenticationPass, Domian;
        int Proxyport;
        bool m_checkProxy;
        string m_str, m_StockID, m_tmrstr;
        UdpClient UPDSocket;
        UDPAllocator listener;
        Thread workerThread;
        bool running;
        byte[] buffer;
        public delegate void BCastDataHandler(byte[] data);
        public BCastDataHandler OnBCastDataArrival;
        /// <summary>
        /// Service object from ServiceInteractionClass.GetInstance(1). ServerStart sets its ports
        /// and starts its requests, ConnectData and DisconnectData add and remove tokens on it, and
        /// ServerTerminate closes its TcpSocket.
        /// </summary>
        ServiceInteractionClass clsSIC = ServiceInteractionClass.GetInstance(1);
        private static Dictionary<int, bool> resourceMap;
        private object clsMBP = new NSEUtilities();
        private string gsLDBPassword;
        private OleDbDataAccess mobjDBConn = new OleDbDataAccess();
        private DataTable DataTableAttributeMaster = new DataTable();
        private DataTable SpreadDataTableAttributeMaster = new DataTable();
        private string gsLoginId;
        private string dbname;
        private int count;
        private int count1;
        private string lPath;
        private string lVersion;
        private Clogger clogger;

        /// <summary>
        /// Joins the two leg security IDs of a spread into one token. getToken builds spread tokens
        /// with this constant, while SpreadPaintdata builds its lookup key with a literal "-", so
        /// both must stay the same for spread updates to find their topics.
        /// </summary>
        public const string gsSpreadTokenSep = "-";
        /// <summary>
        /// MktType value (the second formula argument, upper-cased by ConnectData) that sends
        /// getToken to the spread table instead of the security table; so a cell argument of ss
        /// also selects it.
        /// </summary>
        public const string gsSpread_Lot = "SS";

        #endregion

        #region -------------------- Broadcast PORTS ---------------------

        /// <summary>
        /// Signature shared by every per-message-type event in this region: the handler receives
        /// the 1601-byte copy that OnBCastDataReceived makes of each packet.
        /// </summary>
        public delegate void PaintDataDelegate(byte[] data);
        /// <summary>
        /// Backing delegate for NseMBPPaintData; the field target keeps handlers out of
        /// serialization. OnBCastDataReceived invokes this field directly for both the broadcast
        /// and the multicast NSE MBP codes, and ServerStart binds it to Paintdata.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate NseMBPPaintDataEvent;
        /// <summary>
        /// Custom accessors replace the compiler's default so that subscribing and unsubscribing
        /// need no lock. Every event in this region repeats the same add and remove pattern against
        /// its own backing field.
        /// </summary>
        public event PaintDataDelegate NseMBPPaintData
        {
            // Compare-and-swap loop: read the current delegate, build the combined one, and
            // install it only if the field still holds what was read. If another thread changed it
            // meanwhile, CompareExchange returns that newer value and the loop retries from it.
            // Example: thread A reads null, thread B installs h1, A's swap of null for h2 fails
            // and returns h1, so A retries and installs h1 plus h2 instead of dropping h1.
            add { PaintDataDelegate eventDelegate = NseMBPPaintDataEvent;
            PaintDataDelegate comparand;
              do{
                 comparand = eventDelegate;
                 PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                  eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref NseMBPPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            // Same loop using Delegate.Remove. Removing a handler that is not subscribed returns
            // the delegate unchanged, so the first swap succeeds and nothing changes.
            remove { PaintDataDelegate eventDelegate = NseMBPPaintDataEvent;
            PaintDataDelegate comparand;
            do{
               comparand = eventDelegate;
               PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
               eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref NseMBPPaintDataEvent, value2, comparand);
              }
              while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for the NSE market-watch codes, broadcast and multicast alike; ServerStart binds
        /// it to PaintMktdata.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate NseMktPaintDataEvent;
        public event PaintDataDelegate NseMktPaintData
        {
            add { PaintDataDelegate eventDelegate = NseMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref NseMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove { PaintDataDelegate eventDelegate = NseMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref NseMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_BSE_MKT_UPDATE packets; ServerStart binds it to PaintBSEMktdata.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate BseMktPaintDataEvent;
        public event PaintDataDelegate BseMktPaintData
        {
            add
            {
                PaintDataDelegate eventDelegate = BseMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = BseMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_BSE_TOUCHLINE_UPDATE packets; ServerStart binds it to
        /// BseTouchLinePaintdata.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate BseTLPaintDataEvent;
        public event PaintDataDelegate BseTLPaintData
        {
            add
            {
                PaintDataDelegate eventDelegate = BseTLPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseTLPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = BseTLPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseTLPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_BSE_MKT_PIC_UPDATE packets; ServerStart binds it to BsePaintdata.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate BseMktPicPaintDataEvent;
        public event PaintDataDelegate BseMktPicPaintData
        {
            add{
                PaintDataDelegate eventDelegate = BseMktPicPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseMktPicPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = BseMktPicPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref BseMktPicPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_CDX_MBP_UPDATE packets; ServerStart binds it to PaintCDXMBPData.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate CDXMBPPaintDataEvent;
        public event PaintDataDelegate CDXMBPPaintData
        {
            add
            {
                PaintDataDelegate eventDelegate = CDXMBPPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref CDXMBPPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = CDXMBPPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref CDXMBPPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_CDX_MBP_TO_MKT_UPDATE packets; ServerStart binds it to
        /// PaintCDXMBPToMktData.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate CDXMBPToMktPaintDataEvent;
        public event PaintDataDelegate CDXMBPToMktPaintData
        {
            add
            {
                PaintDataDelegate eventDelegate = CDXMBPToMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref CDXMBPToMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = CDXMBPToMktPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref CDXMBPToMktPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        /// <summary>
        /// Raised for BCAST_OPEN_INTEREST_UPDATE packets; ServerStart binds it to
        /// PaintdataOpenInterest.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate OpenInterestDataEvent;
        public event PaintDataDelegate OpenInterestData
        {
            add
            {
                PaintDataDelegate eventDelegate = OpenInterestDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref OpenInterestDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = OpenInterestDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref OpenInterestDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }

        #region Spread Broadcast

        /// <summary>
        /// Raised for BCAST_SPREAD_MBP_UPDATE packets; ServerStart binds it to SpreadPaintdata, the
        /// only handler that looks up two-leg tokens.
        /// </summary>
        [field: NonSerialized]
        event PaintDataDelegate SpreadMBPPaintDataEvent;
        public event PaintDataDelegate SpreadMBPPaintData
        {
            add
            {
                PaintDataDelegate eventDelegate = SpreadMBPPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Combine(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref SpreadMBPPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
            remove
            {
                PaintDataDelegate eventDelegate = SpreadMBPPaintDataEvent;
                PaintDataDelegate comparand;
                do
                {
                    comparand = eventDelegate;
                    PaintDataDelegate value2 = (PaintDataDelegate) Delegate.Remove(comparand, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange<PaintDataDelegate>(ref SpreadMBPPaintDataEvent, value2, comparand);
                }
                while (eventDelegate != comparand);
            }
        }
        #endregion

        /// <summary>
        /// Native entry point that VbRf calls last. The [In, Out] ref marshaling copies the struct
        /// to native memory and back after the call, which is how VbRf gets to read PlainText.
        /// </summary>
        [DllImport("CryptoMatrix.dll", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="DES3_Decrypt")]
        public static extern long DES3_Decrypt([In, Out] ref DESSTRUCT DES);

        /// <summary>
        /// Takes the struct, a byte passed by ref and an int. VbRf passes the first element of a
        /// managed byte array, and for a by-ref blittable array element the marshaler hands native
        /// code that element's address inside the array.
        /// </summary>
        [DllImport("CryptoMatrix.dll", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="f")]
        public static extern long f([In, Out] ref DESSTRUCT DES, [In, Out] ref byte pString, int Direction);

        /// <summary>
        /// Native entry point taking two byte buffers by first element and a length. The private
        /// HexToBin(string) further down is a separate managed overload, and a string argument
        /// always binds to that one.
        /// </summary>
        [DllImport("CryptoMatrix.dll", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="HexToBin")]
        public static extern long HexToBin([In, Out] ref byte hexString, [In, Out] ref byte binString, long hexLen);

        #endregion

        #region -------------------- Main Constructor ---------------------
        /// <summary>
        /// Creates the topic and token maps and the logger; the other fields are set inline or by
        /// ServerStart, which Excel calls before any topic is connected.
        /// </summary>
        public StockQuote()
            : base()
        {
            m_colRTDData = new Microsoft.VisualBasic.Collection();
            m_colToken = new Dictionary<string, System.Collections.ArrayList>();
            clogger = new Clogger();
        }

        /// <summary>
        /// Excel polls this to check the server is alive; returning 1 always reports it healthy,
        /// whatever the state of the feed.
        /// </summary>
        public int Heartbeat()
        {
            return 1;
        }

        /// <summary>
        /// Startup reads AppConfig.xml from the folder named by the process's
        /// RTDBroadcastService variable. It builds the local data path from the InfoPath and
        /// Version entries, reads login and feed settings, starts the exchange requests and the UDP
        /// listener, registers the paint handlers, and loads the security tables.
        /// </summary>
        public int ServerStart(Excel.IRTDUpdateEvent CallbackObject)
        {
            // Value returned to Excel: it stays 0 unless every step up to the final assignment
            // succeeds, and 0 tells Excel the server failed to start.
            int lParam = 0;
            try
            {
                // Defaults kept if ReadSetting fails before assigning them: broadband mode with no
                // multicast group.
                bool lsBroadBand = true;
                string lsMulticastAddr = string.Empty;

                try
                {
                    // Base of lPath. The InfoPath and Version values are appended below as raw
                    // text, so the InfoPath value must carry its own leading separator. Example:
                    // InfoPath \App and Version 2 give <local app data>\App2, and the port file is
                    // then looked for as <local app data>\App2\Common\Bcast2.txt.
                    lPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    XmlDataDocument objConfigDocument = new XmlDataDocument();
                    // With no resolver, loading the document does not fetch external DTDs or
                    // entities that the file refers to.
                    objConfigDocument.XmlResolver = null;
                    // Only the folder comes from the environment. If the variable is unset the
                    // null concatenates as empty, the path becomes \AppConfig.xml, and the failed
                    // open lands in the catch below.
                    string lstrRTDFilePath = Environment.GetEnvironmentVariable("RTDBroadcastService");
                    FileStream RTDFile = new FileStream(lstrRTDFilePath + "\\AppConfig.xml", FileMode.Open, FileAccess.Read);

                    objConfigDocument.Load(RTDFile);
                    // Only children of a top-level AppConfig element are read; other top-level
                    // nodes, including the XML declaration, are skipped. Each InfoPath or Version
                    // entry appends to lPath as it is met, so their order inside AppConfig decides
                    // the resulting path.
                    foreach (XmlNode objNode in objConfigDocument.ChildNodes)
                    {
                        string Name_ = objNode.Name;
                        if (String.Equals(Name_, "AppConfig") == false)
                        {
                            continue;
                        }
                        foreach (XmlNode objSubnode in objNode.ChildNodes)
                        {
                            string SubName_ = objSubnode.Name;
                            if (String.Equals(SubName_, "InfoPath"))
                            {
                                lPath += objSubnode.Attributes["Value"].Value.ToString();
                            }
                            else if (String.Equals(SubName_, "Version"))
                            {
                                // lVersion is kept on its own as well because the port, login and
                                // log file names all embed it.
                                lVersion = objSubnode.Attributes["Value"].Value.ToString();
                                lPath += lVersion;
                            }
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    // A config failure is logged and startup continues with whatever lPath holds
                    // by then. The log goes straight under local app data because lPath may be
                    // incomplete; the later file opens decide whether startup fails.
                    clogger.log(_Exception, System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\EldaVo(TWS)" + lVersion);
                }
                // Must come after lPath and lVersion are known, since the login file path is built
                // from them. It also sets dbname, which SetGlobalDataTable needs at the end of
                // startup.
                ReadSetting(ref lsBroadBand, ref lsMulticastAddr);

                FileStream objFs;
                // The broadcast flag picks the port file: Common\Bcast<version>.txt for broadband
                // and Common\Mcast<version>.txt otherwise, both under lPath. A failed open
                // propagates to the outer catch, so ServerStart returns 0.
                if (lsBroadBand == true)
                {
                    if (string.IsNullOrEmpty(lPath))
                    {
                        try
                        {
                            objFs = new FileStream(lPath + @"\Common\Bcast" + lVersion + ".txt", FileMode.Open,FileAccess.Read);
                        }
                        catch (Exception ex)
                        {
                            objFs = new FileStream(lPath + @"\Common\Bcast" + lVersion + ".txt", FileMode.Open,FileAccess.Read);
                        }
                    }
                    else
                    {
                        objFs = new FileStream(lPath + @"\Common\Bcast" + lVersion + ".txt", FileMode.Open, FileAccess.Read);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(lPath))
                    {
                        try
                        {
                            objFs = new FileStream(lPath + @"\Common\Mcast" + lVersion + ".txt", FileMode.Open,FileAccess.Read);
                        }
                        catch (Exception ex)
                        {
                            objFs = new FileStream(lPath + @"\Common\Mcast" + lVersion + ".txt", FileMode.Open,FileAccess.Read);
                        }
                    }
                    else
                    {
                        objFs = new FileStream(lPath + @"\Common\Mcast" + lVersion + ".txt", FileMode.Open, FileAccess.Read);
                    }
                }

                StreamReader objReader = new StreamReader(objFs);

                // The feed file holds integer ports in this order: NSE equity, BSE equity,
                // derivatives, BSE derivatives (skipped), then the CAS/CDX port. A missing or
                // non-numeric line throws, and the outer catch then returns 0 so Excel treats the
                // server as failed to start.
                int liNseEquPort = int.Parse(objReader.ReadLine());
                int liBseEquPort = int.Parse(objReader.ReadLine());

                int liDrvPort = int.Parse(objReader.ReadLine());
                objReader.ReadLine();
                int liCASPort = int.Parse(objReader.ReadLine());

                // The port values are already parsed, so both streams are closed here before any
                // network work starts.
                objReader.Close();
                objFs.Close();

                // Stored before the listener is hooked below so that every paint handler has a
                // callback to notify from its first packet.
                m_xlRTDUpdate = CallbackObject;
                // 9015 is the local port given to the service, and the UDPAllocator below listens
                // on the same number; changing one without the other leaves the listener without
                // data.
                clsSIC.SetIncomingPort(9015);

                clogger.log(" ************** Application Data Path is :" + lPath + "*****************", lPath);

                // Both modes set the same four ports; multicast mode also passes the group address
                // read from the login file. Ports are set before the Start calls below so each
                // request uses them.
                if (lsBroadBand == true)
                {
                    clsSIC.SetNseDrvPort(liDrvPort);
                    clsSIC.SetNseEquPort(liNseEquPort);
                    clsSIC.SetBseEquPort(liBseEquPort);
                    clsSIC.SetCdxPort(liCASPort);
                }
                else
                {
                    clsSIC.SetMulticastGroupID(lsMulticastAddr);
                    clsSIC.SetNseDrvPort(liDrvPort);
                    clsSIC.SetNseEquPort(liNseEquPort);
                    clsSIC.SetBseEquPort(liBseEquPort);
                    clsSIC.SetCdxPort(liCASPort);
                }

                clogger.log("NSE EQUITY PORT : " + liNseEquPort + " NSE DERIVATIVE PORT : " + liDrvPort + " BSE EQUITY PORT : " + liBseEquPort, lPath);

                // Starts the four feeds whose ports were just set. No tokens exist yet;
                // ConnectData adds them per topic later.
                clsSIC.StartNseEquRequest();
                clsSIC.StartNseDrvRequest();
                clsSIC.StartBseEquRequest();
                clsSIC.StartCdxRequest();

                // Raw packets from port 9015 arrive in OnBCastDataReceived, which fans them out to
                // the per-type events registered next.
                listener = UDPAllocator.GetInstance(9015);
                listener.OnBCastDataArrival += new TorteNix.BCastDataHandler(OnBCastDataReceived);

                // Event Registration
                BseTLPaintData += new StockQuote.PaintDataDelegate(BseTouchLinePaintdata);
                // Each event gets exactly one handler here; adding one a second time would run
                // that handler twice per packet and queue every affected topic twice.
                NseMBPPaintData += new StockQuote.PaintDataDelegate(Paintdata);
                BseMktPicPaintData += new StockQuote.PaintDataDelegate(BsePaintdata);
                OpenInterestData += new StockQuote.PaintDataDelegate(PaintdataOpenInterest);
                SpreadMBPPaintData += new StockQuote.PaintDataDelegate(SpreadPaintdata);
                NseMktPaintData += new StockQuote.PaintDataDelegate(PaintMktdata);
                BseMktPaintData += new StockQuote.PaintDataDelegate(PaintBSEMktdata);
                CDXMBPPaintData += new StockQuote.PaintDataDelegate(PaintCDXMBPData);
                CDXMBPToMktPaintData += new StockQuote.PaintDataDelegate(PaintCDXMBPToMktData);

                // Loads the security and spread tables from the SQLite file named by dbname.
                // getToken filters these tables, so no topic can resolve a token until they are
                // filled.
                SetGlobalDataTable();

                clogger.log("RTD Started Successfully", lPath);

                // Reached only when every step above has succeeded, including parsing all four
                // port lines.
                lParam = 1;
            }
            catch (Exception _Exception) {
                // Any failure not handled above, such as a missing port file or a non-numeric port
                // line, is logged under lPath and leaves lParam at 0.
                clogger.log(_Exception, lPath); }
            return lParam;
        }
        #endregion

        #region -------------------- Common Functions ---------------------

        public string ByteToString(byte[] b)
        {
            string strArr = "";

            for (int i = 0; i <= b.Length - 1; i++)
                strArr = (Conversions.ToDouble(strArr) + b[i]).ToString();
            return strArr;
        }


        /// <summary>
        /// Packs four bytes big-endian, the first argument becoming the highest byte. Example:
        /// 0x01, 0x02, 0x03, 0x04 give 0x01020304, which is 16909060. A first byte of 0x80 or more
        /// sets the sign bit, so 0x80, 0, 0, 0 gives int.MinValue.
        /// </summary>
        private int byteArrayTolong(byte a, byte b, byte c, byte d)
        {
            int result = 0;
            result |= a;
            result <<= 8;
            result |= b;
            result <<= 8;
            result |= c;
            result <<= 8;
            result |= d;
            return result;
        }


        /// <summary>
        /// Turns the byte into its decimal text and parses it back, then ORs it into a zero byte,
        /// so the result always equals the input: 200 becomes "200", then 200.
        /// </summary>
        private byte byteArrayToByte(byte a)
        {
            byte result = new byte();
            a = byte.Parse(a.ToString());
            result |= a;
            return result;
        }

        #region-------------------- GetToken for RTDRequest ---------------------

        /// <summary>
        /// Resolves formula arguments to the token string that feed packets carry. Outside spread
        /// mode it filters the security table by exchange, instrument and symbol, adds expiry for
        /// futures and expiry, strike and option type for options, and returns column 6 of the
        /// first match, which is SEM_EXCH_SECURITY_ID in the select list. In spread mode it returns
        /// the two leg IDs joined by gsSpreadTokenSep. DataTable.Select returns an empty array when
        /// nothing matches, so dr[0] then throws and ConnectData returns INVAILD SECURITY; an
        /// instrument no branch lists leaves dr null and the result null.
        /// </summary>
        private string getToken(string exch, string Secuityid, string instrument, string MktType, string strike_price = "", string exp_date = "", string Opt = "")
        {
            string sToken = default;
            DataRow[] dr = null;
            string mySqrString = string.Empty;
            string ldtdate;
            if (MktType != gsSpread_Lot)
            {
                if (String.Equals(instrument, "EQUITY"))
                {
                    // Each value is trimmed and has its single quotes doubled so it stays inside
                    // the filter's quoted literal. Example: NSE, EQUITY and ABC give
                    // SEM_EXM_EXCH_ID = 'NSE' and INSTRUMENT_NAME = 'EQUITY' and SYMBOL = 'ABC'; a
                    // symbol O'X becomes 'O''X'.
                    mySqrString = "SEM_EXM_EXCH_ID = '" + Strings.Replace(Strings.Trim(exch), "'", "''", 1, -1, CompareMethod.Binary) + "' and INSTRUMENT_NAME = '" + Strings.Replace(Strings.Trim(instrument), "'", "''", 1, -1, CompareMethod.Binary) + "' and SYMBOL = '" + Strings.Replace(Strings.Trim(Secuityid), "'", "''", 1, -1, CompareMethod.Binary) + "'";
                    dr = DataTableAttributeMaster.Select(mySqrString);
                }
                else if ( String.Equals(instrument, "FUTSTK") || String.Equals(instrument, "FUTIDX") || String.Equals(instrument, "FUTCUR"))
                {
                    // exp_date is an OLE Automation date number, as a date cell in Excel holds it.
                    // convert_todate renders it with the current culture's DateTime.ToString, and
                    // the first 11 characters, which cuts off the time part, are compared as a
                    // #...# date literal. The match therefore depends on that culture's date
                    // format.
                    ldtdate = Strings.Mid(convert_todate(exp_date), 1, 11);
                    mySqrString = "SEM_EXM_EXCH_ID = '" + Strings.Replace(Strings.Trim(exch), "'", "''", 1, -1, CompareMethod.Binary) + "' and INSTRUMENT_NAME = '" + Strings.Replace(Strings.Trim(instrument), "'", "''", 1, -1, CompareMethod.Binary) + "' and SYMBOL = '" + Strings.Replace(Strings.Trim(Secuityid), "'", "''", 1, -1, CompareMethod.Binary) + "' and EXPIRY_DATE = #" + Strings.Replace(Strings.Trim(ldtdate), "'", "''", 1, -1, CompareMethod.Binary) + "#";

                    dr = DataTableAttributeMaster.Select(mySqrString);
                }
                else if (String.Equals(instrument, "OPTSTK") || String.Equals(instrument, "OPTIDX") || String.Equals(instrument, "OPTCUR"))
                {
                    // Options take the same 11 characters, parse them back into a DateTime and
                    // format them as dd/MM/yyyy. In a custom format "/" stands for the culture's
                    // date separator, so a culture using "-" yields dd-MM-yyyy and the Replace
                    // turns it back into slashes. The strike price is inserted unquoted, as a
                    // number.
                    ldtdate = Convert.ToDateTime(Strings.Mid(convert_todate(exp_date), 1, 11)).ToString("dd/MM/yyyy").Replace("-", "/");
                    mySqrString = "SEM_EXM_EXCH_ID = '" + Strings.Replace(Strings.Trim(exch), "'", "''", 1, -1, CompareMethod.Binary) + "' and INSTRUMENT_NAME = '" + Strings.Replace(Strings.Trim(instrument), "'", "''", 1, -1, CompareMethod.Binary) + "' and SYMBOL = '" + Strings.Replace(Strings.Trim(Secuityid), "'", "''", 1, -1, CompareMethod.Binary) + "' and EXPIRY_DATE = '" + Strings.Replace(Strings.Trim(ldtdate), "'", "''", 1, -1, CompareMethod.Binary) + "' and STRIKE_PRICE = " + Strings.Replace(Strings.Trim(strike_price), "'", "''", 1, -1, CompareMethod.Binary) + " and OPTION_TYPE = '" + Strings.Replace(Strings.Trim(Opt), "'", "''", 1, -1, CompareMethod.Binary) + "'";
                    dr = DataTableAttributeMaster.Select(mySqrString);
                }
                if (dr != null)
                    sToken = dr[0][6].ToString();
            }
            else
            {
                // Spread lookups compare the trimmed expiry text directly with SCM_COMB_EXP,
                // without any date conversion, and only for FUTSTK and FUTIDX; any other
                // instrument leaves dr null.
                if (String.Equals(instrument, "FUTSTK") || String.Equals(instrument, "FUTIDX"))
                {
                    ldtdate = Strings.Trim(exp_date);
                    dr = SpreadDataTableAttributeMaster.Select("SCM_INSTRUMENT_NAME1 = '" + Strings.Replace(Strings.Trim(instrument), "'", "''", 1, -1, CompareMethod.Binary) 
                        + "' and SCM_SYMBOL1 = '" + Strings.Replace(Strings.Trim(Secuityid), "'", "''", 1, -1, CompareMethod.Binary) 
                        + "' and SCM_COMB_EXP= '" + Strings.Replace(Strings.Trim(ldtdate), "'", "''", 1, -1, CompareMethod.Binary) + "'");
                }
                // Columns 0 and 1 are SCM_SECURITY_ID1 and SCM_SECURITY_ID2, so IDs 1234 and 5678
                // give the token 1234-5678, the same key SpreadPaintdata builds from Token1 and
                // Token2.
                if (dr != null)
                    sToken = dr[0][0].ToString() + gsSpreadTokenSep + dr[0][1].ToString();
            }
            return sToken;
        }
        #endregion

        #region -------------------- SetGlobalData Function ---------------------

        /// <summary>
        /// Fills DataTableAttributeMaster and SpreadDataTableAttributeMaster, which getToken
        /// filters. Each query has its own try, so a failing spread query still leaves the security
        /// table loaded, while the outer catch covers opening the connection. Fill appends rows to
        /// a table without a primary key, so calling this twice duplicates them; getToken would
        /// still take the first match.
        /// </summary>
        public void SetGlobalDataTable()
        {
            try
            {
                SQLiteConnection objDBConn = new SQLiteConnection();
                string strSQL;

                string cnStr = string.Empty;
                DataSet objDataSet = new DataSet();

                // cnStr starts empty, so the connection string always comes from
                // GetMSAccessConnectionstring.
                if (String.Equals(cnStr, null) | String.Equals(cnStr, string.Empty))
                    cnStr = GetMSAccessConnectionstring();

                objDBConn.ConnectionString = cnStr;
                objDBConn.Open();

                strSQL = string.Empty;
                // The column order matters: getToken reads the security ID by position 6, the last
                // column listed here.
                strSQL = "Select SEM_EXM_EXCH_ID,SYMBOL,INSTRUMENT_NAME,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,SEM_EXCH_SECURITY_ID from " + Strings.Trim("SECURITY_EXCH_MAP");
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = objDBConn,
                        CommandType = CommandType.Text,
                        CommandText = strSQL
                    };

                    SQLiteDataAdapter objDataAdapter = new SQLiteDataAdapter(cmd);
                    objDataAdapter.Fill(DataTableAttributeMaster);
                }
                catch (Exception _Exception)
                {
                    clogger.log(_Exception, lPath);
                }

                strSQL = string.Empty;
                // The first two columns must stay the two leg IDs, since getToken reads spread
                // tokens by positions 0 and 1.
                strSQL = "Select SCM_SECURITY_ID1,SCM_SECURITY_ID2,SCM_SYMBOL1,SCM_INSTRUMENT_NAME1,SCM_COMB_EXP from SPREAD_CMB_MASTER";
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = objDBConn,
                        CommandType = CommandType.Text,
                        CommandText = strSQL
                    };

                    SQLiteDataAdapter objDataAdapter = new SQLiteDataAdapter(cmd);
                    objDataAdapter.Fill(SpreadDataTableAttributeMaster);
                }
                catch (Exception _Exception)
                {
                    clogger.log(_Exception, lPath);
                }
                // A data adapter opens and closes a connection it finds closed but leaves an open
                // one open, so this explicit Close is what releases the database file.
                objDBConn.Close();
            }
            catch (Exception _Exception)
            {
                clogger.log(_Exception, lPath);
            }
        }

        /// <summary>
        /// Builds a SQLite connection string for the file named by dbname, which ReadSetting sets.
        /// With FailIfMissing false, a missing file does not fail the open; the failure appears
        /// instead when the queries find no tables, and their own catch blocks log it. Exceptions
        /// here are rethrown to SetGlobalDataTable's outer catch.
        /// </summary>
        public string GetMSAccessConnectionstring()
        {
            string returnString = string.Empty;
            string lpath = string.Empty;
            string lversion = string.Empty;
            try
            {
                // Synchronous mode off and an in-memory journal trade durability of writes for
                // speed; the queries that use this string only read.
                SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder
                {
                    DataSource = dbname,
                    DefaultTimeout = 5000,
                    SyncMode = SynchronizationModes.Off,
                    JournalMode = SQLiteJournalModeEnum.Memory,
                    PageSize = 65535,
                    CacheSize = 16777216,
                    FailIfMissing = false,
                    ReadOnly = false
                };
                returnString = builder.ToString();
            }
            catch (Exception _Exception)
            {
                throw _Exception;
            }
            return returnString;
        }
        #endregion

        #region -------------- Read Setting From Login Setting File -------------

        private void ReadSetting(ref bool lsBroadcast, ref string lsMulticastAddr)
        {
            string sAppVersion, sVW, sVT, sVC, sVR;

            try
            {
                // The line order is fixed; an added or missing line shifts every later value into
                // the wrong field.
                FileStream mFs = new FileStream(lPath + @"\TWS\LoginDetails" + lVersion + ".txt", FileMode.Open, FileAccess.Read);
                StreamReader mReader = new StreamReader(mFs);

                string mDbName = mReader.ReadLine();
                mDbName = Strings.Replace(Strings.Trim(mDbName), "\"", "", 1, -1, CompareMethod.Binary);

                // Mid is 1-based, so this keeps only the second character: a line "7" with its
                // surrounding quotes yields 7, and a line shorter than two characters yields an
                // empty string.
                sVC = mReader.ReadLine();
                sVC = Strings.Mid(sVC, 2, 1);

                sVR = mReader.ReadLine();
                sVR = Strings.Mid(sVR, 2, 1);

                sVT = mReader.ReadLine();
                sVT = Strings.Mid(sVT, 2, 1);
                sVW = mReader.ReadLine();
                sVW = Strings.Mid(sVW, 2, 1);
                gsLoginId = mReader.ReadLine();
                gsLoginId = Strings.Replace(Strings.Trim(gsLoginId), "\"", "", 1, -1, CompareMethod.Binary);
                // Conversions.ToBoolean accepts True or False text and numeric text, 0 being
                // false; anything else throws into the catch, leaving lsBroadcast at the caller's
                // value.
                lsBroadcast = Conversions.ToBoolean(Strings.Replace(Strings.Trim(mReader.ReadLine()), "\"", "", 1, -1, CompareMethod.Binary));

                lsMulticastAddr = Strings.Replace(Strings.Trim(mReader.ReadLine()), "\"", "", 1, -1, CompareMethod.Binary);

                // The version characters are appended in line order 2, 3, 4, 5, after the login ID
                // and before the .s3db extension.
                dbname = mDbName + "_" + gsLoginId + sVC + sVR + sVT + sVW + ".s3db";
                mReader.Close();
                mFs.Close();
            }
            catch (Exception _Exception)
            {
                // On a read failure the ref arguments keep whatever was assigned before the
                // failing line, and dbname stays unset if the failure came before its assignment,
                // so the database open later points at no file.
                clogger.log(_Exception, lPath);
                gsLDBPassword = "<DB_PASSWORD>";
            }
        }
        #endregion

        #region -------------------- CONVERT DATE ---------------------
        /// <summary>
        /// Turns an OLE Automation date number, passed as text, into DateTime.ToString text in the
        /// current culture. Non-numeric text is logged and null is returned to getToken.
        /// </summary>
        private string convert_todate(string lsDate)
        {
            string returnString = default;
            try
            {
                DateTime dt = DateTime.FromOADate(Double.Parse(lsDate));
                string stringDt = Strings.Replace(dt.ToString(), "#", " ", 1, -1, CompareMethod.Binary);

                returnString = stringDt;
            }
            catch (Exception _Exception)
            {
                clogger.log(_Exception, lPath);
            }
            return returnString;
        }
        #endregion

        #region -------------------- StrTobyteArr ---------------------

        /// <summary>
        /// Copies each character's Asc code into one byte, with Mid's 1-based index shifted to
        /// 0-based. Example: "AB" gives {65, 66}. The byte cast keeps only the low 8 bits of a code
        /// outside 0 to 255. A null or empty string gives a zero-length array; on any exception the
        /// VB error is cleared and null is returned.
        /// </summary>
        public byte[] StringToByteArr(string str)
        {
            Information.Err().Clear();
            byte[] returnByteArr = default;

            try
            {
                long cString = Strings.Len(str);
                // Strings.Len is 0 for null, so this allocates cString bytes, one per character.
                byte[] byteArr = new byte[checked((int)(cString - 1L) + 1)];
                {
                    long loopTo = cString;
                    for (long i = 1L; i <= loopTo; i++)
                        byteArr[checked((int)(i - 1L))] = (byte)Strings.Asc(Strings.Mid(str, checked((int)i), 1));
                }

                returnByteArr = byteArr;
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear();
            }
            return returnByteArr;
        }
        #endregion

        #region--------------------- ByteArrayToString ---------------------

        /// <summary>
        /// Appends Chr of each byte from the lower to the upper bound. Example: {65, 66} gives
        /// "AB". An empty array never enters the loop, so the result stays null, not an empty
        /// string; on any exception the VB error is cleared and null is returned.
        /// </summary>
        public string ByteArrToString(byte[] ByteArr)
        {
            Microsoft.VisualBasic.Information.Err().Clear();
            string ByteArrToString = default;
            try
            {
                string total = default;
                long lbArr = Information.LBound(ByteArr, 1);
                long ubArr = Information.UBound(ByteArr, 1);
                {
                    long loopTo = ubArr;
                    for (long w = lbArr; w <= loopTo; w++)
                        total = total + Strings.Chr(ByteArr[checked((int)w)]);
                }

                ByteArrToString = total;
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear();
            }
            return ByteArrToString;
        }
        #endregion

        #region-------------------- Decryption Received Password ---------------------

        /// <summary>
        /// Turns the cipher text into bytes with the system default encoding, calls f with the
        /// struct, the first byte and 1, then calls DES3_Decrypt on the struct, and returns
        /// PlainText as a string with spaces trimmed. Exceptions are rethrown to the caller.
        /// </summary>
        private string VbRf(string pstrCipherText)
        {
            long rtc;
            byte[] bytPipCode;
            DESSTRUCT udtDES;
            string sTemp = string.Empty;
            try
            {
                udtDES = default;

                // Encoding.Default is the system's ANSI code page on .NET Framework, the same one
                // DecryptReceivedPassword used to build this text, so the bytes come back
                // unchanged for characters that code page holds.
                bytPipCode = Encoding.Default.GetBytes(pstrCipherText);

                rtc = f(ref udtDES, ref bytPipCode[0], 1);
                rtc = DES3_Decrypt(ref udtDES);
                // new string over the 16-character PlainText array; Strings.Trim removes only
                // spaces, so other padding characters stay in the result.
                sTemp = Strings.Trim(new string(udtDES.PlainText));
            }

            catch (Exception _Exception)
            {
                throw _Exception;
            }
            return sTemp;
        }

        /// <summary>
        /// Converts a hex string two characters at a time. Example: "0AFF" gives {0x0A, 0xFF}. The
        /// array length is Length / 2 rounded, so an odd length makes the last Substring(i, 2) run
        /// past the end and throw, and a pair that is not hex makes Convert.ToInt32 throw; both are
        /// rethrown.
        /// </summary>
        private byte[] HexToBin(string pstrStrg)
        {
            int iArrLen = 0;
            // Math.Round rounds halves to even, so lengths 5 and 7 give 2 and 4; for even lengths
            // it is exactly half.
            iArrLen = (int)(Math.Round(pstrStrg.Length / 2d));

            byte[] lbRtnBin = new byte[checked(iArrLen - 1 + 1)];
            int iPtr = default;

            try
            {
                for (int i = 0; i <= checked(pstrStrg.Length - 1); i = checked(i + 2))
                {
                    string lsRead = pstrStrg.Substring(i, 2);
                    int liRead = Convert.ToInt32(lsRead, 16);
                    lbRtnBin[iPtr] = checked((byte)liRead);
                    iPtr = checked(iPtr + 1);
                }

                return lbRtnBin;
            }
            catch (Exception _Exception)
            {
                throw _Exception;
            }
        }

        /// <summary>
        /// Hex cipher text becomes bytes via HexToBin, those bytes become text through the default
        /// ANSI encoding, and VbRf decrypts that text. Any failure is rethrown to the caller.
        /// </summary>
        public string DecryptReceivedPassword(string pstrCypherText, short pBtSize)
        {
            byte[] lbCipher = null;
            string lsStrg = string.Empty;
            string lsPass = string.Empty;

            try
            {
                lbCipher = new byte[checked(pBtSize + 1)];

                lbCipher = HexToBin(pstrCypherText);

                lsStrg = Encoding.Default.GetString(lbCipher);
                lsPass = VbRf(lsStrg);
            }
            catch (Exception _Exception)
            {
                throw _Exception;
            }
            return lsPass;
        }

        #endregion

        #region --------------------- Process Data Received -------------------

        /// <summary>
        /// Decodes an open-interest packet and, for each row, updates every subscribed topic whose
        /// field name is openinterest. Rows whose token has no subscribers are skipped.
        /// </summary>
        private void PaintdataOpenInterest(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_DRV_OPEN_INTERST_BCAST lstrOpenIntrs;
            try
            {
                lstrOpenIntrs = BcastStructureFactory<INT_DRV_OPEN_INTERST_BCAST>.GetStructure(data);

                short iRow;
                // The loop stops at the smaller of NoOfRec and the array length, so a record count
                // larger than the decoded array does not index past it. NoOfRec 0 gives no
                // iterations.
                for (iRow = 0; iRow <= checked(lstrOpenIntrs.NoOfRec - 1) && iRow < lstrOpenIntrs.OpenInterstInInfo.Length; iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstrOpenIntrs.OpenInterstInInfo[iRow].Token));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            // Unlike the price handlers, only matching topics are updated and
                            // queued here; topics of the same token showing other fields are left
                            // untouched.
                            if (String.Equals(TickerStatus.Index, ("openinterest")))
                            {
                                TickerStatus.Update(lstrOpenIntrs.OpenInterstInInfo[iRow].OpenInterst);
                                lock (m_Queue)
                                    m_Queue.Enqueue(TickerStatus);
                            }
                        }
                        // One notification per row that has subscribers; RefreshData drains the
                        // whole queue whenever Excel calls it, so extra notifications add no
                        // duplicate work.
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles NSE MBP packets. Each row's token selects its subscribed topics through
        /// GetTickers, each topic's Index picks one field of the row, and every topic is queued
        /// before Excel is notified.
        /// </summary>
        private void Paintdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MBP_BCAST lstruMboMbp;
            try
            {
                lstruMboMbp = BcastStructureFactory<INT_MBP_BCAST>.GetStructure(data);
                short iRow;

                // Checked arithmetic on the record count; NoOfRecords 0 gives a bound of -1 and no
                // iterations. A count larger than MboMbpData throws, the catch below drops the
                // rest of the packet, and rows already handled stay queued.
                for (iRow = 0; iRow <= checked(lstruMboMbp.NoOfRecords - 1); iRow = checked((short)unchecked(iRow + 1)))
                {
                    // Tokens are compared as decimal text, the same form getToken reads from the
                    // security table.
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            // bid, bid size, ask and ask size come from the top depth entry,
                            // MBPRecords[0]. p.close shows NetPriceChange. % chg is
                            // (LastTradedPrice - NetPriceChange) * 100 / NetPriceChange in double
                            // arithmetic: 110 and 100 give 10, and a zero denominator gives
                            // Infinity or NaN rather than an exception.
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].AverageTradePrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].NetPriceChange);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalBuyQty);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalSellQty);
                            else if (String.Equals(TickerStatus.Index, ("% chg")))
                                TickerStatus.Update((lstruMboMbp.MboMbpData[iRow].LastTradedPrice - lstruMboMbp.MboMbpData[iRow].NetPriceChange) * 100d / lstruMboMbp.MboMbpData[iRow].NetPriceChange);
                            // Every subscriber is queued, including one whose Index matched no
                            // field, so RefreshData resends its unchanged Last.
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                // Decode and indexing failures are discarded; Err().Clear only resets VB's error
                // object, so nothing is logged and the packet's remaining rows are skipped.
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles BSE market-watch packets with the same flow as Paintdata. This structure has
        /// flat Buy and Sell fields instead of a depth array; p.close, totalbuy and totalsell are
        /// set to 0, and % chg is not handled, so such topics are queued with their previous value.
        /// </summary>
        private void PaintBSEMktdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MKT_WATCH_DETAIL_BCAST_BSE lstruMboMbp;

            try
            {
                // The structure factory builds the typed record from the 1601-byte copy; a buffer
                // it cannot map throws into the catch below.
                lstruMboMbp = BcastStructureFactory<INT_MKT_WATCH_DETAIL_BCAST_BSE>.GetStructure(data);

                short iRow;
                for (iRow = 0; iRow <= checked(lstruMboMbp.NoOfRecords - 1); iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].AverageTradePrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(0);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles CDX MBP packets, decoded with the same INT_MBP_BCAST layout as Paintdata and
        /// using the top depth entry for bid and ask. p.close is set to 0 and % chg is not handled,
        /// while totalbuy and totalsell come from the packet.
        /// </summary>
        private void PaintCDXMBPData(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MBP_BCAST lstruMboMbp;

            try
            {
                lstruMboMbp = BcastStructureFactory<INT_MBP_BCAST>.GetStructure(data);

                short iRow;
                for (iRow = 0; iRow <= checked(lstruMboMbp.NoOfRecords - 1); iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].AverageTradePrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalBuyQty);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalSellQty);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles CDX MBP-to-market packets decoded as INT_MKT_BCAST, with flat Buy and Sell
        /// fields; p.close, totalbuy and totalsell are set to 0.
        /// </summary>
        private void PaintCDXMBPToMktData(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MKT_BCAST lstruMboMbp;

            try
            {
                lstruMboMbp = BcastStructureFactory<INT_MKT_BCAST>.GetStructure(data);

                short iRow;
                for (iRow = 0; iRow <= checked(lstruMboMbp.NoOfRecords - 1); iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].AverageTradePrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(0);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles NSE market-watch packets with the same INT_MKT_BCAST mapping as
        /// PaintCDXMBPToMktData: flat Buy and Sell fields, with p.close, totalbuy and totalsell set
        /// to 0.
        /// </summary>
        private void PaintMktdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MKT_BCAST lstruMboMbp;

            try
            {
                lstruMboMbp = BcastStructureFactory<INT_MKT_BCAST>.GetStructure(data);

                short iRow;
                for (iRow = 0; iRow <= checked(lstruMboMbp.NoOfRecords - 1); iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].AverageTradePrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(0);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(0);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles spread MBP packets. Each row carries two leg tokens, and only their joined key
        /// matches topics that getToken resolved in spread mode. ltp, high and low come from the
        /// Diff fields and bid and ask from the top SpreadMBPRecords entry; atp, p.close, ltq and %
        /// chg are not handled.
        /// </summary>
        private void SpreadPaintdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_SPREAD_MBP_BCAST lstruMboMbp;

            try
            {
                lstruMboMbp = BcastStructureFactory<INT_SPREAD_MBP_BCAST>.GetStructure(data);

                short iRow;
                // The count is narrowed to short before the comparison; NoOfrecord 0 gives a bound
                // of -1 and no iterations.
                for (iRow = 0; iRow <= checked((short)(lstruMboMbp.NoOfrecord - 1)); iRow = checked(unchecked((short)(iRow + 1))))
                {
                    // Builds the same form as gsSpreadTokenSep joining: Token1 1234 and Token2
                    // 5678 give 1234-5678.
                    arrTempAL = GetTickers(Conversions.ToString(Convert.ToString(lstruMboMbp.SpreadMbpInfo[iRow].Token1) + "-" + Convert.ToString(lstruMboMbp.SpreadMbpInfo[iRow].Token2)));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].LastTradedPriceDiff);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].DayHighPriceDiff);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].DayLowPriceDiff);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].SpreadMBPRecords[0].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].SpreadMBPRecords[0].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].SpreadMBPRecords[0].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].SpreadMBPRecords[0].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].TradedVolume);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].TotalBuyVol);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(lstruMboMbp.SpreadMbpInfo[iRow].TotalSellVol);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles BSE market-picture packets. atp comes from WeightedAverage and p.close from
        /// ClosePrice, and bid and ask use the top depth entry.
        /// </summary>
        private void BsePaintdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;
            INT_MKT_PIC_DETAIL_BCAST_BSE lstruMboMbp;

            try
            {
                lstruMboMbp = BcastStructureFactory<INT_MKT_PIC_DETAIL_BCAST_BSE>.GetStructure(data);

                short iRow;
                for (iRow = 0; iRow <= checked((short)(lstruMboMbp.NoOfRecords - 1)); iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token_Id));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            // % chg here is measured against ClosePrice: LastTradedPrice 95 and
                            // ClosePrice 100 give (95 - 100) * 100 / 100 = -5, and a zero
                            // ClosePrice gives Infinity or NaN in double arithmetic.
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("high")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].HighPrice);
                            else if (String.Equals(TickerStatus.Index, ("low")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LowPrice);
                            else if (String.Equals(TickerStatus.Index, ("atp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].WeightedAverage);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].MBPRecords[0].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].VolTradedToday);
                            else if (String.Equals(TickerStatus.Index, ("p.close")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].ClosePrice);
                            else if (String.Equals(TickerStatus.Index, ("ltq")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedQty);
                            else if (String.Equals(TickerStatus.Index, ("totalbuy")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalBuyQty);
                            else if (String.Equals(TickerStatus.Index, ("totalsell")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].TotalSellQty);
                            else if (String.Equals(TickerStatus.Index, ("% chg")))
                                TickerStatus.Update((lstruMboMbp.MboMbpData[iRow].LastTradedPrice - lstruMboMbp.MboMbpData[iRow].ClosePrice) * 100d / lstruMboMbp.MboMbpData[iRow].ClosePrice);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Handles BSE touchline packets, which only fill ltp, bid, bid size, ask, ask size and vol
        /// (from CumTradeVol). The loop stops at the smaller of NoOfRecords and the decoded array's
        /// length.
        /// </summary>
        private void BseTouchLinePaintdata(byte[] data)
        {
            RTDData TickerStatus;
            System.Collections.ArrayList arrTempAL;

            INT_TOUCHLINE_INFO lstruMboMbp;
            try
            {
                lstruMboMbp = BcastStructureFactory<INT_TOUCHLINE_INFO>.GetStructure(data);
                short iRow;
                for (iRow = 0; iRow <= checked((short)(lstruMboMbp.NoOfRecords - 1)) && iRow < lstruMboMbp.MboMbpData.Length; iRow = checked((short)unchecked(iRow + 1)))
                {
                    arrTempAL = GetTickers(Conversions.ToString(lstruMboMbp.MboMbpData[iRow].Token));
                    if (arrTempAL != null)
                    {
                        foreach (RTDData tempLoopVar_TickerStatus in arrTempAL)
                        {
                            TickerStatus = tempLoopVar_TickerStatus;
                            if (String.Equals(TickerStatus.Index, ("ltp")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].LastTradedPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyPrice);
                            else if (String.Equals(TickerStatus.Index, ("bid size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].BuyQty);
                            else if (String.Equals(TickerStatus.Index, ("ask")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellPrice);
                            else if (String.Equals(TickerStatus.Index, ("ask size")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].SellQty);
                            else if (String.Equals(TickerStatus.Index, ("vol")))
                                TickerStatus.Update(lstruMboMbp.MboMbpData[iRow].CumTradeVol);
                            lock (m_Queue)
                                m_Queue.Enqueue(TickerStatus);
                        }
                        m_xlRTDUpdate.UpdateNotify();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Microsoft.VisualBasic.Information.Err().Clear(); ;
            }
        }

        /// <summary>
        /// Closes the service's TCP socket and drops the callback and the maps. lPath is left as it
        /// is so the final log line still has a folder; m_Queue is not cleared.
        /// </summary>
        public void ServerTerminate()
        {
            clsSIC.TcpSocket.Close();

            m_xlRTDUpdate = null;
            m_colRTDData = null;
            m_colToken = null;
            m_colTopicToken = null;
            m_myArray = null;
            clogger.log(" ***************************** RTD SERVER TERMINATE SUCCESSFULLY ****************************", lPath);
        }
        #endregion

        #region --------------------ConnectData Function ---------------------

        /// <summary>
        /// Called by Excel for each new topic. Strings holds the formula's topic arguments by
        /// position: 0 exchange, 1 market type, 2 instrument, 3 symbol, 4 expiry, 5 option type, 6
        /// strike, 7 field name. It resolves a token, records the topic under it, subscribes the
        /// token the first time it appears, and returns the topic's current Last. It returns null
        /// when no token was resolved and INVAILD SECURITY when anything threw, including getToken
        /// finding no row or the array having fewer than eight entries.
        /// </summary>
        public object ConnectData(int TopicID, ref Array Strings, ref bool GetNewValues)
        {
            string lsToken = "";
            string value = "";
            
            Type StrType;
           
            // The parameter named Strings hides the Microsoft.VisualBasic.Strings type inside this
            // method, so UCase and LCase are reached through reflection on the type object instead
            // of by name.
            StrType = typeof(Microsoft.VisualBasic.Strings);

            m_checkProxy = true;
            GetNewValues = true;
            object returnData ;
            try
            {
                string catValue = "";
                string Exch = "";
                string Instrument = "";
                string sSymbol = "";
                string sExpDt = "";
                string sOptType = "";
                string sStkPrc = "";

                // GetValue(0).ToString() throws on a null element, which sends control to the
                // outer catch and the INVAILD SECURITY result.
                Exch = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(0).ToString() }));

                Instrument = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(2).ToString() }));

                // Only the field name is lower-cased, to match the handlers' literals such as ltp
                // and % chg; every other argument is upper-cased, so nse and Equity become NSE and
                // EQUITY before any comparison.
                value = Conversions.ToString(
                        StrType.InvokeMember(
                            "LCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(7).ToString() }));

                sSymbol = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(3).ToString() }));

                sExpDt = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(4).ToString() }));

                sOptType = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(5).ToString() }));

                sStkPrc = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(6).ToString() }));

                // Upper-casing the market type lets an ss argument match gsSpread_Lot and select
                // the spread table in getToken.
                catValue = Conversions.ToString(
                        StrType.InvokeMember(
                            "UCase",
                            BindingFlags.InvokeMethod | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Static,
                            null,
                            null,
                            new Object[] { Strings.GetValue(1).ToString() }));

                clogger.log("Value: " + value + " Topic: " + Conversions.ToString(TopicID) + " Exch: " + Exch + " Instrument: " + Instrument + " MktType: " + catValue + " Symbol: " + sSymbol + " ExpDt: " + sExpDt + " OptType: " + sOptType + " StkPrc: " + sStkPrc, lPath);

                // A token is looked up only when exchange, instrument and symbol are all present;
                // futures also need an expiry, and options need expiry, option type and strike.
                // Any other instrument, including FUTCUR and OPTCUR, leaves lsToken empty and the
                // method returns null.
                if (!string.IsNullOrEmpty(Exch) && !string.IsNullOrEmpty(Instrument) && !string.IsNullOrEmpty(sSymbol))
                {
                    if (string.Equals(Instrument, "EQUITY"))
                    {
                        lsToken = getToken(Exch, sSymbol, Instrument, catValue, sStkPrc, sExpDt, sOptType);
                    }

                    else if ((string.Equals(Instrument, "FUTSTK") || string.Equals(Instrument, "FUTIDX")) && !string.IsNullOrEmpty(sExpDt))
                    {
                        lsToken = getToken(Exch, sSymbol, Instrument, catValue, sStkPrc, sExpDt, sOptType);
                    }

                    else if ((string.Equals(Instrument, "OPTSTK") || string.Equals(Instrument, "OPTIDX")) && !string.IsNullOrEmpty(sExpDt) && !string.IsNullOrEmpty(sOptType) && !string.IsNullOrEmpty(sStkPrc))
                    {
                        lsToken = getToken(Exch, sSymbol, Instrument, catValue, sStkPrc, sExpDt, sOptType);
                    }
                }

                clogger.log("Token: " + lsToken, lPath);

                if (!string.IsNullOrEmpty(lsToken))
                {
                    RTDData Ticker;
                    // The lock covers the whole try/catch statement that follows, so lookup, list
                    // update and subscription happen as one step with respect to DisconnectData
                    // and GetTickers.
                    lock (m_TokenLock)
                    try
                    {
                        // The VB Collection indexer throws when the key is absent, so a new topic
                        // leaves the try at once for the catch below, which creates and registers
                        // it; only a topic already present continues here.
                        Ticker = (RTDData)m_colRTDData[TopicID.ToString()];
                        Ticker.Ticker = lsToken;
                        Ticker.Exch = Exch;
                        Ticker.Inst = Instrument;

                        clogger.log("Reaching if", lPath);

                        // A token already in the map is already subscribed through clsSIC, so only
                        // its list grows; a new token gets a fresh list and a subscription.
                        if (m_colToken.ContainsKey(lsToken))
                        {
                            clogger.log("Inside if", lPath);
                            m_myArray = m_colToken[lsToken];
                            m_myArray.Add(Ticker);
                            m_colToken.Remove(lsToken);
                            m_colToken.Add(lsToken, m_myArray);
                        }
                        else
                        {
                            clogger.log("Inside else", lPath);
                            m_myArray = new System.Collections.ArrayList();
                            m_myArray.Add(Ticker);
                            m_colToken.Add(lsToken, m_myArray);

                            // Subscription routing, mirrored in DisconnectData: NSE EQUITY goes to
                            // the NSE equity feed, any other NSE instrument to the derivatives
                            // feed, and every exchange other than NSE to the BSE equity feed.
                            // Changing it here without changing DisconnectData would unsubscribe
                            // from the wrong feed.
                            if (String.Equals(Exch, "NSE"))
                            {
                                if (string.Equals(Instrument, "EQUITY"))
                                    clsSIC.AddNseEquToken(lsToken);
                                else
                                {
                                    clsSIC.AddNseDrvToken(lsToken);
                                }
                            }
                            else
                            {
                                clsSIC.AddBseEquToken(lsToken);
                            }
                        }
                        clogger.log("Token already present " + lsToken, lPath);
                    }
                    catch (Exception _Exception)
                    {
                        // New-topic path: the RTDData is created with the topic ID, stored under
                        // that ID, and then joins or creates its token's list with the same
                        // subscription rules as the path above.
                        Information.Err().Clear();
                        Ticker = new RTDData(TopicID);
                        Ticker.Ticker = lsToken;
                        Ticker.Exch = Exch;
                        Ticker.Inst = Instrument;

                        // Keyed by the topic ID text, the same key the indexer above and
                        // DisconnectData use.
                        m_colRTDData.Add(Ticker, Conversions.ToString(TopicID), null, null);

                        if (m_colToken.ContainsKey(lsToken))
                        {
                            m_myArray = m_colToken[lsToken];
                            m_myArray.Add(Ticker);
                            m_colToken.Remove(lsToken);
                            m_colToken.Add(lsToken, m_myArray);
                        }
                        else
                        {
                            m_myArray = new System.Collections.ArrayList();
                            m_myArray.Add(Ticker);
                            m_colToken.Add(lsToken, m_myArray);

                            if (String.Equals(Exch, "NSE"))
                            {
                                clogger.log("Exch identified as NSE", lPath);
                                if (string.Equals(Instrument, "EQUITY"))
                                {
                                    clogger.log("Instrument identified as EQUITY", lPath);
                                    clsSIC.AddNseEquToken(lsToken);
                                }
                                else
                                {
                                    clsSIC.AddNseDrvToken(lsToken);
                                }
                            }
                            else
                            {
                                clsSIC.AddBseEquToken(lsToken);
                            }
                        }
                        clogger.log("Token added successfully " + lsToken, lPath);
                    }
                    // Set after the lock on both paths. A packet handled between registration and
                    // this line sees a null Index, matches no field and queues the topic with Last
                    // unchanged.
                    Ticker.Index = value;
                    // A new topic returns 0 here, since only packets write Last.
                    returnData = Ticker.Last;
                }
                else                
                returnData = null;


                }
            catch (Exception _Exception)
            {
                Information.Err().Clear();
                // This text becomes the cell's value in Excel.
                returnData = "INVAILD SECURITY";
            }

            return returnData;
        }


        /// <summary>
        /// Entry point for every raw UDP packet. The packet is copied into a fixed buffer, mapped
        /// to a message type, and handed to the one event registered for that type; a type not
        /// listed in the switch is dropped.
        /// </summary>
        public void OnBCastDataReceived(byte[] data)
        {
            // Fixed 1601-byte work buffer: longer packets are cut to that size and shorter ones
            // are zero-padded, so the structure factories always get the same length and the
            // handlers never touch the listener's own array.
            byte[] tmpdata = new byte[1601];

            Array.Copy(data, tmpdata, Math.Min(data.Length, tmpdata.Length));

            Int32 iRetStLength;
            mapBroadcastStructures mapBroadcast = new mapBroadcastStructures();
            // Passed by ref, so the mapper may change or replace the buffer before it reaches the
            // handlers; its return value selects the event below.
            iRetStLength = mapBroadcast.mapStructuresForLinux(ref tmpdata);
            switch (iRetStLength)
            {
                case (int)TYPES_PROTOCOLS.BCAST_NSE_MBP_UPDATE:
                case (int)TYPES_PROTOCOLS.BCAST_MCAST_NSE_MBP_UPDATE:
                    {
                        // Copying the field into a local before the null check means a handler
                        // removed between the check and the call cannot lead to invoking null.
                        // Handlers run synchronously inside this call.
                        var tempEvent = NseMBPPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_NSE_MKT_UPDATE:
                case (int)TYPES_PROTOCOLS.BCAST_MCAST_NSE_MKT_UPDATE:
                    {
                        var tempEvent = NseMktPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_BSE_TOUCHLINE_UPDATE:
                    {
                        var tempEvent = BseTLPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_BSE_MKT_PIC_UPDATE:
                    {
                        var tempEvent = BseMktPicPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_OPEN_INTEREST_UPDATE:
                    {
                        var tempEvent = OpenInterestDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }
                case (int)TYPES_PROTOCOLS.BCAST_SPREAD_MBP_UPDATE:
                    {
                        var tempEvent = SpreadMBPPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_BSE_MKT_UPDATE:
                    {
                        var tempEvent = BseMktPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_CDX_MBP_UPDATE:
                    {
                        var tempEvent = CDXMBPPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }

                case (int)TYPES_PROTOCOLS.BCAST_CDX_MBP_TO_MKT_UPDATE:
                    {
                        var tempEvent = CDXMBPToMktPaintDataEvent; tempEvent?.Invoke(tmpdata);
                        break;
                    }
            }
        }

        /// <summary>
        /// Called by Excel when a topic is no longer used. Under the token lock it finds the
        /// topic's RTDData, removes it from its token's list, drops the token and unsubscribes it
        /// through clsSIC if that was the last topic, and finally removes the topic from
        /// m_colRTDData. An unknown topic ID changes nothing.
        /// </summary>
        public void DisconnectData(int TopicID)
        {
            RTDData Ticker;
            System.Collections.ArrayList arrTempAL;

            lock (m_TokenLock)
            foreach (RTDData tempLoopVar_Ticker in m_colRTDData)
            {
                Ticker = tempLoopVar_Ticker;
                // Topic IDs are the keys of m_colRTDData, so at most one entry matches.
                if (Ticker.TopicID == TopicID)
                {
                    if (m_colToken.ContainsKey(Ticker.Ticker))
                    {
                        arrTempAL = m_colToken[Ticker.Ticker];
                        arrTempAL.Remove(Ticker);

                        // Last subscriber gone: the token leaves the map and is unsubscribed from
                        // the same feed ConnectData chose, using the stored Exch and Inst.
                        if (arrTempAL.Count == 0)
                        {
                            m_colToken.Remove(Ticker.Ticker);
                            if (String.Equals(Ticker.Exch, "NSE"))
                            {
                                if (string.Equals(Ticker.Inst, "EQUITY"))
                                    clsSIC.RemoveNseEquToken(Ticker.Ticker);
                                else
                                {
                                    clsSIC.RemoveNseDrvToken(Ticker.Ticker);
                                }
                            }
                            else
                            {
                                clsSIC.RemoveBseEquToken(Ticker.Ticker);
                            }
                        }
                        else
                        {
                            m_colToken.Remove(Ticker.Ticker);
                            m_colToken.Add(Ticker.Ticker, arrTempAL);
                        }

                    }

                    // Removal by the topic ID text, the same key ConnectData added it under.
                    m_colRTDData.Remove(Ticker.TopicID.ToString());
                }
            }
        }

        /// <summary>
        /// Returns a copy of the tickers subscribed to a token, taken under the token lock, or null
        /// when the token has no subscribers.
        /// </summary>
        private System.Collections.ArrayList GetTickers(string lsToken)
        {
            // Handing handlers a copy lets them iterate and update values without holding the
            // lock, while ConnectData and DisconnectData keep changing the original list.
            lock (m_TokenLock)
            {
                System.Collections.ArrayList arrTempAL;
                if (m_colToken.TryGetValue(lsToken, out arrTempAL))
                    return (System.Collections.ArrayList)arrTempAL.Clone();
            }
            return null;
        }

        /// <summary>
        /// Called by Excel after UpdateNotify. It drains the queue into a 2-row array, row 0 topic
        /// IDs and row 1 values, and reports through TopicCount how many entries it filled.
        /// </summary>
        public System.Array RefreshData(ref int TopicCount)
        {
            int i;
            int j = 0;
            int k;
            // Sized from the count read before taking the lock, plus six spare columns, so up to
            // six entries queued between this read and the lock still fit.
            object[,] Results = new object[2, checked(m_Queue.Count + 5 + 1)];

            lock (m_Queue)
            {
                // Drains exactly the entries present when the lock is taken; anything queued later
                // waits for the next refresh.
                i = m_Queue.Count;
                try
                {
                    for (k = 1; k <= i; k = checked(k + 1))
                    {
                        RTDData temp = m_Queue.Dequeue();
                        if (temp != null)
                        {
                            if (temp.TopicID != -1)
                            {
                                // Column k-1 holds the k-th dequeued entry, read with its Last as
                                // it is now. Example: a queue of topic 3 at 101.5 then topic 7 at
                                // 2000 gives columns (3, 101.5) and (7, 2000) and TopicCount 2.
                                Results[0, checked(k - 1)] = temp.TopicID;
                                Results[1, checked(k - 1)] = temp.Last;
                                j = checked(j + 1);
                            }
                        }
                    }
                }
                catch (Exception _Exception)
                {
                    Information.Err().Clear();
                }
            }
            // TopicCount tells Excel how many result entries to read from the returned array.
            TopicCount = j;
            return Results;
        }
        #endregion

        #endregion
    }

}
