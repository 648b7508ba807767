/*
 * Results that steer a tree walk on entering and leaving each node.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    public enum VisitEnterResult
    {
        VisitChildren,
        SkipChildren,
    }

    public enum VisitExitResult
    {
        Continue,
        SkipSiblings,
        Terminate
    }
}
