/*
 * A wizard step that collects a solvent, a boiling-point class, the injection volume and the
 * syringe capacity, and derives an inlet temperature into the shared WizardData. The WizardData
 * constructor fills the boiling-point list, and setting SolventList fills the solvent list.
 * SolventList must be set before SetupGui, because selecting the current solvent indexes that
 * list. Combo events keep m_solvent, m_boilingPoint and the wizard's CurrentSolventID in step with
 * the selections. ExtractData reads the volume and computes the temperature. The parameterless
 * constructor leaves m_wizardData null and the lists unfilled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel.WizardSteps
{
    public class ctlInputParamStep : UserControl 
    {
        /// <summary>
        /// Used as the fallback boiling-point class and as the solvent boiling point when no
        /// solvent name matches.
        /// </summary>
        private const double DEFAULT_BOILING_POINT = 150;
        /// <summary>
        /// These limits match the designer's provider limits until InitializeGui or a syringe
        /// capacity change replaces them with the wizard's values.
        /// </summary>
        private double InjectionVolume_Min = 0.1;
        private double InjectionVolume_Max = 10000;

        private double m_boilingPoint = DEFAULT_BOILING_POINT;
        /// <summary>
        /// Local volume that is used only while the wizard's volume is negative, meaning not yet
        /// set.
        /// </summary>
        private double m_injectionVolume = 50;
        private string m_solvent = string.Empty;
        private WizardData m_wizardData;


        /// <summary>
        /// Boiling-point classes in combo order: the position here equals the combo index that
        /// UpdateCurrentBoilingPoint maps back.
        /// </summary>
        private int[] m_BoilingPointList = new int[] { 100, 150, 200, 250, 300 };
        private global::SolventVentCalculator.Solvent[] m_SolventList;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSupplyInfo;
        private System.Windows.Forms.Label lblBoilingPoint;
        private System.Windows.Forms.Label lblInjectionVolume;
        private System.Windows.Forms.TextBox txtInjectionVolume;
        private System.Windows.Forms.Label lblSolvents;
        private System.Windows.Forms.ComboBox cboSolvents;
        private System.Windows.Forms.Label lblIntro;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.ComboBox cboBoilingPoints;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.TextBox txtSyringeCapacity;
        private System.Windows.Forms.Label lblSyringeCapacity;


        public ctlInputParamStep()
        {
            InitializeComponent();
            // Clears the placeholder item that the designer loaded from resources.
            this.cboSolvents.Items.Clear(); 
            qtyProvider.StartupBinding();
            qtyProvider.SetAllowOverRange(txtInjectionVolume, true);
        }

        public ctlInputParamStep(WizardData wd)
        {
            InitializeComponent();
            
            m_wizardData = wd;
            qtyProvider.StartupBinding();
            qtyProvider.SetAllowOverRange(txtInjectionVolume, true);
            InitializeGui();
        }

        private void InitializeGui()
        {
            this.cboSolvents.Items.Clear(); 

            InjectionVolume_Min = m_wizardData.InjectionVolumeMin;
            InjectionVolume_Max = m_wizardData.InjectionVolumeMax;
            txtInjectionVolume.Text = m_injectionVolume.ToString();
            this.PopulateBoilingPointListUI();
        }

        public void SetupGui() 
        {
            RefreshGui();
        }

        private void RefreshGui()
        {
            qtyProvider.SetRange(txtInjectionVolume, InjectionVolume_Min, InjectionVolume_Max);

            // A negative wizard volume keeps the local value, capped at the maximum only: a local
            // value of 50 with a maximum of 10 becomes 10. It is not raised to the minimum.
            if (m_wizardData.InjectionVolume < 0)
            {
                m_injectionVolume = Math.Min(InjectionVolume_Max, m_injectionVolume);
            }
            else
            {
                m_injectionVolume = m_wizardData.InjectionVolume;
            }
            
            qtyProvider.SetRawValue(txtInjectionVolume, m_injectionVolume);
            qtyProvider.SetRawValue(txtSyringeCapacity, m_wizardData.SyringeCapacity);
            UpdateSolventSelected();
            UpdateBoilingPointSelected();
        }

        public string Solvent {
            get { return m_solvent; }
            set { m_solvent = value; }
        }

        public SolventVentCalculator.Solvent[] SolventList
        {
            get { return m_SolventList; }
            set {
                m_SolventList = value;
                this.PopulateSolventListUI();
            }
        }

        public SolventVentCalculator.SolventEnum CurrentSolvent
        {
            get { return m_wizardData.CurrentSolventID; }
            set {
                m_wizardData.CurrentSolventID = value;
                // The last solvent whose type matches sets the name. If none matches, m_solvent is
                // unchanged.
                for (int i = 0; i < m_SolventList.Length; i++)
                {
                    if (m_wizardData.CurrentSolventID == m_SolventList[i].SolventType)
                    {
                        m_solvent = m_SolventList[i].Name;
                    }
                }
            }
        }


        private void PopulateSolventListUI()
        {
            this.cboSolvents.Items.Clear();
            for (int i = 0; i < m_SolventList.Length; i++)
            {
                this.cboSolvents.Items.Add(m_SolventList[i].Name);
            }
        }

        private void PopulateBoilingPointListUI()
        {
            this.cboBoilingPoints.Items.Clear();
            for (int i = 0; i < m_BoilingPointList.Length; i++)
            {
                this.cboBoilingPoints.Items.Add(m_BoilingPointList[i].ToString() + " " + Agilent.Analytical.GC7890.u18N.degC);
            }
        }

        private void UpdateBoilingPointSelected()
        {
            // FindString does a prefix match, so 150 finds "150 °C" at index 1. A result of -1
            // (not found) selects index 0, the 100 class.
            int index = this.cboBoilingPoints.FindString(m_boilingPoint.ToString());
            this.cboBoilingPoints.SelectedIndex = (index > 0) ? index : 0;
            Console.WriteLine("ctlInputParamStep.UpdateBoilingPointSelected: The selected Boiling Point is {0} at index {1}", m_boilingPoint, this.cboBoilingPoints.SelectedIndex);
        }

        private void UpdateCurrentBoilingPoint()
        {
            int index = this.cboBoilingPoints.SelectedIndex;
            // With no selection, the default class text is looked up: index 1 gives 150. If no
            // item matches, the index stays -1 and m_boilingPoint is unchanged.
            index = (this.cboBoilingPoints.SelectedIndex >= 0) ? this.cboBoilingPoints.SelectedIndex : this.cboBoilingPoints.FindString(DEFAULT_BOILING_POINT.ToString());
            for (int i = 0; i < m_BoilingPointList.Length; i++)
            {
                if (index == i)
                {
                    m_boilingPoint = m_BoilingPointList[i];
                }
            }
            Console.WriteLine("ctlInputParamStep.UpdateCurrentBoilingPoint: The current boiling point is {0}", m_boilingPoint);
        }

        private void UpdateCurrentSolvent()
        {
            for (int i = 0; i < m_SolventList.Length; i++)
            {
                // Names are matched exactly against the list; without a match, CurrentSolventID
                // keeps its earlier value.
                if (m_solvent == m_SolventList[i].Name)
                {
                    m_wizardData.CurrentSolventID = m_SolventList[i].SolventType;
                }
            }
            Console.WriteLine("ctlInputParamStep.UpdateCurrentSolvent: The current solvent enum is {0}", m_wizardData.CurrentSolventID);
        }

        private void UpdateSolventSelected()
        {
            // The enum's numeric value is used as the combo index, so the solvent list must be
            // ordered so that each position equals its enum value.
            int index = (int)m_wizardData.CurrentSolventID;
            this.cboSolvents.SelectedIndex =  (index > 0) ? index : 0; 
            Console.WriteLine("ctlInputParamStep.UpdateCurrentSolvent: The current solvent is {0} at index {1}", m_wizardData.CurrentSolventID, this.cboSolvents.SelectedIndex);
        }

        /// <summary>
        /// The solvent's own boiling point is lowered by 10, and by a further (300 − class)/4 for
        /// classes below 300. For example, a solvent at 80 with class 200 gives 80 − 10 − 25 = 45,
        /// and with class 150 gives 32.5, which rounds to 30.
        /// </summary>
        private double ComputeInletTemperature()
        {
            double boilingPoint = DEFAULT_BOILING_POINT;
            double ComputedInletTemp = DEFAULT_BOILING_POINT;
            Console.WriteLine("ctlInputParamStep.ComputeInletTemperature: The current solvent is {0}", m_wizardData.CurrentSolventID);
            for (int i = 0; i < m_SolventList.Length; i++)
            {
                if (m_solvent == m_SolventList[i].Name)
                {
                    boilingPoint = m_SolventList[i].BoilingPoint;
                }
            }
            if (m_boilingPoint > 299)
            {
                ComputedInletTemp = boilingPoint - 10;
            }
            else
            {
                ComputedInletTemp = boilingPoint - 10 - (300 - m_boilingPoint) / 4;
            }

            return RoundToNearest(ComputedInletTemp, 5);
        }

        public void ExtractData()
        {
            // The volume is read before the temperature is computed and both are stored, so the
            // wizard data reflects the box as it stands now.
            m_injectionVolume = qtyProvider.GetRawValue(txtInjectionVolume);
            m_wizardData.InletTemperature = ComputeInletTemperature();
            m_wizardData.InjectionVolume = m_injectionVolume;
        }


        private void cboSolvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboSolvents_SelectedIndexChanged: Entered");
            // The selected item's text is the solvent name, which UpdateCurrentSolvent maps back
            // to the enum. Validated repeats the same update.
            m_solvent = this.cboSolvents.SelectedItem.ToString();
            UpdateCurrentSolvent();
        }

        private void cboSolvents_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboSolvents_Validating: Entered");

        }

        private void cboSolvents_Validated(object sender, EventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboSolvents_Validated: Entered");
            m_solvent = this.cboSolvents.SelectedItem.ToString();
            UpdateCurrentSolvent();
        }

        private void cboBoilingPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboBoilingPoints_SelectedIndexChanged: Entered");
            UpdateCurrentBoilingPoint();
        }

        private void cboBoilingPoints_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboBoilingPoints_Validating: Entered");
        }

        private void cboBoilingPoints_Validated(object sender, EventArgs e)
        {
            Console.WriteLine("ctlInputParamStep.cboBoilingPoints_Validated: Entered");
            UpdateCurrentBoilingPoint();
        }
        private double RoundToNearest(double Value, double Precision)
        {
            // Truncates toward zero to a multiple of Precision: 47.9 becomes 45, and -7 becomes
            // -5.
            return Math.Truncate(Value / Precision) * Precision;
        }

        private void txtSyringeCapacity_Validated(object sender, EventArgs e)
        {
            // The new capacity is stored first, then the volume limits are read back from the
            // wizard data. RefreshGui reapplies the limits and reloads every field, so a volume
            // typed but not yet extracted is replaced by the wizard's stored value, or by the
            // capped local one.
            m_wizardData.SyringeCapacity = qtyProvider.GetRawValue(this.txtSyringeCapacity);
            InjectionVolume_Min = m_wizardData.InjectionVolumeMin;
            InjectionVolume_Max = m_wizardData.InjectionVolumeMax;
            this.RefreshGui();
         }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos receive resource items here that are cleared and replaced at runtime. The
        /// constructors allow the injection volume to go over range despite the 10000 limit set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInputParamStep));
            this.lblSupplyInfo = new System.Windows.Forms.Label();
            this.lblBoilingPoint = new System.Windows.Forms.Label();
            this.lblInjectionVolume = new System.Windows.Forms.Label();
            this.txtInjectionVolume = new System.Windows.Forms.TextBox();
            this.lblSolvents = new System.Windows.Forms.Label();
            this.cboSolvents = new System.Windows.Forms.ComboBox();
            this.lblIntro = new System.Windows.Forms.Label();
            this.lblSkip = new System.Windows.Forms.Label();
            this.cboBoilingPoints = new System.Windows.Forms.ComboBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtSyringeCapacity = new System.Windows.Forms.TextBox();
            this.lblSyringeCapacity = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSupplyInfo
            // 
            resources.ApplyResources(this.lblSupplyInfo, "lblSupplyInfo");
            this.lblSupplyInfo.Name = "lblSupplyInfo";
            // 
            // lblBoilingPoint
            // 
            resources.ApplyResources(this.lblBoilingPoint, "lblBoilingPoint");
            this.lblBoilingPoint.Name = "lblBoilingPoint";
            // 
            // lblInjectionVolume
            // 
            resources.ApplyResources(this.lblInjectionVolume, "lblInjectionVolume");
            this.lblInjectionVolume.Name = "lblInjectionVolume";
            // 
            // txtInjectionVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtInjectionVolume, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            resources.ApplyResources(this.txtInjectionVolume, "txtInjectionVolume");
            this.qtyProvider.SetMaximumValue(this.txtInjectionVolume, 10000);
            this.qtyProvider.SetMinimumValue(this.txtInjectionVolume, 0.1);
            this.txtInjectionVolume.Name = "txtInjectionVolume";
            // 
            // lblSolvents
            // 
            resources.ApplyResources(this.lblSolvents, "lblSolvents");
            this.lblSolvents.Name = "lblSolvents";
            // 
            // cboSolvents
            // 
            this.cboSolvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSolvents.FormattingEnabled = true;
            this.cboSolvents.Items.AddRange(new object[] {
            resources.GetString("cboSolvents.Items")});
            resources.ApplyResources(this.cboSolvents, "cboSolvents");
            this.cboSolvents.Name = "cboSolvents";
            this.cboSolvents.SelectedIndexChanged += new System.EventHandler(this.cboSolvents_SelectedIndexChanged);
            this.cboSolvents.Validating += new System.ComponentModel.CancelEventHandler(this.cboSolvents_Validating);
            this.cboSolvents.Validated += new System.EventHandler(this.cboSolvents_Validated);
            // 
            // lblIntro
            // 
            resources.ApplyResources(this.lblIntro, "lblIntro");
            this.lblIntro.Name = "lblIntro";
            // 
            // lblSkip
            // 
            resources.ApplyResources(this.lblSkip, "lblSkip");
            this.lblSkip.Name = "lblSkip";
            // 
            // cboBoilingPoints
            // 
            this.cboBoilingPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoilingPoints.FormattingEnabled = true;
            this.cboBoilingPoints.Items.AddRange(new object[] {
            resources.GetString("cboBoilingPoints.Items")});
            resources.ApplyResources(this.cboBoilingPoints, "cboBoilingPoints");
            this.cboBoilingPoints.Name = "cboBoilingPoints";
            this.cboBoilingPoints.SelectedIndexChanged += new System.EventHandler(this.cboBoilingPoints_SelectedIndexChanged);
            this.cboBoilingPoints.Validating += new System.ComponentModel.CancelEventHandler(this.cboBoilingPoints_Validating);
            this.cboBoilingPoints.Validated += new System.EventHandler(this.cboBoilingPoints_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtSyringeCapacity
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSyringeCapacity, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            resources.ApplyResources(this.txtSyringeCapacity, "txtSyringeCapacity");
            this.qtyProvider.SetMaximumValue(this.txtSyringeCapacity, 10000);
            this.qtyProvider.SetMinimumValue(this.txtSyringeCapacity, 0.1);
            this.txtSyringeCapacity.Name = "txtSyringeCapacity";
            this.txtSyringeCapacity.Validated += new System.EventHandler(this.txtSyringeCapacity_Validated);
            // 
            // lblSyringeCapacity
            // 
            resources.ApplyResources(this.lblSyringeCapacity, "lblSyringeCapacity");
            this.lblSyringeCapacity.Name = "lblSyringeCapacity";
            // 
            // ctlInputParamStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSyringeCapacity);
            this.Controls.Add(this.lblSyringeCapacity);
            this.Controls.Add(this.cboBoilingPoints);
            this.Controls.Add(this.lblSkip);
            this.Controls.Add(this.lblIntro);
            this.Controls.Add(this.lblSupplyInfo);
            this.Controls.Add(this.txtInjectionVolume);
            this.Controls.Add(this.cboSolvents);
            this.Controls.Add(this.lblSolvents);
            this.Controls.Add(this.lblInjectionVolume);
            this.Controls.Add(this.lblBoilingPoint);
            this.Name = "ctlInputParamStep";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
