/*
 * Starts the program: one main window, Form1, on a single-threaded apartment as WinForms needs.
 */
using System;
using System.Windows.Forms;

namespace PelreNor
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
