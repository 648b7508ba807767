/*
 * Comparable multi-value data read per observer, where each observation is itself a sequence of
 * categories.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IMultiValueData<TCategory> : IComparableData<TCategory>
{
    IEnumerable<IEnumerable<TCategory>> GetObservations(IObserver observer);
}
