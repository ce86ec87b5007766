namespace Agilent.Analytical.Als.InjectorProgramming.CommandClasses
{
    /// <summary>
    /// Field positions of the LOAD command text.
    /// </summary>
    public enum LoadCommandParams
    {
        paramTower,
        paramSourcePosition,
        paramSyringePosition,
        paramOffset,
        paramVolume,
        paramMode,
        paramDrawSpeed,
        paramDelayTime,
        paramAirGap
    }

    /// <summary>
    /// Field positions of the INIT command text.
    /// </summary>
    public enum InitializeCommandParams
    {
        paramTower,
        paramTurretPosition
    }

    /// <summary>
    /// Field positions of the WAIT command text.
    /// </summary>
    public enum WaitCommandParams
    {
        paramWaitTime
    }
}
