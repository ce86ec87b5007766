/*
 * Edits a method's runtime events in a grid and writes them back to the method. Setting GC first
 * fills the event-type combo with the types the installed hardware supports, then loads
 * m_GC.RunEvents, one row per event: run time, event-type display name, a PositionEntry chosen
 * from a per-row combo, and the RuntimeEvent itself in the value column. Cell edits clamp times,
 * rebuild position choices, create default events and keep the graph in step through row.Tag,
 * which holds the event last placed on the graph. Extract sorts the rows by time and rebuilds
 * RunEvents from the cells. Position choices come from cached lists that GeneratePositionLists
 * fills only while they are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;

using Agilent.Analytical.GC7890.WSMetadata;
using static Agilent.Analytical.GC7890.GCLists;

namespace Agilent.Analytical.GC7890.GCModel
{
    using WS7890 = Agilent.Analytical.WS7890.Client;

    public partial class RTEMethodControl : GCComponentEditor
    {
        static private TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

        /// <summary>
        /// Set by LoadAllowableEvents when it finds a cryo-trap aux heater, and the default zone
        /// otherwise; GeneratePositionLists reads it to label the only cryo position, so it must be
        /// set before that list is first built.
        /// </summary>
        private WS7890.ThermalZoneID cryoTrapZone;

        /// <summary>
        /// Indexed by valve Id in GeneratePositionLists, so only Ids 0 to 11 can be looked up.
        /// </summary>
        private string[] m_ValveNames = 
        {
            i18N.VALVE1,i18N.VALVE2,i18N.VALVE3,i18N.VALVE4,i18N.VALVE5,i18N.VALVE6,i18N.VALVE7,i18N.VALVE8,i18N.VALVE9,i18N.VALVE10,i18N.VALVE11,i18N.VALVE12
        };

        /// <summary>
        /// Each list holds the position choices for one group of event types. The entries are
        /// shared by every row's position combo and are built once, while the list is empty; only
        /// the MPV and valve lists are cleared again, by Renew.
        /// </summary>
        private List<PositionEntry> m_rteAoPosition = new List<PositionEntry>();
        private List<PositionEntry> m_rteAuxTPosition = new List<PositionEntry>();
        private List<PositionEntry> m_rteCryoPosition = new List<PositionEntry>();
        private List<PositionEntry> m_rteNpdFuelOnOff = new List<PositionEntry>();
        private List<PositionEntry> m_rteTcdPolarity = new List<PositionEntry>();
        private List<PositionEntry> m_rteDetFuelRate = new List<PositionEntry>();
        private List<PositionEntry> m_rteDetMakeupRate = new List<PositionEntry>();
        private List<PositionEntry> m_rteDetUtilityRate = new List<PositionEntry>();
        private List<PositionEntry> m_rteSeptumPurge = new List<PositionEntry>();
        private List<PositionEntry> m_rteMPV = new List<PositionEntry>();
        private List<PositionEntry> m_rteValve = new List<PositionEntry>();

        public RTEMethodControl()
        {
            InitializeComponent();

            // The position column's value member is Me, so a cell's value is the PositionEntry
            // object itself, which is what GetPositionValue tests for.
            RTETimeColumn.ValueType = typeof(double);
            RTEEventTypeColumn.ValueType = typeof(string);
            RTEPositionColumn.ValueType = typeof(PositionEntry);
            RTEPositionColumn.DisplayMember = "Text";
            RTEPositionColumn.ValueMember = "Me";
            RTEValueColumn.ValueType = typeof(WS7890.RuntimeEvent);

            // The value column's header is set to the display name of SIGNAL1.
            dgvRTEvents.Columns[RTEValueColumn.Index].HeaderText = GCLists.SignalIds.Display(WS7890.SignalSourceSignalID.SIGNAL1);

            dgvRTEvents.MouseDown += dgvRTEvents_MouseDown;
            mnuAddToGraph.Click += mnuAddToGraph_Click;
            mnuCopyEvent.Click += OnCopyClick;
            mnuDeleteEvent.Click += OnDeleteClick;

            contextMenu.Opening += contextMenu_Opening;

            Utility.FixDGComboItemSpacing(dgvRTEvents);
        }
        /// <summary>
        /// Enables the menu items only when at least one committed row exists.
        /// </summary>
        void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // When adding is allowed the grid always holds the new row, so more than one row means
            // at least one real event.
            bool enabled = dgvRTEvents.Rows.Count > 1;

            if (!enabled)
                enabled = dgvRTEvents.Rows.Count > 0 && !dgvRTEvents.Rows[0].IsNewRow && !dgvRTEvents.IsCurrentRowDirty;

            mnuAddToGraph.Enabled = enabled;
            // Copy and delete also require a method that is not read-only; add-to-graph does not.
            mnuDeleteEvent.Enabled = mnuCopyEvent.Enabled = enabled & !m_bReadOnlyMethod;
        }

        /// <summary>
        /// Row under the last mouse press, or -1 for a header, empty space or the new row.
        /// ExtendSelection reads and resets it, and the copy and delete buttons set it to -1 so a
        /// stale right-click does not steer their selection.
        /// </summary>
        int m_clickedRowIndex = -1;

        void dgvRTEvents_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = dgvRTEvents.HitTest(e.X, e.Y);
            // HitTest gives a negative RowIndex for column headers and empty space.
            var row = hit.RowIndex < 0 ? null : dgvRTEvents.Rows[hit.RowIndex];
            m_clickedRowIndex = (row == null || row.IsNewRow) ? -1 : row.Index;
        }

        public override GasChromatograph GC
        {
            // Allowed event types must be loaded before SetEditor, because loading writes
            // event-type names into combo cells whose value must be among the column's items.
            // LoadAllowableEvents also sets cryoTrapZone, which the position lists use.
            set
            {
                base.GC = value;
                if (value != null)
                {
                    LoadAllowableEvents();
                    SetEditor(m_GC.RunEvents);
                }
            }
        }
        override public void Renew()
        {
            // Sorts rows by time, then drops the MPV and valve choices so they are rebuilt from
            // the current GC; the other position lists keep their cached entries.
            dgvRTEvents.Sort(RTETimeColumn, ListSortDirection.Ascending);

            m_rteMPV.Clear();
            m_rteValve.Clear();

            GeneratePositionLists();
        }
        override public string Label { get { return i18N.LabelRunTimeEvents; } }
        override public string HelpTopic { get { return "Acquisition/runtime/runtime_events.htm"; } }
        /// <summary>
        /// Only disabling is passed on to the base; a call with true returns early and changes
        /// nothing here.
        /// </summary>
        override public void EnableEditing(bool bEnabled)
        {
            if (bEnabled)
                return;
            base.EnableEditing(bEnabled);
        }

        /// <summary>
        /// Rebuilds the event-type combo from every EventType value, adding a type's display name
        /// only when the GC has hardware for it. With Sorted set, the names appear alphabetically
        /// rather than in enum order.
        /// </summary>
        private void LoadAllowableEvents()
        {
            var cbc = (DataGridViewComboBoxColumn)dgvRTEvents.Columns[RTEEventTypeColumn.Index];

            cbc.Items.Clear();
            cbc.Sorted = true;

            foreach (WS7890.EventType eType in Enum.GetValues(typeof(WS7890.EventType)))
            {
                var haveDevice = true;

                switch (eType)
                {
                    case WS7890.EventType.AUXT:
                        // Needs at least one aux heater that is not hidden.
                        haveDevice = !Utility.IsNullOrEmpty(m_GC.AuxHeaters) && m_GC.AuxHeaters.FirstOrDefault(x => !x.HideHeater) != null;
                        break;

                    case WS7890.EventType.MULTIPOSITION_VALVE:
                        haveDevice = m_GC.MPVLocation() >= 0;
                        break;

                    case WS7890.EventType.FRONT_BSD_MODE:
                        // Offered only when the model is not GC7820 and at least one inlet is
                        // present.
                        haveDevice = !Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820)
                                    && m_GC.Inlets.FirstOrDefault(i => i.TypeId != WS7890.DeviceTypeID.NO_DEVICE) != null;
                        break;

                    case WS7890.EventType.CRYO_MODE:
                        var cryoTrap = m_GC.AuxHeaters.FirstOrDefault(h => h.HeaterType == WS7890.PositionID.CRYO_TRAP);
                        haveDevice = (cryoTrap != null);
                        // Remembers the trap's zone for the cryo position label; it falls back to
                        // the default zone when there is no trap.
                        cryoTrapZone = haveDevice ? cryoTrap.Zone : default(WS7890.ThermalZoneID);
                        break;

                    case WS7890.EventType.NO_EVENT:
                    case WS7890.EventType.MESSAGE:
                        // These two types are never offered in the combo.
                        haveDevice = false;
                        break;

                    case WS7890.EventType.NPD_FUELON_OFF:
                        // Only NPD detectors with Id 0 or 1 count, matching the NPD position list.
                        haveDevice = m_GC.Detectors.FirstOrDefault(d => d.TypeId == WS7890.DeviceTypeID.NPD && d.Id <= 1) != null;
                        break;
                    case WS7890.EventType.FID_FLAMES_RATE:
                        haveDevice = m_GC.Detectors.FirstOrDefault(d => d.HasFuel) != null;
                        break;
                    case WS7890.EventType.DETECTOR_MAKEUP_RATE:
                        haveDevice = m_GC.Detectors.FirstOrDefault(d => d.HasMakeup) != null;
                        break;
                    case WS7890.EventType.DETECTOR_UTILITY_RATE:
                        haveDevice = m_GC.Detectors.FirstOrDefault(d => d.HasUtility) != null;
                        break;
                    case WS7890.EventType.POLARITY:
                        haveDevice = 0 < m_GC.Detectors.Count(d => d.TypeId == WS7890.DeviceTypeID.TCD);
                        break;
                    default:
                        // Any type without its own case is offered unless the model is GC7820MSD.
                        haveDevice = Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820MSD) == false;
                        break;
                }

                if (haveDevice)
                    cbc.Items.Add(GCLists.EventName.Display(eType));
            }
        }

        /// <summary>
        /// Returns the Position of the selected entry, or 0 when the cell holds no PositionEntry,
        /// as on a new or blank row.
        /// </summary>
        private int GetPositionValue(int row)
        {
            var cell = (DataGridViewComboBoxCell)(dgvRTEvents[RTEPositionColumn.Index, row]);

            if (cell.Value is PositionEntry)
                return (cell.Value as PositionEntry).Position;

            return 0;
        }

        /// <summary>
        /// Fills the row's position combo, then selects the entry whose Position equals ipos.
        /// </summary>
        private void SetPositionValue(int ipos, WS7890.EventType type, int row)
        {
            // True means exactly one choice exists and it is already selected, so there is nothing
            // to match.
            if (SetPositionStrings(row))
                return;

            var cell = (DataGridViewComboBoxCell)dgvRTEvents[RTEPositionColumn.Index, row];

            // With several choices and no match, the first item that SetPositionStrings selected
            // stays; with no choices the loop finds nothing.
            foreach (var o in cell.Items)
            {
                PositionEntry entry = o as PositionEntry;
                if (entry != null && ipos == entry.Position)
                {
                    cell.Value = o;
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces all rows with the given events. A failure on one event is swallowed so the rest
        /// still load, and a null array leaves just the new row.
        /// </summary>
        private void SetEditor(WS7890.RuntimeEvent[] rtes)
        {
            dgvRTEvents.Rows.Clear();
            dgvRTEvents.AllowUserToAddRows = true;

            if (rtes == null)
                return;

            foreach (var rte in rtes)
            {
                try
                {
                    SetRTERow(rte);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Supply valid data from UI to the persistent state
        /// </summary>
        public override void Extract()
        {
            // A grid without even the new row clears the method's events entirely.
            if (dgvRTEvents.Rows.Count <= 0)
            {
                m_GC.RunEvents = null;
                return;
            }

            // Commits any cell still being edited so its value is included.
            dgvRTEvents.EndEdit();

            for (int i = 0; i < dgvRTEvents.Rows.Count; i++)
            {
                if (!dgvRTEvents.Rows[i].IsNewRow)
                {
                    // Blank times become -1.0 so the cast and sort below do not meet DBNull, and
                    // GetRTERow then returns null for these rows, which drops them from the
                    // result.
                    var cell = dgvRTEvents.Rows[i].Cells[RTETimeColumn.Index];
                    if (cell.Value == DBNull.Value)
                        cell.Value = -1.0;
                }
            }

            // The array is built in this order, so the events are stored in ascending run time.
            dgvRTEvents.Sort(RTETimeColumn, ListSortDirection.Ascending);

            var rtes = new List<WS7890.RuntimeEvent>();

            for (int i = 0; i < dgvRTEvents.Rows.Count; i++)
            {
                if (!dgvRTEvents.Rows[i].IsNewRow)
                {
                    WS7890.RuntimeEvent wsrte = GetRTERow(i);

                    if (wsrte != null)
                        rtes.Add(wsrte);
                }
            }

            // Replaces the whole array; if every row was dropped the result is an empty array, not
            // null.
            m_GC.RunEvents = rtes.ToArray();

            rtes.Clear();

        }
     
        /// <summary>
        /// Appends one event as a row just above the new row; events with a negative run time are
        /// skipped.
        /// </summary>
        private void SetRTERow(WS7890.RuntimeEvent rte)
        {
            if (rte == null || rte.RunTime < 0)
                return;

            dgvRTEvents.Rows.Add();
            // Rows.Add inserts before the new row, so the added row sits second from the end. This
            // assumes adding is on, which SetEditor turns on and OnCopyClick checks first.
            var row = dgvRTEvents.Rows[dgvRTEvents.Rows.Count - 2];
            try
            {
                LabelRow(row);

                row.Cells[RTETimeColumn.Index].Value = rte.RunTime;
                // The event type has to be set before the position, because SetPositionStrings
                // reads this cell to choose the list.
                row.Cells[RTEEventTypeColumn.Index].Value = GCLists.EventName.Display(rte.Type);
                SetPositionValue(rte.Position, rte.Type, row.Index);
                // The value column holds the RuntimeEvent itself, so its Value and ModuleMsg
                // survive until GetRTERow copies them.
                row.Cells[RTEValueColumn.Index].Value = rte;
            }
            catch (Exception)
            {
                // Any failure takes away the half-filled row rather than leaving it in the grid.
                dgvRTEvents.Rows.Remove(row);
            }
            // Once the cap is reached, adding is turned off, which stops OnCopyClick.
            LimitGridSize();
        }

        /// <summary>
        /// Builds a new RuntimeEvent from the row's cells, taking Value and ModuleMsg from the
        /// event stored in the value column, or from an empty event when none is there.
        /// </summary>
        private WS7890.RuntimeEvent GetRTERow(int gridRow)
        {
            try
            {
                var oldRte = dgvRTEvents.Rows[gridRow].Cells[RTEValueColumn.Index].Value as WS7890.RuntimeEvent;

                if (oldRte == null)
                    oldRte = new WS7890.RuntimeEvent();

                WS7890.RuntimeEvent newRte = new WS7890.RuntimeEvent();

                newRte.RunTime = (double)dgvRTEvents.Rows[gridRow].Cells[RTETimeColumn.Index].Value;
                // A negative time, such as the -1.0 that Extract puts in blank cells, marks a row
                // to skip.
                if (newRte.RunTime < 0)
                    return null;

                // Maps the display name back to the enum value.
                newRte.Type = GCLists.EventName.Match((string)dgvRTEvents.Rows[gridRow].Cells[RTEEventTypeColumn.Index].Value);
                newRte.Position = GetPositionValue(gridRow);

                if (newRte.Type == WS7890.EventType.MESSAGE)
                {
                    // older versions have non-zero values for MESSAGE events and will trip a constraint violation
                    // this will fix the issue.
                    newRte.Value = 0.0;
                    newRte.ModuleMsg = oldRte.ModuleMsg;
                }
                else
                {
                    // for all others, as is
                    newRte.Value = oldRte.Value;
                    // Only MESSAGE events keep a message text.
                    newRte.ModuleMsg = String.Empty;
                }

                return newRte;
            }
            catch (System.NullReferenceException) { }
            catch (System.IndexOutOfRangeException) { }

            // Reached when a null reference or index error was caught, so the row counts as no
            // event.
            return null;
        }
        
        /// <summary>
        /// Before the value cell is edited, works out a min/max range and its units and leaves them
        /// as a QPInfo in the cell's Tag; CellEndEdit clears that Tag again.
        /// </summary>
        private void dgvRTEvents_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != RTEValueColumn.Index)
                return;

            var row = dgvRTEvents.Rows[e.RowIndex];
            var wsRte = row.Cells[RTEValueColumn.Index].Value as WS7890.RuntimeEvent;
            if (wsRte == null)
                return;

            var deviceType = default(WS7890.DeviceTypeID);
            // Units default to flow; only AUXT switches them to temperature.
            var q = new QPInfo() { UnitsType = UnitsTypes.Flow };

            double min = 0.0, max = 0.0;

            // synthesize a minimum and Maximum pressure
            WS7890.MetadataElementType meta = null;

            // Types without a case keep min and max at 0.
            switch (wsRte.Type)
            {
                case WS7890.EventType.FID_FLAMES_RATE:
                    deviceType = m_GC.DetectorTypeId(wsRte.Position);
                    var d = GCDetector.Metadata(deviceType);
                    if(d != null)
                        meta = GCDetector.Metadata(deviceType).FuelFlow;
                    break;
                case WS7890.EventType.DETECTOR_MAKEUP_RATE:
                    deviceType = m_GC.DetectorTypeId(wsRte.Position);
                    // Makeup rate gets its maximum from the detector at that position, and its
                    // minimum stays 0.
                    max = m_GC.DetectorAt(wsRte.Position).MaxMakeupFlow;
                    break;
                case WS7890.EventType.DETECTOR_UTILITY_RATE:
                    deviceType = m_GC.DetectorTypeId(wsRte.Position);
                    d = GCDetector.Metadata(deviceType);
                    if(d != null)
                        meta = d.UtilityFlow;
                    break;
                case WS7890.EventType.FRONT_BSD_MODE:
                    deviceType = m_GC.InletTypeId(wsRte.Position);
                    var i = GCGasSource.Metadata(deviceType);
                    if(i != null)
                        meta = i.SeptumPurgeFlow;
                    break;
                case WS7890.EventType.AUXT:
                    var aux = m_GC.AuxAt(wsRte.Position);
                    if (aux != null)
                    {
                        min = aux.MinimumTemperature;
                        max = aux.MaximumTemperature;
                    }
                    else if (wsRte != null)
                    {
                        // With no aux heater at that position, the range collapses to the current
                        // value, for example 50 to 50.
                        min = max = wsRte.Value;
                    }
                    q.UnitsType = UnitsTypes.Temperature;
                    break;
            }

            // Metadata limits, when found, replace the values set above.
            if (meta != null)
            {
                min = meta.Minimum;
                max = meta.Maximum;
            }
            	
            q.MinValue = min;
            q.MaxValue = max;
            row.Cells[RTEValueColumn.Index].Tag = q;
        }

        /// <summary>
        /// Returns true for a null, DBNull or negative time.
        /// </summary>
        private bool IsTimeObjectValid(object o)
        {
            return o == null || o == DBNull.Value || (double)o < 0;
        }

        /// <summary>
        /// Keeps the graph marker for this row in step with its edited cells.
        /// </summary>
        private void UpdateGraphEvent(DataGridViewRow row)
        {
            if (row == null)
                return;

            var rte = row.Tag as WS7890.RuntimeEvent;
            // A row without a Tag was never placed on the graph, so there is nothing to update.
            if (rte == null)
            {
                return;
            }

            // figure out what is being edited on the row and update the graph if necessary.
            var row_rte = GetRTERow(row.Index);
            if (row_rte == null)
            {
                // The row no longer forms a valid event, for example because its time is negative,
                // so its graph entry is handed to RemoveGraphEvent.
                RemoveGraphEvent(row);
                return;
            }

            // Passes the old text and time, taken from Tag, together with the new name, text and
            // time, so the graph can find the old marker.
            var result = theMethodEditor.theGraph.UpdateEvent(
                GasChromatograph.FormatRTE(rte), rte.RunTime,
                GCLists.EventName.Display(row_rte.Type), GasChromatograph.FormatRTE(row_rte), row_rte.RunTime);

            // Tag follows the graph only on success, so the next edit looks up the marker that is
            // actually shown.
            if (result)
                row.Tag = row_rte;
        }

        /// <summary>
        /// Sends the graph the text and time recorded in Tag with a null event name; the Tag itself
        /// is left in place.
        /// </summary>
        private void RemoveGraphEvent(DataGridViewRow row)
        {
            if (row == null)
                return;

            var rte = row.Tag as WS7890.RuntimeEvent;
            if (rte == null)
                return;

            theMethodEditor.theGraph.AddEvent(null, GasChromatograph.FormatRTE(rte), rte.RunTime);
        }

        private void dgvRTEvents_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var row = dgvRTEvents.Rows[e.RowIndex];

            // Drops the range that CellBeginEdit left for the value editor.
            row.Cells[RTEValueColumn.Index].Tag = null;
            LabelRow(row);
            // Relabels the row and rechecks the row cap, since a committed new row adds one event.
            LimitGridSize();

            if (e.ColumnIndex == RTETimeColumn.Index)
            {
                Object o = row.Cells[RTETimeColumn.Index].Value;

                // The time is clamped to the range 0 to MaxRunTime. A blank or negative entry
                // becomes 0, and a larger one becomes MaxRunTime. Time edits never touch position
                // or value. A blank entry arrives as DBNull, or as an empty string under Mono.
                if( o == null || o == DBNull.Value || "".Equals(o) || (double)o < 0)
                    row.Cells[RTETimeColumn.Index].Value = (double)0;
                else if( (double)o > WSMetadata.Supplier.Current.Times.MaxRunTime)
                    row.Cells[RTETimeColumn.Index].Value = WSMetadata.Supplier.Current.Times.MaxRunTime;

                // Time edits change only the time on the graph.
                UpdateGraphEvent(row);
                return;
            }

            var eType = row.Cells[RTEEventTypeColumn.Index].Value as string;

            // No event type has been chosen yet, so there are no positions or default value to
            // set.
            if (eType == null)
            {
                UpdateGraphEvent(row);
                return;
            }

            // set the positions strings (update them to valid positions for the selected type)
            // if Event Type was just selected
            var eTypeSelectionChanged = GCLists.EventName.Match(eType);
            var rePopulated = false;

            if (e.ColumnIndex == RTEEventTypeColumn.Index)
            {
                // SetPositionStrings returns true only when exactly one position exists and is
                // already selected. With none or several, no default event is made yet; for
                // example, VALVE_MODE with three valves waits until the user picks a valve, and
                // that position edit creates the event below.
                rePopulated = SetPositionStrings(e.RowIndex);
                if(rePopulated == false)
                {
                    UpdateGraphEvent(row);
                    return;
                }
            }

            // if the Event Type was changed, or the position was just selected,
            // then generate a new default value for the event
            if (rePopulated || e.ColumnIndex == RTEPositionColumn.Index)
            {
                // A new default event replaces whatever the value column held; types not listed
                // keep the event's default Value.
                var rte = new WS7890.RuntimeEvent();
                rte.Type = eTypeSelectionChanged;

                switch (eTypeSelectionChanged)
                {
                    case WS7890.EventType.MESSAGE:
                        rte.ModuleMsg = GCLists.EventName.Display(eTypeSelectionChanged) + "...";
                        break;

                    case WS7890.EventType.MULTIPOSITION_VALVE:
                        rte.Value = 1;
                        break;

                    case WS7890.EventType.CRYO_MODE:
                        rte.Value = 0;
                        break;
                    case WS7890.EventType.NPD_FUELON_OFF:
                        rte.Value = 0;
                        break;
                    case WS7890.EventType.OVEN_READY_AO_SIGNAL:
                        rte.Value = 120000001;
                        break;
                    case WS7890.EventType.FRONT_BSD_MODE:
                        break;
                    case WS7890.EventType.VALVE_MODE:
                        // you can pick one of many to set
                        break;
                }

                // Position comes from the combo, either auto-selected above or chosen by the user.
                rte.Position = GetPositionValue(row.Index);
                row.Cells[RTEValueColumn.Index].Value = rte;
            }

            UpdateGraphEvent(row);
        }

        /// <summary>
        /// One choice in a position combo.
        /// </summary>
        private class PositionEntry
        {
            public int Position { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// Returns the entry itself, so the combo's ValueMember yields the whole entry as the
            /// cell value.
            /// </summary>
            public PositionEntry Me { get { return this; } }
            public override string ToString() { return this.Text; }

            public PositionEntry(int position, string text)
            {
                this.Position = position;
                this.Text = text;
            }

            private PositionEntry() { }
        };

        /// <summary>
        /// Builds each position list only while it is empty, so later calls reuse the cached
        /// entries. Positions are device Ids, except for the cryo and MPV lists, which always use
        /// 0, and the valve list, which uses Id + 1.
        /// </summary>
        private void GeneratePositionLists()
        {
            if (m_rteAoPosition.Count <= 0)
            {
                m_rteAoPosition.Add(new PositionEntry((int)WS7890.SignalSourceSignalID.SIGNAL1, i18N.AO_SIGNAL1));
                m_rteAoPosition.Add(new PositionEntry((int)WS7890.SignalSourceSignalID.SIGNAL2, i18N.AO_SIGNAL2));
            }

            if (m_rteAuxTPosition.Count <= 0)
            {
                foreach (var aux in m_GC.AuxHeaters)
                {
                    // On GC7820MSD every aux heater is listed under its heater type; on other
                    // models only heaters that allow runtime events are listed, under their zone
                    // name.
                    if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820MSD))
                        m_rteAuxTPosition.Add(new PositionEntry((int)aux.Id, GCLists.PositionIds.Display(aux.HeaterType)));
                    else if(aux.AllowRunTimeEvents)
                        m_rteAuxTPosition.Add(new PositionEntry((int)aux.Id, GCLists.TAuxName.Display(aux.Zone)));
                }
            }

            if (m_rteCryoPosition.Count <= 0)
                m_rteCryoPosition.Add(new PositionEntry(0, GCLists.TAuxName.Display(cryoTrapZone)));

            if (m_rteNpdFuelOnOff.Count <= 0)
                foreach (var d in m_GC.Detectors.Where(d => d.TypeId == WS7890.DeviceTypeID.NPD && d.Id <= 1))
                    m_rteNpdFuelOnOff.Add(new PositionEntry((int)d.Id, GCLists.ConnectionIds.Display(d.ConnectionId(0))));

            if (m_rteTcdPolarity.Count <= 0)
                foreach (var d in m_GC.Detectors.Where(d => d.TypeId == WS7890.DeviceTypeID.TCD))
                    m_rteTcdPolarity.Add(new PositionEntry((int)d.Id, GCLists.ConnectionIds.Display(d.ConnectionId(0))));

            if (m_rteDetFuelRate.Count <= 0)
                foreach (var d in m_GC.Detectors.Where(d => d.HasFuel))
                    m_rteDetFuelRate.Add(new PositionEntry((int)d.Id, GCLists.ConnectionIds.Display(d.ConnectionId(0))));

            if (m_rteDetMakeupRate.Count <= 0)
                foreach (var d in m_GC.Detectors.Where(d => d.HasMakeup))
                    m_rteDetMakeupRate.Add(new PositionEntry((int)d.Id, GCLists.ConnectionIds.Display(d.ConnectionId(0))));

            if (m_rteDetUtilityRate.Count <= 0)
                foreach (var d in m_GC.Detectors.Where(d => d.HasUtility))
                    m_rteDetUtilityRate.Add(new PositionEntry((int)d.Id, GCLists.ConnectionIds.Display(d.ConnectionId(0))));

            if (m_rteSeptumPurge.Count <= 0)
            {
                // On GC7820MSD a single inlet entry with position 0 is used; on other models each
                // present inlet is listed under its Id.
                if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820MSD))
                    m_rteSeptumPurge.Add(new PositionEntry(0, u18N.INLET));
                else
                    foreach (var i in m_GC.Inlets)
                    {
                        if (i.TypeId != WS7890.DeviceTypeID.NO_DEVICE)
                            m_rteSeptumPurge.Add(new PositionEntry((int)i.Id, GCLists.ConnectionIds.Display(i.ConnectionId(0))));
                    }
            }

            if (m_rteMPV.Count <= 0)
            {
                var i = m_GC.MPVLocation();
                // The old value is compared before the increment, so a negative location adds
                // nothing and a location of 0 gives the label suffix 1 with position 0.
                if (i++ >= 0)
                    m_rteMPV.Add(new PositionEntry(0, String.Format("{0} {1}", u18N.MULTIPOSITION, i)));
            }

            if(m_rteValve.Count <= 0)
                foreach (var v in m_GC.Valves)
                {
                    // Sample, direct and unknown valves get no runtime-event choice.
                    if (v.Type == WS7890.ValveType.SAMPLE || v.Type == WS7890.ValveType.DIRECT || v.Type == WS7890.ValveType.UNKNOWN)
                        continue;

                    var name = m_ValveNames[v.Id];

                    if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820))
                    {
                        // On GC7820, the first valve with Id 2 or more ends the whole method; this
                        // is the method's last block, so only the rest of the valve list is
                        // skipped.
                        if (v.Id >= 2)
                            return;
                        if (v.Id == 1)
                            name = u18N.VALVE_2_3_7820;
                    }

                    // Position is one-based, so valve Id 0 becomes position 1.
                    m_rteValve.Add(new PositionEntry(v.Id + 1, name));
                }
        }
        /// <summary>
        /// Puts the shared PositionEntry objects into the cell, so every row that selects one
        /// refers to the same entry.
        /// </summary>
        private void SetComboCell(DataGridViewComboBoxCell cell, List<PositionEntry> items)
        {
            cell.Items.Clear();
            foreach (var pe in items)
                cell.Items.Add(pe);
        }
        /// <summary>
        /// Fills a row's position combo for its event type and selects the first choice.
        /// </summary>
        private bool SetPositionStrings(int row)
        {
            WS7890.EventType rteType;
            DataGridViewComboBoxCell cell = null;

            try
            {
                // Builds any missing lists on first use, so this works before Renew has run.
                GeneratePositionLists();

                rteType = GCLists.EventName.Match((string)dgvRTEvents.Rows[row].Cells[RTEEventTypeColumn.Index].Value);
                cell = (DataGridViewComboBoxCell)dgvRTEvents[RTEPositionColumn.Index, row];

                // Types without a case, such as MESSAGE and NO_EVENT, leave the cell's current
                // items as they are.
                switch (rteType)
                {
                    case WS7890.EventType.TRIGGER_AO_SIGNAL:
                    case WS7890.EventType.OVEN_READY_AO_SIGNAL:
                    case WS7890.EventType.RUN_READY_AO_SIGNAL:
                        SetComboCell(cell, m_rteAoPosition);
                        break;

                    case WS7890.EventType.AUXT:
                        SetComboCell(cell, m_rteAuxTPosition);
                        break;

                    case WS7890.EventType.CRYO_MODE:
                        SetComboCell(cell, m_rteCryoPosition);
                        break;

                    case WS7890.EventType.FID_FLAMES_RATE:
                        SetComboCell(cell, m_rteDetFuelRate);
                        break;

                    case WS7890.EventType.NPD_FUELON_OFF:
                        SetComboCell(cell, m_rteNpdFuelOnOff);
                        break;

                    case WS7890.EventType.DETECTOR_MAKEUP_RATE:
                        SetComboCell(cell, m_rteDetMakeupRate);
                        break;

                    case WS7890.EventType.POLARITY:
                        SetComboCell(cell, m_rteTcdPolarity);
                        break;

                    case WS7890.EventType.DETECTOR_UTILITY_RATE:
                        SetComboCell(cell, m_rteDetUtilityRate);
                        break;

                    case WS7890.EventType.FRONT_BSD_MODE:
                        SetComboCell(cell, m_rteSeptumPurge);
                        break;

                    case WS7890.EventType.MULTIPOSITION_VALVE:
                        SetComboCell(cell, m_rteMPV);
                        break;

                    case WS7890.EventType.VALVE_MODE:
                        SetComboCell(cell, m_rteValve);
                        break;

                    case WS7890.EventType.NO_EVENT:
                        break;
                }
            }
            catch (Exception)
            {
            }

            // If an exception came before the cell was found, count is -1 and false is returned.
            var count = (cell == null) ? -1 : cell.Items.Count;

            if (count <= 0)
                return false;

            cell.Value = cell.Items[0];

            // Returns true only when there is exactly one choice; two AO signals, for example,
            // select SIGNAL1 and return false so the user may still choose.
            return count < 2;
        }
        /// <summary>
        /// An empty handler stops the DataGridView from showing its default error dialog for bad
        /// cell values.
        /// </summary>
        private void dgvRTEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Turns adding rows off once the committed rows reach the sum of the persistent and
        /// volatile event limits, and back on below it.
        /// </summary>
        private void LimitGridSize()
        {
            var count = dgvRTEvents.RowCount;

            // The new row, when present, is not an event, so it is left out of the count.
            if (dgvRTEvents.AllowUserToAddRows)
                --count;

            dgvRTEvents.AllowUserToAddRows = count < GasChromatograph.maxPersistentRuntimeEvents + GasChromatograph.maxVolatileRuntimeEvents;
        }
        /// <summary>
        /// After rows are removed, rechecks the cap, renumbers the rows and rebuilds the graph's
        /// events from scratch.
        /// </summary>
        private void dgvRTEvents_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            LimitGridSize();
            RenumberRows();
            // Passes nulls and zero to the graph before re-adding the events of the rows that
            // remain.
            theMethodEditor.theGraph.AddEvent(null, null, 0);
            foreach (DataGridViewRow row in dgvRTEvents.Rows)
            {
                if (row.IsNewRow)
                    break;

                var rte = row.Tag as WS7890.RuntimeEvent;
                if (rte != null)
                {
                    bool result = theMethodEditor.theGraph.AddEvent(GCLists.EventName.Display(rte.Type), GasChromatograph.FormatRTE(rte), rte.RunTime);
                    // A row whose event the graph rejects loses its Tag, so later edits do not try
                    // to update it.
                    row.Tag = result ? rte : null;
                }
            }
        }
        private void LabelRow(DataGridViewRow row)
        {
            // Header numbers are one-based, so row index 0 shows as 1.
            row.HeaderCell.Value = (row.Index + 1).ToString();
        }

        /// <summary>
        /// Turns cell selections into whole-row selections so SelectedRows covers everything the
        /// user marked.
        /// </summary>
        private void ExtendSelection()
        {
            if (m_clickedRowIndex >= 0)
            {
                var row = m_clickedRowIndex < 0 ? null : dgvRTEvents.Rows[m_clickedRowIndex];

                // The right-clicked row is used once and then forgotten.
                m_clickedRowIndex = -1;

                if (row != null && !row.Selected)
                {
                    bool clickedSelected = false;
                    foreach (DataGridViewCell c in row.Cells)
                    {
                        clickedSelected |= c.Selected;
                        if (clickedSelected)
                            break;
                    }

                    // A right-click on a row with no selected cells replaces the selection with
                    // just that row; if one of its cells is selected, the row is added to the
                    // selection instead.
                    if (!clickedSelected)
                    {
                        dgvRTEvents.ClearSelection();
                        row.Selected = true;
                        return;
                    }
                    else
                        row.Selected = true;
                }
            }

            // Every other row with at least one selected cell becomes fully selected.
            foreach (DataGridViewRow row in dgvRTEvents.Rows)
            {
                if (row == null || row.IsNewRow || row.Selected)
                    continue;
                foreach (DataGridViewCell c in row.Cells)
                {
                    if (c.Selected)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Puts each selected committed row's event on the graph and stores the event in Tag when
        /// the graph accepts it.
        /// </summary>
        private void mnuAddToGraph_Click(object sender, EventArgs e)
        {
            ExtendSelection();

            for (int i = 0; i < dgvRTEvents.SelectedRows.Count; i++)
            {
                var row = dgvRTEvents.SelectedRows[i];
                if (row == null || row.IsNewRow)
                    continue;

                var rte = GetRTERow(row.Index);

                if (rte != null)
                {
                    var result = theMethodEditor.theGraph.AddEvent(GCLists.EventName.Display(rte.Type), GasChromatograph.FormatRTE(rte), rte.RunTime);
                    row.Tag = result ? rte : null;
                }
            }
        }


        // because of the "delete" issues, for copy, we walk the selected rows in REVERSE order (newest to oldest)
        // and we stop if we have hit the limit. This ensures that copy on the last row works correctly, and the last
        // row that can be created still is created.
        private void OnCopyClick(object sender, EventArgs e)
        {
            // Nothing is copied once the row cap is reached.
            if (!dgvRTEvents.AllowUserToAddRows)
                return;

            // A button click clears any pending right-click so only the current selection is
            // copied.
            if(sender == btnCopy)
                m_clickedRowIndex = -1;

            ExtendSelection();

            for (int i = dgvRTEvents.SelectedRows.Count - 1; i >= 0; i--)
            {
                // SetRTERow rechecks the cap after each copy, so the loop stops as soon as it is
                // reached.
                if (!dgvRTEvents.AllowUserToAddRows)
                    break;

                var row = dgvRTEvents.SelectedRows[i];
                if (row == null || row.IsNewRow)
                    continue;

                var rte = GetRTERow(row.Index);
                if (rte != null)
                {
                    // The copy keeps the original time and is placed just above the new row; it is
                    // sorted into place only by Renew or Extract.
                    SetRTERow(rte);
                }
            }
        }
        private void OnDeleteClick(object sender, EventArgs e)
        {
            // A button click clears any pending right-click so only the current selection is
            // deleted.
            if (sender == btnDelete)
                m_clickedRowIndex = -1;

            dgvRTEvents.Focus();
            ExtendSelection();
            // Each removal raises RowsRemoved, which renumbers the rows and rebuilds the graph
            // events.
            foreach (DataGridViewRow row in dgvRTEvents.SelectedRows)
                if (!row.IsNewRow)
                    dgvRTEvents.Rows.Remove(row);
            btnDelete.Focus();
        }
        /// <summary>
        /// Renumbers the header of every row above the new row.
        /// </summary>
        private void RenumberRows()
        {
            foreach (DataGridViewRow row in dgvRTEvents.Rows)
            {
                if (row.IsNewRow)
                    break;
                LabelRow(row);
            }
        }
        private void dgvRTEvents_Sorted(object sender, EventArgs e)
        {
            // Sorting changes row indices, so the headers are renumbered.
            RenumberRows();
        }

        private void RTEMethodControl_Load(object sender, EventArgs e)
        {
            Utility.FixControlMessageHandling(dgvRTEvents);
            // Columns fill the control's width, shared out by their fill weights.
            dgvRTEvents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRTEvents.Focus();
        }
    }
}
