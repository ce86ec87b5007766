/*
 * Shows and edits the makeup flow of a detector without fuel gases, and whether the column gas
 * counts as makeup. SetGasFlows loads a GCDetector's method setpoints into the controls and stores
 * the detector, which OptionChanged, DistributeActuals and ColumnFlowSetpt all read afterwards.
 * GetGasFlows writes the edited state back into a setpoints object. Specialize stores the quantity
 * provider that NumericFormat needs.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using static Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
	/// <summary>
	/// Class controls unfueled detector: design flows, limits, enables valve flows for unfueled detectors.
	/// </summary>
	public partial class UnFueledDetectorFlows : UserControl, IQuantityProvidee
	{
		GCDetector		  m_gcDetector = null;
		DetectorColumnGasUsage m_usage;
		QuantityProvider  m_qtyProvider = null;

		double ColumnFlowSetpt { get { return m_gcDetector.CalculateColumnFlow(); } }

		internal DetectorColumnGasUsage Usage
		{
			get { return m_usage; }
			// Checking the matching radio button fires OptionChanged, which sets Usage again and
			// rebuilds the makeup label and minimum; any value other than AsMakeup checks
			// optExclude.
			set { m_usage = value; (value == DetectorColumnGasUsage.AsMakeup ? optToMakeup : optExclude).Checked = true; }
		}

		public UnFueledDetectorFlows()
		{
			InitializeComponent();

			// The designer's label text is kept in Tag so that OptionChanged can rebuild the label
			// from it each time without stacking suffixes.
			spactMakeupFlow.Tag = spactMakeupFlow.SetpointText;
			spactColumnFlow.Tag = spactColumnFlow.SetpointText;
			optExclude.CheckedChanged += new EventHandler(OptionChanged);
			optToMakeup.CheckedChanged += new EventHandler(OptionChanged);
		}

		private void OptionChanged(object sender, EventArgs e)
		{
			RadioButton btn = sender as RadioButton;
			// Each switch raises CheckedChanged twice, once on the cleared button and once on the
			// checked one; only the checked one acts.
			if (!btn.Checked) return;

			Usage = (btn == optToMakeup) ? DetectorColumnGasUsage.AsMakeup : DetectorColumnGasUsage.UnUsed;
			string s = string.Empty;
			switch (Usage)
			{
				case DetectorColumnGasUsage.UnUsed:
					spactMakeupFlow.SetpointMinimum = 0;
					break;
				case DetectorColumnGasUsage.AsMakeup:
					// In combined mode the makeup minimum is raised to the computed column flow.
					spactMakeupFlow.SetpointMinimum =  ColumnFlowSetpt;
					s = string.Format(" ({0})", i18N.COMBINED);
					break;
				default:
					break;
			}
			spactMakeupFlow.SetpointText = string.Format("{0} ({1}){2}",
				spactMakeupFlow.Tag, GasIds.Display(m_gcDetector.VariableConfiguration.MakeupGas), s);
		}

		internal void SetFlowLimits(DetectorMetadataType detLimits)
		{
			spactMakeupFlow.SetSetpointRange(detLimits.MakeupFlow.Minimum, detLimits.MakeupFlow.Maximum);
		}

		internal void SetGasFlows(GCDetector gcDetector)
		{
			// Both buttons are cleared so that the later Usage assignment always changes a checked
			// state, so OptionChanged runs even when the same option is loaded again.
			optExclude.Checked = optToMakeup.Checked = false;
			m_gcDetector = gcDetector;
			DetectorMethodSetpoints setpoints = m_gcDetector.Method.Setpoints;
			spactMakeupFlow.SetpointTurnedOn = setpoints.Makeup == OnOffState.On;
			spactMakeupFlow.Setpoint = setpoints.MakeupFlow;

			if (m_gcDetector.CheckForCapillaryColumn())
			{
				grpColumnOptions.Enabled = true;
				spactColumnFlow.Visible = true;

				// AsFuel checks optExclude, so OptionChanged then replaces it with UnUsed.
				Usage = setpoints.ConstantTotalFlow ? DetectorColumnGasUsage.AsMakeup :
					(setpoints.ConstantTotalFuelSpecified && setpoints.ConstantTotalFuel ? DetectorColumnGasUsage.AsFuel : DetectorColumnGasUsage.UnUsed);

				spactColumnFlow.SetpointText = string.Format("{0} ({1})", spactColumnFlow.Tag, GasIds.Display(m_gcDetector.GetColumnGas()));
				spactColumnFlow.Setpoint = ColumnFlowSetpt;
			}
			else
			{
				Usage = DetectorColumnGasUsage.UnUsed;
				grpColumnOptions.Enabled = false;
				spactColumnFlow.Visible = false;
			}
		}

		internal void GetGasFlows(DetectorMethodSetpoints setpoints)
		{
			setpoints.Makeup = spactMakeupFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
			setpoints.MakeupFlow = spactMakeupFlow.Setpoint;
			setpoints.ConstantTotalFlow = Usage == DetectorColumnGasUsage.AsMakeup;
			// ConstantTotalFuel is always written as false and marked specified.
			setpoints.ConstantTotalFuel = false;
			setpoints.ConstantTotalFuelSpecified = true;
		}

		internal void DistributeActuals(StatusEx statusEx)
		{
			EPCDetectorStatus detActual = statusEx.status.Detector[m_gcDetector.Id].EPC;
			spactMakeupFlow.Actual = detActual.Makeup_Actual;
			int cid = m_gcDetector.GetConnectedColumn();
			// A negative id means no column is connected, and the column actual is left as it was.
			if (cid >= 0)
			{
				spactColumnFlow.Actual = statusEx.status.ColumnFlow[cid];
			}
		}

		#region IQuantityProvidee Members
		public string NumericFormat
		{
			set
			{
				// Before Specialize has run, the format is ignored.
				if (m_qtyProvider == null)
					return;
				m_qtyProvider.SetNumericFormat(spactMakeupFlow, value);
				m_qtyProvider.SetNumericFormat(spactColumnFlow, value);
			}
		}
		public void Specialize(QuantityProvider qtyProvider, QPInfo info)
		{
			m_qtyProvider = qtyProvider;
			qtyProvider.SetUnitsType(spactMakeupFlow, info.UnitsType);
			qtyProvider.SetUnitsType(spactColumnFlow, info.UnitsType);
		}
		#endregion
	}
}
