/*
 * Sort descriptions from GetSortDescription, numbered from zero as in the native enumeration.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

public enum PropertyDecriptionSortDescription
{
    PDSD_GENERAL = 0,
    PDSD_A_Z = 1,
    PDSD_LOWEST_HIGHEST = 2,
    PDSD_SMALLEST_BIGGEST = 3,
    PDSD_OLDEST_NEWEST = 4
}
