/*
 * Drives the configuration editor through its own controls on a shown form, then checks what the
 * device holds by calling GetUserConfiguration again. Send does the shared part on the thread
 * Ui.Run starts. It loads the GC from the shared fixture and puts a MethodEditor and a
 * ConfigEditor on two tabs. It sets up the method editor before handing it and the GC to the
 * config editor, then runs the test's edits, extracts, and posts the Variable configuration. The
 * editors' pressure units are global, so each test that changes them puts psi back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace Tests.GCConfig
{
    /// <summary>
    /// xUnit runs tests that share this collection name one after another, so the forms of these
    /// tests and of the GCModel tests are not shown at the same time.
    /// </summary>
    [Collection("GCModel windows")]
    public class ConfigEditorTests : IClassFixture<GCConfigFixture>
    {
        const double Psi = 68947.572931683613;
        /// <summary>
        /// One fixture, and so one device and one license lease, serves every test in the class;
        /// values sent by one test are what a later test loads.
        /// </summary>
        readonly GCConfigFixture fx;

        public ConfigEditorTests(GCConfigFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Depth-first, pre-order walk: each child is yielded before its own descendants, and the
        /// control passed in is not yielded itself.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k)) yield return d;
            }
        }

        /// <summary>
        /// The first control of type T in that walk order; First throws InvalidOperationException
        /// when the editor holds none.
        /// </summary>
        static T Page<T>(ConfigEditor ce) where T : Control
        {
            return All(ce).OfType<T>().First();
        }

        /// <summary>Selects the configuration page holding T (the page left is extracted, as by a click on the tab).</summary>
        static T Show<T>(ConfigEditor ce) where T : Control
        {
            DevExpress.XtraTab.XtraTabControl tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(ce, "tabConfig");
            T page = Page<T>(ce);
            // The page's Parent must be the tab page itself, or the cast throws.
            tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Parent;
            // DoEvents lets the tab change be handled before the caller touches the page.
            Application.DoEvents();
            return page;
        }

        [Fact]
        public void ConfigurationEditsGoToTheGCAndComeBack()
        {
            // One free column in the inventory of the column database stand-in.
            DBAccess.InventoryFile = Path.Combine(Path.GetTempPath(), "helper9-inventory-" + Guid.NewGuid().ToString("N") + ".xml");
            // The file name carries a new GUID, so each run writes its own inventory. The single
            // column's serial INV-9 is what position 4 is checked for after the install, and its
            // nominal 30 m is later calibrated to 29.
            DBAccess.SaveInventory(new List<Column> { new Column { Name = "wax", Type = "capillary", SerialNumber = "INV-9", NominalLength = 30, NominalDiameter = 0.00025, FilmThickness = 2.5e-7, MaxTemperature = 250 } });
            // The method editor's calibrate and lock requests are collected here instead of
            // reaching a device, and Ui.Dialog adds the text of every message box it answers to
            // messages.
            List<MethodEditor.SetGCEventArgs> calibrations = new List<MethodEditor.SetGCEventArgs>(), locks = new List<MethodEditor.SetGCEventArgs>();
            List<string> messages = new List<string>();
            try
            {
                // An exception on the editor thread comes back through Ui.Run as a rethrown
                // Exception; the finally still restores the units.
                EditAndSend(calibrations, locks, messages);
            }
            finally
            {
                // The pressure units are global to the editors: back to the other tests' psi.
                Agilent.Analytical.UIShared.Units.Notifier.CurrentUnits = Agilent.Analytical.UIShared.Units.EPressureUnits.psi;
            }
            // Read only after Send has returned. Column[3] is position 4 and Valve[1] is valve 2,
            // both zero-based.
            VariableConfiguration back = fx.Client.GetUserConfiguration(null);
            // What the GC holds now: the new units, valve, column and gas, and the gases left alone.
            Assert.Equal(PressureUnitsEnum.kPa, back.PressureUnits);
            Assert.Equal(ValveType.GasSampling, back.Valve[1].Type);
            Assert.Equal("GSV 2", back.Valve[1].Name);
            Assert.Equal(0.25, back.Valve[1].LoopVolume);
            Assert.Equal("INV-9", back.Column[3].SerialNumber);
            Assert.True(back.Column[3].Present);
            Assert.True(back.Column[3].Locked);
            // 29 to three decimals, not the nominal 30: this is the length solved from the holdup
            // time typed into the calibration dialog.
            Assert.Equal(29, back.Column[3].CalculatedLength, 3);
            Assert.Equal(Agilent.Analytical.WS7890.Client.CalibrationModeID.Length, back.Column[3].CalibrationMode);
            Assert.Equal(GasID.Nitrogen, back.APC[0].Channel[1].Gas);
            Assert.Equal(GasID.Helium, back.APC[0].Channel[0].Gas);
            Assert.Equal(GasID.Nitrogen, back.Detector[0].MakeupGas);
            Assert.Equal(GasID.Helium, back.Inlet[0].Gas);
            Assert.Equal("Xfer line", back.AuxHeater[0].Name);
            Assert.Equal(PositionID.HEAT_EXCHANGER, back.AuxHeater[0].Type);
        }

        /// <summary>Shows the editors on the GC as the example does, runs the edits, then sends as its button does.</summary>
        void Send(Action<MethodEditor, ConfigEditor> edit)
        {
            // Ui.Run puts the whole body on an STA thread of its own and fails the test after 60
            // seconds if a dialog stays open.
            Ui.Run(() =>
            {
                // A fresh load on each call, so the editors start from what the device holds after
                // earlier sends.
                GasChromatograph gc = fx.Load();
                using (Form form = new Form { Size = new Size(1100, 800) })
                {
                    MethodEditor me = new MethodEditor { Dock = DockStyle.Fill };
                    ConfigEditor ce = new ConfigEditor { Dock = DockStyle.Fill };
                    TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                    tabs.TabPages.Add("Method");
                    tabs.TabPages.Add("Configuration");
                    tabs.TabPages[0].Controls.Add(me);
                    tabs.TabPages[1].Controls.Add(ce);
                    form.Controls.Add(tabs);
                    form.Show();
                    tabs.SelectedIndex = 1;
                    // The method editor is set up with gc before the config editor receives it.
                    // The config editor's calibrate and lock requests then surface as events on
                    // this same editor, which EditAndSend subscribes to.
                    me.Setup(gc, false);
                    ce.theMethodEditor = me;
                    ce.GC = gc;
                    Application.DoEvents();
                    edit(me, ce);
                    // Extract picks up edits still sitting on the page shown last. Then only the
                    // Variable part of gc's configuration is posted.
                    ce.Extract();
                    fx.Client.SetUserConfiguration(gc.ContextualMethod.configuration.GCConfiguration.Variable);
                }
            });
        }

        [Fact]
        public void EditsOnAPageGoWithTheSendAfterAnotherPageIsOpened()
        {
            try
            {
                // No Extract inside the edit. The units chosen on the Misc page reach the device
                // only through the extraction done when the Columns page is opened.
                Send((me, ce) =>
                {
                    ComboBox units = Ui.Field<ComboBox>(Show<MiscConfig>(ce), "cboPressureUnits");
                    // GetItem picks, among the combo's wrapped items, the one that holds the given
                    // enum value.
                    units.SelectedItem = WrapEnum<PressureUnitsEnum>.GetItem(units.Items, PressureUnitsEnum.bar);
                    Show<ColumnConfig>(ce);
                });
            }
            finally
            {
                Agilent.Analytical.UIShared.Units.Notifier.CurrentUnits = Agilent.Analytical.UIShared.Units.EPressureUnits.psi;
            }
            Assert.Equal(PressureUnitsEnum.bar, fx.Client.GetUserConfiguration(null).PressureUnits);
        }

        [Fact]
        public void SendKeepsTheAuxZoneName()
        {
            // Read first rather than assumed, because another test of this class may already have
            // renamed the zone.
            string name = fx.Client.GetUserConfiguration(null).AuxHeater[0].Name;
            // Opening the Misc page and sending with no edit must leave the name as it was.
            Send((me, ce) => Show<MiscConfig>(ce));
            Assert.Equal(name, fx.Client.GetUserConfiguration(null).AuxHeater[0].Name);
        }

        /// <summary>
        /// Runs inside Send's edit callback on the editor thread, going through the pages in the
        /// order Misc, Columns, Modules, each one opened through Show.
        /// </summary>
        void EditAndSend(List<MethodEditor.SetGCEventArgs> calibrations, List<MethodEditor.SetGCEventArgs> locks, List<string> messages)
        {
            Send((me, ce) =>
            {
                GasChromatograph gc = ce.GC;
                me.CalibrateRequest += (s, e) => calibrations.Add(e);
                me.LockColumnRequest += (s, e) => locks.Add(e);

                // Miscellaneous: pressure units and valve 2 (a gas sampling valve named "GSV 2", loop 0.25).
                MiscConfig misc = Show<MiscConfig>(ce);
                ComboBox units = Ui.Field<ComboBox>(misc, "cboPressureUnits");
                units.SelectedItem = WrapEnum<PressureUnitsEnum>.GetItem(units.Items, PressureUnitsEnum.kPa);
                DataGridView valves = Ui.Field<DataGridView>(misc, "dgvValves");
                DataGridViewColumn typeCol = Ui.Field<DataGridViewColumn>(misc, "colValveType"), nameCol = Ui.Field<DataGridViewColumn>(misc, "colName");
                // Row 1 is valve 2. BeginEdit(true) creates the cell's combo editor, and EndEdit
                // commits its selection to the cell.
                valves.CurrentCell = valves[typeCol.Index, 1];
                valves.BeginEdit(true);
                ComboBox edit = (ComboBox)valves.EditingControl;
                edit.SelectedItem = WrapEnum<ValveType>.GetItem(edit.Items, ValveType.GasSampling);
                valves.EndEdit();
                valves.CurrentCell = valves[nameCol.Index, 1];
                valves.BeginEdit(true);
                valves.EditingControl.Text = "GSV 2";
                valves.EndEdit();
                // Its loop volume, through the pop-up editor of the parameter cell.
                DataGridViewColumn parmsCol = Ui.Field<DataGridViewColumn>(misc, "colValveParms");
                valves.CurrentCell = valves[parmsCol.Index, 1];
                // BeginEdit and EndEdit are asserted true, because false would mean the pop-up
                // editor did not open or its value was not committed.
                Assert.True(valves.BeginEdit(true));
                Ui.Field<TextBox>(valves.EditingControl, "txtLoopVolume").Text = "0.25";
                Assert.True(valves.EndEdit());
                // The cell text is built from the new type and loop volume, so it shows that both
                // were committed.
                Assert.Equal("Set GSV to 0.25", valves[parmsCol.Index, 1].FormattedValue);
                // The aux zone keeps its type under a new name.
                DataGridView aux = Ui.Field<DataGridView>(misc, "dgvAuxHeaters");
                // Set directly on the cell's Value, with no editing control involved.
                aux[Ui.Field<DataGridViewColumn>(misc, "colAuxHtrName").Index, 0].Value = "Xfer line";
                // Extracting here lets the check below see kPa on the model before the page is
                // left.
                ce.Extract();
                Assert.Equal(PressureUnitsEnum.kPa, gc.PressureUnits);

                // Columns: install the inventory column in position 4, lock it, calibrate its length.
                ColumnConfig columns = Show<ColumnConfig>(ce);
                DataGridView grid = Ui.Field<DataGridView>(columns, "gridColumnInfo");
                // Row 3 of the grid is position 4.
                grid.CurrentCell = grid[1, 3];
                // Install opens the inventory dialog modally. The single step runs inside that
                // dialog's loop, selects the only inventory entry and presses OK.
                Ui.Dialog(() => { Ui.Click(columns, "btnInstall"); return DialogResult.OK; }, messages,
                    () => { Form inv = Application.OpenForms.Cast<Form>().First(f => f.Text == "Column inventory"); ((ListBox)inv.Controls[0]).SelectedIndex = 0; inv.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); });
                grid.CancelEdit();      // the inlet list opened for editing is left as it is
                GC_ColumnInfo info = gc.GCColumns.ColumnConfiguration[3];
                // Connected to the first source of the list, the front inlet.
                Assert.Equal(PneumaticConnectionEnum.Front, info.InletConnection);
                // The click handler is called by reflection. The question it raises is answered OK
                // by Dialog, and its text lands in messages.
                Ui.Dialog(() => { Ui.Call(columns, "btnLock_Click", null, EventArgs.Empty); return DialogResult.OK; }, messages);
                Assert.Single(messages);      // the lock question, answered OK
                // The lock request names the column one-based (4), while the calibration request
                // below uses its index (3); both mean the same column.
                Assert.Equal(4, Utility.GetFromXml<ColumnBarcodeData>(locks.Single().xmlInfo).ColumnId);
                CalibrationConditions cond = ColumnConfig.MakeCalibrationConditions(gc, info);
                // Holdup of a 29 m column with the inventory column's diameter and film, under the
                // conditions the calibration uses. Typed into the dialog, it must give back a
                // length of 29.
                double holdup29 = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(cond.InletPressure, 0, cond.OvenTemperature, 29, 0.00025, 2.5e-7, cond.CarrierGas);
                // ToString("R") round-trips the double, so formatting does not shift the length
                // solved from it.
                Ui.Dialog(() => { Ui.Click(columns, "btnCalibrate"); return DialogResult.OK; }, messages,
                    () => { Form cal = Application.OpenForms.Cast<Form>().First(f => f.Text.StartsWith("Calibrate column")); cal.Controls.OfType<TextBox>().First().Text = holdup29.ToString("R"); cal.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); });
                // Single also checks that exactly one calibration request was raised.
                CalibrationInfo sent = Utility.GetFromXml<CalibrationInfo>(calibrations.Single().xmlInfo);
                Assert.Equal(3, sent.ColumnNumber);
                Assert.Equal(29, sent.NewLength, 3);

                // Modules: the aux EPC's second channel carries nitrogen.
                ModulesConfig modules = Show<ModulesConfig>(ce);
                ModAPCInfo apc = All(modules).OfType<ModAPCInfo>().First();
                // The channel array is private. The gas set on it here is taken up by Send's final
                // Extract, because Modules is the page shown last.
                ModuleInfo[] channels = Ui.Field<ModuleInfo[]>(apc, "m_channels");
                channels[1].GasSelected = GasID.Nitrogen;
            });
        }
    }
}
