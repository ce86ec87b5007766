using System;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace GCMethodEditorExample
{
    /// <summary>
    /// The GC driver's part of the editors: talks to the GC over the SOAP client, builds a
    /// GasChromatograph from its method, configuration and metadata, and sends edits back.
    /// </summary>
    public class GCEditorHost
    {
        public const string DefaultUrl = "http://localhost:9110/";

        private readonly GCDevice m_client;
        private MethodSupplement m_supplement;

        public GCEditorHost(string url)
        {
            m_client = new GCDevice();
            m_client.Url = url;
            m_client.RequestHeaderValue = new RequestHeader { Name = "GCMethodEditor", Address = Environment.MachineName };
        }

        public GCDevice Client { get { return m_client; } }

        /// <summary>Takes the instrument's lease so that methods and configurations can be sent.</summary>
        public void Own()
        {
            RequestLicenseResponse r = m_client.RequestLicense(new LicenseRequest
            {
                Name = m_client.RequestHeaderValue.Name,
                Address = m_client.RequestHeaderValue.Address,
                Duration = 3600,
            });
            if (!r.Granted)
            {
                throw new InvalidOperationException("The GC is owned by " + (r.Owner == null ? "someone else" : r.Owner.Name));
            }
            Owned = true;
        }

        /// <summary>True once this host holds the instrument's lease (the editor may then upload and download).</summary>
        public bool Owned { get; private set; }

        /// <summary>Reads method, configuration, identity, metadata and counters into a new GasChromatograph.</summary>
        public GasChromatograph Load()
        {
            Agilent.Analytical.GC7890.WSMetadata.Supplier.Current = m_client.GetMetadata(null);
            InstrumentID id = m_client.GetID(null);
            GCContextualMethod cm = new GCContextualMethod();
            cm.method = m_client.GetMethod(null);
            // The supplement (signals to acquire) is the host's own part of the method: the GC does
            // not hold it, so one copy is kept across loads.
            if (m_supplement == null)
            {
                m_supplement = cm.supplement;
            }
            cm.supplement = m_supplement;
            cm.configuration.GCConfiguration = m_client.GetEffectiveConfiguration(null);
            cm.configuration.Counter = m_client.GetCounterConfiguration(null);
            cm.configuration.ConnectionSettings = new ConnectionSettings
            {
                SerialNumber = id.SerialNumber,
                ModelName = id.Model,
                GCName = id.Name,
                WsdlVersion = m_client.GetWSDLVersion(null),
            };
            GasChromatograph gc = new GasChromatograph(cm);
            // The editors show pressures in the GC's configured units.
            Agilent.Analytical.UIShared.Units.Notifier.CurrentUnits = Agilent.Analytical.GC7890.Utility.wsPU(gc.PressureUnits);
            return gc;
        }

        /// <summary>Sends the edited method (the editor's Download).</summary>
        public void SendMethod(GasChromatograph gc)
        {
            m_client.SetMethod(gc.ContextualMethod.method);
        }

        /// <summary>Sends the edited user configuration.</summary>
        public void SendConfiguration(GasChromatograph gc)
        {
            m_client.SetUserConfiguration(gc.ContextualMethod.configuration.GCConfiguration.Variable);
        }

        /// <summary>The GC's actuals, as the editors take them.</summary>
        public StatusEx Status()
        {
            StatusEx s = new StatusEx();
            s.status = m_client.GetStatus(null);
            s.connectionState = ConnectionState.OWNED;
            return s;
        }
    }
}
