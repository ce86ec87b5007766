// Completion types of the GCDevice proxy's asynchronous calls (<Op>Async raises <Op>Completed
// with these arguments; Result holds the reply). OnStatus/OnEvent/OnData of GCEvent are one-way
// and report with plain AsyncCompletedEventArgs.
namespace Agilent.Analytical.WS7890.Client {
    /// <summary>
    /// Handlers of these three delegates get only Error, Cancelled and UserState; there is no
    /// Result, so a one-way call counts as successful when Error is null and Cancelled is false.
    /// </summary>
    public delegate void OnStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void OnEventCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void OnDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Each handler delegate below pairs with the args class that follows it; a handler checks
    /// Error and Cancelled before reading Result, because Result throws in either case.
    /// </summary>
    public delegate void GetUserConfigurationCompletedEventHandler(object sender, GetUserConfigurationCompletedEventArgs e);

    public partial class GetUserConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Reply values of the call. Only slot 0 is read, and the array is kept by reference, not
        /// copied, so later changes to it by its creator show through Result.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can create the args; exception, cancelled and
        /// userState go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal GetUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public VariableConfiguration Result {
            get {
                // Throws before the array is touched: a TargetInvocationException wrapping Error
                // if the call failed, or else an InvalidOperationException if it was cancelled.
                // Every Result getter in this file begins this way.
                this.RaiseExceptionIfNecessary();
                // A null slot comes back as null, a slot of another type throws
                // InvalidCastException, and an empty results array throws
                // IndexOutOfRangeException.
                return ((VariableConfiguration)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Reboot's args carry an untyped reply, as most of the set and action calls here do.
    /// </summary>
    public delegate void RebootCompletedEventHandler(object sender, RebootCompletedEventArgs e);

    public partial class RebootCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RebootCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Typed object, so the getter adds nothing beyond the failure check; a caller that needs
        /// the reply's contents must cast it.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The object cast does nothing; whatever slot 0 holds, null included, is returned
                // as stored.
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion of a licence release; as with Reboot, its Result is untyped.
    /// </summary>
    public delegate void ReleaseLicenseCompletedEventHandler(object sender, ReleaseLicenseCompletedEventArgs e);

    public partial class ReleaseLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReleaseLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// On a cancelled release this throws InvalidOperationException, even when results holds a
        /// value.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// RequestLicense has the same reply type, RequestLicenseResponse, as ChallengeLicense further
    /// down, so the same handler code can read either Result.
    /// </summary>
    public delegate void RequestLicenseCompletedEventHandler(object sender, RequestLicenseCompletedEventArgs e);

    public partial class RequestLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RequestLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public RequestLicenseResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the reply object itself, not a copy, so all handlers of one event share
                // the same RequestLicenseResponse and see each other's changes to it.
                return ((RequestLicenseResponse)(this.results[0]));
            }
        }
    }

    public delegate void ContinueInjectionCompletedEventHandler(object sender, ContinueInjectionCompletedEventArgs e);

    public partial class ContinueInjectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// UserState returns the token passed to the async call, which is how a caller tells apart
        /// several ContinueInjection calls in flight at once.
        /// </summary>
        internal ContinueInjectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SetClock completes with no typed reply; the clock is read through GetClock, whose Result is
    /// a GetClockResponse.
    /// </summary>
    public delegate void SetClockCompletedEventHandler(object sender, SetClockCompletedEventArgs e);

    public partial class SetClockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SetMethod and GetMethod form a pair: the write completes with an untyped object, and the
    /// read returns a typed Method.
    /// </summary>
    public delegate void SetMethodCompletedEventHandler(object sender, SetMethodCompletedEventArgs e);

    public partial class SetMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Write side of GetUserConfiguration; only the read returns a typed VariableConfiguration.
    /// </summary>
    public delegate void SetUserConfigurationCompletedEventHandler(object sender, SetUserConfigurationCompletedEventArgs e);

    public partial class SetUserConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The failure check runs again on every read, so a failed call throws each time
                // Result is read, not just the first time.
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Prepare, Start and Stop each have their own args class, although all three expose only an
    /// untyped Result.
    /// </summary>
    public delegate void PrepareCompletedEventHandler(object sender, PrepareCompletedEventArgs e);

    public partial class PrepareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PrepareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void StartCompletedEventHandler(object sender, StartCompletedEventArgs e);

    public partial class StartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// results is stored as passed; a null array is accepted here and fails with
        /// NullReferenceException only when Result is read.
        /// </summary>
        internal StartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void StopCompletedEventHandler(object sender, StopCompletedEventArgs e);

    public partial class StopCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal StopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// After a cancelled Stop call, e.g. Cancelled true and Error null, this getter throws
        /// InvalidOperationException instead of returning.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Subscriptions to data and to events complete untyped; only SubscribeToStatus returns a typed
    /// Status.
    /// </summary>
    public delegate void SubscribeToDataCompletedEventHandler(object sender, SubscribeToDataCompletedEventArgs e);

    public partial class SubscribeToDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SubscribeToDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void SubscribeToEventsCompletedEventHandler(object sender, SubscribeToEventsCompletedEventArgs e);

    public partial class SubscribeToEventsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Private and set only in the constructor, so Result is the only way to reach the reply.
        /// </summary>
        private object[] results;

        internal SubscribeToEventsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SubscribeToStatus and GetStatus both reply with Status, so code that handles the current
    /// status can take either Result.
    /// </summary>
    public delegate void SubscribeToStatusCompletedEventHandler(object sender, SubscribeToStatusCompletedEventArgs e);

    public partial class SubscribeToStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SubscribeToStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public Status Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null Status in slot 0 is returned as null, so callers check it before use.
                return ((Status)(this.results[0]));
            }
        }
    }

    public delegate void GetStatusCompletedEventHandler(object sender, GetStatusCompletedEventArgs e);

    public partial class GetStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Every read repeats the check and the cast, so handlers may read Result more than once at
        /// little cost.
        /// </summary>
        public Status Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Status)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// PoP calls that return data have typed args (PoPConfigureInstrument returns
    /// PoPDiscoveredDevices, and the PoP reads have their own reply types), while connect, mount,
    /// LED and similar actions stay untyped.
    /// </summary>
    public delegate void PoPConfigureInstrumentCompletedEventHandler(object sender, PoPConfigureInstrumentCompletedEventArgs e);

    public partial class PoPConfigureInstrumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPConfigureInstrumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public PoPDiscoveredDevices Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PoPDiscoveredDevices)(this.results[0]));
            }
        }
    }

    public delegate void PoPConnectDeviceCompletedEventHandler(object sender, PoPConnectDeviceCompletedEventArgs e);

    public partial class PoPConnectDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPConnectDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Untyped: a failed connect shows up as Error, which this getter throws wrapped in a
        /// TargetInvocationException.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// An EEPROM read yields a DeviceEEPROMType; the matching write, PoPSetDeviceEEPROM, returns
    /// only an untyped Result.
    /// </summary>
    public delegate void PoPGetDeviceEEPROMCompletedEventHandler(object sender, PoPGetDeviceEEPROMCompletedEventArgs e);

    public partial class PoPGetDeviceEEPROMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPGetDeviceEEPROMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public DeviceEEPROMType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DeviceEEPROMType)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// GetPoPConfiguration returns PoP_Configuration; SetPoPConfiguration below completes untyped.
    /// </summary>
    public delegate void GetPoPConfigurationCompletedEventHandler(object sender, GetPoPConfigurationCompletedEventArgs e);

    public partial class GetPoPConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetPoPConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public PoP_Configuration Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PoP_Configuration)(this.results[0]));
            }
        }
    }

    public delegate void GetPoPControlCompletedEventHandler(object sender, GetPoPControlCompletedEventArgs e);

    public partial class GetPoPControlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetPoPControlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The PoPControl reply is cast from slot 0 here, so a reply of the wrong type throws
        /// InvalidCastException at this read and not later in the handler.
        /// </summary>
        public PoPControl Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PoPControl)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// PoP status has its own reply type, PoPStatus, separate from the instrument's Status used by
    /// GetStatus.
    /// </summary>
    public delegate void GetPoPStatusCompletedEventHandler(object sender, GetPoPStatusCompletedEventArgs e);

    public partial class GetPoPStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetPoPStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public PoPStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PoPStatus)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Mount and unmount each have their own args class, and both are untyped.
    /// </summary>
    public delegate void PoPMountDeviceCompletedEventHandler(object sender, PoPMountDeviceCompletedEventArgs e);

    public partial class PoPMountDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPMountDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void PoPReleaseDeviceChannelCompletedEventHandler(object sender, PoPReleaseDeviceChannelCompletedEventArgs e);

    public partial class PoPReleaseDeviceChannelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPReleaseDeviceChannelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Only slot 0 is exposed; any further values in results cannot be reached through this
        /// class.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion of an EEPROM write: with an untyped Result, success is read as Error null and
    /// Cancelled false.
    /// </summary>
    public delegate void PoPSetDeviceEEPROMCompletedEventHandler(object sender, PoPSetDeviceEEPROMCompletedEventArgs e);

    public partial class PoPSetDeviceEEPROMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPSetDeviceEEPROMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// LED changes complete like the other PoP actions, with no typed reply.
    /// </summary>
    public delegate void PoPSetLEDCompletedEventHandler(object sender, PoPSetLEDCompletedEventArgs e);

    public partial class PoPSetLEDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPSetLEDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Writes of the PoP configuration complete untyped; the stored configuration is read back
    /// through GetPoPConfiguration's typed Result.
    /// </summary>
    public delegate void SetPoPConfigurationCompletedEventHandler(object sender, SetPoPConfigurationCompletedEventArgs e);

    public partial class SetPoPConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetPoPConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of a PoP control write; a typed PoPControl comes only from GetPoPControl.
    /// </summary>
    public delegate void SetPoPControlCompletedEventHandler(object sender, SetPoPControlCompletedEventArgs e);

    public partial class SetPoPControlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetPoPControlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion of an unmount; pairs with PoPMountDevice and is likewise untyped.
    /// </summary>
    public delegate void PoPUnmountDeviceCompletedEventHandler(object sender, PoPUnmountDeviceCompletedEventArgs e);

    public partial class PoPUnmountDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPUnmountDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The firmware update args hold no progress data, only the final Error, Cancelled and an
    /// untyped Result.
    /// </summary>
    public delegate void PoPUpdateFirmwareCompletedEventHandler(object sender, PoPUpdateFirmwareCompletedEventArgs e);

    public partial class PoPUpdateFirmwareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPUpdateFirmwareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Setting a PoP ID completes untyped; GetID's InstrumentID reply further down belongs to a
    /// separate call.
    /// </summary>
    public delegate void PoPSetIDCompletedEventHandler(object sender, PoPSetIDCompletedEventArgs e);

    public partial class PoPSetIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPSetIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// WriteDisplay and ReadDisplay form a pair: the write is untyped, and the read returns a
    /// ReadDisplayResponse.
    /// </summary>
    public delegate void WriteDisplayCompletedEventHandler(object sender, WriteDisplayCompletedEventArgs e);

    public partial class WriteDisplayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal WriteDisplayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of the inlet-pressure zeroing call.
    /// </summary>
    public delegate void PoPZeroInletPressureCompletedEventHandler(object sender, PoPZeroInletPressureCompletedEventArgs e);

    public partial class PoPZeroInletPressureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PoPZeroInletPressureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Counter calls split by direction: set, reset and status writes are untyped, while
    /// GetCounterConfiguration and GetCounterStatus return arrays.
    /// </summary>
    public delegate void SetCounterConfigurationCompletedEventHandler(object sender, SetCounterConfigurationCompletedEventArgs e);

    public partial class SetCounterConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetCounterConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void GetCounterConfigurationCompletedEventHandler(object sender, GetCounterConfigurationCompletedEventArgs e);

    public partial class GetCounterConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCounterConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The same CounterInfo[] instance is returned on each read, so changes one handler makes
        /// to its elements are seen by the next.
        /// </summary>
        public CounterInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null slot gives a null array, not an empty one, so callers test for null
                // before iterating.
                return ((CounterInfo[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The CounterStatus[] reply is read the same way as GetCounterConfiguration's CounterInfo[]:
    /// no copy and no null replacement.
    /// </summary>
    public delegate void GetCounterStatusCompletedEventHandler(object sender, GetCounterStatusCompletedEventArgs e);

    public partial class GetCounterStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCounterStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public CounterStatus[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CounterStatus[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of a counter reset.
    /// </summary>
    public delegate void ResetCounterCompletedEventHandler(object sender, ResetCounterCompletedEventArgs e);

    public partial class ResetCounterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ResetCounterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion; nothing in these args reports the lock state after the call.
    /// </summary>
    public delegate void SetKeyboardLockCompletedEventHandler(object sender, SetKeyboardLockCompletedEventArgs e);

    public partial class SetKeyboardLockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetKeyboardLockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of the NPD bead adjustment.
    /// </summary>
    public delegate void AdjustNPDBeadCompletedEventHandler(object sender, AdjustNPDBeadCompletedEventArgs e);

    public partial class AdjustNPDBeadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AdjustNPDBeadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of the host name change.
    /// </summary>
    public delegate void SetNetworkHostNameCompletedEventHandler(object sender, SetNetworkHostNameCompletedEventArgs e);

    public partial class SetNetworkHostNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetNetworkHostNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The counter status write; the read side is GetCounterStatus with its CounterStatus[] Result.
    /// </summary>
    public delegate void SetCounterStatusCompletedEventHandler(object sender, SetCounterStatusCompletedEventArgs e);

    public partial class SetCounterStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetCounterStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of a valve status write.
    /// </summary>
    public delegate void SetValveStatusCompletedEventHandler(object sender, SetValveStatusCompletedEventArgs e);

    public partial class SetValveStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetValveStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// GetLog wraps its reply in a GetLogResponse rather than returning entries directly.
    /// </summary>
    public delegate void GetLogCompletedEventHandler(object sender, GetLogCompletedEventArgs e);

    public partial class GetLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetLogResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetLogResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of the host readiness report.
    /// </summary>
    public delegate void SetHostReadinessCompletedEventHandler(object sender, SetHostReadinessCompletedEventArgs e);

    public partial class SetHostReadinessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetHostReadinessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void ReadDisplayCompletedEventHandler(object sender, ReadDisplayCompletedEventArgs e);

    public partial class ReadDisplayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReadDisplayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The ReadDisplayResponse is cast from slot 0 on each read, after the usual failure check.
        /// </summary>
        public ReadDisplayResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ReadDisplayResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ReadBarcode, GetWSDLVersion, Echo and GetConnectionContext each return a plain string.
    /// </summary>
    public delegate void ReadBarcodeCompletedEventHandler(object sender, ReadBarcodeCompletedEventArgs e);

    public partial class ReadBarcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReadBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The string is returned as it stands; a null reply stays null and is not turned
                // into an empty string.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Untyped completion of sample preparation.
    /// </summary>
    public delegate void PrepareSamplesCompletedEventHandler(object sender, PrepareSamplesCompletedEventArgs e);

    public partial class PrepareSamplesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PrepareSamplesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Cancelled here means this async call was cancelled, as AsyncCompletedEventArgs defines it,
    /// and is separate from whatever the abort did.
    /// </summary>
    public delegate void AlsAbortCompletedEventHandler(object sender, AlsAbortCompletedEventArgs e);

    public partial class AlsAbortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AlsAbortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// GetLabels returns all labels as a CpfLabel[]; GetCPFLabel returns one through
    /// GetCPFLabelResponse, and SetCPFLabel writes one untyped.
    /// </summary>
    public delegate void GetLabelsCompletedEventHandler(object sender, GetLabelsCompletedEventArgs e);

    public partial class GetLabelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetLabelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public CpfLabel[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The array is returned as stored, with whatever length the reply had, zero
                // included.
                return ((CpfLabel[])(this.results[0]));
            }
        }
    }

    public delegate void GetCPFLabelCompletedEventHandler(object sender, GetCPFLabelCompletedEventArgs e);

    public partial class GetCPFLabelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCPFLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetCPFLabelResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast target is the GetCPFLabelResponse wrapper, not a CpfLabel.
                return ((GetCPFLabelResponse)(this.results[0]));
            }
        }
    }

    public delegate void GetWSDLVersionCompletedEventHandler(object sender, GetWSDLVersionCompletedEventArgs e);

    public partial class GetWSDLVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetWSDLVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The version text is returned unparsed; comparing versions is left to the caller.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ChallengeLicense replies with RequestLicenseResponse, the same type as RequestLicense's
    /// Result.
    /// </summary>
    public delegate void ChallengeLicenseCompletedEventHandler(object sender, ChallengeLicenseCompletedEventArgs e);

    public partial class ChallengeLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ChallengeLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public RequestLicenseResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RequestLicenseResponse)(this.results[0]));
            }
        }
    }

    public delegate void ConfirmLicenseCompletedEventHandler(object sender, ConfirmLicenseCompletedEventArgs e);

    public partial class ConfirmLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ConfirmLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Confirmation returns an Owner rather than a licence response.
        /// </summary>
        public Owner Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Owner)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Echo's Result is a plain string, read like ReadBarcode's.
    /// </summary>
    public delegate void EchoCompletedEventHandler(object sender, EchoCompletedEventArgs e);

    public partial class EchoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal EchoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void GetClockCompletedEventHandler(object sender, GetClockCompletedEventArgs e);

    public partial class GetClockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetClockResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetClockResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Returns the connection context as an unparsed string.
    /// </summary>
    public delegate void GetConnectionContextCompletedEventHandler(object sender, GetConnectionContextCompletedEventArgs e);

    public partial class GetConnectionContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetConnectionContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void GetEffectiveConfigurationCompletedEventHandler(object sender, GetEffectiveConfigurationCompletedEventArgs e);

    public partial class GetEffectiveConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetEffectiveConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Typed as GC_Configuration, a different type from GetUserConfiguration's
        /// VariableConfiguration.
        /// </summary>
        public GC_Configuration Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GC_Configuration)(this.results[0]));
            }
        }
    }

    public delegate void GetIDCompletedEventHandler(object sender, GetIDCompletedEventArgs e);

    public partial class GetIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns the InstrumentID reply of GetID; a null slot gives null.
        /// </summary>
        public InstrumentID Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InstrumentID)(this.results[0]));
            }
        }
    }

    public delegate void GetMetadataCompletedEventHandler(object sender, GetMetadataCompletedEventArgs e);

    public partial class GetMetadataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetMetadataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Metadata is the type that WSMetadata.Supplier.Current holds; assigning a null Result
        /// there makes Supplier build and use its default limits instead.
        /// </summary>
        public Metadata Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Metadata)(this.results[0]));
            }
        }
    }

    public delegate void GetMethodCompletedEventHandler(object sender, GetMethodCompletedEventArgs e);

    public partial class GetMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The typed Method reply; SetMethod above is the untyped write.
        /// </summary>
        public Method Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Method)(this.results[0]));
            }
        }
    }

    public delegate void GetServiceStateCompletedEventHandler(object sender, GetServiceStateCompletedEventArgs e);

    public partial class GetServiceStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetServiceStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Service state arrives as a DataSample[], returned without copying.
        /// </summary>
        public DataSample[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DataSample[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// StoreLocalMethod and LoadLocalMethod both complete untyped.
    /// </summary>
    public delegate void StoreLocalMethodCompletedEventHandler(object sender, StoreLocalMethodCompletedEventArgs e);

    public partial class StoreLocalMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal StoreLocalMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void LoadLocalMethodCompletedEventHandler(object sender, LoadLocalMethodCompletedEventArgs e);

    public partial class LoadLocalMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal LoadLocalMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// A failed load surfaces only when Result is read or Error is checked; the args never
        /// throw on creation.
        /// </summary>
        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    public delegate void GetColCompCompletedEventHandler(object sender, GetColCompCompletedEventArgs e);

    public partial class GetColCompCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetColCompCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The ColCompEntry[] reply is returned as the stored array.
        /// </summary>
        public ColCompEntry[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ColCompEntry[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SetCPFLabel's Result is untyped and, like every Result here, throws on a failed or cancelled
    /// call.
    /// </summary>
    public delegate void SetCPFLabelCompletedEventHandler(object sender, SetCPFLabelCompletedEventArgs e);

    public partial class SetCPFLabelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetCPFLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }
}
