using System;
using System.Windows.Forms;

namespace BQ2415x11
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. Started with the argument -testmode, the
        /// Tools menu offers test mode and script files (read by the BQ24185 constructor).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BQ24185());
        }
    }
}
