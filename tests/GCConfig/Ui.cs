using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.GCConfig
{
    /// <summary>Runs editor code on an STA thread of its own and closes the message boxes it raises.</summary>
    public static class Ui
    {
        public static void Run(Action body)
        {
            Exception error = null;
            Thread ui = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("a dialog did not close");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Shows <paramref name="form"/> modally, runs <paramref name="user"/> inside its loop,
        /// closes every message box that follows (their texts go to <paramref name="messages"/>)
        /// and closes the form if the user step left it open.
        /// </summary>
        public static DialogResult Dialog(Form form, Action<Form> user, System.Collections.Generic.List<string> messages = null)
        {
            bool done = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm" && !open.InvokeRequired)
                    {
                        if (messages != null)
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        open.Close();
                        return;
                    }
                }
                if (!done)
                {
                    done = true;
                    form.BeginInvoke((Action)(() => user(form)));
                }
                else if (form.Visible)
                    form.Close();
            };
            timer.Start();
            DialogResult result = form.ShowDialog();
            timer.Stop();
            return result;
        }
    }
}
