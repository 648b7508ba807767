/*
 * Keys for sorting the welcome project list.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    public enum WelcomeControlSortType
    {
        Name,
        Created,
        LastModified,
        LastUsed,
    }
}
