/*
 * A combo box picks one of seven move locations, and a text box holds that location's number or
 * offset. The Value property turns the selection and text into a location string (HTR, BCR, "FR
 * n", "BK n", [FSV], [FSV;x], [BSV], [BSV;x], or a bare tray-vial number) and parses such a string
 * back into the two controls. m_moveLocations is both the combo's data source and the table that
 * SelectedIndex is looked up in. SelectedIndexChanged only sets label text and shows or hides the
 * option fields; it never changes the typed text.
 */
namespace Agilent.Analytical.Als.InjectorProgramming.CustomControls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class MoveLocationControl : UserControl
    {

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public MoveLocationControl()
        {
            InitializeComponent();

            // The order of these entries sets the order of the combo's items. The setter finds
            // indexes by value through LocationIndex, so reordering them does not break parsing.
            m_moveLocations = new BindingList<MoveLocationItem>();
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.TrayVial, "Tray vial"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.FrontTurret, "Front Turret"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.BackTurret, "Back Turret"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.Heater, "Heater"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.BarcodeReaderMixer, "Mixer"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.FrontSampleVial, "Front Sequence Vial"));
            m_moveLocations.Add(new MoveLocationItem(MoveLocation.BackSampleVial, "Back Sequence Vial"));
            
            // DisplayMember must match a property name on MoveLocationItem, or the combo shows the
            // item's ToString instead.
            comboLocationType.DisplayMember = "DisplayString";
            comboLocationType.DataSource = m_moveLocations;
        }

        private void comboLocationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because m_moveLocations is the DataSource, the combo's index points straight into
            // the list.
            MoveLocationItem mli = m_moveLocations[comboLocationType.SelectedIndex];

            switch (mli.MoveLocation)
            {
                // Heater and mixer take no option, so the label, text box and hint are all hidden.
                case MoveLocation.BarcodeReaderMixer:
                case MoveLocation.Heater:
                    labelOption.Visible = false;
                    textOption.Visible = false;
                    labelHint.Visible = false;
                    break;

                case MoveLocation.TrayVial:
                    labelOption.Text = "Vial #:";
                    labelOption.Visible = true;
                    textOption.Visible = true;
                    // The hint text is only shown to the user. Nothing here checks the typed vial
                    // number against it.
                    labelHint.Text = "1-150";
                    labelHint.Visible = true;
                    break;

                case MoveLocation.FrontTurret:
                case MoveLocation.BackTurret:
                    labelOption.Text = "Position:";
                    labelOption.Visible = true;
                    textOption.Visible = true;
                    labelHint.Text = "1-3";
                    labelHint.Visible = true;
                    break;

                case MoveLocation.FrontSampleVial:
                case MoveLocation.BackSampleVial:
                    labelOption.Text = "Offset:";
                    labelOption.Visible = true;
                    textOption.Visible = true;
                    labelHint.Text = "optional";
                    labelHint.Visible = true;
                    break;

                // Unknown is not in the list, so this branch is reached only if a new enum value
                // is added to the list without a case here.
                default:
                    MessageBox.Show("Unknown Location Type!");
                    break;
            }
        }

        public string Value
        {
            get
            {
                MoveLocationItem mli = m_moveLocations[comboLocationType.SelectedIndex];

                // The text is returned unchecked. For example, a front turret with "2" typed gives
                // "FR 2", and a tray vial returns the typed text as it stands.
                switch (mli.MoveLocation)
                {
                    case MoveLocation.Heater:
                        return "HTR";

                    case MoveLocation.BarcodeReaderMixer:
                        return "BCR";

                    case MoveLocation.FrontTurret:
                        return "FR " + textOption.Text;

                    case MoveLocation.BackTurret:
                        return "BK " + textOption.Text;

                    case MoveLocation.FrontSampleVial:
                        // With no offset the brackets close at once. With offset 5 the result is
                        // "[FSV;5]".
                        if (string.IsNullOrEmpty(textOption.Text))
                            return "[FSV]";
                        else
                            return string.Format(CultureInfo.InvariantCulture, "[FSV;{0}]", textOption.Text);

                    case MoveLocation.BackSampleVial:
                        if (string.IsNullOrEmpty(textOption.Text))
                            return "[BSV]";
                        else
                            return string.Format(CultureInfo.InvariantCulture, "[BSV;{0}]", textOption.Text);

                    case MoveLocation.TrayVial:
                        return textOption.Text;

                    case MoveLocation.Unknown:
                    default:
                        MessageBox.Show("Unknown location type");
                        return string.Empty;
                }
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "Value cannot be null");

                // BCR and HTR must match exactly. The other forms are found with Contains, tested
                // in this order, and anything that matches none of them falls through to tray vial
                // with the whole string as the vial text.
                if (value == "BCR")
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.BarcodeReaderMixer);

                else if (value == "HTR")
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.Heater);

                else if (value.Contains("[FSV"))
                {
                    if (value.Contains(";"))
                    {
                        int offsetpos = value.IndexOf(";");
                        // Takes the text between the ';' and the last character. For "[FSV;5]",
                        // length 7 and ';' at 4 give Substring(5, 1), which is "5".
                        string offset = value.Substring(offsetpos + 1, value.Length - offsetpos - 2);
                        textOption.Text = offset;
                    }
                    else
                    {
                        textOption.Text = string.Empty;
                    }
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.FrontSampleVial);
                }
                else if (value.Contains("[BSV"))
                {
                    if (value.Contains(";"))
                    {
                        int offsetpos = value.IndexOf(";");
                        string offset = value.Substring(offsetpos + 1, value.Length - offsetpos - 2);
                        textOption.Text = offset;
                    }
                    else
                    {
                        textOption.Text = string.Empty;
                    }
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.BackSampleVial);
                }
                else if (value.Contains("FR "))
                {
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.FrontTurret);
                    // Only the final character is kept, so "FR 3" gives "3", and a two-digit
                    // position would keep only its last digit.
                    textOption.Text = value.Substring(value.Length - 1);
                }
                else if (value.Contains("BK "))
                {
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.BackTurret);
                    textOption.Text = value.Substring(value.Length - 1);
                }
                else
                {
                    comboLocationType.SelectedIndex = LocationIndex(MoveLocation.TrayVial);
                    textOption.Text = value;
                }
            }
        }

        /// <summary>
        /// Linear search by enum value. It throws if the value is not in m_moveLocations, so every
        /// location the setter selects must be in the list built in the constructor.
        /// </summary>
        private int LocationIndex(MoveLocation ml)
        {
            for (int i = 0; i < m_moveLocations.Count; i++)
            {
                if (m_moveLocations[i].MoveLocation == ml)
                    return i;
            }

            throw new System.InvalidOperationException("MoveLocation not found: " + ml.ToString());
        }

        private BindingList<MoveLocationItem> m_moveLocations;
    }
}
