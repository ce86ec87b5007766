using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandWindow
{
    /// <summary>
    /// The command processor's host window: a command line and an output area. Typed lines run
    /// through PerformCmd, one after another, on the command-processor thread.
    /// </summary>
    public class MainWindow : Form
    {
        private readonly TextBox m_output;
        private readonly TextBox m_commandLine;
        private readonly CommandProcessor m_cp;
        /// <summary>
        /// Lines typed on the UI thread wait here until the command-processor thread takes them, so
        /// commands run one at a time in the order they were typed.
        /// </summary>
        private readonly BlockingCollection<string> m_lines = new BlockingCollection<string>();

        public MainWindow()
        {
            Text = "Command Window";
            Width = 700;
            Height = 450;

            m_output = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            m_commandLine = new TextBox { Dock = DockStyle.Bottom };
            m_commandLine.KeyDown += CommandLineKeyDown;
            Controls.Add(m_output);
            Controls.Add(m_commandLine);
            ActiveControl = m_commandLine;

            m_cp = new CommandProcessor(this);
            m_cp.MessageChanging += (sender, e) => ShowMessage(e.m_strMessage);
            m_cp.MenuChanging += CPMenuChanging;
            m_cp.displayDialogDelegate = ShowCPDialog;
            // Under Mono without a sound device each error beep leaves a thread spinning.
            m_cp.EnableErrorBeep(false);

            // MACRO prefixes a bare macro file name with _EXEPATH$, so it ends with a separator.
            string exePath = AppDomain.CurrentDomain.BaseDirectory;
            if (!exePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                exePath += Path.DirectorySeparatorChar;
            }

            m_cp.SetString("_EXEPATH$", exePath);
            m_cp.SetString("_HELPPATH$", exePath);
            m_cp.SetString("_HELPFILE$", string.Empty);
            m_cp.SetString("_METHPATH$", exePath);
            m_cp.SetString("_METHFILE$", string.Empty);

            // Completing the queue ends the consuming loop in RunCommands, so the command thread
            // finishes after the window closes. Being a background thread, it never keeps the
            // process alive on its own.
            FormClosed += (sender, e) => m_lines.CompleteAdding();
            Thread cpThread = new Thread(RunCommands) { IsBackground = true, Name = "Command processor" };
            // Forms and common dialogs shown from this thread need a single-threaded apartment.
            cpThread.SetApartmentState(ApartmentState.STA);
            cpThread.Start();
        }

        public CommandProcessor CommandProcessor
        {
            get { return m_cp; }
        }

        public string OutputText
        {
            get { return m_output.Text; }
        }

        /// <summary>
        /// Queues a typed line for the command-processor thread and shows it in the output.
        /// </summary>
        public void Submit(string line)
        {
            // The echo is written on the UI thread before the line is queued, so it appears above
            // any output from its command.
            AppendLine("> " + line);
            m_lines.Add(line);
        }

        private void CommandLineKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key press from reaching the single-line text box, which would
                // otherwise beep.
                e.SuppressKeyPress = true;
                Submit(m_commandLine.Text);
                m_commandLine.Clear();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Runs on the UI thread, so Escape reaches the processor even while the command
                // thread is inside PerformCmd.
                m_cp.Abort();
            }
        }

        private void RunCommands()
        {
            foreach (string line in m_lines.GetConsumingEnumerable())
            {
                // Every failure is reported and the loop goes on, so one bad command does not end
                // the command thread. Processor errors show their own message text.
                try
                {
                    m_cp.PerformCmd(line);
                }
                catch (CommandProcessorException ex)
                {
                    ShowMessage(ex.GetCPErrorMessage);
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// An empty message only erases the message line, so the output log skips it.
        /// </summary>
        private void ShowMessage(string message)
        {
            // Messages can still arrive from the command thread after the window is disposed, and
            // those are dropped.
            if (IsDisposed || string.IsNullOrEmpty(message))
            {
                return;
            }

            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the command thread keeps running while the UI
                // appends the text.
                BeginInvoke(new Action<string>(AppendLine), message);
            }
            else
            {
                AppendLine(message);
            }
        }

        private void AppendLine(string text)
        {
            m_output.AppendText(text + Environment.NewLine);
        }

        private void CPMenuChanging(CommandProcessor sender, MenuChangeEventArgs e)
        {
            // Invoke waits, so the new menu is in place before the command processor goes on.
            Invoke(new Action(() =>
            {
                // The old strip is removed only when it is being replaced, and the new one is
                // added only once. A null menu just clears MainMenuStrip.
                if (MainMenuStrip != null && MainMenuStrip != e.m_MainMenu)
                {
                    Controls.Remove(MainMenuStrip);
                }

                if (e.m_MainMenu != null && !Controls.Contains(e.m_MainMenu))
                {
                    Controls.Add(e.m_MainMenu);
                }

                MainMenuStrip = e.m_MainMenu;
            }));
        }

        private DialogResult ShowCPDialog(DisplayDialogEventArgs e)
        {
            if (e.Dialog != null)
            {
                if (e.IsModal)
                {
                    return e.Dialog.ShowDialog(e.Parent);
                }

                e.Dialog.Show(e.Parent);
                // A modeless dialog has no result yet.
                return DialogResult.None;
            }

            if (e.CommonDialog != null)
            {
                return e.CommonDialog.ShowDialog(e.Parent);
            }

            return MessageBox.Show(e.Parent, e.Message, e.Title, e.Buttons, e.Icon);
        }
    }
}
