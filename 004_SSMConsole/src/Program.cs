using System;
using System.Windows.Forms;
using Utility;

namespace SSMConsole
{
    static class Program
    {
        /// <summary>
        /// The console: the main window does the rest when it loads.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SCMLog.Log.Info("Console start");
            Application.Run(new SSMConsoleMainUI());
        }
    }
}
