using System;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Keeps track of the differences in events retrieved from consecutive hardware status calls.
    /// </summary>
    class EventUnionComparer
    {
        private EventUnion m_euEventSought;
        /// <summary>
        /// Event to compare to other events to tell whether they're the same.
        /// </summary>
        /// <remarks>
        /// It probably makes more sense to just compare timestamps to tell whether the
        /// events are the same.  If there were two events on the same machines that had
        /// the same timestamps, they would be from the same machine and not be
        /// reportable in the hardware status anyway.
        /// </remarks>
        public EventUnion EventSought { get { return m_euEventSought; } set { m_euEventSought = value; } }

        public EventUnionComparer(EventUnion euEventSought) { m_euEventSought = euEventSought; }

        public bool IsSameEvent(EventUnion euEventTested)
        {
            return Utility.AreEqual(m_euEventSought, euEventTested);
        }
    }
    /// <summary>
    /// Wrapper class for GC7890 eventsets increasing auto recovery capabilities.
    /// </summary>
    public class StatusEvents
    {
        /// <summary>
        /// The device log is a ring. m_nStartIndex is the slot of the oldest event, and the slot
        /// before it (wrapping to the end) holds the newest.
        /// </summary>
        private EventUnion[] m_arEvents;
        public int StartIndex { get { return m_nStartIndex; } }
        public EventUnion[] AllEvents { get { return m_arEvents; } }
        private int m_nStartIndex;

        public StatusEvents(EventUnion[] arEvents)
        {
            if (arEvents == null)
            {
                // A null set is stored as empty so that later calls see zero length.
                m_arEvents = new EventUnion[] { };
                m_nStartIndex = 0;
                return;
            }
            m_arEvents = arEvents;
            m_nStartIndex = FindEarliestEvent(arEvents);
        }

        /// <summary>
        /// Get the event list as a used sorted in ascending time stamp order.
        /// </summary>
        /// <returns>an event array in time ascending order</returns>
        public EventUnion[] GetSortedEvents()
        {
            // Rotates the ring so the oldest event comes first. With 5 events and start 2, slots
            // 2..4 go to 0..2 and slots 0..1 go to 3..4. Always returns a new array.
            int nOldCount = m_arEvents.Length;
            EventUnion[] arResult = new EventUnion[nOldCount];
            if (nOldCount == 0)
                return arResult;
            if (m_nStartIndex < nOldCount)
                Array.Copy(m_arEvents, m_nStartIndex, arResult, 0,
                    nOldCount - m_nStartIndex);
            if (m_nStartIndex > 0)
                Array.Copy(m_arEvents, 0, arResult, nOldCount - m_nStartIndex,
                    m_nStartIndex);
            return arResult;
        }
        /// <summary>
        /// Set the event list to be what's in the new eventset wrapper.
        /// </summary>
        /// <param name="arNewEvents">The new hardware status event set.</param>
        /// <returns>Events added since the last time setting events.</returns>
        public EventUnion[] SetEvents(EventUnion[] arNewEvents)
        {
            // A null or empty poll reports nothing and is stored as an empty set.
            if (arNewEvents == null || arNewEvents.Length == 0)
            {
                m_arEvents = arNewEvents ?? new EventUnion[] { };
                m_nStartIndex = 0;
                return new EventUnion[] { };
            }
            // With no earlier events, everything in this poll counts as new.
            if (m_arEvents == null || m_arEvents.Length == 0)
            {
                m_arEvents = arNewEvents;
                m_nStartIndex = FindEarliestEvent(m_arEvents);
                return GetSortedEvents();
            }

            #region Find the old last event
            // The newest event of the previous poll must be captured before m_arEvents is replaced
            // below.
            int nOldLastEventIndex = 0;
            if (m_nStartIndex == 0)
                nOldLastEventIndex = m_arEvents.Length - 1;
            else
                nOldLastEventIndex = m_nStartIndex - 1;
            EventUnionComparer comp = new EventUnionComparer(m_arEvents[nOldLastEventIndex]);
            #endregion Find the old last event

            #region Compare old last event to the new collection of events
            int nSameEventIndex = -1;
            // Assumes the device keeps each event in the same slot between polls. If that slot is
            // gone or now holds another event (overwritten or cleared), the old position is lost
            // and the whole sorted list is returned as new.
            if (arNewEvents.Length > nOldLastEventIndex
                    && comp.IsSameEvent(arNewEvents[nOldLastEventIndex]))
                nSameEventIndex = nOldLastEventIndex;
            m_arEvents = arNewEvents;
            int nNewStartIndex = FindEarliestEvent(arNewEvents);
            m_nStartIndex = nNewStartIndex;
            if (nSameEventIndex == -1)
                return GetSortedEvents();
            #endregion Compare new and old events

            #region Find the events added since the last update
            //find the index of the new last event
            int nNewLastEventIndex;
            if (nNewStartIndex == 0)
                nNewLastEventIndex = arNewEvents.Length - 1;
            else
                nNewLastEventIndex = nNewStartIndex - 1;
            int nEventAddedCount;
            // Counts the events after the matched slot up to the new newest one. With 8 slots, a
            // match at 2 and newest at 5 give 3 (slots 3..5). A match at 6 and newest at 1 wrap to
            // 8 - 6 + 1 = 3 (slots 7, 0, 1).
            if (nNewLastEventIndex >= nSameEventIndex)
                nEventAddedCount = nNewLastEventIndex - nSameEventIndex;
            else
                nEventAddedCount = arNewEvents.Length - nSameEventIndex + nNewLastEventIndex;
            EventUnion[] arResult = new EventUnion[nEventAddedCount];
            // Equal indexes mean the newest event is unchanged, so the zero-length array is
            // returned.
            if (nNewLastEventIndex == nSameEventIndex)
                //No events have been added since the last time
                return arResult;
            if (nNewLastEventIndex > nSameEventIndex)
                //Copy all new events in this simple case
                Array.Copy(arNewEvents, nSameEventIndex + 1, arResult, 0, nEventAddedCount);
            else
            {
                //Copy all new events in this wrap around case
                int nNewEndCount = arNewEvents.Length - nSameEventIndex - 1;
                // When the match is the last slot, nothing precedes the wrap and only the copy
                // from slot 0 runs.
                if (nNewEndCount > 0)
                    Array.Copy(arNewEvents, nSameEventIndex + 1, arResult, 0, nNewEndCount);
                Array.Copy(arNewEvents, 0, arResult, nNewEndCount, nEventAddedCount - nNewEndCount);
            }
            #endregion Find the events added since the last update

            return arResult;
        }

        /// <summary>
        /// Find the earliest event in the array of events.
        /// </summary>
        /// <param name="arEvents">Array of events to look through for the start (earliest event) index.</param>
        /// <returns>Index of the earliest event in the array.</returns>
        static int FindEarliestEvent(EventUnion[] arEvents)
        {
            //Consider the alternative where the array isn't big enough, because it's possible
            //that the timetamp will roll over.
            int nEventsCount = arEvents.Length;
            // Returns the first slot whose timestamp is lower than the one before it, which is the
            // wrap point. Timestamps [50, 60, 10, 20] give 2. Fewer than two events, or timestamps
            // that never decrease, give 0.
            if (nEventsCount < 2)
                return 0;
            UInt32 earliest = arEvents[0].TimeStamp;
            for (int j = 1; j < nEventsCount; j++)
            {
                UInt32 tstamp = arEvents[j].TimeStamp;
                if (tstamp < earliest)
                    return j;
                else
                    earliest = tstamp;
            }
            return 0;
        }
    }
}
