/*
 * The indexer and Remove hide Dictionary's members rather than override them, so code holding the
 * object as a Dictionary gets the base behaviour, which throws on a missing key.
 */
using System.Collections.Generic;

namespace Evteza
{
    /// <summary>
    /// Dictionary whose indexer is locked and gives default(TValue) for a missing key.
    /// </summary>
    public class SafeDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public new TValue this[TKey key]
        {
            get
            {
                lock (this)
                {
                    TValue value;
                    // A missing key and a stored default look alike here.
                    return TryGetValue(key, out value) ? value : default(TValue);
                }
            }
            set
            {
                lock (this)
                {
                    base[key] = value;
                }
            }
        }

        public new bool Remove(TKey key)
        {
            lock (this)
            {
                return base.Remove(key);
            }
        }
    }
}
