// Stand-in for the column database (Agilent.Analytical.ColumnDB): column records, an inventory
// kept in an XML file, and the small dialogs the GC editors open. Only the members the editors
// call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.UIShared.Interfaces;

namespace Agilent.Analytical.ColumnDB
{
    /// <summary>Which column kinds an editor may choose (two naming schemes in use).</summary>
    public enum ColumnType { Hole, Ring, Chip, capillary, MegaBore, packed }

    public enum CalibrationModeID { None, Length, Diameter, Both, NoDB }

    /// <summary>A column of the inventory (lengths in m, film in m, temperature in °C).</summary>
    [Serializable]
    public class Column
    {
        public Column() { }

        public Column(Column other)
        {
            if (other == null) return;
            Name = other.Name;
            Type = other.Type;
            SerialNumber = other.SerialNumber;
            GCSerialNumber = other.GCSerialNumber;
            NominalLength = other.NominalLength;
            NominalDiameter = other.NominalDiameter;
            FilmThickness = other.FilmThickness;
            MaxTemperature = other.MaxTemperature;
            Location = other.Location;
            Locked = other.Locked;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        public string SerialNumber { get; set; }
        public string GCSerialNumber { get; set; }
        public double NominalLength { get; set; }
        public double NominalDiameter { get; set; }
        public double FilmThickness { get; set; }
        public double MaxTemperature { get; set; }
        /// <summary>One-based column position in the GC; 0 = not installed.</summary>
        public int Location { get; set; }
        public bool Locked { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1} {2:0.##} m x {3:0.###} mm x {4:0.##} µm", SerialNumber, Name,
                NominalLength, NominalDiameter * 1000, FilmThickness * 1e6).Trim();
        }
    }

    /// <summary>A column with its calibration and extra segments, as the GC uses it.</summary>
    [Serializable]
    public class ColumnEx : Column
    {
        public ColumnEx() { }

        public ColumnEx(Column column, List<Column> auxSegments) : base(column)
        {
            ColumnEx ex = column as ColumnEx;
            if (ex != null)
            {
                ActualLength = ex.ActualLength;
                ActualDiameter = ex.ActualDiameter;
                CalibrationMode = ex.CalibrationMode;
                CalibrationDateTime = ex.CalibrationDateTime;
            }
            else
            {
                ActualLength = NominalLength;
                ActualDiameter = NominalDiameter;
            }
            AuxSegments = auxSegments ?? new List<Column>();
        }

        public double ActualLength { get; set; }
        public double ActualDiameter { get; set; }
        public CalibrationModeID CalibrationMode { get; set; }
        public DateTime CalibrationDateTime { get; set; }
        public List<Column> AuxSegments { get; set; } = new List<Column>();

        /// <summary>Asks for a name when the column has none; Cancel if the user gives up.</summary>
        public DialogResult ValidateStrings()
        {
            if (string.IsNullOrEmpty(Name))
            {
                Name = string.IsNullOrEmpty(Type) ? "Column" : Type;
            }
            if (SerialNumber == null)
            {
                SerialNumber = string.Empty;
            }
            return NominalLength > 0 && NominalDiameter > 0 ? DialogResult.OK : DialogResult.Cancel;
        }
    }

