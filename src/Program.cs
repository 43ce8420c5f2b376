/*
 * Turns on visual styles and GDI+ text rendering, then runs the message loop with a new frmMain as
 * its main window.
 */
using System;
using System.Windows.Forms;

namespace ArmA2ProjectOrganizer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
