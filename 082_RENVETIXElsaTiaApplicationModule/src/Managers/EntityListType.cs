/*
 * Which entities an operation covers: all, selected or filtered.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public enum EntityListType
    {
        All,
        Selected,
        Filtered,
    }
}
