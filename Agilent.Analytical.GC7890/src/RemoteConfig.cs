namespace Agilent.Analytical.RemoteConfig.Control
{
    /// <summary>
    /// Which sample device a signal belongs to (the signal association handed to the host).
    /// </summary>
    public enum FirstSampleDev { SampleDeviceOne = 1, SampleDeviceTwo = 2 }

    /// <summary>
    /// The gas channels of the QQQ module.
    /// </summary>
    public enum QQQChannel { QQQChQuench = 1, QQQChCollisionGas = 2 }
}

namespace Agilent.Analytical.UI
{
}
