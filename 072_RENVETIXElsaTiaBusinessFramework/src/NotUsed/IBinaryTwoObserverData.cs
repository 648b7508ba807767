/*
 * Exposes two observers and a unit count, and returns a boolean value for each pairing of observer
 * and unit index.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IBinaryTwoObserverData
{
    IObserver Observer0 { get; }
    IObserver Observer1 { get; }
    int UnitCount { get; }

    bool GetUnit(IObserver observer, int unitIndex);
}
