/*
 * Runs Form1 as the main window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace Auto_Shutdown_v2
{
    internal static class Program
    {
        [STAThread()]
        private static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
