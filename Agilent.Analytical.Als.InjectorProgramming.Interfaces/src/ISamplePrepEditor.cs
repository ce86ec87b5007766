/*
 * The editor contract that RCPretreatmentShellBase hosts. It holds the command list and
 * configuration, serializes and deserializes settings, reports unsaved changes, toggles read-only
 * mode and raises PrepProgramChangedEvent when the program changes.
 */
using System;
using System.Collections.Generic;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public interface ISamplePrepEditor
    {
        IEnumerable<ISamplerCommand> CommandObjectList { get; set; }
        string SerializePretreatSettings();
        void DeserializePretreatSettings(string serializedSettings, AlsSamplePrepConfig alsConfiguration);
        void ShowOverviewHelp();
        AlsSamplePrepConfig AlsConfig { get; set; }
        void InitializeFromConfig();
        bool IsDirty { get; }
        void SetReadOnlyMode(bool readOnly);
        event EventHandler<PrepProgramChangedEventArgs> PrepProgramChangedEvent;
    }
}
