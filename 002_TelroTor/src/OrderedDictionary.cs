/*
 * Keeps a Dictionary for lookups and a List of keys for order, so every change has to update both.
 * Access by position goes through the key list, and enumeration, Keys and Values walk that list in
 * insertion order. Count is taken from the key list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Instruments;

namespace TelroTor
{
    /// <summary>
    /// A dictionary that keeps its entries in insertion order. It is declared here, in the parent
    /// namespace, so that an unqualified OrderedDictionary binds to it rather than to
    /// System.Collections.Generic.OrderedDictionary; Instruments.OrderedDictionary derives from it.
    /// </summary>
    public class OrderedDictionary<TKey, TValue> : IOrderedDictionary<TKey, TValue>
    {
        /// <summary>
        /// Holds the values by key; it must contain exactly the keys in the keys list.
        /// </summary>
        private readonly Dictionary<TKey, TValue> values = new Dictionary<TKey, TValue>();
        /// <summary>
        /// Insertion order; positions in this list are the indexes used by this[int] and Insert.
        /// </summary>
        private readonly List<TKey> keys = new List<TKey>();

        /// <summary>
        /// Throws on a duplicate key, like Dictionary.Add.
        /// </summary>
        public int Add(TKey key, TValue value)
        {
            // values.Add runs first, so a duplicate key throws before the order list changes. The
            // return value is the new position: a third Add returns 2.
            values.Add(key, value);
            keys.Add(key);
            return keys.Count - 1;
        }

        public void Insert(int index, TKey key, TValue value)
        {
            values.Add(key, value);
            // The key takes position index and shifts later keys up; Insert(0, ...) makes it the
            // first entry.
            keys.Insert(index, key);
        }

        /// <summary>
        /// Looks up by position; the setter only replaces the value of an existing position and
        /// cannot add one.
        /// </summary>
        public TValue this[int index]
        {
            get { return values[keys[index]]; }
            set { values[keys[index]] = value; }
        }

        public TValue this[TKey key]
        {
            get { return values[key]; }
            set
            {
                // A new key is appended at the end, while an existing key keeps its position and
                // only gets the new value.
                if (!values.ContainsKey(key))
                {
                    keys.Add(key);
                }
                values[key] = value;
            }
        }

        /// <summary>
        /// Returns a copy, so later changes to the dictionary do not show in the returned
        /// collection.
        /// </summary>
        public ICollection<TKey> Keys { get { return keys.ToList(); } }

        public ICollection<TValue> Values { get { return keys.Select(k => values[k]).ToList(); } }

        public int Count { get { return keys.Count; } }

        public bool IsReadOnly { get { return false; } }

        public bool ContainsKey(TKey key)
        {
            return values.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return values.TryGetValue(key, out value);
        }

        public bool Remove(TKey key)
        {
            // Key lookup is hashed, but removing the key from the list is a linear search. A
            // missing key returns false and leaves the list unchanged.
            return values.Remove(key) && keys.Remove(key);
        }

        public void Clear()
        {
            values.Clear();
            keys.Clear();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return keys.Select(k => new KeyValuePair<TKey, TValue>(k, values[k])).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
        {
            Add(key, value);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches only when the key is present and its value is equal under the default
            // comparer.
            return ((ICollection<KeyValuePair<TKey, TValue>>)values).Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // Copies the pairs in insertion order, because it enumerates this dictionary rather
            // than the inner Dictionary.
            this.ToList().CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes the entry only when both the key and the value match.
            return ((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item) && Remove(item.Key);
        }
    }
}
