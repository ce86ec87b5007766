using System;
using System.ComponentModel;
using Agilent.Analytical.WS7890.Client;


namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Generic GUI editor for the component of a 7890 instrument or a method.
    /// </summary>
    public interface IGCComponentEditor
    {
        /// <summary>
        /// Extract the User Interface into the 7890 Instrument
        /// </summary>
        void Extract();
        void Renew();
        /// <summary>
        /// Backflush and ModulesConfig subscribe to this to pass child changes up.
        /// </summary>
        event EventHandler<EventArgs> StateChanged;
        /// <summary>
        /// These attributes hide the member from the property grid and keep it out of
        /// designer-generated code.
        /// </summary>
        [Browsable(false), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool ReadOnlyMode { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue((string)null)]
        GasChromatograph GC { get; set; }
        string Label { get; }
        string HelpTopic { get; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        MethodEditor theMethodEditor { get; set; }
        void EnableEditing(bool bEnabled);
        void DistributeStatusInfo(StatusEx statusEx);
    }

    /// <summary>
    /// Generic GUI editor for a component.
    /// This interface need initialize to specify the subcomponent, e.g. GCInlet, GCTemp.
    /// </summary>
    public interface IGCSubcomponentEditor : IGCComponentEditor
    {
        /// <summary>
        /// Backflush calls this right after creating a diagram, before reading IsBackflushable or
        /// wiring StateChanged.
        /// </summary>
        void InitializeSubcomponent(GasChromatograph gc, GCComponent component);
    }
}
