using System;
using System.Collections.Generic;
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
        /// Runs <paramref name="show"/> (which shows a dialog modally) and runs the steps one per tick inside its loop
        /// (a step may open a nested dialog: the next steps run in that dialog's loop), answers OK to
        /// every message box that comes up (its text goes to <paramref name="messages"/>), and closes the
        /// dialogs the steps left open.
        /// </summary>
        public static DialogResult Dialog(Func<DialogResult> show, List<string> messages, params Action[] steps)
        {
            int next = 0;
            bool busy = false;
            Form stepForm = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm" && !open.InvokeRequired)
                    {
                        if (!open.Visible)
                            return;
                        if (messages != null)
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        // Answered with its OK button where it has one, else closed.
                        Button ok = null;
                        foreach (Control c in open.Controls)
                            if (c is Button && c.Text == "OK") ok = (Button)c;
                        if (ok != null) ok.PerformClick(); else open.Close();
                        return;
                    }
                    if (open.Visible) top = open;
                }
                // The next step waits until the last one has returned or has opened a dialog of its own.
                if (top == null || (busy && top == stepForm))
                    return;
                if (next < steps.Length)
                {
                    Action step = steps[next++];
                    busy = true;
                    stepForm = top;
                    top.BeginInvoke((Action)(() => { try { step(); } finally { busy = false; } }));
                }
                else if (!busy)
                    top.Close();
            };
            timer.Start();
            try { return show(); }
            finally { timer.Stop(); }
        }

        /// <summary>The open form of type T (a nested dialog).</summary>
        public static T Open<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T) return (T)f;
            throw new InvalidOperationException(typeof(T).Name + " is not open");
        }

        /// <summary>Sets a quantity box of a dialog in raw units through its QuantityProvider.</summary>
        public static void SetRaw(object dialog, string box, double raw)
        {
            Field<Agilent.Analytical.UIShared.QuantityProvider>(dialog, "qtyProvider").SetRawValue(Field<Control>(dialog, box), raw);
        }

        public static void Click(object dialog, string button)
        {
            Field<Button>(dialog, button).PerformClick();
        }
    }
}
