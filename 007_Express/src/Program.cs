/*
 * Starts the program: stores the startup folder in CommonValue.Global.ApplicationPath for later
 * use, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;
using E.Common;

namespace Express
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CommonValue.Global.ApplicationPath = Application.StartupPath;
            Application.Run(new frmMain());
        }
    }
}
