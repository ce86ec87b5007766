using System;
using System.IO;
using System.Runtime.CompilerServices;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using GCDeviceStandIn;
using Xunit;

namespace Tests.GCConfig
{
    /// <summary>
    /// The device stand-in on a free port, started from tests/GCConfig/data (SS + MMI inlets,
    /// FID + TCD, an aux EPC, an aux heater, three columns, eight valve positions), and a client
    /// that holds its lease. Load builds the GasChromatograph as the example's host does.
    /// </summary>
    public sealed class GCConfigFixture : IDisposable
    {
        public readonly GCDevice Client;
        readonly SimGCDevice device;
        readonly SoapHost host;

        public GCConfigFixture()
        {
            string url = "http://localhost:" + Tests.WS7890.DeviceFixture.FreePort() + "/";
            device = new SimGCDevice(DataDir());
            host = new SoapHost(device, url);
            host.Start();
            Client = new GCDevice { Url = url, RequestHeaderValue = new RequestHeader { Name = "GCConfigTests", Address = "http://localhost:1/" } };
            Assert.True(Client.RequestLicense(new LicenseRequest { Name = "GCConfigTests", Address = "http://localhost:1/", Duration = 600 }).Granted);
        }

        public static string DataDir([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "data");
        }

        /// <summary>Method, configuration, identity and metadata of the GC as one GasChromatograph.</summary>
        public GasChromatograph Load()
        {
            Agilent.Analytical.GC7890.WSMetadata.Supplier.Current = Client.GetMetadata(null);
            InstrumentID id = Client.GetID(null);
            GCContextualMethod cm = new GCContextualMethod();
            cm.method = Client.GetMethod(null);
            cm.configuration.GCConfiguration = Client.GetEffectiveConfiguration(null);
            cm.configuration.Counter = Client.GetCounterConfiguration(null);
            cm.configuration.ConnectionSettings = new ConnectionSettings { SerialNumber = id.SerialNumber, ModelName = id.Model, GCName = id.Name };
            return new GasChromatograph(cm);
        }

        public void Dispose()
        {
            host.Dispose();
            device.Dispose();
        }
    }
}
