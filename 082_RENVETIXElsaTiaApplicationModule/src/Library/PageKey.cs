/*
 * Pages of the library location wizard, with target and summary pages for new, open and move.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
    public enum PageKey
    {
        None,
        Welcome,
        Action,
        TargetNew,
        TargetOpen,
        TargetMove,
        SummaryNew,
        SummaryOpen,
        SummaryMove
    }
}
