/*
 * Edits two flow channels of a gas source: channel 0 in spactHeQuench and channel 1 in
 * spactN2Collision. SetCFT, called through Renew, loads each channel's on/off state, allowed range
 * and setpoint from m_info.source into the controls. Extract writes them back as ramps in
 * constant-flow mode. DistributeStatusInfo shows live actual flows from status. Edits reported by
 * the quantity provider or by the on/off switches are passed on through OnStateChanged.
 */
namespace Agilent.Analytical.GC7890.GCModel
{
    using System;
    using System.Windows.Forms;

    using Agilent.Analytical.UIShared;
    using Agilent.Analytical.WS7890.Client;

    public partial class QQQEditor : CFTComponentEditor
    {
        public string Description
        {
            // Reads channel 0's description from the current source, the same text SetCFT puts on
            // the group box caption.
            get { return m_info.source.Description (0); }
        }

        public QQQEditor ( )
        {
            InitializeComponent ( );
            btnDefault.Click += new EventHandler (btnDefault_Click);

            qtyProvider.StartupBinding ( );
            // Changes reported by the quantity provider are raised again as this editor's own
            // state change.
            qtyProvider.StateChanged += new EventHandler<EventArgs> (qtyProvider_StateChanged);
        }

        public override Agilent.Analytical.GC7890.GCModel.MethodEditor theMethodEditor
        {
            get { return base.theMethodEditor; }
            set
            {
                base.theMethodEditor = value;
                // Each assignment applies the offline look to both controls; DistributeStatusInfo
                // applies the online look once status arrives.
                SetupActuals (false);
            }
        }

        private void SetupActuals (bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel (isOnline, new[] { spactHeQuench, spactN2Collision }, qtyProvider);
        }

        /// <summary>
        /// Updates the control's display of the actual value.
        /// Units displayed according to qtyProvider, which is set at initialization
        /// </summary>
        /// <param name="statusEx">Current status that includes the actual value</param>
        public override void DistributeStatusInfo (StatusEx statusEx)
        {
            // Only spactHeQuench is checked because SetupActuals always styles both controls in
            // one call.
            if (!spactHeQuench.HasActual)
            {
                SetupActuals (true);
            }

            // When the status has no QQQ part, the previously shown actual values stay on screen.
            if (statusEx.status.QQQ != null)
            {
                // FlowHe goes to channel 0's control and FlowN2Ar to channel 1's, the same channel
                // order SetCFT and Extract use.
                spactHeQuench.Actual = statusEx.status.QQQ.FlowHe;
                spactN2Collision.Actual = statusEx.status.QQQ.FlowN2Ar;
            }
        }

        private void CheckBox_CheckStateChanged (object sender, EventArgs e)
        {
            OnStateChanged (e);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (m_info == null)
            {
                return;
            }

            // Defaults come only from a QQQEpc source; for any other source the button does
            // nothing.
            QQQEpc qqq = m_info.source as QQQEpc;
            if (qqq == null)
            {
                return;
            }

            // Only the setpoints change here; the source keeps its old values until Extract writes
            // them back.
            spactHeQuench.Setpoint  = qqq.DefaultFlowSetpoint(0);
            spactN2Collision.Setpoint = qqq.DefaultFlowSetpoint(1);
        }

        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);    // propogate event
        }

        /// <summary>
        /// Checks whether the values in the display controls are valid
        /// </summary>
        public override bool ValidateChildren ( )
        {
            // Validity is judged by the quantity provider alone, which limits both bound controls
            // to 0 to 1000 as set in the designer.
            bool areOK = qtyProvider.AreOK ( );
            return areOK;
        }

        /// <summary>
        /// Applies the values from the display control into the internal data members.
        /// </summary>
        public override void Extract ( )
        {
            ValidateChildren ( );
            // A read-only method is never written back.
            if (m_bReadOnlyMethod)
            {
                return;
            }

            // Both channels are written in constant-flow mode, whatever mode GetRamp reported in
            // SetCFT.
            const ColumnFlowModeEnum mode = ColumnFlowModeEnum.ConstantFlow;

            RampControl ramp = new RampControl();
            ramp.InitialValue = spactHeQuench.Setpoint;
            // A setpoint that is turned off is stored as OnOffState.Off, and its number is still
            // kept as InitialValue.
            ramp.State = spactHeQuench.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            m_info.source.SetRamp(ramp, 0, mode);

            ramp.InitialValue = spactN2Collision.Setpoint;
            ramp.State = spactN2Collision.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            m_info.source.SetRamp(ramp, 1, mode);
        }

        /// <summary>
        /// Fills the control fields with the values of interest that are
        /// in the corresponding list items of the Text and Data lists
        /// </summary>
        public override void Renew ( )
        {
            // Reloads from the stored m_info, so any control edits not yet extracted are
            // overwritten.
            SetCFT (m_info);
        }

        protected override void SetCFT (CFTInfo info)
        {
            // The controls are not refreshed for a read-only method.
            if (m_bReadOnlyMethod)
            {
                return;
            }

            // Unhook event handlers before setting the states
            spactHeQuench.SetpointOnOff -= new SetpointOnOffEvent(CheckBox_CheckStateChanged);
            // Without this, the state changes set below would reach OnStateChanged as if the user
            // had made them.
            spactN2Collision.SetpointOnOff -= new SetpointOnOffEvent(CheckBox_CheckStateChanged);

            GCGasSource source = info.source;

            grpParameters.Text = source.Description(0);

            spactHeQuench.SetpointText = source.ChannelName(0);
            spactN2Collision.SetpointText = source.ChannelName(1);
            // The button caption comes from a localized resource, not from the source.
            btnDefault.Text = u18N.QQQ_Reset;

            ColumnFlowModeEnum mode = ColumnFlowModeEnum.ConstantFlow;
            // mode is passed by ref so GetRamp can report the channel's mode; channel 1's read
            // reuses the same variable.
            RampControl ramp = source.GetRamp(0, ref mode);
            ValueRange flowRange = source.FlowRange(0);

            spactHeQuench.SetpointTurnedOn = ramp.State == OnOffState.On;
            // The range is applied before the setpoint, so the value is assigned under this
            // channel's own limits.
            spactHeQuench.SetSetpointRange(flowRange.Minimum, flowRange.Maximum);
            spactHeQuench.Setpoint = ramp.InitialValue;

            ramp = source.GetRamp(1, ref mode);
            flowRange = source.FlowRange(1);
            spactN2Collision.SetpointTurnedOn = ramp.State == OnOffState.On;
            spactN2Collision.SetSetpointRange(flowRange.Minimum, flowRange.Maximum);
            spactN2Collision.Setpoint = ramp.InitialValue;

            // Rehook event handlers after setting the states
            spactHeQuench.SetpointOnOff += new SetpointOnOffEvent(CheckBox_CheckStateChanged);
            spactN2Collision.SetpointOnOff += new SetpointOnOffEvent(CheckBox_CheckStateChanged);
        }
    }
}
