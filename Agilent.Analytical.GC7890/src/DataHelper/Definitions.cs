namespace Agilent.Analytical.GC7890.DataHelper
{
    public static class Definitions
    {
        /// <summary>
        /// Maximum number of accepted channels
        /// </summary>
        public static readonly int MaxSignals = 4;
        

        /// <summary>
        /// Signal numbers are 1-based: only 1 through MaxSignals pass, so zero and negatives fail.
        /// </summary>
        public static bool IsSignalNumberValid(int signalIndex)	// signalIndex is 1 based
        {
            if (signalIndex > 0 && signalIndex <= MaxSignals)
            {
                return true;
            }
            return false;
        }
    }
}
