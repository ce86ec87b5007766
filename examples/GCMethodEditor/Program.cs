// Example: the GC method and configuration editors (009) against a GC reached over SOAP, by
// default the device stand-in (stubs/GCDevice) on this machine.
// Usage: mono GCMethodEditor.exe [url] [--check]
//   url      the GC's web service (default http://localhost:9110/)
//   --check  no window: load the GC, build the editors, download the method, read it back,
//            print the summary and exit (0 = the method came back as sent).
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace GCMethodEditorExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string url = GCEditorHost.DefaultUrl;
            bool check = false;
            foreach (string a in args)
            {
                if (a == "--check") check = true;
                else url = a;
            }
            GCEditorHost host = new GCEditorHost(url);
            host.Own();
            // As the driver does: the editors (ColumnConfig's Lock button, ...) follow the GC's model.
            Utility.SetSavedModelNumber(host.Client.GetID(null).Model);
            if (check)
            {
                return Check(host);
            }
            Application.EnableVisualStyles();
            Application.Run(new EditorForm(host));
            return 0;
        }

        /// <summary>Loads, edits nothing, downloads and compares what the GC holds afterwards.</summary>
        private static int Check(GCEditorHost host)
        {
            GasChromatograph gc = host.Load();
            using (Form form = new Form())
            {
                MethodEditor editor = new MethodEditor();
                editor.Dock = DockStyle.Fill;
                form.Controls.Add(editor);
                form.Size = new Size(1000, 700);
                form.CreateControl();
                editor.Setup(gc, false);
                editor.Extract();
                host.SendMethod(gc);
                GasChromatograph back = host.Load();
                // Only the method goes to the GC; supplement and configuration stay with the host.
                AuditTrailEntryType[] diff = Array.FindAll(gc.GetAuditTrail(back).AuditTrailEntryType, e => e.Name.StartsWith("GCContextualMethod/method"));
                Console.WriteLine(back.ReportParameters());
                Console.WriteLine("Differences after download: " + diff.Length);
                foreach (AuditTrailEntryType e in diff)
                {
                    Console.WriteLine("  {0}: {1} -> {2}", e.Name, e.OldValue, e.NewValue);
                }
                return diff.Length == 0 ? 0 : 1;
            }
        }
    }

    /// <summary>Window with the method editor and the configuration editor of one GC.</summary>
    public class EditorForm : Form
    {
        private readonly GCEditorHost m_host;
        private readonly TabControl m_tabs = new TabControl();
        private readonly MethodEditor m_methodEditor = new MethodEditor();
        private readonly ConfigEditor m_configEditor = new ConfigEditor();
        private readonly Timer m_statusTimer = new Timer();
        private GasChromatograph m_gc;

        public EditorForm(GCEditorHost host)
        {
            m_host = host;
            Text = "GC method editor - " + host.Client.Url;
            Size = new Size(1100, 800);
            TabPage methodPage = new TabPage("Method");
            TabPage configPage = new TabPage("Configuration");
            m_methodEditor.Dock = DockStyle.Fill;
            methodPage.Controls.Add(m_methodEditor);
            Button apply = new Button { Text = "Send configuration", Dock = DockStyle.Bottom, Height = 28 };
            apply.Click += delegate { SendConfiguration(); };
            m_configEditor.Dock = DockStyle.Fill;
            configPage.Controls.Add(m_configEditor);
            configPage.Controls.Add(apply);
            m_tabs.TabPages.Add(methodPage);
            m_tabs.TabPages.Add(configPage);
            m_tabs.Dock = DockStyle.Fill;
            Controls.Add(m_tabs);

            m_methodEditor.DownloadRequest += delegate { Download(); };
            m_methodEditor.UploadRequest += delegate { Upload(); };
            m_methodEditor.InstrumentAccessNotification += (s, e) => e.Cancel = !m_host.Owned;
            m_statusTimer.Interval = 2000;
            m_statusTimer.Tick += delegate { m_methodEditor.DistributeStatusInfo(m_host.Status()); };
            Load += delegate { Upload(); m_statusTimer.Start(); };
        }

        /// <summary>Reads the GC's method and configuration into both editors.</summary>
        private void Upload()
        {
            m_gc = m_host.Load();
            m_methodEditor.Setup(m_gc, false);
            m_configEditor.theMethodEditor = m_methodEditor;
            m_configEditor.GC = m_gc;
        }

        /// <summary>Sends the edited method to the GC.</summary>
        private void Download()
        {
            m_methodEditor.Extract();
            if (!m_methodEditor.CheckValidity())
            {
                MessageBox.Show(this, "The method has invalid values (marked pages).", Text);
                return;
            }
            m_host.SendMethod(m_gc);
            Upload();
        }

        private void SendConfiguration()
        {
            m_configEditor.Extract();
            m_host.SendConfiguration(m_gc);
            Upload();
        }
    }
}
