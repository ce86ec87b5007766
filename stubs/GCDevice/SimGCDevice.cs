// Stand-in for the GC instrument (not the instrument's firmware): keeps the method, configuration,
// metadata, identity, clock, status and ownership lease in memory, starting from the XML files in
// data/, and does the work of each IGCDevice operation on that state. Subscribers get OnStatus,
// OnEvent and OnData through the project's GCEvent client while the state changes or a run goes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.WS7890.ServerInterface;

namespace GCDeviceStandIn
{
    public class SimGCDevice : IGCDevice, IDisposable
    {
        const string WsdlVersion = "2006";

        InstrumentID id;
        GC_Configuration configuration;
        Metadata metadata;
        Method method;
        readonly Dictionary<int, Method> localMethods = new Dictionary<int, Method>();

        readonly DateTime started = DateTime.UtcNow;
        TimeSpan clockOffset = TimeSpan.Zero;

        Owner owner;
        DateTime leaseEnd;
        string challenge;

        RunStateEnum run = RunStateEnum.Idle;
        DateTime runStart;
        bool hostReady = true;
        int injections;
        readonly List<EventUnion> events = new List<EventUnion>();
        readonly List<string> log = new List<string>();

        readonly List<string> statusSubscribers = new List<string>();
        readonly List<string> eventSubscribers = new List<string>();
        readonly Dictionary<string, SubscribeToDataRequest> dataSubscribers = new Dictionary<string, SubscribeToDataRequest>();

        CounterInfo[] counters = new CounterInfo[0];
        readonly Dictionary<uint, double> counterValues = new Dictionary<uint, double>();
        readonly Dictionary<uint, bool> counterEnabled = new Dictionary<uint, bool>();
        readonly Dictionary<int, string> display = new Dictionary<int, string>();
        readonly Dictionary<int, CpfLabel> labels = new Dictionary<int, CpfLabel>();
        readonly Dictionary<int, DeviceEEPROMType> eeproms = new Dictionary<int, DeviceEEPROMType>();
        readonly Dictionary<int, int> valves = new Dictionary<int, int>();
        KeyboardLockModeEnum keyboardLock;
        string hostName = "localhost";
        NPDBeadAdjustment beadAdjustment;
        PoP_Configuration popConfiguration = new PoP_Configuration();
        PoPControl popControl = new PoPControl();

        readonly Timer ticker;
        readonly BlockingCollection<Action> outbox = new BlockingCollection<Action>();
        readonly Dictionary<string, GCEvent> clients = new Dictionary<string, GCEvent>();

        public RequestHeader RequestHeaderValue { get; set; }

        /// <summary>Loads id.xml, configuration.xml, metadata.xml, method.xml and (if there) counters.xml from dataDir.</summary>
        public SimGCDevice(string dataDir)
        {
            id = Load<InstrumentID>(dataDir, "id.xml");
            configuration = Load<GC_Configuration>(dataDir, "configuration.xml");
            metadata = Load<Metadata>(dataDir, "metadata.xml");
            // All four files must exist and deserialize, or the constructor throws. Only
            // counters.xml may be missing. The whole instrument state then lives in memory and is
            // never written back to the files.
            method = Load<Method>(dataDir, "method.xml");
            // The counters the instrument has configured (septum, liner, ...): optional.
            if (File.Exists(Path.Combine(dataDir, "counters.xml")))
                counters = Load<CounterInfo[]>(dataDir, "counters.xml");
            new Thread(SendLoop) { IsBackground = true, Name = "GCEvent sender" }.Start();
            // This simulated device does no real heating, flow or detection. Every 200 ms the
            // ticker advances the run, so a run ends through Stop or once the oven program and its
            // post-run hold have elapsed.
            ticker = new Timer(_ => Tick(), null, 200, 200);
        }

        public void Dispose()
        {
            ticker.Dispose();
            outbox.CompleteAdding();
        }

