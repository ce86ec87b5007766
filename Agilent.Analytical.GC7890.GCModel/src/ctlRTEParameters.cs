/*
 * Provides the in-cell editor for a runtime event's setpoint in a grid, showing either a drop-down
 * list of choices or a free text box, depending on the event type. Setting Event stores the event,
 * SetpointOptions builds the choice list and decides which box to show, and the chosen box is
 * filled and moved to the top-left. Reading Event writes the current box content back into the
 * same stored event and returns it. For a number box, the Tag may carry QPInfo units and limits.
 * The grid drives the control through the IDataGridViewEditingControl members, and the dirty flag
 * must change only through EditingControlValueChanged for the grid to be notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class ctlRTEParameters : UserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Value stored for an AOZero event set to on; off is stored as the negative of this value.
        /// </summary>
        public const int AOZeroOn = 120000001;
        private DataGridView m_dataGridView;
        private bool m_isDirty = false;
        /// <summary>
        /// Records whether the drop-down list or the text box is in use, and thus how the Event
        /// getter reads the setpoint back.
        /// </summary>
        private bool m_setpointIsChoice = false;
        private int m_rowIndex;
        private RuntimeEvent m_event;

        public ctlRTEParameters()
        {
            InitializeComponent();
            qtyProvider.SetUnitsType(txtSetpointValue, UnitsTypes.Dimensionless);
            qtyProvider.StartupBinding();
            TabStop = false;
        }

        private void ValueChangedHandler(object sender, EventArgs e)
        {
            EditingControlValueChanged = true;
        }

        /// <summary>
        /// Builds the setpoint choices for the event type. The flag is set again at the end from
        /// the list size, so only a list with two or more entries counts as a choice. That makes a
        /// Note (one entry, its message) and any other type (empty list) use the text box.
        /// </summary>
        private List<string> SetpointOptions()
        {
            List<string> choices = new List<string>();

            m_setpointIsChoice = true;

            switch (m_event.Type)
            {
                case EventType.AOSignal:
                    choices.AddRange(GCLists.AOSignals());    // channel names
                    break;

                case EventType.AOZero:
                case EventType.DetElecOff:
                case EventType.DetElecOn:
                case EventType.DetHeaterOff:
                case EventType.DetHeaterOn:
                    choices.AddRange(GCLists.OffOn);
                    break;

                case EventType.Injectors:
                    // Injector choices are the numbers 1 to 32, so list index 0 means 1; the Event
                    // getter adds 1 back.
                    for (int i = 1; i <= 32; i++)
                    {
                        choices.Add(i.ToString());
                    }
                    break;

                case EventType.SSVSet:
                    // SSVSet choices start at 0, so the list index equals the value and is stored
                    // unchanged.
                    for (int i = 0; i <= 13; i++)
                    {
                        choices.Add(i.ToString());
                    }
                    break;

                case EventType.Note:
                    m_setpointIsChoice = false;
                    choices.Add(m_event.ModuleMsg);
                    break;

                default:
                    m_setpointIsChoice = false;
                    // Types without a choice list take a numeric value, so units and range are set
                    // up on the text box here.
                    SetupProviderLimitChecking();
                    break;
            }

            m_setpointIsChoice = (choices.Count > 1);
            return choices;
        }

        /// <summary>
        /// Sets units and limits for the number box from the QPInfo passed through Tag, or falls
        /// back to dimensionless with a 0 to 0 range. The event's value is then written into the
        /// box, so it is shown under the settings just applied.
        /// </summary>
        private void SetupProviderLimitChecking()
        {
            // Set the range 
            double value = m_event.Value;         // Copy the value
            QPInfo qpInfo = Tag as QPInfo;        // cast Tag (empty -> null)
            if (qpInfo != null)                   // if we have some QP info then use it
            {
                qtyProvider.SetUnitsType(txtSetpointValue, qpInfo.UnitsType);
                qtyProvider.SetRange(txtSetpointValue, qpInfo.MinValue, qpInfo.MaxValue);
            }
            else                                  // No quantity provider info so revert to basic provider
            {
                qtyProvider.SetUnitsType(txtSetpointValue, UnitsTypes.Dimensionless);
                qtyProvider.SetRange(txtSetpointValue, 0.0, 0.0);
            }
            // make sure the value shows up
            qtyProvider.SetRawValue(txtSetpointValue, value);
        }

        /// <summary>
        /// The getter reads the visible box back into the stored event and returns that same
        /// object, so every read overwrites Value, and ModuleMsg for text entry. With no event yet,
        /// a default one is created.
        /// </summary>
        public RuntimeEvent Event
        {
            get
            {
                if (m_event == null)
                {
                    m_event = new RuntimeEvent();
                }

                if (m_setpointIsChoice)
                {
                    // For choice lists the value comes from the list position; for example,
                    // Injectors index 4 is stored as 5, and an AOSignal index is stored as is.
                    int selection = cboSetpointSelections.SelectedIndex;
                    switch (m_event.Type)
                    {
                        case EventType.AOZero:
                            const int AOZero_Off = -AOZeroOn;
                            // Any selection other than index 0, including none (-1), is stored as
                            // on.
                            if (selection == 0) // if "off"
                            {
                                selection = AOZero_Off;
                            }
                            else
                            {
                                selection = AOZeroOn;
                            }
                            break;
                        case EventType.Injectors:
                            selection++;
                            break;
                        default:
                            break;
                    }
                    
                    m_event.Value = selection;
                }
                else 
                {
                    if (m_event.Type == EventType.Note)
                    {
                        m_event.ModuleMsg = txtSetpointValue.Text;
                        m_event.Value = 0.0;
                    }
                    else
                    {

                        // A numeric event has its message cleared, and the child boxes are
                        // validated before the provider's raw value is read from the text box.
                        m_event.ModuleMsg = String.Empty;
                        ValidateChildren();
                        m_event.Value = qtyProvider.GetRawValue(txtSetpointValue);
                    }
                }
                return m_event;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // An incoming event of type PrimeKeyNone only passes its message and value into
                // the existing event, which keeps its own type and choice list; any other event
                // replaces the stored one.
                if ((m_event != null)
                    && (value.Type == EventType.PrimeKeyNone))
                {
                    m_event.ModuleMsg = value.ModuleMsg;
                    m_event.Value = value.Value;
                }
                else
                {
                    m_event = value;
                }

                List<string> choices = SetpointOptions();
                txtSetpointValue.Visible = !m_setpointIsChoice;
                cboSetpointSelections.Visible = m_setpointIsChoice;
                // The flag is raised while the boxes are filled, so their change handlers find it
                // already true and do not report the cell as dirty to the grid. It is then cleared
                // directly, bypassing notification.
                m_isDirty = true;

                if (m_setpointIsChoice)
                {
                    cboSetpointSelections.Items.Clear();
                    cboSetpointSelections.Items.AddRange(choices.ToArray());
                    try
                    {
                        // The list text is matched against the event's formatted setpoint; a
                        // failure is only logged, leaving whatever selection the list has.
                        cboSetpointSelections.Text = GasChromatograph.RTEFormattedSetpoint(m_event);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine(
                          "Unable to select setpoint" + e.Message);
                    }

                    cboSetpointSelections.Location = new System.Drawing.Point(0, 0);
                }
                else
                {
                    if (m_event.Type == EventType.Note)
                    {
                        txtSetpointValue.Text = m_event.ModuleMsg;
                    }
                    txtSetpointValue.Location = new System.Drawing.Point(0, 0);
                }

                m_isDirty = false;
            }
        }

        private void ctlRTEParameters_SizeChanged(object sender, EventArgs e)
        {
            SetSize(Size);
        }
        #region IDataGridViewEditingControl Members

        /// <summary>
        /// Both boxes cover the whole control; only one of them is visible at a time.
        /// </summary>
        public void SetSize(System.Drawing.Size size)
        {
            txtSetpointValue.Size = size;
            cboSetpointSelections.Size = size;
        }

        public void SetSize(System.Drawing.Rectangle rect)
        {
            SetSize(rect.Size);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return m_dataGridView;
            }
            set
            {
                m_dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // Formatting reads Event, so the box content is written into the event as a side
                // effect.
                return GasChromatograph.RTEFormattedSetpoint(Event);
            }
            set
            {
                Event = value as RuntimeEvent;
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return m_rowIndex;
            }
            set
            {
                m_rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return m_isDirty;
            }
            // The grid is notified only when the flag actually changes, and only after the cell
            // has assigned the grid through EditingControlDataGridView.
            set
            {
                if (value != m_isDirty)
                {
                    m_isDirty = value;
                    EditingControlDataGridView.NotifyCurrentCellDirty(value);
                }
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                // Return goes to the grid. Escape also goes to the grid after clearing the dirty
                // flag, and every other key stays with the editor.
                case Keys.Return:
                    return false;
                case Keys.Escape:
                    EditingControlValueChanged = false;
                    return false;
                default:
                    break;
            }
            return true;
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // null op
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }
        #endregion

        #region UI Stuff
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRTEParameters));
            this.cboSetpointSelections = new System.Windows.Forms.ComboBox();
            this.txtSetpointValue = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.SuspendLayout();
            // 
            // cboSetpointSelections
            // 
            this.cboSetpointSelections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSetpointSelections.FormattingEnabled = true;
            resources.ApplyResources(this.cboSetpointSelections, "cboSetpointSelections");
            this.cboSetpointSelections.Name = "cboSetpointSelections";
            this.cboSetpointSelections.SelectedIndexChanged += new System.EventHandler(this.ValueChangedHandler);
            // 
            // txtSetpointValue
            // 
            resources.ApplyResources(this.txtSetpointValue, "txtSetpointValue");
            this.txtSetpointValue.Name = "txtSetpointValue";
            this.txtSetpointValue.TextChanged += new System.EventHandler(this.ValueChangedHandler);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.txtSetpointValue);
            this.Controls.Add(this.cboSetpointSelections);
            this.Name = "ctlRTEParameters";
            this.SizeChanged += new System.EventHandler(this.ctlRTEParameters_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Windows Form Designer generated code

        private ComboBox cboSetpointSelections;
        private TextBox txtSetpointValue;
        private QuantityProvider qtyProvider;
        #endregion // UI Stuff
    }
}
