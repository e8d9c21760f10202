/*
 * Starts the program, reading the settings from configuration before the main window is built so
 * every screen opened from it sees the configured values.
 */
using System;
using System.Windows.Forms;

namespace TELNOLOR
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            TELNOLOR_MDIParent.Load_Settings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TELNOLOR_MDIParent());
        }
    }
}
