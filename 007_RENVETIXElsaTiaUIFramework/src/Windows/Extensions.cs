/*
 * Lets an IList act as a stack whose top is its last element. Peek and Pop go through the indexer,
 * so an empty list throws. PeekOrNil returns default instead.
 */
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.UI.Framework.Windows;

internal static class Extensions
{
    internal static TItem Peek<TItem>(this IList<TItem> self)
    {
        return self[self.Count - 1];
    }

    internal static TItem PeekOrNil<TItem>(this IList<TItem> self)
    {
        if (self.Count == 0)
        {
            return default(TItem);
        }

        return self[self.Count - 1];
    }

    internal static TItem Pop<TItem>(this IList<TItem> self)
    {
        var tmp = self[self.Count - 1];
        self.RemoveAt(self.Count - 1);
        return tmp;
    }
}
