/*
 * Ways a search term is read: plain text, word, expression, or regular expression.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public enum SearchExpressionType
    {
        Text,
        Word,
        Expression,
        RegularExpression
    }
}
