namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// How a detector uses a gas port.
    /// </summary>
    public enum DetectorColumnGasUsage
    {
        /// <summary>
        /// The detector  can't use this gas port.
        /// </summary>
        UnUsed = 0,
        /// <summary>
        /// The detector use this gas port as fuel gas.
        /// </summary>
        AsFuel = 1,
        /// <summary>
        /// The detector use this gas port as make-up gas.
        /// </summary>
        AsMakeup = 2,
    }
}
