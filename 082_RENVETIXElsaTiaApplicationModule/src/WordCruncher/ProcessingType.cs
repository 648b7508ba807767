/*
 * Kinds of processing, with None at zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public enum ProcessingType
    {
        None,
        Filter,
        Case,
        Execute,
        Reload,
    }
}
