/*
 * Shows a gas chromatograph's components as a checked list and copies each check state into that
 * component's readiness flag. Assigning GC rebuilds the list through SetEditor. Each user check
 * and the Check All button raise OnStateChanged and call Extract. SetEditor and Extract walk the
 * components in the same order and skip the same ones, so an item's index identifies its
 * component. The m_noEvents flag mutes the ItemCheck handler while code changes check states
 * itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
	/// <summary>
	/// Summary description for ReadinessEditor.
	/// </summary>
	public class ReadinessEditor : GCComponentEditor
	{
		#region Private Members

		/// <summary>
		/// True while code sets check states, so the ItemCheck handler returns without notifying or
		/// extracting.
		/// </summary>
		private bool m_noEvents;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblSubtitle;
		private System.Windows.Forms.CheckedListBox chklstComps;
		private System.Windows.Forms.Button btnCheckAll;

		#endregion

		#region Constructor
		public ReadinessEditor()
		{
			InitializeComponent();

			this.btnCheckAll.Click += new EventHandler(this.btnCheckAll_Click);
			this.chklstComps.ItemCheck += new ItemCheckEventHandler(this.chklstComps_ItemCheck);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// WinForms raises ItemCheck before the item's state changes. So the new value is applied
		/// here first, and Extract then reads it rather than the old value.
		/// </summary>
		private void chklstComps_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (m_noEvents)
				return;

			if (e != null) {
				// Applying the state raises ItemCheck again, and the flag stops that nested call
				// from recursing.
				m_noEvents = true;
				this.chklstComps.SetItemCheckState(e.Index, e.NewValue);
				m_noEvents = false;
			}

			// Check All calls this with a null e, which skips the apply step above because that
			// loop has already set every item.
			OnStateChanged(e);
			Extract();
		}

		private void btnCheckAll_Click(object sender, EventArgs e)
		{
			m_noEvents = true;
			bool changed = false;
			for (int n=0; n<this.chklstComps.Items.Count; ++n) {
				// Turns true if any item was unchecked before. For three items with one unchecked,
				// changed ends true and one notification follows the loop instead of one per item.
				changed |= !chklstComps.GetItemChecked(n);
				this.chklstComps.SetItemChecked(n, true);
			}
			m_noEvents = false;

			if (changed)
				chklstComps_ItemCheck(chklstComps, null);
		}
		#endregion

		#region Public Properties (TabItem)
		public override string Label
		{
			get
			{
				return i18N.Readiness;
			}
		}

		/// <summary>
		/// Help topic
		/// </summary>
		public override string HelpTopic
		{
			get
			{
				return "Acquisition/readiness/Readiness.htm";
			}
		}
		#endregion

		#region Public Properties (GCComponentEditor)
		public override GasChromatograph GC
		{
			set
			{
				// The base setter runs before SetEditor, which rebuilds the list from m_GC.
				base.GC = value;
				SetEditor();
			}
		}
		#endregion

		#region Public Methods ( ITabItem )
		public override void Renew()
		{
		}

		public override void EnableEditing(bool bEnabled)
		{
			// Disabling the control also disables the list and the Check All button.
			Enabled = bEnabled;

			base.EnableEditing(bEnabled);
		}

		/// <summary>
		/// Reads items by a running index ix, using the same order and conditions as SetEditor, so
		/// a change to either method must be mirrored in the other. On Model8 no oven item is
		/// added, so index 0 is the first LTM.
		/// </summary>
		public override void Extract()
		{
			int ix = 0;

			if (! Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model8))
				m_GC.Oven.Parameters.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);

			foreach (GCLtm ltm in m_GC.Ltms)
				ltm.MethodLtm.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);

			foreach (GCInlet inlet in m_GC.Inlets)
				inlet.Method.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);

			if (m_GC.QQQ != null)
				m_GC.QQQ.Readiness = this.chklstComps.GetItemChecked(ix++);

			foreach (GCDetector detector in m_GC.Detectors)
				detector.Method.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);

			// Each APC inlet has one item per channel, NumberOfChannels in all.
			foreach (GCApcInlet inlet in m_GC.Apcs) {
				for (int n = 0; n < inlet.NumberOfChannels; n++)
					inlet.ApcMethod(n).DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);
			}

			// A PCM inlet always has two items, channel A and then channel B.
			foreach (GCPcmInlet inlet in m_GC.Pcms) {
				inlet.PcmMethod.ChannelA.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);
				inlet.PcmMethod.ChannelB.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);
			}

			foreach (AuxHeater aux in m_GC.AuxHeaters) {
				// A hidden heater has no list item, so ix does not advance for it.
				if (! aux.HideHeater)
					aux.MethodAuxT.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);
			}

			if (m_GC.ValveBox != null && m_GC.ValveBox.DeterminesReadinessSpecified)
				m_GC.ValveBox.DeterminesReadiness = this.chklstComps.GetItemChecked(ix++);
		}
		#endregion

		#region Helper Members

		/// <summary>
		/// SetItemChecked raises ItemCheck, so events stay muted until the whole list is built.
		/// </summary>
		private void SetEditor()
		{
			chklstComps.Items.Clear();
			m_noEvents = true;

			if (! Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model8))
				AddItem(u18N.OVEN, m_GC.Oven.Parameters.DeterminesReadiness);

			string str;
			foreach (GCLtm ltm in m_GC.Ltms) {
				str = Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model8) ? u18N.LTM : ltm.Name;
				AddItem(string.Format("{0}", str), ltm.MethodLtm.DeterminesReadiness);
			}

			string inletLabel;
			foreach (GCInlet gcInlet in m_GC.Inlets)
			{
				// An inlet with an installable limit of 1 gets the generic inlet label. Otherwise
				// it is labelled by its position.
				inletLabel = (gcInlet.InstallableLimit == 1) ? u18N.INLET : ModulesConfig.InletPosition(gcInlet.Id);
				AddItem(string.Format("{0} ({1})", inletLabel, gcInlet.Name),
									gcInlet.Method.DeterminesReadiness);
			}

			if (m_GC.QQQ != null)
				AddItem(m_GC.QQQ.Description(0), m_GC.QQQ.Readiness);

			foreach (GCDetector detector in m_GC.Detectors)
			{
                AddItem(string.Format("{0} ({1})", ModulesConfig.DetectorPosition(detector.Id),
                                                  detector.Name),
                                    detector.Method.DeterminesReadiness);
			}

			foreach (GCApcInlet inlet in m_GC.Apcs)
				for (int n = 0; n < inlet.NumberOfChannels; n++)
					AddItem(inlet.ChannelName(n), inlet.ApcMethod(n).DeterminesReadiness);

			foreach (GCPcmInlet inlet in m_GC.Pcms) {
				AddItem(inlet.ChannelName(0), inlet.PcmMethod.ChannelA.DeterminesReadiness);
				AddItem(inlet.ChannelName(1), inlet.PcmMethod.ChannelB.DeterminesReadiness);
			}

			string position, heater;
			foreach (AuxHeater aux in m_GC.AuxHeaters) {
				if (! aux.HideHeater) {
                    position = GCLists.PositionIds.Display(aux.HeaterType);
					heater = Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model8) ? position : aux.NameAndType;
					AddItem(heater, aux.MethodAuxT.DeterminesReadiness);
				}
			}
			if (m_GC.ValveBox != null && m_GC.ValveBox.DeterminesReadinessSpecified)
				AddItem(u18N.VALVE_BOX, m_GC.ValveBox.DeterminesReadiness);

			m_noEvents = false;
		}

		private void AddItem(string label, bool value)
		{
			// Items.Add returns the new item's index, which is then used to set its check state.
			chklstComps.SetItemChecked(chklstComps.Items.Add(label), value);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadinessEditor));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblSubtitle = new System.Windows.Forms.Label();
			this.chklstComps = new System.Windows.Forms.CheckedListBox();
			this.btnCheckAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// lblSubtitle
			// 
			resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
			this.lblSubtitle.Name = "lblSubtitle";
			// 
			// chklstComps
			// 
			resources.ApplyResources(this.chklstComps, "chklstComps");
			this.chklstComps.CheckOnClick = true;
			this.chklstComps.FormattingEnabled = true;
			this.chklstComps.Name = "chklstComps";
			// 
			// btnCheckAll
			// 
			resources.ApplyResources(this.btnCheckAll, "btnCheckAll");
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.UseVisualStyleBackColor = true;
			// 
			// ReadinessEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCheckAll);
			this.Controls.Add(this.chklstComps);
			this.Controls.Add(this.lblSubtitle);
			this.Controls.Add(this.lblTitle);
			this.Name = "ReadinessEditor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
