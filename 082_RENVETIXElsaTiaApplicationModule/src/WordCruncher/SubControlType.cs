/*
 * Word display kinds, with Default at zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public enum SubControlType
    {
        Default,
        WordCloud,
        WordList,
        TreeMap
    }
}
