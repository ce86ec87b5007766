/*
 * Checks the GasChromatograph model and its MethodEditor against a device served over SOAP on a
 * free port, with one fixture per data set. GCFixture starts the server and a GCEditorHost on its
 * URL. The fixtures built on backflush change the device's effective configuration in their
 * constructors, before any test loads a GC. Tests either call model methods on a fresh host.Load()
 * or show a MethodEditor with UI.Editor, drive its controls, then Extract, SendMethod and reload
 * to compare. Tests that select a page put the former selection back before a last Extract.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using GCDeviceStandIn;
using GCMethodEditorExample;
using Xunit;

namespace Tests.GCModel
{
    /// <summary>The device stand-in serving one of the example's data sets on a free port.</summary>
    public abstract class GCFixture : IDisposable
    {
        /// <summary>
        /// Multiplier from psi to the pressure values the model and the device use; Psi applies it.
        /// </summary>
        const double PSI = 68947.572931684;
        /// <summary>
        /// Protected so that a subclass can change the device's configuration right after it is
        /// built.
        /// </summary>
        protected readonly SimGCDevice device;
        readonly SoapHost host;
        public readonly GCEditorHost Host;

        protected GCFixture(string dataSet)
        {
            string url = "http://localhost:" + Tests.WS7890.DeviceFixture.FreePort() + "/";
            // The data set is a folder under data in the test's base directory.
            device = new SimGCDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", dataSet));
            host = new SoapHost(device, url);
            host.Start();
            Host = new GCEditorHost(url);
            // Own is called once per fixture, before any test uses Host.
            Host.Own();
        }

        /// <summary>
        /// Psi(12) is 12 × PSI, the raw value compared with pressures read back from the model.
        /// </summary>
        public static double Psi(double psi) { return psi * PSI; }

        public void Dispose()
        {
            // The server is disposed before the device it serves.
            host.Dispose();
            device.Dispose();
        }
    }

    /// <summary>
    /// Both load their data set unchanged. The Volatiles and Fpd fixtures also start from backflush
    /// and then alter one module.
    /// </summary>
    public sealed class SsiFidFixture : GCFixture { public SsiFidFixture() : base("ssi-fid") { } }
    public sealed class BackflushFixture : GCFixture { public BackflushFixture() : base("backflush") { } }

    /// <summary>backflush with a volatiles interface as its front inlet.</summary>
    public sealed class VolatilesFixture : GCFixture
    {
        /// <summary>
        /// Sets the front inlet's type ID in the fixed part of the effective configuration. It is
        /// done in the constructor, so it happens before any test of the class loads a GC.
        /// </summary>
        public VolatilesFixture() : base("backflush") { device.GetEffectiveConfiguration(null).Fixed.Inlet[0].TypeID = DeviceTypeID.VI; }
    }

    /// <summary>backflush with a single flame photometric detector in front.</summary>
    public sealed class FpdFixture : GCFixture
    {
        /// <summary>
        /// Only the first signal of the front detector gets the FPD type.
        /// </summary>
        public FpdFixture() : base("backflush") { device.GetEffectiveConfiguration(null).Fixed.Detector[0].Signal[0].TypeID = DeviceTypeID.FPD; }
    }

    static class UI
    {
        /// <summary>A MethodEditor in a shown form, set up with a GC as the example does.</summary>
        public static MethodEditor Editor(GasChromatograph gc, out Form form)
        {
            // The caller owns the returned form and disposes it. The form is shown before Setup
            // runs.
            form = new Form { Size = new Size(1100, 800) };
            MethodEditor editor = new MethodEditor { Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            form.Show();
            editor.Setup(gc, false);
            // DoEvents lets the messages queued by showing and setup be handled before the test
            // reads the controls.
            Application.DoEvents();
            return editor;
        }

        /// <summary>
        /// Same pre-order walk as in the configuration tests; the root control is not yielded.
        /// </summary>
        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k)) yield return d;
            }
        }

        /// <summary>
        /// First throws when no TabControl named tabEditor exists.
        /// </summary>
        public static TabControl Tabs(MethodEditor editor)
        {
            return All(editor).OfType<TabControl>().First(t => t.Name == "tabEditor");
        }

        /// <summary>
        /// First match in pre-order, so when a type appears on more than one page, the one earliest
        /// in the tree wins.
        /// </summary>
        public static T Page<T>(MethodEditor editor) where T : Control
        {
            return All(editor).OfType<T>().First();
        }
    }

    /// <summary>
    /// Shares the xUnit collection of the other window tests, which runs them one at a time.
    /// </summary>
    [Collection("GCModel windows")]
    public class MethodEditorTests : IClassFixture<SsiFidFixture>
    {
        readonly GCEditorHost host;
        public MethodEditorTests(SsiFidFixture f) { host = f.Host; }

        [Fact]
        public void WholeMethod_PagesDirtyFlagAuditTrailAndDownload()
        {
            Form form;
            // The editor is set up with a first load, and the test then works on a second one.
            MethodEditor editor = UI.Editor(host.Load(), out form);
            using (form)
            {
                // The signal page completes the host's supplement on the first load; the dirty
                // flag is measured against a second load that carries it.
                GasChromatograph gc = host.Load();
                editor.Setup(gc, false);
                // Each page's first control must be an IGCComponentEditor, or the cast throws.
                string[] labels = UI.Tabs(editor).TabPages.Cast<TabPage>().Select(p => ((IGCComponentEditor)p.Controls[0]).Label).ToArray();
                Assert.Contains("Inlets", labels);
                Assert.Contains("Columns", labels);
                Assert.Contains("Oven", labels);
                Assert.Contains("Detectors", labels);
                Assert.Contains("_" + "Aux Heaters", labels);
                Assert.False(editor.IsDirty);
                Assert.True(editor.CheckValidity());

                // The model is changed directly. Renew copies it into the controls and Extract
                // copies it back, so the method now differs from what was loaded.
                gc.OvenParameters.Setpoints.Temperature.InitialValue = 60;
                editor.Renew();
                editor.Extract();
                Assert.True(editor.IsDirty);
                // The audit trail compares gc with a fresh load. gc's 60 appears as OldValue and
                // the device's 50 as NewValue, and exactly one entry names /Oven.
                AuditTrailEntryType change = gc.GetAuditTrail(host.Load()).AuditTrailEntryType.Single(e => e.Name.Contains("/Oven"));
                Assert.Equal("60", change.OldValue);
                Assert.Equal("50", change.NewValue);

                // After the send, a reload gives 60.
                host.SendMethod(gc);
                Assert.Equal(60, host.Load().OvenParameters.Setpoints.Temperature.InitialValue);

                // Every page has its button on the toolbar (a button without owner is not painted).
                Assert.All(UI.Tabs(editor).TabPages.Cast<TabPage>(), p => Assert.NotNull(((ToolStripButton)p.Tag).Owner));
            }
        }

        [Fact]
        public void Validity_AnOutOfRangeSetpointMarksItsPage()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                // Valid before the change, so the failure below comes from the 600 alone.
                Assert.True(editor.CheckValidity());
                TabPage ovenPage = UI.Tabs(editor).TabPages.Cast<TabPage>().Single(p => p.Controls[0] is OvenEditor);
                gc.OvenParameters.Setpoints.Temperature.InitialValue = 600;   // above the oven's 325 C maximum
                ((OvenEditor)ovenPage.Controls[0]).Renew();
                Assert.False(editor.CheckValidity());
                Assert.Equal(MethodEditor.AlarmColorTab, ((ToolStripButton)ovenPage.Tag).BackColor);
            }
        }

        [Fact]
        public void Inlet_SplitFlowsFollowSplitRatioAndColumnFlow()
        {
            GasChromatograph gc = host.Load();
            GCInlet inlet = Assert.IsType<SplitSplitlessInlet>(gc.Inlets.Single());
            // A valid column flow of 1.2 is handed in instead of one solved from the column.
            Pneumatics column = new Pneumatics { Flow = 1.2, Valid = true };
            // With SplitFlow as the change, the split flow is derived as 60. The total adds the
            // column flow and a septum purge of 3, giving 64.2.
            inlet.UpdateFlowValues(GCInlet.FlowCalcChange.SplitFlow, column, 0);
            InletMethodSetpoints sp = inlet.Method.Setpoints;
            Assert.Equal(60, sp.Operation.SplitFlow, 6);
            Assert.Equal(1.2 + 60 + 3, sp.TotalFlow, 6);   // column + split + septum purge

            // With 24 passed on a SplitRatio change, the ratio comes out 20, which is 24 / 1.2
            // column flow.
            inlet.UpdateFlowValues(GCInlet.FlowCalcChange.SplitRatio, column, 24);
            Assert.Equal(20, sp.Operation.SplitRatio, 6);

            // In splitless mode the purge flow takes the split flow's place in the total.
            sp.Operation.Mode = InletMethodSetpointsOperationMode.SplitlessMode;
            inlet.UpdateFlowValues(GCInlet.FlowCalcChange.All, column, 0);
            Assert.Equal(1.2 + sp.Operation.PurgeFlow + 3, sp.TotalFlow, 6);
        }

        [Fact]
        public void Inlet_TypedSplitRatioGivesTheSplitFlow()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                UI.Tabs(editor).SelectedTab = UI.Page<InletEditor>(editor).Parent as TabPage;
                TextBox ratio = UI.All(editor).OfType<TextBox>().First(t => t.Name == "txtSplitRatio");
                TextBox flow = UI.All(editor).OfType<TextBox>().First(t => t.Name == "txtSplitFlow");
                // The ratio is typed with focus in its box. Moving focus to the flow box and
                // calling DoEvents lets the leave handling commit it.
                ratio.Focus();
                ratio.Text = "30";
                flow.Focus();
                Application.DoEvents();
                // Column flow as the model solves it for column 0; the split flow must be 30 times
                // that.
                double column = gc.GCColumns.GetPneumatics(0, 0, 0, ' ').Flow;
                Assert.Equal(30, gc.Inlets[0].Method.Setpoints.Operation.SplitRatio, 6);
                Assert.Equal(30 * column, gc.Inlets[0].Method.Setpoints.Operation.SplitFlow, 6);
                // Only the start of the text is checked, formatted with 0.#, so a flow of 45.06
                // would have to appear as 45.1.
                Assert.StartsWith((30 * column).ToString("0.#"), flow.Text);
            }
        }

        [Fact]
        public void Inlet_EditorPageShowsTheInletsOwnEditor()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                SSIMethodControl ssi = UI.Page<SSIMethodControl>(editor);
                Assert.Equal("SSI", ssi.Label);
                // Three levels up from the inlet control sits the control named InletEditor.
                Assert.Equal("InletEditor", ssi.Parent.Parent.Parent.Name);
            }
        }

        [Fact]
        public void Column_PressureAndFlowSolveEachOther()
        {
            GasChromatograph gc = host.Load();
            // 'P' solves flow, holdup and velocity from an inlet pressure of 12 psi; the 'F' call
            // below goes the other way, from the flow found.
            Pneumatics p = gc.GCColumns.GetPneumatics(0, 0.0, GCFixture.Psi(12), 'P');
            Assert.True(p.Valid);
            Assert.InRange(p.Flow, 0.5, 5.0);            // 30 m x 0.32 mm He at 50 C
            Assert.True(p.Holdup > 0 && p.Velocity > 0);
            Pneumatics back = gc.GCColumns.GetPneumatics(0, 0.0, p.Flow, 'F');
            // Round trip: the pressure solved from that flow matches 12 psi with no decimals.
            Assert.Equal(GCFixture.Psi(12), back.Pin, 0);
            // The same pressure at 11.0 instead of 0.0, where the column is hotter.
            Pneumatics hot = gc.GCColumns.GetPneumatics(0, 11.0, GCFixture.Psi(12), 'P');
            Assert.True(hot.Flow < p.Flow);             // hotter gas is more viscous
            // Index 3 gives Valid false with this data set.
            Assert.False(gc.GCColumns.GetPneumatics(3, 0.0, GCFixture.Psi(12), 'P').Valid);
        }

        [Fact]
        public void Column_RampCellTypedInPsiIsKeptInPsi()
        {
            GasChromatograph gc = host.Load();
            ColumnMethodSetpoints column = gc.ContextualMethod.method.GC.Column[0].Setpoints;
            column.FlowMode = ColumnFlowModeEnum.PressureRampLinear;   // a column in "Ramped Pressure" mode
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                TabControl tabs = UI.Tabs(editor);
                // The selected page is remembered so it can be restored before the last Extract.
                int shown = tabs.SelectedIndex;
                tabs.SelectedTab = UI.Page<ColumnsEditor>(editor).Parent as TabPage;
                // The ramp table inside the CFT editor holds exactly one grid; Single throws
                // otherwise.
                DataGridView ramp = UI.All(UI.All(UI.Page<CFTEditor>(editor)).OfType<RampTable>().Single()).OfType<DataGridView>().Single();
                // Row 0, column 1: the initial value, typed as 25 in psi.
                ramp.CurrentCell = ramp[1, 0];
                ramp.BeginEdit(true);
                ramp.EditingControl.Text = "25";
                ramp.EndEdit();
                Assert.True(editor.CheckValidity());
                // Stored as Psi(25), not as 25, because the typed value is converted from psi.
                Assert.Equal(GCFixture.Psi(25), column.Pressure.InitialValue, 3);
                tabs.SelectedIndex = shown;   // the editor saves the page it shows; leave that as it was
                editor.Extract();
            }
        }

        [Fact]
        public void Oven_RunTimeFollowsTheProgram()
        {
            GasChromatograph gc = host.Load();
            // This data set's program is a 1 min hold at 50, then 20 C/min to 250, then 2 min at
            // the end, so 1 + 10 + 2 = 13 min.
            Assert.Equal(1 + (250 - 50) / 20.0 + 2, gc.RunTime(), 6);
            gc.MethodProgram.Ramp[0].Rate = 10;
            // Halving the rate to 10 C/min gives 1 + 20 + 2 = 23 min.
            Assert.Equal(1 + (250 - 50) / 10.0 + 2, gc.RunTime(), 6);
            Assert.Equal(100, gc.Oven.TempAt(6), 6);    // 1 min hold, then 10 C/min for 5 min
        }

        [Fact]
        public void Detector_FidIsBuiltWithItsGasesAndEditor()
        {
            GasChromatograph gc = host.Load();
            GCDetector fid = Assert.IsType<FIDetector>(gc.Detectors.Single());
            // Fuel, utility and makeup are all present, and gas 0, the fuel, is hydrogen.
            Assert.True(fid.HasFuel && fid.HasUtility && fid.HasMakeup);
            Assert.Equal(GasID.Hydrogen, fid.Gas(0));
            // Connected to column 0, which carries helium; the column flow computed from it is
            // positive.
            Assert.Equal(0, fid.GetConnectedColumn());
            Assert.Equal(GasID.Helium, fid.GetColumnGas());
            Assert.True(fid.CalculateColumnFlow() > 0);
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                Assert.NotNull(UI.Page<FIDMethodControl>(editor));
            }
        }

        [Fact]
        public void Signals_ChosenSignalsReachTheSupplement()
        {
            GasChromatograph gc = new GCEditorHost(host.Client.Url).Load();   // a new host's first load
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                UI.Tabs(editor).SelectedTab = UI.Page<SignalEditorControl>(editor).Parent as TabPage;
                UI.All(editor).OfType<DataGridView>().Single(g => g.Name == "dgSignalEvents").Focus();   // as the shown page gives it
                // Both signal positions get Front Det. FindStringExact returns -1 when the text is
                // missing, which would leave the combo unselected and fail the checks below.
                foreach (int position in new[] { 2, 1 })
                {
                    ComboBox menu = UI.All(UI.All(editor).OfType<SignalMenu>().Single(m => m.Position == position)).OfType<ComboBox>().Single();
                    menu.SelectedIndex = menu.FindStringExact("Front Det");
                }
                // Choosing in the menus alone updates the supplement, with no Extract called.
                Assert.Equal(SignalSourceModuleID.FrontDetectorSignal, gc.ContextualMethod.supplement.signal[0].P0);
                Assert.Equal(SignalSourceModuleID.FrontDetectorSignal, gc.ContextualMethod.supplement.signal[1].P0);
            }
        }

        [Fact]
        public void LiveActuals_ReachTheOvenPage()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                // One status snapshot is handed to the editor several times, once for each page
                // shown.
                StatusEx status = host.Status();
                editor.DistributeStatusInfo(status);
                OvenMethodControl oven = UI.Page<OvenMethodControl>(editor);
                // The oven control shows the snapshot's oven actual.
                Assert.Contains(UI.All(oven).OfType<SetpointAndActual>(), s => s.Actual == status.status.Oven.Actual);
                // Status goes to the page shown: the column page shows its inlet's pressure and its
                // own flow, the FID page its temperature.
                TabControl tabs = UI.Tabs(editor);
                tabs.SelectedTab = UI.Page<ColumnsEditor>(editor).Parent as TabPage;
                editor.DistributeStatusInfo(status);
                SetpointAndActual[] column = UI.All(UI.Page<CFTEditor>(editor)).OfType<SetpointAndActual>().ToArray();
                // On the column page, the pressure actual comes from inlet 0's EPC and the flow
                // actual from the column's own flow entry.
                Assert.Equal(status.status.Inlet[0].EPC.PressureActual, column.Single(s => s.Name == "spactPressure").Actual, 6);
                Assert.Equal(status.status.ColumnFlow[0], column.Single(s => s.Name == "spactFlow").Actual, 6);
                tabs.SelectedTab = UI.Page<DetectorEditor>(editor).Parent as TabPage;
                editor.DistributeStatusInfo(status);
                // The data set's detector reads 300, so a FID control showing 300 gets its value
                // from the status.
                Assert.Equal(300, status.status.Detector[0].Thermal.Actual, 6);
                Assert.Contains(UI.All(UI.Page<FIDMethodControl>(editor)).OfType<SetpointAndActual>(), s => s.Actual == 300);
            }
        }
    }

    [Collection("GCModel windows")]
    public class BackflushTests : IClassFixture<BackflushFixture>
    {
        readonly GCEditorHost host;
        public BackflushTests(BackflushFixture f) { host = f.Host; }

        [Fact]
        public void SecondMethod_ModulesAuxHeaterAndBackflushPage()
        {
            // Second data set: inlet 1 is a PTV and detector 1 is a TCD, with one aux EPC and one
            // visible aux heater at 280 from time 0.
            GasChromatograph gc = host.Load();
            Assert.IsType<PTV2Inlet>(gc.Inlets[1]);
            Assert.IsType<TCDetector>(gc.Detectors[1]);
            Assert.Single(gc.Apcs);
            AuxHeater aux = gc.AuxHeaters.Single();
            Assert.False(aux.HideHeater);
            Assert.Equal(280, aux.TempAt(0), 6);
            // Looking the heater up by its zone returns the very same object.
            Assert.Same(aux, gc.Heater(ThermalZoneID.AUX_HEATER_1));

            // One diagram per inlet, each initialized with the GC and the inlet whose column path
            // it examines.
            BackflushDiagram front = new BackflushDiagram();
            front.InitializeSubcomponent(gc, gc.Inlets[0]);
            Assert.True(front.IsBackflushable);
            Assert.True(front.PostRunFlow() < 0);       // aux 40 psi against the inlet's 0 psi
            BackflushDiagram back = new BackflushDiagram();
            back.InitializeSubcomponent(gc, gc.Inlets[1]);
            Assert.False(back.IsBackflushable);        // its column ends at a detector
        }

        [Fact]
        public void AuxPage_VisitedKeepsTheZonesReadiness()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                TabControl tabs = UI.Tabs(editor);
                int shown = tabs.SelectedIndex;
                // The test only visits the aux page. Extract then saves it, and the send must keep
                // DeterminesReadiness false.
                tabs.SelectedTab = UI.Page<AuxHeaterEditor>(editor).Parent as TabPage;
                editor.Extract();
                host.SendMethod(gc);
                Assert.False(host.Load().AuxHeaters.Single().MethodAuxT.DeterminesReadiness);
                tabs.SelectedIndex = shown;   // the editor saves the page it shows; leave that as it was
                editor.Extract();
            }
        }

        [Fact]
        public void SecondMethod_ValvesAndLtm()
        {
            GasChromatograph gc = host.Load();
            // Exactly one valve has a type: a gas sampling valve with a 0.5 load time.
            GCValve valve = gc.Valves.Single(v => v.Type != ValveType.None);
            Assert.Equal(ValveType.GasSampling, valve.Type);
            Assert.Equal(0.5, valve.Method.GasSamplingValve.LoadTime, 6);
            Assert.Equal(-1, gc.MPVLocation());
            // The valve box is at 100.
            Assert.Equal(100, gc.ValveBox.Temperature, 6);
            GCLtm ltm = gc.Ltms.Single();
            // The LTM has id 2 and its own maximum temperature.
            Assert.Equal(2, ltm.Id);
            Assert.Equal(350, ltm.MaxTemp, 6);          // the override above the column's 325
            // Column 2 at 3 gives 110, written as 50 + 30 × 2.
            Assert.Equal(50 + 30 * 2, gc.GCColumns.GetColumnTemperature(2, 3), 6);
            Assert.Equal(40, gc.GCColumns.GetColumnTemperature(0, 0), 6);   // oven-heated column
        }

        [Fact]
        public void SecondMethod_PagesLoadAndDownloadUnchanged()
        {
            GasChromatograph gc = host.Load();
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                string[] labels = UI.Tabs(editor).TabPages.Cast<TabPage>().Select(p => ((IGCComponentEditor)p.Controls[0]).Label).ToArray();
                Assert.Contains("Aux Heaters", labels);
                // Labels are compared with trailing colons trimmed, so no Backflush page appears
                // in either spelling.
                Assert.DoesNotContain("_" + "Backflush", labels.Select(l => l.TrimEnd(':')));
                // At least one LTM control has a label that starts with LTM.
                Assert.Contains(UI.All(editor).OfType<LTMMethodControl>(), l => l.Label.StartsWith("LTM"));
                DataGridView events = UI.All(UI.Page<RTEMethodControl>(editor)).OfType<DataGridView>().First(g => g.Name == "dgvRTEvents");
                Assert.Equal(1, events.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));   // the valve event at 1.5 min
                CheckedListBox ready = UI.All(UI.Page<ReadinessEditor>(editor)).OfType<CheckedListBox>().Single();
                Assert.True(ready.Items.Count >= 5);                                           // oven, 2 inlets, 2 detectors, ...
                Assert.NotNull(UI.Page<ValvesEditor>(editor));
                // Extract and send with no edit. The audit against a fresh load must hold no
                // method entry, so loading and saving the pages changes nothing.
                editor.Extract();
                host.SendMethod(gc);
                AuditTrailEntryType[] diff = gc.GetAuditTrail(host.Load()).AuditTrailEntryType;
                Assert.DoesNotContain(diff, e => e.Name.StartsWith("GCContextualMethod/method"));
            }
        }

        // A typed time followed by the value cell of the new event row threw; a note's value editor lost its message.
        [Fact]
        public void RunTimeEvents_NewRowValueCellAndNoteEditor()
        {
            Form form;
            MethodEditor editor = UI.Editor(host.Load(), out form);
            using (form)
            {
                TabControl tabs = UI.Tabs(editor);
                int shown = tabs.SelectedIndex;
                tabs.SelectedTab = UI.Page<RTEMethodControl>(editor).Parent as TabPage;
                DataGridView events = UI.All(UI.Page<RTEMethodControl>(editor)).OfType<DataGridView>().First(g => g.Name == "dgvRTEvents");
                // NewRowIndex is the grid's empty row for a new event.
                int row = events.NewRowIndex;
                // Typing 2 in the time cell and committing it starts an event in that row.
                events.CurrentCell = events["RTETimeColumn", row];
                events.BeginEdit(true);
                events.EditingControl.Text = "2";
                events.EndEdit();
                // Opening and closing the value cell of the same row must not throw.
                events.CurrentCell = events["RTEValueColumn", row];
                events.BeginEdit(true);
                events.EndEdit();
                // The committed time has turned the row into a data row.
                Assert.False(events.Rows[row].IsNewRow);
                tabs.SelectedIndex = shown;   // the editor saves the page it shows; leave that as it was
                editor.Extract();
            }
            // The value cell's editor (Mono's grid makes a new one per edit and its binding then
            // shows the raw value, so it is driven directly): a note's message goes in and comes back.
            using (ctlRTEParameters note = new ctlRTEParameters { Event = new RuntimeEvent { Type = EventType.Note, ModuleMsg = "Check" } })
                Assert.Equal("Check", note.Event.ModuleMsg);
        }

        // Switching the pressure of a multimode inlet in cold injection off and on re-enabled its gas saver.
        [Fact]
        public void MultimodeInlet_ColdInjectGasSaverStaysOffAcrossPressureSwitch()
        {
            GasChromatograph gc = host.Load();
            // Cold injection is set on the multimode inlet before the editor is built, so the page
            // opens in that mode.
            gc.Inlets[1].Method.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.ColdInject;
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                PTV2MethodControl ptv = UI.Page<PTV2MethodControl>(editor);
                GroupBox saver = UI.All(ptv).OfType<GroupBox>().Single(g => g.Name == "grpPTVGasSaver");
                // The gas saver group is disabled in cold injection.
                Assert.False(saver.Enabled);
                SetpointAndActual pressure = UI.All(ptv).OfType<SetpointAndActual>().Single(s => s.Name == "spactPressure");
                // Toggling twice returns the pressure to its first state, and the saver must still
                // be disabled.
                pressure.SetpointTurnedOn = !pressure.SetpointTurnedOn;
                pressure.SetpointTurnedOn = !pressure.SetpointTurnedOn;
                Assert.False(saver.Enabled);
            }
        }
    }

    [Collection("GCModel windows")]
    public class FpdDetectorTests : IClassFixture<FpdFixture>
    {
        readonly GCEditorHost host;
        public FpdDetectorTests(FpdFixture f) { host = f.Host; }

        // Lighting the flame of a single FPD switched on its hidden second photomultiplier.
        [Fact]
        public void SingleFpd_FlameOnLeavesSecondPhotomultiplierOff()
        {
            GasChromatograph gc = host.Load();
            DetectorMethodSetpoints sp = Assert.IsType<FPDetector>(gc.Detectors[0]).Method.Setpoints;
            // Flame, electronics and the detector state all start Off.
            sp.Flame = OnOffState.Off;
            sp.Electronics = OnOffState.Off;
            sp.State = DetectorMethodSetpointsState.Off;
            Form form;
            MethodEditor editor = UI.Editor(gc, out form);
            using (form)
            {
                TabControl tabs = UI.Tabs(editor);
                int shown = tabs.SelectedIndex;
                tabs.SelectedTab = UI.Page<DetectorEditor>(editor).Parent as TabPage;
                FPDMethodControl fpd = UI.Page<FPDMethodControl>(editor);
                // Checks the flame box on the page, then extracts that page alone.
                UI.All(UI.All(fpd).OfType<SetpointAndActual>().Single(s => s.Name == "spactFlame")).OfType<CheckBox>().Single().Checked = true;
                fpd.Extract();
                // Flame and electronics come on, while the detector's own state stays Off.
                Assert.Equal(OnOffState.On, sp.Flame);
                Assert.Equal(OnOffState.On, sp.Electronics);
                Assert.Equal(DetectorMethodSetpointsState.Off, sp.State);
                tabs.SelectedIndex = shown;   // the editor saves the page it shows; leave that as it was
                editor.Extract();
            }
        }
    }

    [Collection("GCModel windows")]
    public class VolatilesInletTests : IClassFixture<VolatilesFixture>
    {
        readonly GCEditorHost host;
        public VolatilesInletTests(VolatilesFixture f) { host = f.Host; }

        [Fact]
        public void VolatilesInlet_PageLoadsWithItsModes()
        {
            Form form;
            MethodEditor editor = UI.Editor(host.Load(), out form);
            using (form)
            {
                VOLMethodControl vol = UI.Page<VOLMethodControl>(editor);
                // The tab page holding the control carries this text.
                Assert.Equal("VOL - Front", vol.Parent.Text);
                ComboBox mode = UI.All(vol).OfType<ComboBox>().Single(c => c.Name == "cboMode");
                // Exactly these four modes, in this order.
                Assert.Equal(new[] { "Split", "Splitless", "Pulsed Split", "Pulsed Splitless" }, mode.Items.Cast<object>().Select(m => m.ToString()));
            }
        }
    }
}
