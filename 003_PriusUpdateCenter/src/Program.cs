/*
 * Runs the PriusUpdateCenter form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace PriusUpdateCenter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new PriusUpdateCenter());
        }
    }
}
