/*
 * Entry point: enables visual styles, turns off compatible text rendering by default, and runs
 * MainForm.Instance as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ID3renamer
{
    static class Program
    {
        /// <summary>
        /// Die Hauptmethode für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(MainForm.Instance);
        }
    }
}
