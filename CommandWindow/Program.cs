using System;
using System.Windows.Forms;

namespace CommandWindow
{
    /// <summary>
    /// The program's start: one main window that runs the command processor.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
        }
    }
}
