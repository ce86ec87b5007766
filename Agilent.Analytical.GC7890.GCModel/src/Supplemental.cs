/*
 * Keeps a detector's makeup flow and its constant total flow (column flow plus makeup) consistent,
 * and moves them between UI controls and DetectorMethodSetpoints. MakeupFlowWrapper drives plain
 * check boxes and text boxes. MakeupActualsFlowWrapper drives SetpointAndActual controls and also
 * shows actual values from status. In both, SetMakeup stores the detector that the validation
 * handlers and SetMakeupActual read, so it must run first. With a capillary column the user may
 * edit either flow and the other is derived by adding or subtracting the column flow; otherwise
 * the total control is disabled and zeroed.
 */
using System;
using System.Windows.Forms;
using static Agilent.Analytical.GC7890.GCLists;
using System.Drawing;
using Agilent.Analytical.UIShared; // for QPInfo, Quantity

namespace Agilent.Analytical.GC7890.GCModel
{
    public class MakeupFlowWrapper
    {
        /// <summary>
        /// Private, so instances come only from the constructors taking controls.
        /// </summary>
        private MakeupFlowWrapper()
        {
        }
        private UIShared.SetpointAndActual spactMakeup;
        private UIShared.SetpointAndActual spactConstCol;
        private CheckBox chkMakeup;
        private CheckBox chkConstCol;
        private TextBox txtMakeup;
        private TextBox txtConstCol;
        private QuantityProvider qtyProvider;


        private GCDetector m_gcDetector;

        /// <summary>
        /// Read-only boxes get the Control background and editable ones the Window background.
        /// </summary>
        private void SetReadOnly(TextBox textBox, bool isReadonly)
        {
            textBox.ReadOnly = isReadonly;
            qtyProvider.SetBackground(textBox, isReadonly ? SystemColors.Control : SystemColors.Window);
        }

        public MakeupFlowWrapper(UIShared.SetpointAndActual spactMakeup, UIShared.SetpointAndActual spactConstCol, QuantityProvider qtyProvider)
        {
            this.spactMakeup = spactMakeup;
            this.spactConstCol = spactConstCol;
            this.qtyProvider = qtyProvider;
        }

        /// <summary>
        /// Only this constructor sets the check boxes and text boxes that GetMakeup and SetMakeup
        /// use.
        /// </summary>
        public MakeupFlowWrapper(CheckBox chkMakeup, CheckBox chkConstCol,
                                TextBox txtMakeup, TextBox txtConstCol, QuantityProvider qtyProvider)
        {
            this.chkMakeup = chkMakeup;
            this.chkConstCol = chkConstCol;
            this.txtMakeup = txtMakeup;
            this.txtConstCol = txtConstCol;
            this.qtyProvider = qtyProvider;
        }

        public void GetMakeup(Agilent.Analytical.WS7890.Client.DetectorMethodSetpoints setpoints)
        {
            setpoints.Makeup = chkMakeup.Checked ? Agilent.Analytical.WS7890.Client.OnOffState.On : Agilent.Analytical.WS7890.Client.OnOffState.Off;
            setpoints.ConstantTotalFlow = chkConstCol.Checked;
            // Only one flow is stored: with constant total checked MakeupFlow takes the total
            // field (a total of 30 gives 30), otherwise the makeup field.
            setpoints.MakeupFlow = qtyProvider.GetRawValue(chkConstCol.Checked ? txtConstCol : txtMakeup);
        }

