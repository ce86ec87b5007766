namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// What kind of location this is
    /// </summary>
    public enum MoveLocation
    {
        /// <summary>
        /// Invalid? maybe
        /// </summary>
        Unknown,

        /// <summary>
        /// Front turret munged with extra details
        /// </summary>
        FrontTurret,

        /// <summary>
        /// Back turret munged with extra details
        /// </summary>
        BackTurret,

        /// <summary>
        /// Barcode reader
        /// </summary>
        BarcodeReaderMixer,

        /// <summary>
        /// Heater position
        /// </summary>
        Heater,

        /// <summary>
        /// Vial in tray
        /// </summary>
        TrayVial,

        /// <summary>
        /// Sample vial on front tower
        /// </summary>
        FrontSampleVial,

        /// <summary>
        /// Sample vial on back tower
        /// </summary>
        BackSampleVial,
    }
}

namespace Agilent.Analytical.Als.InjectorProgramming.CustomControls
{
    /// <summary>
    /// What kind of location this is
    /// </summary>
    public enum MoveLocation
    {
        /// <summary>
        /// Unknown location
        /// </summary>
        Unknown,

        /// <summary>
        /// Front turret
        /// </summary>
        FrontTurret,

        /// <summary>
        /// Back turret
        /// </summary>
        BackTurret,

        /// <summary>
        /// Barcode reader
        /// </summary>
        BarcodeReaderMixer,

        /// <summary>
        /// Heater position
        /// </summary>
        Heater,

        /// <summary>
        /// Vial in tray
        /// </summary>
        TrayVial,

        /// <summary>
        /// Sample vial on front tower
        /// </summary>
        FrontSampleVial,

        /// <summary>
        /// Sample vial on back tower
        /// </summary>
        BackSampleVial,
    }
}
