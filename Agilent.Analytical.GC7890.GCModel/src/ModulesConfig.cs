/*
 * Shows one info control per instrument module in a flow panel, and passes validation and
 * extraction on to those controls. Assigning a GC with complete configuration calls SetEditor,
 * which rebuilds the panel in a fixed order: inlets, then the QQQ module if present, detectors,
 * APC modules, PCM modules, and finally the MSS module if present. In read-only method mode,
 * SetEditor and Extract both return without doing anything.
 */
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Collection of Edit controls for instrument modules
    /// </summary>
    public partial class ModulesConfig : GCComponentEditor
    {
        /// <summary>
        /// Create a new ModulesConfig without Instrument
        /// </summary>
        public ModulesConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Establish the controls
        /// </summary>
        private void SetEditor()
        {
            // If ReadOnly Mode, no need to refresh UI.
            if (m_bReadOnlyMethod)
            {
                return;
            }

            pnlModules.SuspendLayout();

            // A copy of the collection is iterated because disposing a child control removes it
            // from the panel's collection.
            foreach (Control ctl in pnlModules.Controls.Cast<Control>().ToArray())
            {
                ctl.Tag = null;
                ctl.Dispose();
            }
            pnlModules.Controls.Clear();

            foreach (GCInlet inlet in m_GC.Inlets)
            {
                pnlModules.Controls.Add(new InletInfo(inlet));
            }

            if (pnlModules.Controls.Count > 0)
            {
                // Compensate for Margin of Inlet rectangle being offset on drawing.
                Padding margin = pnlModules.Controls[0].Margin;
                margin.Top += 3;
                pnlModules.Controls[0].Margin = margin;
            }

            if (m_GC.QQQ != null)
            {
                pnlModules.Controls.Add(new QQQInfo(m_GC.QQQ));
            }

            foreach (var det in m_GC.Detectors)
            {
                // MakeDetectorInfo returns null for ECD and for any unlisted detector type.
                pnlModules.Controls.Add(MakeDetectorInfo(det));
            }

            foreach (GCApcInlet apc in m_GC.Apcs)
            {
                pnlModules.Controls.Add(new ModAPCInfo(apc));
            }

            foreach (GCPcmInlet apc in m_GC.Pcms)
            {
                pnlModules.Controls.Add(new ModPCMInfo(apc));
            }

            // Only the controls added so far get their StateChanged wired; the MSS control added
            // below is not subscribed.
            foreach (Control ctl in pnlModules.Controls)
            {
                GCComponentEditor comp = ctl as GCComponentEditor;
                if (comp != null)
                {
                    comp.StateChanged += comp_StateChanged;
                }
            }

            if (m_GC.MSS != null)
            {
                pnlModules.Controls.Add(new MSSInfo(m_GC.MSS));
            }
            pnlModules.ResumeLayout(true);
        }

        /// <summary>
        /// Validate the subcomponents
        /// </summary>
        /// <returns></returns>
        public override bool ValidateChildren()
        {
            return ValidateSubcomponents();
        }

        /// <summary>
        /// Validate the subcomponents
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateSubcomponents()
        {
            // Every child is validated even after one fails, because each result is combined with
            // &= after its call. Any exception makes the whole result false.
            bool successflag = true;

            try
            {
                foreach (Control ctl in pnlModules.Controls)
                {
                    GCComponentEditor comp = ctl as GCComponentEditor;
                    if (comp != null)
                    {
                        bool successflag2 = comp.ValidateChildren();
                        successflag &= successflag2;
                    }
                }
            }
            catch
            {
                successflag = false;
            }

            return successflag;
        }

        /// <summary>
        /// Picks the info control by detector type. FID, MSD, PDD, TSD and micro-cell TCD get the
        /// burner control, both TCD types get the TCD control, and NPD gets the NPD control. ECD
        /// and any other type give null.
        /// </summary>
        public static Control MakeDetectorInfo(GCDetector det)
        {
            switch (det.TypeId)
            {
                case DeviceTypeID.FID:
                case DeviceTypeID.MSD_TYPEID:
                case DeviceTypeID.PDD_TYPEID:
                case DeviceTypeID.TSD_TYPEID:
                case DeviceTypeID.MicroCell_TCD_TYPEID:
                    return new DetBurnerInfo(det);
                case DeviceTypeID.TCD:
                case DeviceTypeID.TCD_I_TYPEID:
                    return new DetTCDInfo(det);
                case DeviceTypeID.NPD:
                    return new DetNPDInfo(det);
                case DeviceTypeID.ECD:
                    break;
            }
            return null;
        }


        /// <summary>
        /// Positions 0 to 2 have their own localized names. Higher positions use a 1-based number,
        /// so position 3 gives the detectors label followed by " #4".
        /// </summary>
        public static string DetectorPosition(int position)
        {
            switch (position)
            {
                case 0: return i18N.Front_Detector;
                case 1: return i18N.Back_Detector;
                case 2: return u18N.THIRD_DETECTOR;
                default: return string.Format("{0} #{1}", i18N.LabelDetectors, 1 + position);
            }
        }

        /// <summary>
        /// Positions 0 and 1 have their own names; position 2 gives the inlets label followed by "
        /// #3".
        /// </summary>
        public static string InletPosition(int position)
        {
            switch (position)
            {
                case 0: return i18N.FRONT_INLET;
                case 1: return i18N.BACK_INLET;
                default: return string.Format("{0} #{1}", i18N.LabelInlets, 1 + position);
            }
        }

        public override void Extract()
        {
            // If ReadOnly Mode, no need to refresh UI.
            if (m_bReadOnlyMethod)
            {
                return;
            }
            // Each child that implements IGCComponentEditor writes its values back; other controls
            // are skipped.
            foreach (Control ctl in pnlModules.Controls)
            {
                IGCComponentEditor editor = ctl as IGCComponentEditor;
                if (editor != null)
                {
                    editor.Extract();
                }
            }
        }


        public override GasChromatograph GC
        {
            set
            {
                // A null GC returns before the base setter runs, leaving the current GC and panel
                // unchanged.
                if (value == null)
                    return;

                base.GC = value;

                // Fill in info from m_fixedConfig
                GCContextualMethod contextualMethod = m_GC.ContextualMethod;
                if (contextualMethod == null || contextualMethod.configuration == null || contextualMethod.configuration.GCConfiguration == null)
                    return;

                m_fixedConfig = contextualMethod.configuration.GCConfiguration.Fixed;
                if (m_fixedConfig == null)
                    return;

                // Fill in info from m_varConfig
                m_varConfig = contextualMethod.configuration.GCConfiguration.Variable;
                if (m_varConfig == null)
                    return;

                // The panel is rebuilt only when fixed and variable configuration both exist;
                // ReorderControls then runs on this editor.
                SetEditor();
                Utility.ReorderControls(this);
            }
        }

        public override string Label
        {
            get
            {
                return i18N.MODULES;
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "Configuration/ConfigModules.htm";       //Help File location and name
            }
        }

        /// <summary>
        /// Captured by the GC setter and only checked for null there.
        /// </summary>
        private GC_ConfigurationFixed m_fixedConfig;
        private VariableConfiguration m_varConfig;
    }
}
