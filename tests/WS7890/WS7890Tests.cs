/*
 * Runs the GCDevice SOAP client against SimGCDevice served by SoapHost on a free local port.
 * DeviceFixture starts one such device per test class and stops it afterwards, so each test in
 * WS7890Tests sees the state earlier tests leave behind. Commands that change the instrument need
 * the lease: Owner requests a 30-second one, tests release it in a finally block so the next Owner
 * call is granted, and changed settings are put back. One test also runs its own HttpListener at
 * the address it gives the device, to catch the SOAP notifications posted there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;
using GCDeviceStandIn;
using Xunit;

namespace Tests.WS7890
{
    /// <summary>The device stand-in on a free port of this machine, shared by the tests of one class.</summary>
    public sealed class DeviceFixture : IDisposable
    {
        /// <summary>
        /// Base address with a trailing slash, used by SoapHost and by every client.
        /// </summary>
        public readonly string Url;
        readonly SimGCDevice device;
        readonly SoapHost host;

        public DeviceFixture()
        {
            Url = "http://localhost:" + FreePort() + "/";
            // The device is given the data folder beside the test binaries.
            device = new SimGCDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            host = new SoapHost(device, Url);
            host.Start();
        }

        public static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port, which is read back before the
            // listener closes.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public GCDevice Client(string name, string address = "http://localhost:1/")
        {
            // Name and Address go in the header of every request; no lease is asked for.
            return new GCDevice { Url = Url, RequestHeaderValue = new RequestHeader { Name = name, Address = address } };
        }

        /// <summary>A client that holds the lease (30 s), as commands that change the instrument need.</summary>
        public GCDevice Owner(string name, string address = "http://localhost:1/")
        {
            GCDevice gc = Client(name, address);
            // Asserting Granted makes the test fail here if an earlier test left the lease held.
            Assert.True(gc.RequestLicense(new LicenseRequest { Name = name, Address = address, Duration = 30 }).Granted);
            return gc;
        }

        public void Dispose()
        {
            // The host stops before the device it serves is disposed.
            host.Dispose();
            device.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one DeviceFixture for this class and passes it to each test's instance.
    /// </summary>
    public class WS7890Tests : IClassFixture<DeviceFixture>
    {
        readonly DeviceFixture fx;

        public WS7890Tests(DeviceFixture fx)
        {
            this.fx = fx;
        }

        [Fact]
        public void IdentityAndClock()
        {
            GCDevice gc = fx.Owner("clock");
            try
            {
                Assert.Equal("ping", gc.Echo("ping"));
                Assert.Equal("US00000001", gc.GetID(null).SerialNumber);

                var set = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);
                gc.SetClock(set);
                GetClockResponse clock = gc.GetClock(null);
                // The device clock runs on from the set time, so the reading falls 0 to 5 s after
                // it.
                Assert.InRange((clock.Clock.ToUniversalTime() - set).TotalSeconds, 0, 5);
                Assert.True(clock.TotalSeconds > 0);
                // TotalSeconds equals the whole Seconds plus MicroSeconds / 1e6.
                Assert.Equal(clock.Seconds + clock.MicroSeconds / 1e6, clock.TotalSeconds, 6);
            }
            finally { gc.ReleaseLicense(null); }
        }

        [Fact]
        public void RunningTimeSplitsSecondsAndMicroseconds()
        {
            // 1.5 min gives 90 s and 0 µs; then 2.25 s splits into 2 s and 250000 µs, which is
            // 2250000 µs in all.
            var t = new RunningTime { TotalMinutes = 1.5 };
            Assert.Equal(90u, t.Seconds);
            Assert.Equal(0u, t.MicroSeconds);
            t.TotalSeconds = 2.25;
            Assert.Equal(2u, t.Seconds);
            Assert.Equal(250000u, t.MicroSeconds);
            Assert.Equal(2250000L, t.TotalMicroseconds);
        }

        [Fact]
        public void MethodSetStoredAndLoaded()
        {
            GCDevice gc = fx.Owner("method");
            try
            {
                Method method = gc.GetMethod(null);
                method.GC.Oven.Setpoints.Temperature.InitialValue = 61;
                gc.SetMethod(method);
                // Slot 3 keeps a copy: changing the live method to 99 afterwards does not alter
                // it, and loading slot 3 brings back 61.
                gc.StoreLocalMethod(3);
                method.GC.Oven.Setpoints.Temperature.InitialValue = 99;
                gc.SetMethod(method);
                Assert.Equal(99, gc.GetMethod(null).GC.Oven.Setpoints.Temperature.InitialValue);

                gc.LoadLocalMethod(3);
                Assert.Equal(61, gc.GetMethod(null).GC.Oven.Setpoints.Temperature.InitialValue);
                Assert.Throws<SoapException>(() => gc.LoadLocalMethod(42));
            }
            finally { gc.ReleaseLicense(null); }
        }

        [Fact]
        public void ContextualMethodRoundTripsAsXml()
        {
            GCDevice gc = fx.Client("reader");
            var cm = new GCContextualMethod { method = gc.GetMethod(null) };
            // configuration and supplement are used here without being created, so a new
            // GCContextualMethod must already hold them.
            cm.configuration.GCConfiguration = gc.GetEffectiveConfiguration(null);
            cm.supplement.signalTimeEvents = new[] { new SignalEventList() };
            cm.supplement.signalTimeEvents[0].AddEvent(12, SignalEvents.SignalDelay);

            var ser = new XmlSerializer(typeof(GCContextualMethod));
            var sw = new StringWriter();
            ser.Serialize(sw, cm);
            var back = (GCContextualMethod)ser.Deserialize(new StringReader(sw.ToString()));

            // Values the test did not set come from the device's method and configuration, or from
            // the supplement's defaults, and must survive the round trip.
            Assert.Equal(250, back.method.GC.Oven.Setpoints.Temperature.Ramp[0].Next);
            Assert.Equal("5pct-phenyl 30m", back.configuration.GCConfiguration.Variable.Column[0].Name);
            Assert.Equal(SignalSourceModuleID.TEST_PLOT, back.supplement.signal[0].P0);
            Assert.Equal(12, back.supplement.signalTimeEvents[0].Events[0].Time);
            // the XML carries the member names of the enums
            Assert.Contains("State=\"On\"", sw.ToString());
        }

        [Fact]
        public void ConfigurationAndMetadata()
        {
            GCDevice gc = fx.Owner("config");
            try
            {
                VariableConfiguration user = gc.GetUserConfiguration(null);
                PressureUnitsEnum before = user.PressureUnits;
                user.PressureUnits = PressureUnitsEnum.bar;
                user.Column[0].Locked = true;
                // XmlSerializer writes Locked only when LockedSpecified is true; setting it false
                // again at the end leaves Locked out.
                user.Column[0].LockedSpecified = true;
                gc.SetUserConfiguration(user);

                GC_Configuration effective = gc.GetEffectiveConfiguration(null);
                Assert.Equal(PressureUnitsEnum.bar, effective.Variable.PressureUnits);
                Assert.True(effective.Variable.Column[0].Locked);
                Assert.Equal(DeviceTypeID.SS, effective.Fixed.Inlet[0].TypeID);
                Assert.Equal(450, gc.GetMetadata(null).Oven.Temperatures.Maximum);

                // The old units and lock are put back, since the fixture's device is shared by
                // later tests.
                user.PressureUnits = before;
                user.Column[0].LockedSpecified = false;
                gc.SetUserConfiguration(user);
            }
            finally { gc.ReleaseLicense(null); }
        }

        [Fact]
        public void RunControlStatusAndNotifications()
        {
            // A second free port for the notification listener; it becomes the Address of the
            // lease owner, where the device posts its notifications.
            string address = "http://localhost:" + DeviceFixture.FreePort() + "/";
            var received = new List<string>();
            var gotData = new ManualResetEventSlim();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(address);
                listener.Start();
                // The listener thread takes each request's SOAP Body, records its first child as
                // name:XML, flags the first DataNotification and answers 202; GetContext throws
                // once the listener stops, which ends the thread.
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = listener.GetContext(); } catch (Exception) { return; }
                        var doc = new XmlDocument();
                        doc.Load(ctx.Request.InputStream);
                        XmlNode body = doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
                        // received is written here and read by the test thread, so both sides lock
                        // it.
                        lock (received)
                            received.Add(body.FirstChild.LocalName + ":" + body.FirstChild.OuterXml);
                        if (body.FirstChild.LocalName == "DataNotification")
                            gotData.Set();
                        ctx.Response.StatusCode = 202;
                        ctx.Response.Close();
                    }
                }) { IsBackground = true }.Start();

                GCDevice gc = fx.Owner("runner", address);
                try
                {
                    Assert.Equal(RunStateEnum.Idle, gc.SubscribeToStatus(null).Run);
                    gc.SubscribeToEvents(null);
                    gc.SubscribeToData(new SubscribeToDataRequest());

                    gc.SetHostReadiness(Readiness.NotReady);
                    // Start is refused while the host reports NotReady.
                    Assert.Throws<SoapException>(() => gc.Start(new StartRequest()));
                    gc.SetHostReadiness(Readiness.Ready);

                    // Prepare moves Idle to Prepared; Start with an injection moves it to Running
                    // with Ready false; Stop brings it back to Idle.
                    gc.Prepare(null);
                    Assert.Equal(RunStateEnum.Prepared, gc.GetStatus(null).Run);
                    gc.Start(new StartRequest { Injection = true });
                    Status running = gc.GetStatus(null);
                    Assert.Equal(RunStateEnum.Running, running.Run);
                    Assert.False(running.Ready);
                    Assert.True(gotData.Wait(10000));
                    gc.Stop(null);
                    Assert.Equal(RunStateEnum.Idle, gc.GetStatus(null).Run);
                    // Gives notifications already sent time to arrive before the listener stops.
                    Thread.Sleep(500);
                }
                finally
                {
                    gc.ReleaseLicense(null);
                    listener.Stop();
                }
            }
            lock (received)
            {
                Assert.Contains(received, r => r.StartsWith("StatusNotification:") && r.Contains("Run=\"Running\""));
                Assert.Contains(received, r => r.StartsWith("EventNotification:") && r.Contains("Run started"));
                Assert.Contains(received, r => r.StartsWith("DataNotification:"));
            }
        }

        [Fact]
        public void AsyncCallRaisesItsCompletedEvent()
        {
            GCDevice gc = fx.Client("async");
            var done = new ManualResetEventSlim();
            Status result = null;
            // The handler is attached before the call starts, so the completion cannot be missed.
            gc.GetStatusCompleted += (s, e) => { result = e.Result; done.Set(); };
            gc.GetStatusAsync(null);
            Assert.True(done.Wait(10000));
            Assert.NotNull(result);
        }

        [Fact]
        public void OwnershipLease()
        {
            GCDevice a = fx.Owner("lease-a");
            GCDevice b = fx.Client("lease-b");

            // While a holds the lease, b is refused and told the owner's name and a challenge; b
            // cannot Prepare, and a wrong challenge gets nothing.
            RequestLicenseResponse refused = b.RequestLicense(new LicenseRequest { Name = "lease-b", Address = "http://localhost:1/", Duration = 30 });
            Assert.False(refused.Granted);
            Assert.Equal("lease-a", refused.Owner.Name);
            Assert.Throws<SoapException>(() => b.Prepare(null));
            Assert.False(b.ChallengeLicense(new ChallengeLicenseRequest { Name = "lease-b", Address = "http://localhost:1/", Duration = 30, Challenge = "wrong" }).Granted);

            Owner renewed = a.ConfirmLicense(new LeaseTerms { Duration = 60 });
            // Renewing for 60 s leaves more than the 30 s first granted.
            Assert.InRange(renewed.RemainingLease, 31, 60);

            // The challenge from the refusal hands the lease to b, after which a can no longer
            // confirm; b's release then leaves the lease free for later tests.
            Assert.True(b.ChallengeLicense(new ChallengeLicenseRequest { Name = "lease-b", Address = "http://localhost:1/", Duration = 30, Challenge = refused.Challenge }).Granted);
            Assert.Throws<SoapException>(() => a.ConfirmLicense(null));
            b.ReleaseLicense(null);
            Assert.Throws<SoapException>(() => b.Prepare(null));
        }

        [Fact]
        public void NoDeviceListeningGivesWebException()
        {
            // A fresh free port has no listener, so the connection fails before any SOAP exchange.
            var gc = new GCDevice { Url = "http://localhost:" + DeviceFixture.FreePort() + "/" };
            Assert.Throws<WebException>(() => gc.Echo("anyone?"));
        }
    }
}
