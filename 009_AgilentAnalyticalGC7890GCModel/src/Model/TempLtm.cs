namespace Agilent.Analytical.GC7890.GCModel
{
    public class GC_ColumnInfoLTM { public double MaxTempOverride; public bool MaxTempOverrideSpecified; }
    internal static class LtmExt { public static GC_ColumnInfoLTM LTMx(this Agilent.Analytical.WS7890.Client.GC_ColumnInfo i) { return null; } }
}
