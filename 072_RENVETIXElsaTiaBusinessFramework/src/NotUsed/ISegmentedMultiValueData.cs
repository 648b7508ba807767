/*
 * Comparable multi-value data read as a sequence of segments for each observer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface ISegmentedMultiValueData<TCategory> : IComparableData<TCategory>
{
    IEnumerable<IMultiValueSegment<TCategory>> GetSegments(IObserver observer);
}
