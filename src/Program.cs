/*
 * Runs Form1 as the main window on an STA thread, with visual styles and GDI+ text rendering.
 */
using System;
using System.Windows.Forms;

namespace PeldaVia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
