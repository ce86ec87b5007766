using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using Xunit;

namespace Tests.CommandProcessorEx
{
    [CollectionDefinition("CommandProcessorEx", DisableParallelization = true)]
    public class CommandProcessorExCollection
    {
    }

    /// <summary>
    /// A host the way the command window joins the command processor: the main window runs on a
    /// UI thread of its own, typed lines run on the calling thread, dialogs are shown on the
    /// window's thread, and the plug-in is installed by DLLINSTALL. Message boxes are answered
    /// from MessageBoxAnswers; other dialogs are driven by Answer.
    /// </summary>
    internal sealed class CpExHost : IDisposable
    {
        internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        private readonly Thread m_ui;
        private readonly List<string> m_messages = new List<string>();
        private readonly string m_startDirectory = Environment.CurrentDirectory;

        public CpExHost()
        {
            Folder = Path.Combine(Path.GetTempPath(), "cpex" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Folder);
            var shown = new ManualResetEventSlim();
            m_ui = new Thread(() =>
            {
                Window = new Form { Text = "CpEx host" };
                Window.Shown += (s, e) => shown.Set();
                Application.Run(Window);
            });
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.IsBackground = true;
            m_ui.Start();
            Assert.True(shown.Wait(Timeout), "the window did not open");

            CP = new Agilent.MassSpectrometry.CommandProcessor(Window);
            CP.MessageChanging += (s, e) => { lock (m_messages) { m_messages.Add(e.m_strMessage); } };
            CP.MenuChanging += (s, e) => Window.Invoke(new Action(() =>
            {
                Window.Controls.Add(e.m_MainMenu);
                Window.MainMenuStrip = e.m_MainMenu;
            }));
            CP.displayDialogDelegate = ShowDialog;
            CP.EnableErrorBeep(false);
            foreach (string name in new[] { "_EXEPATH$", "_HELPPATH$", "_METHPATH$" })
            {
                CP.SetString(name, Folder);
            }

            CP.SetString("_HELPFILE$", string.Empty);
            CP.SetString("_METHFILE$", string.Empty);
            Run("DLLINSTALL(\"" + typeof(DORMEREX.CommandProcessorEx).Assembly.Location + "\")");
        }

        public Form Window { get; private set; }

        public Agilent.MassSpectrometry.CommandProcessor CP { get; }

        /// <summary>
        /// A new folder, ending with a separator; also _EXEPATH$.
        /// </summary>
        public string Folder { get; }

        public Queue<DialogResult> MessageBoxAnswers { get; } = new Queue<DialogResult>();

        public List<string> MessageBoxes { get; } = new List<string>();

        /// <summary>
        /// Runs the lines and returns their non-empty messages, one a line.
        /// </summary>
        public string Run(params string[] lines)
        {
            int start;
            lock (m_messages)
            {
                start = m_messages.Count;
            }

            foreach (string line in lines)
            {
                CP.PerformCmd(line);
            }

            lock (m_messages)
            {
                return string.Join("\n", m_messages.Skip(start).Where(m => m.Length > 0));
            }
        }

        /// <summary>
        /// Writes the lines, CRLF-ended, to a macro file in Folder and loads it.
        /// </summary>
        public void Macros(params string[] lines)
        {
            string path = Path.Combine(Folder, "m" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".mac");
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
            Run("MACRO \"" + path + "\"");
        }

        public string Value(string name)
        {
            OBJ_BASECLASS value;
            Assert.True(CP.GetObject(name, out value), name + " is not set");
            return value.ToString();
        }

        public T Object<T>(string name) where T : OBJ_BASECLASS
        {
            OBJ_BASECLASS value;
            Assert.True(CP.GetObject(name, out value), name + " is not set");
            return Assert.IsType<T>(value);
        }

        /// <summary>
        /// When a dialog of type T (and the given title) opens (on any thread), runs act on its
        /// thread, as the user would.
        /// </summary>
        public void Answer<T>(Action<T> act, string title = null) where T : Form
        {
            new Thread(() =>
            {
                DateTime end = DateTime.Now + Timeout;
                while (DateTime.Now < end)
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (title == null || f.Text == title));
                    if (form != null)
                    {
                        form.BeginInvoke(new Action(() => act(form)));
                        return;
                    }

                    Thread.Sleep(20);
                }
            }) { IsBackground = true }.Start();
        }

        public static void Set(Control form, string name, string text)
        {
            form.Controls.Find(name, true).Single().Text = text;
        }

        public static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        public T OnUi<T>(Func<T> f)
        {
            return (T)Window.Invoke(f);
        }

        /// <summary>
        /// The menu item of the window's menu bar with the given text, at any depth.
        /// </summary>
        public ToolStripMenuItem MenuItem(string text)
        {
            return OnUi(() => Window.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(top => new[] { top }.Concat(top.DropDownItems.OfType<ToolStripMenuItem>()))
                .FirstOrDefault(item => item.Text == text));
        }

        private DialogResult ShowDialog(DisplayDialogEventArgs e)
        {
            if (e.Dialog != null)
            {
                return e.Dialog.ShowDialog(e.Parent);
            }

            if (e.CommonDialog != null)
            {
                return e.CommonDialog.ShowDialog(e.Parent);
            }

            MessageBoxes.Add(e.Message);
            return MessageBoxAnswers.Count > 0 ? MessageBoxAnswers.Dequeue() : DialogResult.OK;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_startDirectory;
            try
            {
                Window.BeginInvoke(new Action(Window.Close));
                m_ui.Join(Timeout);
            }
            finally
            {
                try { Directory.Delete(Folder, true); } catch (IOException) { }
            }
        }
    }
}
