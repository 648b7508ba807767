using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    public static class EnumerableEmptinessExtensions
    {
        /// <summary>
        /// True when the sequence is null or holds no item.
        /// </summary>
        public static bool IsNullOrEmpty<TItem>(this IEnumerable<TItem>? self)
            => self == null || !self.Any();
    }
}
