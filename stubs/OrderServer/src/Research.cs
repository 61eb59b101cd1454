// The stand-in's research calls (a part of the partial class Server): the broker's calls that the workstation downloads
// at its logon and on the research calls window's Refresh (ResearchCall.gz in the folder of the logon reply's FTP
// directory), written at the start from ftp/ResearchCall.txt (one RESEARCH_CALLS row a line, '|' fields in the
// table's column order, then a trailer line, which the workstation's load leaves out as it does the masters').
using System.IO;
using System.IO.Compression;

namespace OrderServer
{
    public partial class Server
    {
        void ServeTheResearchCalls()
        {
            string root = DataFile(Setting("FtpRoot")), calls = Path.Combine(root, "ResearchCall.txt");
            string gz = Path.Combine(Directory.CreateDirectory(Path.Combine(root, Setting("FtpDirectory").TrimStart('/'))).FullName, "ResearchCall.gz");
            if (!File.Exists(calls) || File.Exists(gz) && File.GetLastWriteTimeUtc(gz) >= File.GetLastWriteTimeUtc(calls)) return;
            try
            {
                using (FileStream file = new FileStream(gz, FileMode.Create, FileAccess.Write, FileShare.None))
                using (GZipStream zip = new GZipStream(file, CompressionMode.Compress))
                {
                    byte[] text = File.ReadAllBytes(calls);
                    zip.Write(text, 0, text.Length);
                }
            }
            catch (IOException)
            {
                // another stand-in (a parallel test run) is writing the same file
            }
        }
    }
}
