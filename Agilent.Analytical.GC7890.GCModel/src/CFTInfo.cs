/*
 * Describes one pressure or flow source channel on the GC and the column it feeds, for use when
 * editing flows and pressures. Each entry records a source and channel, a column id and an
 * optional destination, and works out the flow range allowed for that channel. An entry whose
 * column id equals primaryColumnId is the primary for its source. Other entries sharing the source
 * are added with AddShourceSharer, and UpdateSourceSharers pushes a new pressure to all of them.
 * ToString builds the text shown for an entry, adding a shared-source warning when the entry is
 * not the primary.
 */
using System;
using System.Collections.Generic;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Res = Agilent.Analytical.GC7890.GCModel.i18N;


namespace Agilent.Analytical.GC7890.GCModel
{
    public class CFTInfo
    {
        public GCGasSource source { get; private set; }
        public int channel { get; private set; }
        public int columnId { get; private set; }
        public ValueRange flowRange { get; private set; }
        public double flowChange { get; private set; }
        public double pressureMax { get; private set; }
        public GCGasSource destination { get; private set; }
        public int destChannel { get; private set; }
        public string destDescription { get; set; }
        public int primaryColumnId { get; set; }
        public bool IsPrimary { get { return (columnId == primaryColumnId); } }

        /// <summary>
        /// The setter also recomputes flowRange, so setting this property replaces any earlier
        /// range.
        /// </summary>
        bool m_isCapillary;
        public bool IsCapillary
        {
            get { return m_isCapillary; }
            set
            {
                m_isCapillary = value;
                SetFlowRange(value);
            }
        }

        List<CFTInfo> m_sourceSharers;
        public bool SharesSource
        {
            get
            {
                // A non-primary entry always counts as sharing; a primary entry counts only once a
                // sharer has been added.
                if (!IsPrimary)
                    return true;

                return (m_sourceSharers != null && m_sourceSharers.Count > 0);
            }
        }

        public void AddShourceSharer(CFTInfo info)
        {
            // An entry with the same column id is ignored; entries already in the list are not
            // checked for, so adding one twice stores it twice.
            if (info.columnId == this.columnId)
                return;
        
            if (m_sourceSharers == null)
                m_sourceSharers = new List<CFTInfo>();

            m_sourceSharers.Add(info);
        }

        /// <summary>
        /// warning if this is a primary/aux source shared by two columns
        /// </summary>
        public string PrimaryColumnWarning
        {
            get
            {
                // The column number is shown 1-based, so primaryColumnId 0 produces a warning
                // naming column 1; -1 means no primary is known and gives an empty string.
                if (!IsPrimary && primaryColumnId != -1)
                    return string.Format(
                        Res.fmtPrimaryColumn,primaryColumnId + 1);

                return String.Empty;
            }
        }

        public override string ToString()
        {
            // It's a master source.
            if (columnId >= 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string warning = this.PrimaryColumnWarning;
                
                string source = this.source.Description(this.channel);
                if (warning.Length > 0)
                    source = string.Format("[{0}] {1}", warning, source);

                sb.AppendLine(source);
                sb.AppendFormat(this.source.theGC.GCColumns.FormatColumn(this.columnId));
                sb.AppendLine().Append(this.source.theGC.GCColumns.FormatConnections(this.columnId));

                return sb.ToString();
            }
            return this.source.Description(this.channel);
        }

        public void UpdatePressure(double newP)
        {
            // Only Pin is set on the new Pneumatics before it is passed to the source for this
            // channel, and then the column flow is updated from the same pressure.
            Pneumatics pneumatics = new Pneumatics();
            
            pneumatics.Pin = newP;
            source.UpdatePneumatics(pneumatics, this.channel);
            this.source.UpdateColumnFlow(this.channel, newP);
        }

        public void UpdateSourceSharers(double newPressure)
        {
            if (m_sourceSharers == null) return;

            // Each sharer receives the same pressure; with no sharers added, nothing happens.
            foreach (CFTInfo info in m_sourceSharers)
            {
                info.UpdatePressure(newPressure);
            }
        }

        public void setDestination(GCGasSource destination, int channel)
        {
            // Only the first non-null destination is kept; any later call is ignored.
            if (this.destination != null)
                return;

            this.destination = destination;
            destChannel = channel;

            if (destination == null) return;

            switch (source.TypeId)
            {
                case DeviceTypeID.Inlet:
                case DeviceTypeID.Detector:
                case DeviceTypeID.AuxPressureController:
                case DeviceTypeID.AuxFlowController:
                case DeviceTypeID.CapillaryFlowTechnology:
                    break;
            }
        }

        private CFTInfo() { }

        public CFTInfo(GCGasSource source, int channel)
            : this(source, channel, -1, false)
        {
        }

        public CFTInfo(GCGasSource source, int channel, int columnId, bool isCapillary)
        {
            if (source == null)
                throw new ArgumentNullException("CFTComponentEditor.CFTInfo() must have non-null gas source");
                
            this.source = source;
            this.channel = channel;
            this.columnId = columnId;
            // At this point destination is still null, so a capillary range gets a minimum of 0
            // (see SetFlowRange).
            this.IsCapillary = isCapillary;

            flowChange = WSMetadata.Supplier.Current.Column.FlowRamps.Maximum;
            // When the computed range has a maximum of 0, the general flow limits from QPInfo are
            // used instead.
            if (flowRange.Maximum == 0.0)
            {
                QPInfo qpInfo = new QPInfo();
                qpInfo.UnitsType = UnitsTypes.Flow;
                flowRange = new ValueRange(qpInfo.MinValue, qpInfo.MaxValue);
            }
            pressureMax = source.Metadata().Pressures.Maximum;
            this.destination = null;
            this.destChannel = 0;

            // A new entry starts as its own primary, so IsPrimary is true until primaryColumnId is
            // changed.
            primaryColumnId = columnId;
        }

        public bool IsSameEntity(CFTInfo other)
        {
            // Source is compared by reference and channel by value; column ids do not take part.
            return (other != null) && 
                (this.source == other.source) && (this.channel == other.channel);
        }

        private void SetFlowRange(bool isCapillary)
        {
            // A capillary column on a channel that is not in flow-control mode uses the column
            // flow limits. The minimum is the column minimum only when a destination is set and
            // the source accepts in-flow on channel 0; otherwise it is 0.
            if (isCapillary && !Utility.IsFlowControl(source.GetControlMode(this.channel)))
            {
                double flowMin = (destination != null && source.AcceptsInFlow(0))
                    ? WSMetadata.Supplier.Current.Column.Flows.Minimum : 0.0;

                flowRange = new ValueRange(flowMin, WSMetadata.Supplier.Current.Column.Flows.Maximum);
            }
            else
            {
                flowRange = source.FlowRange(this.channel);
            }
        }
    }
}
