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
            try { o.WriteLine("ut " + clsBALCommon.gobjclsLogin.UserType + " ors " + clsVariables.oldORS); } catch (Exception e) { o.WriteLine(e.ToString()); }
            try { clsSystemMessages.CreateMessage(reply, "CONFIRMED"); o.WriteLine(clsBALCommon.gobjclsSystemMessages.SysMessage); } catch (Exception e) { o.WriteLine(e.ToString()); }
            try { typeof(clsSystemMessages).GetMethod("ProcessMessage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new clsSystemMessages.ShowMessages { exch = "NSE", client = "C1", symbol = "R", custId = "", transcode = 2073, secId = "" }, "E" }); } catch (Exception e) { o.WriteLine(e.ToString()); }
            try { clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessages(new clsSystemMessages.ShowMessages { exch = "NSE", client = "C1", symbol = "R", custId = "", transcode = 2073, secId = "", SystemMessage = "x" }, "E"); } catch (Exception e) { o.WriteLine(e.ToString()); }
            o.WriteLine("rows " + clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg("select * from SYSTEM_MESSAGES").Rows.Count);
        }
    }
}
