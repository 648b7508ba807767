using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class CollectionExtensions
    {
        /// <summary>
        /// Whether the sequence is null or holds no element.
        /// </summary>
        public static bool IsNullOrEmpty<TItem>(this IEnumerable<TItem> self)
        {
            return self == null || !self.Any();
        }
    }
}
