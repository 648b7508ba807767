/*
 * Enumeration with two search options, Start and Text.
 */
namespace RENVETIX.ElsaTia.UI.Controls.AutoCompletion
{
    public enum SearchType
    {
        Start, Text
    }
}
