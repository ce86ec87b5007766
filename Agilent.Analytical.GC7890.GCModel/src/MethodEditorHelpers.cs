using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>Shows a text (e.g. the list of method edits) in a window of its own.</summary>
    public static class Display
    {
        public static Form Start(string text, string title)
        {
            Form form = new Form();
            form.Text = title;
            form.Size = new Size(600, 400);
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = false;
            box.Dock = DockStyle.Fill;
            box.Text = text;
            form.Controls.Add(box);
            form.Show();
            return form;
        }
    }

    /// <summary>
    /// Starts the separate barcode wizard program (BarcodeWizard.exe beside this assembly) for a
    /// GC; does nothing if it is not installed.
    /// </summary>
    public static class BarcodeWizard
    {
        public static bool Run(string gcSerialNumber)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(BarcodeWizard).Assembly.Location), "BarcodeWizard.exe");
            if (!File.Exists(exe))
            {
                return false;
            }
            Process.Start(exe, gcSerialNumber);
            return true;
        }
    }
}
