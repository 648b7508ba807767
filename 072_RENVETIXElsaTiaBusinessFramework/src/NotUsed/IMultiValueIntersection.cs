/*
 * An intersection that can be flagged irrelevant and yields a sequence of categories for a given
 * observer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IMultiValueIntersection<TCategory> : IIntersection
{
    bool IsIrrelevant { get; }
    IEnumerable<TCategory> GetCategories(IObserver observer);
}
