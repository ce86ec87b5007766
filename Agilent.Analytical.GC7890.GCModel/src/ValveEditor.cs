using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;
using Agilent.Analytical.UIShared;
using static Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
	/// <summary>
	/// Grid cell that edits a VariableConfigurationValve through a pop-up ctlValveConfigParameters
	/// and shows it as text via ValveFormatter.
	/// </summary>
	public class ValveEditorCell : DataGridViewTextBoxCell
	{
		Size m_mySize;
		static readonly bool s_mono = Type.GetType("Mono.Runtime") != null;

		public ValveEditorCell()
		{
		}

		public override void InitializeEditingControl(int rowIndex,
			object initialFormattedValue,
			DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Under Mono the text box cell's own InitializeEditingControl puts its text box in place
			// of the EditType control that the grid has already added, so it is left out there.
			if (!s_mono)
				base.InitializeEditingControl(rowIndex,
				   initialFormattedValue, dataGridViewCellStyle);
			ctlValveConfigParameters valveCtl = DataGridView.EditingControl as ctlValveConfigParameters;
			// Mono hands the editor its grid only after this call, but its text boxes report
			// changes to the grid as their handles are made.
			valveCtl.EditingControlDataGridView = DataGridView;
			valveCtl.ValveConfiguration = (VariableConfigurationValve) Value;
			// The editor's minimum size is kept so PositionEditingControl can draw it larger than
			// the cell.
			m_mySize = valveCtl.MinimumSize;
		}
		public override Type EditType
		{
			get
			{
				// Return the type of the editing control that ValveEditorCell uses.
				return typeof(ctlValveConfigParameters);
			}
		}
		public override void PositionEditingControl(bool setLocation,
			bool setSize, Rectangle cellBounds, Rectangle cellClip,
			DataGridViewCellStyle cellStyle,
			bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded,
			bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
		{
			// The editor is anchored at the cell's top-left with its own size, then shifted up one
			// row height at a time until it fits in the grid's client area or reaches row zero.
			Rectangle newBounds = new Rectangle(cellBounds.Location, m_mySize);
			Rectangle clientRect = DataGridView.ClientRectangle;
			int adjustedRowIndex = RowIndex;
			while (newBounds.Bottom > clientRect.Bottom)
			{
				if (adjustedRowIndex <= 0)
					break;
				adjustedRowIndex--;
				newBounds.Offset(0, -cellBounds.Height);
			}
			// Right-aligns the editor with the cell, so a wide editor extends to the left of the
			// cell.
			newBounds.Offset(cellBounds.Right - newBounds.Right, 0);
			// The adjusted bounds are passed as both bounds and clip, so the editor is not clipped
			// to the cell.
			base.PositionEditingControl(true, true, newBounds, newBounds, cellStyle,
				singleVerticalBorderAdded, singleHorizontalBorderAdded,
				isFirstDisplayedColumn, isFirstDisplayedRow);
			// Mono's text box cell moves the bounds to centre its own text box; the editor sits in
			// the grid there, so it is put back.
			if (s_mono)
				DataGridView.EditingControl.Bounds = newBounds;
		}

		public override Type ValueType
		{
			get
			{
				return typeof(VariableConfigurationValve);
			}
		}
		public override Object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
																TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			// The editor has written the edit into the cell's own valve, which the configuration
			// holds, so that valve is kept; text is parsed only where no editor is open.
			ctlValveConfigParameters valveCtl = DataGridView.EditingControl as ctlValveConfigParameters;
			return valveCtl != null ? valveCtl.ValveConfiguration : ValveFormatter.ValveParse((string) formattedValue);
		}

		protected override Object GetFormattedValue(Object value,
													int rowIndex,
													ref DataGridViewCellStyle cellStyle,
													TypeConverter valueTypeConverter,
													TypeConverter formattedValueTypeConverter,
													DataGridViewDataErrorContexts context)
		{
			return ValveFormatter.ValveFormat((VariableConfigurationValve) value);
		}

		public override Object DefaultNewRowValue
		{
			get
			{
				return new VariableConfigurationValve();
			}
		}
	}
	public class ValveEditorColumn : DataGridViewColumn
	{
		public ValveEditorColumn()
			: base(new ValveEditorCell())
		{
		}
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// Ensure that the cell used for the template is a ValveEditorCell.
				if (value != null &&
					!value.GetType().IsAssignableFrom(typeof(ValveEditorCell)))
				{
					throw new System.InvalidCastException("Must be a ValveEditorCell");
				}
				base.CellTemplate = value;
			}
		}
	}

	public class ValveFormatter
	{
		/// <summary>
		/// Display value is StepTime divided by this; parsing multiplies back. With 10, a StepTime
		/// of 5 shows as 0.5.
		/// </summary>
		public static double StepTimeMultiplier = 1; //Use when units are hundred milliseconds

		/// <summary>
		/// Format Valve config data for display
		/// </summary>
		/// <param name="v">The valve data to format</param>
		/// <returns>The formatted result</returns>
		public static string ValveFormat(VariableConfigurationValve v)
		{
			if (v == null) return string.Empty;
			switch (v.Type)
			{
				case ValveType.GasSampling:
					string retStr = string.Format(i18N.fmtGSV, v.LoopVolume);
					return retStr;
				case ValveType.MultiPosition:
					// The "1-32" text is what ValveParse uses to tell an MPV string from a GSV
					// one.
					return string.Format(i18N.fmtMPV, (v.StepTime / StepTimeMultiplier), "1-32", (v.BCDInverted ? "; " + i18N.InvertedBCD : string.Empty));
			}
			return string.Empty;
		}

		static char[] s_fieldDelimiters = new char[] { ';' };
		static string[] s_partDelimiters = new string[] { ": " };
		/// <summary>
		/// Convert valve from string to config structure
		/// </summary>
		/// <param name="s">The string to parse</param>
		/// <returns>Converted structure</returns>
		public static VariableConfigurationValve ValveParse(string s)
		{
			VariableConfigurationValve result = new VariableConfigurationValve();
			if (s == null || s.Length == 0)
			{
				result.Type = ValveType.NO_Valve;
			}
			else
			{
				string[] stringArray = s.Split(s_fieldDelimiters);
				// Any non-empty text without "1-32" is read as a GSV valve.
				result.Type = s.Contains("1-32") ? ValveType.MultiPosition : ValveType.GasSampling;
				// The number is the text after the first ": " in the first field; with no ": " in
				// it, fields[1] throws.
				string[] fields = stringArray[0].Split(s_partDelimiters, StringSplitOptions.None);
				// An unparsable number becomes 0.
				double v = Utility.TryParseDefault(fields[1], 0.0);
				switch (result.Type)
				{
					case ValveType.GasSampling:
						result.LoopVolume = v;
						break;
					case ValveType.MultiPosition:
						result.StepTime = v*StepTimeMultiplier;
						fields = stringArray[1].Split(s_partDelimiters, StringSplitOptions.None);
						// Inversion is read only from there being a third ';' field, as written by
						// ValveFormat. A missing second field makes the line above throw.
						result.BCDInverted = (stringArray.Length > 2);	// There is an option to be inverted
						break;
				}
			}
			return result;
		}
	}
}
