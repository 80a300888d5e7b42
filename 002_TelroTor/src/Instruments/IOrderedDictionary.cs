/*
 * Adds positional access to IDictionary: an int-returning Add, Insert at an index, and an int
 * indexer.
 */
using System.Collections.Generic;
namespace TelroTor.Instruments
{
    public interface IOrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        int Add(TKey key, TValue value);

        void Insert(int index, TKey key, TValue value);

        TValue this[int index] { get; set;}
    }
}
