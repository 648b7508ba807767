/*
 * Nominal data for exactly two observers. GetUnit returns a value directly for each observer and
 * unit index, and values are compared with the supplied comparer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface INominalTwoObserverData<TData>
{
    IObserver Observer0 { get; }
    IObserver Observer1 { get; }
    int UnitCount { get; }
    IEqualityComparer<TData> Comparer { get; }

    TData GetUnit(IObserver observer, int unitIndex);
}
