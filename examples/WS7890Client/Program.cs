// Example: the jobs of the GC SOAP client against a GC (or the stand-in in stubs/GCDevice).
// Usage: mono WS7890Client.exe [device url] [notification port]
//        (defaults: http://localhost:9110 and 9111 on localhost)
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;

namespace WS7890Client
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The same callback URL is the request header's address and the listener's prefix, so
            // the device's notifications reach this process; HttpListener prefixes must end in
            // "/".
            string callback = "http://localhost:" + (args.Length > 1 ? args[1] : "9111") + "/";
            var gc = new GCDevice { RequestHeaderValue = new RequestHeader { Name = "example", Address = callback } };
            // Without an argument the client keeps its default Url.
            if (args.Length > 0)
                gc.Url = args[0];

            // 6. the error path: no device listening gives the client's WebException
            try
            {
                // Echo is the first call, so an unreachable device stops the program here with
                // exit code 1 before anything is changed.
                Console.WriteLine("Echo: " + gc.Echo("hello"));
            }
            catch (WebException ex)
            {
                Console.WriteLine("No GC at " + gc.Url + ": " + ex.Message);
                return 1;
            }

            // 1. identity and clock
            InstrumentID id = gc.GetID(null);
            Console.WriteLine("ID: " + id.Model + " " + id.SerialNumber);

            // 5. the ownership lease (needed for the commands that change the instrument)
            RequestLicenseResponse lease = gc.RequestLicense(new LicenseRequest { Name = "example", Address = callback, Duration = 300 });
            if (!lease.Granted)
            {
                Console.WriteLine("The GC is owned by " + lease.Owner.Name + " for " + lease.Owner.RemainingLease + " s more");
                return 1;
            }
            Console.WriteLine("Lease granted, remaining " + lease.Owner.RemainingLease + " s");

            gc.SetClock(new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Utc));
            GetClockResponse clock = gc.GetClock(null);
            Console.WriteLine("Clock: " + clock.Clock.ToString("s") + ", up " + clock.TotalSeconds.ToString("0.0") + " s");

            // 2. method, stored on the device and as a contextual method in XML
            Method method = gc.GetMethod(null);
            // Zero initial hold, a rate of 1000 on the first ramp and a 0.05 hold keep the oven
            // program short; the method needs at least one ramp, or Ramp[0] throws.
            method.GC.Oven.Setpoints.Temperature.InitialHoldTime = 0;
            method.GC.Oven.Setpoints.Temperature.Ramp[0].Rate = 1000;
            method.GC.Oven.Setpoints.Temperature.Ramp[0].HoldTime = 0.05;
            gc.SetMethod(method);
            // The method is saved to local slot 1 and loaded back, so the oven value printed next
            // is the one read from the device.
            gc.StoreLocalMethod(1);
            gc.LoadLocalMethod(1);
            Console.WriteLine("Oven start: " + gc.GetMethod(null).GC.Oven.Setpoints.Temperature.InitialValue + " C");

            // 3. configuration and metadata
            GC_Configuration config = gc.GetEffectiveConfiguration(null);
            VariableConfiguration user = gc.GetUserConfiguration(null);
            // Only the user part of the configuration is changed; reading it back shows whether
            // the device took kPa.
            user.PressureUnits = PressureUnitsEnum.kPa;
            gc.SetUserConfiguration(user);
            Console.WriteLine("Pressure units: " + gc.GetUserConfiguration(null).PressureUnits);
            Console.WriteLine("Oven limit: " + gc.GetMetadata(null).Oven.Temperatures.Maximum + " C");

            // Built from the edited method and the effective configuration read before the unit
            // change, then written to the temp folder and read back to show the XML round trip.
            var contextual = new GCContextualMethod { method = method };
            contextual.configuration.GCConfiguration = config;
            var serializer = new XmlSerializer(typeof(GCContextualMethod));
            string file = Path.Combine(Path.GetTempPath(), "GCContextualMethod.xml");
            using (var w = File.CreateText(file))
                serializer.Serialize(w, contextual);
            using (var r = File.OpenText(file))
                contextual = (GCContextualMethod)serializer.Deserialize(r);
            Console.WriteLine("Contextual method saved to " + file + "; columns: " + contextual.configuration.GCConfiguration.Variable.Column.Length);

            // 4. run control, status and notifications
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(callback);
                // The listener starts before any subscription, so notifications sent right after
                // subscribing have a receiver; the thread is a background thread, so it cannot
                // keep the process alive.
                listener.Start();
                var reader = new Thread(() => Listen(listener)) { IsBackground = true };
                reader.Start();

                gc.SubscribeToStatus(null);
                gc.SubscribeToEvents(null);
                // Data are requested for one signal, the supplement's default.
                gc.SubscribeToData(new SubscribeToDataRequest { Signal = new[] { MethodSupplement.MakeDefaultSignal() } });
                gc.SetHostReadiness(Readiness.Ready);
                gc.Prepare(null);
                gc.Start(new StartRequest { Injection = true });
                // One second lets the run get going before the status is read.
                Thread.Sleep(1000);
                Status status = gc.GetStatus(null);
                Console.WriteLine("Status: " + status.Run + ", run time " + status.RunTime.ToString("0.000") + " min, oven " + status.Oven.Actual.ToString("0.0") + " C");
                gc.Stop(null);
                // Half a second lets notifications caused by Stop arrive; listener.Stop then makes
                // GetContext throw, which ends Listen.
                Thread.Sleep(500);
                listener.Stop();
            }

            gc.ReleaseLicense(null);
            Console.WriteLine("Lease released");
            return 0;
        }

        /// <summary>Receives the device's one-way notifications (OnStatus, OnEvent, OnData).</summary>
        static void Listen(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext blocks until the next request; the exception it throws once the
                // listener stops ends the thread.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                var doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                // In a SOAP envelope the Body follows any Header, so the last child is the Body
                // and its first child the notification element.
                XmlNode body = doc.DocumentElement.LastChild;
                XmlNode note = body == null ? null : body.FirstChild;
                Console.WriteLine("Notification " + ctx.Request.Headers["SOAPAction"] + ": " + (note == null ? "" : note.LocalName + " " + Describe(note)));
                // 202 Accepted with an empty body, since these notifications are one-way.
                ctx.Response.StatusCode = 202;
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Lists unprefixed attributes as name=value, then the inner text: a="1" b="2" with text x
        /// gives "a=1 b=2 x"; prefixed ones such as xsi:type are left out.
        /// </summary>
        static string Describe(XmlNode note)
        {
            string text = "";
            foreach (XmlAttribute a in note.Attributes)
                if (a.Prefix == "")
                    text += a.Name + "=" + a.Value + " ";
            return text + note.InnerText;
        }
    }
}
