/*
 * Extends List with RemoveLast, which drops the final element and ignores an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.MiniRtfParser
{
  public static class ListExtensions
  {
    public static void RemoveLast<T>(this List<T> list)
    {
      if (!list.Any())
        return;
      list.RemoveAt(list.Count-1);
    }
  }
}
