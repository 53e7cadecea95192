/*
 * Starts the Windows Forms program with visual styles on, then runs FormMain until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace UHFA100_Demo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
