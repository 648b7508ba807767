/*
 * Nominal data for any number of observers. TryGetUnit reports through its bool result whether
 * data came back for an observer and unit index, and the comparer decides when two values are
 * equal.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface INominalMultipleObserverData<TData>
{
    IReadOnlyList<IObserver> Observers { get; }
    int UnitCount { get; }
    IEqualityComparer<TData> Comparer { get; }

    bool TryGetUnit(IObserver observer, int unitIndex, out TData data);
}
