/*
 * Three export transforms that read from and write to the shared blackboard XML document and
 * report completion by throwing a COMException that carries S_FALSE. AgEMTG2070StartExport queues
 * an ordered list of transform ProgIds, including AgEMTG2070SelectSource7890 and
 * AgEMTG2070Decompose7890, and then fires the transform branch. AgEMTG2070SelectSource7890 copies
 * target paths from the environment onto the Target element and publishes the method name and
 * directory back to the environment. AgEMTG2070Decompose7890 parses the GCContextualMethod under
 * ConcreteMethod. For each present column with a recognised inlet and outlet, it builds one
 * pathway under ChemicalPath/Target/SamplePathways, holding detector, column, inlet, oven,
 * injector, signal, thermal aux, valve and runtime event elements, with readiness-relevant
 * setpoints cloned from the source XML.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Agilent.Analytical.Utility;
using Agilent.Analytical.Utility.AgXMLUtil;
using Interop.AgEMethodLib;
using System.Diagnostics;

namespace AgEMG2070
{
    //////////////////////////////////////////////////////////////////////////
    // G2070 transformation
    //////////////////////////////////////////////////////////////////////////
    [
        Guid("DE1CFDB0-00A5-4429-BCF6-198CC3BEB644"),
        ProgId( "AgEMG2070.AgEMTG2070Decompose7890" )
    ]
    public class AgEMTG2070Decompose7890 : AgEMG2070TransformBase
    {
        /// <summary>
        /// Builds one pathway element per usable column, walking variableConfig.Column in order.
        /// The loop index cnt is also used as the 1-based XPath index Column[cnt+1] and as the
        /// column's loc, so the typed column array and the Column elements in the XML must be in
        /// the same order. Any exception inside the try is traced and replaced by an E_FAIL
        /// COMException. Success ends with an S_FALSE throw.
        /// </summary>
        public override void Execute()
        {
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "AgEMTG2070Decompose7890::Execute()....");
            try
            {
                // cmSel is the read-only source of raw method XML. selChPath is the destination,
                // and every qualifying column appends a new pathway child under it.
                AgXMLDocSelection cmSel = m_docBlackBoard.GetDocSelection("/AgEMRoot/Platforms/G2070/Target/ConcreteMethod");
                AgXMLDocSelection selChPath = m_docBlackBoard.GetDocSelection("/AgEMRoot/ChemicalPath/Target/SamplePathways");

                // get audit trails and config files
                string strContextMethAuditTrail = cmSel["GCContextualMethod"].xml();

                // The same GCContextualMethod XML is used in two ways. The typed object, through
                // the base-class fields method, fixedConfig and variableConfig, decides which
                // elements to build. cmSel supplies the raw XML nodes whose setpoints get cloned.
                contextMeth = GetFromXml<Agilent.Analytical.WS7890.Client.GCContextualMethod>(strContextMethAuditTrail);
                method = contextMeth.method;
                fixedConfig = contextMeth.configuration.GCConfiguration.Fixed;
                variableConfig = contextMeth.configuration.GCConfiguration.Variable;

                //Read contextual Method audit trail for Column
                Agilent.Analytical.WS7890.Client.GC_ColumnInfo[] gcColumns = variableConfig.Column;
                // GetLength(0) on this one-dimensional array is its length. An empty array builds
                // no pathways, and a null array throws into the catch, which turns it into E_FAIL.
                for (int cnt = 0; cnt < gcColumns.GetLength(0); cnt++)
                {
                    Agilent.Analytical.WS7890.Client.GC_ColumnInfo gcColumn = gcColumns[cnt];
                    cmSel.xml();
                    // The value 0 serves as the "no usable connection" marker for both outlet and
                    // inlet. The guard below requires both to be nonzero.
                    Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum outlet = (Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum)0;


                    // get outlet of column
                    switch (gcColumn.OutletConnection)
                    {
                        // Only these five outlet connections are kept as they are. Any other
                        // outlet leaves 0, so the column is skipped before anything is appended.
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_3:
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_4:
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_5:
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_INLET_MSD:
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_INLET_TRANSFERLINE_HEATER:
                            outlet = gcColumn.OutletConnection;
                            break;
                        default:
                            outlet = 0;
                            break;
                    }

                    // get inlet of column
                    Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum inlet = (Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum)0;
                    // Only AUX_1 and AUX_2 are accepted as inlets. Later they select
                    // fixedConfig.Inlet[0] or [1], XPath Inlet[1] or [2], and the front or back
                    // injector.
                    switch (gcColumn.InletConnection)
                    {
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_1:
                            inlet = Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_1;
                            break;
                        case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_2:
                            inlet = Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_2;
                            break;
                        default:
                            inlet = 0;
                            break;
                    }

                    // A column yields a pathway only if it is Present and both connections were
                    // recognised. For example, a present column from CONNECTION_INLET_AUX_1 to
                    // CONNECTION_DETECTOR_INLET_MSD passes. The same column with an unlisted
                    // outlet is skipped.
                    if (gcColumn.Present && inlet != (Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum)0 && outlet != (Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum)0)
                    {
                        // create path
                        AgXMLDocSelection selPath = null;
                        AgXMLDocSelection selDet = null;
                        AgXMLDocSelection selDs = null;
                        // detCnt is set to 1 or 2 in the inlet switch and later picks the injector
                        // loc. The guard above ensures the inlet is one of those two, so it is
                        // always set before it is read.
                        uint detCnt = 0;

                        // get detector (only one of 3 detectors is present in any combination)
                        switch (outlet)
                        {
                            // Outlet AUX_3 maps to the first detector: array index 0, XPath
                            // Detector[1] and loc "1". The pathway element itself is named after
                            // the detector, for example "Flame_Ionization_Detector" for a
                            // DTID_FID.
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_3:
                                // The pathway is created only when signal 0 of this detector is
                                // configured for GC. Otherwise selDet stays null and the check
                                // after the switch skips the column.
                                if (fixedConfig.Detector[0].Signal[0].ConfiguredForGC == true)
                                {
                                    // The detector's method State is passed so that an FPD in
                                    // DETECTOR_DUAL_SLAVE state gets the distinct name
                                    // Slave_Flame_Photometric_Detector.
                                    string detName = GetName(fixedConfig.Detector[0].Signal[0].TypeID, method.GC.Detector[0].Setpoints.State);
                                    selPath = selChPath.AppendChild(detName);
                                    selDet = selPath.AppendChild("Detector");
                                    selDet.Attribute("type").SetValue(detName);
                                    selDet.Attribute("loc").SetValue("1");
                                    selDs = cmSel["GCContextualMethod/method/GC/Detector[1]"];
                                    // Setpoints are cloned only when the DeterminesReadiness
                                    // attribute reads exactly "true". This is a case-sensitive
                                    // string comparison. In any other case the detector element is
                                    // kept without setpoints.
                                    if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                    {
                                        CopySetpoints(selDs, selDet, "Setpoints");
                                    }
                                }
                                break;

                            // Outlet AUX_4 maps to the second detector: array index 1, XPath
                            // Detector[2] and loc "2".
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_4:
                                if (fixedConfig.Detector[1].Signal[0].ConfiguredForGC == true)
                                {
                                    string detName = GetName(fixedConfig.Detector[1].Signal[0].TypeID, method.GC.Detector[1].Setpoints.State);
                                    selPath = selChPath.AppendChild(detName);
                                    selDet = selPath.AppendChild("Detector");
                                    selDet.Attribute("type").SetValue(detName);
                                    selDet.Attribute("loc").SetValue("2");
                                    selDs = cmSel["GCContextualMethod/method/GC/Detector[2]"];
                                    string x = selDs.xml();
                                    if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                    {
                                        CopySetpoints(selDs, selDet, "Setpoints");
                                    }
                                }
                                break;

                            // Outlet AUX_5 maps to the third detector: array index 2, XPath
                            // Detector[3] and loc "3".
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_5:
                                if (fixedConfig.Detector[2].Signal[0].ConfiguredForGC == true)
                                {
                                    string detName = GetName(fixedConfig.Detector[2].Signal[0].TypeID, method.GC.Detector[2].Setpoints.State);
                                    selPath = selChPath.AppendChild(detName);
                                    selDet = selPath.AppendChild("Detector");
                                    selDet.Attribute("type").SetValue(detName);
                                    selDet.Attribute("loc").SetValue("3");
                                    selDs = cmSel["GCContextualMethod/method/GC/Detector[3]"];
                                    string x = selDs.xml();
                                    if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                    {
                                        CopySetpoints(selDs, selDet, "Setpoints");
                                    }
                                }
                                break;

                            // The transfer line heater outlet uses the same third detector entry,
                            // XPath Detector[3] and loc "3" as AUX_5.
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_INLET_TRANSFERLINE_HEATER: // FPD AUX
                                if (fixedConfig.Detector[2].Signal[0].ConfiguredForGC == true)
                                {
                                    string detName = GetName(fixedConfig.Detector[2].Signal[0].TypeID, method.GC.Detector[2].Setpoints.State);
                                    selPath = selChPath.AppendChild(detName);
                                    selDet = selPath.AppendChild("Detector");
                                    selDet.Attribute("type").SetValue(detName);
                                    selDet.Attribute("loc").SetValue("3");
                                    selDs = cmSel["GCContextualMethod/method/GC/Detector[3]"];
                                    string x = selDs.xml();
                                    if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                    {
                                        CopySetpoints(selDs, selDet, "Setpoints");
                                    }
                                }
                                break;

                            // The MSD outlet needs no configuration check and copies no setpoints.
                            // Both the pathway and its detector type are the literal "MSD", with
                            // loc "3".
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_DETECTOR_INLET_MSD:
                            selPath = selChPath.AppendChild("MSD");
                            selDet = selPath.AppendChild("Detector");
                            selDet.Attribute("type").SetValue("MSD");
                            selDet.Attribute("loc").SetValue("3");
                            break;
                        }
                        // selPath and selDet are always assigned together, so when the detector
                        // was not set up nothing has been appended to selChPath and the column
                        // leaves no trace.
                        if (selDet == null)
                        {
                            continue;
                        }
                        // Every element this method creates gets composite "0".
                        selDet.Attribute("composite").SetValue("0");

                        string colType = gcColumn.Type;
                        AgXMLDocSelection selColX = selPath.AppendChild("Column");
                        selColX.Attribute("type").SetValue(colType);
                        // loc is the 1-based column position. For example, the third entry of
                        // variableConfig.Column gets loc "3" and reads its XML from Column[3].
                        selColX.Attribute("loc").SetValue((cnt + 1).ToString());
                        selColX.Attribute("composite").SetValue("0");
                        string selColName = String.Format("GCContextualMethod/method/GC/Column[{0}]", cnt + 1);
                        selDs = cmSel[selColName];
                        string detinesReadiness = selDs.xml();

                        selDs.AttributeExists("DetermineReadiness");

                        // The same readiness rule applies as for detectors: setpoints are copied
                        // only when the attribute is exactly "true".
                        if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                        {
                            CopySetpoints(selDs, selColX, "Setpoints");
                        }
                        // get inlet
                        string inpName;
                        // Exactly one of these cases runs, because the guard above admits only
                        // AUX_1 or AUX_2.
                        switch (inlet)
                        {
                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_1:
                                // The fixed-configuration inlet entry is cast to PoP_DeviceInfo to
                                // read its TypeID. The state argument of GetName is consulted only
                                // for DTID_FPD, so for inlet types it has no effect.
                                inpName = GetName(((Agilent.Analytical.WS7890.Client.PoP_DeviceInfo)fixedConfig.Inlet[0]).TypeID, 0);
                                AgXMLDocSelection selInlet = selPath.AppendChild("Inlet");
                                selInlet.Attribute("type").SetValue(inpName);
                                selInlet.Attribute("loc").SetValue("1");
                                selInlet.Attribute("composite").SetValue("0");
                                selDs = cmSel["GCContextualMethod/method/GC/Inlet[1]"];
                                if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                {
                                    CopySetpoints(selDs, selInlet, "Setpoints");
                                }

                                // inject/front
                                detCnt = 1;   // synchonizing injector
                                break;

                            case Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.CONNECTION_INLET_AUX_2:
                                // This is the back inlet counterpart: array index 1, XPath
                                // Inlet[2] and loc "2". The selInlet variable is reused from the
                                // previous case's declaration.
                                inpName = GetName(((Agilent.Analytical.WS7890.Client.PoP_DeviceInfo)fixedConfig.Inlet[1]).TypeID, 0);
                                selInlet = selPath.AppendChild("Inlet");
                                selInlet.Attribute("type").SetValue(inpName);
                                selInlet.Attribute("loc").SetValue("2");
                                selInlet.Attribute("composite").SetValue("0");
                                selDs = cmSel["GCContextualMethod/method/GC/Inlet[2]"];
                                if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                                {
                                    CopySetpoints(selDs, selInlet, "Setpoints");
                                }

                                // inject/back
                                detCnt = 2;   // synchonizing injector
                                break;
                        }

                        // get Oven
                        string ovenName = "Oven";
                        // The oven element is added to every pathway under the fixed type "Oven"
                        // and without a loc attribute. Its setpoints come from the single Oven
                        // element of the method.
                        AgXMLDocSelection selOven = selPath.AppendChild("Oven");
                        selOven.Attribute("type").SetValue(ovenName);
                        selOven.Attribute("composite").SetValue("0");
                        selDs = cmSel["GCContextualMethod/method/GC/Oven"];
                        if (selDs.Attribute("DeterminesReadiness").ToString() == "true")
                        {
                            CopySetpoints(selDs, selOven, "Setpoints");
                        }

                        // inject/blank
                        AgXMLDocSelection selInj = selPath.AppendChild("Injector");
                        // The injector type is always GC_ALS. Its loc comes from the inlet choice:
                        // inlet 1 gives FrontInjector and inlet 2 gives BackInjector.
                        selInj.Attribute("type").SetValue("GC_ALS");
                        selInj.Attribute("composite").SetValue("0");
                        switch (detCnt)
                        {
                            case 1:  // front injector
                                selInj.Attribute("loc").SetValue("FrontInjector");
                                break;

                            case 2:  // back injector
                                selInj.Attribute("loc").SetValue("BackInjector");
                                break;
                        }
                        // All signals, aux thermal zones and valves of the method are copied into
                        // every pathway, unfiltered by column. Two qualifying columns therefore
                        // each get a full copy.
                        selDs = cmSel["GCContextualMethod/supplement/signal"];
                        SignalSetpoints(selDs, selPath);

                        //Get Auxiliary Thermal 
                        selDs = cmSel["GCContextualMethod/method/GC/AuxThermalZone"];
                        ThermAuxSetpoints(selDs, selPath);

                        selDs = cmSel["GCContextualMethod/method/GC/Valve"];
                        ValveSetpoints(selDs, selPath);

                        //Run Time event
                        AgXMLDocSelection selRunTimeEvents = selPath.AppendChild("Runtime_Events");
                        selRunTimeEvents.Attribute("type").SetValue("Runtime_Events");
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception is only traced at Critical level. The caller receives a
                // COMException with an empty message and the E_FAIL HRESULT.
                tsMethTrans.TraceEvent(TraceEventType.Critical, 0, "Exception occured in AgEMTG2070Decompose7890::Execute() : " + ex.Message);
                throw new COMException("", E_FAIL);
            }
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "done.");
            // Completion is reported by throwing a COMException with S_FALSE, a COM success code,
            // as the other Execute methods in this file also do.
            throw new COMException("", S_FALSE);
        }
        /// <summary>
        /// Appends one ValveN child to the pathway for each Valve element in the method, cloning
        /// that element into it. The type is taken from the Type attribute of the configuration
        /// valve at the same index. This relies on the method's valve list and the configuration's
        /// valve list being in the same order, with at least as many configuration entries. For
        /// example, two method valves whose configuration types are GAS_SAMPLING and SWITCH produce
        /// Valve1 "Gas_Sampling" and Valve2 "Switching".
        /// </summary>
        private void ValveSetpoints(AgXMLDocSelection xmlDocSrc, AgXMLDocSelection valDocSel)
        {
            // get system Config Variable, Valve settings
            AgXMLDocSelection xmlValveSettings = this.m_docBlackBoard.GetDocSelection("/AgEMRoot/Platforms/G2070/Target/ConcreteMethod/GCContextualMethod/configuration/GCConfiguration/Variable/Valve");

            // Indices are 1-based up to Size() inclusive. When the method has no Valve elements
            // the loop does not run and no valve children are added.
            for (uint iDevCnt = 1; iDevCnt <= xmlDocSrc.Size(); iDevCnt++)
            {
                // select valve destination
                AgXMLDocSelection valCopyDest = valDocSel.AppendChild("Valve" + iDevCnt);

                // add valve setpoints
                AgXMLDocSelection valCopyDevSet = xmlDocSrc[iDevCnt].Clone();
                valCopyDest.AppendChild(valCopyDevSet);

                // add type
                valCopyDest.Attribute("type").SetValue(GetName((string)xmlValveSettings[iDevCnt].Attribute("Type").ToString()));
                valCopyDest.Attribute("loc").SetValue(iDevCnt.ToString());
                valCopyDest.Attribute("composite").SetValue("0");
            }
        }

        /// <summary>
        /// Uses the same per-index pattern as ValveSetpoints, but reads the AuxHeater configuration
        /// and names the children Thermal_Aux1, Thermal_Aux2 and so on. For example, a
        /// configuration Type of MSD_TRANSFER_LINE gives the type "MSD_Transfer_Line".
        /// </summary>
        private void ThermAuxSetpoints(AgXMLDocSelection xmlDocSrc, AgXMLDocSelection thermDocSel)
        {
            // get system Config AuxHeater
            AgXMLDocSelection xmlThermSettings = this.m_docBlackBoard.GetDocSelection("/AgEMRoot/Platforms/G2070/Target/ConcreteMethod/GCContextualMethod/configuration/GCConfiguration/Variable/AuxHeater");

            // The loop is 1-based over the AuxThermalZone elements of the method. The
            // configuration AuxHeater entry at the same index supplies the type.
            for (uint iDevCnt = 1; iDevCnt <= xmlDocSrc.Size(); iDevCnt++)
            {
                // select thermal aux destination
                AgXMLDocSelection thermCopyDest = thermDocSel.AppendChild("Thermal_Aux" + iDevCnt.ToString());

                // add thermal aux setpoints
                AgXMLDocSelection thermCopyDevSet = xmlDocSrc[iDevCnt].Clone();
                thermCopyDest.AppendChild(thermCopyDevSet);

                // add type
                thermCopyDest.Attribute("type").SetValue(GetName((string)xmlThermSettings[iDevCnt].Attribute("Type").ToString()));
                thermCopyDest.Attribute("loc").SetValue(iDevCnt.ToString());
                thermCopyDest.Attribute("composite").SetValue("0");
            }
        }
        /// <summary>
        /// Follows the same steps as ThermAuxSetpoints, including the AuxHeater configuration
        /// lookup and the Thermal_AuxN element names.
        /// </summary>
        private void PressureAuxSetpoints(AgXMLDocSelection xmlDocSrc, AgXMLDocSelection pressDocSel)
        {
            // get system Config AuxHeater
            AgXMLDocSelection xmlThermSettings = this.m_docBlackBoard.GetDocSelection("/AgEMRoot/Platforms/G2070/Target/ConcreteMethod/GCContextualMethod/configuration/GCConfiguration/Variable/AuxHeater");

            for (uint iDevCnt = 1; iDevCnt <= xmlDocSrc.Size(); iDevCnt++)
            {
                // select thermal aux destination
                AgXMLDocSelection pressCopyDest = pressDocSel.AppendChild("Thermal_Aux" + iDevCnt.ToString());

                // add thermal aux setpoints
                AgXMLDocSelection thermCopyDevSet = xmlDocSrc[iDevCnt].Clone();
                pressCopyDest.AppendChild(thermCopyDevSet);

                // add type
                pressCopyDest.Attribute("type").SetValue(GetName((string)xmlThermSettings[iDevCnt].Attribute("Type").ToString()));
                pressCopyDest.Attribute("loc").SetValue(iDevCnt.ToString());
                pressCopyDest.Attribute("composite").SetValue("0");
            }
        }
        /// <summary>
        /// Copies each signal element of the supplement into a SignalN child. Unlike valves and
        /// thermal aux, there is no configuration lookup: the type is simply the element name
        /// "SignalN", and loc is N.
        /// </summary>
        private void SignalSetpoints(AgXMLDocSelection xmlDocSrc, AgXMLDocSelection sigDocSel)
        {
            for (uint iDevCnt = 1; iDevCnt <= xmlDocSrc.Size(); iDevCnt++)
            {
                // select signal destination
                AgXMLDocSelection sigCopyDest = sigDocSel.AppendChild("Signal" + iDevCnt.ToString());

                // add signal setpoints
                AgXMLDocSelection sigCopyDevSet = xmlDocSrc[iDevCnt].Clone();
                sigCopyDest.AppendChild(sigCopyDevSet);

                // add type
                sigCopyDest.Attribute("type").SetValue("Signal" + iDevCnt.ToString());
                sigCopyDest.Attribute("composite").SetValue("0");
                sigCopyDest.Attribute("loc").SetValue(iDevCnt.ToString());

            }
        }
        /// <summary>
        /// Clones the child named nameStpts from the source and appends the clone under the target.
        /// Every call in this file passes "Setpoints".
        /// </summary>
        private void CopySetpoints(AgXMLDocSelection docSelSrc, AgXMLDocSelection docSelTar, string nameStpts)
        {
            AgXMLDocSelection selDsClone = (docSelSrc[nameStpts]).Clone();
            docSelTar.AppendChild(selDsClone);
        }

        /// <summary>
        /// Maps a device TypeID to the name used for a pathway element and its type attribute,
        /// covering the detector, inlet and board types listed. Any other TypeID gives "Unknown".
        /// isDualFPD is checked only for DTID_FPD: DETECTOR_DUAL_SLAVE gives the slave name, and
        /// any other state gives Flame_Photometric_Detector.
        /// </summary>
        private string GetName(Agilent.Analytical.WS7890.Client.DeviceTypeID typeId, Agilent.Analytical.WS7890.Client.DetectorMethodSetpointsState isDualFPD)
        {
            string typ;
            switch (typeId)
            {
                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_FID:
                    typ = "Flame_Ionization_Detector";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_TCD:
                    typ = "Thermal_Conductivity_Detector";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_ECD:
                    typ = "Electron_Capture_Detector";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_NPD:
                    typ = "Nitrogen_Phosphorous_Detector";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_FPD:
                    if (isDualFPD == Agilent.Analytical.WS7890.Client.DetectorMethodSetpointsState.DETECTOR_DUAL_SLAVE)
                    {
                        typ = "Slave_Flame_Photometric_Detector";
                    }
                    else
                    {
                        typ = "Flame_Photometric_Detector";
                    }
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_AID:
                    typ = "Analog_Input_Board";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_Purge:
                    typ = "Purge_Packed_Inlet";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_COC:
                    typ = "Cool_On_Column_Inlet";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_SplitSplitless:
                    typ = "Split_Splitless_Inlet";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_PTV:
                    typ = "PTV_Inlet";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_VolatilesInlet:
                    typ = "Volatiles_Interface";
                    break;

                case Agilent.Analytical.WS7890.Client.DeviceTypeID.DTID_PNEUMATICS_AUXILIARY_BOARD:
                    typ = "PneumaticAux";
                    break;

                default:
                    typ =  "Unknown";
                    break;
            }
            return typ;
        }

        // contained in OvenType element : <Setup name="G2070ContextualMethod" type="method" version="4"> <method> <GC type="GCMethod" version="1"> <GC type="GC"> <Oven type="OvenMethod">
        private string GetName(Agilent.Analytical.WS7890.Client.OvenType ovtype)
        {
            // OVEN_FAST and OVEN_REG get their own names. DeviceTypeID_Unknown and any unlisted
            // value both fall through to "Unknown".
            string typ;
            switch (ovtype)
            {
                case Agilent.Analytical.WS7890.Client.OvenType.OVEN_FAST:
                    typ = "Fast_Oven";
                    break;
                case Agilent.Analytical.WS7890.Client.OvenType.OVEN_REG:
                    typ = "Regular_Oven";
                    break;
                case Agilent.Analytical.WS7890.Client.OvenType.DeviceTypeID_Unknown:
                default:
                        typ =  "Unknown";
                        break;
            }
            return typ;
        }
        // containes in element: <Setup name="G2070ContextualMethod" type="method" version="4"> <configuration> <GCConfiguration type="ConfigGC"> <Variable type="ConfigGCVariable"> <CryogenicCooling type="CryoHdwProfile">
        private string GetName(Agilent.Analytical.WS7890.Client.CryoTypeID cryoType)
        {
            // The three known cryo types get their own names. CRYO_TYPE_ID_UNKNOWN and any
            // unlisted value give "Unknown".
            string typ;
            switch (cryoType)
            {
                case Agilent.Analytical.WS7890.Client.CryoTypeID.CO2_CRYO:
                    typ = "CO2_Cryo";
                    break;
                case Agilent.Analytical.WS7890.Client.CryoTypeID.N2_CRYO:
                    typ = "N2_Cryo";
                    break;
                case Agilent.Analytical.WS7890.Client.CryoTypeID.COMPRESSED_AIR:
                    typ = "Compressed_Air";
                    break;
                case Agilent.Analytical.WS7890.Client.CryoTypeID.CRYO_TYPE_ID_UNKNOWN:
                default:
                    typ =  "Unknown";
                    break;
            }
            return typ;
        }
        /// <summary>
        /// Translates an upper-case Type string from configuration XML into an element type name.
        /// ValveSetpoints and ThermAuxSetpoints use it for valve and aux heater types. Matching is
        /// exact and case-sensitive. An unmatched string, or a null one since the switch has no
        /// null case, falls to the default "Unknown".
        /// </summary>
        private string GetName(string sigType)
        {
            string sigName;

            switch (sigType)
            {
                case "FRONT_SIGNAL":
                    sigName = "Front_Signal";
                    break;
                case "BACK_SIGNAL_1":
                    sigName = "Back_Signal_1";
                    break;
                case "BACK_SIGNAL_2":
                    sigName = "Back_Signal_2";
                    break;
                case "THIRD_SIGNAL":
                    sigName = "Third_Signal";
                    break;
                case "FOURTH_SIGNAL":
                    sigName = "Fourth_Signal";
                    break;
                case "FRONT_DETECTOR":
                    sigName = "Front_Detector";
                    break;
                case "BACK_DETECTOR":
                    sigName = "Back_Detector";
                    break;
                case "THIRD_DETECTOR":
                    sigName = "Third_Detector";
                    break;
                case "FOURTH_DETECTOR":
                    sigName = "Fourth_Detector";
                    break;
                case "TEST_PLOT":
                    sigName = "Test_Plot";
                    break;
                // The lettered AUX_A, AUX_B and AUX_C map to pneumatic aux 3, 4 and 5 pressures,
                // while the numbered AUX_1 and AUX_2 further down map to thermal aux temperatures.
                case "AUX_A":
                    sigName = "Pneumatic_Aux_3_Pressure";
                    break;
                case "AUX_B":
                    sigName = "Pneumatic_Aux_4_Pressure";
                    break;
                case "AUX_C":
                    sigName = "Pneumatic_Aux_5_Pressure";
                    break;
                case "OVEN":
                    sigName = "Oven_Temperature";
                    break;
                case "FRONT_INLET":
                    sigName = "Front_Inlet";
                    break;
                case "BACK_INLET":
                    sigName = "Back_Inlet";
                    break;
                case "AUX_1":
                    sigName = "Thermal_Aux_1_Temperature";
                    break;
                case "AUX_2":
                    sigName = "Thermal_Aux_2_Temperature";
                    break;
                case "PCM_A":
                    sigName = "PCM_A";
                    break;
                case "PCM_B":
                    sigName = "PCM_B";
                    break;
                case "PCM_C":
                    sigName = "PCM_C";
                    break;
                case "ATMOSPHERIC_PRESSURE":
                    sigName = "Atmospheric_Pressure";
                    break;
                case "COLUMN":
                    sigName = "Column";
                    break;
                case "PLOT_MEMORY":
                    sigName = "Plot_Memory";
                    break;
                case "UNKNOWN":       // contained in valve type element, <Valve index="1" type="UNKNOWN">
                    sigName = "Unknown";
                    break;
                // NONE gets its own name "No_Valve", so it stays distinct from UNKNOWN and from
                // unmatched strings, which both give "Unknown".
                case "NONE":
                    sigName = "No_Valve";
                    break;
                case "MULTIPOSITION":
                    sigName = "Multiposition";
                    break;
                case "GAS_SAMPLING":
                    sigName = "Gas_Sampling";
                    break;
                case "SWITCH":
                    sigName = "Switching";
                    break;
                case "OTHER":
                    sigName = "Other";
                    break;
                case "REMOTE_START":
                    sigName = "Remote_Start";
                    break;
                case "VALVE_BOX":
                    sigName = "Valve_Box";
                    break;
                case "MSD_TRANSFER_LINE":
                    sigName = "MSD_Transfer_Line";
                    break;
                case "NICKEL_CATALYST":
                    sigName = "Nickel_Catalyst";
                    break;
                // FPD_AUX is named after the FPD transfer line rather than after the aux name
                // itself.
                case "FPD_AUX":
                    sigName = "FPD_Transfer_Line";
                    break;
                default:
                    sigName = "Unknown";
                    break;
            }

            return sigName;
        }
    }

    //////////////////////////////////////////////////////////////////////////
    // AgEMTG2070SelectSource7890
    //////////////////////////////////////////////////////////////////////////
    [ProgId( "AgEMG2070.AgEMTG2070SelectSource7890" )]
    [Guid( "27122966-E944-485f-8E64-A5B801F1D49E" )]
    public class AgEMTG2070SelectSource7890 : AgEMG2070TransformBase
    {
        /// <summary>
        /// Copies the TargetConfig, AnsiTargetPath and TargetPath environment properties onto the
        /// G2070 Target element, one attribute each. Properties that are null or empty are skipped,
        /// leaving any existing attribute unchanged.
        /// </summary>
        public override void Execute()
        {
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "AgEMTG2070SelectSource7890::Execute()....");

            string TgtDirectory;
            string TgtMethodName;

            string TargetConfig = (string)this.m_piEnvironment.get_Property("TargetConfig");
            if (TargetConfig != null && TargetConfig.Length > 0)
            {
                this.m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target").Attribute("TargetConfig").SetValue(TargetConfig);
            }

            

            string ansiTargetPath = (string)this.m_piEnvironment.get_Property("AnsiTargetPath");
            if (!string.IsNullOrEmpty(ansiTargetPath))
            {
                this.m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target").Attribute("AnsiTargetPath").SetValue(ansiTargetPath);
            }

            string TargetPath = (string)this.m_piEnvironment.get_Property("TargetPath");
            if (TargetPath != null && TargetPath.Length > 0)
            {
                this.m_docBlackBoard.GetDocSelection("AgEMRoot/Platforms/G2070/Target").Attribute("TargetPath").SetValue(TargetPath);

                // The file name without its last extension becomes the method name, and the parent
                // directory is kept separately. For example, C:\dir\meth.M gives "meth" and
                // "C:\dir", and a.b.M would give "a.b".
                TgtMethodName = Path.GetFileNameWithoutExtension(TargetPath);
                TgtDirectory = Path.GetDirectoryName(TargetPath);

                if (m_piEnvironment != null)
                {
                    // The property named Concrete7890MethodName receives the directory, and
                    // 7890MethodName receives the bare file name. Both are set only when
                    // TargetPath was nonempty.
                    m_piEnvironment.set_Property("Concrete7890MethodName", TgtDirectory);
                    m_piEnvironment.set_Property("7890MethodName", TgtMethodName);
                }
            }
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "done.");
            throw new COMException("", S_FALSE);
        }
    }

    /////////////////////////////////////////////////////////////////////////
    //Transform Handle - AgEMTG2070StartExport
    /////////////////////////////////////////////////////////////////////////
    [
        Guid("BB67EEDE-60BF-4044-875B-E3174587F763"),
        ProgId("AgEMG2070.AgEMTG2070StartExport")
    ]
    public class AgEMTG2070StartExport : AgEMG2070TransformBase

    {
        /// <summary>
        /// Queues the export pipeline as transform references in a fixed order. Each SelectSource
        /// and LoadElements step comes before its Decompose step. AgEMMatchChemicalPath comes after
        /// both Decompose steps, and AgEMTG2070Decompose7890 is among them, writing pathways under
        /// ChemicalPath/Target/SamplePathways. Compose7890 and FinishExport come last.
        /// </summary>
        public override void Execute()
        {
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "AgEMTG2070StartExport::Execute()...");

            //Append Pipe line as a list of Transform
            AppendTransformRef("AgEMG2070.AgEMTG2070SelectSource");
            AppendTransformRef("AgEMG2070.AgEMTG2070LoadElements");
            AppendTransformRef("AgEMG2070.AgEMTG2070Decompose68xx");
            AppendTransformRef("AgEMG2070.AgEMTG2070SelectSource7890");
            AppendTransformRef("AgEMG2070.AgEMTG2070LoadElements7890");
            AppendTransformRef("AgEMG2070.AgEMTG2070Decompose7890");

            AppendTransformRef("AgEMethod.AgEMMatchChemicalPath");
            AppendTransformRef("AgEMG2070.AgEMTG2070Compose7890");
            AppendTransformRef("AgEMG2070.AgEMTG2070FinishExport");

            // The cue branch is fired only after all nine references have been appended.
            // Completion is then reported with S_FALSE like the other transforms.
            FireCueBranch("AgEMRoot/Transform/Source/Transforms", "Transform", 1);
            tsMethTrans.TraceEvent(TraceEventType.Information, 0, "done");
            throw new COMException("", S_FALSE);
        }
    }
}
