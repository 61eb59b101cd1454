/*
 * Forcibly ends every local process with the given name, one by one.
 */
using System.Diagnostics;

namespace KillExisting
{
    class Program
    {
        static void Main(string[] args)
        {
            Process[] ps = Process.GetProcessesByName("TraderWorkstation");
            foreach (var i in ps)
            {
                // An unhandled exception here stops the loop, leaving later matches running.
                i.Kill();
            }
        }
    }
}
