using System;
using System.Windows.Forms;

namespace BrideTor
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point: runs the lead-extraction window on an STA thread, as the browser,
        /// clipboard and common dialogs need.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WebLeadExtactor());
        }
    }
}
