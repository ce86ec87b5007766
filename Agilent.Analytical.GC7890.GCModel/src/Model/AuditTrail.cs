using System;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>The changes between a method and an edited copy, one entry per changed value.</summary>
    public class AuditTrailReport
    {
        public AuditTrailEntryType[] AuditTrailEntryType { get; set; }
    }
}
