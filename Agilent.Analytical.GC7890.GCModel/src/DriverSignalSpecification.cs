/*
 * Extends SignalSourceInfo with a saved flag and zero information for one chart trace signal.
 */
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Information about Chart Traces and their signals
    /// </summary>
    public class DriverSignalSpecification : SignalSourceInfo
    {
        public bool isSaved;
        public SubscribeToDataRequestZeroInfo zeroes;

        public DriverSignalSpecification()
        {
        }

        public DriverSignalSpecification(SignalSourceInfo ssi, bool save, SubscribeToDataRequestZeroInfo zeroes)
        {
            if (ssi != null)
            {
                // A red signal source is recorded as green; P1 to P3 and every other source are
                // copied unchanged. A null ssi leaves them at their defaults.
                P0 = ssi.P0 == SignalSourceModuleID.redSignal ? SignalSourceModuleID.GreenSignal : ssi.P0;
                P1 = ssi.P1;
                P2 = ssi.P2;
                P3 = ssi.P3;
            }
            isSaved = save;
            this.zeroes = zeroes;
        }
    }
}
