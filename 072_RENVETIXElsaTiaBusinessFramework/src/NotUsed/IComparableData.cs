/*
 * Extends IData with an equality comparer that decides when two TCategory values count as the
 * same.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IComparableData<TCategory> : IData
{
    IEqualityComparer<TCategory> Comparer { get; }
}
