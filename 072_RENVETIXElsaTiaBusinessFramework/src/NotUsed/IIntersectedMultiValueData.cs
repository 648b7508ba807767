/*
 * Comparable multi-value data read as a sequence of intersections, each giving categories for each
 * observer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IIntersectedMultiValueData<TCategory> : IComparableData<TCategory>
{
    IEnumerable<IMultiValueIntersection<TCategory>> Intersections { get; }
}
