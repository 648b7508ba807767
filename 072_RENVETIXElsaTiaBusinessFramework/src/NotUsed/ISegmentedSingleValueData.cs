/*
 * Two variants of segmented data read per observer: a non-generic one over IData that yields plain
 * segments, and a generic one that adds a comparer and yields single-category segments.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface ISegmentedSingleValueData : IData
{
    IEnumerable<ISegment> GetSegments(IObserver observer);
}

public interface ISegmentedSingleValueData<TCategory> : IComparableData<TCategory>
{
    IEnumerable<ISingleValueSegment<TCategory>> GetSegments(IObserver observer);
}
