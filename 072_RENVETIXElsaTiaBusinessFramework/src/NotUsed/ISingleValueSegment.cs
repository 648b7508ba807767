/*
 * A segment holding one category, plus a flag telling whether it is categorized.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public interface ISingleValueSegment<TCategory> : ISegment
{
    TCategory Category { get; }
    bool IsCategorized { get; }
}
