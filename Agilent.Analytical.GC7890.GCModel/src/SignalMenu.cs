/*
 * A row control that offers a drop-down of signal sources and a save check box. The list is a
 * leading "-" entry, one entry per detector of the given GC, then a trailing test plot entry.
 * SetMenu rebuilds the list and tries to keep the earlier choice, and SetSelection and
 * GetSelection convert between the drop-down and a DriverSignalSpecification. The m_setting
 * counter mutes SelectionChanged while the code itself changes the items or the selection, so only
 * changes made in the drop-down raise the event. Zero info from the last SetSelection is carried
 * unchanged into GetSelection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// One row of the signal page: a drop-down of the signals the GC can deliver (none, each
    /// detector's signal, the test plot) and whether the data are saved.
    /// </summary>
    public class SignalMenu : UserControl
    {
        public class SelectionEventArgs : EventArgs
        {
            public SelectionEventArgs(SignalSourceInfo selection)
            {
                Selection = selection;
            }

            public SignalSourceInfo Selection { get; private set; }
        }

        /// <summary>A choice of the drop-down.</summary>
        private class Choice
        {
            public SignalSourceInfo Source;
            public string Text;
            public override string ToString() { return Text; }
        }

        private readonly ComboBox m_combo = new ComboBox();
        private readonly CheckBox m_save = new CheckBox();
        private int m_position;
        private bool m_backSample;
        /// <summary>
        /// Kept from SetSelection so that GetSelection can hand it back unchanged; when it is null,
        /// GetSelection builds a new empty one.
        /// </summary>
        private SubscribeToDataRequestZeroInfo m_zeroes;
        /// <summary>
        /// Above zero while FillChoices or Select runs, and OnComboChanged ignores changes then.
        /// Each increment is undone in a finally block, so an exception cannot leave the event
        /// muted.
        /// </summary>
        private int m_setting;

        public event EventHandler<SelectionEventArgs> SelectionChanged;

        public SignalMenu()
        {
            m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_combo.Location = new Point(2, 2);
            m_combo.Width = 220;
            m_combo.SelectedIndexChanged += OnComboChanged;
            m_save.Location = new Point(230, 2);
            m_save.Width = 20;
            Controls.Add(m_combo);
            Controls.Add(m_save);
            Size = new Size(256, 26);
            // With no GC the list holds only "-" and the test plot.
            FillChoices(null);
        }

        /// <summary>1-based signal number.</summary>
        public int Position { get { return m_position; } }

        /// <summary>True if this signal belongs to the back sample of dual injections.</summary>
        public bool BackSample
        {
            get { return m_backSample; }
            set { m_backSample = value; }
        }

        /// <summary>Fills the drop-down with the signals of a GC for signal number position.</summary>
        public void SetMenu(GasChromatograph gc, int position)
        {
            m_position = position;
            // Read before FillChoices clears the items, because clearing loses the selected item.
            SignalSourceInfo current = Current;
            FillChoices(gc);
            Select(current);
        }

        private void FillChoices(GasChromatograph gc)
        {
            m_setting++;
            try
            {
                m_combo.Items.Clear();
                m_combo.Items.Add(new Choice { Source = Make(SignalSourceModuleID.None), Text = "-" });
                if (gc != null)
                {
                    foreach (GCDetector det in gc.Detectors)
                    {
                        // Id 0 maps to the front detector and 1 to the back detector. Every other
                        // id maps to the third detector, so two detectors with ids 2 and 3 would
                        // give the same source.
                        SignalSourceModuleID id = det.Id == 0 ? SignalSourceModuleID.FrontDetectorSignal
                            : det.Id == 1 ? SignalSourceModuleID.BackDetectorSignal : SignalSourceModuleID.SOURCE_THIRD_DET;
                        m_combo.Items.Add(new Choice { Source = Make(id), Text = det.Name });
                    }
                }
                // The test plot is always the last entry. With no detectors it is therefore at
                // index 1, which is what SelectFirstSignal relies on.
                m_combo.Items.Add(new Choice { Source = MethodSupplement.MakeDefaultSignal(), Text = "Test plot" });
            }
            finally
            {
                m_setting--;
            }
        }

        private static SignalSourceInfo Make(SignalSourceModuleID id)
        {
            // Only P0 varies between entries, and Select matches on P0 and P1.
            return new SignalSourceInfo { P0 = id, P1 = SignalSourceSubSystemID.DATA_CHANNEL, P2 = SignalSourceSignalID.UNKNOWN, P3 = 0 };
        }

        private SignalSourceInfo Current
        {
            get
            {
                Choice c = m_combo.SelectedItem as Choice;
                return c == null ? null : c.Source;
            }
        }

        private void Select(SignalSourceInfo source)
        {
            m_setting++;
            try
            {
                int index = 0;
                // A null source or a source with no match leaves index 0, the "-" entry. For
                // example, a source whose P0 is BackDetectorSignal selects the detector whose Id
                // is 1, whatever its P2 and P3 are.
                for (int i = 0; source != null && i < m_combo.Items.Count; i++)
                {
                    Choice c = (Choice)m_combo.Items[i];
                    if (c.Source.P0 == source.P0 && c.Source.P1 == source.P1)
                    {
                        index = i;
                        break;
                    }
                }
                if (m_combo.Items.Count > 0)
                {
                    m_combo.SelectedIndex = index;
                }
            }
            finally
            {
                m_setting--;
            }
        }

        public void SetSelection(DriverSignalSpecification signal)
        {
            Select(signal);
            // The box is checked only for a non-null signal that is flagged as saved.
            m_save.Checked = signal != null && signal.isSaved;
            m_zeroes = signal == null ? null : signal.zeroes;
        }

        /// <summary>The selected signal with its save flag, or null if none is selected.</summary>
        public DriverSignalSpecification GetSelection()
        {
            SignalSourceInfo current = Current;
            // The "-" entry counts as no selection, just like an empty one.
            if (current == null || current.P0 == SignalSourceModuleID.None)
            {
                return null;
            }
            return new DriverSignalSpecification(current, m_save.Checked, m_zeroes ?? new SubscribeToDataRequestZeroInfo());
        }

        public string GetSignalDescription()
        {
            Choice c = m_combo.SelectedItem as Choice;
            return c == null ? string.Empty : c.Text;
        }

        public bool IsSignalSelected()
        {
            SignalSourceInfo current = Current;
            return current != null && current.P0 != SignalSourceModuleID.None;
        }

        /// <summary>Selects the first real signal (the first detector, else the test plot).</summary>
        public void SelectFirstSignal()
        {
            if (m_combo.Items.Count > 1)
            {
                // This runs outside the m_setting guard, so unlike SetSelection it raises
                // SelectionChanged whenever the index actually changes.
                m_combo.SelectedIndex = 1;
            }
        }

        private void OnComboChanged(object sender, EventArgs e)
        {
            if (m_setting > 0)
            {
                return;
            }
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            EventHandler<SelectionEventArgs> handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionEventArgs(Current));
            }
        }
    }
}
