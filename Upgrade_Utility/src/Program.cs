using System;
using System.Windows.Forms;

namespace Upgrade_Utility
{
    static class Program
    {
        /// <summary>
        /// Started by the main program as UpdateUtil.exe with the install mode as a number
        /// (EnumInstallMode: 0 = setup, 1 = replace).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new frmUpdate(Convert.ToInt32(args[0])));
        }
    }
}
