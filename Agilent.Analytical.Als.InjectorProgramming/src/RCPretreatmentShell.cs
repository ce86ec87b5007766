using System;
using System.IO;
using System.Xml.Serialization;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// The sample-prep pretreatment tab a RapidControl host loads through PretreatUI. The host's
    /// configuration text is the XML form of AlsSamplePrepConfig, as XmlSerializer writes it:
    /// &lt;AlsSamplePrepConfig&gt;&lt;Tower&gt;&lt;AlsTowerConfig&gt;&lt;Present&gt;true&lt;/Present&gt;
    /// &lt;SyringeVolume&gt;10&lt;/SyringeVolume&gt;&lt;Model /&gt;&lt;TurretMaxSamples&gt;16&lt;/TurretMaxSamples&gt;
    /// &lt;/AlsTowerConfig&gt;… (front, then back) &lt;/Tower&gt;&lt;Tray&gt;&lt;Present&gt;…&lt;/Present&gt;
    /// &lt;Model /&gt;&lt;Positions&gt;150&lt;/Positions&gt;&lt;BarcodeReaderPresent&gt;…&lt;/BarcodeReaderPresent&gt;
    /// &lt;/Tray&gt;&lt;/AlsSamplePrepConfig&gt;.
    /// </summary>
    public class RCPretreatmentShell : RCPretreatmentShellBase
    {
        private static readonly XmlSerializer configSerializer = new XmlSerializer(typeof(AlsSamplePrepConfig));

        /// <summary>
        /// Reads the configuration, hands it to the editor and rebuilds the editor's verb list.
        /// </summary>
        public override void SetConfigSettings(string xmlConfigSettings)
        {
            ts.TraceInformation("SetConfigSettings");
            m_alsConfig = (AlsSamplePrepConfig)configSerializer.Deserialize(new StringReader(xmlConfigSettings));
            samplerProgramEditor.AlsConfig = m_alsConfig;
            samplerProgramEditor.InitializeFromConfig();
            // Offline, the editor works with its own configuration: the program is read with it too.
            m_alsConfig = samplerProgramEditor.AlsConfig;
        }

    }
}