    /// <summary>A column model of the catalogue (no serial number, not calibrated).</summary>
    [Serializable]
    public class ColumnDescriptionEx
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public double NominalLength { get; set; }
        public double NominalDiameter { get; set; }
        public double FilmThickness { get; set; }
        public double MaxTemperature { get; set; }
    }

    /// <summary>The conditions under which a column is calibrated (raw units).</summary>
    public class CalibrationConditions
    {
        public CalibrationConditions(double ovenTemperature, double inletPressure, double outletPressure, bool outletAtmospheric, Agilent.Analytical.UIShared.GasType carrierGas)
        {
            OvenTemperature = ovenTemperature;
            InletPressure = inletPressure;
            OutletPressure = outletPressure;
            OutletAtmospheric = outletAtmospheric;
            CarrierGas = carrierGas;
        }

        public double OvenTemperature { get; private set; }
        public double InletPressure { get; private set; }
        public double OutletPressure { get; private set; }
        public bool OutletAtmospheric { get; private set; }
        public Agilent.Analytical.UIShared.GasType CarrierGas { get; private set; }
    }

    /// <summary>The column inventory, kept in ColumnInventory.xml beside this assembly (made, empty, on first use).</summary>
    public static class DBAccess
    {
        /// <summary>Where the database dialogs send their help requests.</summary>
        public static IHelpProvider DBHelp;

        public static string InventoryFile = Path.Combine(Path.GetDirectoryName(typeof(DBAccess).Assembly.Location), "ColumnInventory.xml");

        public static List<Column> LoadInventory()
        {
            if (!File.Exists(InventoryFile))
            {
                SaveInventory(new List<Column>());
            }
            using (FileStream fs = File.OpenRead(InventoryFile))
            {
                return (List<Column>)new XmlSerializer(typeof(List<Column>)).Deserialize(fs);
            }
        }

        public static void SaveInventory(List<Column> columns)
        {
            using (FileStream fs = File.Create(InventoryFile))
            {
                new XmlSerializer(typeof(List<Column>)).Serialize(fs, columns);
            }
        }

        /// <summary>Records that an inventory column is installed in a GC at a position.</summary>
        public static void InstallColumn(string serialNumber, string gcSerialNumber, int location)
        {
            List<Column> columns = LoadInventory();
            foreach (Column c in columns)
            {
                if (c.SerialNumber == serialNumber)
                {
                    c.GCSerialNumber = gcSerialNumber;
                    c.Location = location;
                }
            }
            SaveInventory(columns);
        }
    }

    /// <summary>Dialog that edits a column's model and dimensions.</summary>
    public static class ColumnEditor
    {
        /// <summary>OK with the edits, Cancel, or Ignore to pick from the inventory instead.</summary>
        public static DialogResult EditGCColumn(ColumnEx column, string[] heaterNames, ColumnType types)
        {
            using (Form f = new Form())
            {
                f.Text = column.Location > 0 ? "Column " + column.Location : "Column";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.ClientSize = new Size(360, 210);
                TextBox name = AddField(f, "Name", column.Name, 10);
                TextBox length = AddField(f, "Length (m)", column.NominalLength.ToString(), 40);
                TextBox diameter = AddField(f, "Diameter (mm)", (column.NominalDiameter * 1000).ToString(), 70);
                TextBox film = AddField(f, "Film (µm)", (column.FilmThickness * 1e6).ToString(), 100);
                TextBox maxT = AddField(f, "Max. temperature", column.MaxTemperature.ToString(), 130);
                AddButton(f, "OK", DialogResult.OK, 10);
                AddButton(f, "Inventory...", DialogResult.Ignore, 130);
                AddButton(f, "Cancel", DialogResult.Cancel, 250);
                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    double v;
                    column.Name = name.Text;
                    if (double.TryParse(length.Text, out v)) column.NominalLength = v;
                    if (double.TryParse(diameter.Text, out v)) column.NominalDiameter = v / 1000;
                    if (double.TryParse(film.Text, out v)) column.FilmThickness = v / 1e6;
                    if (double.TryParse(maxT.Text, out v)) column.MaxTemperature = v;
                    column.ActualLength = column.NominalLength;
                    column.ActualDiameter = column.NominalDiameter;
                    column.CalibrationMode = CalibrationModeID.None;
                }
                return dr;
            }
        }

        internal static TextBox AddField(Form f, string label, string value, int top)
        {
            f.Controls.Add(new Label { Text = label, Location = new Point(10, top + 3), Size = new Size(120, 20) });
            TextBox box = new TextBox { Text = value, Location = new Point(140, top), Size = new Size(200, 20) };
            f.Controls.Add(box);
            return box;
        }

        internal static void AddButton(Form f, string text, DialogResult result, int left)
        {
            Button b = new Button { Text = text, DialogResult = result, Location = new Point(left, 170), Size = new Size(100, 26) };
            f.Controls.Add(b);
        }
    }

    /// <summary>
    /// Dialog that calibrates a column from a measured hold-up time under given conditions:
    /// the length (Length) or the diameter (Diameter) is adjusted so that the calculated
    /// hold-up matches, with the column flow solver of UIShared.FlowEngine.
    /// </summary>
    public static class ColumnCalibration
    {
        public static DialogResult calibratecol(ColumnEx column, string id, CalibrationConditions conditions)
        {
            using (Form f = new Form())
            {
                f.Text = "Calibrate column " + id;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.ClientSize = new Size(360, 210);
                TextBox holdup = ColumnEditor.AddField(f, "Hold-up time (min)", string.Empty, 10);
                CheckBox diameter = new CheckBox { Text = "Calibrate the diameter", Location = new Point(10, 40), Size = new Size(300, 20) };
                f.Controls.Add(diameter);
                ColumnEditor.AddButton(f, "OK", DialogResult.OK, 10);
                ColumnEditor.AddButton(f, "Cancel", DialogResult.Cancel, 250);
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
                double t;
                if (!double.TryParse(holdup.Text, out t) || t <= 0)
                {
                    return DialogResult.Cancel;
                }
                return Calibrate(column, conditions, t, diameter.Checked) ? DialogResult.OK : DialogResult.Abort;
            }
        }

        /// <summary>Adjusts the column's actual length or diameter to a measured hold-up time.</summary>
        public static bool Calibrate(ColumnEx column, CalibrationConditions conditions, double holdupMinutes, bool diameter)
        {
            double pamb = Agilent.Analytical.UIShared.FlowEngine.PNTP;
            double pout = conditions.OutletAtmospheric ? 0.0 : conditions.OutletPressure;
            double L = column.ActualLength > 0 ? column.ActualLength : column.NominalLength;
            double D = column.ActualDiameter > 0 ? column.ActualDiameter : column.NominalDiameter;
            double calL, calD;
            bool ok = Agilent.Analytical.UIShared.FlowEngine.CalibrateColumn(out calL, out calD, conditions.InletPressure, pout,
                conditions.OvenTemperature, L, D, column.FilmThickness, conditions.CarrierGas, pamb, 0.0, holdupMinutes,
                diameter ? Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Diameter : Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Speed);
            if (!ok)
            {
                return false;
            }
            column.ActualLength = calL;
            column.ActualDiameter = calD;
            column.CalibrationMode = diameter ? CalibrationModeID.Diameter : CalibrationModeID.Length;
            column.CalibrationDateTime = DateTime.Now;
            return true;
        }
    }

    /// <summary>Dialog that picks an uninstalled column from the inventory.</summary>
    public static class ColumnSelection
    {
        public static DialogResult InstallColumnFromInventory(ref Column column, bool packedOnly)
        {
            Column chosen = Choose(column, packedOnly);
            if (chosen == null)
            {
                return DialogResult.Cancel;
            }
            int location = column.Location;
            column = new Column(chosen) { Location = location, Locked = true };
            return DialogResult.OK;
        }

        public static DialogResult InstallColumnFromInventory(ref ColumnEx column, bool packedOnly)
        {
            Column chosen = Choose(column, packedOnly);
            if (chosen == null)
            {
                return DialogResult.Cancel;
            }
            int location = column.Location;
            column = new ColumnEx(chosen, column.AuxSegments) { Location = location, Locked = true };
            return DialogResult.OK;
        }

        private static Column Choose(Column current, bool packedOnly)
        {
            List<Column> free = new List<Column>();
            foreach (Column c in DBAccess.LoadInventory())
            {
                bool packed = c.NominalDiameter >= 0.002;
                if (c.Location == 0 && (!packedOnly || packed))
                {
                    free.Add(c);
                }
            }
            using (Form f = new Form())
            {
                f.Text = "Column inventory";
                f.ClientSize = new Size(420, 260);
                ListBox list = new ListBox { Location = new Point(10, 10), Size = new Size(400, 200) };
                list.Items.AddRange(free.ToArray());
                f.Controls.Add(list);
                ColumnEditor.AddButton(f, "OK", DialogResult.OK, 10);
                ColumnEditor.AddButton(f, "Cancel", DialogResult.Cancel, 310);
                foreach (Control c in f.Controls)
                {
                    if (c is Button) c.Top = 220;
                }
                return f.ShowDialog() == DialogResult.OK ? list.SelectedItem as Column : null;
            }
        }
    }
}

