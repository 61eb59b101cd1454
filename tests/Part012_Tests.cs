using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace TraderWorkstation.Tests
{
    // Alone: KillExisting's test runs a process named TraderWorkstation, which UpdateUtil would wait 30 s for.
    [CollectionDefinition("Part012", DisableParallelization = true)]
    public class Part012Collection { }

    [Collection("Part012")]
    public class Part012_Tests
    {
        // UpdateUtil.exe copied into a fresh folder (its startup folder), the per-user folder Cache2.1 under a private XDG_DATA_HOME.
        static string MakeInstall()
        {
            string dir = Path.Combine(Path.GetTempPath(), "uu" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "Downloaded Components"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateUtil.exe"), Path.Combine(dir, "UpdateUtil.exe"));
            File.WriteAllText(Path.Combine(dir, "AppConfig.xml"), "<AppConfig CurrentVersion=\"2.1\" GUID=\"{0}\"><MainDirectory Name=\"Cache\" /></AppConfig>");
            Directory.CreateDirectory(Path.Combine(dir, "xdg", "Cache2.1"));
            return dir;
        }

        // Starts it as the main program would (mode 1 = replace) and returns the log once it holds `until`; the form is then ended.
        static string RunReplace(string dir, string until)
        {
            var psi = new ProcessStartInfo("mono", "UpdateUtil.exe 1") { WorkingDirectory = dir, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "xdg");
            string log = Path.Combine(dir, "Upgradelog.txt"), text = "";
            using (Process p = Process.Start(psi))
            {
                // Well under the 30 s the form gives a running TraderWorkstation: none runs, so it goes straight on.
                for (int i = 0; i < 100 && !text.Contains(until); i++)
                {
                    Thread.Sleep(200);
                    try { text = File.ReadAllText(log); } catch (IOException) { }
                }
                if (!p.HasExited) p.Kill();
            }
            return text;
        }

        [Fact]
        public void ReplaceModePutsListedFilesInPlaceKeepsOldCopiesAndClearsUserFolder()
        {
            string dir = MakeInstall();
            File.WriteAllText(Path.Combine(dir, "Downloaded Components", "a.dll"), "new a");
            File.WriteAllText(Path.Combine(dir, "Downloaded Components", "b.txt"), "new b");
            File.WriteAllText(Path.Combine(dir, "a.dll"), "old a");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "old b");
            File.WriteAllText(Path.Combine(dir, "Filename.txt"), "a.dll||false\nb.txt|\\sub\n");

            string log = RunReplace(dir, "LDB deleted successfully");

            Assert.Contains("Files replaced successfully", log);
            Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.dll")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
            Assert.Equal("old a", File.ReadAllText(Path.Combine(dir, "Backup", "a.dll")));
            Assert.Equal("old b", File.ReadAllText(Path.Combine(dir, "Backup", "sub", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(dir, "xdg", "Cache2.1")));
        }

        // A listed file with no folder and no preference, before any folder line, goes to the install folder.
        [Fact]
        public void ReplaceModePutsAFileWithNoFolderOrPreferenceInTheInstallFolder()
        {
            string dir = MakeInstall();
            File.WriteAllText(Path.Combine(dir, "Downloaded Components", "a.dll"), "new a");
            File.WriteAllText(Path.Combine(dir, "Filename.txt"), "a.dll|\n");

            Assert.Contains("Files replaced successfully", RunReplace(dir, "LDB deleted successfully"));
            Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.dll")));
        }

        // A config that names neither a user folder nor a version clears no user folder: the rest of the local data stays.
        [Fact]
        public void ReplaceModeWithNoUserFolderInTheConfigKeepsTheLocalData()
        {
            string dir = MakeInstall();
            File.WriteAllText(Path.Combine(dir, "AppConfig.xml"), "<AppConfig CurrentVersion=\"\" GUID=\"{0}\" />");
            File.WriteAllText(Path.Combine(dir, "Filename.txt"), "a.dll||false\n");

            Assert.Contains("Files replaced successfully", RunReplace(dir, "Files replaced successfully"));
            Assert.True(Directory.Exists(Path.Combine(dir, "xdg", "Cache2.1")));
        }

        [Fact]
        public void MissingFileListFailsTheReplaceAndKeepsUserFolder()
        {
            string dir = MakeInstall();

            string log = RunReplace(dir, "Replace Failed");

            Assert.Contains("FileNotFoundException", log);
            Assert.Contains("Replace Failed", log);
            Assert.True(Directory.Exists(Path.Combine(dir, "xdg", "Cache2.1")));
        }
    }
}
