using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common
{
    public static class Net6Extensions
    {
        /// <summary>
        /// These overloads for Dictionary and ConcurrentDictionary are the most specific candidates,
        /// so a call on either is not ambiguous between the IDictionary and IReadOnlyDictionary forms.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> self, TKey key)
        {
            return self.TryGetValue(key, out var value) ? value : default;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> self, TKey key)
        {
            return self.TryGetValue(key, out var value) ? value : default;
        }

    }
}