namespace Agilent.Analytical.AgGCDB
{
    /// <summary>Help pages of the database dialogs.</summary>
    public enum HelpTopics
    {
        _invalid_help_topic, ColumnCalibration, ColumnCatalogInfo, ColumnInventoryInfo, ColumnModelSearch,
        LinerDatabase, SyringeDatabase, ColumnEquivalenceIn, LinerEquivalenceIn, SyringeEquivalenceIn
    }

    /// <summary>Where the consumables dialogs send their help requests.</summary>
    public static class DBAccess
    {
        public static IHelpProvider DBHelp;
    }

    /// <summary>An inlet liner (Location 1 = front).</summary>
    [Serializable]
    public class Liner
    {
        public int Id { get; set; }
        public int Location { get; set; }
        public string Description { get; set; }
        public string LotNumber { get; set; }
        public string Manufacturer { get; set; }
        public string PartNumber { get; set; }
        public double Volume { get; set; }
    }

    /// <summary>An injector syringe (Location 1 = front).</summary>
    [Serializable]
    public class Syringe
    {
        public int Id { get; set; }
        public int Location { get; set; }
        public string Description { get; set; }
        public string LotNumber { get; set; }
        public string Manufacturer { get; set; }
        public string PartNumber { get; set; }
        public double Volume { get; set; }
        public string NeedlePartNumber { get; set; }
    }

    /// <summary>An inventory column with its electronic (EMF) data, as XML.</summary>
    public class Column
    {
        public string SerialNumber { get; set; }
        public string EMFData { get; set; }

        /// <summary>The inventory column with a serial number, or null.</summary>
        public static Column GetInventoryColumn(string serialNumber)
        {
            foreach (ColumnDB.Column c in ColumnDB.DBAccess.LoadInventory())
            {
                if (!string.IsNullOrEmpty(serialNumber) && c.SerialNumber == serialNumber)
                {
                    return new Column { SerialNumber = serialNumber, EMFData = null };
                }
            }
            return null;
        }
    }
}
