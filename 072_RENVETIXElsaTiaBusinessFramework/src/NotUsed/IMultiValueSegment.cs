/*
 * A segment carrying a sequence of categories, plus a flag telling whether it is categorized.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IMultiValueSegment<TCategory> : ISegment
{
    IEnumerable<TCategory> Categories { get; }
    bool IsCategorized { get; }
}
