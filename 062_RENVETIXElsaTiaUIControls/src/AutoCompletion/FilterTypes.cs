/*
 * Declares two filter matching options, StartsWith and Contains, as an enumeration.
 */
namespace RENVETIX.ElsaTia.UI.Controls.AutoCompletion
{
    public enum FilterTypes
    {
        StartsWith,
        Contains
    }
}
