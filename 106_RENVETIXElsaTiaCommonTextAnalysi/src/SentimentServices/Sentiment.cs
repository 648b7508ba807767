/*
 * Three-valued sentiment scale, ordered from negative through neutral to positive.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
    public enum Sentiment
    {
        Negative,
        Neutral,
        Positive
    }
}
