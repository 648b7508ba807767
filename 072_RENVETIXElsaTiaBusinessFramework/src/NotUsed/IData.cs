/*
 * Base data contract: a read-only, indexable list of observers, which other data interfaces here
 * build on.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IData
{
    IReadOnlyList<IObserver> Observers { get; }
}
