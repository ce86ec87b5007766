using System;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming;

namespace Tests.Als
{
    /// <summary>Sampler configurations and access to the editors' designer fields.</summary>
    internal static class AlsTest
    {
        public static AlsSamplePrepConfig Config(bool front, bool back, bool tray, bool barcodeReader,
            double frontSyringe = 10, double backSyringe = 100)
        {
            return new AlsSamplePrepConfig(
                new[] { new AlsTowerConfig(front, frontSyringe, "", 16), new AlsTowerConfig(back, backSyringe, "", 16) },
                new AlsTrayConfig(tray, "", 150, barcodeReader));
        }

        public static AlsSamplePrepConfig Full()
        {
            return Config(true, true, true, true);
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void Raise(Control c, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks a button the way the user does: its Click event and the handler the designer wired.</summary>
        public static void Click(object owner, string button)
        {
            Button b = Field<Button>(owner, button);
            if (!b.Enabled)
                throw new InvalidOperationException(button + " is disabled");
            Raise(b, "OnClick");
        }

        /// <summary>Selects a step of the program list and clicks it, as the user does.</summary>
        public static void SelectStep(SamplerProgram editor, int index)
        {
            ListBox steps = Field<ListBox>(editor, "listProgramSteps");
            steps.SelectedIndex = index;
            Raise(steps, "OnClick");
        }

        /// <summary>The value an edit stands for, in user units, as the editor's QuantityProvider holds it.</summary>
        public static double Raw(object editor, string edit)
        {
            object provider = Field<object>(editor, "qtyProvider");
            return (double)provider.GetType().GetMethod("GetRawValue", new[] { typeof(Control) })
                .Invoke(provider, new object[] { Field<Control>(editor, edit) });
        }

        /// <summary>Enters a value (NaN: empties the edit) and leaves the edit, which raises its Validated event.</summary>
        public static void Enter(object editor, string edit, double value)
        {
            object provider = Field<object>(editor, "qtyProvider");
            Control c = Field<Control>(editor, edit);
            provider.GetType().GetMethod("SetRawValue", new[] { typeof(Control), typeof(double) })
                .Invoke(provider, new object[] { c, value });
            Raise(c, "OnValidated");
        }

        /// <summary>Types into a plain text box and leaves it.</summary>
        public static void Type(object owner, string textBox, string text)
        {
            Control c = Field<Control>(owner, textBox);
            c.Text = text;
            Raise(c, "OnValidated");
        }
    }
}
