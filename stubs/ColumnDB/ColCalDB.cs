// Stand-in for the column-calibration database that the calibration dialog (ColCalMain) opens
// through a Jet OLE DB provider, which does not run here: the same typed data set and table
// adapter, kept in an XML file (6890COL.xml beside this assembly). The connection string is
// kept but not used.
using System;
using System.Data;
using System.IO;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class _6890COLDataSet : DataSet
    {
        private readonly InstalledColumnDataTable m_installed = new InstalledColumnDataTable();

        public _6890COLDataSet()
        {
            Tables.Add(m_installed);
        }

        public InstalledColumnDataTable InstalledColumn { get { return m_installed; } }

        public class InstalledColumnDataTable : DataTable
        {
            public InstalledColumnDataTable() : base("InstalledColumn")
            {
                Columns.Add("Column_Id", typeof(string));
                Columns.Add("Manufacturer", typeof(string));
                Columns.Add("Model_Number", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Nominal_Length", typeof(double));
                Columns.Add("Nominal_Diameter", typeof(double));
                Columns.Add("Film_Thickness", typeof(double));
                Columns.Add("Maximum_Temperature", typeof(double));
                Columns.Add("Calibration_Mode", typeof(int));
                Columns.Add("Calibration_Date", typeof(long));
                Columns.Add("Flow_Measurement", typeof(double));
                Columns.Add("Holdup_Measurement", typeof(double));
                Columns.Add("Calculated_Length", typeof(double));
                Columns.Add("Calculated_Diameter", typeof(double));
                foreach (DataColumn c in Columns)
                {
                    if (c.DataType != typeof(string)) c.DefaultValue = 0;
                }
            }

            protected override Type GetRowType() { return typeof(InstalledColumnRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new InstalledColumnRow(builder); }

            public InstalledColumnRow AddInstalledColumnRow(string id, string manufacturer, string model, double length, double diameter, double film, double maxTemp)
            {
                InstalledColumnRow row = (InstalledColumnRow)NewRow();
                row["Column_Id"] = id;
                row["Manufacturer"] = manufacturer;
                row["Model_Number"] = model;
                row["Description"] = string.Empty;
                row["Nominal_Length"] = length;
                row["Nominal_Diameter"] = diameter;
                row["Film_Thickness"] = film;
                row["Maximum_Temperature"] = maxTemp;
                Rows.Add(row);
                return row;
            }
        }

        public class InstalledColumnRow : DataRow
        {
            internal InstalledColumnRow(DataRowBuilder builder) : base(builder) { }

            public string Column_Id { get { return (string)this["Column_Id"]; } }
            public string Manufacturer { get { return (string)this["Manufacturer"]; } }
            public string Model_Number { get { return (string)this["Model_Number"]; } }
            public string Description { get { return this["Description"] as string; } }
            public double Nominal_Length { get { return (double)this["Nominal_Length"]; } }
            public double Nominal_Diameter { get { return (double)this["Nominal_Diameter"]; } }
            public double Film_Thickness { get { return (double)this["Film_Thickness"]; } }
            public double Maximum_Temperature { get { return (double)this["Maximum_Temperature"]; } }
            public int Calibration_Mode { get { return (int)this["Calibration_Mode"]; } }
            public double Flow_Measurement { get { return (double)this["Flow_Measurement"]; } }
            public double Holdup_Measurement { get { return (double)this["Holdup_Measurement"]; } }
        }
    }
}

namespace Agilent.Analytical.GC7890.GCModel._6890COLDataSetTableAdapters
{
    /// <summary>Connection settings of the adapter (only the string is kept).</summary>
    public class FileConnection
    {
        public string ConnectionString { get; set; }
    }

    public class InstalledColumnTableAdapter : System.ComponentModel.Component
    {
        private readonly FileConnection m_connection = new FileConnection();

        public static string DataFile = Path.Combine(Path.GetDirectoryName(typeof(InstalledColumnTableAdapter).Assembly.Location), "6890COL.xml");

        /// <summary>
        /// This starts false, so Fill adds to the rows already in the table unless a caller sets it
        /// first, whereas a Visual Studio generated table adapter sets ClearBeforeFill to true in
        /// its constructor.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        public FileConnection Connection { get { return m_connection; } }

        public int Fill(_6890COLDataSet.InstalledColumnDataTable table)
        {
            if (ClearBeforeFill)
            {
                table.Clear();
            }
            if (File.Exists(DataFile))
            {
                table.ReadXml(DataFile);
            }
            // This returns the table's total row count, which includes rows kept from before when
            // ClearBeforeFill is false, whereas a generated adapter's Fill returns the count that
            // DataAdapter.Fill reports.
            return table.Rows.Count;
        }

        /// <summary>Stores a calibration for the column with the given id; returns rows changed.</summary>
        public int Update(int mode, long dateTime, decimal flow, decimal holdup, decimal length, decimal diameter, string id)
        {
            _6890COLDataSet.InstalledColumnDataTable table = new _6890COLDataSet.InstalledColumnDataTable();
            Fill(table);
            int changed = 0;
            foreach (_6890COLDataSet.InstalledColumnRow row in table.Rows)
            {
                if (row.Column_Id == id)
                {
                    row["Calibration_Mode"] = mode;
                    row["Calibration_Date"] = dateTime;
                    row["Flow_Measurement"] = (double)flow;
                    row["Holdup_Measurement"] = (double)holdup;
                    row["Calculated_Length"] = (double)length;
                    row["Calculated_Diameter"] = (double)diameter;
                    changed++;
                }
            }
            table.WriteXml(DataFile, XmlWriteMode.WriteSchema);
            return changed;
        }
    }
}
