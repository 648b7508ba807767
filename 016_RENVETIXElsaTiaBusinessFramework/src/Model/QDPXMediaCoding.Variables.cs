/*
 * Variable value types; Unspecified, listed first, is the zero default.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model
{
    public enum QDPXVariableType
    {
        Unspecified, Unknown, Text, Boolean, Integer, Float, Date, DateTime
    }
}
