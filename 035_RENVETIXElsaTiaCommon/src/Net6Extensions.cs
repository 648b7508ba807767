using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common
{
    public static class Net6Extensions
    {
        /// <summary>
        /// The cast picks the IReadOnlyDictionary overload, so a call on Dictionary or
        /// ConcurrentDictionary has a single candidate and isn't ambiguous.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> self, TKey key)
        {
            return global::System.Collections.Generic.CollectionExtensions.GetValueOrDefault((IReadOnlyDictionary<TKey, TValue>)self, key);
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> self, TKey key)
        {
            return global::System.Collections.Generic.CollectionExtensions.GetValueOrDefault((IReadOnlyDictionary<TKey, TValue>)self, key);
        }

    }
}
