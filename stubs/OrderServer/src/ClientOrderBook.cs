// The stand-in's client order book download (a part of the partial class Server): after a reconnect the dealer desk's
// workstation deletes its order instructions and algo orders and asks for them again, per segment (-20242 the order
// instructions, -20199 the algo orders, segment E or D). Each is answered with a download header of their number
// (-2287 / -8098) and then one record each (-2288 / -8099), the last one not 'D': on it the workstation stores them.
using System.Collections.Generic;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] ClientOrderBookRows = new[]
        {
            Row.Of<INT_UPDATE_COMMON_REQ, INT_DOWNLOAD_COMMON_RESP_HDR>(OI_ORD_UPDATE_INQUIRY_REQ_IN, TC_INT_RALVEVEL_OIB_DLOAD_HEADER_RESP, InstructionBook),
            Row.Of<INT_UPDATE_COMMON_REQ, INT_DOWNLOAD_COMMON_RESP_HDR>(NEW_ALGO_ORDER_INQ_REQ_IN, TC_INT_ALGO_OIB_DLOAD_HEADER_RESP, AlgoBook),
        };

        /// <summary>The segment (E, D) each order instruction was taken in, by number.</summary>
        readonly Dictionary<double, char> mobjInstructionSegments = new Dictionary<double, char>();

        /// <summary>The segment's order instructions that the user took or is the dealer of.</summary>
        List<SUB_LOCAL_OI_RESP_DATA> InstructionsOf(int user, char segment)
        {
            lock (mobjInstructions)
            {
                return mobjInstructions.Values.Where(oi => mobjInstructionSegments.TryGetValue(oi.dIntOINum, out char s) && s == segment
                    && (oi.SalesTraderId == user || Text(oi.cDealerId_a).Trim() == user.ToString())).ToList();
            }
        }

        static object InstructionBook(Connection c, INT_UPDATE_COMMON_REQ request, INT_DOWNLOAD_COMMON_RESP_HDR reply)
        {
            List<SUB_LOCAL_OI_RESP_DATA> book = c.Server.InstructionsOf(c.User, First(request.IntReqHeader.Segment));
            Download(c, request, reply, book.Select(oi => (object)oi).ToList(), typeof(INT_OMS_OIB_DLOAD_DATA_RESP), TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP);
            return null;
        }

        static object AlgoBook(Connection c, INT_UPDATE_COMMON_REQ request, INT_DOWNLOAD_COMMON_RESP_HDR reply)
        {
            Server s = c.Server;
            HashSet<double> instructions = new HashSet<double>(s.InstructionsOf(c.User, First(request.IntReqHeader.Segment)).Select(oi => oi.dIntOINum));
            List<object> book;
            lock (s.mobjAlgos)
            {
                book = s.mobjAlgos.Values.Where(a => instructions.Contains(a.fIntOINum)).Select(a => (object)a).ToList();
            }
            Download(c, request, reply, book, typeof(INT_OMS_ALGO_OIB_DLOAD_DATA_RESP), TC_INT_ALGO_OIB_DLOAD_DATA_RESP);
            return null;
        }

        /// <summary>The header with the number of records, then each record in its field sOIResp.</summary>
        static void Download(Connection c, INT_UPDATE_COMMON_REQ request, INT_DOWNLOAD_COMMON_RESP_HDR reply, List<object> records, System.Type type,
            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode code)
        {
            reply.IntRespHeader.Segment = First(request.IntReqHeader.Segment);
            reply.HostTime = Stamp(System.DateTime.Now);
            reply.TotalNumOfRec = records.Count;
            c.Send(reply);
            for (int i = 0; i < records.Count; i++)
            {
                object row = c.Server.Fill(request, type, (short)code);
                INT_RESP_HEADER header = (INT_RESP_HEADER)type.GetField("IntRespHeader").GetValue(row);
                header.Segment = reply.IntRespHeader.Segment;
                type.GetField("IntRespHeader").SetValue(row, header);
                type.GetField("MsgType").SetValue(row, i == records.Count - 1 ? 'L' : 'D');
                type.GetField("NumOfRecords").SetValue(row, (short)1);
                type.GetField("sOIResp").SetValue(row, records[i]);
                c.Send(row);
            }
        }
    }
}
