/*
 * Replace a single hit or all hits.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    public enum RequestReplaceType
    {
        Replace,
        ReplaceAll
    }
}
