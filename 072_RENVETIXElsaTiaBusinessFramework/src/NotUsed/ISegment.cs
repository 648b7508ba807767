/*
 * Minimal segment contract carrying only an integer End.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface ISegment
{
    int End { get; }
}
