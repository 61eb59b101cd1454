/*
 * Serves one text control connection that configures, starts and stops a set of filter objects.
 * Run reads semicolon-separated lines from the socket, parses the first field as an integer
 * request code, looks it up in actionMap and writes back the one-line reply that the matched
 * handler builds. The nested handler classes each keep a reference to the owning ClientHandler and
 * read or change its private fields, which hold the shared state: port numbers, the token list
 * name, the output directory, the multicast group and eight filter slots for NSE and BSE equity,
 * derivatives and SLBM, CDX and an internal bypass feed. Set requests for ports and settings must
 * come before a start request, because start handlers copy those values into the new filter and
 * refuse a port below 1. Token add, remove and query requests act on a filter only while it is
 * running. When the peer closes or a read fails, Run closes the streams and socket and calls each
 * stop handler to dispose any running filter.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Diagnostics;
using System.Text;

namespace com.obdavio.galrivia.BCastFilter {
	/// <summary>
	/// Run blocks in its read loop until the peer closes the connection or a read throws; after it
	/// returns, the streams and socket are closed, so one instance serves exactly one connection
	/// and cannot be run again.
	/// </summary>
	public class ClientHandler  {
		/// <summary>
		/// Status values sent as the second field of every reply: OK (1) for success, FAILED (2)
		/// followed by a third field holding a message, and YES (3) or NO (4), which only the
		/// is-token-added queries return.
		/// </summary>
		private const int OK = 1;		
		private const int FAILED = 2;
		private const int YES = 3;
		private const int NO = 4;

		//GENERIC EQUITY SOCKET OPERATIONS
		private const int TC_NBCAST_NSE_SET_EQU_PORT_REQ = 11;
		/// <summary>
		/// In this NSE group and in the broadcast and auction group below, each response code is
		/// its request code plus 40, for example 11 gives 51 and 210 gives 250.
		/// </summary>
		private const int TC_NBCAST_NSE_SET_EQU_PORT_RESP = 51;

		private const int TC_NBCAST_NSE_GET_EQU_PORT_REQ = 12;
		private const int TC_NBCAST_NSE_GET_EQU_PORT_RESP = 52;

		private const int TC_NBCAST_NSE_SET_DRV_PORT_REQ = 13;
		private const int TC_NBCAST_NSE_SET_DRV_PORT_RESP = 53;

		private const int TC_NBCAST_NSE_GET_DRV_PORT_REQ = 14;
		private const int TC_NBCAST_NSE_GET_DRV_PORT_RESP = 54;

		//GENERIC TOKEN FILTER OPERATIONS
		private const int TC_NBCAST_NSE_ADD_EQU_TOKEN_REQ = 15;
		private const int TC_NBCAST_NSE_ADD_EQU_TOKEN_RESP = 55;

		private const int TC_NBCAST_NSE_REMOVE_EQU_TOKEN_REQ = 16;
		private const int TC_NBCAST_NSE_REMOVE_EQU_TOKEN_RESP = 56;

		private const int TC_NBCAST_NSE_ADD_DRV_TOKEN_REQ = 17;
		private const int TC_NBCAST_NSE_ADD_DRV_TOKEN_RESP = 57;

		private const int TC_NBCAST_NSE_REMOVE_DRV_TOKEN_REQ = 18;
		private const int TC_NBCAST_NSE_REMOVE_DRV_TOKEN_RESP = 58;

		private const int TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_REQ = 19;
		private const int TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_RESP = 59;

		private const int TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_REQ = 20;
		private const int TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_RESP = 60;

		//GENERIC BROADCAST AND AUCTION MESSAGE OPERATIONS
		private const int TC_NBCAST_ENABLE_NSE_EQU_TICKER_REQ = 21;
		private const int TC_NBCAST_ENABLE_NSE_EQU_TICKER_RESP = 61;

		private const int TC_NBCAST_DISABLE_NSE_EQU_TICKER_REQ = 22;
		private const int TC_NBCAST_DISABLE_NSE_EQU_TICKER_RESP = 62;

		private const int TC_NBCAST_ENABLE_NSE_DRV_TICKER_REQ = 23;
		private const int TC_NBCAST_ENABLE_NSE_DRV_TICKER_RESP = 63;

		private const int TC_NBCAST_DISABLE_NSE_DRV_TICKER_REQ = 24;
		private const int TC_NBCAST_DISABLE_NSE_DRV_TICKER_RESP = 64;

		private const int TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_REQ = 25;
		private const int TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_RESP = 65;

		private const int TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_REQ = 26;
		private const int TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_RESP = 66;

		private const int TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_REQ = 27;
		private const int TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_RESP = 67;

		private const int TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_REQ = 28;
		private const int TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_RESP = 68;

		private const int TC_NBCAST_MUTICAST_REQ = 29;
		private const int TC_NBCAST_MUTICAST_RESP = 69;

		private const int TC_NBCAST_ENABLE_NSE_EQ_AUCTION_REQ = 210;
		private const int TC_NBCAST_ENABLE_NSE_EQ_AUCTION_RESP = 250;

		private const int TC_NBCAST_DISABLE_NSE_EQ_AUCTION_REQ = 211;
		private const int TC_NBCAST_DISABLE_NSE_EQ_AUCTION_RESP = 251;

		//GENERIC BSE EQUITY SOCKET OPERATIONS
		private const int TC_NBCAST_BSE_SET_EQU_PORT_REQ = 31;
		/// <summary>
		/// BSE codes keep the same plus-40 pairing, from 31 and 71 up to 40 and 80.
		/// </summary>
		private const int TC_NBCAST_BSE_SET_EQU_PORT_RESP = 71;

		private const int TC_NBCAST_BSE_GET_EQU_PORT_REQ = 32;
		private const int TC_NBCAST_BSE_GET_EQU_PORT_RESP = 72;

		private const int TC_NBCAST_BSE_SET_DRV_PORT_REQ = 33;
		private const int TC_NBCAST_BSE_SET_DRV_PORT_RESP = 73;

		private const int TC_NBCAST_BSE_GET_DRV_PORT_REQ = 34;
		private const int TC_NBCAST_BSE_GET_DRV_PORT_RESP = 74;

		//BSE TOKEN FILTER OPERATIONS
		private const int TC_NBCAST_BSE_ADD_EQU_TOKEN_REQ = 35;
		private const int TC_NBCAST_BSE_ADD_EQU_TOKEN_RESP = 75;

		private const int TC_NBCAST_BSE_REMOVE_EQU_TOKEN_REQ = 36;
		private const int TC_NBCAST_BSE_REMOVE_EQU_TOKEN_RESP = 76;

		private const int TC_NBCAST_BSE_ADD_DRV_TOKEN_REQ = 37;
		private const int TC_NBCAST_BSE_ADD_DRV_TOKEN_RESP = 77;

		private const int TC_NBCAST_BSE_REMOVE_DRV_TOKEN_REQ = 38;
		private const int TC_NBCAST_BSE_REMOVE_DRV_TOKEN_RESP = 78;

		private const int TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_REQ = 39;
		private const int TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_RESP = 79;

		private const int TC_NBCAST_BSE_IS_DRV_TOKEN_ADDED_REQ = 40;
		private const int TC_NBCAST_BSE_IS_DRV_TOKEN_ADDED_RESP = 80;

		//INTERNAL PORT HANDLING COMMUNICATION
		private const int TC_NBCAST_INTERNAL_SET_PORT_REQ = 91;
		/// <summary>
		/// Internal port and start/stop codes pair each request with a response 30 higher, from 91
		/// and 121 up to 100 and 130.
		/// </summary>
		private const int TC_NBCAST_INTERNAL_SET_PORT_RESP = 121;

		private const int TC_NBCAST_INTERNAL_GET_PORT_REQ = 92;
		private const int TC_NBCAST_INTERNAL_GET_PORT_RESP = 122;

		private const int TC_NBCAST_NSE_EQU_INTERNAL_STOP_REQ = 93;
		private const int TC_NBCAST_NSE_EQU_INTERNAL_STOP_RESP = 123;

		private const int TC_NBCAST_NSE_EQU_INTERNAL_START_REQ = 94;
		private const int TC_NBCAST_NSE_EQU_INTERNAL_START_RESP = 124;

		private const int TC_NBCAST_NSE_DRV_INTERNAL_START_REQ = 95;
		private const int TC_NBCAST_NSE_DRV_INTERNAL_START_RESP = 125;

		private const int TC_NBCAST_NSE_DRV_INTERNAL_STOP_REQ = 96;
		private const int TC_NBCAST_NSE_DRV_INTERNAL_STOP_RESP = 126;

		private const int TC_NBCAST_BSE_EQU_INTERNAL_STOP_REQ = 97;
		private const int TC_NBCAST_BSE_EQU_INTERNAL_STOP_RESP = 127;

		private const int TC_NBCAST_BSE_EQU_INTERNAL_START_REQ = 98;
		private const int TC_NBCAST_BSE_EQU_INTERNAL_START_RESP = 128;

		private const int TC_NBCAST_INTERNAL_PORT_STOP_REQ = 99;
		private const int TC_NBCAST_INTERNAL_PORT_STOP_RESP = 129;

		private const int TC_NBCAST_INTERNAL_PORT_START_REQ = 100;
		private const int TC_NBCAST_INTERNAL_PORT_START_RESP = 130;

		private const int TC_NBCAST_CDX_DRV_INTERNAL_START_REQ = 145;
		/// <summary>
		/// The CDX codes follow no single offset between request and response, so each response
		/// value has to be read from its own constant.
		/// </summary>
		private const int TC_NBCAST_CDX_DRV_INTERNAL_START_RESP = 175;

		private const int TC_NBCAST_CDX_DRV_INTERNAL_STOP_REQ = 134;
		private const int TC_NBCAST_CDX_DRV_INTERNAL_STOP_RESP = 164;

		private const int TC_NBCAST_CDX_SET_DRV_PORT_REQ = 198;
		private const int TC_NBCAST_CDX_SET_DRV_PORT_RESP = 238;

		private const int TC_NBCAST_CDX_GET_DRV_PORT_REQ = 87;
		private const int TC_NBCAST_CDX_GET_DRV_PORT_RESP = 127;

		private const int TC_NBCAST_CDX_ADD_DRV_TOKEN_REQ = 109;
		private const int TC_NBCAST_CDX_ADD_DRV_TOKEN_RESP = 149;

		private const int TC_NBCAST_CDX_REMOVE_DRV_TOKEN_REQ = 76;
		private const int TC_NBCAST_CDX_REMOVE_DRV_TOKEN_RESP = 116;

		private const int TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_REQ = 43;
		private const int TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_RESP = 83;

		private const int TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_REQ = 44;
		private const int TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_RESP = 84;

		/// <summary>
		/// Sent by Run in place of a handler's reply when the request code cannot be parsed, has no
		/// handler, or the handler throws an exception it does not catch itself.
		/// </summary>
		private const int TC_NBCAST_INTERNAL_GENERAL_ERROR_RESP = 131;

		private const int TC_NBCAST_SET_INCOMING_PORT_REQ = 102;
		/// <summary>
		/// The incoming port, token file name and logging directory set by these requests are read
		/// by every start handler and handed to the filter constructor.
		/// </summary>
		private const int TC_NBCAST_SET_INCOMING_PORT_RESP = 132;

		private const int TC_NBCAST_SET_TOKEN_FILENAME_REQ = 103;
		private const int TC_NBCAST_SET_TOKEN_FILENAME_RESP = 133;

		private const int TC_NBCAST_SET_LOGGING_DIR_REQ = 104;
		private const int TC_NBCAST_SET_LOGGING_DIR_RESP = 137;

		private const int TC_NBCAST_BSE_DRV_INTERNAL_START_REQ = 105;
		private const int TC_NBCAST_BSE_DRV_INTERNAL_START_RESP = 135;

		private const int TC_NBCAST_BSE_DRV_INTERNAL_STOP_REQ = 106;
		private const int TC_NBCAST_BSE_DRV_INTERNAL_STOP_RESP = 136;
		
		//GENERIC NSE SLBM EQUITY FILTERING OPERATIONS

		private const int TC_NBCAST_NSE_SLBM_INTERNAL_START_REQ = 300;
		/// <summary>
		/// In both SLBM groups each response code is its request code plus 1, covering 300 to 325
		/// for NSE and 330 to 355 for BSE.
		/// </summary>
		private const int TC_NBCAST_NSE_SLBM_INTERNAL_START_RESP = 301;

		private const int TC_NBCAST_NSE_SLBM_INTERNAL_STOP_REQ = 302;
		private const int TC_NBCAST_NSE_SLBM_INTERNAL_STOP_RESP = 303;

		private const int TC_NBCAST_NSE_SET_SLBM_PORT_REQ = 304;
		private const int TC_NBCAST_NSE_SET_SLBM_PORT_RESP = 305;

		private const int TC_NBCAST_NSE_GET_SLBM_PORT_REQ = 306;
		private const int TC_NBCAST_NSE_GET_SLBM_PORT_RESP = 307;

		private const int TC_NBCAST_NSE_ADD_SLBM_TOKEN_REQ = 308;
		private const int TC_NBCAST_NSE_ADD_SLBM_TOKEN_RESP = 309;

		private const int TC_NBCAST_NSE_REMOVE_SLBM_TOKEN_REQ = 310;
		private const int TC_NBCAST_NSE_REMOVE_SLBM_TOKEN_RESP = 311;

		private const int TC_NBCAST_ENABLE_NSE_SLBM_GENERAL_MESSAGE_REQ = 312;
		private const int TC_NBCAST_ENABLE_NSE_SLBM_GENERAL_MESSAGE_RESP = 313;

		private const int TC_NBCAST_DISABLE_NSE_SLBM_GENERAL_MESSAGE_REQ = 314;
		private const int TC_NBCAST_DISABLE_NSE_SLBM_GENERAL_MESSAGE_RESP = 315;

		private const int TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_REQ = 316;
		private const int TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_RESP = 317;

		private const int TC_NBCAST_ENABLE_NSE_SLBM_TICKER_REQ = 318;
		private const int TC_NBCAST_ENABLE_NSE_SLBM_TICKER_RESP = 319;

		private const int TC_NBCAST_DISABLE_NSE_SLBM_TICKER_REQ = 320;
		private const int TC_NBCAST_DISABLE_NSE_SLBM_TICKER_RESP = 321;

		private const int TC_NBCAST_ENABLE_NSE_SLBM_AUCTION_REQ = 322;
		private const int TC_NBCAST_ENABLE_NSE_SLBM_AUCTION_RESP = 323;

		private const int TC_NBCAST_DISABLE_NSE_SLBM_AUCTION_REQ = 324;
		private const int TC_NBCAST_DISABLE_NSE_SLBM_AUCTION_RESP = 325;

		//GENERIC BSE SLBM EQUITY FILTERING OPERATIONS

		private const int TC_NBCAST_BSE_SLBM_INTERNAL_START_REQ = 330;
		private const int TC_NBCAST_BSE_SLBM_INTERNAL_START_RESP = 331;

		private const int TC_NBCAST_BSE_SLBM_INTERNAL_STOP_REQ = 332;
		private const int TC_NBCAST_BSE_SLBM_INTERNAL_STOP_RESP = 333;

		private const int TC_NBCAST_BSE_SET_SLBM_PORT_REQ = 334;
		private const int TC_NBCAST_BSE_SET_SLBM_PORT_RESP = 335;

		private const int TC_NBCAST_BSE_GET_SLBM_PORT_REQ = 336;
		private const int TC_NBCAST_BSE_GET_SLBM_PORT_RESP = 337;

		private const int TC_NBCAST_BSE_ADD_SLBM_TOKEN_REQ = 338;
		private const int TC_NBCAST_BSE_ADD_SLBM_TOKEN_RESP = 339;

		private const int TC_NBCAST_BSE_REMOVE_SLBM_TOKEN_REQ = 340;
		private const int TC_NBCAST_BSE_REMOVE_SLBM_TOKEN_RESP = 341;

		private const int TC_NBCAST_ENABLE_BSE_SLBM_GENERAL_MESSAGE_REQ = 342;
		private const int TC_NBCAST_ENABLE_BSE_SLBM_GENERAL_MESSAGE_RESP = 343;

		private const int TC_NBCAST_DISABLE_BSE_SLBM_GENERAL_MESSAGE_REQ = 344;
		private const int TC_NBCAST_DISABLE_BSE_SLBM_GENERAL_MESSAGE_RESP = 345;

		private const int TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_REQ = 346;
		private const int TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_RESP = 347;

		private const int TC_NBCAST_ENABLE_BSE_SLBM_TICKER_REQ = 348;
		private const int TC_NBCAST_ENABLE_BSE_SLBM_TICKER_RESP = 349;

		private const int TC_NBCAST_DISABLE_BSE_SLBM_TICKER_REQ = 350;
		private const int TC_NBCAST_DISABLE_BSE_SLBM_TICKER_RESP = 351;

		private const int TC_NBCAST_ENABLE_BSE_SLBM_AUCTION_REQ = 352;
		private const int TC_NBCAST_ENABLE_BSE_SLBM_AUCTION_RESP = 353;

		private const int TC_NBCAST_DISABLE_BSE_SLBM_AUCTION_REQ = 354;
		private const int TC_NBCAST_DISABLE_BSE_SLBM_AUCTION_RESP = 355;

		/// <summary>
		/// Kept so Run's finally block can close it; the NetworkStream built over it in the
		/// constructor is created without taking ownership of the socket, so closing the reader and
		/// writer alone would leave the socket open.
		/// </summary>
		private Socket socket;

		/// <summary>
		/// The reader and the writer below share one NetworkStream: the reader yields one request
		/// per line and the writer sends one reply per line.
		/// </summary>
		private StreamReader input;

		private StreamWriter output;

		/// <summary>
		/// Keyed by request code; filled once in the constructor, read by Run for every request and
		/// again in Run's finally block to reach the stop handlers.
		/// </summary>
		private Dictionary<int,ActionHandler> actionMap;

		/// <summary>
		/// Joins reply fields; Run splits incoming lines on a literal ';' character rather than on
		/// this constant, so the two must be changed together.
		/// </summary>
		private const string DELIMITER = ";";

		private const int WAIT_TIME = 2000;
		/// <summary>
		/// Event source and log names used when the constructor creates eventLog.
		/// </summary>
		private const string LOG_SOURCE = "Service9";
		private const string LOG = "Matrix NBCast Service";

		/// <summary>
		/// Shared through the home reference by the handlers that log their errors; Run also writes
		/// each received and each sent line here as an Information entry.
		/// </summary>
		private EventLog eventLog;

		/// <summary>
		/// Each filter slot is non-null only while that filter runs: a start handler fills it after
		/// the constructor succeeds and a stop handler disposes it and sets it back to null, which
		/// is what the null checks in every other handler rely on.
		/// </summary>
		private NSESLBMTokenFilter NSESLBMFilter;
		private int NSESLBMPort;
		private BSESLBMTokenFilter BSESLBMFilter;
		private int BSESLBMPort;
		private NSEEquityTokenFilter nseEquFilter;
		/// <summary>
		/// Declared as TokenFilter but filled by StartBseEquHandler with a BSEEquityFilter, so
		/// every BSE equity operation goes through the TokenFilter members.
		/// </summary>
		private TokenFilter bseEquFilter;
		private NSEDerivativeTokenFilter nseDrvFilter;
		private BSEDerivativeTokenFilter bseDrvFilter;
		private CDXFilter cdxFilter; 
		private BypassFilters InternalPortFilter;
		/// <summary>
		/// Ports default to 0 until a set request arrives; start handlers treat any value below 1
		/// as not configured and answer with PORT_ERROR.
		/// </summary>
		private int nseEquPort;
		private int bseEquPort;
		private int nseDrvPort;
		private int bseDrvPort;
		private int InternalPort;
		/// <summary>
		/// Set by request 102 and passed as the first port to every filter constructor; unlike the
		/// other ports, no start handler checks its value before use.
		/// </summary>
		private int IncomingPort;
		/// <summary>
		/// Set by request 198, read back by request 87 and checked by the CDX start handler.
		/// </summary>
		private int cdxBcastPort;
		/// <summary>
		/// Set by request 29 and passed unchanged to every filter constructor; it stays null until
		/// that request arrives.
		/// </summary>
		private string GroupID;
		/// <summary>
		/// Message texts placed in the third field of FAILED replies: PORT_ERROR when a port is
		/// below 1, ALREADY_RUNNING_ERROR when a start finds its filter slot filled,
		/// NOT_RUNNING_ERROR when a token request finds it empty, INVALID_REQUEST when Run finds no
		/// handler.
		/// </summary>
		private const string PORT_ERROR = "Port not initialised or set to a invalid number.";
		private const string ALREADY_RUNNING_ERROR = "Program already running.";
		private const string NOT_RUNNING_ERROR = "Program not running.";
		private const string INVALID_REQUEST = "Invalid request.";

		/// <summary>
		/// Set by request 103 and passed to each filter constructor at start; changing it
		/// afterwards has no effect on a filter that is already running, because the string
		/// reference has already been handed over.
		/// </summary>
		private string tokenList;
		/// <summary>
		/// Set by request 104 and passed to each filter constructor at start, in the same way as
		/// tokenList.
		/// </summary>
		private string outputDir;

		//This is the main server invocation
		public void Run() {
			// Every path through the loop body assigns returnString before it is written out, so
			// the null start value is never sent.
			string line, returnString = null;
			eventLog.WriteEntry("ClientHandler»Run»New thread started.",EventLogEntryType.Information);
			try {
				// ReadLine returns null once the peer closes its side, which ends the loop
				// normally and falls through to the finally block.
				while ((line = input.ReadLine()) != null) {
					//EVENT LOG
					eventLog.WriteEntry("ClientHandler»Run»Recieved :: " + line, EventLogEntryType.Information);

					// For example "13;5001" splits into "13" and "5001"; handlers receive the
					// whole array, so the request code stays at index 0 and arguments start at
					// index 1.
					string[] tokens = line.Split (';');

					// This inner try keeps a bad line from ending the connection: any error here
					// produces a general error reply and the loop reads the next line.
					try {
						int action = 0;
						// A blank line or text such as "abc" makes int.Parse throw a
						// FormatException, whose message ends up in the reply.
						action = int.Parse(tokens[0]);

						// An unregistered code such as 999 is answered with "131;2;Invalid
						// request.".
						if(!actionMap.ContainsKey(action))
							throw new Exception(INVALID_REQUEST);

						// Handler exceptions that are not caught inside the handler, such as a
						// token request with too few fields, arrive in the catch below and get the
						// general error code rather than the handler's own response code.
						returnString = actionMap[action].HandleRequest(tokens);
					
					} catch(Exception e) {
						//EVENT LOG
						eventLog.WriteEntry("ClientHandler»Run»" + e.Message,EventLogEntryType.Error);

						// Builds "131;2;<message>" from the exception text.
						returnString = new StringBuilder().Append(TC_NBCAST_INTERNAL_GENERAL_ERROR_RESP)
												.Append(DELIMITER)
												.Append(FAILED)
												.Append(DELIMITER)
												.Append(e.Message)
												.ToString();
					}
					//EVENT LOG
					eventLog.WriteEntry("ClientHandler»Run»Sending :: " + returnString, EventLogEntryType.Information);
					// Exactly one reply line is written for each request line, in the same order,
					// so a client can pair them without tags.
					output.WriteLine(returnString);
					// StreamWriter buffers its output; without the flush a reply could sit in the
					// buffer while the client waits for it.
					output.Flush();
				}
		
			}
			catch (Exception e) {
				//EVENT LOG
				eventLog.WriteEntry("ClientHandler»Run»" + e.Message, EventLogEntryType.Error);
			} finally {
				// Reached both after a normal end of input and after an I/O error in the outer
				// catch.
				input.Close();
				output.Close();
				input.Dispose();
				output.Dispose();
				// Closed separately because the NetworkStream does not own it.
				socket.Close();
				// Stops each component through its own stop handler with null tokens, which the
				// stop handlers never read; each stop handler catches its own errors, so one
				// failure does not skip the later ones. The replies they return are dropped since
				// the socket is already closed.
				actionMap[TC_NBCAST_INTERNAL_PORT_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_NSE_EQU_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_BSE_EQU_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_NSE_DRV_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_BSE_DRV_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_CDX_DRV_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_NSE_SLBM_INTERNAL_STOP_REQ].HandleRequest(null);
				actionMap[TC_NBCAST_BSE_SLBM_INTERNAL_STOP_REQ].HandleRequest(null);

				eventLog.WriteEntry("ClientHandler»Run»Closing out client thread.", EventLogEntryType.Information);
			}
		}
		//This is the constructor of the client handler.
		public ClientHandler(Socket socket) {
			// The socket is expected to be connected already, since a NetworkStream is built on it
			// at once.
			this.socket = socket;
			// One stream serves both the reader and the writer, so reads and writes share one
			// connection.
			NetworkStream mystream = new NetworkStream(socket);
			input = new StreamReader(mystream);
			output = new StreamWriter(mystream);
			actionMap = new Dictionary<int,ActionHandler>();
			// Only these four slots are cleared explicitly; the remaining filter slots, the ports
			// and the string settings take the default values null and 0.
			nseEquFilter = null;
			bseEquFilter = null;
			NSESLBMFilter = null;
			BSESLBMFilter = null;

			//INSTANTIATING THE EVENT LOG OBJECT
			eventLog = new EventLog(LOG, ".", LOG_SOURCE);

			// Each code may be added only once, since Dictionary.Add throws ArgumentException on a
			// duplicate key and the constructor would then fail. Every handler receives this
			// instance so it can reach the shared fields; for example code 93 maps to
			// StopNseEquHandler.
			actionMap.Add(TC_NBCAST_NSE_EQU_INTERNAL_STOP_REQ,new StopNseEquHandler(this));

			actionMap.Add(TC_NBCAST_NSE_EQU_INTERNAL_START_REQ,new StartNseEquHandler(this));

			actionMap.Add(TC_NBCAST_NSE_DRV_INTERNAL_STOP_REQ,new StopNseDrvHandler(this));

			actionMap.Add(TC_NBCAST_NSE_DRV_INTERNAL_START_REQ,new StartNseDrvHandler(this));

			actionMap.Add(TC_NBCAST_BSE_DRV_INTERNAL_STOP_REQ,new StopBseDrvHandler(this));

			actionMap.Add(TC_NBCAST_BSE_DRV_INTERNAL_START_REQ,new StartBseDrvHandler(this));

			actionMap.Add(TC_NBCAST_BSE_EQU_INTERNAL_STOP_REQ,new StopBseEquHandler(this));

			actionMap.Add(TC_NBCAST_BSE_EQU_INTERNAL_START_REQ,new StartBseEquHandler(this));

			// Start and stop for the internal bypass feed; the stop entry is also the first one
			// Run calls when the connection ends.
			actionMap.Add(TC_NBCAST_INTERNAL_PORT_STOP_REQ,new StopInternalPortHandler(this));

			actionMap.Add(TC_NBCAST_INTERNAL_PORT_START_REQ,new StartInternalPortHandler(this));

			// Request 91 sets the internal port that request 100 later checks before it starts the
			// bypass filter.
			actionMap.Add(TC_NBCAST_INTERNAL_SET_PORT_REQ,new SetInternalPortHandler(this));

			// Request 102 sets the incoming port shared by every filter started afterwards.
			actionMap.Add(TC_NBCAST_SET_INCOMING_PORT_REQ,new SetIncomingPortHandler(this));

			// NSE equity port set and get, followed by token add, remove and query; the token
			// requests need the NSE equity filter started through request 94.
			actionMap.Add(TC_NBCAST_NSE_SET_EQU_PORT_REQ,new SetNseEquPortHandler(this));

			actionMap.Add(TC_NBCAST_NSE_GET_EQU_PORT_REQ,new GetNseEquPortHandler(this));
			
			actionMap.Add(TC_NBCAST_NSE_ADD_EQU_TOKEN_REQ,new AddNseEquTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_REMOVE_EQU_TOKEN_REQ,new RemoveNseEquTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_REQ,new IsNseEquTokenAddedHandler(this));
			
			// The NSE derivative requests mirror the equity ones and work on nseDrvFilter.
			actionMap.Add(TC_NBCAST_NSE_SET_DRV_PORT_REQ,new SetNseDrvPortHandler(this));

			actionMap.Add(TC_NBCAST_NSE_GET_DRV_PORT_REQ, new GetNseDrvPortHandler(this));

			actionMap.Add(TC_NBCAST_NSE_ADD_DRV_TOKEN_REQ,new AddNseDrvTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_REMOVE_DRV_TOKEN_REQ,new RemoveNseDrvTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_REQ,new IsNseDrvTokenAddedHandler(this));

			actionMap.Add(TC_NBCAST_BSE_SET_DRV_PORT_REQ,new SetBseDrvPortHandler(this));

			//GENERIC BSE EQUITY SOCKET OPERATIONS
			actionMap.Add(TC_NBCAST_BSE_SET_EQU_PORT_REQ,new SetBseEquPortHandler(this));

			actionMap.Add(TC_NBCAST_BSE_GET_EQU_PORT_REQ,new GetBseEquPortHandler(this));

			//BSE TOKEN FILTER OPERATIONS
			actionMap.Add(TC_NBCAST_BSE_ADD_EQU_TOKEN_REQ,new AddBseTokenHandler(this));

			actionMap.Add(TC_NBCAST_BSE_REMOVE_EQU_TOKEN_REQ,new RemoveBseTokenHandler(this));

			actionMap.Add(TC_NBCAST_BSE_ADD_DRV_TOKEN_REQ, new AddBseDrvTokenHandler(this));

			actionMap.Add(TC_NBCAST_BSE_REMOVE_DRV_TOKEN_REQ, new RemoveBseDrvTokenHandler(this));
			
			actionMap.Add(TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_REQ,new IsBseTokenAddedHandler(this));

			//GENERIC BROADCAST AND AUCTION MESSAGE OPERATIONS (NSE)
			actionMap.Add(TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_REQ,new EnableNseEquGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_EQU_TICKER_REQ,new EnableNseEquTickerHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_REQ,new DisableNseEquGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_EQU_TICKER_REQ,new DisableNseEquTickerHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_REQ,new EnableNseDrvGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_DRV_TICKER_REQ,new EnableNseDrvTickerHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_REQ,new DisableNseDrvGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_DRV_TICKER_REQ,new DisableNseDrvTickerHandler(this));

			// Requests 103, 104 and 29 supply tokenList, outputDir and GroupID, which every start
			// handler passes on; they must arrive before the start requests whose filters should
			// use them.
			actionMap.Add(TC_NBCAST_SET_TOKEN_FILENAME_REQ, new SetTokenListHandler(this));

			actionMap.Add(TC_NBCAST_SET_LOGGING_DIR_REQ, new SetLogDirectoryHandler(this));
			
			actionMap.Add(TC_NBCAST_MUTICAST_REQ,new startMultiCastHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_EQ_AUCTION_REQ,new EnableNseEquAuctionBcastHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_EQ_AUCTION_REQ,new DisableNseEquAuctionBcastHandler(this));

			// CDX entries use the codes 134, 145, 198, 87, 109 and 76.
			actionMap.Add(TC_NBCAST_CDX_DRV_INTERNAL_STOP_REQ,new StopCDXDrvHandler(this));

			actionMap.Add(TC_NBCAST_CDX_DRV_INTERNAL_START_REQ,new StartCDXDrvHandler(this));

			actionMap.Add(TC_NBCAST_CDX_SET_DRV_PORT_REQ,new SetCdxDrvPortHandler(this));

			actionMap.Add(TC_NBCAST_CDX_GET_DRV_PORT_REQ, new GetCdxDrvPortHandler(this));

			actionMap.Add(TC_NBCAST_CDX_ADD_DRV_TOKEN_REQ,new AddCdxTokenHandler(this));

			actionMap.Add(TC_NBCAST_CDX_REMOVE_DRV_TOKEN_REQ,new RemoveCdxTokenHandler(this));

			//SLBM EQUITY COMMUNICATION HANDLERS

			actionMap.Add(TC_NBCAST_NSE_SLBM_INTERNAL_STOP_REQ, new StopNSESLBMHandler(this));

			// Each NSE SLBM code maps to a handler that works on NSESLBMFilter or NSESLBMPort.
			actionMap.Add(TC_NBCAST_NSE_SLBM_INTERNAL_START_REQ, new StartNSESLBMHandler(this));

			actionMap.Add(TC_NBCAST_NSE_SET_SLBM_PORT_REQ, new SetNSESLBMPortHandler(this));

			actionMap.Add(TC_NBCAST_NSE_GET_SLBM_PORT_REQ, new GetNSESLBMPortHandler(this));
			
			actionMap.Add(TC_NBCAST_NSE_ADD_SLBM_TOKEN_REQ, new AddNSESLBMTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_REMOVE_SLBM_TOKEN_REQ, new RemoveNSESLBMTokenHandler(this));

			actionMap.Add(TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_REQ, new IsNSESLBMTokenAddedHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_SLBM_GENERAL_MESSAGE_REQ, new EnableNSESLBMGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_SLBM_TICKER_REQ, new EnableNSESLBMTickerHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_SLBM_GENERAL_MESSAGE_REQ, new DisableNSESLBMGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_SLBM_TICKER_REQ, new DisableNSESLBMTickerHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_NSE_SLBM_AUCTION_REQ,new EnableNSESLBMAuctionBcastHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_NSE_SLBM_AUCTION_REQ,new DisableNSESLBMAuctionBcastHandler(this));

			//BSE SLBM EQUITY COMMUNICATION HANDLERS

			actionMap.Add(TC_NBCAST_BSE_SLBM_INTERNAL_STOP_REQ,new StopBSESLBMHandler(this));

			// The BSE SLBM entries mirror the NSE SLBM ones and work on BSESLBMFilter and
			// BSESLBMPort.
			actionMap.Add(TC_NBCAST_BSE_SLBM_INTERNAL_START_REQ,new StartBSESLBMHandler(this));

			actionMap.Add(TC_NBCAST_BSE_SET_SLBM_PORT_REQ,new SetBSESLBMPortHandler(this));

			actionMap.Add(TC_NBCAST_BSE_GET_SLBM_PORT_REQ,new GetBSESLBMPortHandler(this));

			actionMap.Add(TC_NBCAST_BSE_ADD_SLBM_TOKEN_REQ,new AddBSESLBMTokenHandler(this));

			actionMap.Add(TC_NBCAST_BSE_REMOVE_SLBM_TOKEN_REQ,new RemoveBSESLBMTokenHandler(this));

			actionMap.Add(TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_REQ,new IsBSESLBMTokenAddedHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_BSE_SLBM_GENERAL_MESSAGE_REQ,new EnableBSESLBMGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_BSE_SLBM_TICKER_REQ,new EnableBSESLBMTickerHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_BSE_SLBM_GENERAL_MESSAGE_REQ,new DisableBSESLBMGeneralMessageHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_BSE_SLBM_TICKER_REQ,new DisableBSESLBMTickerHandler(this));

			actionMap.Add(TC_NBCAST_ENABLE_BSE_SLBM_AUCTION_REQ,new EnableBSESLBMAuctionBcastHandler(this));

			actionMap.Add(TC_NBCAST_DISABLE_BSE_SLBM_AUCTION_REQ,new DisableBSESLBMAuctionBcastHandler(this));
		}

		/// <summary>
		/// Handles request 93. Like every handler here it keeps the owning ClientHandler as home;
		/// as a nested class it can read and write that instance's private fields directly.
		/// </summary>
		public class StopNseEquHandler : ActionHandler {
			private ClientHandler home;
			public StopNseEquHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An empty slot counts as already stopped and gets "123;1", so a repeated stop, or
				// the one Run issues at disconnect, is harmless.
				if(home.nseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// The slot is cleared only if both MarkForKill and Dispose return; if either
					// throws, the slot keeps its reference and start requests keep reporting
					// ALREADY_RUNNING_ERROR until a later stop succeeds.
					home.nseEquFilter.MarkForKill();
					home.nseEquFilter.Dispose();
					home.nseEquFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopNseEquHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					// Failure reply, for example "123;2;<message>".
					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 106 for the BSE derivative filter, replying with code 136; it works like
		/// StopNseEquHandler.
		/// </summary>
		public class StopBseDrvHandler : ActionHandler {
			private ClientHandler home;
			public StopBseDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An empty slot gives "136;1" without touching anything.
				if(home.bseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// The slot is set to null only after both calls return.
					home.bseDrvFilter.MarkForKill();
					home.bseDrvFilter.Dispose();
					home.bseDrvFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopBseDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 96 for the NSE derivative filter, replying with code 126.
		/// </summary>
		public class StopNseDrvHandler : ActionHandler {
			private ClientHandler home;
			public StopNseDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// No filter running means nothing to stop, so the reply is OK.
				if(home.nseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// If Dispose throws, nseDrvFilter keeps its reference and the catch below
					// reports the message.
					home.nseDrvFilter.MarkForKill();
					home.nseDrvFilter.Dispose();
					home.nseDrvFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopNseDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 97, stopping the BSE equity filter through its TokenFilter-typed slot
		/// and replying with code 127.
		/// </summary>
		public class StopBseEquHandler : ActionHandler {
			private ClientHandler home;
			public StopBseEquHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.bseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// MarkForKill and Dispose are called through the TokenFilter type of the slot.
					home.bseEquFilter.MarkForKill();
					home.bseEquFilter.Dispose();
					home.bseEquFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopBseEquHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}

				return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 99, stopping the internal bypass filter and replying with code 129;
		/// Run's finally calls it first among the stops.
		/// </summary>
		public class StopInternalPortHandler : ActionHandler {
			private ClientHandler home;
			public StopInternalPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.InternalPortFilter == null)
					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// As in the other stop handlers, the slot is cleared only after both calls
					// succeed.
					home.InternalPortFilter.MarkForKill();
					home.InternalPortFilter.Dispose();
					home.InternalPortFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopInternalPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}

				return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 105. The port check runs before the running check, so if bseDrvPort has
		/// been set to 0 while a filter runs, the reply is PORT_ERROR rather than
		/// ALREADY_RUNNING_ERROR.
		/// </summary>
		public class StartBseDrvHandler : ActionHandler {
			private ClientHandler home;
			public StartBseDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// A port that was never set is 0 and fails here with "135;2;Port not initialised
				// or set to a invalid number.".
				if(home.bseDrvPort < 1)
					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.bseDrvFilter != null)
					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// The ports and strings are read now and handed to the constructor; ints are
					// passed by value, so later set requests affect only a filter started after a
					// stop. If the constructor throws, the slot stays null and the start can
					// simply be retried.
					home.bseDrvFilter = new BSEDerivativeTokenFilter("BSE Derivative",home.IncomingPort, home.bseDrvPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartBseDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 94, creating the NSE equity filter that the token, ticker, general
		/// message and auction requests need.
		/// </summary>
		public class StartNseEquHandler : ActionHandler {
			private ClientHandler home;
			public StartNseEquHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// For example after "11;5000" the port check passes, and the reply is "124;1" once
				// the filter is built.
				if(home.nseEquPort < 1)
					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.nseEquFilter != null)
					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// IncomingPort is used as given, including 0 if request 102 never arrived.
					home.nseEquFilter = new NSEEquityTokenFilter("NSE Equity", home.IncomingPort, home.nseEquPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartNseEquHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 29 by storing the multicast group that later starts pass to every
		/// filter; it starts nothing itself.
		/// </summary>
		public class startMultiCastHandler : ActionHandler {
			private ClientHandler home;
			public startMultiCastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// Indexing runs outside the try, so a request with no group field throws to Run
				// and gets a "131;2;..." reply.
				home.GroupID = tokens[1].ToString();
				try {
					// Filters that are already running keep the group they were built with.
					return new StringBuilder().Append(TC_NBCAST_MUTICAST_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("startMultiCastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);
					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 95, creating the NSE derivative filter in nseDrvFilter.
		/// </summary>
		public class StartNseDrvHandler : ActionHandler {
			private ClientHandler home;
			public StartNseDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// Any port value from 1 up passes this check; 0, negatives and an unset port are
				// refused.
				if(home.nseDrvPort < 1)
					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.nseDrvFilter != null)
					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// On success the slot is filled before the reply, so the next start request
					// sees it and answers ALREADY_RUNNING_ERROR.
					home.nseDrvFilter = new NSEDerivativeTokenFilter("NSE Derivative", home.IncomingPort, home.nseDrvPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartNseDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 98, storing a BSEEquityFilter in the TokenFilter-typed bseEquFilter
		/// slot.
		/// </summary>
		public class StartBseEquHandler : ActionHandler {
			private ClientHandler home;
			public StartBseEquHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// The refusal reply is "128;2;" followed by PORT_ERROR.
				if(home.bseEquPort < 1)
					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.bseEquFilter != null)
					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// The assignment compiles only because BSEEquityFilter can be assigned to
					// TokenFilter; later BSE equity requests see only the TokenFilter members.
					home.bseEquFilter = new BSEEquityFilter("BSE Equity", home.IncomingPort, home.bseEquPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_START_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartBseEquHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_EQU_INTERNAL_START_RESP)
								.Append(DELIMITER)
								.Append(FAILED)
								.Append(DELIMITER)
								.Append(e.Message)
								.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 100, creating a BypassFilters instance that is given InternalPort as its
		/// port and has its own slot, InternalPortFilter.
		/// </summary>
		public class StartInternalPortHandler : ActionHandler {
			private ClientHandler home;
			public StartInternalPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// InternalPort comes only from request 91; without it the start fails with
				// PORT_ERROR.
				if(home.InternalPort < 1)
					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.InternalPortFilter != null)
					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// Receives the same incoming port, token list, output directory and group as
					// the exchange filters.
					home.InternalPortFilter = new BypassFilters("Internal",home.IncomingPort, home.InternalPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartInternalPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_INTERNAL_PORT_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 91, storing the internal port for the next start of the bypass filter.
		/// </summary>
		public class SetInternalPortHandler : ActionHandler {
			private ClientHandler home;
			public SetInternalPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// "91;abc" throws a FormatException and a missing second field throws
					// IndexOutOfRangeException; both are caught below and answered as
					// "121;2;<message>". Zero and negative values are stored and only rejected at
					// start.
					home.InternalPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_INTERNAL_SET_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetInternalPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_INTERNAL_SET_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 103, storing the token list name that every start handler passes to its
		/// filter.
		/// </summary>
		public class SetTokenListHandler : ActionHandler {
			private ClientHandler home;
			public SetTokenListHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Stored as given, with no check on the text; a missing field throws and is
					// caught below.
					home.tokenList = tokens[1];
					return new StringBuilder().Append(TC_NBCAST_SET_TOKEN_FILENAME_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					// Unlike most handlers, this one writes its failure to the console instead of
					// the event log.
					Console.WriteLine("SetTokenListHandler»HandleRequest»" + e.Message);

					return new StringBuilder().Append(TC_NBCAST_SET_TOKEN_FILENAME_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 104, storing the output directory passed to filters at start.
		/// </summary>
		public class SetLogDirectoryHandler : ActionHandler {
			private ClientHandler home;
			public SetLogDirectoryHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// The value is not checked here; an empty field is stored as an empty string.
					home.outputDir = tokens[1];
					return new StringBuilder().Append(TC_NBCAST_SET_LOGGING_DIR_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					// Failures go to the console rather than the event log.
					Console.WriteLine("SetLogDirectoryHandler»HandleRequest»" + e.Message);

					return new StringBuilder().Append(TC_NBCAST_SET_LOGGING_DIR_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 11; for example "11;5000" stores 5000 and replies "51;1".
		/// </summary>
		public class SetNseEquPortHandler : ActionHandler {
			private ClientHandler home;
			public SetNseEquPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Parse errors and a missing field are caught below and answered with
					// "51;2;<message>".
					home.nseEquPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_NSE_SET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetNseEquPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_SET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 102, storing the incoming port that every later start passes as the
		/// first port argument.
		/// </summary>
		public class SetIncomingPortHandler : ActionHandler {
			private ClientHandler home;
			public SetIncomingPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Any integer is accepted, including 0, and no start handler checks it later.
					home.IncomingPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_SET_INCOMING_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					// Failures go to the console, not to the event log.
					Console.WriteLine("SetIncomingPortHandler»HandleRequest»" + e.Message);

					return new StringBuilder().Append(TC_NBCAST_SET_INCOMING_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 12 and reads back the stored port with no other effect.
		/// </summary>
		public class GetNseEquPortHandler : ActionHandler {
			private ClientHandler home;
			public GetNseEquPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Reply "52;1;<port>", for example "52;1;5000", or "52;1;0" if the port was
					// never set.
					return new StringBuilder().Append(TC_NBCAST_NSE_GET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.nseEquPort)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetNseEquPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_GET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 15, passing the second and third fields to the NSE equity filter's
		/// addToken.
		/// </summary>
		public class AddNseEquTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddNseEquTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// Without a running filter the reply is "55;2;Program not running.".
				if(home.nseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_ADD_EQU_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// There is no try here: a request with fewer than three fields, or an exception
				// from addToken, reaches Run and is answered with code 131 instead of 55.
				home.nseEquFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_ADD_EQU_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 16, passing the second and third fields to removeToken on the NSE equity
		/// filter.
		/// </summary>
		public class RemoveNseEquTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveNseEquTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.nseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_EQU_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// Errors, including too few fields, go up to Run and produce a general error
				// reply.
				home.nseEquFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_EQU_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 19. Unlike add and remove, it takes one numeric field, parsed to int
		/// before the lookup.
		/// </summary>
		public class IsNseEquTokenAddedHandler : ActionHandler {
			private ClientHandler home;
			public IsNseEquTokenAddedHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// A stopped filter gives FAILED rather than NO, so a client can tell "not running"
				// apart from "not added".
				if(home.nseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				else if(home.nseEquFilter.isTokenPresent(int.Parse(tokens[1])))
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(YES)
									.ToString();

				// For example "19;2885" answers "59;3" when isTokenPresent returns true and "59;4"
				// otherwise; a non-numeric field throws to Run.
				return new StringBuilder().Append(TC_NBCAST_NSE_IS_EQU_TOKEN_ADDED_RESP)
								.Append(DELIMITER)
								.Append(NO)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 13, storing the NSE derivative port used by request 95.
		/// </summary>
		public class SetNseDrvPortHandler : ActionHandler {
			private ClientHandler home;
			public SetNseDrvPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Parse errors and a missing field are caught below and answered with code 53
					// and FAILED.
					home.nseDrvPort = int.Parse(tokens[1]);

					return new StringBuilder().Append(TC_NBCAST_NSE_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetNseDrvPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 14, replying "54;1;&lt;port&gt;", with 0 when the port was never set.
		/// </summary>
		public class GetNseDrvPortHandler : ActionHandler {
			private ClientHandler home;
			public GetNseDrvPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					return new StringBuilder().Append(TC_NBCAST_NSE_GET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.nseDrvPort)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetNseDrvPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_GET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 17, calling addToken on the NSE derivative filter with the second and
		/// third fields.
		/// </summary>
		public class AddNseDrvTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddNseDrvTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.nseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_ADD_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// No try here; missing fields or an addToken exception come back as a general
				// error from Run.
				home.nseDrvFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_ADD_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 18, the NSE derivative counterpart of the token remove.
		/// </summary>
		public class RemoveNseDrvTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveNseDrvTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.nseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// As with add, exceptions pass up to Run and its code 131 reply.
				home.nseDrvFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 20, parsing the second field as an int and answering 60 with YES or NO,
		/// or FAILED when the filter is stopped.
		/// </summary>
		public class IsNseDrvTokenAddedHandler : ActionHandler {
			private ClientHandler home;
			public IsNseDrvTokenAddedHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// A stopped filter gives "60;2;Program not running." before any parsing happens.
				if(home.nseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				else if(home.nseDrvFilter.isTokenPresent(int.Parse(tokens[1])))
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(YES)
									.ToString();

				return new StringBuilder().Append(TC_NBCAST_NSE_IS_DRV_TOKEN_ADDED_RESP)
								.Append(DELIMITER)
								.Append(NO)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 31; for example "31;6000" stores 6000 and replies "71;1".
		/// </summary>
		public class SetBseEquPortHandler : ActionHandler {
			private ClientHandler home;
			public SetBseEquPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// The stored value is read by request 98 and returned by request 32.
					home.bseEquPort = int.Parse(tokens[1]);

					return new StringBuilder().Append(TC_NBCAST_BSE_SET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetBseEquPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_SET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}
		
		/// <summary>
		/// Handles request 37, calling addToken on the BSE derivative filter with the second and
		/// third fields.
		/// </summary>
		public class AddBseDrvTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddBseDrvTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.bseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_ADD_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// No try here; failures reach Run and come back with code 131.
				home.bseDrvFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_ADD_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 38, removing a token from the BSE derivative filter.
		/// </summary>
		public class RemoveBseDrvTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveBseDrvTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.bseDrvFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// Exceptions propagate to Run, as in the other token handlers.
				home.bseDrvFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 35, adding a token to the BSE equity filter through its
		/// TokenFilter-typed slot.
		/// </summary>
		public class AddBseTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddBseTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.bseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_ADD_EQU_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// With fewer than three fields the index throws and Run sends the general error
				// reply.
				home.bseEquFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_ADD_EQU_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 36, removing a token from the BSE equity filter.
		/// </summary>
		public class RemoveBseTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveBseTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.bseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_EQU_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// The call goes through the TokenFilter type of the slot.
				home.bseEquFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_EQU_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 39, answering 79 with YES or NO for the parsed token, or FAILED when the
		/// BSE equity filter is stopped.
		/// </summary>
		public class IsBseTokenAddedHandler : ActionHandler {
			private ClientHandler home;
			public IsBseTokenAddedHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// The stopped-filter check comes first, so a non-numeric token is only parsed once
				// a filter is running.
				if(home.bseEquFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				else if(home.bseEquFilter.isTokenPresent(int.Parse(tokens[1])))
					return new StringBuilder().Append(TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(YES)
									.ToString();

				return new StringBuilder().Append(TC_NBCAST_BSE_IS_EQU_TOKEN_ADDED_RESP)
								.Append(DELIMITER)
								.Append(NO)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 32, replying "72;1;&lt;port&gt;".
		/// </summary>
		public class GetBseEquPortHandler : ActionHandler {
			private ClientHandler home;
			public GetBseEquPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					return new StringBuilder().Append(TC_NBCAST_BSE_GET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.bseEquPort)
									.ToString();

				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetBseEquPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_GET_EQU_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 33, storing the BSE derivative port that request 105 checks.
		/// </summary>
		public class SetBseDrvPortHandler : ActionHandler {
			private ClientHandler home;
			public SetBseDrvPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// "33;x" is caught below and answered with "73;2;<message>".
					home.bseDrvPort = int.Parse(tokens[1]);

					return new StringBuilder().Append(TC_NBCAST_BSE_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetBseDrvPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 87, replying with code 127, OK and the stored CDX port.
		/// </summary>
		public class GetCdxDrvPortHandler : ActionHandler {
			private ClientHandler home;
			public GetCdxDrvPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					return new StringBuilder().Append(TC_NBCAST_CDX_GET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.cdxBcastPort)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetCdxDrvPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_CDX_GET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 198, storing the CDX port; the reply code is 238.
		/// </summary>
		public class SetCdxDrvPortHandler : ActionHandler {
			private ClientHandler home;
			public SetCdxDrvPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Zero or negative values are stored here and only refused by the CDX start
					// handler.
					home.cdxBcastPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_CDX_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetCdxDrvPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_CDX_SET_DRV_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 109, calling addToken on the CDX filter with the second and third
		/// fields; the reply code is 149.
		/// </summary>
		public class AddCdxTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddCdxTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.cdxFilter == null)
					return new StringBuilder().Append(TC_NBCAST_CDX_ADD_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// No try here; exceptions go to Run's general error reply.
				home.cdxFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_CDX_ADD_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 76, removing a token from the CDX filter; the reply code is 116.
		/// </summary>
		public class RemoveCdxTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveCdxTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.cdxFilter == null)
					return new StringBuilder().Append(TC_NBCAST_CDX_REMOVE_DRV_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// Too few fields make the index throw, which Run turns into "131;2;<message>".
				home.cdxFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_CDX_REMOVE_DRV_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		public class EnableCDXDrvGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public EnableCDXDrvGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.cdxFilter.EnableCDXGeneralMessageBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableCDXDrvGeneralMessageHandler»HandleRequest" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_CDX_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		public class DisableCDXDrvGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public DisableCDXDrvGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.cdxFilter.DisableCDXGeneralMessageBcast();
					return new StringBuilder().Append(TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableCDXDrvGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_CDX_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 145, building a CDXFilter named "NSE Currency" from the CDX port and the
		/// shared settings.
		/// </summary>
		public class StartCDXDrvHandler : ActionHandler {
			private ClientHandler home;
			public StartCDXDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An unset cdxBcastPort gives a FAILED reply with PORT_ERROR under code 175.
				if(home.cdxBcastPort < 1)
					return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.cdxFilter != null)
					return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// On success cdxFilter is filled, which the CDX token handlers check before
					// they act.
					home.cdxFilter = new CDXFilter("NSE Currency",home.IncomingPort, home.cdxBcastPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartCDXDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_DRV_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 134, the CDX stop; Run's finally also calls it at disconnect.
		/// </summary>
		public class StopCDXDrvHandler : ActionHandler {
			private ClientHandler home;
			public StopCDXDrvHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An empty slot gets "164;1".
				if(home.cdxFilter == null)
					return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// If either call throws, cdxFilter keeps its reference and the failure reply
					// carries the exception message.
					home.cdxFilter.MarkForKill();
					home.cdxFilter.Dispose();
					home.cdxFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopCDXDrvHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_CDX_DRV_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 21. There is no null check: with the NSE equity filter stopped, the call
		/// throws NullReferenceException, which is caught below and answered as
		/// "61;2;&lt;message&gt;" rather than NOT_RUNNING_ERROR.
		/// </summary>
		public class EnableNseEquTickerHandler : ActionHandler {
			private ClientHandler home;
			public EnableNseEquTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// The setting lives in the filter object, so it does not carry over to a
					// filter created by a later start.
					home.nseEquFilter.EnableNseEquTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQU_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNseEquTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQU_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 22, the counterpart of request 21, replying with code 62.
		/// </summary>
		public class DisableNseEquTickerHandler : ActionHandler {
			private ClientHandler home;
			public DisableNseEquTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Called without a null check; a stopped filter leads to the catch below.
					home.nseEquFilter.DisableNseEquTickerBcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQU_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNseEquTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQU_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 25, enabling general message broadcast on the NSE equity filter, with
		/// reply code 65.
		/// </summary>
		public class EnableNseEquGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public EnableNseEquGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// A stopped filter throws here and is reported through the catch.
					home.nseEquFilter.EnableNseEquGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNseEquGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQU_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 26, disabling general message broadcast on the NSE equity filter, with
		/// reply code 66.
		/// </summary>
		public class DisableNseEquGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public DisableNseEquGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.nseEquFilter.DisableNseEquGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNseEquGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQU_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 23, enabling ticker broadcast on the NSE derivative filter, with reply
		/// code 63.
		/// </summary>
		public class EnableNseDrvTickerHandler : ActionHandler {
			private ClientHandler home;
			public EnableNseDrvTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// A stopped filter throws NullReferenceException here, answered with FAILED
					// and its message.
					home.nseDrvFilter.EnableNseDrvTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_DRV_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNseDrvTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_DRV_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 24, disabling ticker broadcast on the NSE derivative filter, with reply
		/// code 64.
		/// </summary>
		public class DisableNseDrvTickerHandler : ActionHandler {
			private ClientHandler home;
			public DisableNseDrvTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.nseDrvFilter.DisableNseDrvTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_DRV_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNseDrvTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_DRV_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 27, enabling general message broadcast on the NSE derivative filter,
		/// with reply code 67.
		/// </summary>
		public class EnableNseDrvGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public EnableNseDrvGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.nseDrvFilter.EnableNseDrvGeneralMessageBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNseDrvGeneralMessageHandler»HandleRequest" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 28, disabling general message broadcast on the NSE derivative filter,
		/// with reply code 68.
		/// </summary>
		public class DisableNseDrvGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public DisableNseDrvGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.nseDrvFilter.DisableNseDrvGeneralMessageBcast();
					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNseDrvGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_DRV_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 210, enabling auction broadcast on the NSE equity filter; the reply is
		/// "250;1" or "250;2;&lt;message&gt;".
		/// </summary>
		public class EnableNseEquAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public EnableNseEquAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// The filter must be running; otherwise the call throws and the catch below
					// answers.
					home.nseEquFilter.EnableNseEqAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQ_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("EnableNseEquAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_EQ_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 211, disabling auction broadcast on the NSE equity filter; the reply
		/// code is 251.
		/// </summary>
		public class DisableNseEquAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public DisableNseEquAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.nseEquFilter.DisableNseEqAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQ_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("DisableNseEquAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_EQ_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 302, stopping the NSE SLBM filter; Run's finally calls it during
		/// disconnect.
		/// </summary>
		public class StopNSESLBMHandler : ActionHandler {
			private ClientHandler home;
			public StopNSESLBMHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An empty slot gets "303;1".
				if(home.NSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// The slot is cleared only after both calls return; on an exception it keeps
					// its reference.
					home.NSESLBMFilter.MarkForKill();
					home.NSESLBMFilter.Dispose();
					home.NSESLBMFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopNSESLBMHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 300, building the NSE SLBM filter from NSESLBMPort and the shared
		/// settings.
		/// </summary>
		public class StartNSESLBMHandler : ActionHandler {
			private ClientHandler home;
			public StartNSESLBMHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An unset NSESLBMPort gives "301;2;" followed by PORT_ERROR.
				if(home.NSESLBMPort < 1)
					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.NSESLBMFilter != null)
					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// On success the slot is filled, enabling the SLBM token, ticker, general
					// message and auction requests.
					home.NSESLBMFilter = new NSESLBMTokenFilter("NSE SLBM", home.IncomingPort, home.NSESLBMPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartNSESLBMHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 304; for example "304;7000" stores 7000 and replies "305;1".
		/// </summary>
		public class SetNSESLBMPortHandler : ActionHandler {
			private ClientHandler home;
			public SetNSESLBMPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Parse errors and a missing field are caught below.
					home.NSESLBMPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_NSE_SET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetNSESLBMPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_SET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 306, replying "307;1;&lt;port&gt;".
		/// </summary>
		public class GetNSESLBMPortHandler : ActionHandler {
			private ClientHandler home;
			public GetNSESLBMPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					return new StringBuilder().Append(TC_NBCAST_NSE_GET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.NSESLBMPort)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetNSESLBMPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_NSE_GET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 308, adding a token to the NSE SLBM filter with the second and third
		/// fields.
		/// </summary>
		public class AddNSESLBMTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddNSESLBMTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.NSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_ADD_SLBM_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// Missing fields make the index throw before addToken, and Run sends the general
				// error reply.
				home.NSESLBMFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_ADD_SLBM_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 310, removing a token from the NSE SLBM filter; the reply code is 311.
		/// </summary>
		public class RemoveNSESLBMTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveNSESLBMTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.NSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_SLBM_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// Exceptions reach Run rather than being caught here.
				home.NSESLBMFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_NSE_REMOVE_SLBM_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 316, answering 317 with YES or NO, or FAILED when the NSE SLBM filter is
		/// stopped.
		/// </summary>
		public class IsNSESLBMTokenAddedHandler : ActionHandler {
			private ClientHandler home;
			public IsNSESLBMTokenAddedHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// Only the second field is used, and it must parse as an int.
				if(home.NSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				else if(home.NSESLBMFilter.isTokenPresent(int.Parse(tokens[1])))
					return new StringBuilder().Append(TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(YES)
									.ToString();

				return new StringBuilder().Append(TC_NBCAST_NSE_IS_SLBM_TOKEN_ADDED_RESP)
								.Append(DELIMITER)
								.Append(NO)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 318, enabling ticker broadcast on the NSE SLBM filter, with reply code
		/// 319.
		/// </summary>
		public class EnableNSESLBMTickerHandler : ActionHandler {
			private ClientHandler home;
			public EnableNSESLBMTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Without a running filter this throws and the catch replies FAILED with the
					// message.
					home.NSESLBMFilter.EnableNSESLBMTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNSESLBMTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 320, disabling ticker broadcast on the NSE SLBM filter, with reply code
		/// 321.
		/// </summary>
		public class DisableNSESLBMTickerHandler : ActionHandler {
			private ClientHandler home;
			public DisableNSESLBMTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.NSESLBMFilter.DisableNSESLBMTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNSESLBMTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 312, enabling general message broadcast on the NSE SLBM filter, with
		/// reply code 313.
		/// </summary>
		public class EnableNSESLBMGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public EnableNSESLBMGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.NSESLBMFilter.EnableNSESLBMGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableNSESLBMGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 314, disabling general message broadcast on the NSE SLBM filter, with
		/// reply code 315.
		/// </summary>
		public class DisableNSESLBMGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public DisableNSESLBMGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.NSESLBMFilter.DisableNSESLBMGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableNSESLBMGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 322, enabling auction broadcast on the NSE SLBM filter, with reply code
		/// 323.
		/// </summary>
		public class EnableNSESLBMAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public EnableNSESLBMAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.NSESLBMFilter.EnableNSESLBMAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("EnableNSESLBMAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_NSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 324, disabling auction broadcast on the NSE SLBM filter, with reply code
		/// 325.
		/// </summary>
		public class DisableNSESLBMAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public DisableNSESLBMAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.NSESLBMFilter.DisableNSESLBMAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("DisableNSESLBMAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_NSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 332, stopping the BSE SLBM filter; it is the last stop Run's finally
		/// calls.
		/// </summary>
		public class StopBSESLBMHandler : ActionHandler {
			private ClientHandler home;
			public StopBSESLBMHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An empty slot gets "333;1".
				if(home.BSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				try {
					// On an exception from either call the slot keeps its reference and the
					// failure reply carries the message.
					home.BSESLBMFilter.MarkForKill();
					home.BSESLBMFilter.Dispose();
					home.BSESLBMFilter = null;
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StopBSESLBMHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_STOP_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
				return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_STOP_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 330, building the BSE SLBM filter from BSESLBMPort and the shared
		/// settings.
		/// </summary>
		public class StartBSESLBMHandler : ActionHandler {
			private ClientHandler home;
			public StartBSESLBMHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// An unset BSESLBMPort gives a FAILED reply with PORT_ERROR under code 331.
				if(home.BSESLBMPort < 1)
					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(PORT_ERROR)
									.ToString();
				else if(home.BSESLBMFilter != null)
					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(ALREADY_RUNNING_ERROR)
									.ToString();
				try {
					// The constructor receives the values current at this moment; later set
					// requests apply only after a stop and a new start.
					home.BSESLBMFilter = new BSESLBMTokenFilter("BSE SLBM", home.IncomingPort, home.BSESLBMPort, home.tokenList, home.outputDir, home.GroupID);
					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("StartBSESLBMHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_SLBM_INTERNAL_START_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 334; for example "334;7100" stores 7100 and replies "335;1".
		/// </summary>
		public class SetBSESLBMPortHandler : ActionHandler {
			private ClientHandler home;
			public SetBSESLBMPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMPort = int.Parse(tokens[1]);
					return new StringBuilder().Append(TC_NBCAST_BSE_SET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("SetBSESLBMPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_SET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 336, replying "337;1;&lt;port&gt;".
		/// </summary>
		public class GetBSESLBMPortHandler : ActionHandler {
			private ClientHandler home;
			public GetBSESLBMPortHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					return new StringBuilder().Append(TC_NBCAST_BSE_GET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.Append(DELIMITER)
									.Append(home.BSESLBMPort)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("GetBSESLBMPortHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_BSE_GET_SLBM_PORT_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 338, adding a token to the BSE SLBM filter with the second and third
		/// fields; the reply code is 339.
		/// </summary>
		public class AddBSESLBMTokenHandler : ActionHandler {
			private ClientHandler home;
			public AddBSESLBMTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.BSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_ADD_SLBM_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				// No try here; errors reach Run and come back with code 131.
				home.BSESLBMFilter.addToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_ADD_SLBM_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 340, removing a token from the BSE SLBM filter; the reply code is 341.
		/// </summary>
		public class RemoveBSESLBMTokenHandler : ActionHandler {
			private ClientHandler home;
			public RemoveBSESLBMTokenHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				if(home.BSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_SLBM_TOKEN_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				home.BSESLBMFilter.removeToken(tokens[1], tokens[2]);

				return new StringBuilder().Append(TC_NBCAST_BSE_REMOVE_SLBM_TOKEN_RESP)
								.Append(DELIMITER)
								.Append(OK)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 346, answering 347 with YES or NO, or FAILED when the BSE SLBM filter is
		/// stopped.
		/// </summary>
		public class IsBSESLBMTokenAddedHandler : ActionHandler {
			private ClientHandler home;
			public IsBSESLBMTokenAddedHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				// The stopped-filter check comes before int.Parse, so an unparsable token only
				// fails once a filter is running.
				if(home.BSESLBMFilter == null)
					return new StringBuilder().Append(TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(NOT_RUNNING_ERROR)
									.ToString();
				else if(home.BSESLBMFilter.isTokenPresent(int.Parse(tokens[1])))
					return new StringBuilder().Append(TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_RESP)
									.Append(DELIMITER)
									.Append(YES)
									.ToString();

				return new StringBuilder().Append(TC_NBCAST_BSE_IS_SLBM_TOKEN_ADDED_RESP)
								.Append(DELIMITER)
								.Append(NO)
								.ToString();
			}
		}

		/// <summary>
		/// Handles request 348, enabling ticker broadcast on the BSE SLBM filter, with reply code
		/// 349.
		/// </summary>
		public class EnableBSESLBMTickerHandler : ActionHandler {
			private ClientHandler home;
			public EnableBSESLBMTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					// Without a running filter this throws and the catch replies FAILED.
					home.BSESLBMFilter.EnableBSESLBMTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableBSESLBMTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 350, disabling ticker broadcast on the BSE SLBM filter, with reply code
		/// 351.
		/// </summary>
		public class DisableBSESLBMTickerHandler : ActionHandler {
			private ClientHandler home;
			public DisableBSESLBMTickerHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMFilter.DisableBSESLBMTickerBcast();
					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableBSESLBMTickerHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_TICKER_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 342, enabling general message broadcast on the BSE SLBM filter, with
		/// reply code 343.
		/// </summary>
		public class EnableBSESLBMGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public EnableBSESLBMGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMFilter.EnableBSESLBMGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("EnableBSESLBMGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 344, disabling general message broadcast on the BSE SLBM filter, with
		/// reply code 345.
		/// </summary>
		public class DisableBSESLBMGeneralMessageHandler : ActionHandler {
			private ClientHandler home;
			public DisableBSESLBMGeneralMessageHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMFilter.DisableBSESLBMGeneralMessageBcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(OK)
									.ToString();
				} catch(Exception e) {
					//EVENT LOG
					home.eventLog.WriteEntry("DisableBSESLBMGeneralMessageHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_GENERAL_MESSAGE_RESP)
									.Append(DELIMITER)
									.Append(FAILED)
									.Append(DELIMITER)
									.Append(e.Message)
									.ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 352, enabling auction broadcast on the BSE SLBM filter, with reply code
		/// 353.
		/// </summary>
		public class EnableBSESLBMAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public EnableBSESLBMAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMFilter.EnableBSESLBMAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("EnableBSESLBMAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_ENABLE_BSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}

		/// <summary>
		/// Handles request 354, disabling auction broadcast on the BSE SLBM filter, with reply code
		/// 355; a stopped filter leads to the FAILED reply from the catch.
		/// </summary>
		public class DisableBSESLBMAuctionBcastHandler : ActionHandler {
			private ClientHandler home;
			public DisableBSESLBMAuctionBcastHandler (ClientHandler home) {
				this.home = home;
			}

			public string HandleRequest (string[] tokens) {
				try {
					home.BSESLBMFilter.DisableBSESLBMAuctionBroadcast();

					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(OK).ToString();
				} catch(Exception e) {
					home.eventLog.WriteEntry("DisableBSESLBMAuctionBcastHandler»HandleRequest»" + e.Message, EventLogEntryType.Error);

					return new StringBuilder().Append(TC_NBCAST_DISABLE_BSE_SLBM_AUCTION_RESP).Append(DELIMITER).Append(FAILED).Append(DELIMITER).Append(e.Message).ToString();
				}
			}
		}
	}       
}
