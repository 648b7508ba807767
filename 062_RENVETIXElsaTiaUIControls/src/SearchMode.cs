/*
 * Enumeration with two search modes, Automatic and Manual.
 */
namespace RENVETIX.ElsaTia.UI.Controls
{
    public enum SearchMode
    {
        Automatic,
        Manual
    }
}
