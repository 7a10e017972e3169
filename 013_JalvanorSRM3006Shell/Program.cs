using System;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// The program's start.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the shell application: services, shell window, modules, then the window until it
        /// is closed.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new ShellApplication().Run();
        }
    }
}
