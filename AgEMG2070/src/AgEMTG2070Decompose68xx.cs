/*
 * Converts a GC method stored in the blackboard document into sample pathway blocks under
 * AgEMRoot/ChemicalPath/Source/SamplePathways. Execute first makes one pathway per column
 * configuration command and gives it Detector, Column, Inlet and Runtime_Events children. It then
 * walks every pathway and sends each command element of the method directory through
 * PutIQMthSetptsIntoDOM, and each element of a second directory through PutInjMthSetptsIntoDOM.
 * Those dispatchers route by element name to per-block helpers that copy one attribute at a time
 * into a child named after the command. The helpers share per-location boolean arrays that report
 * and configuration commands set and later setpoint commands read, so the order of elements in a
 * directory decides what gets copied.
 */
namespace AgEMG2070
{
	using System;
	using System.IO;
	using System.Text;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using Agilent.Analytical.Utility.AgXMLUtil;
	/////////////////////////////////////////////////////////////////////
	/// C# Class(AgEMTG2070Decompose68xx) implements a transformation to convert 
	/// from 68xx based GC to 6890 based GC.
	/////////////////////////////////////////////////////////////////////

	//attribute to set the Component name of the Component
	[ProgId("AgEMG2070.AgEMTG2070Decompose68xx"),
	Guid("E238298C-5A91-4b6b-9992-25AE17B77492"),
	ComVisible(true)]
	public class AgEMTG2070Decompose68xx:AgEMG2070TransformBase
	{
		//Declare the global variables
		int DET_MASK = 0x3F;
		string strGCMthName = "iq1.mth";
		/// <summary>
		/// Injector flags, index 0 for location F and 1 for B, set by the enable-injector command
		/// in InjectorSetpoints. While a flag is true, every later injector command for that
		/// location is skipped. As fields they keep their values from one pathway to the next and
		/// across calls on the same instance.
		/// </summary>
		bool[] bNoInj = new bool[2] {false,false};
		/// <summary>
		/// Detector flags, index 0 for id F and 1 for B, set to true when a detector report
		/// configuration gives type "15" and cleared by any other type; DetectorSetpoints drops
		/// every later command for a flagged detector.
		/// </summary>
		bool[] bNoDet = new bool[2] {false,false};
		/// <summary>
		/// Column flags indexed by column id minus one, so only ids 1 and 2 are valid; any other id
		/// makes ColumnSetpoints throw IndexOutOfRangeException, which reaches the catch block in
		/// Execute.
		/// </summary>
		bool[] bNoColumn = new bool[2] {false,false};
		/// <summary>
		/// Valve flags indexed by valve id minus one, so valve ids 1 to 8 are valid; ValveSetpoints
		/// sets an entry when the configured valve type is "0" or "6".
		/// </summary>
		bool[] bNoValve = new bool[8] {false,false,false,false,false,false,false,false};
		/// <summary>
		/// Pneumatic aux flags for channel ids 3, 4 and 5, stored at index id minus 3 (0 to 2);
		/// unlike the other arrays it has no initializer, but bool elements default to false
		/// anyway.
		/// </summary>
		bool[] bNoAux = new bool[3];
		/// <summary>
		/// Thermal aux flags indexed by aux id minus one (ids 1 and 2), set from the zone report
		/// configuration in ThermalAuxSetpoints.
		/// </summary>
		bool[] bNoThermAux = new bool[2] {false,false};
		/// <summary>
		/// Inlet flags, index 0 for inlet id F and 1 for B, set when the inlet report configuration
		/// gives type "8".
		/// </summary>
		bool[] bNoInlet = new bool[2] {false,false};
		StringBuilder strAllAuxes = new StringBuilder();
		/// <summary>
		/// Collects the names of pneumatic aux channels whose reported pressure is not "0"; it is
		/// cleared when channel 3's report is processed and written as the Pneumatic_Aux type
		/// whenever a channel 5 command is processed, so it depends on channel 3 being reported
		/// first.
		/// </summary>
		StringBuilder strAllPneuAuxes = new StringBuilder();
		StringBuilder strAllValveTypes = new StringBuilder();

		/// <summary>
		/// Detector codes compared after the reported type is ANDed with DET_MASK (0x3F), which
		/// keeps only the low six bits; for example 65 (0x41) masks to 1 and reads as FID. NO_DET
		/// is 15, the same value DetectorSetpoints tests as a string.
		/// </summary>
		enum DET_TYPE
		{
			FID	        =	1,
			TCD	        =	2,
			ECD	        =	3,
			NPD	        =	4,
			FPD	        =	5,
			AIB	        =	6,
			uECD	    =   7,
			NO_DET	    =   15,
			ELC	        =	17,
			SLAVE_FPD	=	21
		}
		/// <summary>
		/// Thermal aux codes parsed from iq_therm_aux_type. ThermalAuxSetpoints filters "4" out
		/// before the cast, and "2" as well unless the pathway path contains MSD.
		/// </summary>
		enum TAUX_TYPE
		{
			VLV_BOX	=0,
			UNKNOWN_AUX	=1,
			MSD_AUX	=2,
			AED_AUX	=3,
			NO_AUX	=4,
			CRYO_TRAP	=5,
			NI_CAT	=6,
			FPD_AUX	=7

		}
		/// <summary>
		/// Valve codes run from 0 to 6 by implicit numbering; ValveSetpoints treats 0 (NO_VALVE)
		/// and 6 (NOT_IMPLEMENTED) as an absent valve before it ever switches on this enum.
		/// </summary>
		enum VLV_TYPE
		{
			NO_VALVE =0,
			MULTIPOSITION,
			GAS_SAMPLING,
			SWITCHING,
			OTHER,
			REMOTE_START,
			NOT_IMPLEMENTED
		}
		/// <summary>
		/// Inlet codes run 0 to 8 in order, then jump to 12 for CIS4 so that SIMDIST, CIS3, JIB and
		/// VOLATILES are 13 to 16; codes 9 to 11 have no member and fall to the default "Type_n"
		/// name in InletSetpoints.
		/// </summary>
		enum INLET_TYPE
		{
			PP = 0,
			COC,
			SS,
			PTV,
			MANUAL_PP,
			MANUAL_COC,
			MANUAL_SS,
			UNKNOWN_INLET,
			NO_INLET,
			CIS4 = 12,
			SIMDIST,
			CIS3,
			JIB,         //JIB = secondary standard IQ manifold
			VOLATILES
		}

		/////////////////////////////////////////////////////////////////////
		//  Execute() function is to execute the transform.
		/////////////////////////////////////////////////////////////////////
		public override void Execute ()
		{
			//Declaration
			tsMethTrans.TraceInformation("AgEMTG2070Decompose68xx::Execute()....");
			// Holds the XPath of the current query; it is rebuilt before each selection because
			// the method name is formatted into it.
			string strSellist;
			AgXMLDocSelection selIqCfgs, selFrontDet, selBackDet, selDetType, selAux, selInj,selIq, selRunTimeEvents,selPath,selSignal1,selSignal2, selCol,selInlet,selTop,selSubCol,selSubInlet,selVlv,selSubVlv,selThermAux,selThermSubAux,selChan, selSubChan,selZone,selSubZone;
			string strCurrNode, strCurrNodeAttrValue, strDetectorType, strColNameAtLoc, strInletNameAtLoc, strCurrValveType, strCurrNodeAttrValue2, strPathwayName;
			StringBuilder strBldCurrBlk = new StringBuilder();
			// Set when any column is connected to connection code 2; it decides after the setpoint
			// pass whether the MSD pathway is kept.
			bool bMSD68xx = false;
			int nLen = 0;
			// Selects every column configuration command of the method whose lowercased @name
			// equals strGCMthName; each one becomes, or adds to, a sample pathway below.
			strSellist = string.Format("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_column_configuration_cmd", strGCMthName);
			// Get the GC instrument's configration
			selIqCfgs = m_docBlackBoard.GetDocSelection(strSellist);
			// Size is narrowed to int and used as the upper bound of the 1-based loop, so an empty
			// selection makes no pathways, although the second pass still visits any pathways that
			// already exist.
			nLen = (int)selIqCfgs.Size();
			// Any exception from parsing or document access in either pass ends the whole
			// conversion through the catch block below.
			try
			{
				//GC instument is configured according to Column configuration 
				for (uint i = 1; i <= nLen; i++)
				{
					
					// The selection indexer is 1-based, so i runs from 1 to nLen inclusive.
					selCol = selIqCfgs[i];

					// First, echo 68xx instrument configuration to the 68xx path
					strCurrNodeAttrValue = selCol.Attribute("iq_detect_connection").ToString();
					strCurrNode = @"AgEMRoot/ChemicalPath/Source/SamplePathways";
					// Connection codes 0 and 1 are the front and back detectors and need the
					// detector report to name the pathway; 2 names an MSD pathway, 3 an AED
					// pathway, and 4 or any other value gives Unknown.
					if (strCurrNodeAttrValue == "0" || strCurrNodeAttrValue == "1")
					{
						// Get the config of the current detector
						if (strCurrNodeAttrValue == "0")
						{
							strSellist = string.Format("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_detector_report_configuration_cmd[@iq_detector_id='F']", strGCMthName);
							selDetType = m_docBlackBoard.GetDocSelection(strSellist);
						}
						else
						{
							strSellist = string.Format("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_detector_report_configuration_cmd[@iq_detector_id='B']", strGCMthName);						
							selDetType = m_docBlackBoard.GetDocSelection(strSellist);
						}

						// Get the detector type
						strDetectorType = selDetType.Attribute("iq_detector_type").ToString();
						// NumberStyles.Number lets int.Parse accept surrounding white space, a
						// sign and group separators; an empty or non-numeric type throws
						// FormatException and aborts the conversion.
						int iDetectorType = int.Parse(strDetectorType, NumberStyles.Number);
						// The mask keeps the low six bits before the cast; for example a report
						// type of 65 becomes 1 and selects Flame_Ionization_Detector, while 15
						// stays 15 and selects No_Detector.
						DET_TYPE detType = (DET_TYPE)(iDetectorType & DET_MASK);
						switch (detType)
						{
							case DET_TYPE.FID:
								strPathwayName = string.Format("Flame_Ionization_Detector");
								break;
							case DET_TYPE.TCD:
								strPathwayName = string.Format("Thermal_Conductivity_Detector");
								break;
							// ECD produces the same Unknown pathway name as unrecognized
							// connections, and DetectorSetpoints skips every pathway whose path
							// contains Unknown, so no detector setpoints are copied into it.
							case DET_TYPE.ECD:
								strPathwayName = string.Format("Unknown");
								break;
							case DET_TYPE.NPD:
								strPathwayName = string.Format("Nitrogen_Phosphorous_Detector");
								break;
							case DET_TYPE.FPD:
								strPathwayName = string.Format("Flame_Photometric_Detector");
								break;
							case DET_TYPE.AIB:
								strPathwayName = string.Format("Analog_Input_Board");
								break;
							case DET_TYPE.uECD:
								strPathwayName = string.Format("Electron_Capture_Detector");
								break;
							case DET_TYPE.NO_DET:
								strPathwayName = string.Format("No_Detector");
								break;
							case DET_TYPE.ELC:
								strPathwayName = string.Format("Electrometer");
								break;
							case DET_TYPE.SLAVE_FPD:
								strPathwayName = string.Format("Slave_Flame_Photometric_Detector");
								break;
							default:
								strPathwayName = string.Format("Undefined_Detector");
								break;
						}
					}
					else if (strCurrNodeAttrValue == "2")
					{
						strPathwayName = string.Format("MSD");
						// Remembered so that the MSD pathway survives the final cleanup; if no
						// column uses connection 2, any MSD pathway is removed at the end.
						bMSD68xx = true;
					}
					else if (strCurrNodeAttrValue == "3")
					{
						strPathwayName = string.Format("AED");
					}
					else if (strCurrNodeAttrValue == "4")
					{
						strPathwayName = string.Format("Unknown");
					}
					else
					{
						strPathwayName = string.Format("Unknown");
					}

					// The builder is reused for every column, so it is emptied before the pathway
					// path is composed.
					strBldCurrBlk.Remove(0, strBldCurrBlk.Length);
					// Composes SamplePathways/<name>, for example
					// AgEMRoot/ChemicalPath/Source/SamplePathways/Flame_Ionization_Detector.
					strBldCurrBlk.AppendFormat("{0}{1}{2}", strCurrNode, "/", strPathwayName);
					// When an earlier column already made this pathway, a non-MSD detector goes to
					// the sibling path with suffix _2, while every MSD column shares the single
					// MSD node; two columns both on connection 2 therefore leave two Column and
					// two Inlet children under MSD.
					if (m_docBlackBoard.Exists(strBldCurrBlk.ToString()))
					{
						if (strPathwayName != "MSD")
						{
							strBldCurrBlk.Append("_2");
							selDetType = m_docBlackBoard.GetDocSelection(strBldCurrBlk.ToString());
						}
						else
						{
							selDetType = m_docBlackBoard.GetDocSelection(strBldCurrBlk.ToString());
						}
					}
					else
					{
						// First time this name is seen: a new child named after the pathway is
						// appended under SamplePathways and becomes the parent of the children
						// added below.
						selDetType = m_docBlackBoard.GetDocSelection(strCurrNode).AppendChild(strPathwayName.ToString());
					}
					// Put the "Detector" in first (It just looks pretty!)
					if (strCurrNodeAttrValue == "0" || strCurrNodeAttrValue == "1")
					{
						// For front and back detectors the Detector child is reached through the
						// indexer and tagged with loc F or B; DetectorSetpoints later writes into
						// it only when a command's iq_detector_id equals this loc.
						strSellist = string.Format("Detector");
						selFrontDet = selDetType[strSellist];
						if (strCurrNodeAttrValue == "0")
						{
							//Get the Detector loc
							selFrontDet.Attribute("loc").SetValue("F");
						}
						else
						{
							selFrontDet.Attribute("loc").SetValue("B");
						}
					}

					// Put columns in, in order of column ID
					selSubCol =  selDetType.AppendChild("Column");

					//Get the Column 
					strCurrNodeAttrValue = selCol.Attribute("iq_column_id").ToString();
					// The column id becomes the Column loc, which ColumnSetpoints compares with
					// each command's iq_column_id to decide whether the values belong to this
					// pathway.
					selSubCol.Attribute("loc").SetValue(strCurrNodeAttrValue);
					// Add the inlet information to the top one
					//Get the Inlet
					strCurrNodeAttrValue = selCol.Attribute("iq_inlet_connection").ToString();
					// Inlet connection 0 and 1 give the front and back Inlet (loc F and B), 2 to 4
					// give Pneumatic_Aux3 to Pneumatic_Aux5 (loc 3 to 5), 5 gives Unspecified with
					// loc 6 and anything else Unknown_Inlet with loc 7; inlet and injector values
					// are later copied only where this loc equals the command's location.
					if (strCurrNodeAttrValue == "0")
					{
						strInletNameAtLoc = "Inlet";
						strCurrNodeAttrValue2 = "F";
					}
					else if (strCurrNodeAttrValue == "1")
					{
						strInletNameAtLoc = "Inlet";
						strCurrNodeAttrValue2 = "B";
					}
					else if (strCurrNodeAttrValue == "2")
					{
						strInletNameAtLoc = "Pneumatic_Aux3";
						strCurrNodeAttrValue2 = "3";
					}
					else if (strCurrNodeAttrValue == "3")
					{
						strInletNameAtLoc = "Pneumatic_Aux4";
						strCurrNodeAttrValue2 = "4";
					}
					else if (strCurrNodeAttrValue == "4")
					{
						strInletNameAtLoc = "Pneumatic_Aux5";
						strCurrNodeAttrValue2 = "5";
					}
					else if (strCurrNodeAttrValue == "5")
					{
						strInletNameAtLoc = "Unspecified";
						strCurrNodeAttrValue2 = "6";
					}
					else
					{
						strInletNameAtLoc = "Unknown_Inlet";
						strCurrNodeAttrValue2 = "7";
					}
					// The Inlet child records the chosen name as its type and composite "0";
					// InletSetpoints later replaces the type with the inlet model name when the
					// report configuration matches.
					selSubInlet = selDetType.AppendChild("Inlet");
					selSubInlet.Attribute("type").SetValue(strInletNameAtLoc);
					selSubInlet.Attribute("loc").SetValue(strCurrNodeAttrValue2);
					selSubInlet.Attribute("composite").SetValue("0");

					// Add the Run Time Events
					selSubInlet = selDetType.AppendChild("Runtime_Events");
					selSubInlet.Attribute("type").SetValue("Runtime_Events"); //dummy type
					}
                    // Second pass: every child of SamplePathways, including any that existed
                    // before this call, receives the method and injector setpoints.
                    int iCnt = 0;
					strSellist = @"AgEMRoot/ChemicalPath/Source/SamplePathways/*";
					selPath = m_docBlackBoard.GetDocSelection(strSellist);
					nLen = (int)selPath.Size();
					//echo the front and back detectors parameters from the 68xx method into every sample pathway
					for (iCnt = 1; iCnt <= nLen; iCnt++)
					{
						selCol = selPath[(uint)iCnt];
						// Path() yields the document path of this pathway, which every helper uses
						// as strDest to find and create its child nodes.
						strCurrNode = selCol.Path();
						//copy the 68xx path to 6890 path
						strBldCurrBlk = new StringBuilder();
						strBldCurrBlk.Append(strCurrNode);
						// echo the detector and injector info into all the 68xx related blocks
						// get the directory that the currently selected method garants
						strSellist = string.Format("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/*", strGCMthName);
						// Reselected for each pathway: all children of the method directory are
						// dispatched in document order, which matters because report and
						// configuration commands set the flags that later setpoint commands read.
						selIqCfgs = m_docBlackBoard.GetDocSelection (strSellist);
						for(int iCnt2 = 1; iCnt2 <= selIqCfgs.Size() ; iCnt2++)
						{
							selSubCol = selIqCfgs[(uint)iCnt2];
							PutIQMthSetptsIntoDOM (selSubCol, strCurrNode);
						}

						strCurrNode = strBldCurrBlk.ToString();
						// echo the injector info into all the 68xx related blocks
						// get the directory that the currently selected method garants
						selIqCfgs = m_docBlackBoard.GetDocSelection(@"AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='i7673.mth']/*");
						for(int iCnt2 = 1; iCnt2 <= selIqCfgs.Size() ; iCnt2++)
						{
							selSubCol = selIqCfgs[(uint)iCnt2];
							PutInjMthSetptsIntoDOM (selSubCol,ref strCurrNode);
						}
					}
					// This block does not exist in the 6890 system, so remove it
					if (!bMSD68xx)
					{
						strCurrNode = @"AgEMRoot/ChemicalPath/Source/SamplePathways/MSD";
						if (m_docBlackBoard.Exists(strCurrNode))
						{
							m_docBlackBoard.GetDocSelection(strCurrNode).Remove();
						}
					}
			}
			catch (Exception e)
			{
				tsMethTrans.TraceEvent(TraceEventType.Critical, 0, "Exception occured in Decompose : ", e.Message);
                // Callers see only a COMException with HRESULT 1; the original exception object is
                // not attached as an inner exception.
                throw new COMException("", 1);
			}
			tsMethTrans.TraceEvent(TraceEventType.Information, 0, "done.");
            throw new COMException("", 1);

		}

