/*
 * Output targets: built in, Excel, XML or word cloud.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public enum WordCruncherOutPutType
    {
        BuiltIn,
        Excel,
        XML,
        WordCloud
    }
}