        public void SetMakeup(GCDetector gcDetector)
        {
            m_gcDetector = gcDetector;
            Agilent.Analytical.WS7890.Client.DetectorMethodSetpoints setpoints = m_gcDetector.Method.Setpoints;
            chkMakeup.Checked = setpoints.Makeup == Agilent.Analytical.WS7890.Client.OnOffState.On;
            qtyProvider.SetRawValue(txtMakeup, setpoints.MakeupFlow);
            if (m_gcDetector.CheckForCapillaryColumn())
            {
                // Wires the total check box and both text boxes so that editing either value
                // recalculates the other.
                chkConstCol.CheckedChanged += chkConstCol_CheckedChanged;
                txtConstCol.Validated += txtMakeup_Validated;
                txtMakeup.Validated += txtMakeup_Validated;

                chkConstCol.Enabled = true;
                chkConstCol.Checked = setpoints.ConstantTotalFlow;
                SetReadOnly(txtConstCol, !setpoints.ConstantTotalFlow);
                qtyProvider.SetRawValue(txtConstCol, setpoints.MakeupFlow);
                // Recomputes the field not being edited. With ConstantTotalFlow true, MakeupFlow
                // 30 and column flow 5, makeup shows 25; with it false and MakeupFlow 20, the
                // total shows 25.
                txtMakeup_Validated(setpoints.ConstantTotalFlow ? txtConstCol : txtMakeup, null);
            }
            else
            {
                // Without a capillary column the handlers are detached and the total field is made
                // read-only, unchecked and zero.
                chkConstCol.CheckedChanged -= chkConstCol_CheckedChanged;
                txtConstCol.Validated -= txtMakeup_Validated;
                txtMakeup.Validated -= txtMakeup_Validated;

                SetReadOnly(txtMakeup, false);
                SetReadOnly(txtConstCol, true);

                chkConstCol.Enabled = false;
                chkConstCol.Checked = false;
                qtyProvider.SetRawValue(txtConstCol, 0);
            }
            // The original caption is kept in Tag on the first call, so later calls replace the
            // gas name instead of appending it; "Makeup" with gas text G becomes "Makeup (G)".
            if (chkMakeup.Tag == null)
            {
                chkMakeup.Tag = chkMakeup.Text;
            }
            chkMakeup.Text = String.Format("{1} ({0})", GasIds.Display(m_gcDetector.VariableConfiguration.MakeupGas), chkMakeup.Tag);
        }

        void chkConstCol_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two fields stays editable.
            if (chkConstCol.Checked)
            {
                SetReadOnly(txtMakeup, true);
                SetReadOnly(txtConstCol, false);
            }
            else
            {
                SetReadOnly(txtMakeup, false);
                SetReadOnly(txtConstCol, true);
            }
            // The parent editor, if it is a GCComponentEditor, is told its state changed.
            GCComponentEditor editor = chkConstCol.Parent as GCComponentEditor;
            if (editor != null)
                editor.OnStateChanged(e);
        }

