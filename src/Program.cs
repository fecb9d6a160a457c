/*
 * Starts the Windows Forms application with visual styles on and runs the PRIBEMEX form until it
 * is closed.
 */
using System;
using System.Windows.Forms;

namespace Monitor
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PRIBEMEX());
        }
    }
}
