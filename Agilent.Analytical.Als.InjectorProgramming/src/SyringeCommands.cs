namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Plunger mode used when dispensing something
    /// </summary>
    public enum ePlungerMode
    {
        /// <summary>
        /// Relative: Dispensing counted relative to the current loaded syringe volume 
        /// </summary>
        Relative,

        /// <summary>
        /// Absolute: absolute re to the whole syringe.
        /// </summary>
        Absolute,
    }

    /// <summary>
    /// Syringe positions
    /// </summary>
    internal enum SyringePositions
    {
        /// <summary>
        /// Home position
        /// </summary>
        S_HOME = -1,

        /// <summary>
        /// No move
        /// </summary>
        S_NO_MOVE = -2,

        /// <summary>
        /// Cool on column
        /// </summary>
        S_COC = -3,

        /// <summary>
        /// Syringe SS position
        /// </summary>
        S_SS = -4,

        /// <summary>
        /// Waste
        /// </summary>
        S_WASTE = -5,

        /// <summary>
        /// Sample
        /// </summary>
        S_SAMP = -6,

        /// <summary>
        /// Solvent
        /// </summary>
        S_SOLV = -7,

        /// <summary>
        /// Syringe HS position
        /// </summary>
        S_HS = -8,

        /// <summary>
        /// Top of the turret
        /// </summary>
        S_TUR_TOP = -9,
    }
}
