using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Grid cell whose value is a RuntimeEvent, edited through ctlRTEParameters.
    /// </summary>
    public class RTEParameterEditorCell : DataGridViewTextBoxCell
    {
        public RTEParameterEditorCell()
            : base()
        {
        }

        private ctlRTEParameters m_ctl;
        static readonly bool s_mono = Type.GetType("Mono.Runtime") != null;
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Under Mono the text box cell's own InitializeEditingControl puts its text box in place
            // of the EditType control that the grid has already added, so it is left out there.
            if (!s_mono)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // EditType makes the grid create a ctlRTEParameters, so this cast matches.
            m_ctl = DataGridView.EditingControl as ctlRTEParameters;
            // Mono hands the editor its grid only after this call, but its boxes report changes to
            // the grid as they are filled.
            m_ctl.EditingControlDataGridView = DataGridView;

            // Prepare the RTEParameters 
            m_ctl.Tag = Tag;                           // Allow editor to pick up quantity providers tags (useful for OBG)
            // Tag must be assigned before Event, because the Event setter reads Tag to set units
            // and limits.
            m_ctl.Event = (RuntimeEvent)Value;
        }

        /// <summary>
        /// Gets the type of control that will be used in editing this cell.
        /// </summary>
        /// <value></value>
        /// <returns>An instance of type <see cref="T:System.Type"/>.</returns>
        public override Type EditType
        {
            get
            {
                return typeof(ctlRTEParameters);
            }
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // The cell bounds are passed as the clip with no borders, so the editor covers the
            // whole cell.
            base.PositionEditingControl(true, true, cellBounds, cellBounds, cellStyle,
                false, false, isFirstDisplayedColumn, isFirstDisplayedRow);
            // Mono's text box cell moves the bounds to centre its own text box; the editor sits in
            // the grid there, so it is put back.
            if (s_mono)
                DataGridView.EditingControl.Bounds = cellBounds;
        }

        public override object Clone()
        {
            RTEParameterEditorCell cell = base.Clone() as RTEParameterEditorCell;
            if (cell != null)
            {
                // Clones hold the same editor reference, not a copy.
                cell.m_ctl = m_ctl;     // share ctl for performance
            }
            return cell;
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return base.KeyEntersEditMode(e);
        }

        public override Type ValueType
        {
            get
            {
                return typeof(RuntimeEvent);
            }
        }

        /// <summary>
        /// Custom UI updates the underlying data, so just return the event info.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The formatted text is ignored. The value comes from the editor and needs m_ctl to
            // have been set.
            return m_ctl.Event;
        }

        protected override object GetFormattedValue(object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            return GasChromatograph.RTEFormattedSetpoint(value as RuntimeEvent);
        }

        public override object DefaultNewRowValue
        {
            // New rows start with a default RuntimeEvent.
            get { return new RuntimeEvent();  }
        }
    }

    public class RTEParameterColumn : DataGridViewColumn
    {
        public RTEParameterColumn()
            : base(new RTEParameterEditorCell())
        { }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is an RTEParameterEditorCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(RTEParameterEditorCell)))
                {
                    throw new InvalidCastException("Must be an RTEParameterEditorCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
