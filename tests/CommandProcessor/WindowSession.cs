/*
 * Opens the program's main window on an STA thread of its own and feeds it command lines,
 * collecting what each line prints. Every call into the window goes through OnUi, which marshals
 * onto the window's thread and fails after the timeout instead of hanging. Run submits a line
 * followed by a quoted marker and waits for the marker to appear on a line of its own. Run then
 * cuts the output at the marker and strips the two echoed input lines. Each session also owns a
 * fresh temporary folder, deleted in Dispose after the window is closed.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using CommandWindow;

namespace Tests.CommandProcessor
{
    /// <summary>
    /// Opens the program's main window on a UI thread of its own and types lines into it the way
    /// its command line does.
    /// </summary>
    internal sealed class WindowSession : IDisposable
    {
        /// <summary>
        /// Limits every wait: for the window to open, for a marker, for the UI thread to run a call
        /// and for the thread to end.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private readonly Thread m_ui;
        /// <summary>
        /// Counts markers so each Run waits for a text no earlier Run has printed.
        /// </summary>
        private int m_marks;

        public WindowSession()
        {
            // A GUID keeps folders of sessions running in parallel apart.
            Folder = Path.Combine(Path.GetTempPath(), "cpwin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Set by the Shown handler on the UI thread; the constructor blocks on it so Window is
            // assigned and its handle exists before any BeginInvoke.
            var shown = new ManualResetEventSlim();
            m_ui = new Thread(() =>
            {
                Window = new MainWindow();
                Window.Shown += (s, e) => shown.Set();
                Application.Run(Window);
            });
            // Windows Forms windows need a single-threaded apartment thread.
            m_ui.SetApartmentState(ApartmentState.STA);
            // As a background thread it cannot keep the test process alive if the window never
            // closes.
            m_ui.IsBackground = true;
            m_ui.Start();
            if (!shown.Wait(Timeout))
            {
                throw new TimeoutException("the window did not open");
            }
        }

        public MainWindow Window { get; private set; }

        public string Folder { get; }

        public Agilent.MassSpectrometry.CommandProcessor CP => Window.CommandProcessor;

        /// <summary>
        /// Writes the text to a file in the session folder and returns its full path, for lines
        /// that take a file name.
        /// </summary>
        public string WriteFile(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Types the lines one by one, waiting for the command processor to finish each, and
        /// returns the transcript: each line as the window echoes it, then its output.
        /// </summary>
        public string Type(params string[] lines)
        {
            // Each line adds "> ", the line and a newline, followed by that line's output.
            string transcript = string.Empty;
            foreach (string line in lines)
            {
                transcript += "> " + line + Environment.NewLine + Run(line);
            }

            // One more marker on its own makes Type return only after the processor has worked
            // past the last line's marker; its output is discarded.
            Run(null);
            return transcript;
        }

        private string Run(string line)
        {
            // The first call uses mark1, the next mark2, and so on.
            string mark = "mark" + (++m_marks);
            // Output before this offset belongs to earlier lines and is not searched.
            int start = OnUi(() => Window.OutputText.Length);
            // Both lines are submitted in one call on the UI thread, so the marker is queued right
            // after the line.
            OnUi(() =>
            {
                if (line != null)
                {
                    Window.Submit(line);
                }

                // The marker is submitted as a quoted string so it prints on a line of its own
                // once the line before it has finished.
                Window.Submit("\"" + mark + "\"");
                return 0;
            });
            // Example: for output "> X\r\nr\r\n> \"mark1\"\r\nmark1\r\n", WaitFor returns
            // everything before "\r\nmark1\r\n". Adding back the newline completes the marker's
            // echo line, so it can be removed below.
            string output = WaitFor(Environment.NewLine + mark + Environment.NewLine, start) + Environment.NewLine;
            // Removes the first occurrence of the line's echo and of the marker's echo, leaving
            // only what the line printed, "r\r\n" in the example.
            foreach (string echo in new[] { "> " + line + Environment.NewLine, "> \"" + mark + "\"" + Environment.NewLine })
            {
                int at = output.IndexOf(echo, StringComparison.Ordinal);
                if (at >= 0)
                {
                    output = output.Remove(at, echo.Length);
                }
            }

            return output;
        }

        /// <summary>
        /// Polls the window's text until the given text appears at or after start, and returns what
        /// lies between start and it.
        /// </summary>
        public string WaitFor(string text, int start = 0)
        {
            DateTime end = DateTime.Now + Timeout;
            while (DateTime.Now < end)
            {
                string output = OnUi(() => Window.OutputText);
                // Ordinal search, so culture rules cannot match text that differs.
                int at = output.IndexOf(text, start, StringComparison.Ordinal);
                if (at >= 0)
                {
                    return output.Substring(start, at - start);
                }

                // Sleeping between polls leaves the UI thread free to append output.
                Thread.Sleep(20);
            }

            // The message includes the whole output so a failing test shows what the window
            // printed.
            throw new TimeoutException("no '" + text.Trim() + "' in:\n" + OnUi(() => Window.OutputText));
        }

        /// <summary>
        /// BeginInvoke with a bounded wait, unlike Invoke, turns a blocked UI thread into a
        /// TimeoutException.
        /// </summary>
        public T OnUi<T>(Func<T> f)
        {
            IAsyncResult r = Window.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(Timeout))
            {
                throw new TimeoutException("the window's thread is blocked");
            }

            return (T)Window.EndInvoke(r);
        }

        /// <summary>
        /// Closing the window ends Application.Run and so the thread, which Join waits for up to
        /// the timeout.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Window.BeginInvoke(new Action(Window.Close));
                m_ui.Join(Timeout);
            }
            finally
            {
                // The folder is removed even if closing fails; an IOException, for a file still
                // open, is ignored.
                try { Directory.Delete(Folder, true); } catch (IOException) { }
            }
        }
    }
}
