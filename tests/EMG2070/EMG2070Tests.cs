/*
 * Runs named transforms through an Engine on the method files under a data folder, then checks the
 * XML that Engine.Document holds through XPath queries, and the text written to Engine.Log. The
 * 7890 transforms build on one another through the engine's state and must run in order:
 * SelectSource7890 records the target from Environment properties, LoadElements7890 reads that
 * method into the document, and Decompose7890 builds sample pathways from it. Run and Execute each
 * return 1 on success and Engine.E_FAIL when they fail. Decompose68xx works on a source method
 * loaded with LoadSource.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using AgEMG2070;
using MethodEngine;
using Xunit;

namespace Tests.EMG2070
{
    /// <summary>The transforms as the engine stand-in runs them, on the method files in data/.</summary>
    public class EMG2070Tests
    {
        /// <summary>
        /// Transform names are this prefix followed by the step name.
        /// </summary>
        private const string Prefix = "AgEMG2070.AgEMTG2070";

        /// <summary>
        /// Walks up from the test output folder, trying tests/EMG2070/data and then EMG2070/data at
        /// each level. This finds the data from any build depth, and throws once the drive root is
        /// passed.
        /// </summary>
        private static string Data(string name)
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string path = Path.Combine(d.FullName, "tests", "EMG2070", "data");
                if (Directory.Exists(path))
                    return Path.Combine(path, name);
                path = Path.Combine(d.FullName, "EMG2070", "data");
                if (Directory.Exists(path))
                    return Path.Combine(path, name);
            }
            throw new DirectoryNotFoundException("tests/EMG2070/data");
        }

        private static Engine NewEngine(StringWriter log)
        {
            // Each test gets a new engine whose log goes to the given StringWriter.
            return new Engine { Log = log };
        }

        private static XmlNode Node(Engine e, string xpath)
        {
            // Returns null when the XPath matches nothing; the tests use this for absence checks.
            return e.Document.SelectSingleNode(xpath);
        }

        private static int Count(Engine e, string xpath)
        {
            return e.Document.SelectNodes(xpath).Count;
        }

        [Fact]
        public void StartExportQueuesThePipelineAndTheEngineRunsIt()
        {
            StringWriter log = new StringWriter();
            Engine e = NewEngine(log);
            e.LoadSource(Data("method6890.xml"));
            // The queued transforms need the target method, so its path is set before StartExport
            // runs.
            e.Environment.set_Property("TargetPath", Data("Agilent/GC7890_1.RapidMethod"));
            Assert.Equal(1, e.Run(Prefix + "StartExport"));

            // StartExport queues its steps as Transform elements; nine are expected, and the
            // first, seventh and last are pinned below.
            XmlNodeList refs = e.Document.SelectNodes("AgEMRoot/Transform/Source/Transforms/Transform/@ref");
            Assert.Equal(9, refs.Count);
            Assert.Equal(Prefix + "SelectSource", refs[0].Value);
            Assert.Equal("AgEMethod.AgEMMatchChemicalPath", refs[6].Value);
            Assert.Equal(Prefix + "FinishExport", refs[8].Value);
            Assert.Contains("CueBranch AgEMRoot/Transform/Source/Transforms/Transform from 1: 9 transforms queued", log.ToString());
            // Both the source and the target have two pathways, which shows the queued transforms
            // actually ran, not just that they were queued.
            Assert.Equal(2, Count(e, "AgEMRoot/ChemicalPath/Source/SamplePathways/*"));
            Assert.Equal(2, Count(e, "AgEMRoot/ChemicalPath/Target/SamplePathways/*"));
        }

        [Fact]
        public void SelectAndLoadTheTargetFromAFolderAndFromAnAnsiFile()
        {
            Engine e = NewEngine(new StringWriter());
            // Taking the parent folder of the Agilent entry gives the data folder itself.
            string folder = Path.GetDirectoryName(Data("Agilent"));
            e.Environment.set_Property("TargetPath", folder);
            e.Environment.set_Property("TargetConfig", "7890A");
            Assert.Equal(1, e.Execute(Prefix + "SelectSource7890"));
            Assert.Equal(folder, Node(e, "AgEMRoot/Platforms/G2070/Target/@TargetPath").Value);
            Assert.Equal("7890A", Node(e, "AgEMRoot/Platforms/G2070/Target/@TargetConfig").Value);
            // 7890MethodName is the selected folder's last name, "data", and
            // Concrete7890MethodName is the folder above it.
            Assert.Equal("data", e.Environment.get_Property("7890MethodName"));
            Assert.Equal(Path.GetDirectoryName(folder), e.Environment.get_Property("Concrete7890MethodName"));

            Assert.Equal(1, e.Execute(Prefix + "LoadElements7890"));
            // The method's namespace is stripped, so the plain paths the transforms use find it.
            XmlNode method = Node(e, "AgEMRoot/Platforms/G2070/Target/ConcreteMethod/GCContextualMethod/method/GC");
            Assert.NotNull(method);

            string ansi = Path.Combine(Path.GetTempPath(), "emg2070_" + Guid.NewGuid().ToString("N") + ".RapidMethod");
            // The file is read as UTF-16, its XML declaration is changed to utf-8, and it is
            // written in Encoding.Default, giving a file in the default single-byte encoding.
            File.WriteAllText(ansi, File.ReadAllText(Data("Agilent/GC7890_1.RapidMethod"), Encoding.Unicode).Replace("utf-16", "utf-8"), Encoding.Default);
            try
            {
                Engine a = NewEngine(new StringWriter());
                // With no TargetPath, the target is given through AnsiTargetPath instead.
                a.Environment.set_Property("AnsiTargetPath", ansi);
                Assert.Equal(1, a.Execute(Prefix + "SelectSource7890"));
                Assert.Equal(1, a.Execute(Prefix + "LoadElements7890"));
                // Three Column elements show that the re-encoded file loaded in full.
                Assert.Equal(3, Count(a, "AgEMRoot/Platforms/G2070/Target/ConcreteMethod/GCContextualMethod/configuration/GCConfiguration/Variable/Column"));
            }
            finally
            {
                File.Delete(ansi);
            }
        }

        [Fact]
        public void Decompose68xxBuildsAPathwayPerDetector()
        {
            Engine e = NewEngine(new StringWriter());
            e.LoadSource(Data("method6890.xml"));
            // The 6890 method gives one pathway per detector, keyed by detector type; front F and
            // back B.
            Assert.Equal(1, e.Execute(Prefix + "Decompose68xx"));

            const string fid = "AgEMRoot/ChemicalPath/Source/SamplePathways/Flame_Ionization_Detector/";
            const string tcd = "AgEMRoot/ChemicalPath/Source/SamplePathways/Thermal_Conductivity_Detector/";
            Assert.Equal("F", Node(e, fid + "Detector/@loc").Value);
            Assert.Equal("300", Node(e, fid + "Detector/iq_detector_temp_ramp_cmd/@iq_init_temp").Value);
            Assert.Equal("DB-5", Node(e, fid + "Column/@type").Value);
            Assert.Equal("Split_Splitless_Inlet", Node(e, fid + "Inlet/@type").Value);
            Assert.Equal("40", Node(e, fid + "Oven/iq_set_oven_temp_ramp_cmd/@iq_init_temp").Value);
            Assert.Equal("1", Node(e, fid + "Injector/iq_set_injection_vol_cmd/@iq_injection_vol").Value);
            Assert.Equal("Front_Detector", Node(e, fid + "Signal1/iq_config_signal_path_cmd/@iq_signal_definition").Value);
            Assert.Equal("Back_Detector", Node(e, fid + "Signal2/iq_config_signal_path_cmd/@iq_signal_definition").Value);
            Assert.Equal("Gas_Sampling", Node(e, fid + "Valve1/@type").Value);
            Assert.Equal("Valve_Box", Node(e, fid + "Thermal_Aux1/@type").Value);
            Assert.Equal("RTE_VALVE", Node(e, fid + "Runtime_Events/iq_add_run_table_entry_cmd/@iq_run_time_type").Value);

            Assert.Equal("B", Node(e, tcd + "Detector/@loc").Value);
            Assert.Equal("250", Node(e, tcd + "Detector/iq_detector_temp_ramp_cmd/@iq_init_temp").Value);
            Assert.Equal("Purge_Packed_Inlet", Node(e, tcd + "Inlet/@type").Value);
            // The back injector is switched off, so its settings go nowhere.
            Assert.Null(Node(e, tcd + "Injector"));
            // The method has no MSD, so no MSD pathway is made.
            Assert.Null(Node(e, "AgEMRoot/ChemicalPath/Source/SamplePathways/MSD"));
        }

        // Purged packed inlet pressure and volatiles interface purge flow setpoints were lost or stored as the wrong setpoint.
        [Fact]
        public void Decompose68xxKeepsPurgedPackedPressureAndVolatilesPurgeFlow()
        {
            string path = Path.Combine(Path.GetTempPath(), "emg2070_" + Guid.NewGuid().ToString("N") + ".xml");
            // Changes the front inlet's type from 2 to 16 and inserts a purged packed command and
            // a volatiles command ahead of the oven report configuration.
            File.WriteAllText(path, File.ReadAllText(Data("method6890.xml"))
                .Replace("iq_inlet_id=\"F\" iq_inlet_type=\"2\"", "iq_inlet_id=\"F\" iq_inlet_type=\"16\"")
                .Replace("<iq_oven_report_configuration_cmd",
                    "<iq_inlet_purged_packed_pneu_setpoints_cmd iq_inlet_id=\"B\" iq_detector_id=\"B\" iq_what=\"1\" iq_flowpres=\"25\" />\n"
                    + "    <iq_inlet_volatiles_pneu_setpoints_cmd iq_inlet_id=\"F\" iq_inject_mode=\"1\" iq_param3=\"12\" iq_param4=\"7\" iq_param5=\"1\" iq_param6=\"20\" iq_param7=\"2\" iq_param8=\"1\" iq_param9=\"0.5\" />\n"
                    + "    <iq_oven_report_configuration_cmd"));
            try
            {
                Engine e = NewEngine(new StringWriter());
                e.LoadSource(path);
                Assert.Equal(1, e.Execute(Prefix + "Decompose68xx"));

                const string fid = "AgEMRoot/ChemicalPath/Source/SamplePathways/Flame_Ionization_Detector/";
                const string tcd = "AgEMRoot/ChemicalPath/Source/SamplePathways/Thermal_Conductivity_Detector/";
                const string pp = tcd + "Detector/iq_inlet_purged_packed_pneu_setpoints_cmd/";
                // With iq_what 1, the value 25 comes out as a pressure in Pressure mode, with no
                // total flow.
                Assert.Equal("Pressure", Node(e, pp + "@iq_inlet_controlmode").Value);
                Assert.Equal("25", Node(e, pp + "@iq_inlet_pressure").Value);
                Assert.Null(Node(e, pp + "@iq_totalflow"));

                const string vi = fid + "Inlet/iq_inlet_volatiles_pneu_setpoints_cmd/";
                // Inlet type 16 becomes Volatiles_Interface. Its iq_param4 value of 7 becomes the
                // purge flow, and no total flow is written.
                Assert.Equal("Volatiles_Interface", Node(e, fid + "Inlet/@type").Value);
                // The null-conditional makes a missing attribute fail as a value mismatch rather
                // than throw.
                Assert.Equal("7", Node(e, vi + "@iq_purge_flow")?.Value);
                Assert.Null(Node(e, vi + "@iq_total_flow"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Decompose7890BuildsAPathwayPerConnectedColumn()
        {
            Engine e = NewEngine(new StringWriter());
            e.Environment.set_Property("TargetPath", Data("Agilent/GC7890_1.RapidMethod"));
            Assert.Equal(1, e.Run(Prefix + "SelectSource7890"));
            Assert.Equal(1, e.Run(Prefix + "LoadElements7890"));
            // The three steps share state through the engine, so they run in this order on the one
            // Engine.
            Assert.Equal(1, e.Run(Prefix + "Decompose7890"));

            const string fid = "AgEMRoot/ChemicalPath/Target/SamplePathways/Flame_Ionization_Detector/";
            const string fpd = "AgEMRoot/ChemicalPath/Target/SamplePathways/Slave_Flame_Photometric_Detector/";
            // One pathway per connected column gives two.
            Assert.Equal(2, Count(e, "AgEMRoot/ChemicalPath/Target/SamplePathways/*"));
            Assert.Equal("300", Node(e, fid + "Detector/Setpoints/@Temperature").Value);
            Assert.Equal("Split_Splitless_Inlet", Node(e, fid + "Inlet/@type").Value);
            Assert.Equal("250", Node(e, fid + "Inlet/Setpoints/Temperature/@InitialValue").Value);
            Assert.Equal("FrontInjector", Node(e, fid + "Injector/@loc").Value);
            Assert.Equal("40", Node(e, fid + "Oven/Setpoints/Temperature/@InitialValue").Value);
            // Counts children whose names start with Signal; the FID pathway carries two.
            Assert.Equal(2, Count(e, fid + "*[starts-with(name(), 'Signal')]"));
            Assert.NotNull(Node(e, fid + "Thermal_Aux1/AuxThermalZone"));
            Assert.NotNull(Node(e, fid + "Valve1/Valve"));
            Assert.NotNull(Node(e, fid + "Runtime_Events"));

            // The back detector is the slave of a dual FPD; its setpoints do not determine readiness.
            Assert.Equal("2", Node(e, fpd + "Detector/@loc").Value);
            Assert.Null(Node(e, fpd + "Detector/Setpoints"));
            Assert.Null(Node(e, fpd + "Inlet/Setpoints"));
            Assert.Equal("PTV_Inlet", Node(e, fpd + "Inlet/@type").Value);
            Assert.Equal("BackInjector", Node(e, fpd + "Injector/@loc").Value);
        }

        [Fact]
        public void Decompose7890NamesValveAndAuxHeaterTypesByTheGCsTypeNames()
        {
            // Copies the method with the valve type changed from UNKNOWN to SWITCH and the aux
            // heater from CRYO_TRAP to MSD_TRANSFER_LINE, written again as UTF-16.
            string path = Path.Combine(Path.GetTempPath(), "switch_valve.RapidMethod");
            File.WriteAllText(path, File.ReadAllText(Data("Agilent/GC7890_1.RapidMethod"))
                .Replace("Valve Type=\"UNKNOWN\"", "Valve Type=\"SWITCH\"")
                .Replace("AuxHeater Type=\"CRYO_TRAP\"", "AuxHeater Type=\"MSD_TRANSFER_LINE\""), Encoding.Unicode);
            Engine e = NewEngine(new StringWriter());
            e.Environment.set_Property("TargetPath", path);
            Assert.Equal(1, e.Run(Prefix + "SelectSource7890"));
            Assert.Equal(1, e.Run(Prefix + "LoadElements7890"));
            Assert.Equal(1, e.Run(Prefix + "Decompose7890"));

            const string fid = "AgEMRoot/ChemicalPath/Target/SamplePathways/Flame_Ionization_Detector/";
            // SWITCH is named Switching and MSD_TRANSFER_LINE is named MSD_Transfer_Line in the
            // pathway.
            Assert.Equal("Switching", Node(e, fid + "Valve1/@type").Value);
            Assert.Equal("MSD_Transfer_Line", Node(e, fid + "Thermal_Aux1/@type").Value);
        }

        // A column ending on a detector not configured for the GC aborted the whole 7890 decomposition.
        [Fact]
        public void Decompose7890SkipsAColumnOnAnUnconfiguredDetector()
        {
            string path = Path.Combine(Path.GetTempPath(), "unconfigured_detector.RapidMethod");
            // Moves one column's outlet from AUX_4 to AUX_5.
            File.WriteAllText(path, File.ReadAllText(Data("Agilent/GC7890_1.RapidMethod"))
                .Replace("OutletConnection=\"CONNECTION_DETECTOR_PNEUMATIC_AUX_4\"", "OutletConnection=\"CONNECTION_DETECTOR_PNEUMATIC_AUX_5\""), Encoding.Unicode);
            Engine e = NewEngine(new StringWriter());
            e.Environment.set_Property("TargetPath", path);
            Assert.Equal(1, e.Run(Prefix + "SelectSource7890"));
            Assert.Equal(1, e.Run(Prefix + "LoadElements7890"));
            // The decomposition still returns 1.
            Assert.Equal(1, e.Run(Prefix + "Decompose7890"));

            // Only the column with a configured detector gives a pathway, and the FID keeps its
            // Column.
            Assert.Equal(1, Count(e, "AgEMRoot/ChemicalPath/Target/SamplePathways/*"));
            Assert.NotNull(Node(e, "AgEMRoot/ChemicalPath/Target/SamplePathways/Flame_Ionization_Detector/Column"));
        }

        [Fact]
        public void MatchSetpointsFindsTheXPathOfAKnownSetpointOnly()
        {
            AgXMLSetpointsDoc table = new AgXMLSetpointsDoc();
            // A known command and attribute with the matching type gives true and sets Xpath7890
            // and Setpoint7890.
            Assert.True(table.MatchSetpoints("iq_set_oven_temp_ramp_cmd", "iq_init_temp", "double"));
            Assert.Equal("GCContextualMethod/method/GC/Oven/Setpoints/Temperature", table.Xpath7890);
            Assert.Equal("InitialValue", table.Setpoint7890);
            // A null type still matches, and Setpoint7890 changes to the new row's name.
            Assert.True(table.MatchSetpoints("iq_oven_misc_setpoints_cmd", "iq_equib_time", null));
            Assert.Equal("EquilibrationTime", table.Setpoint7890);

            // An unknown attribute gives false, and so does a known one given the wrong type.
            Assert.False(table.MatchSetpoints("iq_set_oven_temp_ramp_cmd", "iq_rate_9", null));
            Assert.False(table.MatchSetpoints("iq_set_oven_temp_ramp_cmd", "iq_init_temp", "int"));
            // A row without a 7890 XPath is a setpoint with no counterpart.
            Assert.False(table.MatchSetpoints("iq_oven_configuration_cmd", "iq_oven_max_temp", "double"));
        }

        [Fact]
        public void MissingMethodFilesFailWithEFail()
        {
            Engine e = NewEngine(new StringWriter());
            // Selecting a folder that does not exist succeeds, so the failure shows only when
            // LoadElements7890 tries to read it.
            e.Environment.set_Property("TargetPath", Path.Combine(Path.GetTempPath(), "no_such_method_folder"));
            Assert.Equal(1, e.Execute(Prefix + "SelectSource7890"));
            Assert.Equal(Engine.E_FAIL, e.Run(Prefix + "LoadElements7890"));

            Engine a = NewEngine(new StringWriter());
            // The same holds for a missing file given through AnsiTargetPath.
            a.Environment.set_Property("AnsiTargetPath", Path.Combine(Path.GetTempPath(), "no_such_method.RapidMethod"));
            Assert.Equal(1, a.Execute(Prefix + "SelectSource7890"));
            Assert.Equal(Engine.E_FAIL, a.Execute(Prefix + "LoadElements7890"));
            // With no method loaded the 7890 decomposition has nothing to read.
            Assert.Equal(Engine.E_FAIL, a.Execute(Prefix + "Decompose7890"));
        }
    }
}
