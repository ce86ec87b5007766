/*
 * Shows one editable setpoint and one read-only actual value side by side. Both are kept as raw
 * numbers, and ShowValues turns them into display text. Specialize attaches a QPInfo for the
 * setpoint and registers the actual box with the QuantityProvider; the info supplies the
 * multiplier, offset, units and limits, and its change notifications trigger a refresh. Text typed
 * into the setpoint box is parsed back to raw on Validating and checked against the tighter of the
 * control's own range and the info's range. It is then either stored or rejected with the alarm
 * colour. A fixed three-column table lays out the caption or check box, the headers and the two
 * boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// A labelled setpoint box (optionally switched on and off by a check box) beside the
    /// matching actual value. Values are raw; a QuantityProvider (through IQuantityProvidee)
    /// supplies display multiplier, units and limits.
    /// </summary>
    public class SetpointAndActual : UserControl, IQuantityProvidee
    {
        /// <summary>
        /// Column 0 holds the caption or check box, column 1 the setpoint and column 2 the actual;
        /// row 0 is headers and row 1 is values.
        /// </summary>
        private readonly TableLayoutPanel m_table = new TableLayoutPanel();
        private readonly Label m_headerSetpoint = new Label();
        private readonly Label m_headerActual = new Label();
        private readonly Label m_label = new Label();
        private readonly CheckBox m_onOff = new CheckBox();
        private readonly TextBox m_setpoint = new TextBox();
        private readonly TextBox m_actual = new TextBox();
        private readonly ToolTip m_tip = new ToolTip();

        private QPInfo m_info;
        private QuantityProvider m_qp;
        private double m_setpointValue;
        private double m_actualValue;
        /// <summary>
        /// While off, a box shows its off message instead of the number.
        /// </summary>
        private bool m_setpointOn = true;
        private bool m_actualOn = true;
        private bool m_canTurnOff;
        private bool m_hasActual = true;
        private bool m_showHeaders;
        private bool m_showActualHeader = true;
        private SetpointLabelLocation m_labelLocation = SetpointLabelLocation.Left;

        public event SetpointOnOffEvent SetpointOnOff;

        public SetpointAndActual()
        {
            m_table.Dock = DockStyle.Fill;
            m_table.ColumnCount = 3;
            m_table.RowCount = 2;
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            // The header row starts at height 0, so headers stay hidden until ShowHeaders is set.
            m_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            m_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            m_headerSetpoint.AutoSize = m_headerActual.AutoSize = true;
            m_label.AutoSize = m_onOff.AutoSize = true;
            m_label.Anchor = m_onOff.Anchor = AnchorStyles.Left;
            m_actual.ReadOnly = true;
            m_actual.TabStop = false;
            m_actual.BorderStyle = BorderStyle.None;
            // A read-only, borderless, control-coloured box makes the actual value look like a
            // label.
            m_actual.BackColor = SystemColors.Control;
            m_setpoint.Width = m_actual.Width = 90;
            m_table.Controls.Add(m_headerSetpoint, 1, 0);
            m_table.Controls.Add(m_headerActual, 2, 0);
            m_table.Controls.Add(m_label, 0, 1);
            m_table.Controls.Add(m_setpoint, 1, 1);
            m_table.Controls.Add(m_actual, 2, 1);
            Controls.Add(m_table);

            // The check box drives SetpointTurnedOn. Its setter writes Checked back, and the
            // equality check there stops the loop.
            m_onOff.CheckedChanged += delegate { SetpointTurnedOn = m_onOff.Checked; };
            m_setpoint.Validating += OnSetpointValidating;
            Size = new Size(380, 48);
            // Shows text before any provider exists: raw zeros in the default format, with no
            // units.
            ShowValues();
        }

        #region values
        /// <summary>setpoint, raw units</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Setpoint
        {
            get { return m_setpointValue; }
            set
            {
                m_setpointValue = value;
                // Keeps the info's raw value in step with the setpoint stored here.
                if (m_info != null) { m_info.RawValue = value; }
                ShowValues();
            }
        }

        /// <summary>actual value, raw units</summary>
        [DefaultValue(0.0)]
        public double Actual
        {
            get { return m_actualValue; }
            set
            {
                m_actualValue = value;
                // The provider gets the raw value too, but ShowValues then rewrites the box text
                // using this control's own format.
                if (m_qp != null) { m_qp.SetRawValue(m_actual, value); }
                ShowValues();
            }
        }

        /// <summary>
        /// The control's own setpoint limits; LowLimit and HighLimit combine them with the info's
        /// limits.
        /// </summary>
        public double SetpointMinimum { get; set; } = double.MinValue;
        public double SetpointMaximum { get; set; } = double.MaxValue;
        public double ActualMinimum { get; set; } = double.MinValue;
        public double ActualMaximum { get; set; } = double.MaxValue;

        public void SetSetpointRange(double minimum, double maximum)
        {
            SetpointMinimum = minimum;
            SetpointMaximum = maximum;
        }

        private string m_setpointFormat = QPInfo.DefaultFormat;
        public string SetpointNumericFormat { get { return m_setpointFormat; } set { m_setpointFormat = value; ShowValues(); } }

        private string m_actualFormat = QPInfo.DefaultFormat;
        public string ActualNumericFormat { get { return m_actualFormat; } set { m_actualFormat = value; ShowValues(); } }

        private string m_setpointOff = "OFF";
        public string SetpointOffMessage { get { return m_setpointOff; } set { m_setpointOff = value; ShowValues(); } }

        private string m_actualOff = "OFF";
        public string ActualOffMessage { get { return m_actualOff; } set { m_actualOff = value; ShowValues(); } }

        [DefaultValue(true)]
        public bool SetpointTurnedOn
        {
            get { return m_setpointOn; }
            set
            {
                // Returning on no change ends the loop with the check box handler and stops
                // SetpointOnOff from firing twice.
                if (m_setpointOn == value) { return; }
                m_setpointOn = value;
                m_onOff.Checked = value;
                // The box stays disabled while ReadOnly is set, even when turned on.
                m_setpoint.Enabled = value && !ReadOnly;
                ShowValues();
                SetpointOnOffEvent handler = SetpointOnOff;
                if (handler != null) { handler(this, EventArgs.Empty); }
            }
        }

        [DefaultValue(true)]
        public bool ActualTurnedOn { get { return m_actualOn; } set { m_actualOn = value; ShowValues(); } }
        #endregion

        #region IQuantityProvidee
        public string NumericFormat
        {
            // Write-only. It sets both formats, and each one refreshes the display.
            set { SetpointNumericFormat = value; ActualNumericFormat = value; }
        }

        public void Specialize(QuantityProvider qtyProvider, QPInfo info)
        {
            // Unsubscribes from the previous info so its changes no longer refresh this control.
            if (m_info != null) { m_info.PropertyChanged -= OnInfoChanged; }
            m_info = info;
            m_info.PropertyChanged += OnInfoChanged;
            // the actual box is the provider's own, so its units and tooltip can be set there
            m_qp = qtyProvider;
            qtyProvider.SetUnitsType(m_actual, info.UnitsType);
            qtyProvider.SetRawValue(m_actual, m_actualValue);
            ShowValues();
        }

        private void OnInfoChanged(object sender, PropertyChangedEventArgs e)
        {
            ShowValues();
        }
        #endregion

        #region display
        private string Format(double raw, string format, QPInfo info)
        {
            // NaN means no value: the info's EmptyPrompt is shown, or an empty string without one.
            if (double.IsNaN(raw)) { return (info != null) ? (info.EmptyPrompt ?? string.Empty) : string.Empty; }
            // DisplayValue converts raw to display units; without an info the raw number is shown.
            double display = (info != null) ? info.DisplayValue(raw) : raw;
            string text = display.ToString(format);
            if ((info != null) && !string.IsNullOrEmpty(info.DisplayUnits)) { text += " " + info.DisplayUnits; }
            return text;
        }

        private string Format(double raw, string format)
        {
            return Format(raw, format, m_info);
        }

        private void ShowValues()
        {
            m_setpoint.Text = m_setpointOn ? Format(m_setpointValue, m_setpointFormat) : m_setpointOff;
            // The actual box uses the info the provider holds for it when there is one, and
            // otherwise the setpoint's info.
            QPInfo actualInfo = (m_qp != null) ? (m_qp.InfoOf(m_actual) ?? m_info) : m_info;
            m_actual.Text = m_actualOn ? Format(m_actualValue, m_actualFormat, actualInfo) : m_actualOff;
        }

        /// <summary>
        /// The tighter of the two ranges: own limits 0..500 and info limits 10..450 give 10..450.
        /// </summary>
        private double LowLimit { get { return (m_info == null) ? SetpointMinimum : Math.Max(SetpointMinimum, m_info.MinValue); } }
        private double HighLimit { get { return (m_info == null) ? SetpointMaximum : Math.Min(SetpointMaximum, m_info.MaxValue); } }

        private void OnSetpointValidating(object sender, CancelEventArgs e)
        {
            // While off, the box shows the off message and there is nothing to parse.
            if (!m_setpointOn) { return; }
            string text = m_setpoint.Text.Trim();
            // Strips the unit suffix that Format appended, so the number can parse.
            if ((m_info != null) && !string.IsNullOrEmpty(m_info.DisplayUnits) && text.EndsWith(m_info.DisplayUnits))
                text = text.Substring(0, text.Length - m_info.DisplayUnits.Length).Trim();
            double display;
            // Unparseable text is replaced by the stored value. e.Cancel is never set, so focus
            // moves on either way.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out display))
            {
                ShowValues();
                return;
            }
            // Reverses the display conversion: offset 32 and multiplier 1.8 turn a display value
            // of 212 into raw 100.
            double raw = (m_info != null) ? (display - m_info.DisplayOffset) / m_info.DisplayMultiplier : display;
            bool ok = (raw >= LowLimit) && (raw <= HighLimit);
            // The alarm colour marks an out-of-range entry, and an in-range entry restores
            // SetpointBackColor.
            m_setpoint.BackColor = ok ? SetpointBackColor : QuantityProvider.AlarmColor;
            if (ok) { Setpoint = raw; }
            else
            {
                // The tooltip shows the allowed range in display units, and the text reverts to
                // the stored setpoint.
                m_tip.SetToolTip(m_setpoint, Format(LowLimit, m_setpointFormat) + " .. " + Format(HighLimit, m_setpointFormat));
                ShowValues();
            }
        }
        #endregion

        #region appearance
        public TextBox SetpointTextBox { get { return m_setpoint; } }
        public TextBox ActualTextBox { get { return m_actual; } }

        /// <summary>
        /// The same text goes on the caption and the check box, so switching CanTurnOff keeps the
        /// caption.
        /// </summary>
        public string SetpointText { get { return m_label.Text; } set { m_label.Text = value; m_onOff.Text = value; } }
        public string HeaderSetpointText { get { return m_headerSetpoint.Text; } set { m_headerSetpoint.Text = value; } }
        public string HeaderActualText { get { return m_headerActual.Text; } set { m_headerActual.Text = value; } }

        /// <summary>
        /// Also switches the check box. SetpointTurnedOn later recomputes the box's Enabled state
        /// from ReadOnly and overwrites this.
        /// </summary>
        public bool SetpointEnabled { get { return m_setpoint.Enabled; } set { m_setpoint.Enabled = value; m_onOff.Enabled = value; } }

        private bool m_readOnly;
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return m_readOnly; }
            // ReadOnly also disables the check box, so the on/off state cannot be toggled either.
            set { m_readOnly = value; m_setpoint.ReadOnly = value; m_onOff.Enabled = !value; }
        }

        [DefaultValue(false)]
        public bool CanTurnOff
        {
            get { return m_canTurnOff; }
            set
            {
                m_canTurnOff = value;
                // Both are removed before one is added, so cell (0,1) holds exactly one of them.
                m_table.Controls.Remove(m_label);
                m_table.Controls.Remove(m_onOff);
                m_table.Controls.Add(value ? (Control)m_onOff : m_label, 0, 1);
                // Syncs the check box to the current state; if this raises CheckedChanged, the
                // setter finds the state unchanged.
                m_onOff.Checked = m_setpointOn;
            }
        }

        [DefaultValue(true)]
        public bool HasActual { get { return m_hasActual; } set { m_hasActual = value; m_actual.Visible = value; m_headerActual.Visible = value && m_showActualHeader; } }

        /// <summary>
        /// Headers appear when row 0 gets HeaderRowHeight and are hidden by height 0.
        /// </summary>
        public bool ShowHeaders { get { return m_showHeaders; } set { m_showHeaders = value; m_table.RowStyles[0].Height = value ? HeaderRowHeight : 0F; } }
        public bool ShowActualHeader { get { return m_showActualHeader; } set { m_showActualHeader = value; m_headerActual.Visible = value && m_hasActual; } }

        private float m_headerRowHeight = 16F;
        /// <summary>
        /// A new height takes effect now only while headers are shown; otherwise it applies at the
        /// next ShowHeaders.
        /// </summary>
        public float HeaderRowHeight { get { return m_headerRowHeight; } set { m_headerRowHeight = value; if (m_showHeaders) m_table.RowStyles[0].Height = value; } }
        /// <summary>
        /// Another name for HeaderRowHeight.
        /// </summary>
        public float HeadingRowHeight { get { return HeaderRowHeight; } set { HeaderRowHeight = value; } }
        public float SetpointRowHeight { get { return m_table.RowStyles[1].Height; } set { m_table.RowStyles[1].Height = value; } }

        public float HeaderColumnWidth { get { return m_table.ColumnStyles[0].Width; } set { m_table.ColumnStyles[0].Width = value; } }
        public float SetpointColumnWidth { get { return m_table.ColumnStyles[1].Width; } set { m_table.ColumnStyles[1].Width = value; } }
        public float ActualColumnWidth { get { return m_table.ColumnStyles[2].Width; } set { m_table.ColumnStyles[2].Width = value; } }
        private int m_setpointBoxWidth = 90;

        /// <summary>0 collapses the setpoint box (an actual-only control)</summary>
        public int SetpointBoxWidth
        {
            get { return m_setpointBoxWidth; }
            set
            {
                m_setpointBoxWidth = value;
                // 0 or less hides the setpoint box, and the box keeps its last positive width.
                m_setpoint.Visible = value > 0;
                if (value > 0) m_setpoint.Width = value;
            }
        }
        /// <summary>
        /// Values of 0 or less are ignored.
        /// </summary>
        public int ActualBoxWidth { get { return m_actual.Width; } set { if (value > 0) m_actual.Width = value; } }

        public SetpointLabelLocation LabelLocation
        {
            get { return m_labelLocation; }
            set
            {
                m_labelLocation = value;
                // Top anchors the caption to the top-left of its cell; Left alone leaves it
                // vertically centred in the row.
                m_label.Anchor = m_onOff.Anchor = (value == SetpointLabelLocation.Top) ? AnchorStyles.Top | AnchorStyles.Left : AnchorStyles.Left;
            }
        }

        private Color m_setpointBack = SystemColors.Window;
        /// <summary>
        /// This is also the colour that validation restores after an alarm.
        /// </summary>
        public Color SetpointBackColor { get { return m_setpointBack; } set { m_setpointBack = value; m_setpoint.BackColor = value; } }
        public Color SetpointForeColor { get { return m_setpoint.ForeColor; } set { m_setpoint.ForeColor = value; } }
        public BorderStyle SetpointBorderStyle { get { return m_setpoint.BorderStyle; } set { m_setpoint.BorderStyle = value; } }
        public Color ActualBackColor { get { return m_actual.BackColor; } set { m_actual.BackColor = value; } }
        public Color ActualForeColor { get { return m_actual.ForeColor; } set { m_actual.ForeColor = value; } }
        public BorderStyle ActualBorderStyle { get { return m_actual.BorderStyle; } set { m_actual.BorderStyle = value; } }

        public string ToolTipText
        {
            // The getter reads the caption's tooltip; the setter puts the same text on the caption
            // and the check box.
            get { return m_tip.GetToolTip(m_label); }
            set { m_tip.SetToolTip(m_label, value); m_tip.SetToolTip(m_onOff, value); }
        }
        #endregion
    }
}
