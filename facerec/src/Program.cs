/*
 * Runs Form2 as the main window until that window closes.
 */
using System;
using System.Windows.Forms;

namespace facerec
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form2());
        }
    }
}