        static T Load<T>(string dir, string file)
        {
            using (var s = File.OpenRead(Path.Combine(dir, file)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(s);
        }

        static T Copy<T>(T value)
        {
            if (value == null)
                return value;
            var ser = new XmlSerializer(typeof(T));
            var ms = new MemoryStream();
            ser.Serialize(ms, value);
            ms.Position = 0;
            return (T)ser.Deserialize(ms);
        }

        static SoapException Refuse(string message)
        {
            return new SoapException(message, SoapException.ClientFaultCode);
        }

        void Log(string entry)
        {
            log.Add(Now.ToString("s") + " " + entry);
        }

        DateTime Now { get { return DateTime.UtcNow + clockOffset; } }

        // ---- ownership lease ----

        bool LeaseLive { get { return owner != null && DateTime.UtcNow < leaseEnd; } }

        bool IsOwner(RequestHeader h)
        {
            return LeaseLive && h != null && h.Name == owner.Name && h.Address == owner.Address;
        }

        /// <summary>Commands that change the instrument need the caller to hold the lease.</summary>
        void RequireOwner()
        {
            if (!IsOwner(RequestHeaderValue))
                throw Refuse(LeaseLive ? "The instrument is owned by " + owner.Name : "The instrument is not owned: request the lease first");
        }

        Owner OwnerNow()
        {
            if (!LeaseLive)
                return null;
            return new Owner
            {
                Name = owner.Name,
                Address = owner.Address,
                LeaseInception = owner.LeaseInception,
                LeaseInceptionSpecified = true,
                RemainingLease = (long)Math.Ceiling((leaseEnd - DateTime.UtcNow).TotalSeconds),
                RemainingLeaseSpecified = true,
            };
        }

        RequestLicenseResponse Grant(string name, string address, long duration)
        {
            if (duration <= 0)
                throw Refuse("The lease duration must be positive");
            owner = new Owner { Name = name, Address = address, LeaseInception = Now };
            leaseEnd = DateTime.UtcNow.AddSeconds(duration);
            challenge = null;
            Log("Lease granted to " + name);
            Notify(new LeaseTerms { Duration = duration });
            return new RequestLicenseResponse { Granted = true, Owner = OwnerNow() };
        }

        public RequestLicenseResponse RequestLicense(LicenseRequest request)
        {
            if (request == null || string.IsNullOrEmpty(request.Name))
                throw Refuse("A lease request needs a name");
            if (!LeaseLive || (owner.Name == request.Name && owner.Address == request.Address))
                return Grant(request.Name, request.Address, request.Duration);
            challenge = Guid.NewGuid().ToString("N");
            return new RequestLicenseResponse { Granted = false, Challenge = challenge, Owner = OwnerNow() };
        }

        public RequestLicenseResponse ChallengeLicense(ChallengeLicenseRequest request)
        {
            if (request == null || string.IsNullOrEmpty(request.Name))
                throw Refuse("A lease challenge needs a name");
            if (LeaseLive && (challenge == null || request.Challenge != challenge))
                return new RequestLicenseResponse { Granted = false, Owner = OwnerNow() };
            return Grant(request.Name, request.Address, request.Duration);
        }

        public Owner ConfirmLicense(object request)
        {
            RequireOwner();
            var terms = request as LeaseTerms;
            if (terms != null && terms.Duration > 0)
                leaseEnd = DateTime.UtcNow.AddSeconds(terms.Duration);
            return OwnerNow();
        }

        public object ReleaseLicense(object request)
        {
            RequireOwner();
            Log("Lease released by " + owner.Name);
            owner = null;
            Notify(new LeaseTerms { Duration = 0 });
            return null;
        }

        // ---- identity and clock ----

        public string Echo(string request) { return request; }

        public InstrumentID GetID(object request) { return id; }

        public object PoPSetID(InstrumentID request)
        {
            RequireOwner();
            id = request;
            return null;
        }

        public string GetWSDLVersion(object request) { return WsdlVersion; }

        public GetClockResponse GetClock(object request)
        {
            var r = new GetClockResponse { Clock = Now };
            r.TotalMicroseconds = (DateTime.UtcNow - started).Ticks / 10;
            return r;
        }

        public object SetClock(DateTime request)
        {
            RequireOwner();
            clockOffset = request.ToUniversalTime() - DateTime.UtcNow;
            Log("Clock set");
            return null;
        }

        public string GetConnectionContext(GetConnectionContextRequest request)
        {
            return LeaseLive ? owner.Name + " " + owner.Address : string.Empty;
        }

        public object SetNetworkHostName(string request)
        {
            RequireOwner();
            hostName = request;
            return null;
        }

        public object Reboot(RebootRequest request)
        {
            RequireOwner();
            // Reboot here only returns the run to Idle and drops all subscriptions. The method,
            // configuration, lease, counters and log stay, and the service never goes offline,
            // unlike a real instrument restart.
            run = RunStateEnum.Idle;
            statusSubscribers.Clear();
            eventSubscribers.Clear();
            dataSubscribers.Clear();
            Log("Reboot");
            return null;
        }

        public DataSample[] GetServiceState(object request)
        {
            return new[]
            {
                new DataSample { Name = "RunState", Value = run.ToString() },
                new DataSample { Name = "Owner", Value = LeaseLive ? owner.Name : string.Empty },
                new DataSample { Name = "UpTime", Value = ((long)(DateTime.UtcNow - started).TotalSeconds).ToString() },
                new DataSample { Name = "HostName", Value = hostName },
                new DataSample { Name = "Injections", Value = injections.ToString() },
            };
        }

        public GetLogResponse GetLog(LogRequest request)
        {
            int n = request == null || request.Entries <= 0 ? log.Count : Math.Min(request.Entries, log.Count);
            return new GetLogResponse { Entry = log.Skip(log.Count - n).ToArray() };
        }

        // ---- method ----

        public Method GetMethod(object request) { return method; }

        public object SetMethod(Method request)
        {
            RequireOwner();
            if (run == RunStateEnum.Running)
                throw Refuse("A method cannot be loaded during a run");
            method = request ?? new Method();
            Log("Method set");
            PushStatus();
            return null;
        }

        public object StoreLocalMethod(int request)
        {
            RequireOwner();
            localMethods[request] = Copy(method);
            Log("Method stored in slot " + request);
            return null;
        }

        public object LoadLocalMethod(int request)
        {
            RequireOwner();
            Method stored;
            if (!localMethods.TryGetValue(request, out stored))
                throw Refuse("No method is stored in slot " + request);
            method = Copy(stored);
            Log("Method loaded from slot " + request);
            PushStatus();
            return null;
        }

        // ---- configuration and metadata ----

        public GC_Configuration GetEffectiveConfiguration(object request) { return configuration; }

        public VariableConfiguration GetUserConfiguration(object request) { return configuration.Variable; }

        public object SetUserConfiguration(VariableConfiguration request)
        {
            RequireOwner();
            configuration.Variable = request;
            Log("Configuration set");
            return null;
        }

        public Metadata GetMetadata(object request) { return metadata; }

        public ColCompEntry[] GetColComp(object request)
        {
            return (configuration.Variable.Column ?? new GC_ColumnInfo[0])
                .Select((c, i) => new ColCompEntry { ID = i + 1, Name = c.Name })
                .ToArray();
        }

        // ---- run control and status ----

        double RunMinutes { get { return run == RunStateEnum.Running ? (DateTime.UtcNow - runStart).TotalMinutes : 0; } }

        RampControl OvenProgram
        {
            get
            {
                MethodGC gc = method.GC;
                return gc == null || gc.Oven == null || gc.Oven.Setpoints == null ? null : gc.Oven.Setpoints.Temperature;
            }
        }

        /// <summary>Value of a ramp program after the given minutes: initial hold, then each ramp at its rate to Next, then its hold.</summary>
        static double RampValueAt(RampControl ramp, double minutes)
        {
            double value = ramp.InitialValue;
            double t = minutes - ramp.InitialHoldTime;
            if (t <= 0 || ramp.Ramp == null)
                return value;
            foreach (RampSpec r in ramp.Ramp)
            {
                if (r.Rate <= 0)
                    break;
                double span = Math.Abs(r.Next - value) / r.Rate;
                if (t < span)
                    return value + Math.Sign(r.Next - value) * r.Rate * t;
                value = r.Next;
                t -= span + r.HoldTime;
                if (t <= 0)
                    return value;
            }
            return value;
        }

        /// <summary>Length of a ramp program in minutes.</summary>
        static double RampLength(RampControl ramp)
        {
            double length = ramp.InitialHoldTime, value = ramp.InitialValue;
            if (ramp.Ramp != null)
                foreach (RampSpec r in ramp.Ramp)
                {
                    if (r.Rate <= 0)
                        break;
                    length += Math.Abs(r.Next - value) / r.Rate + r.HoldTime;
                    value = r.Next;
                }
            return length;
        }

        Status BuildStatus()
        {
            RampControl oven = OvenProgram;
            var status = new Status
            {
                Run = run,
                Ready = hostReady && run != RunStateEnum.Running,
                RunTime = RunMinutes,
                Oven = new StatusThermal { Actual = oven == null ? 0 : RampValueAt(oven, RunMinutes) },
                Events = events.ToArray(),
            };
            if (method.GC != null && method.GC.Inlet != null)
                status.Inlet = method.GC.Inlet.Select(i => new StatusInlet
                {
                    EPC = new EPCInletStatus
                    {
                        PressureActual = i.Setpoints != null && i.Setpoints.Pressure != null ? RampValueAt(i.Setpoints.Pressure, RunMinutes) : 0,
                        FlowActual = i.Setpoints != null ? i.Setpoints.TotalFlow : 0,
                        SP_Actual = i.Setpoints != null ? i.Setpoints.SeptumPurgeFlow : 0,
                    },
                    Thermal = new StatusThermal { Actual = i.Setpoints != null && i.Setpoints.Temperature != null ? RampValueAt(i.Setpoints.Temperature, RunMinutes) : 0 },
                }).ToArray();
            FillModuleStatus(status);
            if (valves.Count > 0)
            {
                status.MPVPosition = valves.Values.First();
                status.MPVPositionSpecified = true;
            }
            return status;
        }

        /// <summary>
        /// Actuals of the detectors (per configured detector position), column flows and LTM
        /// temperatures (per configured column), aux heaters (per configured heater position) and
        /// the valve box: each at its method setpoint at the current run time.
        /// </summary>
        void FillModuleStatus(Status status)
        {
            // Each actual reported here is the method setpoint, or 0 when the zone or gas is off
            // or has no method entry. A real instrument measures these values instead of copying
            // setpoints.
            MethodGC gc = method.GC ?? new MethodGC();
            GC_ConfigurationFixed fixedConfig = configuration.Fixed ?? new GC_ConfigurationFixed();
            int detectors = fixedConfig.Detector == null ? 0 : fixedConfig.Detector.Length;
            status.Detector = new StatusDetector[detectors];
            for (int i = 0; i < detectors; i++)
            {
                DetectorMethod d = gc.Detector == null ? null : gc.Detector.FirstOrDefault(m => m != null && m.Position == i);
                DetectorMethodSetpoints sp = d == null ? null : d.Setpoints;
                status.Detector[i] = new StatusDetector
                {
                    Thermal = new StatusThermal { Actual = sp == null || sp.Heater != OnOffState.On ? 0 : sp.Temperature },
                    EPC = new EPCDetectorStatus
                    {
                        Fuel_Actual = sp == null || sp.Fuel != OnOffState.On ? 0 : sp.FuelFlow,
                        Utility_Actual = sp == null || sp.Utility != OnOffState.On ? 0 : sp.UtilityFlow,
                        Makeup_Actual = sp == null || sp.Makeup != OnOffState.On ? 0 : sp.MakeupFlow,
                    },
                };
            }
            int columns = configuration.Variable == null || configuration.Variable.Column == null ? 0 : configuration.Variable.Column.Length;
            status.ColumnFlow = new double[columns];
            status.LTM = new StatusLTM[columns];
            for (int i = 0; i < columns; i++)
            {
                ColumnMethod c = gc.Column != null && i < gc.Column.Length ? gc.Column[i] : null;
                RampControl flow = c == null || c.Setpoints == null ? null : c.Setpoints.Flow;
                status.ColumnFlow[i] = flow == null || flow.State != OnOffState.On ? 0 : RampValueAt(flow, RunMinutes);
                RampControl ltm = c == null || c.LTM == null ? null : c.LTM.Temperature;
                status.LTM[i] = new StatusLTM { Temperature = ltm == null ? 0 : RampValueAt(ltm, RunMinutes) };
            }
            int heaters = fixedConfig.AuxHeater == null ? 0 : fixedConfig.AuxHeater.Length;
            status.ThermalAux = new StatusThermal[heaters];
            for (int i = 0; i < heaters; i++)
            {
                AuxThermalZoneMethod z = gc.AuxThermalZone == null ? null : gc.AuxThermalZone.FirstOrDefault(m => m != null && m.Position == i);
                status.ThermalAux[i] = new StatusThermal { Actual = z == null || z.Temperature == null ? 0 : RampValueAt(z.Temperature, RunMinutes) };
            }
            if (gc.ValveBox != null)
            {
                status.ValveBox = new StatusThermal { Actual = gc.ValveBox.HeaterState == OnOffState.On ? gc.ValveBox.Temperature : 0 };
            }
        }

        void AddEvent(string message)
        {
            var e = new EventUnion { TimeStamp = (uint)(DateTime.UtcNow - started).TotalSeconds, Type = EventType.MESSAGE, Message = message };
            events.Add(e);
            if (events.Count > 16)
                events.RemoveAt(0);
            Log(message);
            Notify(e);
        }

        public Status GetStatus(object request) { return BuildStatus(); }

        public object SetHostReadiness(Readiness request)
        {
            RequireOwner();
            hostReady = request == Readiness.Ready;
            PushStatus();
            return null;
        }

        public object Prepare(object request)
        {
            RequireOwner();
            if (run == RunStateEnum.Running)
                throw Refuse("A run is in progress");
            run = RunStateEnum.Prepared;
            AddEvent("Prepared");
            PushStatus();
            return null;
        }

        public object Start(StartRequest request)
        {
            RequireOwner();
            if (run == RunStateEnum.Running)
                throw Refuse("A run is in progress");
            if (!hostReady)
                throw Refuse("The host is not ready");
            run = RunStateEnum.Running;
            runStart = DateTime.UtcNow;
            injections++;
            // Each Start adds one to every counter whose ID is enabled or was never disabled,
            // whatever the counter's type, and no reading is taken from hardware.
            foreach (CounterInfo c in counters)
                if (!counterEnabled.ContainsKey(c.ID) || counterEnabled[c.ID])
                    counterValues[c.ID] = (counterValues.ContainsKey(c.ID) ? counterValues[c.ID] : 0) + 1;
            AddEvent("Run started");
            PushStatus();
            return null;
        }

        public object Stop(object request)
        {
            RequireOwner();
            EndRun("Run stopped");
            return null;
        }

        void EndRun(string message)
        {
            if (run == RunStateEnum.Idle)
                return;
            run = RunStateEnum.Idle;
            AddEvent(message);
            PushStatus();
        }

        public object ContinueInjection(ContinueInjectionRequest request)
        {
            RequireOwner();
            AddEvent("Injection continued");
            return null;
        }

        public object PrepareSamples(object request)
        {
            RequireOwner();
            AddEvent("Samples prepared");
            return null;
        }

        public object AlsAbort(object request)
        {
            RequireOwner();
            AddEvent("Sampler aborted");
            return null;
        }

        // ---- subscriptions and notifications ----

        string SubscriberAddress()
        {
            RequestHeader h = RequestHeaderValue;
            if (h == null || string.IsNullOrEmpty(h.Address))
                throw Refuse("The request header must give the address to notify");
            return h.Address;
        }

        public Status SubscribeToStatus(object request)
        {
            string address = SubscriberAddress();
            if (!statusSubscribers.Contains(address))
                statusSubscribers.Add(address);
            return BuildStatus();
        }

        public object SubscribeToEvents(object request)
        {
            string address = SubscriberAddress();
            if (!eventSubscribers.Contains(address))
                eventSubscribers.Add(address);
            return null;
        }

        public object SubscribeToData(SubscribeToDataRequest request)
        {
            dataSubscribers[SubscriberAddress()] = request ?? new SubscribeToDataRequest();
            return null;
        }

        void PushStatus()
        {
            Status status = BuildStatus();
            foreach (string address in statusSubscribers.ToArray())
                Send(address, () => statusSubscribers.Remove(address), c => c.OnStatus(status));
        }

        void Notify(object notification)
        {
            foreach (string address in eventSubscribers.ToArray())
                Send(address, () => eventSubscribers.Remove(address), c => c.OnEvent(notification));
        }

        /// <summary>Queues one notification for the sender thread; a subscriber that cannot be reached is dropped.</summary>
        void Send(string address, Action drop, Action<GCEvent> call)
        {
            outbox.Add(() =>
            {
                try
                {
                    GCEvent client;
                    if (!clients.TryGetValue(address, out client))
                        clients[address] = client = new GCEvent { Url = address, Timeout = 5000 };
                    call(client);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Notification to " + address + " failed: " + ex.Message);
                    lock (this)
                        drop();
                }
            });
        }

        void SendLoop()
        {
            foreach (Action send in outbox.GetConsumingEnumerable())
                send();
        }

        /// <summary>During a run: sends the data of subscribed signals and ends the run after the oven program.</summary>
        void Tick()
        {
            if (!Monitor.TryEnter(this))
                return;
            try
            {
                if (run != RunStateEnum.Running)
                    return;
                RampControl oven = OvenProgram;
                double minutes = RunMinutes;
                double length = (oven == null ? 0 : RampLength(oven)) + (method.GC == null ? 0 : method.GC.PostRunHoldTime);
                foreach (var pair in dataSubscribers.ToArray())
                {
                    int signals = pair.Value.Signal == null || pair.Value.Signal.Length == 0 ? 1 : pair.Value.Signal.Length;
                    for (int s = 0; s < signals; s++)
                    {
                        double zero = pair.Value.Zero == null ? 0 : pair.Value.Zero.Where(z => z.Signal == s).Select(z => z.Value).FirstOrDefault();
                        var data = new DataNotification
                        {
                            Signal = s,
                            TimeStamp = (uint)(minutes * 60000),
                            Values = new[] { (oven == null ? 0 : RampValueAt(oven, minutes)) - zero },
                        };
                        Send(pair.Key, () => dataSubscribers.Remove(pair.Key), c => c.OnData(data));
                    }
                }
                if (minutes >= length)
                    EndRun("Run completed");
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        // ---- counters, front panel, valves, labels ----

        public object SetCounterConfiguration(CounterInfo[] request)
        {
            RequireOwner();
            counters = request ?? new CounterInfo[0];
            return null;
        }

        public CounterInfo[] GetCounterConfiguration(object request) { return counters; }

        public CounterStatus[] GetCounterStatus(object request)
        {
            return counters.Select(c => new CounterStatus
            {
                ID = (int)c.ID,
                Type = c.Type,
                Value = counterValues.ContainsKey(c.ID) ? counterValues[c.ID] : 0,
                Enabled = !counterEnabled.ContainsKey(c.ID) || counterEnabled[c.ID],
            }).ToArray();
        }

        public object ResetCounter(ResetCounterRequestCounter[] request)
        {
            RequireOwner();
            foreach (ResetCounterRequestCounter c in request ?? new ResetCounterRequestCounter[0])
                counterValues[(uint)c.ID] = 0;
            return null;
        }

        public object SetCounterStatus(CounterEnable[] request)
        {
            RequireOwner();
            foreach (CounterEnable c in request ?? new CounterEnable[0])
                counterEnabled[c.ID] = c.Enabled;
            return null;
        }

        public object SetKeyboardLock(KeyboardLockModeEnum request)
        {
            RequireOwner();
            keyboardLock = request;
            return null;
        }

        public object WriteDisplay(WriteDisplayRequest request)
        {
            RequireOwner();
            display[request.Line] = request.Text;
            return null;
        }

        public ReadDisplayResponse ReadDisplay(object request)
        {
            return new ReadDisplayResponse { Lines = display.OrderBy(p => p.Key).Select(p => p.Value).ToArray() };
        }

        public object AdjustNPDBead(NPDBeadAdjustment request)
        {
            RequireOwner();
            beadAdjustment = request;
            Log("NPD bead adjusted");
            return null;
        }

        public object SetValveStatus(SetValveStatusRequestValve[] request)
        {
            RequireOwner();
            foreach (SetValveStatusRequestValve v in request ?? new SetValveStatusRequestValve[0])
                valves[v.ID] = v.State == ValveState.On ? Math.Max(v.Position, 1) : v.Position;
            PushStatus();
            return null;
        }

        public string ReadBarcode(ReadBarcodeRequest request)
        {
            CpfLabel label;
            return labels.TryGetValue(request.Position, out label) ? label.Name : string.Empty;
        }

        public CpfLabel[] GetLabels(object request) { return labels.Values.ToArray(); }

        public GetCPFLabelResponse GetCPFLabel(GetCPFLabelRequest request)
        {
            CpfLabel label;
            labels.TryGetValue(request.Position, out label);
            return new GetCPFLabelResponse { Label = label };
        }

        public object SetCPFLabel(SetCPFLabelRequest request)
        {
            RequireOwner();
            labels[request.Position] = request.Label;
            return null;
        }

        // ---- module (PoP) service operations ----

        public PoPDiscoveredDevices PoPConfigureInstrument(PoPConfigurationManifest request)
        {
            RequireOwner();
            Log("Instrument configured");
            // The manifest is ignored and nothing is discovered, so an empty device list always
            // comes back.
            return new PoPDiscoveredDevices();
        }

        public PoP_Configuration GetPoPConfiguration(object request) { return popConfiguration; }

        public object SetPoPConfiguration(PoP_Configuration request)
        {
            RequireOwner();
            popConfiguration = request;
            return null;
        }

        public PoPControl GetPoPControl(object request) { return popControl; }

        public object SetPoPControl(PoPControl request)
        {
            RequireOwner();
            popControl = request;
            return null;
        }

        public PoPStatus GetPoPStatus(object request)
        {
            // The device status is always OK, whatever the PoP configuration or control holds.
            return new PoPStatus { DeviceStatus = PoPDeviceStatus.OK };
        }

        public DeviceEEPROMType PoPGetDeviceEEPROM(DeviceEEPROMType request)
        {
            DeviceEEPROMType stored;
            return eeproms.TryGetValue(request.Device, out stored) ? stored : new DeviceEEPROMType { Device = request.Device };
        }

        public object PoPSetDeviceEEPROM(DeviceEEPROMType request)
        {
            RequireOwner();
            eeproms[request.Device] = request;
            return null;
        }

        public object PoPConnectDevice(ConnectDeviceRequest request) { RequireOwner(); Log("Device " + request.Device + " connected"); return null; }

        public object PoPMountDevice(MountDeviceRequest request) { RequireOwner(); Log("Device " + request.Device + " mounted"); return null; }

        public object PoPUnmountDevice(UnmountDeviceRequest request) { RequireOwner(); Log("Device " + request.Device + " unmounted"); return null; }

        public object PoPReleaseDeviceChannel(ReleaseDeviceChannelRequest request) { RequireOwner(); Log("Device " + request.Device + " channel " + request.Channel + " released"); return null; }

        /// <summary>
        /// Only a log entry is written, and no firmware is sent to or checked on any device. The
        /// other PoP device operations here likewise only check the lease and log.
        /// </summary>
        public object PoPUpdateFirmware(UpdateFirmwareRequest request) { RequireOwner(); Log("Firmware of device " + request.Device + " updated"); return null; }

        public object PoPSetLED(SetLEDRequest request) { RequireOwner(); Log("LED " + request.LED + " " + request.State); return null; }

        public object PoPZeroInletPressure(ZeroInletPressureRequest request) { RequireOwner(); Log("Inlet " + request.Inlet + " pressure zeroed"); return null; }
    }
}
