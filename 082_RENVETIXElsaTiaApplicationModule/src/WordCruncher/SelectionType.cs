/*
 * Selection modes numbered from one, so a default value of zero is not a named member.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public enum SelectionType
    {
        All = 1,
        None = 2,
        POS = 3
    }
}
