using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.IO;
using RaldeVia.DrataVex.MarketWatch;

namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// Subclasses supply only isFiltered; receiving, forwarding, statistics and token logging are
    /// handled here.
    /// </summary>
    public abstract class GenericFilter: IDisposable
    {
        
        public const string NSE_EQUITY = "NSE Equity";
        public const string BSE_EQUITY = "BSE Equity";
        public const string NSE_DERIVATIVE = "NSE Derivative";
        public const string BSE_DERIVATIVE = "BSE Derivative";
        public const string NSE_SLBM = "NSE SLBM";
        public const string BSE_SLBM = "BSE SLBM";
        public const string NSE_CURRENCY = "NSE Currency";
        public const string INTERNAL = "Internal";

        private const string RATE = " Rate";
        private const string RATIO = " Ratio";
        private const string INCOMING = " Incmoing";
        private const string OUTGOING = " Outgoing";
        private const string BASE = " Base";
        private const string CATEGORY = "Matrix Broadcast Filter";

        private const string LOG_SOURCE = "Service9";
        private const string LOG = "Matrix NBCast Service";

        private int toPort;
        private int fromPort;
        /// <summary>
        /// One buffer per instance is reused for every packet, so bytes past the current packet's
        /// length can remain from an earlier, longer packet.
        /// </summary>
        private byte[] buffer;
        private UDPAllocator listener;
        private MultiCastAllocator MultiCastListener;
        /// <summary>
        /// Null selects the plain UDP receiver; any other value is used as a multicast group
        /// address.
        /// </summary>
        private string GroupID;

        
        private Socket dispatcher;
        private IPEndPoint destination;

        private bool logStatistics;
        private bool logPartialTokens;
        private bool logAllTokens;

        internal EventLog    eventLog;
        
        /// <summary>
        /// Filled only when the token file's first line is not "*"; keys and values are the same
        /// parsed number.
        /// </summary>
        private Dictionary<long, long> tokenList;
        private StreamWriter outputLog;
        private PerformanceCounter incomingRate;
        private PerformanceCounter outgoingRate;
        private PerformanceCounter ratio;
        private PerformanceCounter ratioBase;

        bool isDisposed = false;

        public GenericFilter(string name,
                            int toPort,
                            int fromPort,
                            string tokenList,
                            string outputDir,
                            string groupID)
        {
            this.toPort = toPort;
            this.fromPort = fromPort;
            buffer = new byte[1600];
            GroupID = groupID;

            // A non-null groupID goes through IPAddress.Parse, so a value that is not an address
            // throws here before any socket or counter is created.
            if (groupID == null)
            {
                listener = UDPAllocator.GetInstance(fromPort);
                listener.OnBCastDataArrival += new BCastDataHandler(OnBroadcastDataRecieved);

            }
            else
            {
                MultiCastListener = MultiCastAllocator.GetInstance(fromPort, IPAddress.Parse(GroupID));
                MultiCastListener.OnBCastDataArrival += new BCastDataHandler(OnBroadcastDataRecieved);
            }

            dispatcher = new Socket(AddressFamily.InterNetwork,
                                SocketType.Dgram,
                                ProtocolType.Udp);
            destination = new IPEndPoint(IPAddress.Parse("127.0.0.1"), toPort);
            eventLog = new EventLog(LOG, ".", LOG_SOURCE);
            
            // Counters are created only if the category is already registered; otherwise they stay
            // null, and every counter use in the handler is guarded by logStatistics. For name
            // "NSE Equity", the ratio counters are "NSE Equity Ratio" and "NSE Equity Ratio Base".
            if (PerformanceCounterCategory.Exists(CATEGORY))
            {
                logStatistics = true;
                incomingRate = new PerformanceCounter();
                incomingRate.CategoryName = CATEGORY;
                incomingRate.CounterName = name + RATE + INCOMING;
                incomingRate.MachineName = ".";
                incomingRate.ReadOnly = false;
                incomingRate.RawValue = 0;

                outgoingRate = new PerformanceCounter();
                outgoingRate.CategoryName = CATEGORY;
                outgoingRate.CounterName = name + RATE + OUTGOING;
                outgoingRate.MachineName = ".";
                outgoingRate.ReadOnly = false;
                outgoingRate.RawValue = 0;

                ratio = new PerformanceCounter();
                ratio.CategoryName = CATEGORY;
                ratio.CounterName = name + RATIO;
                ratio.MachineName = ".";
                ratio.ReadOnly = false;
                ratio.RawValue = 0;

                ratioBase = new PerformanceCounter();
                ratioBase.CategoryName = CATEGORY;
                ratioBase.CounterName = name + RATIO + BASE;
                ratioBase.MachineName = ".";
                ratioBase.ReadOnly = false;
                ratioBase.RawValue = 0;
            }
            else
                logStatistics = false;

            logPartialTokens = false;
            logAllTokens = false;

            // Token logging needs both paths set and both to exist; otherwise outputLog stays null
            // and both logging flags stay false.
            if (tokenList != null && outputDir != null)
            {
                if (File.Exists(tokenList) && Directory.Exists(outputDir))
                {
                    // The output file is named after the filter, and opening it this way replaces
                    // any existing file of that name.
                    outputLog = new StreamWriter(outputDir + "\\" + name);
                    StreamReader reader = new StreamReader(tokenList);
                    
                    string line = reader.ReadLine();
                    if (line != null)
                    {
                        // A first line of exactly "*" logs every token and skips reading the rest
                        // of the file.
                        if (line.Equals("*"))
                        {
                            logAllTokens = true;
                        }
                        else
                        {
                            logPartialTokens = true;
                            this.tokenList = new Dictionary<long, long>();

                            do
                            {
                                try
                                {
                                    // A line that is not an integer, or that repeats an earlier
                                    // token, throws. The exception is logged to the event log and
                                    // reading continues with the next line.
                                    this.tokenList.Add(int.Parse(line), int.Parse(line));
                                }
                                catch (Exception e)
                                {
                                    eventLog.WriteEntry("UnableToAddTokenToTokenList»GenericFilter»" + e.Message,
                                                        EventLogEntryType.Error);
                                }
                                line = reader.ReadLine();
                            } while (line != null);
                        }
                    }
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// The removal works with a new delegate because delegates compare equal when they share
        /// target and method. Afterwards IsRunning returns false.
        /// </summary>
        public void MarkForKill()
        {
            if (GroupID == null || GroupID == string.Empty)
            {
                listener.OnBCastDataArrival -= new BCastDataHandler(OnBroadcastDataRecieved);
                listener = null;
            }
            else
            {
                MultiCastListener.OnBCastDataArrival -= new BCastDataHandler(OnBroadcastDataRecieved);
                MultiCastListener = null;    
            }
        }

        /// <summary>
        /// Keeps the low four bits of the byte: for 0x5A this returns 10.
        /// </summary>
        public int getTypeNumber(byte a)
        {
            int i;
            i = (a & 15);
            return i;
        }

        public void OnBroadcastDataRecieved(byte[] data)
        {
            try
            {
                // Copies at most 1600 bytes; a forwarded packet keeps its length on arrival, up to
                // that limit.
                int length = Math.Min(data.Length, buffer.Length);
                Array.Copy(data, buffer, length);
                if (logStatistics)
                {
                    // Counters grow by the value of byte 4, not by one. If buffer[4] is 3, both
                    // incoming counters rise by 3.
                    ratioBase.IncrementBy(buffer[4]);
                    incomingRate.IncrementBy(buffer[4]);
                }

                // The buffer is passed by reference, so isFiltered may change its bytes or replace
                // it. Whatever it holds afterwards is what gets sent and what the outgoing
                // counters read.
                if (!isFiltered(ref buffer))
                {
                    dispatcher.SendTo(buffer, Math.Min(length, buffer.Length), SocketFlags.None, destination);
                    if (logStatistics)
                    {
                        // ratio counts only forwarded packets while ratioBase counts every packet,
                        // so the two together compare forwarded volume with received volume.
                        ratio.IncrementBy(buffer[4]);
                        outgoingRate.IncrementBy(buffer[4]);
                    }
                }
            }
            catch (SocketException sex)
            {
                // a timed-out send is ignored
                if (sex.ErrorCode != 10060)
                    eventLog.WriteEntry("GenericFilter»Run»" + sex.Message,
                                        EventLogEntryType.Error, sex.ErrorCode);
            }
            catch (Exception e)
            {
                eventLog.WriteEntry("GenericFilter»Run»" + e.Message,
                                    EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Returns true to drop the packet, false to forward it.
        /// </summary>
        protected abstract bool isFiltered(ref byte[] data);

        public bool IsRunning()
        {
            // Becomes false once MarkForKill has cleared whichever receiver the constructor chose.
            return listener != null || MultiCastListener != null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsLogged(long token)
        {
            // With no token file both flags are false, so this returns false. tokenList is read
            // only in partial mode, where the constructor created it.
            return logAllTokens || (logPartialTokens && tokenList.ContainsKey(token));
        }

        public void LogInputPacket(long token)
        {
            // Writes lines such as "<local time>, Received, 1234" to the per-instance output file.
            outputLog.WriteLine(DateTime.Now + ", Received, " + token);
        }

        public void LogOutputPacket(long token)
        {
            outputLog.WriteLine(DateTime.Now + ", Dispatched, " + token);
        }

        #region IDisposable Members

        /// <summary>
        /// Only the output file is closed, and only when called with true. The isDisposed flag
        /// makes a second call do nothing.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    if (outputLog != null)
                        outputLog.Close();
                }
            }
            isDisposed = true;
        } 

        #endregion
    }
}
