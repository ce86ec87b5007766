/*
 * Lets the user move counter names between an "available" list and a "selected" list using a
 * single button. The button's caption is the only record of which way the next move goes: clicking
 * a list sets the caption, and the button handler reads it back to decide the direction. The class
 * also implements the GC component editor interface, where only EnableEditing does any work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;

namespace CounterConfigurationEditor
{
    public partial class CounterConfigurationEditor : UserControl, Agilent.Analytical.GC7890.GCModel.IGCComponentEditor
    {
        public CounterConfigurationEditor()
        {
            // The list boxes and button are created here, so this call must come before any of
            // them is touched below.
            InitializeComponent();

            // Populate available counter list initially
            listAvailableCounters.Items.Add("Front Inlet Injections");
            listAvailableCounters.Items.Add("Back Inlet Injections");

            listSelectedCounters.Items.Add("Valve 1 Actuations");
            listSelectedCounters.Items.Add("Valve 2 Actuations");

            // Preselecting the first row lets the first button click move "Front Inlet Injections"
            // right away, matching the "Add -->" caption set next.
            listAvailableCounters.SelectedIndex = 0;
            btnAddRemove.Text = "Add -->";
        }

        #region IGCComponentEditor Members

        public void Extract()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        [System.CLSCompliant(false)]
        public Agilent.Analytical.GC7890.GCModel.GasChromatograph GC
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public string HelpTopic
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public string Label
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }


        public void EnableEditing(bool bEnabled)
        {
            // Passes this whole control and the flag to Utility.DoEnableEditing.
            Utility.DoEnableEditing(this, bEnabled);
        }

        public void Renew()
        {
        }

        public event EventHandler<EventArgs> StateChanged;

        public bool ReadOnlyMode { get; set; }

        public Agilent.Analytical.GC7890.GCModel.MethodEditor theMethodEditor { get; set; }

        public void DistributeStatusInfo(Agilent.Analytical.WS7890.Client.StatusEx statusEx)
        {
        }

        #endregion

        #region Event Handlers

        private void listSelectedCounters_Click(object sender, EventArgs e)
        {
            btnAddRemove.Text = "<-- Remove";
        }

        private void listAvailableCounters_Click(object sender, EventArgs e)
        {
            btnAddRemove.Text = "Add -->";
        }

        private void btnAddRemove_Click(object sender, EventArgs e)
        {
            // The direction follows the caption text exactly, so any change to the captions set
            // elsewhere must match these strings. For example, clicking the selected list shows
            // "<-- Remove", and the next button click moves that list's current row back.
            if (btnAddRemove.Text == "Add -->")
            {
                int nIndex = listAvailableCounters.SelectedIndex;
                // SelectedIndex is -1 when no row is selected, for example right after the
                // selected row was moved out, so nothing is moved.
                if (nIndex < 0)
                    return;
                object obj = listAvailableCounters.Items[nIndex];
                listAvailableCounters.Items.Remove(obj);
                // The item is added at the end of the other list, so moving it back does not
                // restore its earlier position.
                listSelectedCounters.Items.Add(obj);
            }
            else
            {
                int nIndex = listSelectedCounters.SelectedIndex;
                if (nIndex < 0)
                    return;
                object obj = listSelectedCounters.Items[nIndex];
                listSelectedCounters.Items.Remove(obj);
                listAvailableCounters.Items.Add(obj);
            }
        }

        #endregion

    }
}
