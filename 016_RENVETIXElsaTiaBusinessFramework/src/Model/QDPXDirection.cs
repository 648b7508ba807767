/*
 * Relationship directions; Unspecified, listed first, is the zero default.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model
{
    public enum QDPXDirection
    {
        Unspecified,
        Associative,
        OneWay,
        Bidirectional
    }
}