		/// <summary>
		/// Dispatches one injector command by element name to InjectorSetpoints together with the
		/// single attribute to copy. The solvent-saving and extended-wash commands return at once,
		/// and any unlisted name falls through and copies nothing.
		/// </summary>
		private void PutInjMthSetptsIntoDOM (AgXMLDocSelection selInjElem, ref string strDest)
		{
			
			//echo 68xx settings to TelemetryDescriptor.xml..
			string strCmd= selInjElem.ElementName(); 
			if (strCmd == "iq_enable_injector_cmd" )
			{
				// The enable command must precede the other injector commands of its location in
				// the directory, because it sets the bNoInj flag they test and is the only command
				// that marks the Injector node with its type.
				InjectorSetpoints (selInjElem, strCmd, "iq_injector_onoff", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_syringe_size_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_syringe_size", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_nano_liter_adapter_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_nano_liter_adapter_onoff", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_injection_vol_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_injection_vol", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_sample_pumps_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_num_sample_pumps", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_sample_washes_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_num_sample_washes", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_viscosity_delay_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_viscosity_delay", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_solvent_prewashes_cmd" )
			{
				// For the solvent wash commands the attribute named here is not used directly;
				// InjectorSetpoints copies both the id and the on/off attributes for them.
				InjectorSetpoints (selInjElem, strCmd, "iq_solvent_prewashes_id", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_solvent_postwashes_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_solvent_postwashes_id", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_slow_plunger_enable_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_slow_plunger_onoff", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_pre_injection_dwell_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_pre_injection_dwell", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_post_injection_dwell_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_post_injection_dwell", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_sample_skim_enable_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_sample_skim_onoff", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_skim_depth_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_skim_depth", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_set_on_column_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_oncolumn_onoff", ref strDest, "0");
				return;
			}
			if (strCmd == "iq_inject_speed_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_inject_speed", ref strDest, "1");
				return;
			}
			if (strCmd == "iq_draw_speed_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_draw_speed", ref strDest, "1");
				return;
			}
			if (strCmd == "iq_dispense_speed_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_dispense_speed", ref strDest, "1");
				return;
			}
			if (strCmd == "iq_injection_mode_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_injection_mode", ref strDest, "1");
				return;
			}
			if (strCmd == "iq_injection_repeats_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_injection_repeats", ref strDest, "1");
				return;
			}
			if (strCmd == "iq_injection_repeat_delay_cmd" )
			{
				InjectorSetpoints (selInjElem, strCmd, "iq_injection_repeat_delay", ref strDest, "1");
				return;
			}
			// These two commands are recognized but deliberately dropped, so they never reach
			// InjectorSetpoints.
			if (strCmd == "iq_solvent_saving_volume_cmd" )
				return;
			if (strCmd == "iq_extended_wash_mode_cmd" )
				return;

		}
		/// <summary>
		/// Copies one injector attribute into a new child, named after the command, under the
		/// pathway's Injector node. It copies only when the pathway has no Unknown_Inlet child, the
		/// location is not disabled, and the pathway's Inlet loc equals the injector location.
		/// </summary>
		void InjectorSetpoints (AgXMLDocSelection selInjElem, string strCmd, string strAttrName, ref string strDest, string strForceCopy)
		{
			AgXMLDocSelection selSub, selSub1;
			string strLoc, strInj, strFromWhich;
			StringBuilder strBldCurrNode = new StringBuilder();
			bool bTurn68xxDetOn = false;
			StringBuilder strBldCurrBlk = new StringBuilder();
			StringBuilder strBldSubBlk = new StringBuilder();
			//continue if there is no inlet or for ML method don't copy parameter
			strBldCurrNode = new StringBuilder();
			// A pathway with an Unknown_Inlet child receives no injector values at all.
			strBldCurrNode.Append(strDest);
			strBldCurrNode.Append("/Unknown_Inlet");
			if (m_docBlackBoard.Exists(strBldCurrNode.ToString()))
			{
				return;
			}
			// FRONT and BACK become F and B to match the Inlet loc written by Execute; any other
			// value is kept as read and then matches only an Inlet with that exact loc.
			strLoc = selInjElem.Attribute("iq_loc_full").ToString();
			if (strLoc == "FRONT")
			{
				strLoc = "F";
			}
			else if (strLoc == "BACK")
			{
				strLoc = "B";
			}
			//if this is the enable injector block and the injector is off, return
			//else if injector is turned on, turn on injector
			if (strCmd == "iq_enable_injector_cmd")
			{
				// Injector on/off "0" disables the location: with iq_loc_full FRONT and on/off 0,
				// bNoInj[0] becomes true, so this call and every later front command return at the
				// flag check below. Any other value clears the flag and asks for the Injector node
				// to be typed.
				strInj = selInjElem.Attribute("iq_injector_onoff").ToString();
				if (strInj == "0")
				{
					if (strLoc == "F")
					{
						bNoInj[0] = true;
					}
					else if (strLoc == "B")
					{
						bNoInj[1] = true;
					}
				}
				else
				{
					if (strLoc == "F")
					{
						bNoInj[0] = false;
					}
					else if (strLoc == "B")
					{
						bNoInj[1] = false;
					}
					bTurn68xxDetOn = true;
				}
			}
			// Locations other than F and B have no flag and pass straight through to the inlet
			// check.
			if (strLoc == "F")
			{
				if (bNoInj[0])
				{
					return;
				}
			}
			else if (strLoc == "B")
			{
				if (bNoInj[1])
				{
					return;
				}
			}
			//look for inlet; if it isn't there, we don't want to put this stuff in
			bool bFoundInlet = false;
			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			strBldCurrNode.Append("/Inlet");
			// The pathway's Inlet loc must equal the injector location; a pathway whose column
			// enters through loc B gets no front injector values, and one without an Inlet child
			// gets none.
			if (m_docBlackBoard.Exists(strBldCurrNode.ToString()))
			{
				
				strFromWhich = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString()).Attribute("loc").ToString();
				if (strLoc == strFromWhich)
				{
					bFoundInlet = true;
				}
			}
			if (!bFoundInlet)
			{
				return;
			}
			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			selSub1 = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			// The Injector child is reached through the indexer on the pathway node, and every
			// command for this pathway is added beneath it.
			selSub = selSub1["Injector"];
			// if the injector is on then turn it on
			if (bTurn68xxDetOn)
			{
				selSub.Attribute("type").SetValue("GC_ALS");
				selSub.Attribute("loc").SetValue(strLoc);
				selSub.Attribute("composite").SetValue("0");
			}
			selSub1 = selSub;
			// copy and set the injector parameters
			if (strCmd == "iq_set_solvent_prewashes_cmd")
			{
				selSub = selSub1.AppendChild(strCmd);
				selSub.Attribute("loc").SetValue(strLoc);
				selSub.Attribute ("index_attribute").SetValue ("iq_loc_full");
				strInj = selInjElem.Attribute("iq_solvent_prewashes_id").ToString();
				selSub.Attribute("iq_solvent_prewashes_id").SetValue(strInj);
				strInj = selInjElem.Attribute("iq_solvent_prewashes_onoff").ToString();
				selSub.Attribute("iq_solvent_prewashes_onoff").SetValue(strInj);
			}
			else if (strCmd == "iq_set_solvent_postwashes_cmd")
			{
				selSub = selSub1.AppendChild(strCmd);
				selSub.Attribute("loc").SetValue(strLoc);
				selSub.Attribute ("index_attribute").SetValue ("iq_loc_full");
				strInj = selInjElem.Attribute("iq_solvent_postwashes_id").ToString();
				selSub.Attribute("iq_solvent_postwashes_id").SetValue(strInj);
				strInj = selInjElem.Attribute("iq_solvent_postwashes_onoff").ToString();
				selSub.Attribute("iq_solvent_postwashes_onoff").SetValue(strInj);
			}
			else
			{
					// Each call appends a new child, so a command that is dispatched twice for the
					// same pathway leaves two nodes.
					selSub = selSub1.AppendChild(strCmd);
					selSub.Attribute("loc").SetValue(strLoc);
					selSub.Attribute ("index_attribute").SetValue ("iq_loc_full");
					strInj = selInjElem.Attribute(strAttrName).ToString();
					selSub.Attribute(strAttrName).SetValue(strInj);
			}
		}
		/// <summary>
		/// Dispatches one method command element by element name to the helper for its block
		/// (inlet, thermal or pneumatic aux, valve, oven, column, detector, signal or runtime
		/// table) and lists the attributes to copy. A few indexed commands are written inline, and
		/// names not listed fall through without effect.
		/// </summary>
		void PutIQMthSetptsIntoDOM (AgXMLDocSelection selIqElem, string strDest)
		{
			string strTmp;
			AgXMLDocSelection selSub, selDup;
			StringBuilder strBldCurrNode = new StringBuilder();
			strBldCurrNode.Append(strDest);
			string strCmd = selIqElem.ElementName();


			///////////// Inlet /////////////
			// ignore this one, fail to save ML
			if (strCmd == "iq_inlet_configuration_cmd")
			{
				// The inlet configuration command is skipped; the inlet type and its flags come
				// from the report configuration below.
				return;
			}
			else if (strCmd == "iq_inlet_report_configuration_cmd")
			{
				// The report configuration goes through InletSetpoints, where it sets the bNoInlet
				// flag and the Inlet type name; iq_dummy is just the attribute that gets copied
				// alongside.
				InletSetpoints (selIqElem, strCmd, "iq_dummy", strDest, true);
				return;
			}
			else if (strCmd == "iq_inlet_pneu_setpoints_cmd")
			{
				// The pneumatic setpoints use numbered iq_paramN attributes, which the helper
				// renames to meaningful attributes before copying.
				ExtractSSLInletParameters (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_inlet_temp_ramp_cmd")
			{
				InletSetpoints (selIqElem, strCmd, "iq_oven_track_mode", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_init_temp", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_init_time", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_rate_1", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_temp_1", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_time_1", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_rate_2", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_temp_2", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_time_2", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_rate_3", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_temp_3", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_final_time_3", strDest, true);
				return;
			}
			else if (strCmd == "iq_inlet_thermal_zone_onoff_cmd")
			{
				InletSetpoints (selIqElem, strCmd, "iq_onoff", strDest, true);
				return;
			}
			else if (strCmd == "iq_inlet_pneu_onoff_cmd")
			{
				InletSetpoints (selIqElem, strCmd, "iq_onoff", strDest, true);
				return;
			}
			else if (strCmd == "iq_idx_front_inlet_lCPres_cmd")
			{
				// Copied only when the pathway's Inlet sits at loc F; index_attribute iq_inlet_id
				// ties the node to the same key InletSetpoints uses.
				strBldCurrNode.Append("/Inlet");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "F")
				{
					strTmp = selIqElem.Attribute("iq_idx_front_inlet_lCPres").ToString();
					selDup = selSub;
					selSub = selDup ["iq_idx_front_inlet_lCPres_cmd"];
					selSub.Attribute("loc").SetValue("F");
					selSub.Attribute ("index_attribute").SetValue ("iq_inlet_id");
					selSub.Attribute("iq_idx_front_inlet_lCPres").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_back_inlet_lCPres_cmd")
			{
				// The back-inlet counterpart, copied only when the pathway's Inlet sits at loc B.
				strBldCurrNode.Append("/Inlet");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "B")
				{
					strTmp = selIqElem.Attribute("iq_idx_back_inlet_lCPres").ToString();
					selDup = selSub;
					selSub = selDup ["iq_idx_back_inlet_lCPres_cmd"];
					selSub.Attribute("loc").SetValue("B");
					selSub.Attribute ("index_attribute").SetValue ("iq_inlet_id");
					selSub.Attribute("iq_idx_back_inlet_lCPres").SetValue(strTmp);
				}
			}
            else if (strCmd == "iq_inlet_purge_regulator_terms_cmd")
            {
                return;
            }
			else if (strCmd == "iq_inlet_cryo_setpoints_cmd")
			{
				InletSetpoints (selIqElem, strCmd, "iq_cryo_type", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_cryo_on_off", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_quick_cool", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_ambient_temp", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_cryo_timeout", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_cryo_timeout_onoff", strDest, true);
				InletSetpoints (selIqElem, strCmd, "iq_cryo_fault", strDest, true);
				return;
			}
			else if (strCmd == "iq_inlet_CIS3GerstelPTV_pneu_setpoints_cmd")
			{
				// Both PTV command variants share one parameter mapping in
				// ExtractPTVInletParameters.
				ExtractPTVInletParameters (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_inlet_CIS4GerstelPTV_pneu_setpoints_cmd")
			{
				ExtractPTVInletParameters (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_inlet_coolon_col_pneu_setpoints_cmd")
			{
				// The cool on-column command carries only the inlet pressure.
				InletSetpoints (selIqElem, strCmd, "iq_inlet_pres", strDest, true);
				return;
			}
			else if (strCmd == "iq_inlet_purged_packed_pneu_setpoints_cmd")
			{
				// The purged packed and control module commands both hold a single
				// flow-or-pressure value, which ExtractInletFlowPressure splits by iq_what.
				ExtractInletFlowPressure (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_inlet_pneu_control_mod_setpoints_cmd")
			{
				ExtractInletFlowPressure (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_inlet_volatiles_pneu_setpoints_cmd")
			{
				ExtractVIInletParameters (selIqElem, strDest);
				return;
			}
			////////// THERMAL AUX ///////////
			else if (strCmd == "iq_thermal_aux_type_cmd")
			{
				// The thermal aux type command is skipped; the aux type and its flags come from
				// the zone report configuration instead.
				return;
			}
			else if (strCmd == "iq_aux_temp_ramp_cmd")
			{
				// Each ramp value goes through ThermalAuxSetpoints; until a zone report for this
				// aux id is seen, its flag keeps its previous value, which starts out false.
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_init_temp", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_init_time", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_rate_1", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_temp_1", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_time_1", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_rate_2", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_temp_2", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_time_2", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_rate_3", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_temp_3", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_final_time_3", strDest);
				return;
			}
			else if (strCmd == "iq_set_aux_thermal_zone_onoff_cmd")
			{
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_set_pneu_zone_onoff_cmd")
			{
				// Pneumatic aux commands are keyed by iq_channel_id, which PneumaticAuxSetpoints
				// expects to be 3, 4 or 5.
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_aux_pressure_ramp_cmd")
			{
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_init_pressure", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_init_time", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_rate_1", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_pressure_1", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_time_1", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_rate_2", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_pressure_2", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_time_2", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_rate_3", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_pressure_3", strDest);
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_final_time_3", strDest);
				return;
			}
			else if (strCmd == "iq_thermal_aux_cryo_setpoints_cmd")
			{
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_cryo_type", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_cryo_on_off", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_quick_cool", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_ambient_temp", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_cryo_timeout", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_cryo_timeout_onoff", strDest);
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_cryo_fault", strDest);
				return;
			}
			else if (strCmd == "iq_zone_report_configuration_cmd")
			{
				// The zone report decides whether an aux is installed and gives its type name; it
				// must come before that aux's other commands for the skip to apply to them.
				ThermalAuxSetpoints (selIqElem, strCmd, "iq_therm_aux_type", strDest);
				return;
			}
			else if (strCmd == "iq_channel_report_configuration_cmd")
			{
				// The channel report decides whether a pneumatic aux channel is in use and builds
				// the combined Pneumatic_Aux type.
				PneumaticAuxSetpoints (selIqElem, strCmd, "iq_pneu_aux_pressure", strDest);
				return;
			}
			//////////// VALVES /////////
			else if (strCmd == "iq_valve_configuration_cmd")
			{
				// iq_valve_type must be copied first, because only that call computes the valve
				// name and sets the bNoValve flag the next four calls read.
				ValveSetpoints (selIqElem, strCmd, "iq_valve_type", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_GSV_loop_volume", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_GSV_inlet", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_MPV_switch_time", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_MPV_invert_BCD", strDest);
				return;
			}
			else if (strCmd == "iq_valve_report_configuration_cmd")
			{
				// The valve report configuration is not copied.
				return;
			}
			else if (strCmd == "iq_valve_multiposition_setpoints_cmd")
			{
				ValveSetpoints (selIqElem, strCmd, "iq_MP_valve_position", strDest);
				return;
			}
			else if (strCmd == "iq_valve_gas_sampling_setpoints_cmd")
			{
				ValveSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_GSV_Load_time", strDest);
				ValveSetpoints (selIqElem, strCmd, "iq_GSV_Inject_time", strDest);
				return;
			}
			else if (strCmd == "iq_valve_switching_setpoints_cmd")
			{
				ValveSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			///////////OVEN PARAMS //////////////
			else if (strCmd == "iq_oven_configuration_cmd")
			{
				// Oven values are written under a single Oven node without a location key.
				OvenSetpoints (selIqElem, strCmd, "iq_oven_max_temp", strDest);
				return;
			}
			else if (strCmd == "iq_oven_report_configuration_cmd")
			{
				// Both calls stop after tagging the Oven node with type Oven, so neither
				// iq_oven_type nor iq_cryo_type is copied.
				OvenSetpoints (selIqElem, strCmd, "iq_oven_type", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_cryo_type", strDest);
				return;
			}
			else if (strCmd == "iq_oven_misc_setpoints_cmd")
			{
				OvenSetpoints (selIqElem, strCmd, "iq_equib_time", strDest);
				return;
			}
			else if (strCmd == "iq_set_oven_temp_ramp_cmd")
			{
				OvenSetpoints (selIqElem, strCmd, "iq_init_temp", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_init_time", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_1", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_1", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_1", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_2", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_2", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_2", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_3", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_3", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_3", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_4", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_4", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_4", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_5", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_5", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_5", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_rate_6", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_temp_6", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_final_time_6", strDest);
				return;
			}
			else if (strCmd == "iq_set_oven_thermal_zone_cmd")
			{
				OvenSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_post_run_setpoints_cmd")
			{
				OvenSetpoints (selIqElem, strCmd, "iq_post_oven_temp", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_post_time", strDest);
				return;
			}
			else if (strCmd == "iq_oven_cryo_onoff_cmd")
			{
				OvenSetpoints (selIqElem, strCmd, "iq_cryo", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_quick_cool", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_ambient_temp", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_cryo_timeout", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_cryo_timeout_onoff", strDest);
				OvenSetpoints (selIqElem, strCmd, "iq_cryo_fault", strDest);
				return;
			}
			/////////// COLUMNS /////////////////
			else if (strCmd == "iq_column_configuration_cmd")
			{
				// All three calls repeat the column presence test and the column type rewrite in
				// ColumnSetpoints, so the type ends up written three times with the same value.
				ColumnSetpoints (selIqElem, strCmd, "iq_col_length", strDest);
				ColumnSetpoints (selIqElem, strCmd, "iq_col_diameter", strDest);
				ColumnSetpoints (selIqElem, strCmd, "iq_col_film_thickness", strDest);
				return;
			}
			else if (strCmd == "iq_column_report_configuration_cmd")
			{
				ColumnSetpoints (selIqElem, strCmd, "iq_outlet_pressure_correct_value", strDest);
				ColumnSetpoints (selIqElem, strCmd, "iq_outlet_pressure_correct", strDest);
				ColumnSetpoints (selIqElem, strCmd, "iq_vacuum_correct", strDest);
				return;
			}
			else if (strCmd == "iq_column_pneu_ramp_cmd")
			{
				// The generic ramp attributes are copied into new attributes on the source element
				// itself, suffixed _pres or _flow according to iq_pneu_mode, and those suffixed
				// names are then copied to the pathway. Modes 0 and 1 carry only the initial value
				// and time; modes 2 and 3 carry the three-step ramp and the post value; any other
				// mode copies nothing. For example mode 3 with iq_rate_1 of 2 writes
				// iq_rate_1_flow of 2 on the source and then on the Column command node.
				string strInit, strRate1, strRate2, strRate3, strF1, strF2, strF3, strI1, strI2, strI3, strPost;
				string strWhatIsIt;
				strCmd = selIqElem.ElementName();
				strWhatIsIt = selIqElem.Attribute("iq_what").ToString();

				switch (selIqElem.Attribute("iq_pneu_mode").ToString())
				{
					case "0":
						strInit = selIqElem.Attribute("iq_init_value").ToString();
						selIqElem.Attribute("iq_init_value_pres").SetValue(strInit);
						strInit = selIqElem.Attribute("iq_init_time").ToString();
						selIqElem.Attribute("iq_init_time_pres").SetValue(strInit);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_value_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_time_pres", strDest);
						break;
					case "1":
						strInit = selIqElem.Attribute("iq_init_value").ToString();
						selIqElem.Attribute("iq_init_value_flow").SetValue(strInit);
						strInit = selIqElem.Attribute("iq_init_time").ToString();
						selIqElem.Attribute("iq_init_time_flow").SetValue(strInit);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_value_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_time_flow", strDest);
						break;
					case "2":
						strInit = selIqElem.Attribute("iq_init_value").ToString();
						selIqElem.Attribute("iq_init_value_pres").SetValue(strInit);
						strInit = selIqElem.Attribute("iq_init_time").ToString();
						selIqElem.Attribute("iq_init_time_pres").SetValue(strInit);
						strRate1 = selIqElem.Attribute("iq_rate_1").ToString();
						selIqElem.Attribute("iq_rate_1_pres").SetValue(strRate1);
						strRate2 = selIqElem.Attribute("iq_rate_2").ToString();
						selIqElem.Attribute("iq_rate_2_pres").SetValue(strRate2);
						strRate3 = selIqElem.Attribute("iq_rate_3").ToString();
						selIqElem.Attribute("iq_rate_3_pres").SetValue(strRate3);
						strF1 = selIqElem.Attribute("iq_final_value_1").ToString();
						selIqElem.Attribute("iq_final_value_1_pres").SetValue(strF1);
						strF2 = selIqElem.Attribute("iq_final_value_2").ToString();
						selIqElem.Attribute("iq_final_value_2_pres").SetValue(strF2);
						strF3 = selIqElem.Attribute("iq_final_value_3").ToString();
						selIqElem.Attribute("iq_final_value_3_pres").SetValue(strF3);
						strI1 = selIqElem.Attribute("iq_final_time_1").ToString();
						selIqElem.Attribute("iq_final_time_1_pres").SetValue(strI1);
						strI2 = selIqElem.Attribute("iq_final_time_2").ToString();
						selIqElem.Attribute("iq_final_time_2_pres").SetValue(strI2);
						strI3 = selIqElem.Attribute("iq_final_time_3").ToString();
						selIqElem.Attribute("iq_final_time_3_pres").SetValue(strI3);
						strPost = selIqElem.Attribute("iq_post_value").ToString();
						selIqElem.Attribute("iq_post_value_pres").SetValue(strPost);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_value_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_time_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_1_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_1_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_1_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_2_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_2_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_2_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_3_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_3_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_3_pres", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_post_value_pres", strDest);
						break;
					case "3":
						strInit = selIqElem.Attribute("iq_init_value").ToString();
						selIqElem.Attribute("iq_init_value_flow").SetValue(strInit);
						strInit = selIqElem.Attribute("iq_init_time").ToString();
						selIqElem.Attribute("iq_init_time_flow").SetValue(strInit);
						strRate1 = selIqElem.Attribute("iq_rate_1").ToString();
						selIqElem.Attribute("iq_rate_1_flow").SetValue(strRate1);
						strRate2 = selIqElem.Attribute("iq_rate_2").ToString();
						selIqElem.Attribute("iq_rate_2_flow").SetValue(strRate2);
						strRate3 = selIqElem.Attribute("iq_rate_3").ToString();
						selIqElem.Attribute("iq_rate_3_flow").SetValue(strRate3);
						strF1 = selIqElem.Attribute("iq_final_value_1").ToString();
						selIqElem.Attribute("iq_final_value_1_flow").SetValue(strF1);
						strF2 = selIqElem.Attribute("iq_final_value_2").ToString();
						selIqElem.Attribute("iq_final_value_2_flow").SetValue(strF2);
						strF3 = selIqElem.Attribute("iq_final_value_3").ToString();
						selIqElem.Attribute("iq_final_value_3_flow").SetValue(strF3);
						strI1 = selIqElem.Attribute("iq_final_time_1").ToString();
						selIqElem.Attribute("iq_final_time_1_flow").SetValue(strI1);
						strI2 = selIqElem.Attribute("iq_final_time_2").ToString();
						selIqElem.Attribute("iq_final_time_2_flow").SetValue(strI2);
						strI3 = selIqElem.Attribute("iq_final_time_3").ToString();
						selIqElem.Attribute("iq_final_time_3_flow").SetValue(strI3);
						strPost = selIqElem.Attribute("iq_post_value").ToString();
						selIqElem.Attribute("iq_post_value_flow").SetValue(strPost);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_value_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_init_time_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_1_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_1_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_1_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_2_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_2_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_2_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_rate_3_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_value_3_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_final_time_3_flow", strDest);
						ColumnSetpoints (selIqElem, strCmd, "iq_post_value_flow", strDest);
						break;
				}
			}

			//////////// DETECTORS ///////////
			else if (strCmd == "iq_detector_configuration_cmd")
			{
				strCmd = selIqElem.ElementName();
				//Get the location of the detector
				strTmp = selIqElem.Attribute("iq_loc").ToString();
				selIqElem.Attribute("iq_detector_id").SetValue(strTmp);
				DetectorSetpoints (selIqElem, strCmd, "iq_makeup_gas_type", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_oxidizer_gas_type", strDest);
				return;
			}
			else if (strCmd == "iq_detector_report_configuration_cmd")
			{
				// The report configuration sets the bNoDet flag and the Detector type name; it
				// must come before the other commands of that detector for the skip to apply to
				// them.
				DetectorSetpoints (selIqElem, strCmd, "iq_detector_type", strDest);
				return;
			}
			else if (strCmd == "iq_set_detector_pneu_channels_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_fuel", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_util", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_mug", strDest);
				return;
			}
			else if (strCmd == "iq_detector_max_gas_flow_rates_cmd")
			{
				// Maximum gas flow rates are not copied.
				return;
			}
			else if (strCmd == "iq_detector_thermal_zone_onoff_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_detector_temp_ramp_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_init_temp", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_init_time", strDest);
				return;
			}
			else if (strCmd == "iq_detector_analog_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_detector_open_interface_mod_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff1", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_value1", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff2", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_value2", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff3", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_value3", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff4", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_value4", strDest);
				return;
			}
			else if (strCmd == "iq_detector_electrometer_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_detector_electron_capture_setpoint_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_target_output", strDest);
				return;
			}
			else if (strCmd == "iq_detector_micro_electron_capture_setpoint_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_flame_ionization_elec_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_pol_voltage_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_flame_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_lit_offset", strDest);
				return;
			}
			else if (strCmd == "iq_detector_flame_photometric_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_pmt_voltage_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_flame_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_lit_offset", strDest);
				return;
			}
			else if (strCmd == "iq_detector_NPh_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_pol_voltage_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_bead_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_target_output", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_equib_time", strDest);
				return;
			}
			else if (strCmd == "iq_thermal_conductivity_elec_setpoints_cmd")
			{
				DetectorSetpoints (selIqElem, strCmd, "iq_filament_onoff", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_neg_polarity_onoff", strDest);
				return;
			}
			else if (strCmd == "iq_detector_electron_capture_pneu_setpoints_cmd")
			{
				// The combined makeup/total flow is split before the other values, and the anode
				// flow is copied as usual.
				ExtractDetectorTotalFlow (selIqElem, strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_anode_flow", strDest);
				return;
			}
			else if (strCmd == "iq_detector_micro_electron_capture_pneu_setpoint_cmd")
			{
				ExtractDetectorTotalFlow (selIqElem, strDest);
				return;
			}
			else if (strCmd == "iq_flame_ionization_pneu_setpoints_cmd")
			{
				ExtractDetectorTotalFlow (selIqElem, strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_H2_flow", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_air_flow", strDest);
				return;
			}
			else if (strCmd == "iq_detector_flame_photometric_pneu_setpoints_cmd")
			{
				ExtractDetectorTotalFlow (selIqElem, strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_H2_flow", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_air_flow", strDest);
				return;
			}
			else if (strCmd == "iq_detector_NPh_pneumatic_setpoints_cmd")
			{
				ExtractDetectorTotalFlow (selIqElem, strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_H2_flow", strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_air_flow", strDest);
				return;
			}
			else if (strCmd == "iq_thermal_conductivity_pneu_setpoints_cmd")
			{
				ExtractDetectorTotalFlow (selIqElem, strDest);
				DetectorSetpoints (selIqElem, strCmd, "iq_ref_flow", strDest);
				return;
			}
			else if (strCmd == "iq_config_analog_signal_path_cmd")
			{
				// Signal commands are keyed by iq_signal_id and go under the Signal1 or Signal2
				// child of the pathway.
				SignalSetpoints (selIqElem, strCmd, "iq_analog_range", strDest);
				SignalSetpoints (selIqElem, strCmd, "iq_fast_peaks_on_off", strDest);
				SignalSetpoints (selIqElem, strCmd, "iq_strip_chart_attenuation", strDest);
				return;
			}
			else if (strCmd == "iq_config_signal_path_cmd")
			{
				// Only this command tags the Signal1 or Signal2 block with its type and turns the
				// numeric definition into a signal name.
				SignalSetpoints (selIqElem, strCmd, "iq_signal_definition", strDest);
				return;
			}
			else if (strCmd == "iq_zero_analog_output_cmd")
			{
				SignalSetpoints (selIqElem, strCmd, "iq_zero_on_off", strDest);
				SignalSetpoints (selIqElem, strCmd, "iq_zero_offset", strDest);
				return;
			}
			else if (strCmd == "iq_config_digital_signal_path_cmd")
			{
				SignalSetpoints (selIqElem, strCmd, "iq_rate", strDest);
				SignalSetpoints (selIqElem, strCmd, "iq_acq_mode", strDest);
				SignalSetpoints (selIqElem, strCmd, "iq_format", strDest);
				return;
			}
			else if (strCmd == "iq_idx_signal1_lbSave_cmd")
			{
				// Indexed signal save values are written only if a Signal1 child already exists
				// under the pathway; otherwise they are dropped.
				strBldCurrNode.Append("/Signal1");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal1_lbSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal1_lbSave_cmd"];
				selDup.Attribute("loc").SetValue("1");
				selDup.Attribute("iq_idx_signal1_lbSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal2_lbSave_cmd")
			{
				// Same as the Signal1 case, but for a Signal2 child with loc 2.
				strBldCurrNode.Append("/Signal2");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal2_lbSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal2_lbSave_cmd"];
				selDup.Attribute("loc").SetValue("2");
				selDup.Attribute("iq_idx_signal2_lbSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal1_lSave_cmd")
			{
				strBldCurrNode.Append("/Signal1");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal1_lSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal1_lSave_cmd"];
				selDup.Attribute("loc").SetValue("1");
				selDup.Attribute("iq_idx_signal1_lSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal2_lSave_cmd")
			{
				strBldCurrNode.Append("/Signal2");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal2_lSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal2_lSave_cmd"];
				selDup.Attribute("loc").SetValue("2");
				selDup.Attribute("iq_idx_signal2_lSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal1_tStartSave_cmd")
			{
				strBldCurrNode.Append("/Signal1");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal1_tStartSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal1_tStartSave_cmd"];
				selDup.Attribute("loc").SetValue("1");
				selDup.Attribute("iq_idx_signal1_tStartSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal2_tStartSave_cmd")
			{
				strBldCurrNode.Append("/Signal2");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal2_tStartSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal2_tStartSave_cmd"];
				selDup.Attribute("loc").SetValue("2");
				selDup.Attribute("iq_idx_signal2_tStartSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal1_tStopSave_cmd")
			{
				strBldCurrNode.Append("/Signal1");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal1_tStopSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal1_tStopSave_cmd"];
				selDup.Attribute("loc").SetValue("1");
				selDup.Attribute("iq_idx_signal1_tStopSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_idx_signal2_tStopSave_cmd")
			{
				strBldCurrNode.Append("/Signal2");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				strTmp = selIqElem.Attribute("iq_idx_signal2_tStopSave").ToString();
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selDup = selSub ["iq_idx_signal2_tStopSave_cmd"];
				selDup.Attribute("loc").SetValue("2");
				selDup.Attribute("iq_idx_signal2_tStopSave").SetValue(strTmp);
				return;
			}
			else if (strCmd == "iq_add_run_table_entry_cmd")
			{
				// Each run table entry is appended to the pathway's Runtime_Events node.
				RuntimeSetpoints (selIqElem, strCmd, strDest);
				return;
			}
			else if (strCmd == "iq_run_table_delete_cmd")
			{
				// Run table deletions, the GC report configuration and the workfile, unit, upload,
				// check and install commands below are recognized but not copied.
				return;
			}
			else if (strCmd == "iq_gc_report_configuration_cmd")
			{
				return;
			}
			else if (strCmd == "iq_single_column_comp_config_cmd")
			{
				// The single column compensation setting is stored under the Column command node
				// like the other column values.
				ColumnSetpoints (selIqElem, strCmd, "iq_detector_position", strDest);
				return;
			}
			else if (strCmd == "iq_workfile_identity_cmd")
			{
				return;
			}
			else if (strCmd == "iq_gc_set_pressure_units_cmd")
			{
				return;
			}
			else if (strCmd == "iq_uploaddownload_unformatted_method_cmd")
			{
				return;
			}
			else if (strCmd == "iq_check_method_cmd")
			{
				return;
			}
			else if (strCmd == "iq_install_method_cmd")
			{
				return;
			}
			else if (strCmd == "iq_idx_column1_szManufacturer_cmd")
			{
				// Column 1 metadata is written only when the pathway's Column loc is 1, so each
				// pathway receives the metadata of its own column.
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "1")
				{
					strTmp = selIqElem.Attribute("iq_idx_column1_szManufacturer").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column1_szManufacturer_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column1_szManufacturer").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column1_szType_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "1")
				{
					strTmp = selIqElem.Attribute("iq_idx_column1_szType").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column1_szType_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column1_szType").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column1_szDescription_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "1")
				{
					strTmp = selIqElem.Attribute("iq_idx_column1_szDescription").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column1_szDescription_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column1_szDescription").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column1_TMax_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "1")
				{
					strTmp = selIqElem.Attribute("iq_idx_column1_TMax").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column1_TMax_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column1_TMax").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column2_szManufacturer_cmd")
			{
				// Column 2 metadata is written only when the pathway's Column loc is 2.
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "2")
				{
					strTmp = selIqElem.Attribute("iq_idx_column2_szManufacturer").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column2_szManufacturer_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column2_szManufacturer").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column2_szType_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "2")
				{
					strTmp = selIqElem.Attribute("iq_idx_column2_szType").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column2_szType_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column2_szType").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column2_szDescription_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "2")
				{
					strTmp = selIqElem.Attribute("iq_idx_column2_szDescription").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column2_szDescription_cmd"];
					selSub.Attribute("loc").SetValue("1");
					selSub.Attribute("iq_idx_column2_szDescription").SetValue(strTmp);
				}
			}
			else if (strCmd == "iq_idx_column2_TMax_cmd")
			{
				strBldCurrNode.Append("/Column");
				if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
				{
					return;
				}
				selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				strTmp = selSub.Attribute("loc").ToString();
				if (strTmp == "2")
				{
					strTmp = selIqElem.Attribute("iq_idx_column2_TMax").ToString();
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["iq_idx_column2_TMax_cmd"];
					selSub.Attribute("loc").SetValue("2");
					selSub.Attribute("iq_idx_column2_TMax").SetValue(strTmp);
				}
			}
		}
		/// <summary>
		/// Renames the positional parameters of an inlet pneumatic command to named attributes on
		/// the source element and copies each through InletSetpoints. iq_param1 and iq_param2
		/// decide how iq_param4 is read. For example iq_param1 "1", iq_param2 "0" and iq_param4
		/// "50" give iq_split_ratio 50; iq_param2 "1" or "2" would give iq_purge_flow instead.
		/// </summary>
		void ExtractSSLInletParameters (AgXMLDocSelection selIqElem, string strDest)
		{
			string strCurrNodeAttrValue;
			// With iq_param1 not equal to "1", iq_param4 is taken as the total flow; with
			// iq_param1 "1" and an iq_param2 outside 0 to 3, iq_param4 is not copied at all.
			if (selIqElem.Attribute("iq_param1").ToString() == "1")
			{
				switch (selIqElem.Attribute("iq_param2").ToString())
				{
					case "0":
					case "3":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_split_ratio").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_split_ratio", strDest, true);
						break;
					case "1":
					case "2":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_purge_flow").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_flow", strDest, true);
						break;
				}
			}
			else
			{
				strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
				selIqElem.Attribute("iq_total_flow").SetValue(strCurrNodeAttrValue);
				InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_total_flow", strDest, true);
			}
			// The remaining parameters map to fixed names whatever the mode: iq_param3 is the
			// inlet pressure, iq_param5 the purge time, iq_param6 and iq_param7 the pulse pressure
			// and time, and iq_param8 to iq_param10 the saver flow, time and on/off.
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param3").ToString();
			selIqElem.Attribute("iq_inlet_pres").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param5").ToString();
			selIqElem.Attribute("iq_purge_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param6").ToString();
			selIqElem.Attribute("iq_pulse_pres").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param7").ToString();
			selIqElem.Attribute("iq_pulse_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param8").ToString();
			selIqElem.Attribute("iq_saver_flow").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param9").ToString();
			selIqElem.Attribute("iq_saver_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param10").ToString();
			selIqElem.Attribute("iq_saver_onoff").SetValue(strCurrNodeAttrValue);
			// iq_param2 is copied under its own name so the mode read above travels with the
			// values.
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_param2", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_pres", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_pulse_pres", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_pulse_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_flow", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_onoff", strDest, true);
		}
		/// <summary>
		/// Renames the positional parameters of a PTV inlet command and copies them through
		/// InletSetpoints. iq_inject_mode decides what iq_param7 and iq_param8 mean, and
		/// iq_col_defined with the mode decides what iq_param4 means. For example col_defined "1"
		/// with mode "2" gives pulse pressure and time from iq_param7 and iq_param8 and a split
		/// ratio from iq_param4.
		/// </summary>
		void ExtractPTVInletParameters (AgXMLDocSelection selIqElem, string strDest)
		{
			string strCurrNodeAttrValue;
			string strCol = selIqElem.Attribute("iq_col_defined").ToString();
			string strInj = selIqElem.Attribute("iq_inject_mode").ToString();
			// Modes 2 and 3 read iq_param7 and iq_param8 as pulse pressure and time, mode 4 as
			// vent pressure and time; other modes copy neither.
			switch(strInj)
			{
				case "2":
				case "3":
					strCurrNodeAttrValue=selIqElem.Attribute("iq_param7").ToString();
					selIqElem.Attribute("iq_pulse_pres").SetValue(strCurrNodeAttrValue);
					InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_pulse_pres", strDest, true);
					strCurrNodeAttrValue=selIqElem.Attribute("iq_param8").ToString();
					selIqElem.Attribute("iq_pulse_time").SetValue(strCurrNodeAttrValue);
					InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_pulse_time", strDest, true);
					break;
				case "4":
					strCurrNodeAttrValue=selIqElem.Attribute("iq_param7").ToString();
					selIqElem.Attribute("iq_vent_pres").SetValue(strCurrNodeAttrValue);
					InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_vent_pres", strDest, true);
					strCurrNodeAttrValue=selIqElem.Attribute("iq_param8").ToString();
					selIqElem.Attribute("iq_vent_time").SetValue(strCurrNodeAttrValue);
					InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_vent_time", strDest, true);
					break;
			}

			// With no column defined ("0"), iq_param4 is always the total flow; otherwise modes 1,
			// 2 and 4 read it as a split ratio, modes 0 and 3 as a purge flow, and any other mode
			// drops it.
			if (strCol == "0")
			{
				strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
				selIqElem.Attribute("iq_total_flow").SetValue(strCurrNodeAttrValue);
				InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_total_flow", strDest, true);
			}
			else
			{
				switch(strInj)
				{
					case "1":
					case "2":
					case "4":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_split_ratio").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_split_ratio", strDest, true);
						break;
					case "3":
					case "0":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_purge_flow").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_flow", strDest, true);
						break;
				}
			}
			// Fixed mapping for every mode: iq_param3 is the inlet pressure, iq_param5 the purge
			// time, iq_param6 the vent flow, and iq_param9 to iq_param11 the saver flow, time and
			// on/off.
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param3").ToString();
			selIqElem.Attribute("iq_inlet_pres").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param5").ToString();
			selIqElem.Attribute("iq_purge_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param6").ToString();
			selIqElem.Attribute("iq_vent_flow").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param9").ToString();
			selIqElem.Attribute("iq_saver_flow").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param10").ToString();
			selIqElem.Attribute("iq_saver_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue = selIqElem.Attribute("iq_param11").ToString();
			selIqElem.Attribute("iq_saver_onoff").SetValue(strCurrNodeAttrValue);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_inject_mode", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_pres", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_vent_flow", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_flow", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_onoff", strDest, true);
		}
		/// <summary>
		/// Renames the positional parameters of a volatiles inlet command and copies them through
		/// InletSetpoints. Mode "0" reads iq_param4 as a split ratio, mode "1" as a purge flow, and
		/// any other mode as a total flow; for example mode "2" with iq_param4 "20" gives
		/// iq_total_flow 20.
		/// </summary>
		void ExtractVIInletParameters (AgXMLDocSelection selIqElem, string strDest)
		{
			string strCurrNodeAttrValue;
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param3").ToString();
			selIqElem.Attribute("iq_inlet_pres").SetValue(strCurrNodeAttrValue);
			if(selIqElem.Attribute("iq_inject_mode").ToString() == "0" || selIqElem.Attribute("iq_inject_mode").ToString() == "1")
			{
				switch (selIqElem.Attribute("iq_inject_mode").ToString())
				{
					case "0":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_split_ratio").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_split_ratio", strDest, true);
						break;
					case "1":
						strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
						selIqElem.Attribute("iq_purge_flow").SetValue(strCurrNodeAttrValue);
						InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_flow", strDest, true);
						break;
				}
			}
			else
			{
				strCurrNodeAttrValue=selIqElem.Attribute("iq_param4").ToString();
				selIqElem.Attribute("iq_total_flow").SetValue(strCurrNodeAttrValue);
				InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_total_flow", strDest, true);
			}
			// The remaining parameters map to fixed names: iq_param5 purge time, iq_param6 to
			// iq_param8 saver flow, time and on/off, and iq_param9 the sampling time.
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param5").ToString();
			selIqElem.Attribute("iq_purge_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param6").ToString();
			selIqElem.Attribute("iq_saver_flow").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param7").ToString();
			selIqElem.Attribute("iq_saver_time").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param8").ToString();
			selIqElem.Attribute("iq_saver_onoff").SetValue(strCurrNodeAttrValue);
			strCurrNodeAttrValue=selIqElem.Attribute("iq_param9").ToString();
			selIqElem.Attribute("iq_smplg_time").SetValue(strCurrNodeAttrValue);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_inject_mode", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_pres", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_purge_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_flow", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_time", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_saver_onoff", strDest, true);
			InletSetpoints (selIqElem, selIqElem.ElementName(), "iq_smplg_time", strDest, true);
		}
		/// <summary>
		/// Splits one flow-or-pressure value by iq_what: "0" marks control mode Flow and writes the
		/// value as total flow with its on/off set to "1", "1" marks Pressure and writes it as
		/// inlet pressure, and any other value copies nothing. The values go through
		/// DetectorSetpoints, so they are subject to that method's pathway, flag and location
		/// checks.
		/// </summary>
		void ExtractInletFlowPressure (AgXMLDocSelection selIqElem, string strDest)
		{
			string strWhatIsIt;
			strWhatIsIt = selIqElem.Attribute("iq_what").ToString();
			string strFlowPres = selIqElem.Attribute("iq_flowpres").ToString();
			if (strWhatIsIt == "0")
			{
				selIqElem.Attribute("iq_inlet_controlmode").SetValue("Flow");
				selIqElem.Attribute("iq_totalflow").SetValue(strFlowPres);
				selIqElem.Attribute("iq_totalflow_onoff").SetValue("1");
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_controlmode", strDest);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_totalflow", strDest);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_totalflow_onoff", strDest);
			}
			if (strWhatIsIt == "1")
			{
				selIqElem.Attribute("iq_inlet_controlmode").SetValue("Pressure");
				selIqElem.Attribute("iq_inlet_pressure").SetValue (strFlowPres);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_controlmode", strDest);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_inlet_pressure", strDest);
			}
		}
		/// <summary>
		/// Splits iq_combo_flow by makeup mode: mode "0" stores it as the makeup flow, any other
		/// mode as the total flow; in both cases the matching on/off is forced to "1" before the
		/// pair is copied through DetectorSetpoints.
		/// </summary>
		void ExtractDetectorTotalFlow (AgXMLDocSelection selIqElem, string strDest)
		{
			string strMakeupMode = selIqElem.Attribute("iq_makeup_mode").ToString();
			string strTemp = selIqElem.Attribute("iq_combo_flow").ToString();
			if (strMakeupMode == "0")
			{
				selIqElem.Attribute("iq_makeup_flow").SetValue(strTemp);
				selIqElem.Attribute("iq_makeup_onoff").SetValue("1");
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_makeup_flow", strDest);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_makeup_onoff", strDest);
			}
			else
			{
				selIqElem.Attribute("iq_total_flow").SetValue(strTemp);
				selIqElem.Attribute("iq_total_onoff").SetValue("1");
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_total_flow", strDest);
				DetectorSetpoints (selIqElem, selIqElem.ElementName(), "iq_total_onoff", strDest);
			}
		}
		/// <summary>
		/// Appends one run table entry under the pathway's Runtime_Events node, copying the event
		/// id, time, number and parameter and adding the event type and position derived from the
		/// event number.
		/// </summary>
		void RuntimeSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strDest)
		{
			AgXMLDocSelection selSub, selDup;
			StringBuilder strBldCurrNode = new StringBuilder();
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			selSub = selDup ["Runtime_Events"];

			///////evaluate whether this is an original node it might have been
			///////evaluated..since the new node is being put into the same
			///////parent for every iteration
			if(!selSub.AttributeExists("type"))
			{
				// Runtime_Events made by Execute already carries a type, so this fills in only a
				// node that lacked one; composite "0" is set just in that case.
				selSub.Attribute("type").SetValue("Runtime_Events");
				selSub.Attribute("composite").SetValue("0");
			}

			selDup = selSub;
			// AppendChild gives every table entry its own node, so repeated entries with the same
			// command name do not overwrite one another.
			selSub = selDup.AppendChild(strCmd);
			string strTemp1 = selIqElem.Attribute("iq_run_time_event_id").ToString();
			selSub.Attribute("iq_run_time_event_id").SetValue(strTemp1);
			//put the event number in right below the ID
			strTemp1 = selIqElem.Attribute("iq_run_time").ToString();
			selSub.Attribute("iq_run_time").SetValue(strTemp1);
			strTemp1 = selIqElem.Attribute("iq_run_time_event_number").ToString();
			selSub.Attribute("iq_run_time_event_number").SetValue(strTemp1);
			string strRunType = null;
			string strRunPosition = null;
			// The event number picks the type and position; for example event number "18" gives
			// RTE_AUXP with position 1, and "11" gives RTE_AO_SOURCE with position 2.
			GetRuntimeParameters(strTemp1,out strRunType,out strRunPosition);
			selSub.Attribute("iq_run_time_type").SetValue(strRunType);
			selSub.Attribute("iq_run_time_position").SetValue(strRunPosition);
			strTemp1 = selIqElem.Attribute("iq_parameter").ToString();
			selSub.Attribute("iq_parameter").SetValue(strTemp1);
		}
		/// <summary>
		/// Maps a run table event number to an event type and position. Numbers 1 to 8 are valves
		/// whose position equals the number; 10 and 11, 12 and 13, and 16 and 17 are analog output
		/// source, zero and range for positions 1 and 2; 18 to 20 are aux pressures 1 to 3; 21 and
		/// 22, 23 and 24, and 25 and 26 give positions 1 and 2 for detector polarity, detector fuel
		/// and aux temperature. Any other text, such as "9", "14" or "15", gives UNKNOWN and an
		/// empty position, so both out values are always assigned.
		/// </summary>
		void GetRuntimeParameters (string strCmd1, out string rtType, out string rtPosition)
		{
			switch (strCmd1)
			{
				case "1":
					rtType = "RTE_VALVE";
					rtPosition = "1";
					break;
				case "2":
					rtType = "RTE_VALVE";
					rtPosition = "2";
					break;
				case "3":
					rtType = "RTE_VALVE";
					rtPosition = "3";
					break;
				case "4":
					rtType = "RTE_VALVE";
					rtPosition = "4";
					break;
				case "5":
					rtType = "RTE_VALVE";
					rtPosition = "5";
					break;
				case "6":
					rtType = "RTE_VALVE";
					rtPosition = "6";
					break;
				case "7":
					rtType = "RTE_VALVE";
					rtPosition = "7";
					break;
				case "8":
					rtType = "RTE_VALVE";
					rtPosition = "8";
					break;
				case "10":
					rtType = "RTE_AO_SOURCE";
					rtPosition = "1";
					break;
				case "11":
					rtType = "RTE_AO_SOURCE";
					rtPosition = "2";
					break;
				case "12":
					rtType = "RTE_AO_ZERO";
					rtPosition = "1";
					break;
				case "13":
					rtType = "RTE_AO_ZERO";
					rtPosition = "2";
					break;
				case "16":
					rtType = "RTE_AO_RANGE";
					rtPosition = "1";
					break;
				case "17":
					rtType = "RTE_AO_RANGE";
					rtPosition = "2";
					break;
				case "18":
					rtType = "RTE_AUXP";
					rtPosition = "1";
					break;
				case "19":
					rtType = "RTE_AUXP";
					rtPosition = "2";
					break;
				case "20":
					rtType = "RTE_AUXP";
					rtPosition = "3";
					break;
				case "21":
					rtType = "RTE_DETPOLARITY";
					rtPosition = "1";
					break;
				case "22":
					rtType = "RTE_DETPOLARITY";
					rtPosition = "2";
					break;
				case "23":
					rtType = "RTE_DETFUEL";
					rtPosition = "1";
					break;
				case "24":
					rtType = "RTE_DETFUEL";
					rtPosition = "2";
					break;
				case "25":
					rtType = "RTE_AUXT";
					rtPosition = "1";
					break;
				case "26":
					rtType = "RTE_AUXT";
					rtPosition = "2";
					break;
				default:
					rtType = "UNKNOWN";
					rtPosition = "";
					break;
			}
		}
		/// <summary>
		/// Copies one signal attribute under Signal1 or Signal2/&lt;command&gt;, picked by
		/// iq_signal_id. For the signal path command it also tags the signal block with its type
		/// and replaces the numeric definition with a signal name.
		/// </summary>
		void SignalSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub=null, selDup;
			string strSigID, strTmp, strSigDef = null;
			StringBuilder strBldCurrNode = new StringBuilder();
			int nSigDef;
			bool bMakeBlks = false;
			if (strCmd == "iq_config_signal_path_cmd")
			{
				// Signal definitions may carry a leading 'A', for example "A12". It is removed
				// before the number is parsed, and the number is stored as its signal name. A value
				// that still fails to parse is copied as it is, without an error.
				strTmp = selIqElem.Attribute("iq_signal_definition").ToString().TrimStart('A');
				if(int.TryParse(strTmp, out nSigDef))
				{
					// The parsed number is turned into a name; for example "7" gives
					// Back_Detector-Column_Compensation_1, and a number above 74 gives "Type_"
					// followed by the number.
					strSigDef = GetSignalDefinition(nSigDef);
				}

				// Only the signal path command tags the block with its type, so the other signal
				// commands leave the type as it is.
				bMakeBlks = true;
			}

			strBldCurrNode = new StringBuilder();
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			strSigID = selIqElem.Attribute("iq_signal_id").ToString();
			// iq_signal_id must be "1" or "2"; any other value leaves selSub null, and the indexer
			// below then throws NullReferenceException.
			if (strSigID == "1")
			{
				selSub = selDup ["Signal1"];
				if (bMakeBlks)
				{
					selSub.Attribute("type").SetValue("Signal1");
					selSub.Attribute("composite").SetValue("0");
				}
			}
			else if (strSigID == "2")
			{
				selSub = selDup ["Signal2"];
				if (bMakeBlks)
				{
					selSub.Attribute("type").SetValue("Signal2");
					selSub.Attribute("composite").SetValue("0");
				}
			}
			selDup = selSub;
			selSub = selDup [strCmd];
			selSub.Attribute("loc").SetValue(strSigID);
			selSub.Attribute ("index_attribute").SetValue ("iq_signal_id");
			strSigID = selIqElem.Attribute(strAttrName).ToString();
			// strSigDef is set only for a parsed signal definition, so every other attribute is
			// copied as read.
			selSub.Attribute(strAttrName).SetValue(strSigDef ?? strSigID);
		}
		/// <summary>
		/// Maps a signal code to its signal name for codes 0 to 74; 11 and 72 both give
		/// Test_Signal, and any other value, negative ones included, gives "Type_" followed by the
		/// number, for example 80 gives Type_80.
		/// </summary>
		public static string GetSignalDefinition(int sig)
		{
			string strCurrNodeAttrValue;
			switch(sig)
			{
				case 0:
					strCurrNodeAttrValue = "Front_Detector";
					break;
				case 1:
					strCurrNodeAttrValue = "Back_Detector";
					break;
				case 2:
					strCurrNodeAttrValue = "Front_Detector-Back_Detector";
					break;
				case 3:
					strCurrNodeAttrValue = "Back_Detector-Front_Detector";
					break;
				case 4:
					strCurrNodeAttrValue = "Column_Compensation_1";
					break;
				case 5:
					strCurrNodeAttrValue = "Column_Compensation_2";
					break;
				case 6:
					strCurrNodeAttrValue = "Front_Detector-Column_Compensation_1";
					break;
				case 7:
					strCurrNodeAttrValue = "Back_Detector-Column_Compensation_1";
					break;
				case 8:
					strCurrNodeAttrValue = "Front_Detector-Column_Compensation_2";
					break;
				case 9:
					strCurrNodeAttrValue = "Back_Detector-Column_Compensation_2";
					break;
				case 10:
					strCurrNodeAttrValue = "Test_Plot";
					break;
				case 11:
					strCurrNodeAttrValue = "Test_Signal";
					break;
				case 12:
					strCurrNodeAttrValue = "Oven_Temperature";
					break;
				case 13:
					strCurrNodeAttrValue = "Front_Detector_Temperature";
					break;
				case 14:
					strCurrNodeAttrValue = "Back_Detector_Temperature";
					break;
				case 15:
					strCurrNodeAttrValue = "Front_Inlet_Temperature";
					break;
				case 16:
					strCurrNodeAttrValue = "Back_Inlet_Temperature";
					break;
				case 17:
					strCurrNodeAttrValue = "Thermal_Aux_1_Temperature";
					break;
				case 18:
					strCurrNodeAttrValue = "Thermal_Aux_2_Temperature";
					break;
				case 19:
					strCurrNodeAttrValue = "Column_1_Volumetric_Flow";
					break;
				case 20:
					strCurrNodeAttrValue = "Column_2_Volumetric_Flow";
					break;
				case 21:
					strCurrNodeAttrValue = "Column_1_Head_Pressure";
					break;
				case 22:
					strCurrNodeAttrValue = "Column_2_Head_Pressure";
					break;
				case 23:
					strCurrNodeAttrValue = "Front_Inlet_Total_Flow";
					break;
				case 24:
					strCurrNodeAttrValue = "Back_Inlet_Total_Flow";
					break;
				case 25:
					strCurrNodeAttrValue = "Front_Inlet_Pressure";
					break;
				case 26:
					strCurrNodeAttrValue = "Back_Inlet_Pressure";
					break;
				case 27:
					strCurrNodeAttrValue = "Front_Detector_Gas_1_Pressure";
					break;
				case 28:
					strCurrNodeAttrValue = "Front_Detector_Gas_2_Pressure";
					break;
				case 29:
					strCurrNodeAttrValue = "Front_Detector_Gas_3_Pressure";
					break;
				case 30:
					strCurrNodeAttrValue = "Back_Detector_Gas_1_Pressure";
					break;
				case 31:
					strCurrNodeAttrValue = "Back_Detector_Gas_2_Pressure";
					break;
				case 32:
					strCurrNodeAttrValue = "Back_Detector_Gas_3_Pressure";
					break;
				case 33:
					strCurrNodeAttrValue = "Front_Detector_Gas_1_Flow";
					break;
				case 34:
					strCurrNodeAttrValue = "Front_Detector_Gas_2_Flow";
					break;
				case 35:
					strCurrNodeAttrValue = "Front_Detector_Gas_3_Flow";
					break;
				case 36:
					strCurrNodeAttrValue = "Back_Detector_Gas_1_Flow";
					break;
				case 37:
					strCurrNodeAttrValue = "Back_Detector_Gas_2_Flow";
					break;
				case 38:
					strCurrNodeAttrValue = "Back_Detector_Gas_3_Flow";
					break;
				case 39:
					strCurrNodeAttrValue = "Pneumatic_Aux_3_Pressure";
					break;
				case 40:
					strCurrNodeAttrValue = "Pneumatic_Aux_4_Pressure";
					break;
				case 41:
					strCurrNodeAttrValue = "Pneumatic_Aux_5_Pressure";
					break;
				case 42:
					strCurrNodeAttrValue = "Muxed_ADC_Offset";
					break;
				case 43:
					strCurrNodeAttrValue = "Oven_Sensor_Reading";
					break;
				case 44:
					strCurrNodeAttrValue = "Front_Detector_Sensor_Reading";
					break;
				case 45:
					strCurrNodeAttrValue = "Back_Detector_Sensor_Reading";
					break;
				case 46:
					strCurrNodeAttrValue = "Front_Inlet_Sensor_Reading";
					break;
				case 47:
					strCurrNodeAttrValue = "Back_Inlet_Sensor_Reading";
					break;
				case 48:
					strCurrNodeAttrValue = "Thermal_Aux_1_Sensor_Reading";
					break;
				case 49:
					strCurrNodeAttrValue = "Thermal_Aux_2_Sensor_Reading";
					break;
				case 50:
					strCurrNodeAttrValue = "Attenuation_1_To_ADC";
					break;
				case 51:
					strCurrNodeAttrValue = "Attenuation_2_To_ADC";
					break;
				case 52:
					strCurrNodeAttrValue = "DAC_1_To_Mux_ADC";
					break;
				case 53:
					strCurrNodeAttrValue = "DAC_2_To_Mux_ADC";
					break;
				case 54:
					strCurrNodeAttrValue = "+5V_Monitor_Signal";
					break;
				case 55:
					strCurrNodeAttrValue = "+24V_Monitor_Signal";
					break;
				case 56:
					strCurrNodeAttrValue = "+15V_Monitor_Signal";
					break;
				case 57:
					strCurrNodeAttrValue = "-15V_Monitor_Signal";
					break;
				case 58:
					strCurrNodeAttrValue = "Front_Detector_Voltage_Out_1_Diagnostic";
					break;
				case 59:
					strCurrNodeAttrValue = "Front_Detector_Voltage_Out_2_Diagnostic";
					break;
				case 60:
					strCurrNodeAttrValue = "Back_Detector_Voltage_Out_1_Diagnostic";
					break;
				case 61:
					strCurrNodeAttrValue = "Back_Detector_Voltage_Out_2_Diagnostic";
					break;
				case 62:
					strCurrNodeAttrValue = "Atmospheric_Pressure";
					break;
				case 63:
					strCurrNodeAttrValue = "Front_Inlet_EPC_Temperature";
					break;
				case 64:
					strCurrNodeAttrValue = "Back_Inlet_EPC_Temperature";
					break;
				case 65:
					strCurrNodeAttrValue = "Front_Detector_EPC_Temperature";
					break;
				case 66:
					strCurrNodeAttrValue = "Back_Detector_EPC_Temperature";
					break;
				case 67:
					strCurrNodeAttrValue = "Aux_EPC_Temperature";
					break;
				case 68:
					strCurrNodeAttrValue = "EPC_10V_Reference_Voltage";
					break;
				case 69:
					strCurrNodeAttrValue = "EPC_ADC_Offset_Signal";
					break;
				case 70:
					strCurrNodeAttrValue = "Front_Inlet_Gas_Sense_Voltage";
					break;
				case 71:
					strCurrNodeAttrValue = "Back_Inlet_Gas_Sense_Voltage";
					break;
				case 72:
					strCurrNodeAttrValue = "Test_Signal";
					break;
				case 73:
					strCurrNodeAttrValue = "Diagnostic";
					break;
				case 74:
					strCurrNodeAttrValue = "Memory_Location";
					break;
				default:
					strCurrNodeAttrValue = string.Format ("Type_{0}", sig); // Unknown
					break;

			}
			return strCurrNodeAttrValue;
		}
		/// <summary>
		/// Copies one detector attribute under the pathway's Detector/&lt;command&gt; when the
		/// command's iq_detector_id equals the Detector loc. The report configuration command sets
		/// the bNoDet flags and, instead of copying, writes the detector type name taken from the
		/// method's own report configuration for that location.
		/// </summary>
		void DetectorSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub, selDup;
			string strTemp1, strDetCurrType,strDetLoc, strDetOn;
			StringBuilder strBldCurrNode = new StringBuilder();
			StringBuilder strBldDetector = new StringBuilder();
			StringBuilder strBldCurrValue = new StringBuilder();
			int i;
			bool bDetectorIsOffButReported = false;
			AgXMLDocSelection selDet68xx = null;

			//continue if there is no detector
			strBldCurrNode.Append(strDest);
			// The test is on substrings of the whole path, so Unknown, MSD and AED pathways, and
			// their _2 siblings, receive no detector values.
			if (strBldCurrNode.ToString().Contains("Unknown") || strBldCurrNode.ToString().Contains("MSD") || strBldCurrNode.ToString().Contains("AED"))
			{
				return;
			}

			// Make sure the detector has anyway to be reporting, and its not a custom detector
			if (strCmd == "iq_detector_report_configuration_cmd")
			{
				// Type "15" is the no-detector code: the flag for F or B is set, and an existing
				// Detector with an empty type is marked Not_Installed; any other type clears the
				// flag.
				strDetLoc = selIqElem.Attribute("iq_detector_id").ToString();
				strDetOn = selIqElem.Attribute("iq_detector_type").ToString();
				if (strDetOn == "15")
				{
					if (strDetLoc == "F")
					{
						bNoDet[0] = true;
					}
					else if (strDetLoc == "B")
					{
						bNoDet[1] = true;
					}
					strBldCurrNode.Append("/Detector");
					if (m_docBlackBoard.Exists (strBldCurrNode.ToString()))
					{
						selDet68xx = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
						strTemp1 = selDet68xx.Attribute("type").ToString();
						// Not_Installed is written only over an empty type, so a type written
						// earlier is kept.
						if (strTemp1 == "")
						{
							selDet68xx.Attribute("type").SetValue("Not_Installed");
							selDet68xx.Attribute("composite").SetValue("0");
						}
					}
				}
				else
				{
					if (strDetLoc == "F")
					{
						bNoDet[0] = false;
					}
					else if (strDetLoc == "B")
					{
						bNoDet[1] = false;
					}
				}
				// Set for every report configuration command, whatever its type; it makes the code
				// below write the type name and return instead of copying an attribute.
				bDetectorIsOffButReported = true;
			}

			//get the flag set from "detector report configuration"
			strDetLoc = selIqElem.Attribute("iq_detector_id").ToString();
			// A report with type "15" has just set this flag, so it returns here and the type name
			// below is never written for it.
			if (strDetLoc == "F")
			{
				if (bNoDet[0])
				{
					return;
				}
			}
			else if (strDetLoc == "B")
			{
				if (bNoDet[1])
				{
					return;
				}
			}

			// Create the xpath to get the GC detector's type
			if (strDetLoc == "F")
			{
				// The type name always comes from the method's report configuration for this
				// location, not from the element being copied; the id must be F or B here, or
				// selDet68xx is never assigned a report node.
				strBldDetector.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_detector_report_configuration_cmd[@iq_detector_id='F']", strGCMthName);
				selDet68xx = m_docBlackBoard.GetDocSelection(strBldDetector.ToString());	
			}
			else if (strDetLoc == "B")
			{
				strBldDetector.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_detector_report_configuration_cmd[@iq_detector_id='B']", strGCMthName);
				selDet68xx = m_docBlackBoard.GetDocSelection(strBldDetector.ToString());	
			}
			//get the detector type from the GC detector's configuration
			strDetOn = selDet68xx.Attribute("iq_detector_type").ToString();
			strBldDetector.Remove(0, strBldDetector.Length);
			// The reported type is masked to its low six bits before the switch, while the default
			// case uses the raw text; for example "72" masks to 8, which has no member, so the
			// name becomes Type_72.
			i = int.Parse (strDetOn, NumberStyles.Number);
			i &= DET_MASK;
			switch ((DET_TYPE)i)
			{
				case DET_TYPE.FID:
					strBldDetector.Append("Flame_Ionization_Detector");
					break;
				case DET_TYPE.TCD:
					strBldDetector.Append("Thermal_Conductivity_Detector");
					break;
				case DET_TYPE.ECD:
					strBldDetector.Append("Unknown");
					break;
				case DET_TYPE.NPD:
					strBldDetector.Append("Nitrogen_Phosphorous_Detector");
					break;
				case DET_TYPE.FPD:
					strBldDetector.Append("Flame_Photometric_Detector");
					break;
				case DET_TYPE.AIB:
					strBldDetector.Append("Analog_Input_Board");
					break;
				case DET_TYPE.uECD:
					strBldDetector.Append("Electron_Capture_Detector");
					break;
				case DET_TYPE.NO_DET:
					strBldDetector.Append("No_Detector");
					break;
				case DET_TYPE.ELC:
					strBldDetector.Append("Electrometer");
					break;
				case DET_TYPE.SLAVE_FPD:
					strBldDetector.Append("Slave_Flame_Photometric_Detector");
					break;
				default:
					strBldDetector.Append("Type_");
					strBldDetector.Append(strDetOn);
					break;
			}

			// Create the xpath to get the acq detector's type
			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			// The pathway may have been removed or never made, in which case nothing is written.
			if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
			{
				return;
			}
			strBldCurrNode.Append("/Detector");
			selDet68xx = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			strTemp1 = selDet68xx.Attribute("loc").ToString();
			// Only the pathway whose Detector loc matches the command's id receives the value, so
			// front values stay out of back-detector pathways.
			if (strDetLoc == strTemp1)
			{
				// The report configuration writes the type name and composite "0" and stops, so
				// its own iq_detector_type is not copied as a command node.
				if (bDetectorIsOffButReported)
				{
					selDet68xx.Attribute("type").SetValue(strBldDetector.ToString());
					selDet68xx.Attribute("composite").SetValue("0");
					bDetectorIsOffButReported = false;
					return;
				}
				selSub = selDet68xx;

				//Get the Detector report
				selDup = selSub[strCmd];
				selDup.Attribute("loc").SetValue(strDetLoc);
				selDup.Attribute ("index_attribute").SetValue ("iq_detector_id");
				// The command node is reached through the indexer, so each attribute of one
				// command lands on the same node, keyed by iq_detector_id.
				strDetOn = selIqElem.Attribute(strAttrName).ToString();
				selDup.Attribute(strAttrName).SetValue(strDetOn);
			}
		}
		/// <summary>
		/// Copies one column attribute under the pathway's Column/&lt;command&gt; node when the
		/// command's iq_column_id equals the Column loc. The configuration command also decides
		/// whether the column exists and names the column type from the method's description
		/// metadata.
		/// </summary>
		void ColumnSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub, selDup;

			//the strings passed are the entire attribute string
			//or the attribute name as they should appear at the
			//destination.

			string strTemp1,strCurrColID, strP1, strP2, strP3, strCurrValue = "";
			StringBuilder strBldCurrNode = new StringBuilder();
			StringBuilder strBldXpath = new StringBuilder();
			int i;
			bool bRewriteColumnType = false;
			AgXMLDocSelection selIQColumn;

			//the only way we know if a column exists is from the presence of
			//the column length, the diameter, and film thickness
			//so when the column length is processed, we store the knowledge
			//of the column's existance
			if (strCmd == "iq_column_configuration_cmd")
			{
				strCurrColID = selIqElem.Attribute("iq_column_id").ToString();
				i = int.Parse(strCurrColID, NumberStyles.Number);
				strP1 =  selIqElem.Attribute("iq_col_length").ToString();
				strP2 =  selIqElem.Attribute("iq_col_diameter").ToString();
				strP3 =  selIqElem.Attribute("iq_col_film_thickness").ToString();
				// A column counts as possibly absent only when length, diameter and film thickness
				// are exactly "0.0", "0.00" and "0.0" as text; "0" or "0.000" would not match.
				// Even then it is flagged absent only when its TMax metadata reads "0".
				if ((strP1 == "0.0")&&(strP2 == "0.00")&&(strP3 == "0.0"))
				{
					if (strCurrColID == "1")
					{
						strBldXpath.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_idx_column1_TMax_cmd", strGCMthName);
					}
					else if (strCurrColID == "2")
					{
						strBldXpath.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_idx_column2_TMax_cmd", strGCMthName);
					}
					if (m_docBlackBoard.Exists (strBldXpath.ToString()))
					{
						selIQColumn = m_docBlackBoard.GetDocSelection(strBldXpath.ToString());
						strCurrValue = selIQColumn.Attribute("iq_idx_column" + strCurrColID + "_TMax").ToString();
					}
					// If the TMax node is missing, strCurrValue stays empty and the flag keeps its
					// earlier value, which starts out false.
					if (strCurrValue == "0")
					{
						bNoColumn[i - 1] = true;
					}
				}
				else
				{
					// Any nonzero dimension marks the column present again, clearing a flag left
					// by an earlier configuration.
					bNoColumn[i-1] = false;
				}
			}

			//use the column bools set during "column configuration"
			strCurrColID = selIqElem.Attribute("iq_column_id").ToString();
			i = int.Parse(strCurrColID, NumberStyles.Number);
			// Every column command is dropped while its column is flagged absent; ids other than 1
			// and 2 throw IndexOutOfRangeException here.
			if (bNoColumn[i-1])
				return;

			strBldCurrNode.Append(strDest);
			strBldCurrNode.Append("/Column");
			if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
			{
				return;
			}
			selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			// A shared MSD pathway can hold several Column children; then the loc of the first one
			// decides whether this command belongs here.
			if (selSub.Size() > 1)
			{
				strTemp1 = selSub[1].Attribute("loc").ToString();
			}
			else
			{
				strTemp1 = selSub.Attribute("loc").ToString();
			}
			//get the id of the existing node in the blackboard
			//if its the same as the one we have, add the sub element
			if (strTemp1 == strCurrColID)
			{
				// Only the configuration command rewrites the column type, using the method's
				// description for this column, or Undefined_Column1_Name when the description node
				// does not exist.
				if (strCurrColID == "1")
				{
					if (strCmd == "iq_column_configuration_cmd")
					{
						strBldXpath.Remove(0, strBldXpath.Length);
						strBldXpath.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_idx_column1_szDescription_cmd", strGCMthName);
						if (m_docBlackBoard.Exists (strBldXpath.ToString()))
						{
							selIQColumn = m_docBlackBoard.GetDocSelection(strBldXpath.ToString());
							strTemp1 = selIQColumn.Attribute("iq_idx_column1_szDescription").ToString();
						}
						else
						{
							strTemp1 = "Undefined_Column1_Name";
						}
						bRewriteColumnType = true;
					}
				}
				else if (strCurrColID == "2")
				{
					if(strCmd == "iq_column_configuration_cmd")
					{
						strBldXpath.Remove(0, strBldXpath.Length);
						strBldXpath.AppendFormat("AgEMRoot/Platforms/G2070/Source/ConcreteMethod/Directory/iq_cfg[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']/iq_idx_column2_szDescription_cmd", strGCMthName);
						if (m_docBlackBoard.Exists (strBldXpath.ToString()))
						{
							selIQColumn = m_docBlackBoard.GetDocSelection(strBldXpath.ToString());
							strTemp1 = selIQColumn.Attribute("iq_idx_column2_szDescription").ToString();
						}
						else
						{
							strTemp1 = "Undefined_Column2_Name";
						}
						bRewriteColumnType = true;
					}
				}
				if (bRewriteColumnType)
				{
					// The iq_column_configuration_cmd could direct us to write the column type once
					// only, so do it here (otherwise, the column type attribute would just get rewritten
					// as blank, or as undefined column name (which is not the same thing!)
					if (strTemp1.Length == 0)
					{
						// An empty description gives the type Capillary, while a missing
						// description node gives the Undefined name chosen above.
						selSub.Attribute("type").SetValue("Capillary");
					}
					else
					{
						selSub.Attribute("type").SetValue(strTemp1);
					}
					selSub.Attribute("composite").SetValue("0");
				}
				//Get the value of the column length or diameter or temp
				selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selSub = selDup[strCmd];
				selSub.Attribute("loc").SetValue(strCurrColID);
				selSub.Attribute ("index_attribute").SetValue ("iq_column_id");
				strCurrValue = selIqElem.Attribute(strAttrName).ToString();
				selSub.Attribute(strAttrName).SetValue(strCurrValue);
			}
		}
		/// <summary>
		/// Copies one oven attribute under the pathway's Oven/&lt;command&gt; node. The oven report
		/// configuration only tags the Oven node with type Oven and composite "0" and returns, so
		/// its own values are not copied. Oven values carry no location or flag, so every pathway
		/// receives them.
		/// </summary>
		void OvenSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub=new AgXMLDocSelection(), selDup=new AgXMLDocSelection();
			string strTemp1;
			StringBuilder strBldCurrNode = new StringBuilder();
			bool bOven68xx = false;
			StringBuilder strBldCurrValue = new StringBuilder();
			// output the report config settings
			if (strCmd == "iq_oven_report_configuration_cmd")
			{
				strBldCurrValue.Append("Oven");
				bOven68xx = true;
			}

			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			selSub = selDup ["Oven"];
			// The report configuration returns right after tagging the node; no command node is
			// made for it.
			if (bOven68xx)
			{
				selSub.Attribute("type").SetValue(strBldCurrValue.ToString());
				selSub.Attribute("composite").SetValue("0");
				return;
			}
			selDup = selSub;
			// No loc or index_attribute is written, unlike the other blocks, since there is a
			// single oven.
			selSub = selDup [strCmd];
			//Get the attribute 
			strTemp1 = selIqElem.Attribute(strAttrName).ToString();
			selSub.Attribute(strAttrName).SetValue(strTemp1);
		}
		/// <summary>
		/// Copies one valve attribute under the pathway's Valve&lt;id&gt;/&lt;command&gt; node. The
		/// configuration call for iq_valve_type sets the bNoValve flag and the valve's type name;
		/// every later command for a flagged valve is dropped.
		/// </summary>
		void ValveSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub = null, selDup;
			string strTemp1;
			string strTemp2, strId;
			StringBuilder strBldCurrNode = new StringBuilder();
			int i;
			VLV_TYPE vlvType;
			StringBuilder strBldCurrValue = new StringBuilder();
			bool bPutValveType = false;

			//get the id from the valve
			strId = selIqElem.Attribute("iq_valve_id").ToString();
			// Scope out its existance from the type
			i = int.Parse(strId, NumberStyles.Number);
			// For example valve id "3" with type "2" clears bNoValve[2] and names Valve3
			// Gas_Sampling; type "0" or "6" sets the flag instead, and this call returns without
			// writing.
			if(strCmd == "iq_valve_configuration_cmd")
			{
				strTemp2 = selIqElem.Attribute("iq_valve_type").ToString();
				if(strCmd == "iq_valve_configuration_cmd" && strAttrName == "iq_valve_type")
				{
					strTemp1 = selIqElem.Attribute("iq_valve_type").ToString();
					if( strTemp1 == "0" || strTemp1 == "6" )
					{
						bNoValve[i-1] = true;
					}
					else
					{
						bNoValve[i-1] = false;
						vlvType = (VLV_TYPE)int.Parse (strTemp1, NumberStyles.Number);
						strBldCurrValue.Remove(0, strBldCurrValue.Length);
						switch (vlvType)
						{
							case VLV_TYPE.NO_VALVE:
								strBldCurrValue.Append("No_Valve");
								break;
							case VLV_TYPE.MULTIPOSITION:
								strBldCurrValue.Append("Multiposition");
								break;
							case VLV_TYPE.GAS_SAMPLING:
								strBldCurrValue.Append("Gas_Sampling");
								break;
							case VLV_TYPE.SWITCHING:
								strBldCurrValue.Append("Switching");
								break;
							case VLV_TYPE.OTHER:
								strBldCurrValue.Append("Other");
								break;
							case VLV_TYPE.REMOTE_START:
								strBldCurrValue.Append("Remote_Start");
								break;
							default:
								strBldCurrValue.Append("Unknown");
								break;
						}
						bPutValveType = true;
					}
				}
			}

			// Valve ids outside 1 to 8 throw IndexOutOfRangeException here; a flagged valve gets
			// none of its commands copied.
			if (bNoValve [i-1])
			{
				return;
			}
			strBldCurrNode = new StringBuilder();
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			strId = selIqElem.Attribute("iq_valve_id").ToString();
			//Get the Valve 
			selSub = selDup ["Valve" + strId];
			if (bPutValveType)
			{
				selSub.Attribute("type").SetValue(strBldCurrValue.ToString());
				selSub.Attribute("composite").SetValue("0");
			}
			selDup = selSub;
			selSub = selDup[strCmd];
			selSub.Attribute("loc").SetValue(strId);
			selSub.Attribute ("index_attribute").SetValue ("iq_valve_id");
			strTemp1 = selIqElem.Attribute(strAttrName).ToString();
			selSub.Attribute(strAttrName).SetValue(strTemp1);
		}
		/// <summary>
		/// Copies one pneumatic aux attribute under
		/// Pneumatic_Aux/Pneumatic_Aux&lt;id&gt;/&lt;command&gt; for channel ids 3 to 5. The
		/// channel report sets the bNoAux flags and collects the names of channels in use, and any
		/// channel 5 command writes those names as the Pneumatic_Aux type with composite "1".
		/// </summary>
		void PneumaticAuxSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub, selDup;
			string strOn, strId;
			StringBuilder strBldCurrNode = new StringBuilder();
			StringBuilder strBldCurrValue = new StringBuilder();
			strId = selIqElem.Attribute ("iq_channel_id").ToString();
			int i = int.Parse (strId, NumberStyles.Number);
			// Channel 3's report starts a new collection of channel names; without it, names from
			// the previous pathway would still be in the builder.
			if (i == 3)
			{
				//must be the first one
				//clear out any of the need for this
				if (strAttrName == "iq_pneu_aux_pressure")
				{
					strAllPneuAuxes.Remove(0, strAllPneuAuxes.Length);
				}
			}
			if (strCmd == "iq_channel_report_configuration_cmd")
			{
				strOn = selIqElem.Attribute ("iq_pneu_aux_pressure").ToString();
				// Pressure "0" flags the channel as unused; any other value creates its
				// Pneumatic_AuxN child with type Pneumatic_Aux and adds its name to the
				// collection.
				if (strOn == "0")
				{
					bNoAux[i - 3] = true;
				}
				else
				{
					bNoAux [i - 3] = false;
					strBldCurrNode.Remove(0, strBldCurrNode.Length);
					strBldCurrNode.Append(strDest);
					selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
					selSub = selDup ["Pneumatic_Aux"];
					//Get the Loc
					strBldCurrValue.AppendFormat ("Pneumatic_Aux{0}", strId);
					selDup = selSub;
					selSub = selDup [strBldCurrValue.ToString()];
					selSub.Attribute ("type").SetValue ("Pneumatic_Aux");
					//this is for pneu and therm aux
					if (strAllAuxes.Length != 0)
					{
						strAllAuxes.Append("\n");
					}
					// Names are appended with no separator; for example channels 3 and 5 in use
					// give Pneumatic_Aux3Pneumatic_Aux5.
					strAllPneuAuxes.Append (strBldCurrValue);
				}
			}
			// This runs for every command of channel 5, not only its report, so the combined type
			// is rewritten each time; an empty collection leaves the Pneumatic_Aux type untouched
			// and returns.
			if (i == 5)
			{
				//must be the second one - the last one in the list
				//was there anything worth echoing at all?
				if (strAllPneuAuxes.Length == 0)
				{
					return;
				}
				strBldCurrNode.Remove(0, strBldCurrNode.Length);
				strBldCurrNode.Append(strDest);
				selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				selSub = selDup ["Pneumatic_Aux"];
				selSub.Attribute ("type").SetValue (strAllPneuAuxes.ToString());
				selSub.Attribute ("composite").SetValue ("1");
			}
			// The report command itself is never copied as a command node, and flagged channels
			// get none of their commands.
			if (bNoAux [i - 3] || (strCmd == "iq_channel_report_configuration_cmd"))
			{
				return;
			}
			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			selSub = selDup ["Pneumatic_Aux"];
			strBldCurrValue.Remove(0, strBldCurrValue.Length);
			strBldCurrValue.AppendFormat ("Pneumatic_Aux{0}", strId);
			selDup = selSub;
			selSub = selDup [strBldCurrValue.ToString()];
			selDup = selSub;
			selSub = selDup [strCmd];
			//Get the Loc
			selSub.Attribute("loc").SetValue(strId);
			selSub.Attribute("index_attribute").SetValue("iq_channel_id");
			strId = selIqElem.Attribute(strAttrName).ToString();
			selSub.Attribute(strAttrName).SetValue(strId);
		}
		/// <summary>
		/// Copies one thermal aux attribute under Thermal_Aux&lt;id&gt;/&lt;command&gt; for aux ids
		/// 1 and 2. The zone report sets the bNoThermAux flag and the aux type name, and later
		/// commands for a flagged aux are dropped.
		/// </summary>
		void ThermalAuxSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest)
		{
			AgXMLDocSelection selSub, selDup;
			string strOn, strId;
			StringBuilder strBldCurrNode = new StringBuilder();
			StringBuilder strBldCurrValue = new StringBuilder();
			bool bPutAuxType = false;
			StringBuilder strTemp1 = new StringBuilder();
			// Find the thermal aux id
			strId = selIqElem.Attribute("iq_aux_id").ToString();
			int i = int.Parse (strId, NumberStyles.Number);
			if (strCmd == "iq_zone_report_configuration_cmd")
			{
				strOn = selIqElem.Attribute("iq_therm_aux_type").ToString();
				// Skip zones with no aux installed
				if (strOn == "4")
				{
					// Aux type "4" means no aux is installed, so the aux and its later commands
					// are skipped.
					bNoThermAux[i -1] = true;
				}
				else if (strOn == "2" && strDest.IndexOf("MSD") == -1)
				{
					//skip the "MSD" thermal aux if it is not in an MSD configuration
					bNoThermAux[i -1] = true;
				}
				else
				{
					// For example aux id "1" with type "5" clears bNoThermAux[0] and names
					// Thermal_Aux1 Cryo_Focus_Unit; an unmatched type such as "9" gives Type_9.
					bNoThermAux[i -1] = false;
					TAUX_TYPE auxType = (TAUX_TYPE)int.Parse (strOn, NumberStyles.Number);
					strTemp1.Remove(0, strTemp1.Length);
					// Convert aux type to name
					switch (auxType)
					{
						case TAUX_TYPE.VLV_BOX:
							strTemp1.Append("Valve_Box");
							break;
						case TAUX_TYPE.UNKNOWN_AUX:
							strTemp1.Append("Unknown_Aux");
							break;
						case TAUX_TYPE.MSD_AUX:
							strTemp1.Append("MSD_Transfer_Line");
							break;
						case TAUX_TYPE.AED_AUX:
							strTemp1.Append("AED_Transfer_Line");
							break;
						case TAUX_TYPE.NO_AUX:
							strTemp1.Append("No_Aux_Installed");
							break;
						case TAUX_TYPE.CRYO_TRAP:
							strTemp1.Append("Cryo_Focus_Unit");
							break;
						case TAUX_TYPE.NI_CAT:
							strTemp1.Append("Nickel_Catalyst");
							break;
						case TAUX_TYPE.FPD_AUX:
							strTemp1.Append("FPD_Transfer_Line");
							break;
						default:
							strTemp1.Remove(0, strTemp1.Length);
							strTemp1.AppendFormat ("Type_{0}",strOn);
							break;
					}
					bPutAuxType = true;
				}
			}
			// Aux ids outside 1 and 2 throw IndexOutOfRangeException here.
			if (bNoThermAux[i-1])
			{
				return;
			}
			strBldCurrNode = new StringBuilder();
			strBldCurrNode.Append(strDest);
			selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			strId = selIqElem.Attribute("iq_aux_id").ToString();
			// The aux node is named by appending the id, for example Thermal_Aux1, and the type is
			// written only by the zone report call.
			selSub = selDup["Thermal_Aux" + strId];
			if (bPutAuxType)
			{
				selSub.Attribute ("type").SetValue (strTemp1.ToString());
				selSub.Attribute ("composite").SetValue ("0");
			}
			selDup = selSub;
			selSub = selDup[strCmd];
			selSub.Attribute("loc").SetValue(strId);
			selSub.Attribute("index_attribute").SetValue("iq_aux_id");
			strId = selIqElem.Attribute(strAttrName).ToString();
			selSub.Attribute(strAttrName).SetValue(strId);

		}
		/// <summary>
		/// Copies one inlet attribute under the pathway's Inlet/&lt;command&gt; node when the
		/// command's iq_inlet_id equals the Inlet loc. The inlet report configuration also sets the
		/// bNoInlet flags and replaces the Inlet type with the inlet model name.
		/// </summary>
		void InletSetpoints (AgXMLDocSelection selIqElem, string strCmd, string strAttrName, string strDest, bool isSource)
		{
			AgXMLDocSelection selSub, selDup;
			string strLoc, strId, strCurrNodeAttrValue;
			StringBuilder strBldCurrNode = new StringBuilder();
			StringBuilder strBldXPath = new StringBuilder();
			StringBuilder strBldInletTypes = new StringBuilder();
			bool bPutInletType = false;
			if (strCmd == @"iq_inlet_report_configuration_cmd")
			{
				strLoc = selIqElem.Attribute("iq_inlet_id").ToString();
				strId = selIqElem.Attribute("iq_inlet_type").ToString();
				// Type "8" means no inlet: the flag for F or B is set, and an existing Inlet with
				// an empty type is marked Not_Installed.
				if (strId == "8")
				{ // no inlets
					if (strLoc == "F")
					{
						bNoInlet[0] = true;
					}
					else if (strLoc == "B")
					{
						bNoInlet[1] = true;
					}
					strBldCurrNode.Remove(0, strBldCurrNode.Length);
					strBldCurrNode.Append(strDest);
					strBldCurrNode.Append("/Inlet");
					if (m_docBlackBoard.Exists(strBldCurrNode.ToString()))
					{
						selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
						strCurrNodeAttrValue = selDup.Attribute("type").ToString();
						if (strCurrNodeAttrValue == "")
						{
							selDup.Attribute("type").SetValue("Not_Installed");
							selDup.Attribute("composite").SetValue("0");
						}
					}
				}
				else
				{
					if (strLoc == "F")
					{
						bNoInlet[0] = false;
					}
					else if (strLoc == "B")
					{
						bNoInlet[1] = false;
					}
					// For example type "2" gives Split_Splitless_Inlet, "13" gives
					// Simulated_Distillation_Inlet and "14" gives PTV_Inlet; manual variants share
					// their base name, and 9 to 11 give Type_9 to Type_11.
					int nInlet = int.Parse (strId, NumberStyles.Number);
					strBldInletTypes.Remove(0, strBldInletTypes.Length);
					switch ((INLET_TYPE)nInlet)
					{
						case INLET_TYPE.PP:
						case INLET_TYPE.MANUAL_PP:
							strBldInletTypes.Append("Purge_Packed_Inlet");
							break;
						case INLET_TYPE.COC:
						case INLET_TYPE.MANUAL_COC:
							strBldInletTypes.Append("Cool_On_Column_Inlet");
							break;
						case INLET_TYPE.SS:
						case INLET_TYPE.MANUAL_SS:
							strBldInletTypes.Append("Split_Splitless_Inlet");
							break;
						case INLET_TYPE.PTV:
						case INLET_TYPE.CIS4:
						case INLET_TYPE.CIS3:
							strBldInletTypes.Append("PTV_Inlet");
							break;
						case INLET_TYPE.UNKNOWN_INLET:
							strBldInletTypes.Append("Unknown_Inlet");
							break;
						case INLET_TYPE.NO_INLET:
							strBldInletTypes.Append("No_Inlet");
							break;
						case INLET_TYPE.SIMDIST:
							strBldInletTypes.Append("Simulated_Distillation_Inlet");
							break;
						case INLET_TYPE.JIB:
							strBldInletTypes.Append("Secondary_Standard_IQ_Manifold_Inlet");
							break;
						case INLET_TYPE.VOLATILES:
							strBldInletTypes.Append("Volatiles_Interface");
							break;
						default:
							strBldInletTypes.Append("Type_");
							strBldInletTypes.Append(strId);
							break;
					}
					bPutInletType = true;
				}
			}
			// A report with type "8" has just set the flag, so it returns here; ids other than F
			// and B have no flag and go on to the loc comparison.
			strLoc = selIqElem.Attribute("iq_inlet_id").ToString();
			if (strLoc == "F")
			{
				if (bNoInlet[0])
				{
					return;
				}
			}
			else if (strLoc == "B")
			{
				if (bNoInlet[1])
				{
					return;
				}
			}
			strBldCurrNode.Remove(0, strBldCurrNode.Length);
			strBldCurrNode.Append(strDest);
			strBldCurrNode.Append("/Inlet");
			if (!m_docBlackBoard.Exists(strBldCurrNode.ToString()))
			{
				return;
			}
			selSub = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
			strCurrNodeAttrValue = selSub.Attribute("loc").ToString();
			// Only the pathway whose Inlet loc equals the command's inlet id is written; pathways
			// fed through a pneumatic aux (loc 3 to 5) do not match F or B.
			if (strCurrNodeAttrValue == strLoc)
			{
				if (bPutInletType)
				{
					selSub.Attribute("type").SetValue(strBldInletTypes.ToString());
					selSub.Attribute("composite").SetValue("0");
				}
				selDup = m_docBlackBoard.GetDocSelection(strBldCurrNode.ToString());
				// The command node is reached through the indexer, so all attributes of one
				// command collect on the same node, keyed by iq_inlet_id.
				selSub = selDup [strCmd];
				selSub.Attribute("loc").SetValue(strLoc);
				selSub.Attribute ("index_attribute").SetValue ("iq_inlet_id");
				strId = selIqElem.Attribute(strAttrName).ToString();
				selSub.Attribute(strAttrName).SetValue(strId);
			}
		}
	}
}