        void txtMakeup_Validated(object sender, EventArgs e)
        {
            double colFlow = m_gcDetector.CalculateColumnFlow(); // only meaningful if validated -- otherwise Quantity parse will throw exception
            if (sender == txtMakeup)
            {
                // Editing makeup sets total = makeup + column flow, for example 20 + 5 = 25.
                qtyProvider.SetRawValue(txtConstCol, qtyProvider.GetRawValue(txtMakeup) + colFlow);
            }
            else if (sender == txtConstCol)
            {
                double constColVal = qtyProvider.GetRawValue(txtConstCol);
                // Editing total sets makeup = total − column flow, for example 25 − 5 = 20, or 0
                // when total roughly equals column flow.
                qtyProvider.SetRawValue(txtMakeup, QPInfo.ApproximatelyEqual(constColVal, colFlow) ? 0 : qtyProvider.GetRawValue(txtConstCol) - colFlow);
            }
        } // txtMakeup_Validated
    }

    /// <summary>
    /// Same makeup and total logic as MakeupFlowWrapper, but on SetpointAndActual controls whose
    /// on/off state replaces the check boxes; it also shows actual flows.
    /// </summary>
    public class MakeupActualsFlowWrapper
    {
        private MakeupActualsFlowWrapper()
        {
        }

        private UIShared.SetpointAndActual spactMakeup;
        private UIShared.SetpointAndActual spactConstCol;
        private QuantityProvider qtyProvider;


        private GCDetector m_gcDetector;

        public MakeupActualsFlowWrapper(UIShared.SetpointAndActual spactMakeup, UIShared.SetpointAndActual spactConstCol, QuantityProvider qtyProvider)
        {
            this.spactMakeup = spactMakeup;
            this.spactConstCol = spactConstCol;
            this.qtyProvider = qtyProvider;
        }

        public void GetMakeup(Agilent.Analytical.WS7890.Client.DetectorMethodSetpoints setpoints)
        {
            setpoints.Makeup = spactMakeup.SetpointTurnedOn ? Agilent.Analytical.WS7890.Client.OnOffState.On : Agilent.Analytical.WS7890.Client.OnOffState.Off;
            setpoints.ConstantTotalFlow = spactConstCol.SetpointTurnedOn;
            // MakeupFlow comes from the total control's setpoint when constant total is on,
            // otherwise from the makeup control's setpoint.
            setpoints.MakeupFlow = (setpoints.ConstantTotalFlow ? spactConstCol : spactMakeup).Setpoint;
        }

        public void SetMakeup(GCDetector gcDetector)
        {
            m_gcDetector = gcDetector;
            Agilent.Analytical.WS7890.Client.DetectorMethodSetpoints setpoints = m_gcDetector.Method.Setpoints;
            spactMakeup.SetpointTurnedOn = setpoints.Makeup == Agilent.Analytical.WS7890.Client.OnOffState.On;
            spactMakeup.Setpoint = setpoints.MakeupFlow;
            if (m_gcDetector.CheckForCapillaryColumn())
            {
                // The total control's on/off event and both setpoint boxes are wired, as in
                // MakeupFlowWrapper.
                spactConstCol.SetpointOnOff += new SetpointOnOffEvent(chkConstCol_CheckedChanged);
                spactConstCol.SetpointTextBox.Validated += txtMakeup_Validated;
                spactMakeup.SetpointTextBox.Validated += txtMakeup_Validated;

                spactConstCol.SetpointEnabled = true;
                spactConstCol.SetpointTurnedOn = setpoints.ConstantTotalFlow;
                spactConstCol.Setpoint = setpoints.MakeupFlow;
                // Derives the other setpoint from the one in use, for example total 30 with column
                // flow 5 gives makeup 25.
                txtMakeup_Validated(setpoints.ConstantTotalFlow ? spactConstCol.SetpointTextBox : spactMakeup.SetpointTextBox, null);
            }
            else
            {
                spactConstCol.SetpointOnOff -= new SetpointOnOffEvent(chkConstCol_CheckedChanged);
                spactConstCol.SetpointTextBox.Validated -= txtMakeup_Validated;
                spactMakeup.SetpointTextBox.Validated -= txtMakeup_Validated;

                // Without a capillary column the total setpoint is disabled, off and zero.
                spactConstCol.SetpointEnabled = false;
                spactConstCol.SetpointTurnedOn = false;
                spactConstCol.Setpoint = 0;
            }
            // The original setpoint text is cached in Tag so the gas name is replaced and not
            // appended on later calls.
            if (spactMakeup.Tag == null)
            {
                spactMakeup.Tag = spactMakeup.SetpointText;
            }
            spactMakeup.SetpointText = String.Format("{1} ({0})", GasIds.Display(m_gcDetector.VariableConfiguration.MakeupGas), spactMakeup.Tag);
        }

        /// <summary>
        /// Needs SetMakeup first for m_gcDetector. The total actual is makeup actual plus the flow
        /// of the column on the detector's first connection (20 + 5 = 25); a negative index means
        /// no column, so only makeup is shown.
        /// </summary>
        public void SetMakeupActual(Agilent.Analytical.WS7890.Client.StatusEx statusEx)
        {
            double makeupActual = statusEx.status.Detector[m_gcDetector.Id].EPC.Makeup_Actual;
            int colIndex = m_gcDetector.GetConnectedColumn(m_gcDetector.ConnectionId(0));
            spactMakeup.Actual = makeupActual;
            spactConstCol.Actual = makeupActual + (colIndex < 0 ? 0 : statusEx.status.ColumnFlow[colIndex]);
        }

        private void SetReadOnly(TextBox textBox, bool isReadonly)
        {
            textBox.ReadOnly = isReadonly;
            qtyProvider.SetBackground(textBox, isReadonly ? SystemColors.Control : SystemColors.Window);
        }

        private void chkConstCol_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one setpoint box is editable, chosen by the total control's on/off state.
            SetReadOnly(spactMakeup.SetpointTextBox, spactConstCol.SetpointTurnedOn);
            SetReadOnly(spactConstCol.SetpointTextBox, !spactConstCol.SetpointTurnedOn);
            GCComponentEditor editor = spactConstCol.Parent as GCComponentEditor;
            if (editor != null)
                editor.OnStateChanged(e);
        }

        private void txtMakeup_Validated(object sender, EventArgs e)
        {
            double colFlow = m_gcDetector.CalculateColumnFlow(); // only meaningful if validated -- otherwise Quantity parse will throw exception
            if (sender == spactMakeup.SetpointTextBox)
            {
                // Editing makeup sets total = makeup + column flow.
                spactConstCol.Setpoint = spactMakeup.Setpoint + colFlow;
            }
            else if (sender == spactConstCol.SetpointTextBox)
            {
                double constColVal = spactConstCol.Setpoint;
                // Editing total sets makeup = total − column flow, or 0 when the two are roughly
                // equal.
                spactMakeup.Setpoint = QPInfo.ApproximatelyEqual(constColVal, colFlow) ? 0 : spactConstCol.Setpoint - colFlow;
            }
        } // txtMakeup_Validated
    }
}
