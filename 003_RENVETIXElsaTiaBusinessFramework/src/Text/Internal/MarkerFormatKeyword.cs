/*
 * Holds the list-marker format keywords as string constants, and wraps a keyword in braces to form
 * a numbering specifier.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal;

internal static class MarkerFormatKeyword
{
    public const string Disc = "disc";
    public const string Circle = "circle";
    public const string Square = "square";
    public const string DecimalLeadingZero= "decimal-leading-zero";
    public const string Decimal = "decimal";
    public const string Octal = "octal";
    public const string LowercaseHexadecimal = "lower-hexadecimal";
    public const string UppercaseHexadecimal = "upper-hexadecimal";
    public const string UppercaseAlpha = "upper-alpha";
    public const string LowercaseAlpha = "lower-alpha";
    public const string UppercaseLatin= "upper-latin";
    public const string LowercaseLatin = "lower-latin";
    public const string UppercaseRoman= "upper-roman"; 
    public const string LowercaseRoman = "lower-roman";
    public const string Diamond= "diamond";
    public const string Box = "box";
    public const string Check = "check";
    public const string Hyphen = "hyphen";

    /// <summary>
    /// Wraps the keyword in braces; for example, Decimal gives "{decimal}". The input is not
    /// checked against the constants above, so any string is wrapped the same way.
    /// </summary>
    public static string NumberingSpecifier(this string markerFormatKeyword)
    {
        return '{' + markerFormatKeyword + '}';
    }
}
