using System;
using System.Data;
using System.Linq;
using System.Reflection;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using Xunit;
using Xunit.Abstractions;

namespace TraderWorkstation.Tests
{
    [Collection("Part001")]
    public class Part001_Scratch_Tmp
    {
        readonly ITestOutputHelper o;
        public Part001_Scratch_Tmp(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Scratch()
        {
            var t = typeof(Part001_Jobs_Tests);
            t.GetMethod("NewDatabase", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("insert into CLIENT_MASTER (CM_ENTITY_ID, CM_NAME, CM_CLIENT_TYPE) values ('C1', 'First Client', 'NC')");
            clsLogin.GetClientMaster();
            ORDER reply = (ORDER)t.GetMethod("OrderReply", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            byte[] w = clsBALCommon.RawSerialize(reply.Twiddle());
            var e1 = new SysMsgEntry { transcode = clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CONFIRMATION, pbyteReceived = w, Segment = 'E' };
            try {
                ORDER r2 = (ORDER)clsBALCommon.ConvertByteTOStructure(w, typeof(ORDER)); r2.Twiddle();
                o.WriteLine("ent [" + clsBALCommon.gobjclsFunction.getString(r2.EntityId) + "] " + clsVariables.gstrEntityID + " ut " + (int)clsBALCommon.gobjclsLogin.UserType);
                o.WriteLine("spd " + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER);
                clsSystemMessages.CreateMessage(r2, "CONFIRMED"); o.WriteLine(clsBALCommon.gobjclsSystemMessages.SysMessage);
                o.WriteLine("t " + clsBALCommon.gobjclsSystemMessages.Time);
                var sm = new clsSystemMessages.ShowMessages { exch = "NSE", client = "C1", symbol = "RELIANCE", instrument = "EQUITY", secId = string.Empty, custId = "S1", transcode = 2073, buySellIndicator = "1", totalQty = "10", originalQty = "", price = "", tradedQty = "", status = "CONFIRMED" };
                sm.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessages(sm, "E");
            } catch (Exception e) { o.WriteLine(e.ToString()); }
            o.WriteLine("rows sync " + clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES").Rows.Count);
            clsSystemMessages.EnqueSysMessages(e1);
            System.Threading.Thread.Sleep(3000);
            var th = typeof(clsSystemMessages).GetField("_thrdSysMessages", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as System.Threading.Thread;
            o.WriteLine("thread " + th.ThreadState);
            o.WriteLine("rows " + clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES").Rows.Count);
        }
    }
}
