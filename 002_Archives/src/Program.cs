/*
 * Entry point that turns on visual styles, sets text rendering defaults, then runs Form1 until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Archives {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
