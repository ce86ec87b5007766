// Stand-in for Wintellect.PowerCollections.OrderedMultiDictionary (the library is not served by
// any registry here). Only the members that Utility.DoReorderControls calls: keys kept in
// key order, the values of one key in value order.
using System;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class OrderedMultiDictionary<TKey, TValue>
    {
        private readonly bool m_allowDuplicateValues;
        private readonly Comparison<TValue> m_valueComparison;
        private readonly SortedDictionary<TKey, List<TValue>> m_map;

        public OrderedMultiDictionary(bool allowDuplicateValues, Comparison<TKey> keyComparison, Comparison<TValue> valueComparison)
        {
            m_allowDuplicateValues = allowDuplicateValues;
            m_valueComparison = valueComparison;
            m_map = new SortedDictionary<TKey, List<TValue>>(Comparer<TKey>.Create(keyComparison));
        }

        /// <summary>Adds a value under a key; a value equal to one already held is replaced unless duplicates are allowed.</summary>
        public void Add(TKey key, TValue value)
        {
            List<TValue> values;
            if (!m_map.TryGetValue(key, out values))
            {
                values = new List<TValue>();
                m_map.Add(key, values);
            }
            int i = 0;
            while (i < values.Count && m_valueComparison(values[i], value) < 0) i++;
            if (!m_allowDuplicateValues && i < values.Count && m_valueComparison(values[i], value) == 0)
                values[i] = value;
            else
                values.Insert(i, value);
        }

        /// <summary>All pairs, in key order and then in value order.</summary>
        public IEnumerable<KeyValuePair<TKey, TValue>> KeyValuePairs
        {
            get
            {
                foreach (KeyValuePair<TKey, List<TValue>> entry in m_map)
                    foreach (TValue v in entry.Value)
                        yield return new KeyValuePair<TKey, TValue>(entry.Key, v);
            }
        }
    }
}
