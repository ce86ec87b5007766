/*
 * A WinForms base control that hosts a sample-prep editor and adapts it to the pretreat control
 * interfaces. The constructor first builds a default configuration in InitializeComponent. It then
 * obtains the editor from SamplePrepUtilitiesFactory.CreateEditor, adds it as a child control and
 * subscribes to its change event. Settings pass straight through: GetPretreatSettings serializes
 * the editor's program, and SetPretreatSettings deserializes into it using m_alsConfig. Each
 * change notification whose flag is true is turned into DirtyEvent. Derived classes must implement
 * SetConfigSettings and may override the virtual members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.UI.PretreatInterfaces;
using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public abstract class RCPretreatmentShellBase : UserControl,
        IRCUIPretreatControl,
        IRCUIPretreatControlEvents,
        IRCUIPretreatModifyState,
        IRCUIPretreatModifyStateEvents
    {
        private System.ComponentModel.IContainer components;
        [NonSerialized] protected TraceSource ts;
        protected AlsSamplePrepConfig m_alsConfig;
        protected UserControl m_samplePrepEditor;
        protected ISamplePrepEditor samplerProgramEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize the UserControl.
        private void InitializeComponent()
        {
            // Capsule sample configuration with tower and tray.
            m_alsConfig = new AlsSamplePrepConfig();

            // Initialize capsule UI.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCPretreatmentShellBase));
            this.SuspendLayout();
            // 
            // RCPretreatmentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "RCPretreatmentEditor";
            this.Size = new System.Drawing.Size(927, 532);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Tracing starts before anything else, so the constructor entry is logged even if the
        /// editor cannot be created.
        /// </summary>
        public RCPretreatmentShellBase()
        {
            // Initialize trace source.
            ts = new TraceSource("RCGCPretreatUI", SourceLevels.All);
            ts.TraceInformation("Constructor");

            // This runs before the editor is created, so m_alsConfig already holds a default
            // configuration with two towers and one tray.
            InitializeComponent();

            // Instantiate our extensibility objects
            m_samplePrepEditor = SamplePrepUtilitiesFactory.CreateEditor();
            // The result is null when the factory could not resolve or create the editor, or when
            // the control it returns does not implement ISamplePrepEditor. Construction then fails
            // with InvalidOperationException, so every later member can rely on
            // samplerProgramEditor being set.
            samplerProgramEditor = m_samplePrepEditor as ISamplePrepEditor;
            if (samplerProgramEditor == null)
            {
                throw new InvalidOperationException("Cannot access editor as ISamplePrepEditor");
            }

            // Adding the editor as a child control is what makes it appear inside this control.
            this.Controls.Add(m_samplePrepEditor);
            // The subscription routes the editor's change notifications to the private handler,
            // which raises DirtyEvent.
            samplerProgramEditor.PrepProgramChangedEvent += new EventHandler<PrepProgramChangedEventArgs>(PrepProgramChangedEvent);
        }
        public virtual void ReturnedRequestResponse(string xmlResponse)
        {
            ts.TraceInformation("ReturnedRequestResponse");
        }

        public virtual bool SetDeviceStatus(string xmlStatus)
        {
            ts.TraceInformation("SetDeviceStatus");
            // No status is processed here, and the method reports success for any input.
            return (true);
        }

        public virtual void GetPretreatSettings(out string xmlPretreatSettings)
        {
            ts.TraceInformation("GetPretreatSettings");
            // The serialized string comes entirely from the hosted editor.
            xmlPretreatSettings = samplerProgramEditor.SerializePretreatSettings();
        }

        /// <summary>
        /// Derived classes decide how configuration text is interpreted. m_alsConfig is protected,
        /// so a derived class can replace it before settings are loaded.
        /// </summary>
        public abstract void SetConfigSettings(string xmlConfigSettings);
        
        public virtual void SetPretreatSettings(string xmlPretreatSettings)
        {
            ts.TraceInformation("SetPretreatSettings");
            // initialize status and error messages
            List<string> messages = new List<string>();

            // Deserialization uses whatever m_alsConfig holds at the time of the call. Unless a
            // derived class has replaced it, that is the default configuration built in
            // InitializeComponent.
            samplerProgramEditor.DeserializePretreatSettings(xmlPretreatSettings, m_alsConfig);
        }
		
        public virtual void ShowHelp()
        {
            samplerProgramEditor.ShowOverviewHelp();
        }

        public virtual bool ValidatePretreatSettings()
        {
            ts.TraceInformation("ValidatePretreatSettings");
            // No validation happens at this level; every call returns true.
            return (true);
        }
		
		// driver request event
        [CLSCompliant(false)]
        public event DriverRequestEventHandler DriverRequest;

        // Event wrapper method, used internally
        private void RaiseDriverRequestEvent(string[] identifiers, ref IRCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }
		
		// log entry event
        [CLSCompliant(false)]
        public event LogEntryEventHandler LogEntry;

        // Event wrapper method, used internally
        private void RaiseLogEntryEvent(string strLogMessage, string strEnErrorMessage)
        {

            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strEnErrorMessage);
            }
        }

        // direct control Event
        [CLSCompliant(false)]
        public event DirectControlEventHandler DirectControl;

        // Event wrapper method, used internally
        private void RaiseDirectControlEvent(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }
        
        // request response event
        [CLSCompliant(false)]
        public event RequestResponseEventHandler RequestResponse;

        // Event wrapper method, used internally
        private void RaiseRequestReponseEvent(string xmlData)
        {
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }

        /// <summary>
        /// The method returns false if the editor is missing or does not implement
        /// ISamplePrepEditor; otherwise it returns the editor's own IsDirty value.
        /// </summary>
        public bool IsDirty()
        {
            ISamplePrepEditor samEditor = m_samplePrepEditor as ISamplePrepEditor;
            return (samEditor != null && samEditor.IsDirty);
        }
        
        /// <summary>
        /// The call is forwarded only when the hosted control implements ISamplePrepEditor;
        /// otherwise it does nothing.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            ISamplePrepEditor samEditor = m_samplePrepEditor as ISamplePrepEditor;
            if (samEditor != null)
            {
                samEditor.SetReadOnlyMode(readOnly);
            }
        }


        // dirty event
        public event DirtyEventHandler DirtyEvent;

        private void RaiseDirtyEvent()
        {
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Notifications whose PrepProgramChanged is false are ignored, so DirtyEvent fires only
        /// for real changes.
        /// </summary>
        private void PrepProgramChangedEvent(Object sender, PrepProgramChangedEventArgs e)
        {
            if (e.PrepProgramChanged)
            {
                RaiseDirtyEvent();
            }
        }

    }
}
