namespace msconfig.net
{
    /// <summary>
    /// Vacuum-gauge pressure units: one group for the high-vacuum gauge, one for the foreline gauge.
    /// </summary>
    public enum PressureUnits
    {
        HighVacuumBar,
        HighVacuumKiloPascal,
        HighVacuumMilliBar,
        HighVacuumPascal,
        HighVacuumTorr,
        ForelineBar,
        ForelineKiloPascal,
        ForelineMilliBar,
        ForelineMilliTorr,
        ForelinePascal,
    }
}
