/*
 * Edits a move command's source and destination as text strings, with a combo box and a set of
 * numeric boxes for each end. InitializeFromConfig builds the location lists from AlsConfig, then
 * parses the command's From and To strings into combo selections and box values through
 * InitMoveDestination. After that, changing a combo selection or validating any of the boxes
 * rebuilds the matching string with UpdateMoveCommandString and writes it back to the command. The
 * bInit flag shares state across these handlers: while it is set, handlers only update visibility
 * and leave the command untouched. MoveLocationItem pairs each location with the text the combo
 * boxes show.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
  /// <summary>
  /// This is the editor for the MoveCommand. The user is able to select the source and destination location. 
  /// </summary>
  public partial class MoveVialSetpointsControl : UserControl, ISamplerCommandEditor
  {
    public MoveVialSetpointsControl()
    {
      InitializeComponent();
      // Gives the control a command from the start, so m_moveCommand is not null even before a
      // caller assigns one.
      SamplerCommand = new MoveCommand();

      // Start-up bindings aren't possible via the UI editor, because they're read-only, and we need to embed a qty
      // name attribute.
      qtyProvider.StartupBinding();
      qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

      // Turn off change event handlers.
      bInit = true;

      // Hard code boxes with restricted display settings.
      qtyProvider.SetEmptyPrompt(textFromSeqVial, " ");
      qtyProvider.SetEmptyPrompt(textToSeqVial, " ");

      // Restore change event handlers.
      bInit = false;
    }

    /// <summary>
    /// Call the embedded QuantityProvider.AreOK() to determine whether all edits are valid, and return that result.
    /// </summary>
    /// <returns></returns>
    public override bool ValidateChildren()
    {
      // Validity comes only from the QuantityProvider's range and empty checks on the bound boxes,
      // such as vial 1 to 150 and turret 1 to 3; the base child validation is not run.
      return qtyProvider.AreOK();
    }

    private void qtyProvider_StateChanged(object sender, EventArgs e)
    {
    }

    #region ISamplerCommandEditor Members

    /// <summary>
    /// This property holds the reference to the SamplerCommand this control edits.
    /// </summary>
    [CLSCompliant(false)]
    public ISamplerCommand SamplerCommand
    {
      get
      {
        return m_moveCommand;
      }
      set
      {
        // A value that is not a MoveCommand, including null, is ignored and the previous command
        // is kept.
        MoveCommand sc = value as MoveCommand;
        if (sc != null)
        {
          m_moveCommand = sc;
        }
      }
    }

    /// <summary>
    /// AlsConfig - The ALS configuration.
    /// </summary>
    [CLSCompliant(false)]
    public AlsSamplePrepConfig AlsConfig
    {
      get { return m_alsConfig;  }
      set { m_alsConfig = value; }
    }

    // The AlsConfig must be set before InitializeFromConfig is called. The AlsConfig controls which locations
    // are offered as move sources and destinations.
    public void InitializeFromConfig()
    {
      // Create the move locations
      m_moveLocations = new BindingList<MoveLocationItem>();
      // Tray vial and both sequence vial entries are always offered; turret entries depend on
      // which towers are present.
      m_moveLocations.Add(new MoveLocationItem(MoveLocation.TrayVial, Resources.MoveLocationTrayVial));
      if (m_alsConfig.Tower[0].Present)
      {
        m_moveLocations.Add(new MoveLocationItem(MoveLocation.FrontTurret, Resources.MoveLocationFrontTurretStr));
      }
      if (m_alsConfig.Tower[1].Present)
      {
        m_moveLocations.Add(new MoveLocationItem(MoveLocation.BackTurret, Resources.MoveLocationBackTurretStr));
      }
      // In the source list, heater and mixer appear only when the tray reports a barcode reader,
      // unlike the destination list below, which always has them.
      if (m_alsConfig.Tray.BarcodeReaderPresent)
      {
        m_moveLocations.Add(new MoveLocationItem(MoveLocation.Heater, Resources.MoveLocationHeater));
        m_moveLocations.Add(new MoveLocationItem(MoveLocation.BarcodeReaderMixer, Resources.MoveLocationMixer));
      }

      m_moveLocations.Add(new MoveLocationItem(MoveLocation.FrontSampleVial, Resources.MoveLocationFrontSequenceVial));
      m_moveLocations.Add(new MoveLocationItem(MoveLocation.BackSampleVial, Resources.MoveLocationBackSequenceVial));

      // Create a duplicate list
      m_moveLocations1 = new BindingList<MoveLocationItem>();
      // A second list instance is built because two combo boxes bound to the same list share one
      // selection position, so picking a source would also move the destination.
      m_moveLocations1.Add(new MoveLocationItem(MoveLocation.TrayVial, Resources.MoveLocationTrayVial));
      if (m_alsConfig.Tower[0].Present)
      {
        m_moveLocations1.Add(new MoveLocationItem(MoveLocation.FrontTurret, Resources.MoveLocationFrontTurretStr));
      }
      if (m_alsConfig.Tower[1].Present)
      {
        m_moveLocations1.Add(new MoveLocationItem(MoveLocation.BackTurret, Resources.MoveLocationBackTurretStr));
      }
      // Heater and mixer are added here without the barcode reader check, so the destination can
      // name them even when the source cannot.
      m_moveLocations1.Add(new MoveLocationItem(MoveLocation.Heater, Resources.MoveLocationHeater));
      m_moveLocations1.Add(new MoveLocationItem(MoveLocation.BarcodeReaderMixer, Resources.MoveLocationMixer));

      m_moveLocations1.Add(new MoveLocationItem(MoveLocation.FrontSampleVial, Resources.MoveLocationFrontSequenceVial));
      m_moveLocations1.Add(new MoveLocationItem(MoveLocation.BackSampleVial, Resources.MoveLocationBackSequenceVial));

      // Turn off change event handlers.
      bInit = true;
      
      // Configure the "from" locations
      cboFrom.DataSource = m_moveLocations;
      // DisplayMember names the MoveLocationItem property by string, so renaming DisplayString
      // would break the combo text without a compile error.
      cboFrom.DisplayMember = "DisplayString";

      // And for “to”…
      cboTo.DataSource = m_moveLocations1;
      cboTo.DisplayMember = "DisplayString";

      // Initialize vial defaults
      qtyProvider.SetRawValue(textFromVial, 1);
      // Defaults of 1 are set before the command is parsed, so any box the command does not
      // mention keeps a value inside its 1-based range.
      qtyProvider.SetRawValue(textToVial, 1);
      qtyProvider.SetRawValue(textFromTurret, 1);
      qtyProvider.SetRawValue(textToTurret, 1);

      // Initialize fields from command
      InitCommandFields();

      // Restore change event handlers.
      bInit = false;
    }

    private void cboFrom_SelectedIndexChanged(Object sender, EventArgs e)
    {
      // The index is used against m_moveLocations because that list is this combo's DataSource;
      // the two lists differ, so the same index can mean a different location in the other list.
      int i = cboFrom.SelectedIndex;
      MoveLocationItem si = m_moveLocations[i];
      switch (si.MoveLocation)
      {
        case MoveLocation.Heater:
          labelFromOption.Visible = false;
          // Heater and mixer take no number, so every input box and its labels are hidden.
          textFromVial.Visible = textFromTurret.Visible = textFromSeqVial.Visible = false;
          labelFromOptional.Visible = false;
          break;
        case MoveLocation.BarcodeReaderMixer:
          labelFromOption.Visible = false;
          textFromVial.Visible = textFromTurret.Visible = textFromSeqVial.Visible = false;
          labelFromOptional.Visible = false;
          break;
        case MoveLocation.TrayVial:
          labelFromOption.Text = Resources.Label_Vial_Number;
          labelFromOption.Visible = true;
          textFromVial.Visible = true;
          textFromTurret.Visible = textFromSeqVial.Visible = false;
          labelFromOptional.Visible = false;
          break;
        case MoveLocation.FrontTurret:
        case MoveLocation.BackTurret:
          labelFromOption.Text = Resources.Label_Position;
          labelFromOption.Visible = true;
          textFromTurret.Visible = true;
          textFromVial.Visible = textFromSeqVial.Visible = false;
          labelFromOptional.Visible = false;
          break;
        case MoveLocation.FrontSampleVial:
        case MoveLocation.BackSampleVial:
          labelFromOption.Text = Resources.Label_Offset;
          labelFromOption.Visible = true;
          textFromSeqVial.Visible = true;
          textFromVial.Visible = textFromTurret.Visible = false;
          // The optional label is shown only for sequence vials, whose offset box may be left
          // empty.
          labelFromOptional.Visible = true;
          break;
        default:
          MessageBox.Show("Unknown Location Type!");
          break;
      }

      // With bInit set, as during InitializeFromConfig, only the visible controls change and the
      // command's From string is left as loaded.
      if(!bInit)
        m_moveCommand.From = UpdateMoveCommandString(m_moveLocations[cboFrom.SelectedIndex], textFromVial, textFromTurret, textFromSeqVial);

      // The result is discarded; the call refreshes the provider's validation state after the
      // visible box changes.
      qtyProvider.AreOK();
    }

    private void cboTo_SelectedIndexChanged(Object sender, EventArgs e)
    {
      int i = cboTo.SelectedIndex;
      // Indexes the destination list, which is cboTo's DataSource, not the source list.
      MoveLocationItem si = m_moveLocations1[i];
      switch (si.MoveLocation)
      {
        case MoveLocation.Heater:
          labelToOption.Visible = false;
          textToVial.Visible = textToTurret.Visible = textToSeqVial.Visible = false;
          labelToOptional.Visible = false;
          break;
        case MoveLocation.BarcodeReaderMixer:
          labelToOption.Visible = false;
          textToVial.Visible = textToTurret.Visible = textToSeqVial.Visible = false;
          labelToOptional.Visible = false;
          break;
        case MoveLocation.TrayVial:
          labelToOption.Text = Resources.Label_Vial_Number;
          labelToOption.Visible = true;
          textToVial.Visible = true;
          textToTurret.Visible = textToSeqVial.Visible = false;
          labelToOptional.Visible = false;
          break;
        case MoveLocation.FrontTurret:
        case MoveLocation.BackTurret:
          labelToOption.Text = Resources.Label_Position;
          labelToOption.Visible = true;
          textToTurret.Visible = true;
          textToVial.Visible = textToSeqVial.Visible = false;
          labelToOptional.Visible = false;
          break;
        case MoveLocation.FrontSampleVial:
        case MoveLocation.BackSampleVial:
          labelToOption.Text = Resources.Label_Offset;
          labelToOption.Visible = true;
          textToSeqVial.Visible = true;
          textToVial.Visible = textToTurret.Visible = false;
          labelToOptional.Visible = true;
          break;
        default:
          MessageBox.Show("Unknown Location Type!");
          break;
      }
      // Skipped while bInit is set, so loading the command into the controls does not rewrite its
      // To string.
      if (!bInit)
        m_moveCommand.To = UpdateMoveCommandString(m_moveLocations1[cboTo.SelectedIndex], textToVial, textToTurret, textToSeqVial);

      qtyProvider.AreOK();
    }

    /// <summary>
    /// Builds the text form that InitMoveDestination reads back: tray vial 5 gives "5", front
    /// turret position 2 gives "FR 2", front sequence vial with offset 12 gives "[FSV;12]", and an
    /// empty offset (NaN) gives "[FSV]".
    /// </summary>
    private string UpdateMoveCommandString(MoveLocationItem si, TextBox textVial, TextBox textTurret, TextBox textSeqVial)
    {
      string retString;
      switch (si.MoveLocation)
      {
        case MoveLocation.Heater:
          return "HTR";
        case MoveLocation.BarcodeReaderMixer:
          return "BCR";
        case MoveLocation.FrontTurret:
          // The raw value is truncated to an int, so the turret position is always written as a
          // whole number.
          return "FR " + ((int)qtyProvider.GetRawValue(textTurret)).ToString();
        case MoveLocation.BackTurret:
          return "BK " + ((int)qtyProvider.GetRawValue(textTurret)).ToString();
        case MoveLocation.FrontSampleVial:
          if(Double.IsNaN(qtyProvider.GetRawValue(textSeqVial)))
            return string.Format("[FSV]");
          else
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[FSV;{0}]", 
              ((int)qtyProvider.GetRawValue(textSeqVial)).ToString());
        case MoveLocation.BackSampleVial:
          if (Double.IsNaN(qtyProvider.GetRawValue(textSeqVial)))
            return string.Format("[BSV]");
          else
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[BSV;{0}]", qtyProvider.GetRawValue(textSeqVial));
        case MoveLocation.TrayVial:
          retString = ((int)qtyProvider.GetRawValue(textVial)).ToString();
          return retString;
        case MoveLocation.Unknown:
        default:
          MessageBox.Show("Unknown location type");
          return string.Empty;
      }
    }

    #endregion

    private void InitMoveDestination(string cmdstring, ComboBox cboLocation, TextBox textVial, TextBox textSeqVial, TextBox textTurret)
    {
      if(cmdstring == null)
        throw new ArgumentNullException("value", "Value cannot be null");

      // The combo's own DataSource is used so the index search runs against the list that combo
      // actually shows.
      BindingList<MoveLocationItem> locations = (BindingList<MoveLocationItem>)cboLocation.DataSource;

      // Exact matches are tested first, then the bracketed sequence vial forms, then the turret
      // prefixes; anything left is read as a tray vial number.
      if (cmdstring == "BCR")
      {
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.BarcodeReaderMixer);
        return;
      }
      if (cmdstring == "HTR")
      {
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.Heater);
        return;
      }

      // [FSV;1]
      if (cmdstring.Contains("[FSV"))
      {
        if (cmdstring.Contains(";"))
        {
          // For "[FSV;12]" the semicolon is at index 4 and the length is 8, so the substring
          // starts at 5 and takes 8 - 4 - 2 = 2 characters, giving "12" without the closing
          // bracket.
          int colonIndex = cmdstring.IndexOf(";");

          string vialNumberString = cmdstring.Substring(colonIndex + 1, cmdstring.Length - colonIndex - 2);
          // "[FSV;]" yields an empty number, so the box keeps its current value rather than being
          // cleared.
          if (vialNumberString.Length > 0)
          {
            qtyProvider.SetRawValue(textSeqVial, Int32.Parse(vialNumberString));
          }
        }
        else
        {
          // With no semicolon, "[FSV]" stores NaN, which leaves the optional offset box empty.
          qtyProvider.SetRawValue(textSeqVial, double.NaN);
        }
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.FrontSampleVial);
        return;
      }
      if (cmdstring.Contains("[BSV"))
      {
        if (cmdstring.Contains(";"))
        {
          int colonIndex = cmdstring.IndexOf(";");

          string vialNumberString = cmdstring.Substring(colonIndex + 1, cmdstring.Length - colonIndex - 2);
          if (vialNumberString.Length > 0)
          {
            qtyProvider.SetRawValue(textSeqVial, Int32.Parse(vialNumberString));
          }
        }
        else
        {
          qtyProvider.SetRawValue(textSeqVial, double.NaN);
        }
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.BackSampleVial);
        return;
      }
      if (cmdstring.Contains("FR "))
      {
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.FrontTurret);
        // "FR " alone is 3 characters, so a string shorter than 4 has no position and falls back
        // to 1.
        if (cmdstring.Length < 4)
        {
          qtyProvider.SetRawValue(textTurret, 1);
          return;
        }
        // Only the last character is parsed, which covers the single-digit turret range of 1 to 3;
        // "FR 2" gives 2.
        qtyProvider.SetRawValue(textTurret, Int32.Parse(cmdstring.Substring(cmdstring.Length - 1)));
        return;
      }
      if (cmdstring.Contains("BK "))
      {
        cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.BackTurret);
        if (cmdstring.Length < 4)
        {
          qtyProvider.SetRawValue(textTurret, 1);
          return;
        }
        qtyProvider.SetRawValue(textTurret, Int32.Parse(cmdstring.Substring(cmdstring.Length - 1)));
        return;
      }

      if (cmdstring.Length == 0)
      {
        // An empty command string is treated as tray vial 1.
        cmdstring = "1";
      }
      // everything else, treat as vial number
      cboLocation.SelectedIndex = LocationIndex(locations, MoveLocation.TrayVial);
      // Any remaining text must be a plain integer for Int32.Parse, such as "37" for tray vial 37.
      qtyProvider.SetRawValue(textVial, Int32.Parse(cmdstring));
    }

    private void InitCommandFields()
    {
      // From is loaded into the source controls and To into the destination controls; both need
      // the combo DataSources set first because InitMoveDestination reads them.
      InitMoveDestination(m_moveCommand.From, cboFrom, textFromVial, textFromSeqVial, textFromTurret);
      InitMoveDestination(m_moveCommand.To, cboTo, textToVial, textToSeqVial, textToTurret);
    }

    /// <summary>
    /// Linear search for the first entry with the given location; a location left out of the list,
    /// such as the heater in the source list without a barcode reader, raises
    /// InvalidOperationException.
    /// </summary>
    private int LocationIndex(BindingList<MoveLocationItem> locations, MoveLocation ml)
    {
      for (int i = 0; i < locations.Count; i++)
      {
        if (locations[i].MoveLocation == ml)
        {
          return i;
        }
      }
      throw new InvalidOperationException("MoveLocation not found: " + ml.ToString());
    }

    private void textFromVial_Validated(Object sender, EventArgs e)
    {
      // The designer wires the turret and sequence vial boxes to this handler as well; it rebuilds
      // From from whichever location is selected, so it does not matter which box raised the
      // event.
      if (!bInit)
        m_moveCommand.From = UpdateMoveCommandString(m_moveLocations[cboFrom.SelectedIndex],
                                                     textFromVial, textFromTurret, textFromSeqVial);
    }

    private void textToVial_Validated(Object sender, EventArgs e)
    {
      if (!bInit)
        m_moveCommand.To = UpdateMoveCommandString(m_moveLocations1[cboTo.SelectedIndex],
                                                   textToVial, textToTurret, textToSeqVial);
    }

    #region Fields

    private MoveCommand m_moveCommand;
    private AlsSamplePrepConfig m_alsConfig;

    private BindingList<MoveLocationItem> m_moveLocations;
    private BindingList<MoveLocationItem> m_moveLocations1;
    /// <summary>
    /// True while the controls are being filled from the command or configuration; change handlers
    /// check it before writing back to m_moveCommand.
    /// </summary>
    private bool bInit;

    #endregion
  }

    /// <summary>
    /// One combo box entry; the combo shows DisplayString and the handlers switch on MoveLocation.
    /// </summary>
    public class MoveLocationItem
  {
    public MoveLocationItem(MoveLocation moveLocation, string displayString)
    {
      m_moveLocation = moveLocation;
      m_displayString = displayString;
    }

    public MoveLocation MoveLocation
    {
      get 
      { 
        return m_moveLocation; 
      }
      set
      { 
        m_moveLocation = value; 
      }
    }

    public string DisplayString
    {
      get 
      { 
        return m_displayString; 
      }
      set
      { 
        m_displayString = value; 
      }
    }

    #region Fields

    private MoveLocation m_moveLocation;
    private string m_displayString;

    #endregion
  }
}
