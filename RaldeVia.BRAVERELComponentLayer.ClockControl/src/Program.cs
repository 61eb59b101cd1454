using System;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ClockControl
{
    static class Program
    {
        /// <summary>
        /// Started by the main program as ClockControl.exe with one '$'-separated argument, which
        /// frmClock reads from Environment.CommandLine.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmClock());
        }
    }
}
