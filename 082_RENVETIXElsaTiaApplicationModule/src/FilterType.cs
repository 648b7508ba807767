/*
 * Filter kinds, with None at zero, then search, local and global.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public enum FilterType
    {
        None = 0,
        Search,
        Local,
        Global
    }
}
