/*
 * Runs the KillExisting program under mono and checks that it ends every process named
 * TraderWorkstation and leaves a process of another name running. Both processes are renamed
 * copies of the system sleep binary, each started in its own random temporary folder with a
 * 60-second sleep.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TraderWorkstation.Tests
{
    public class KillExistingTests
    {
        // A copy of sleep named after the main program stands in for it; a second copy under another name must live on.
        static Process StartAs(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "kx" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, name);
            File.Copy("/bin/sleep", exe);
            // chmod is waited on so the copied file is executable before Process.Start tries to
            // launch it.
            Process.Start("chmod", "+x " + exe).WaitForExit();
            return Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false });
        }

        [Fact]
        public void KillsEveryTraderWorkstationAndNothingElse()
        {
            Process target = StartAs("TraderWorkstation");
            Process other = StartAs("OtherProgram");
            try
            {
                string killer = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "KillExisting.exe");
                // The killer gets up to 30 seconds, then the target up to five more to exit; the
                // finally block kills whatever either test process left running.
                Process.Start(new ProcessStartInfo("mono", killer) { UseShellExecute = false }).WaitForExit(30000);
                Assert.True(target.WaitForExit(5000));
                Assert.False(other.HasExited);
            }
            finally
            {
                if (!target.HasExited) target.Kill();
                if (!other.HasExited) other.Kill();
            }
        }
    }
}
