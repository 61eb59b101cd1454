/*
 * Sends text commands to a local broadcast service over one loopback TCP connection per instance,
 * and keeps instances in a static map keyed by an ID. GetInstance creates and caches an instance.
 * Its constructor connects unless the registry broadcast mode is VSAT or BOTH. RemoveInstance
 * drops the reader and writer, closes the socket and removes the entry. The command methods take
 * the instance's output lock, write one line of semicolon-terminated fields starting with a
 * decimal command code, flush and release the lock. Exceptions in those methods are logged through
 * the shared logging helper and not rethrown.
 */
namespace RaldeVia.DrataVex.MarketWatch
{
    using RaldeVia.MiraVex;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Instances can only come from GetInstance because the constructor is private. The command
    /// methods write their line and return at once, without waiting for any reply from the service.
    /// </summary>
    public class ServiceInteractionClass
    {
        /// <summary>
        /// Reader over the same network stream the writer uses. It is set only when the constructor
        /// connects, and RemoveInstance sets it back to null.
        /// </summary>
        private StreamReader input;
        /// <summary>
        /// Writer for every command line. It stays null when the broadcast mode skipped the
        /// connection and after RemoveInstance. A command sent in that state throws inside its try
        /// block, and the error is only logged.
        /// </summary>
        private StreamWriter output;
        /// <summary>
        /// Held around each write so that two threads sending through the same instance cannot
        /// interleave parts of their lines on the shared stream. The field initializer gives it a
        /// value even when the constructor skips the connection, so Monitor.Enter never receives
        /// null.
        /// </summary>
        private object outputLock = new object();
        /// <summary>
        /// Cache of live instances. The short ID is widened to int to form the key. The map is
        /// created lazily by the first GetInstance call and is shared by every caller in the
        /// process.
        /// </summary>
        private static Dictionary<int, ServiceInteractionClass> resourceMap;
        /// <summary>
        /// Command codes sent as the first field of each line. The methods write the literal
        /// numbers rather than these names, so editing a constant here does not change what is
        /// sent. Each method's comment names the constant its literal equals.
        /// </summary>
        private const int TC_NBCAST_BSE_ADD_DRV_TOKEN_REQ = 0x25;
        /// <summary>
        /// Response code paired with the request above. For this BSE derivative add-token pair the
        /// response is the request plus 40: 0x25 is 37 and 0x4d is 77.
        /// </summary>
        private const int TC_NBCAST_BSE_ADD_DRV_TOKEN_RESP = 0x4d;
        private const int TC_NBCAST_BSE_ADD_EQU_TOKEN_REQ = 0x23;
        private const int TC_NBCAST_BSE_ADD_EQU_TOKEN_RESP = 0x4b;
        private const int TC_NBCAST_BSE_EQU_INTERNAL_START_REQ = 0x62;
        private const int TC_NBCAST_BSE_EQU_INTERNAL_START_RESP = 0x80;
        private const int TC_NBCAST_BSE_EQU_INTERNAL_STOP_REQ = 0x61;
        private const int TC_NBCAST_BSE_EQU_INTERNAL_STOP_RESP = 0x7f;
        private const int TC_NBCAST_BSE_GET_EQU_PORT_REQ = 0x20;
        private const int TC_NBCAST_BSE_GET_EQU_PORT_RESP = 0x48;
        private const int TC_NBCAST_BSE_REMOVE_DRV_TOKEN_REQ = 0x26;
        private const int TC_NBCAST_BSE_REMOVE_DRV_TOKEN_RESP = 0x4e;
        private const int TC_NBCAST_BSE_REMOVE_EQU_TOKEN_REQ = 0x24;
        private const int TC_NBCAST_BSE_REMOVE_EQU_TOKEN_RESP = 0x4c;
        private const int TC_NBCAST_BSE_SET_EQU_PORT_REQ = 0x1f;
        private const int TC_NBCAST_BSE_SET_EQU_PORT_RESP = 0x47;
        private const int TC_NBCAST_BSE_REQUEST_BASE = 30;
        private const int TC_NBCAST_BSE_RESPONSE_BASE = 70;
        private const int TC_NBCAST_CDX_ADD_DRV_TOKEN_REQ = 0x6d;
        private const int TC_NBCAST_CDX_ADD_DRV_TOKEN_RESP = 0x95;
        private const int TC_NBCAST_CDX_DRV_INTERNAL_START_REQ = 0x91;
        private const int TC_NBCAST_CDX_DRV_INTERNAL_START_RESP = 0xaf;
        private const int TC_NBCAST_CDX_DRV_INTERNAL_STOP_REQ = 0x86;
        private const int TC_NBCAST_CDX_DRV_INTERNAL_STOP_RESP = 0xa4;
        private const int TC_NBCAST_CDX_GET_DRV_PORT_REQ = 0x57;
        private const int TC_NBCAST_CDX_GET_DRV_PORT_RESP = 0x7f;
        private const int TC_NBCAST_CDX_REMOVE_DRV_TOKEN_REQ = 0x4c;
        private const int TC_NBCAST_CDX_REMOVE_DRV_TOKEN_RESP = 0x74;
        private const int TC_NBCAST_CDX_SET_DRV_PORT_REQ = 0xc6;
        private const int TC_NBCAST_CDX_SET_DRV_PORT_RESP = 0xee;
        private const int TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_REQ = 0x20;
        private const int TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_RESP = 0x48;
        private const int TC_NBCAST_DISABLE_MCX_CMD_GENERAL_MESSAGE_REQ = 0x161;
        private const int TC_NBCAST_DISABLE_MCX_CMD_GENERAL_MESSAGE_RESP = 0x189;
        private const int TC_NBCAST_DISABLE_MCX_CMD_TICKER_REQ = 0x172;
        private const int TC_NBCAST_DISABLE_MCX_CMD_TICKER_RESP = 0x19a;
        private const int TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_REQ = 0x1c;
        private const int TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_RESP = 0x44;
        private const int TC_NBCAST_DISABLE_NSE_EQ_AUCTION_REQ = 0xd3;
        private const int TC_NBCAST_DISABLE_NSE_EQ_AUCTION_RESP = 0xfb;
        private const int TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_REQ = 0x1a;
        private const int TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_RESP = 0x42;
        private const int TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_REQ = 0x2b;
        private const int TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_RESP = 0x53;
        private const int TC_NBCAST_ENABLE_MCX_CMD_GENERAL_MESSAGE_REQ = 0x160;
        private const int TC_NBCAST_ENABLE_MCX_CMD_GENERAL_MESSAGE_RESP = 0x188;
        private const int TC_NBCAST_ENABLE_MCX_CMD_TICKER_REQ = 0x171;
        private const int TC_NBCAST_ENABLE_MCX_CMD_TICKER_RESP = 0x199;
        private const int TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_REQ = 0x1b;
        private const int TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_RESP = 0x43;
        private const int TC_NBCAST_ENABLE_NSE_EQ_AUCTION_REQ = 210;
        private const int TC_NBCAST_ENABLE_NSE_EQ_AUCTION_RESP = 250;
        private const int TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_REQ = 0x19;
        private const int TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_RESP = 0x41;
        private const int TC_NBCAST_INTERNAL_GET_PORT_REQ = 0x5c;
        private const int TC_NBCAST_INTERNAL_GET_PORT_RESP = 0x7a;
        /// <summary>
        /// Internal port start and stop pair with a response that is the request plus 30: 100 gives
        /// 130, and 0x63 (99) gives 0x81 (129). The NSE token pairs use plus 40 instead, for
        /// example 0x11 (17) gives 0x39 (57).
        /// </summary>
        private const int TC_NBCAST_INTERNAL_PORT_START_REQ = 100;
        private const int TC_NBCAST_INTERNAL_PORT_START_RESP = 130;
        private const int TC_NBCAST_INTERNAL_PORT_STOP_REQ = 0x63;
        private const int TC_NBCAST_INTERNAL_PORT_STOP_RESP = 0x81;
        private const int TC_NBCAST_INTERNAL_REQUEST_BASE = 90;
        private const int TC_NBCAST_INTERNAL_RESPONSE_BASE = 120;
        private const int TC_NBCAST_INTERNAL_SET_PORT_REQ = 0x5b;
        private const int TC_NBCAST_INTERNAL_SET_PORT_RESP = 0x79;
        /// <summary>
        /// The MCX pairs do not share one offset. Add-token 0x16c (364) pairs with 0x195 (405), but
        /// remove-token 0x16e (366) pairs with 0x196 (406). Match responses by the pairs listed
        /// here, not by arithmetic.
        /// </summary>
        private const int TC_NBCAST_MCX_ADD_CMD_TOKEN_REQ = 0x16c;
        private const int TC_NBCAST_MCX_ADD_CMD_TOKEN_RESP = 0x195;
        private const int TC_NBCAST_MCX_CMD_INTERNAL_START_REQ = 0x138;
        private const int TC_NBCAST_MCX_CMD_INTERNAL_START_RESP = 0x156;
        private const int TC_NBCAST_MCX_CMD_INTERNAL_STOP_REQ = 0x12d;
        private const int TC_NBCAST_MCX_CMD_INTERNAL_STOP_RESP = 0x14b;
        private const int TC_NBCAST_MCX_GET_CMD_PORT_REQ = 0x163;
        private const int TC_NBCAST_MCX_GET_CMD_PORT_RESP = 0x18c;
        private const int TC_NBCAST_MCX_IS_CMD_TOKEN_ADDED_REQ = 0x173;
        private const int TC_NBCAST_MCX_IS_CMD_TOKEN_ADDED_RESP = 0x19b;
        private const int TC_NBCAST_MCX_REMOVE_CMD_TOKEN_REQ = 0x16e;
        private const int TC_NBCAST_MCX_REMOVE_CMD_TOKEN_RESP = 0x196;
        private const int TC_NBCAST_MCX_REQUEST_BASE = 150;
        private const int TC_NBCAST_MCX_RESPONSE_BASE = 190;
        private const int TC_NBCAST_MCX_SET_CMD_PORT_REQ = 0x162;
        private const int TC_NBCAST_MCX_SET_CMD_PORT_RESP = 0x18a;
        private const int TC_NBCAST_MULTICAST_REQ = 0x1d;
        private const int TC_NBCAST_MULTICAST_RESP = 0x45;
        private const int TC_NBCAST_NCDEX_ADD_CMD_TOKEN_REQ = 0x183;
        private const int TC_NBCAST_NCDEX_ADD_CMD_TOKEN_RESP = 0x1ab;
        private const int TC_NBCAST_NCDEX_CMD_INTERNAL_START_REQ = 0x12e;
        private const int TC_NBCAST_NCDEX_CMD_INTERNAL_START_RESP = 0x14c;
        private const int TC_NBCAST_NCDEX_CMD_INTERNAL_STOP_REQ = 0x12f;
        private const int TC_NBCAST_NCDEX_CMD_INTERNAL_STOP_RESP = 0x14d;
        private const int TC_NBCAST_NCDEX_GET_CMD_PORT_REQ = 0x17a;
        private const int TC_NBCAST_NCDEX_GET_CMD_PORT_RESP = 0x1a3;
        private const int TC_NBCAST_NCDEX_REMOVE_CMD_TOKEN_REQ = 0x184;
        private const int TC_NBCAST_NCDEX_REMOVE_CMD_TOKEN_RESP = 0x1ac;
        private const int TC_NBCAST_NCDEX_SET_CMD_PORT_REQ = 0x179;
        private const int TC_NBCAST_NCDEX_SET_CMD_PORT_RESP = 0x1a1;
        private const int TC_NBCAST_NCDEX_REQUEST_BASE = 170;
        private const int TC_NBCAST_NCDEX_RESPONSE_BASE = 210;
        private const int TC_NBCAST_NSE_ADD_DRV_TOKEN_REQ = 0x11;
        private const int TC_NBCAST_NSE_ADD_DRV_TOKEN_RESP = 0x39;
        private const int TC_NBCAST_NSE_ADD_EQU_TOKEN_REQ = 15;
        private const int TC_NBCAST_NSE_ADD_EQU_TOKEN_RESP = 0x37;
        private const int TC_NBCAST_NSE_DRV_INTERNAL_START_REQ = 0x5f;
        private const int TC_NBCAST_NSE_DRV_INTERNAL_START_RESP = 0x7d;
        private const int TC_NBCAST_NSE_DRV_INTERNAL_STOP_REQ = 96;
        private const int TC_NBCAST_NSE_DRV_INTERNAL_STOP_RESP = 0x7e;
        private const int TC_NBCAST_NSE_EQU_INTERNAL_START_REQ = 0x5e;
        private const int TC_NBCAST_NSE_EQU_INTERNAL_START_RESP = 0x7c;
        private const int TC_NBCAST_NSE_EQU_INTERNAL_STOP_REQ = 0x5d;
        private const int TC_NBCAST_NSE_EQU_INTERNAL_STOP_RESP = 0x7b;
        private const int TC_NBCAST_NSE_GET_DRV_PORT_REQ = 14;
        private const int TC_NBCAST_NSE_GET_DRV_PORT_RESP = 0x36;
        private const int TC_NBCAST_NSE_GET_EQU_PORT_REQ = 12;
        private const int TC_NBCAST_NSE_GET_EQU_PORT_RESP = 0x34;
        private const int TC_NBCAST_NSE_REMOVE_DRV_TOKEN_REQ = 0x12;
        private const int TC_NBCAST_NSE_REMOVE_DRV_TOKEN_RESP = 0x3a;
        private const int TC_NBCAST_NSE_REMOVE_EQU_TOKEN_REQ = 0x10;
        private const int TC_NBCAST_NSE_REMOVE_EQU_TOKEN_RESP = 0x38;
        private const int TC_NBCAST_NSE_SET_DRV_PORT_REQ = 13;
        private const int TC_NBCAST_NSE_SET_DRV_PORT_RESP = 0x35;
        private const int TC_NBCAST_NSE_SET_EQU_PORT_REQ = 11;
        private const int TC_NBCAST_NSE_SET_EQU_PORT_RESP = 0x33;
        private const int TC_NBCAST_NSE_REQUEST_BASE = 10;
        private const int TC_NBCAST_NSE_RESPONSE_BASE = 50;
        private const int TC_NBCAST_SET_INCOMING_PORT_REQ = 0x66;
        private const int TC_NBCAST_SET_INCOMING_PORT_RESP = 0x84;
        private const string DUMMY = "DUMMY";
        /// <summary>
        /// Same text as the second field hard-coded in each token command. Those methods do not use
        /// this constant, so changing it alone leaves the wire format unchanged.
        /// </summary>
        private const string ScreenID = "ORSINTERFACE";
        /// <summary>
        /// Public connected socket to the local service. It is null when the mode skipped the
        /// connection and after RemoveInstance. If outside code closes it, the reader and writer
        /// still point at the dead stream, and later writes throw inside each method's catch, where
        /// they are only logged.
        /// </summary>
        public System.Net.Sockets.Socket TcpSocket;

