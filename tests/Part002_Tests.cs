/*
 * Tests clsSQLLiteDBManager against throwaway folders. Each test writes the three creation
 * scripts, opens a manager on a client database path plus the client script, and drives the
 * client, slice and system-message databases through parameterized and plain reads, writes,
 * scalars and transactions. A second manager on the same folder checks when transactional writes
 * become visible. The last test damages the client file on disk and checks that a failed read
 * raises promptRelogin as well as throwing.
 */
using System;
using System.Data;
using System.IO;
using RaldeVia.FenreNor;
using Xunit;

namespace TraderWorkstation.Tests
{
    public class Part002_Tests
    {
        // A fresh folder holding the three creation scripts that the manager reads (TWS_DB, SLICE_DB, SYSMSG_DB).
        static string NewFolderWithScripts()
        {
            // A random suffix gives each call its own folder, so tests running in parallel never
            // share database files.
            string dir = Path.Combine(Path.GetTempPath(), "p002" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "TWS_DB.sql"), "CREATE TABLE CLIENT_MASTER(CM_CODE TEXT, CM_NAME TEXT);");
            File.WriteAllText(Path.Combine(dir, "SLICE_DB.sql"), "CREATE TABLE ORDER_SLICING(OS_ID INTEGER);");
            File.WriteAllText(Path.Combine(dir, "SYSMSG_DB.sql"), "CREATE TABLE SYSTEM_MESSAGES(SM_TEXT TEXT);");
            return dir;
        }

        static clsSQLLiteDBManager Open(string dir)
        {
            // The manager gets the client database path, an empty second argument and the client
            // script path; the slice and system-message files checked at the end of the first test
            // are created beside the client file.
            return new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
        }

        [Fact]
        public void CreatesItsThreeDatabasesFromScripts_AndReadsWritesScalarsAndTransactions()
        {
            string dir = NewFolderWithScripts();
            clsSQLLiteDBManager db = Open(dir);

            object[] values = { "C1", "First" };
            // The first argument is a name tag, and the values fill the @ placeholders in their
            // order; one inserted row gives 1.
            Assert.Equal(1, db.ExecuteNonQuery("Add_Client", "insert into CLIENT_MASTER values ( @code , @name )", ref values));
            object[] key = { "C1" };
            DataTable dt = db.ExecuteReader("Get_Client", "select CM_NAME from CLIENT_MASTER where CM_CODE = @code", ref key);
            Assert.Equal("First", dt.Rows[0]["CM_NAME"]);

            // A second manager on the same files sees the row written in a transaction only once it is committed.
            clsSQLLiteDBManager other = Open(dir);
            db.StartTranscations();
            db.ExecuteNRowsAffected("insert into CLIENT_MASTER values('C2', 'Second')");
            // SQLite count(*) comes back boxed as a 64-bit integer, hence 1L. The other connection
            // still sees only C1 while the C2 insert is uncommitted.
            Assert.Equal(1L, other.ExecuteScalar("", "select count(*) from CLIENT_MASTER"));
            db.CommitTranscat();
            Assert.Equal(2L, other.ExecuteScalar("", "select count(*) from CLIENT_MASTER"));
            // A second commit of a finished transaction throws, and releases its lock: another thread's reads go on.
            db.StartTranscationsSlice();
            db.CommitTranscatSlice();
            db.StartTranscationsSysMsg();
            db.CommitTranscationsSysMsg();
            Assert.ThrowsAny<Exception>(() => db.CommitTranscat());
            Assert.ThrowsAny<Exception>(() => db.CommitTranscatSlice());
            Assert.ThrowsAny<Exception>(() => db.CommitTranscationsSysMsg());
            // Wait returns false after ten seconds if any of the three scalar reads stays blocked,
            // for example on a lock still held after the failed commits.
            Assert.True(System.Threading.Tasks.Task.Run(() => { db.ExecuteScalar("", "select 1"); db.ExecuteScalarSlice("select 1"); db.ExecuteScalarSysMsg("select 1"); }).Wait(10000));

            db.ExecuteNonQuerySlice("insert into ORDER_SLICING values(7)");
            // An INTEGER column reads back as a long, so 7L is expected, not 7.
            Assert.Equal(7L, db.ExecuteReaderSlice("select OS_ID from ORDER_SLICING").Rows[0][0]);
            db.ExecuteNonQuerySysMsg("insert into SYSTEM_MESSAGES values('hello')");
            Assert.Equal("hello", db.ExecuteReaderSysMsg("select SM_TEXT from SYSTEM_MESSAGES").Rows[0][0]);
            foreach (string name in new[] { "ClientDB_U1.db", "SliceDB_U1.db", "SysMsgDB_U1.db" })
                Assert.True(File.Exists(Path.Combine(dir, name)), name);
        }

        // ExecuteReaderForLog makes a command of its own: the data set readers after it run their own SQL, not the command before it.
        [Fact]
        public void DataSetQueriesAfterALogReadRunTheirOwnSql()
        {
            clsSQLLiteDBManager db = Open(NewFolderWithScripts());
            db.ExecuteNRowsAffected("insert into CLIENT_MASTER values('C1', 'First')");
            db.ExecuteReaderForLog("select 'log'");
            Assert.Equal("First", db.ExecuteQueries("select CM_NAME from CLIENT_MASTER").Tables[0].Rows[0][0]);
            db.ExecuteReaderForLog("select 'log'");
            object[] key = { "C1" };
            // The parameterized ExecuteQueries overload must bind @code itself rather than reuse
            // the log command's SQL.
            Assert.Equal("C1", db.ExecuteQueries("Get_Code", "select CM_CODE from CLIENT_MASTER where CM_NAME = 'First' and CM_CODE = @code", ref key).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void MalformedDatabaseFile_RaisesPromptRelogin()
        {
            string dir = NewFolderWithScripts();
            clsSQLLiteDBManager db = Open(dir);
            db.ExecuteNRowsAffected("insert into CLIENT_MASTER values('C1', 'First')");
            // The connection is closed before the raw bytes are rewritten, so the damaged file is
            // read afresh by a new manager.
            db.CloseConnection();

            // Page 2 holds CLIENT_MASTER's rows: spoil its page header.
            string file = Path.Combine(dir, "ClientDB_U1.db");
            byte[] bytes = File.ReadAllBytes(file);
            // The SQLite header stores the page size big-endian at bytes 16 and 17, for example
            // 0x10 0x00 for 4096, and page 2 starts right after page 1, at offset pageSize.
            int pageSize = (bytes[16] << 8) | bytes[17];
            for (int i = 0; i < 16; i++) bytes[pageSize + i] = 0xFF;
            File.WriteAllBytes(file, bytes);

            bool raised = false;
            clsSQLLiteDBManager broken = Open(dir);
            // The handler is attached before the query, so the flag records whether the failure
            // path fires the event.
            broken.promptRelogin += () => raised = true;
            Assert.ThrowsAny<Exception>(() => broken.ExecuteReader("", "select * from CLIENT_MASTER"));
            Assert.True(raised);
        }
    }
}
