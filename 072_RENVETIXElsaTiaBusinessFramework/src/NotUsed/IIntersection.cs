/*
 * Minimal intersection contract carrying only an integer End.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface IIntersection
{
    int End { get; }
}
