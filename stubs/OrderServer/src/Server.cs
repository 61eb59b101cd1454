// Stands in for the broker's login server and order server (relay), which can't be had here: it listens on
// 127.0.0.1 on the ports its settings file names, reads each request as the workstation frames it (009's
// structures, 001's transcodes) and answers from one table (request code -> reply code and structure) through one
// routine that fills a reply from its request. Each job group keeps its rows (a static Row[] field, gathered by the
// constructor), its jobs and its state in a file of its own (a part of this partial class); Logon.cs holds the
// logon's. A job answers by returning its reply, or sends answers itself (Connection.Send) and pushes to a user's
// relay connection (Push), a push filled from a request by Fill.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    /// <summary>
    /// A row of the table: the request code and the structure it comes in, the reply code and the structure it goes
    /// out in, and the job's own work on the filled reply (none: the filled reply is the answer). The job returns
    /// what to answer, or null when it sent its answers itself (lists, pushes) or answers nothing.
    /// </summary>
    public class Row
    {
        public short Request, Reply;
        public Type RequestType, ReplyType;
        public bool LoginPort;
        public Func<Connection, object, object, object> Job;

        public static Row Of<TRequest, TReply>(EnumInternalTranscode request, EnumInternalTranscode reply,
            Func<Connection, TRequest, TReply, object> job = null, bool loginPort = false)
        {
            return new Row
            {
                Request = (short)request, Reply = (short)reply, RequestType = typeof(TRequest), ReplyType = typeof(TReply), LoginPort = loginPort,
                Job = job == null ? null : (c, q, r) => job(c, (TRequest)q, (TReply)r)
            };
        }
    }

    /// <summary>One client's connection, to the login port or to the relay port.</summary>
    public class Connection
    {
        public readonly Server Server;
        public readonly bool LoginPort;
        /// <summary>The user of the relay logon on this connection (0 before it).</summary>
        public int User;
        /// <summary>The request being answered, as it came (a job that reads it under another structure parses these).</summary>
        public byte[] Request;
        /// <summary>The session keys of a streamer client's logon (Streamer.cs): what is sent to it is encrypted with them.</summary>
        public byte[] SessionKeys;
        readonly TcpClient mobjClient;
        readonly NetworkStream mobjStream;

        public Connection(Server server, TcpClient client, bool loginPort)
        {
            Server = server;
            mobjClient = client;
            mobjStream = client.GetStream();
            LoginPort = loginPort;
        }

        public void Send(object message)
        {
            byte[] bytes = message as byte[] ?? Server.Bytes(message);
            bytes = SessionKeys == null ? bytes : Server.Seal(bytes, SessionKeys);
            lock (mobjStream)
            {
                mobjStream.Write(bytes, 0, bytes.Length);
            }
        }

        public void Close()
        {
            mobjClient.Close();
        }

        /// <summary>Reads requests until the client goes. A request is its 24-byte header and the rest of MsgLength;
        /// one whose header leaves MsgLength unset (the login request) is read at the size of its row's structure.</summary>
        internal void Serve()
        {
            try
            {
                byte[] header;
                while ((header = Read(24)) != null)
                {
                    short length = Server.Short(header, 4), code = Server.Short(header, 6);
                    List<Row> rows = Server.Rows(LoginPort, code);
                    if (length < 24)
                    {
                        length = (short)(rows.Count > 0 ? Marshal.SizeOf(rows[0].RequestType) : 24);
                    }
                    byte[] body = Read(length - 24);
                    if (body == null)
                    {
                        break;
                    }
                    Row row = rows.FirstOrDefault(r => Marshal.SizeOf(r.RequestType) == length) ?? rows.FirstOrDefault();
                    if (row == null)
                    {
                        Console.WriteLine("no row for request " + code + " (" + length + " bytes)");
                        continue;
                    }
                    Request = header.Concat(body).ToArray();
                    object request = Server.Parse(Request, row.RequestType);
                    object reply = Server.Fill(request, row.ReplyType, row.Reply);
                    object answer = row.Job == null ? reply : row.Job(this, request, reply);
                    if (answer != null)
                    {
                        Send(answer);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
            }
            finally
            {
                Server.Gone(this);
                mobjClient.Close();
            }
        }

        byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int done = 0, read; done < count; done += read)
            {
                if ((read = mobjStream.Read(bytes, done, count - done)) == 0)
                {
                    return null;
                }
            }
            return bytes;
        }
    }

    public partial class Server
    {
        /// <summary>The settings file's root element; Setting reads its attributes.</summary>
        public readonly XElement Settings;
        /// <summary>Network byte order (the logon's "Unix" option) instead of little-endian.</summary>
        public readonly bool Unix;
        public readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public int LoginPort, RelayPort;
        readonly Dictionary<Tuple<bool, short>, List<Row>> mobjTable = new Dictionary<Tuple<bool, short>, List<Row>>();
        readonly List<Connection> mobjConnections = new List<Connection>();
        TcpListener mobjLogin, mobjRelay;

        /// <summary>The table: the rows of every static Row[] field of this class (one per job group).</summary>
        public Server(XElement settings)
        {
            Settings = settings;
            Unix = bool.Parse(Setting("Unix"));
            foreach (FieldInfo group in typeof(Server).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(f => f.FieldType == typeof(Row[])))
            {
                foreach (Row row in (Row[])group.GetValue(null))
                {
                    Rows(row.LoginPort, row.Request).Add(row);
                }
            }
        }

        public string Setting(string name)
        {
            return (string)Settings.Attribute(name) ?? string.Empty;
        }

        /// <summary>A data file of the stand-in: beside the program unless the path is rooted.</summary>
        public string DataFile(string name)
        {
            return Path.Combine(Folder, name);
        }

        public List<Row> Rows(bool loginPort, short code)
        {
            Tuple<bool, short> key = Tuple.Create(loginPort, code);
            List<Row> rows;
            lock (mobjTable)
            {
                if (!mobjTable.TryGetValue(key, out rows))
                {
                    mobjTable[key] = rows = new List<Row>();
                }
            }
            return rows;
        }

        public void Start()
        {
            ServeTheEditionsMasters();
            ServeTheResearchCalls();
            IPAddress host = IPAddress.Parse(Setting("Host"));
            mobjLogin = new TcpListener(host, int.Parse(Setting("LoginPort")));
            mobjRelay = new TcpListener(host, int.Parse(Setting("RelayPort")));
            mobjLogin.Start();
            mobjRelay.Start();
            LoginPort = ((IPEndPoint)mobjLogin.LocalEndpoint).Port;
            RelayPort = ((IPEndPoint)mobjRelay.LocalEndpoint).Port;
            new Thread(() => Accept(mobjLogin, true)) { IsBackground = true }.Start();
            new Thread(() => Accept(mobjRelay, false)) { IsBackground = true }.Start();
            StartMarketData();
        }

        public void Stop()
        {
            mobjLogin.Stop();
            mobjRelay.Stop();
            lock (mobjConnections)
            {
                mobjConnections.ForEach(c => c.Close());
            }
            StopMarketData();
            StopServlets();
        }

        void Accept(TcpListener listener, bool loginPort)
        {
            try
            {
                while (true)
                {
                    Connection connection = new Connection(this, listener.AcceptTcpClient(), loginPort);
                    lock (mobjConnections)
                    {
                        mobjConnections.Add(connection);
                    }
                    new Thread(connection.Serve) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        internal void Gone(Connection connection)
        {
            lock (mobjConnections)
            {
                mobjConnections.Remove(connection);
            }
        }

        /// <summary>Sends a message on the relay connections of a user (a push: not an answer to a request).</summary>
        public void Push(int user, object message)
        {
            Connection[] connections;
            lock (mobjConnections)
            {
                connections = mobjConnections.Where(c => !c.LoginPort && c.User == user).ToArray();
            }
            foreach (Connection connection in connections)
            {
                connection.Send(message);
            }
        }

        /// <summary>
        /// A reply of the given structure and code filled from its request (none for a push): the header's SeqNo,
        /// UserIdOrLogPktId, UserTypeOrLogInfoType, ExcgId (NUL-padded) and Segment echoed, each body field of the request's
        /// name and type copied; MsgCode and MsgLength set.
        /// </summary>
        public object Fill(object request, Type replyType, short code)
        {
            object reply = New(replyType);
            FieldInfo header = replyType.GetFields().FirstOrDefault(f => f.FieldType == typeof(INT_RESP_HEADER));
            INT_RESP_HEADER answer = (INT_RESP_HEADER)(header == null ? reply : header.GetValue(reply));
            if (request != null)
            {
                FieldInfo[] fields = request.GetType().GetFields();
                INT_REQUEST_HEADER asked = (INT_REQUEST_HEADER)(request is INT_REQUEST_HEADER ? request : fields.First(f => f.FieldType == typeof(INT_REQUEST_HEADER)).GetValue(request));
                answer.SeqNo = asked.SeqNo;
                answer.UserIdOrLogPktId = asked.UserIdOrLogPktId;
                answer.UserTypeOrLogInfoType = asked.UserTypeOrLogInfoType[0];
                answer.ExcgId = Text(Text(asked.ExcgId), answer.ExcgId.Length);
                answer.Segment = asked.Segment[0];
                foreach (FieldInfo to in header == null ? new FieldInfo[0] : replyType.GetFields().Where(f => f != header))
                {
                    FieldInfo from = fields.FirstOrDefault(f => f.Name == to.Name && f.FieldType == to.FieldType);
                    if (from != null && from.FieldType.IsArray)
                    {
                        Array source = (Array)from.GetValue(request), target = (Array)to.GetValue(reply);
                        Array.Copy(source, target, Math.Min(source.Length, target.Length));
                    }
                    else if (from != null)
                    {
                        to.SetValue(reply, from.GetValue(request));
                    }
                }
            }
            answer.MsgCode = code;
            answer.MsgLength = (short)Marshal.SizeOf(replyType);
            if (header == null)
            {
                return answer;
            }
            header.SetValue(reply, answer);
            return reply;
        }

        /// <summary>A structure with every fixed-size array and nested structure in place, all zero.</summary>
        public static object New(Type type)
        {
            object value = Activator.CreateInstance(type);
            foreach (FieldInfo field in type.GetFields())
            {
                MarshalAsAttribute layout = field.GetCustomAttribute<MarshalAsAttribute>();
                if (field.FieldType.IsArray)
                {
                    Array array = Array.CreateInstance(field.FieldType.GetElementType(), layout.SizeConst);
                    for (int i = 0; i < array.Length && IsStructure(array.GetType().GetElementType()); i++)
                    {
                        array.SetValue(New(array.GetType().GetElementType()), i);
                    }
                    field.SetValue(value, array);
                }
                else if (field.FieldType == typeof(string))
                {
                    field.SetValue(value, string.Empty);
                }
                else if (IsStructure(field.FieldType))
                {
                    field.SetValue(value, New(field.FieldType));
                }
            }
            return value;
        }

        static bool IsStructure(Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
        }

        /// <summary>Text into a fixed-size character field, NUL-padded (the client reads up to the first NUL).</summary>
        public static char[] Text(string text, int size)
        {
            return (text ?? string.Empty).PadRight(size, '\0').Substring(0, size).ToCharArray();
        }

        /// <summary>The text of a character field, up to its first NUL, trimmed.</summary>
        public static string Text(char[] field)
        {
            return new string(field.TakeWhile(c => c != '\0').ToArray()).Trim();
        }

        /// <summary>An INT_TIMESTAMP as the client reads it: century, year, month, day, hour, minute, second.</summary>
        public static INT_TIMESTAMP Stamp(DateTime time)
        {
            return new INT_TIMESTAMP
            {
                Century = (char)(time.Year / 100), Year = (char)(time.Year % 100), month = (char)time.Month, Day = (char)time.Day,
                Hour = (char)time.Hour, Minute = (char)time.Minute, second = (char)time.Second
            };
        }

        /// <summary>The time an INT_TIMESTAMP names (the earliest time for one that names none).</summary>
        public static DateTime When(INT_TIMESTAMP stamp)
        {
            try
            {
                return new DateTime(stamp.Century * 100 + stamp.Year, stamp.month, stamp.Day, stamp.Hour, stamp.Minute, stamp.second);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }

        public byte[] Bytes(object message)
        {
            int size = Marshal.SizeOf(message.GetType());
            byte[] bytes = new byte[size];
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Swap(message);
                // zeros first: the marshaller writes a character field only up to its first NUL
                Marshal.Copy(bytes, 0, buffer, size);
                Marshal.StructureToPtr(message, buffer, false);
                Marshal.Copy(buffer, bytes, 0, size);
            }
            finally
            {
                Swap(message);
                Marshal.FreeHGlobal(buffer);
            }
            return bytes;
        }

        public object Parse(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                byte[] data = new byte[size];
                Array.Copy(bytes, data, Math.Min(bytes.Length, size));
                Marshal.Copy(data, 0, buffer, size);
                object value = Marshal.PtrToStructure(buffer, type);
                Swap(value);
                return value;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        internal short Short(byte[] bytes, int offset)
        {
            short value = BitConverter.ToInt16(bytes, offset);
            return Unix ? IPAddress.NetworkToHostOrder(value) : value;
        }

        /// <summary>In network byte order every numeric field is swapped (nested structures too); characters are not.</summary>
        void Swap(object value)
        {
            if (!Unix)
            {
                return;
            }
            foreach (FieldInfo field in value.GetType().GetFields())
            {
                object item = field.GetValue(value);
                if (item is short s) field.SetValue(value, IPAddress.HostToNetworkOrder(s));
                else if (item is int i) field.SetValue(value, IPAddress.HostToNetworkOrder(i));
                else if (item is long l) field.SetValue(value, IPAddress.HostToNetworkOrder(l));
                else if (item is float f) field.SetValue(value, BitConverter.ToSingle(BitConverter.GetBytes(f).Reverse().ToArray(), 0));
                else if (item is double d) field.SetValue(value, BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(d))));
                else if (item != null && IsStructure(field.FieldType))
                {
                    Swap(item);
                    field.SetValue(value, item);
                }
                else if (item is Array array && IsStructure(array.GetType().GetElementType()))
                {
                    for (int n = 0; n < array.Length; n++)
                    {
                        object element = array.GetValue(n);
                        Swap(element);
                        array.SetValue(element, n);
                    }
                }
            }
        }
    }
}
