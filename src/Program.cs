/*
 * Enables visual styles, keeps the newer GDI text rendering as default, and runs Form1 until that
 * main window closes.
 */
using System;
using System.Windows.Forms;

namespace FindInMidi
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
