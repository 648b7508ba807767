/*
 * Names the two logical operators, AND and OR, for combining search conditions.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public enum ConditionType
    {
        LogicalAnd,
        LogicalOr
    }
}