        /// <summary>
        /// Asks the service to add a BSE equity token. The literal 35 equals
        /// TC_NBCAST_BSE_ADD_EQU_TOKEN_REQ (0x23). For token "1234" the line sent is
        /// "35;ORSINTERFACE;1234;" followed by the writer's newline.
        /// </summary>
        public void AddBseEquToken(string Token)
        {
            try
            {
                // The lock is entered as the first statement of the try, so the finally always has
                // a matching Exit. While it is held, no other thread can write a line through this
                // instance.
                Monitor.Enter(this.outputLock);
                // int.ToString formats the code in decimal, so a literal written in hex elsewhere
                // in this class still goes out as decimal digits.
                this.output.WriteLine(35.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                // Any failure, including a null writer when no connection was opened, is logged at
                // Low criticality and swallowed. The caller returns normally and gets no status.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddBseEquToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Adds a CDX derivative token. The literal 0x6d (109) equals
        /// TC_NBCAST_CDX_ADD_DRV_TOKEN_REQ, so token "1234" is sent as "109;ORSINTERFACE;1234;".
        /// RemoveCdxDrvToken undoes it with code 76.
        /// </summary>
        public void AddCdxDrvToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x6d.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddCdxDrvToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Adds an MCX commodity token. The literal 0x16c (364) equals
        /// TC_NBCAST_MCX_ADD_CMD_TOKEN_REQ, giving "364;ORSINTERFACE;&lt;token&gt;;". The token
        /// text is inserted unchanged, so a token containing ';' would split into extra fields.
        /// </summary>
        public void AddMcxCmdToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x16c.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddCMDToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Adds an NCDEX commodity token. The literal 0x183 (387) equals
        /// TC_NBCAST_NCDEX_ADD_CMD_TOKEN_REQ, so the line is "387;ORSINTERFACE;&lt;token&gt;;". The
        /// matching removal code is 388.
        /// </summary>
        public void AddNcdexCmdToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x183.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddNcdexCMDToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Adds an NSE derivative token. The literal 0x11 (17) equals
        /// TC_NBCAST_NSE_ADD_DRV_TOKEN_REQ, so token "1234" goes out as "17;ORSINTERFACE;1234;".
        /// RemoveNseDrvToken sends 18 for the same token.
        /// </summary>
        public void AddNseDrvToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x11.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddNseDrvToken", "", exception, "Outside monitor.exit(outputlock)", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Adds an NSE equity token. The literal 15 equals TC_NBCAST_NSE_ADD_EQU_TOKEN_REQ, so
        /// token "22" is sent as "15;ORSINTERFACE;22;". A null token concatenates as empty text,
        /// giving "15;ORSINTERFACE;;".
        /// </summary>
        public void AddNseEquToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(15.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.AddNseEquToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Opens the TCP connection only when the broadcast mode is neither VSAT nor BOTH. In those
        /// two modes, the socket, reader and writer stay null.
        /// </summary>
        private ServiceInteractionClass()
        {
            try
            {
                if ((clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.VSAT) && (clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.BOTH))
                {
                    // Connects to the loopback address on port 0x1633. Connect blocks until the
                    // local service accepts or refuses. A refusal throws out of the constructor,
                    // so GetInstance stores nothing for that ID.
                    IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 0x1633);
                    this.TcpSocket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    this.TcpSocket.Connect(remoteEP);
                    // Reader and writer wrap one NetworkStream over the socket, so requests and
                    // any replies travel on the same connection.
                    NetworkStream stream = new NetworkStream(this.TcpSocket);
                    this.input = new StreamReader(stream);
                    // With AutoFlush on, each WriteLine is pushed to the socket immediately. The
                    // explicit Flush calls in the command methods add nothing beyond that.
                    this.output = new StreamWriter(stream)
                    {
                        AutoFlush = true
                    };
                    // This runs before the instance is returned to any caller, so no thread can be
                    // holding the lock object set by the field initializer.
                    this.outputLock = new object();
                }
            }
            catch (Exception exception)
            {
                // Any connection failure leaves the constructor, and GetInstance logs it.
                throw exception;
            }
        }

        /// <summary>
        /// Turns off auction message broadcast by sending "211;". The literal 0xd3 equals
        /// TC_NBCAST_DISABLE_NSE_EQ_AUCTION_REQ, and EnableAuctionMessageBCast sends the
        /// neighbouring code 210.
        /// </summary>
        public void DisableAuctionMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0xd3.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.DisableAuctionMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns off MCX commodity general message broadcast. The literal 0x161 (353) equals
        /// TC_NBCAST_DISABLE_MCX_CMD_GENERAL_MESSAGE_REQ, so the line is "353;". The enable
        /// counterpart sends 352.
        /// </summary>
        public void DisableMcxCmdGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x161.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.DisableNseDrvGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns off NSE derivative general message broadcast by sending "28;". The literal 0x1c
        /// equals TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_REQ, and the enable counterpart sends
        /// 27.
        /// </summary>
        public void DisableNseDrvGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x1c.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.DisableNseDrvGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns off NSE equity general message broadcast by sending "26;". The literal 0x1a equals
        /// TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_REQ, and EnableNseEquGeneralMessageBCast sends
        /// 25.
        /// </summary>
        public void DisableNseEquGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x1a.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.DisableNseEquGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns on auction message broadcast by sending "210;". The literal equals
        /// TC_NBCAST_ENABLE_NSE_EQ_AUCTION_REQ. Calling it twice simply sends the line twice,
        /// because no local state records whether it is on.
        /// </summary>
        public void EnableAuctionMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(210.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.EnableAuctionMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns on MCX commodity general message broadcast. The literal 0x160 (352) equals
        /// TC_NBCAST_ENABLE_MCX_CMD_GENERAL_MESSAGE_REQ, so the line is "352;".
        /// </summary>
        public void EnableMcxCmdGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x160.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.EnableNseDrvGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns on NSE derivative general message broadcast by sending "27;". The literal 0x1b
        /// equals TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_REQ.
        /// </summary>
        public void EnableNseDrvGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x1b.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.EnableNseDrvGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Turns on NSE equity general message broadcast by sending "25;". The literal 0x19 equals
        /// TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_REQ. Like the other enable and disable methods,
        /// it carries no argument after the code.
        /// </summary>
        public void EnableNseEquGeneralMessageBCast()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x19.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.EnableNseEquGeneralMessageBCast", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Returns the cached instance for the ID, creating and connecting one only on the first
        /// request. Later calls with the same ID return the same object without reconnecting, until
        /// RemoveInstance drops it.
        /// </summary>
        public static ServiceInteractionClass GetInstance(short InstanceID)
        {
            try
            {
                // The map is built on first use, so a process that never calls GetInstance never
                // allocates it.
                if (resourceMap == null)
                {
                    resourceMap = new Dictionary<int, ServiceInteractionClass>();
                }
                // Only a missing key triggers construction. An existing entry is reused as it
                // stands, even if its socket was closed through the public TcpSocket field.
                if (!resourceMap.ContainsKey(InstanceID))
                {
                    resourceMap.Add(InstanceID, new ServiceInteractionClass());
                }
            }
            catch (Exception exception)
            {
                // If the constructor threw, the error is logged here and no entry was added. The
                // lookup below then throws KeyNotFoundException to the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.GetInstance", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            return resourceMap[InstanceID];
        }

        /// <summary>
        /// Removes a BSE equity token by sending "36;ORSINTERFACE;&lt;token&gt;;". The literal 0x24
        /// equals TC_NBCAST_BSE_REMOVE_EQU_TOKEN_REQ, one above the add code 35.
        /// </summary>
        public void RemoveBseEquToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x24.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveBseEquToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Removes a CDX derivative token. The literal 0x4c (76) equals
        /// TC_NBCAST_CDX_REMOVE_DRV_TOKEN_REQ, so token "1234" is sent as "76;ORSINTERFACE;1234;".
        /// </summary>
        public void RemoveCdxDrvToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x4c.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveCdxDrvToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Removes an MCX commodity token by sending "366;ORSINTERFACE;&lt;token&gt;;". The literal
        /// 0x16e equals TC_NBCAST_MCX_REMOVE_CMD_TOKEN_REQ, two above the add code 364.
        /// </summary>
        public void RemoveMcxCmdToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x16e.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveMcxCmdToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Removes an NCDEX commodity token by sending "388;ORSINTERFACE;&lt;token&gt;;". The
        /// literal 0x184 equals TC_NBCAST_NCDEX_REMOVE_CMD_TOKEN_REQ, one above the add code 387.
        /// </summary>
        public void RemoveNCdexCmdToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x184.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveNcdexCmdToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Removes an NSE derivative token by sending "18;ORSINTERFACE;&lt;token&gt;;". The literal
        /// 0x12 equals TC_NBCAST_NSE_REMOVE_DRV_TOKEN_REQ, one above the add code 17.
        /// </summary>
        public void RemoveNseDrvToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x12.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveNseDrvToken", "", exception, "Outside monitor.exit(outputlock)", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Removes an NSE equity token by sending "16;ORSINTERFACE;&lt;token&gt;;". The literal
        /// 0x10 equals TC_NBCAST_NSE_REMOVE_EQU_TOKEN_REQ, one above the add code 15.
        /// </summary>
        public void RemoveNseEquToken(string Token)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x10.ToString() + ";ORSINTERFACE;" + Token + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveNseEquToken", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Tears down the instance for the ID. It returns true only when an entry was found, its
        /// socket closed and the entry removed, and false in every other case. After a true result,
        /// GetInstance with the same ID builds and connects a new instance.
        /// </summary>
        public static bool RemoveInstance(short InstanceID)
        {
            try
            {
                // If GetInstance has never run, the map is null and this check throws. The catch
                // below turns that into a logged false.
                if (resourceMap.ContainsKey(InstanceID))
                {
                    // The reader and writer are cleared before the socket closes. Code still
                    // holding the old instance then meets a null writer, and its commands fail
                    // inside their own catch blocks.
                    resourceMap[InstanceID].input = null;
                    resourceMap[InstanceID].output = null;
                    // An instance created in VSAT or BOTH mode has a null socket, so this call
                    // throws. The entry then stays in the map and the method returns false.
                    resourceMap[InstanceID].TcpSocket.Close();
                    resourceMap[InstanceID].TcpSocket = null;
                    // The entry is removed only after the close succeeded, so a true result means
                    // the connection was actually closed.
                    resourceMap.Remove(InstanceID);
                    return true;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.RemoveInstance", "", exception, "Outside monitor.exit(outputlock)", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            return false;
        }

        /// <summary>
        /// Sets the BSE equity port. The literal 0x1f (31) equals TC_NBCAST_BSE_SET_EQU_PORT_REQ,
        /// so port 5000 is sent as "31;5000;". No range check is made: 0 or a negative number goes
        /// out as its decimal text.
        /// </summary>
        public void SetBseEquPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x1f.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetBseEquPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the CDX derivative port. The literal 0xc6 (198) equals
        /// TC_NBCAST_CDX_SET_DRV_PORT_REQ, so port 6000 becomes "198;6000;".
        /// </summary>
        public void SetCdxPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0xc6.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetCdxPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the incoming port. The literal 0x66 (102) equals TC_NBCAST_SET_INCOMING_PORT_REQ,
        /// so port 7000 is sent as "102;7000;".
        /// </summary>
        public void SetIncomingPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x66.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetIncomingPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the internal port. The literal 0x5b (91) equals TC_NBCAST_INTERNAL_SET_PORT_REQ, so
        /// port 8000 is sent as "91;8000;". StartInternalPortRequest and StopInternalPortRequest
        /// act on the internal port with codes 100 and 99.
        /// </summary>
        public void SetInternalPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x5b.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetInternalPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the MCX commodity port. The literal 0x162 (354) equals
        /// TC_NBCAST_MCX_SET_CMD_PORT_REQ, so port 9000 becomes "354;9000;".
        /// </summary>
        public void SetMCXCmdPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x162.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetMCXPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        public void SetMulticastGroupID(string sMulticastAddr)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x1d.ToString() + ";" + sMulticastAddr + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetMulticastGroupID", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        public void SetNcdexCmdPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetNCdexPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the NSE derivative port. The literal 13 equals TC_NBCAST_NSE_SET_DRV_PORT_REQ, so
        /// port 5001 is sent as "13;5001;".
        /// </summary>
        public void SetNseDrvPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(13.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetNseDrvPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Sets the NSE equity port. The literal 11 equals TC_NBCAST_NSE_SET_EQU_PORT_REQ, so port
        /// 5002 is sent as "11;5002;".
        /// </summary>
        public void SetNseEquPort(int Port)
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(11.ToString() + ";" + Port.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.SetNseEquPort", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the BSE equity feed by sending "98;". The literal 0x62 equals
        /// TC_NBCAST_BSE_EQU_INTERNAL_START_REQ, and StopBseEquRequest sends 97.
        /// </summary>
        public void StartBseEquRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x62.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartBseEquRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the CDX derivative feed by sending "145;". The literal 0x91 equals
        /// TC_NBCAST_CDX_DRV_INTERNAL_START_REQ, and StopCdxRequest sends 134.
        /// </summary>
        public void StartCdxRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x91.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartCdxRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the internal port by sending "100;". The literal equals
        /// TC_NBCAST_INTERNAL_PORT_START_REQ.
        /// </summary>
        public void StartInternalPortRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(100.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartInternalPortRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the MCX commodity feed by sending "312;". The literal 0x138 equals
        /// TC_NBCAST_MCX_CMD_INTERNAL_START_REQ, and StopMcxCmdRequest sends 301.
        /// </summary>
        public void StartMcxCmdRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x138.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the NCDEX commodity feed by sending "302;". The literal 0x12e equals
        /// TC_NBCAST_NCDEX_CMD_INTERNAL_START_REQ, and the stop counterpart sends 303.
        /// </summary>
        public void StartNcdexCmdRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x12e.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the NSE derivative feed by sending "95;". The literal 0x5f equals
        /// TC_NBCAST_NSE_DRV_INTERNAL_START_REQ, and StopNseDrvRequest sends 96.
        /// </summary>
        public void StartNseDrvRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x5f.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Starts the NSE equity feed by sending "94;". The literal 0x5e equals
        /// TC_NBCAST_NSE_EQU_INTERNAL_START_REQ, and StopNseEquRequest sends 93.
        /// </summary>
        public void StartNseEquRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x5e.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StartNseEquRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the BSE equity feed by sending "97;". The literal 0x61 equals
        /// TC_NBCAST_BSE_EQU_INTERNAL_STOP_REQ. Nothing here checks that a start was sent first.
        /// </summary>
        public void StopBseEquRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x61.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopBseEquRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the CDX derivative feed by sending "134;". The literal 0x86 equals
        /// TC_NBCAST_CDX_DRV_INTERNAL_STOP_REQ.
        /// </summary>
        public void StopCdxRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x86.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopCdxRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the internal port by sending "99;". The literal 0x63 equals
        /// TC_NBCAST_INTERNAL_PORT_STOP_REQ.
        /// </summary>
        public void StopInternalPortRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x63.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopInternalPortRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the MCX commodity feed by sending "301;". The literal 0x12d equals
        /// TC_NBCAST_MCX_CMD_INTERNAL_STOP_REQ.
        /// </summary>
        public void StopMcxCmdRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x12d.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the NCDEX commodity feed by sending "303;". The literal 0x12f equals
        /// TC_NBCAST_NCDEX_CMD_INTERNAL_STOP_REQ.
        /// </summary>
        public void StopNcdexCmdRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x12f.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the NSE derivative feed by sending "96;". The literal 0x60 equals
        /// TC_NBCAST_NSE_DRV_INTERNAL_STOP_REQ.
        /// </summary>
        public void StopNseDrvRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x60.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopNseDrvRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Stops the NSE equity feed by sending "93;". The literal 0x5d equals
        /// TC_NBCAST_NSE_EQU_INTERNAL_STOP_REQ.
        /// </summary>
        public void StopNseEquRequest()
        {
            try
            {
                Monitor.Enter(this.outputLock);
                this.output.WriteLine(0x5d.ToString() + ";");
                this.output.Flush();
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FromAPPLICATION, "ServiceInteractionClass.StopNseEquRequest", "", exception, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "According to the user", clsConstantsEnums.EnumRequestType.EXECEPTION);
            }
            finally
            {
                Monitor.Exit(this.outputLock);
            }
        }

        /// <summary>
        /// Result values numbered from 1, so a default or unset value of zero matches none of them.
        /// </summary>
        public enum StatusCodes
        {
            OK = 1,
            FAILED = 2,
            YES = 3,
            NO = 4
        }
    }
}
