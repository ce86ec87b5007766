using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.UIShared {
/// <summary>
/// Class decalares component to provide a centralized raw value to displayed value transformation.
/// </summary>
[ProvideProperty("DGMaximumValue", typeof(DataGridViewColumn))]
[ProvideProperty("DGRawValue", typeof(DataGridViewColumn))]
[ProvideProperty("DGUnitsType", typeof(DataGridViewColumn))]
[ProvideProperty("RawValue", typeof(Control))]
[ProvideProperty("DGMinimumValue", typeof(DataGridViewColumn))]
[ProvideProperty("MaximumValue", typeof(Control))]
[ProvideProperty("MinimumValue", typeof(Control))]
[ProvideProperty("NumericFormat", typeof(Control))]
[ProvideProperty("UnitsType", typeof(Control))]
[ProvideProperty("DGNumericFormat", typeof(DataGridViewColumn))]
[ProvideProperty("A0_UnitsType", typeof(Control))]
[ProvideProperty("A0_DGUnitsType", typeof(DataGridViewColumn))]
[ProvideProperty("AllowEmpty", typeof(Control))]
[ProvideProperty("AllowOverRange", typeof(Control))]
public class QuantityProvider : Component, IExtenderProvider {
	private static Regex s_regex = new Regex(@"^[.0-9eE+-]+");

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// error provider for the managed controls
	/// </summary>
	private ErrorProvider m_errors;

	/// <summary>
	/// tool tip provider for the managed controls
	/// </summary>
	private ToolTip m_tools;

	/// <summary>
	/// Controlm=Item dictionary to hold properties for each control
	/// </summary>
	private Dictionary<Control, QPInfo> m_controls = new Dictionary<Control, QPInfo>();

	/// <summary>
	/// DataGridViewColumn-Item dictionary to hold properties for each datagridview column
	/// </summary>
	private Dictionary<DataGridViewColumn, QPInfo> m_dgColumns = new Dictionary<DataGridViewColumn, QPInfo>();

	/// <summary>
	/// list of DataGridView controls to be managed
	/// </summary>
	private List<DataGridView> m_dgv = new List<DataGridView>();

	/// <summary>
	/// the entry being committed to a managed cell, parsed into raw units
	/// </summary>
	private DataGridViewCellParsingEventArgs m_dgParsed;

	/// <summary>
	/// Default constructor
	/// </summary>
	public QuantityProvider() {
		InitializeComponent();
	}

	/// <summary>
	/// Containered constructor
	/// </summary>
	/// <param name="container">containing genesis object, usually a Form</param>
	public QuantityProvider(IContainer container) {
		container.Add(this);

		InitializeComponent();
	}

	#region private members

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing) {
		// Bindings are released before the container is disposed.
		ShutdownBinding();
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
	}

	/// <summary>
	/// interface to qualify Controls and DataGridViewColumns and extendable.
	/// </summary>
	/// <param name="extendee">Controls and DataGridViewColumns are the only extendees</param>
	/// <returns>true if the Control or DataGridViewColumn is to be extended</returns>
	public bool CanExtend(Object extendee) {
		// Only text boxes, ramps and grid columns get the extended properties, even though the
		// getters and setters accept any Control.
		return (extendee is TextBox) || (extendee is Ramp) || (extendee is IQuantityProvidee) || (extendee is DataGridViewColumn);
	}

	/// <summary>
	/// method to retrieve property object of passed control and create one if none exists
	/// </summary>
	/// <param name="ctrl">control to retrieve property object for</param>
	/// <returns>found or created property object for control</returns>
	private QPInfo GetQPInfo(Control ctrl) {
		// Setters create the entry on first use; getters only read, so reading a property never
		// adds a control.
		QPInfo info;
		if (!m_controls.TryGetValue(ctrl, out info)) {
			info = new QPInfo();
			m_controls.Add(ctrl, info);
		}
		return info;
	}

	/// <summary>
	/// method to retrieve property object of passed DataGridViewColumn and create one if none exists
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to retrieve property object for</param>
	/// <returns>found or created property object for DataGridViewColumn</returns>
	private QPInfo GetQPInfo(DataGridViewColumn dgvColumn) {
		QPInfo info;
		if (!m_dgColumns.TryGetValue(dgvColumn, out info)) {
			info = new QPInfo();
			m_dgColumns.Add(dgvColumn, info);
		}
		return info;
	}

	/// <summary>
	/// function for extended property NumericFormat
	/// </summary>
	/// <param name="ctrl">ctrl to get property for</param>
	/// <returns>the Control's NumericFormat property value</returns>
	[DefaultValue(QPInfo.DefaultFormat)]
	[DisplayName("Numeric Format String")]
	[Category("Quantity Description")]
	[Description("Determines the formating of the numeric part of the displayed value")]
	public string GetNumericFormat(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].NumericFormat;
		}
		return QPInfo.DefaultFormat;
	}

	/// <summary>
	/// function for extended property NumericFormat
	/// </summary>
	/// <param name="ctrl">ctrl request property information from</param>
	/// <param name="numericFormat">Control's NumericFormat property value</param>
	public void SetNumericFormat(Control ctrl, string numericFormat) {
		QPInfo info = GetQPInfo(ctrl);
		info.NumericFormat = numericFormat;
		IQuantityProvidee providee = ctrl as IQuantityProvidee;
		if (providee != null) {
			providee.NumericFormat = numericFormat;
		}
	}

	/// <summary>
	/// function for extended property MaximumValue
	/// </summary>
	/// <param name="ctrl">ctrl to get property for</param>
	/// <returns>the Control's maximum raw value</returns>
	[DefaultValue(Double.MaxValue)]
	[DisplayName("Maximum Value")]
	[Category("Quantity Description")]
	[Description("The maximum raw value to be allowed by the control")]
	public double GetMaximumValue(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].MaxValue;
		}
		return Double.MaxValue;
	}

	/// <summary>
	/// function for extended property MaximumValue
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="value">Control's maximum raw value</param>
	public void SetMaximumValue(Control ctrl, double value) {
		QPInfo info = GetQPInfo(ctrl);
		info.MaxValue = value;
	}

	/// <summary>
	/// function for extended property MinimumValue
	/// </summary>
	/// <param name="ctrl">ctrl to get property for</param>
	/// <returns>the Control's minimum raw value</returns>
	[DefaultValue(Double.MinValue)]
	[DisplayName("Minimum Value")]
	[Category("Quantity Description")]
	[Description("The minimum raw value to be allowed by the control")]
	public double GetMinimumValue(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].MinValue;
		}
		return double.MinValue;
	}

	/// <summary>
	/// function for extended property MinimumValue
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="value">Control's minimum raw value</param>
	public void SetMinimumValue(Control ctrl, double value) {
		QPInfo info = GetQPInfo(ctrl);
		info.MinValue = value;
	}

	/// <summary>
	/// function for extended property RawValue
	/// </summary>
	/// <param name="ctrl">ctrl to get property for</param>
	/// <returns>the Control's raw value</returns>
	[DefaultValue(0.0)]
	[DisplayName("Raw Value")]
	[Category("Quantity Description")]
	[Description("The underlying value represented by the control")]
	public double GetRawValue(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].RawValue;
		}
		return 0;
	}

	/// <summary>
	/// function for extended property RawValue
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="value">Control's new underlying value</param>
	public void SetRawValue(Control ctrl, double value) {
		QPInfo info = GetQPInfo(ctrl);
		info.RawValue = value;
	}

	/// <summary>
	/// function for extended property UnitsType
	/// </summary>
	/// <param name="ctrl">ctrl to get property for</param>
	/// <returns>the Control's units type</returns>
	[DefaultValue(UnitsTypes.None)]
	[DisplayName("Unit Type")]
	[Category("Quantity Description")]
	[Description("Provides for raw value to display value translation with localized units")]
	public UnitsTypes GetUnitsType(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].UnitsType;
		}
		return UnitsTypes.None;
	}

	/// <summary>
	/// function for extended property UnitsType
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="unitType">Control's new UnitsType property value</param>
	public void SetUnitsType(Control ctrl, UnitsTypes unitType) {
		// Choosing None removes the control's entry, dropping its format, limits and raw value
		// with it.
		if (unitType != UnitsTypes.None) {
			QPInfo info = GetQPInfo(ctrl);
			info.SetupField(unitType);
			Ramp ramp = ctrl as Ramp;
			if (ramp != null) {
				// At design time the ramp is left as it is; StartupBinding sets it up at run time.
				if (!DesignMode) {
					ramp.SpecializeRamp(this, info);
				}
			} else if (ctrl is IQuantityProvidee) {
				if (!DesignMode) {
					((IQuantityProvidee)ctrl).Specialize(this, info);
				}
			} else {
				TextBox box = ctrl as TextBox;
				// A read-only box shows values only, so its limits are opened to the full double
				// range and the tooltip has no range.
				if (box != null && box.ReadOnly) {
					info.MinValue = double.MinValue;
					info.MaxValue = double.MaxValue;
				}
			}
		} else {
			if (m_controls.ContainsKey(ctrl)) {
				m_controls.Remove(ctrl);
			}
		}
	}

	/// <summary>
	/// function to set the Control's DisplayUnits property
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="units">Control's DisplayUnits property value</param>
	public void SetDisplayUnits(Control ctrl, string units) {
		// Display settings change only controls that already have an entry; unknown controls are
		// ignored.
		if (m_controls.ContainsKey(ctrl)) {
			m_controls[ctrl].DisplayUnits = units;
		}
	}

	/// <summary>
	/// function to get the Control's DisplayUnits property
	/// </summary>
	/// <param name="ctrl">ctrl to get display units for</param>
	/// <returns>the Control's DisplayUnits property value</returns>
	public string DisplayUnits(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].DisplayUnits;
		}
		return string.Empty;
	}

	/// <summary>
	/// function to set the Control's DisplayMultiplier property
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="value">Control's DisplayMultiplier property value</param>
	public void SetDisplayMultiplier(Control ctrl, double value) {
		if (m_controls.ContainsKey(ctrl)) {
			m_controls[ctrl].DisplayMultiplier = value;
		}
	}

	/// <summary>
	/// function to get the Control's DisplayMultiplier property
	/// </summary>
	/// <param name="ctrl">ctrl to get DisplayMultiplier for</param>
	/// <returns>the Control's DisplayMultiplier property value</returns>
	public double DisplayMultiplier(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].DisplayMultiplier;
		}
		return 1;
	}

	/// <summary>
	/// function to set the Control's DisplayOffset property
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="value">Control's DisplayOffset property value</param>
	public void SetDisplayOffset(Control ctrl, double value) {
		if (m_controls.ContainsKey(ctrl)) {
			m_controls[ctrl].DisplayOffset = value;
		}
	}

	/// <summary>
	/// function to get the Control's DisplayOffset property
	/// </summary>
	/// <param name="ctrl">ctrl to get DisplayOffset for</param>
	/// <returns>the Control's DisplayOffset property value</returns>
	public double DisplayOffset(Control ctrl) {
		if (m_controls.ContainsKey(ctrl)) {
			return m_controls[ctrl].DisplayOffset;
		}
		return 0;
	}

	/// <summary>
	/// function to set the Control's the property object upper and lower raw value limits
	/// </summary>
	/// <param name="ctrl">ctrl requested property information from</param>
	/// <param name="lowLimit">Control's raw value lower limit </param>
	/// <param name="highLimit">Control's raw value upper limit</param>
	public void SetRange(Control ctrl, double lowLimit, double highLimit) {
		if (m_controls.ContainsKey(ctrl)) {
			m_controls[ctrl].MinValue = lowLimit;
			m_controls[ctrl].MaxValue = highLimit;
		}
	}

	/// <summary>
	/// function for extended property DGNumericFormat
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's NumericFormat property value</returns>
	[DefaultValue(QPInfo.DefaultFormat)]
	[DisplayName("Numeric Format String")]
	[Category("Quantity Description")]
	[Description("Determines the formating of the numeric part of the displayed value")]
	public string GetDGNumericFormat(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].NumericFormat;
		}
		return QPInfo.DefaultFormat;
	}

	/// <summary>
	/// function for extended property DGNumericFormat
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="numericFormat">DataGridViewColumn's NumericFormat property value</param>
	public void SetDGNumericFormat(DataGridViewColumn dgvColumn, string numericFormat) {
		QPInfo info = GetQPInfo(dgvColumn);
		info.NumericFormat = numericFormat;
	}

	/// <summary>
	/// function for extended property DGMaximumValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's maximum raw value</returns>
	[DefaultValue(Double.MaxValue)]
	[DisplayName("Maximum Value")]
	[Category("Quantity Description")]
	[Description("The maximum raw value to be allowed by the control")]
	public double GetDGMaximumValue(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].MaxValue;
		}
		return Double.MaxValue;
	}

	/// <summary>
	/// function for extended property DGMaximumValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="value">DataGridViewColumn's maximum raw value</param>
	public void SetDGMaximumValue(DataGridViewColumn dgvColumn, double value) {
		QPInfo info = GetQPInfo(dgvColumn);
		info.MaxValue = value;
	}

	/// <summary>
	/// function for extended property DGMinimumValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's minimum raw value</returns>
	[DefaultValue(Double.MinValue)]
	[DisplayName("Minimum Value")]
	[Category("Quantity Description")]
	[Description("The minimum raw value to be allowed by the control")]
	public double GetDGMinimumValue(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].MinValue;
		}
		return double.MinValue;
	}

	/// <summary>
	/// function for extended property DGMinimumValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="value">DataGridViewColumn's minimum raw value</param>
	public void SetDGMinimumValue(DataGridViewColumn dgvColumn, double value) {
		QPInfo info = GetQPInfo(dgvColumn);
		info.MinValue = value;
	}

	/// <summary>
	/// function for extended property DGRawValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's raw value</returns>
	[DefaultValue(0.0)]
	[DisplayName("Raw Value")]
	[Category("Quantity Description")]
	[Description("The underlying value represented by the control")]
	public double GetDGRawValue(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].RawValue;
		}
		return 0;
	}

	/// <summary>
	/// function for extended property DGRawValue
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="value">DataGridViewColumn's raw value</param>
	public void SetDGRawValue(DataGridViewColumn dgvColumn, double value) {
		QPInfo info = GetQPInfo(dgvColumn);
		// Grid raw values are clamped into the column limits when set, unlike the control setter,
		// which stores any value.
		if (value < info.MinValue) {
			value = info.MinValue;
		}
		if (value > info.MaxValue) {
			value = info.MaxValue;
		}
		info.RawValue = value;
	}

	/// <summary>
	/// function for extended property DGUnitsType
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's units type property value</returns>
	[DefaultValue(UnitsTypes.None)]
	[DisplayName("Unit Type")]
	[Category("Quantity Description")]
	[Description("Provides for raw value to display value translation with localized units")]
	public UnitsTypes GetDGUnitsType(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].UnitsType;
		}
		return UnitsTypes.None;
	}

	/// <summary>
	/// function for extended property DGUnitsType
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn</param>
	/// <param name="unitType">DataGridViewColumn's new UnitsType property value</param>
	public void SetDGUnitsType(DataGridViewColumn dgvColumn, UnitsTypes unitType) {
		if (unitType != UnitsTypes.None) {
			QPInfo info = GetQPInfo(dgvColumn);
			info.SetupField(unitType);
		} else {
			if (m_dgColumns.ContainsKey(dgvColumn)) {
				m_dgColumns.Remove(dgvColumn);
			}
		}
	}

	/// <summary>
	/// function to get the DataGridViewColumn's display units
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumn's DisplayUnits property value</returns>
	public string DisplayUnits(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].DisplayUnits;
		}
		return string.Empty;
	}

	/// <summary>
	/// function for Units Manager to set the DataGridViewColumn's display units to a value other than static
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="units">DataGridViewColumn's new DisplayUnits property value</param>
	public void SetDisplayUnits(DataGridViewColumn dgvColumn, string units) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			m_dgColumns[dgvColumn].DisplayUnits = units;
		}
	}

	/// <summary>
	/// function for extended property DGDisplayMultipllier
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get property for</param>
	/// <returns>the DataGridViewColumns display multipler property value</returns>
	public double DisplayMultipllier(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].DisplayMultiplier;
		}
		return 1;
	}

	/// <summary>
	/// function to Set the DataGridViewColumn's display multiplier to a value other than static
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to set property for</param>
	/// <param name="value">DataGridViewColumn's new DisplayMultiplier property value</param>
	public void SetDisplayMultiplier(DataGridViewColumn dgvColumn, double value) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			m_dgColumns[dgvColumn].DisplayMultiplier = value;
		}
	}

	/// <summary>
	/// function to get the DataGridViewColumns's DisplayOffset property value
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn to get DisplayOffset for</param>
	/// <returns>the DataGridViewColumn's DisplayOffset property value</returns>
	public double DisplayOffset(DataGridViewColumn dgvColumn) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			return m_dgColumns[dgvColumn].DisplayOffset;
		}
		return 0;
	}

	/// <summary>
	/// function to set the DataGridViewColumns's DisplayOffset property
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn requested property information from</param>
	/// <param name="value">DataGridViewColumn's DisplayOffset property value</param>
	public void SetDisplayOffset(DataGridViewColumn dgvColumn, double value) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			m_dgColumns[dgvColumn].DisplayOffset = value;
		}
	}

	/// <summary>
	/// method to set the DataGridViewColumn's property object upper and lower raw value limits
	/// </summary>
	/// <param name="dgvColumn">DataGridViewColumn requested property information from</param>
	/// <param name="lowLimit">DataGridViewColumn's raw value lower limit </param>
	/// <param name="highLimit">DataGridViewColumn's raw value upper limit</param>
	public void SetRange(DataGridViewColumn dgvColumn, double lowLimit, double highLimit) {
		if (m_dgColumns.ContainsKey(dgvColumn)) {
			m_dgColumns[dgvColumn].MinValue = lowLimit;
			m_dgColumns[dgvColumn].MaxValue = highLimit;
		}
	}
	#endregion

	#region Empty values, ranges and errors

	/// <summary>the settings of a managed control, null if it has none</summary>
	internal QPInfo InfoOf(Control ctrl) {
		QPInfo info;
		return m_controls.TryGetValue(ctrl, out info) ? info : null;
	}

	/// <summary>
	/// Raised when a typed entry changes a raw value or is refused.
	/// </summary>
	public event EventHandler<EventArgs> StateChanged;

	private void OnStateChanged() {
		EventHandler<EventArgs> handler = StateChanged;
		if (handler != null) { handler(this, EventArgs.Empty); }
	}

	/// <summary>
	/// Background of a control or cell that holds an unacceptable value.
	/// </summary>
	public static Color AlarmColor = Color.Yellow;

	/// <summary>
	/// Marks a grid cell as acceptable (its normal background) or not (the alarm color).
	/// </summary>
	public static void FlagBackground(DataGridViewCell cell, bool isValid) {
		if (cell == null) { return; }
		cell.Style.BackColor = isValid ? Color.Empty : AlarmColor;
	}

	/// <summary>same as SetUnitsType; the name makes the designer write the units first</summary>
	[DefaultValue(UnitsTypes.None)]
	[DisplayName("Unit Type")]
	[Category("Quantity Description")]
	public UnitsTypes GetA0_UnitsType(Control ctrl) {
		return GetUnitsType(ctrl);
	}

	public void SetA0_UnitsType(Control ctrl, UnitsTypes unitType) {
		SetUnitsType(ctrl, unitType);
	}

	/// <summary>same as SetDGUnitsType; the name makes the designer write the units first</summary>
	[DefaultValue(UnitsTypes.None)]
	[DisplayName("Unit Type")]
	[Category("Quantity Description")]
	public UnitsTypes GetA0_DGUnitsType(DataGridViewColumn dgvColumn) {
		return GetDGUnitsType(dgvColumn);
	}

	public void SetA0_DGUnitsType(DataGridViewColumn dgvColumn, UnitsTypes unitType) {
		SetDGUnitsType(dgvColumn, unitType);
	}

	/// <summary>
	/// The raw value held in one row of a managed grid column.
	/// </summary>
	public double GetDGRawValue(DataGridViewColumn dgvColumn, int row) {
		object value = dgvColumn.DataGridView.Rows[row].Cells[dgvColumn.Index].Value;
		return (value == null) ? double.NaN : Convert.ToDouble(value);
	}

	/// <summary>
	/// Writes a raw value into one row of a managed grid column, clamped into the column limits.
	/// </summary>
	public void SetDGRawValue(DataGridViewColumn dgvColumn, int row, double value) {
		QPInfo info = GetQPInfo(dgvColumn);
		if (value < info.MinValue) { value = info.MinValue; }
		if (value > info.MaxValue) { value = info.MaxValue; }
		dgvColumn.DataGridView.Rows[row].Cells[dgvColumn.Index].Value = value;
	}

	[DefaultValue(false)]
	[Category("Quantity Description")]
	[Description("An empty entry is accepted and gives the raw value NaN")]
	public bool GetAllowEmpty(Control ctrl) {
		return m_controls.ContainsKey(ctrl) && m_controls[ctrl].AllowEmpty;
	}

	public void SetAllowEmpty(Control ctrl, bool value) {
		GetQPInfo(ctrl).AllowEmpty = value;
	}

	/// <summary>
	/// Text shown in place of an empty (NaN) value; setting it allows empty entries.
	/// </summary>
	public void SetEmptyPrompt(Control ctrl, string prompt) {
		QPInfo info = GetQPInfo(ctrl);
		info.EmptyPrompt = prompt;
		info.AllowEmpty = true;
		info.NotifyPropertyChanged("EmptyPrompt");
	}

	[DefaultValue(false)]
	[Category("Quantity Description")]
	[Description("Values above the maximum are accepted")]
	public bool GetAllowOverRange(Control ctrl) {
		return m_controls.ContainsKey(ctrl) && m_controls[ctrl].AllowOverRange;
	}

	public void SetAllowOverRange(Control ctrl, bool value) {
		GetQPInfo(ctrl).AllowOverRange = value;
	}

	public void SetNoTooltip(Control ctrl, bool value) {
		GetQPInfo(ctrl).NoTooltip = value;
		if (value && (m_tools != null)) {
			m_tools.SetToolTip(ctrl, null);
		}
	}

	/// <summary>
	/// The normal background of a control; AreOK paints it back when the value is acceptable.
	/// </summary>
	public void SetBackground(Control ctrl, Color color) {
		GetQPInfo(ctrl).Background = color;
		ctrl.BackColor = color;
	}

	/// <summary>
	/// Range-checks the raw value of every managed control, shows the error of each one that is
	/// out of range, and tells whether all are acceptable.
	/// </summary>
	public bool AreOK() {
		bool allOK = true;
		foreach (KeyValuePair<Control, QPInfo> item in m_controls) {
			if (item.Value.UnitsType == UnitsTypes.None) { continue; }
			bool ok = item.Value.IsAcceptable(item.Value.RawValue);
			if (item.Key.Enabled && item.Key.Visible) {
				allOK &= ok;
			}
			ShowError(item.Key, item.Value, ok ? null : item.Value.FormatDisplay(true));
		}
		return allOK;
	}

	private void ShowError(Control ctrl, QPInfo info, string badText = null) {
		if (badText == null) {
			if (m_errors != null) { m_errors.SetError(ctrl, string.Empty); }
			if (!info.Background.IsEmpty) { ctrl.BackColor = info.Background; }
			return;
		}
		if (m_errors == null) {
			m_errors = new ErrorProvider();
		}
		m_errors.SetError(ctrl, badText + Environment.NewLine + GetItemTooltip(info.DisplayValue(), info));
	}
	#endregion

	#region IComponent Properties

	/// <summary>
	/// Property to get and set the control's error provider
	/// </summary>
	public ErrorProvider Errors {
		get {
			return m_errors;
		}
		set {
			this.m_errors = value;
		}
	}

	/// <summary>
	/// Property to get and set the control's tool tip provider
	/// </summary>
	public ToolTip Tools {
		get {
			return m_tools;
		}
		set {
			m_tools = value;
		}
	}
	#endregion

	#region IComponent Methods

	/// <summary>
	/// method to create binding between controls property objects and their actuals
	/// </summary>
	public void StartupBinding() {
		if (DesignMode) {
			return;
		}
		Units.Notifier.PropertyChanged += OnChangedPressureUnits;
		// The tooltip is created here, so QFormatter depends on StartupBinding having run first.
		m_tools = new ToolTip(Container);

		// first handle all the ramps and the controls that present their own values; they may add
		// controls of their own, so the loop runs over a copy
		foreach (KeyValuePair<Control, QPInfo> item in new List<KeyValuePair<Control, QPInfo>>(m_controls)) {
			if ((item.Value.UnitsType != UnitsTypes.None) &&
				(item.Key.GetType() == typeof(Ramp))) {
				(item.Key as Ramp).SpecializeRamp(this, item.Value);
			} else if ((item.Value.UnitsType != UnitsTypes.None) && (item.Key is IQuantityProvidee)) {
				((IQuantityProvidee)item.Key).Specialize(this, item.Value);
			}
		}
		foreach (KeyValuePair<Control, QPInfo> item in m_controls) {
			if ((item.Value.UnitsType != UnitsTypes.None) &&
				(item.Key.GetType() == typeof(TextBox))) {
				// As in .NET, the box shows its value once it is created (Mono's bindings would
				// otherwise push text, and raise TextChanged, as soon as they are added).
				if (item.Key.IsHandleCreated) {
					Bind(item.Key, item.Value);
				} else {
					item.Key.HandleCreated += OnManagedHandleCreated;
				}
			}
		}

		// Each grid is recorded once however many of its columns are managed, so its cell handlers
		// are attached only once.
		foreach (KeyValuePair<DataGridViewColumn, QPInfo> item in m_dgColumns) {
			if ((item.Value.UnitsType != UnitsTypes.None) &&
				(!m_dgv.Contains(item.Key.DataGridView))) {
				m_dgv.Add(item.Key.DataGridView);
			}
		}

		foreach (DataGridView dgv in m_dgv) {
			dgv.CellFormatting += QDGCellFormatting;
			// Mono's grid never raises CellParsing: an entry is parsed as the cell is validated,
			// while it still holds its old value, and stored once the grid has ended the edit.
			dgv.CellValidating += QDGCellValidating;
			dgv.CellEndEdit += QDGCellEndEdit;
		}
	}

	private void OnManagedHandleCreated(object sender, EventArgs e) {
		Control ctrl = (Control)sender;
		ctrl.HandleCreated -= OnManagedHandleCreated;
		QPInfo info;
		if (m_controls.TryGetValue(ctrl, out info) && (ctrl.DataBindings["Text"] == null)) {
			Bind(ctrl, info);
		}
	}

	private void Bind(Control ctrl, QPInfo info) {
		// The binding must exist before Format and Parse are hooked; the indexer returns
		// the binding BindToControl just added on Text.
		info.BindToControl(ctrl);
		Binding bind = ctrl.DataBindings["Text"];
		bind.Format += QFormatter;
		bind.Parse += QParser;
		// Mono pushes the value as the binding is added, before the formatter is hooked
		bind.ReadValue();
	}

	/// <summary>
	/// method clears the bindings created between controls property objects and their actuals
	/// </summary>
	public void ShutdownBinding() {
		// Dispose calls this too, including a call made after earlier cleanup, so it returns early
		// when there is nothing to release.
		if (m_controls == null) {
			return;
		}
		Units.Notifier.PropertyChanged -= OnChangedPressureUnits;
		foreach (KeyValuePair<Control, QPInfo> item in m_controls) {
			if ((item.Key.GetType() == typeof(TextBox)) &&
				(item.Value.UnitsType != UnitsTypes.None)) {
				TextBox box = (TextBox)item.Key;
				box.HandleCreated -= OnManagedHandleCreated;
				Binding bind = box.DataBindings["Text"];
				if (bind != null) {
					bind.Format -= QFormatter;
					bind.Parse -= QParser;
					// All bindings on the box are cleared, not only the one this component added.
					box.DataBindings.Clear();
				}
			}
		}
	}

	#endregion
	#region Event Interfaces

	/// <summary>
	/// Runs on any property change of the shared units notifier; only pressure and pressure-rate
	/// items are refreshed, and their getters then read the new units and multiplier.
	/// </summary>
	private void OnChangedPressureUnits(object sender, PropertyChangedEventArgs e) {
		foreach (KeyValuePair<Control, QPInfo> item in m_controls) {
			if (item.Key.GetType() == typeof(TextBox)) {
				if ((item.Value.UnitsType == UnitsTypes.Pressure) ||
					(item.Value.UnitsType == UnitsTypes.RateOfPressure)) {
					item.Value.NotifyPropertyChanged("PU");
				}
			}
		}
		foreach (KeyValuePair<DataGridViewColumn, QPInfo> item in m_dgColumns) {
			if ((item.Value.UnitsType == UnitsTypes.Pressure) ||
				(item.Value.UnitsType == UnitsTypes.RateOfPressure)) {
				item.Value.NotifyPropertyChanged("PU");
			}
		}
	}

	private void QFormatter(object sender, ConvertEventArgs e) {
		Binding bind = sender as Binding;
		Control ctrl = bind.Control;
		QPInfo info = m_controls[ctrl];
		// A failed parse leaves IsValid false; the next format pass beeps once and clears the flag.
		// Focus is left where the user moved it: selecting the control again would validate the
		// control being left, which may refuse its own value and so format and select back.
		if (!info.IsValid) {
			Console.Beep();
			info.IsValid = true;
		}
		// Only string targets are formatted; the beep above still runs for any other target type.
		if (e.DesiredType != typeof(string)) { return; }
		double rawValue = (double)e.Value;
		if (double.IsNaN(rawValue)) {
			e.Value = info.EmptyPrompt ?? string.Empty;
			return;
		}
		double displayValue = info.DisplayValue(rawValue);
		// FormatDisplay is given the raw value, not displayValue, because it applies the display
		// transform itself.
		e.Value = info.FormatDisplay(rawValue, true);
		if (!info.NoTooltip) {
			m_tools.SetToolTip(ctrl, GetItemTooltip(displayValue, info));
		}
	}

	private string GetItemTooltip(double displayValue, QPInfo info) {
		// The first tooltip line shows the display value to 13 significant digits, more precise
		// than the text box format.
		string returnValue = displayValue.ToString("G13");
		string tipString = string.Empty;
		bool needEOL = false;
		// Limits left at double.MinValue or double.MaxValue count as unbounded and are left out of
		// the tooltip. Example: min 0, max 400, units "°C" give "0 < °C < 400".
		if (info.MinValue > double.MinValue) {
			tipString = info.FormatDisplay(info.MinValue, false) + " < ";
			needEOL = true;
		}
		if (info.DisplayUnits.Length > 0) {
			tipString += info.DisplayUnits;
			needEOL = true;
		} else {
			// "..." keeps the range line readable when there are no units, but alone it does not
			// cause a second line.
			tipString += "...";
		}
		if (info.MaxValue < double.MaxValue) {
			tipString += " < " + info.FormatDisplay(info.MaxValue, false);
			needEOL = true;
		}
		if (needEOL) {
			returnValue += Environment.NewLine + tipString;
		}
		return returnValue;
	}

	// complicated!
	private void QParser(object sender, ConvertEventArgs e) {
		if (e.DesiredType != typeof(double)) { return; }
		Binding bind = sender as Binding;
		Control ctrl = bind.Control;
		QPInfo info = m_controls[ctrl];
		string displayUnits = string.Empty;
		string stringValue = ((string)e.Value).Trim();
		double before = info.RawValue;
		if (info.AllowEmpty && ((stringValue.Length == 0) || (stringValue == info.EmptyPrompt))) {
			// An empty box means "no value": the raw value becomes NaN.
			e.Value = double.NaN;
			info.IsValid = true;
			info.RawValue = double.NaN;
			ShowError(ctrl, info);
			if (!before.Equals(double.NaN)) { OnStateChanged(); }
			return;
		}
		// The pattern takes the leading run of digits, dot, sign and exponent letters as the
		// number; whatever follows, trimmed, is taken as the units typed by the user. Example:
		// "12.5 kPa" gives "12.5" and "kPa".
		Match match = s_regex.Match(stringValue);
		if (match.Success) {
			// Splitting at most into two parts keeps a units text that itself holds digits or
			// signs whole in the second element.
			string[] split = s_regex.Split(stringValue, 2);
			displayUnits = split[1].Trim();
			stringValue = match.Value;
		}
		// With no typed units the control's own display units are used, and the conversion branch
		// below is skipped because they match.
		if (displayUnits.Length <= 0) { displayUnits = info.DisplayUnits; }
		e.Value = string.Empty;
		double displayValue;
		info.IsValid = double.TryParse(stringValue, out displayValue);
		if (info.IsValid) {
			if ((!string.IsNullOrEmpty(displayUnits)) &&
				(string.Compare(displayUnits, info.DisplayUnits, true) != 0)) {
				info.IsValid = Units.ConvertUnits(ref displayValue, displayUnits, info.UnitsType);
			} else {
				// A typed unit that differs from the current display units goes through
				// Units.ConvertUnits, which alone decides the stored value; without typed units or
				// with matching ones, the display transform is reversed. Example: offset 0 and
				// multiplier 1e6 turn an entry of 250 into 250 / 1e6 = 0.00025.
				displayValue = (displayValue - info.DisplayOffset) / info.DisplayMultiplier;
			}
		}
		// The range check runs even after a failed parse and compares the converted raw value
		// against the raw limits. On any failure the old raw value is handed back, so RawValue
		// keeps it, the error is shown and the next format pass sees IsValid false.
		info.IsValid &= (info.AllowOverRange || (displayValue.CompareTo(info.MaxValue) <= 0)) && !(displayValue.CompareTo(info.MinValue) < 0);
		if (info.IsValid) {
			e.Value = displayValue;
			info.RawValue = displayValue;
		} else {
			e.Value = info.RawValue;
		}
		ShowError(ctrl, info, info.IsValid ? null : stringValue);
		// only an entry that changes the value, or is refused, changes the state
		if (!info.IsValid || !before.Equals(info.RawValue)) { OnStateChanged(); }
	}

	private void QDGCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
		if ((e == null) || (e.Value == null)) { return; }
		DataGridView dgv = sender as DataGridView;
		DataGridViewColumn column = dgv.Columns[e.ColumnIndex];
		QPInfo info;
		if ((m_dgColumns.TryGetValue(column, out info)) &&
			(info.UnitsType != UnitsTypes.None)) {
			// Non-double cell values are shown as the cell's stored value, and FormattingApplied
			// is still set so the grid does no formatting of its own.
			if (!(e.Value.GetType() == typeof(double))) {
				e.Value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			} else {
				double displayValue = info.DisplayValue((double)e.Value);
				e.Value = displayValue.ToString(info.NumericFormat);
				dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = GetItemTooltip(displayValue, info);
			}
			e.FormattingApplied = true;
		}
	}

	private void QDGCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
		DataGridView dgv = (DataGridView)sender;
		m_dgParsed = null;
		if (!dgv.IsCurrentCellInEditMode) { return; }
		DataGridViewCellParsingEventArgs parsed = new DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex,
			Convert.ToString(e.FormattedValue), typeof(double), dgv[e.ColumnIndex, e.RowIndex].InheritedStyle);
		QDGCellParsing(sender, parsed);
		if (parsed.ParsingApplied) { m_dgParsed = parsed; }
	}

	private void QDGCellEndEdit(object sender, DataGridViewCellEventArgs e) {
		if ((m_dgParsed != null) && (m_dgParsed.RowIndex == e.RowIndex) && (m_dgParsed.ColumnIndex == e.ColumnIndex)) {
			((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value = m_dgParsed.Value;
		}
		m_dgParsed = null;
	}

	private void QDGCellParsing(object sender, DataGridViewCellParsingEventArgs e) {
		if ((e == null) || (e.Value == null)) { return; }
		DataGridView dgv = sender as DataGridView;
		DataGridViewColumn column = dgv.Columns[e.ColumnIndex];
		QPInfo info;
		if ((m_dgColumns.TryGetValue(column, out info)) &&
			(info.UnitsType != UnitsTypes.None)) {
			string formValue = e.Value as string;
			double floatValue;
			if (double.TryParse(formValue, out floatValue)) {
				// Grid entry is read as a bare number in display units; no typed units are
				// accepted here, unlike the text box parser.
				floatValue = (floatValue - info.DisplayOffset) / info.DisplayMultiplier;
				if ((floatValue <= info.MaxValue) &&
					(floatValue >= info.MinValue)) {
					e.Value = floatValue;
				} else {
					// Out-of-range grid entry is dropped and the cell keeps its previous value,
					// with no error shown.
					e.Value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				}
			} else {
				e.Value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (e.Value == null) {
					// An unparsable entry into an empty cell falls back to the lower raw limit, so
					// the cell is never left without a number.
					e.Value = info.MinValue;
				}
			}
			e.ParsingApplied = true;
		}
	}
	#endregion
}

/// <summary>
/// class defines auxillary and provided object members
/// </summary>
public class QPInfo : INotifyPropertyChanged {

	#region private members
	public const string DefaultFormat = "G5";

	private bool m_isInRange = true;
	private bool m_isValid = true;
	private double m_rawValue;
	private UnitsTypes m_unitsType = UnitsTypes.None;
	private string m_rawUnits = "";
	private string m_numericFormat = "G5";
	private string m_displayUnits = "";
	private double m_displayMultiplier = 1;

	private double m_displayOffset = 0;
	private double m_minValue = double.MinValue;
	private double m_maxValue = double.MaxValue;
	#endregion

	/// <summary>an empty entry is accepted as NaN</summary>
	public bool AllowEmpty { get; set; }

	/// <summary>text shown for an empty (NaN) value</summary>
	public string EmptyPrompt { get; set; }

	/// <summary>values above the maximum are accepted</summary>
	public bool AllowOverRange { get; set; }

	/// <summary>no range tooltip is shown</summary>
	public bool NoTooltip { get; set; }

	/// <summary>normal background of the control</summary>
	public Color Background { get; set; }

	/// <summary>the lower and upper raw limits</summary>
	public ValueRange ValueRange {
		get { return new ValueRange(m_minValue, m_maxValue); }
	}

	/// <summary>
	/// Tells whether a raw value lies in the range (NaN only where empty entries are allowed).
	/// </summary>
	public bool IsAcceptable(double value) {
		if (double.IsNaN(value)) { return AllowEmpty; }
		return (value >= m_minValue) && (AllowOverRange || (value <= m_maxValue));
	}

	/// <summary>
	/// Compares two raw values to about ten significant digits.
	/// </summary>
	public static bool ApproximatelyEqual(double a, double b) {
		if (a == b) { return true; }
		double scale = Math.Max(Math.Abs(a), Math.Abs(b));
		return Math.Abs(a - b) <= scale * 1e-10;
	}

	#region public properties

	/// <summary>
	/// property to determine if the current raw value is in range of the
	/// minimum and maximum raw value
	/// </summary>
	public bool IsInRange {
		get {
			return m_isInRange;
		}
		set {
			m_isInRange = value;
		}
	}

	/// <summary>
	/// property to indicate if the last control interaction was a valid
	/// process or parsing session
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool IsValid {
		get {
			return m_isValid;
		}
		set {
			m_isValid = value;
		}
	}

	// interface for view layer actual value listener

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// method to notify anyone listening that via interface the underlying raw value
	/// has changed.
	/// </summary>
	/// <param name="propertyName"></param>
	public void NotifyPropertyChanged(string propertyName) {
		PropertyChangedEventHandler handler = PropertyChanged;
		// The event always reports "RawValue" whatever name is passed, so a bound Text property
		// reformats after any change of units, format, multiplier or offset.
		if (null != handler) { handler(this, new PropertyChangedEventArgs("RawValue")); }
		// Mono's bindings listen for the <Property>Changed event only
		EventHandler changed = RawValueChanged;
		if (null != changed) { changed(this, EventArgs.Empty); }
	}

	public event EventHandler RawValueChanged;

	/// <summary>
	/// property to get and set the current raw value
	/// </summary>
	public double RawValue {
		get {
			return m_rawValue;
		}
		set {
			m_rawValue = value;
			// The range flag is worked out against the limits current at the moment of assignment;
			// changing limits later does not update it.
			m_isInRange = ((m_minValue <= value) && (value <= m_maxValue));
			NotifyPropertyChanged("RawValue");
		}
	}

	/// <summary>
	/// property to get and set the current type of raw value for translation to display value
	/// </summary>
	public UnitsTypes UnitsType {
		get {
			return m_unitsType;
		}
		set {
			SetupField(value);
		}
	}

	/// <summary>
	/// property to get and set the current raw value's units
	/// </summary>
	public string RawUnits {
		get {
			return m_rawUnits;
		}
		set {
			m_rawUnits = value;
		}
	}

	/// <summary>
	/// property to get and set the current numeric format string for translating
	/// from display value to text
	/// </summary>
	public string NumericFormat {
		get {
			return m_numericFormat;
		}
		set {
			m_numericFormat = value;
			NotifyPropertyChanged("NumericFormat");
		}
	}

	/// <summary>
	/// property to get and set the current string for indicating on the display
	/// the display value's units
	/// </summary>
	public string DisplayUnits {
		get {
			// Pressure units are read again from the shared notifier on every get, so a set value
			// holds only for other units types.
			if (m_unitsType == UnitsTypes.Pressure) {
				m_displayUnits = Units.Notifier.DisplayPressureUnits;
			} else if (m_unitsType == UnitsTypes.RateOfPressure) {
				m_displayUnits = Units.Notifier.DisplayPressureUnits + "/min";
			}
			return m_displayUnits;
		}
		set {
			m_displayUnits = value;
			NotifyPropertyChanged("DisplayUnits");
		}
	}

	/// <summary>
	/// property to get and set the current value by which the raw value is multiplied for translation
	/// to a display value
	/// </summary>
	public double DisplayMultiplier {
		// The same goes for the multiplier of pressure and pressure-rate items; a set value is
		// overwritten on the next read.
		get {
			if ((m_unitsType == UnitsTypes.Pressure) ||
				(m_unitsType == UnitsTypes.RateOfPressure)) {
				m_displayMultiplier = Units.Notifier.DisplayMultiplier;
			}
			return m_displayMultiplier;
		}
		set {
			m_displayMultiplier = value;
			NotifyPropertyChanged("DisplayMultiplier");
		}
	}

	/// <summary>
	/// property to get and set the current value which will be added the raw value for translation
	/// to a display value
	/// </summary>
	public double DisplayOffset {
		get {
			return m_displayOffset;
		}
		set {
			m_displayOffset = value;
			NotifyPropertyChanged("DisplayOffset");
		}
	}

	/// <summary>
	/// property to get and set the current value of the lower limit of the raw value
	/// </summary>
	public double MinValue {
		get {
			return m_minValue;
		}
		set {
			m_minValue = value;
		}
	}

	/// <summary>
	/// property to get and set the current value of the upper limit of the raw value
	/// </summary>
	public double MaxValue {
		get {
			return m_maxValue;
		}
		set {
			m_maxValue = value;
		}
	}
	#endregion

	#region public methods

	/// <summary>
	/// method to create binding between control and property object's raw value
	/// </summary>
	/// <param name="ctrl">control to create binding for</param>
	public void BindToControl(Control ctrl) {
		ctrl.DataBindings.Add("Text", this, "RawValue");
	}

	/// <summary>
	/// function to get the display value of the raw value
	/// </summary>
	/// <returns>the display value</returns>
	public double DisplayValue() {
		return DisplayValue(RawValue);
	}

	/// <summary>
	/// function to get the display value of the passed raw value
	/// </summary>
	/// <param name="value">raw value to retrieve display value for</param>
	/// <returns>the display value</returns>
	public double DisplayValue( double value) {
		// Display value is raw × multiplier + offset. Example: 0.00025 m with multiplier 1e6 and
		// offset 0 shows 250.
		return (value * DisplayMultiplier) + DisplayOffset;
	}

	/// <summary>
	/// function to get the formatted display string of the formatted raw value
	/// </summary>
	/// <param name="showUnits">boolean to determine if to include the current units indicator</param>
	/// <returns>the formatted string</returns>
	public string FormatDisplay(bool showUnits) {
		return FormatDisplay(RawValue, showUnits);
	}

	/// <summary>
	/// function to get the formatted display string of the passed formatted raw value
	/// </summary>
	/// <param name="rawValue">raw value to retrieve formatted display string for</param>
	/// <param name="showUnits">boolean to determine if to include the current units indicator</param>
	/// <returns>the formatted string</returns>
	public string FormatDisplay(double rawValue, bool showUnits) {
		string returnValue = DisplayValue(rawValue).ToString(NumericFormat);
		if (showUnits && (DisplayUnits.Length > 0)) {
			returnValue = returnValue + " " + DisplayUnits;
		}
		return returnValue;
	}

	/// <summary>
	/// method to setup the property object and control according to unitType
	/// </summary>
	/// <param name="unitType">new unit type to setup property object and control</param>
	public void SetupField(UnitsTypes unitType) {
		// Setting the same type again is skipped, so limits or a multiplier changed after setup
		// are not reset to these defaults.
		if (this.m_unitsType == unitType) { return; }
		Units units = Units.Notifier;
		m_unitsType = unitType;
		// Multiplier and offset go back to identity before each case, so only the cases that set
		// them differ from identity.
		this.m_displayMultiplier = 1;
		this.m_displayOffset = 0;
		switch (unitType) {
			case UnitsTypes.Temperature: {
					this.m_displayUnits = u18N.degC;// "°C";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 400;
					break;
				}
			case UnitsTypes.RateOfTemperature: {
					this.m_displayUnits = u18N.degCpermin; // "°C/min.";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 350;
					break;
				}
			case UnitsTypes.Time: {
					this.m_displayUnits = u18N.minute; // "min";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 999.99;
					break;
				}
			case UnitsTypes.Flow: {
					this.m_displayUnits = u18N.ML_PER_MIN; //"mL/min";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 1000;
					break;
				}
			case UnitsTypes.RateOfFlow: {
					this.m_displayUnits = u18N.mLperminRate; //"mL/min2";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 1000;
					break;
				}
			case UnitsTypes.ShortLengths: {
					this.m_displayUnits = u18N.microns; // "µm";
					// Short lengths are stored in meters and shown in micrometers; the raw upper
					// limit 1e-2 m shows as 10000.
					this.m_displayMultiplier = 1e6;
					this.m_rawUnits = u18N.meter; //"m";
					this.m_minValue = 0;
					this.m_maxValue = 1e-2;
					break;
				}
			case UnitsTypes.LongLengths: {
					this.m_displayUnits = u18N.meter; // "m";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 1000;
					break;
				}
			case UnitsTypes.Pressure: {
					this.m_displayUnits = units.DisplayPressureUnits; //"psi";
					this.m_displayMultiplier = units.DisplayMultiplier;
					this.m_rawUnits = "dyne/cm^2";
					this.m_minValue = 0;
					// The raw pressure limit is 1000 times the factor 6894.7572931684, about
					// 6.89e6 in raw units.
					this.m_maxValue = 1000.0 * 6894.7572931684;
					break;
				}
			case UnitsTypes.RateOfPressure: {
					this.m_displayUnits = units.DisplayPressureUnits + u18N.permin; //"psi/min.";
					this.m_displayMultiplier = units.DisplayMultiplier;
					this.m_rawUnits = "dyne/cm^2/min";
					this.m_minValue = 0;
					// For the pressure rate the limit is 1500 times the same factor, about 1.03e7.
					this.m_maxValue = 1500.0 * 6894.7572931684;
					break;
				}
			case UnitsTypes.Volume: {
					this.m_displayUnits = u18N.microLiters; // "µL";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 100;
					break;
				}
			case UnitsTypes.LinearVelocity: {
					this.m_displayUnits = u18N.cmpersec; // "cm/sec";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 1000;
					break;
				}
			case UnitsTypes.Percent: {
					this.m_displayUnits = u18N.percent; // "%";
					this.m_rawUnits = this.m_displayUnits;
					this.m_minValue = 0;
					this.m_maxValue = 100;
					break;
				}
			case UnitsTypes.Voltage: {
					this.m_displayUnits = u18N.volts; // "V";
					this.m_rawUnits = this.m_displayUnits;
					break;
				}
			default: {
					this.m_displayUnits = String.Empty;
					this.m_rawUnits = this.m_displayUnits;
					break;
				}
		}
	}
	#endregion
}
}
