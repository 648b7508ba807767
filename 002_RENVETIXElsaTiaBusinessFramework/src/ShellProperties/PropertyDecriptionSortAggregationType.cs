/*
 * Aggregation types from GetAggregationType, valued to match the native enumeration.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

public enum PropertyDecriptionSortAggregationType
{
    PDAT_DEFAULT = 0,
    PDAT_FIRST = 1,
    PDAT_SUM = 2,
    PDAT_AVERAGE = 3,
    PDAT_DATERANGE = 4,
    PDAT_UNION = 5,
    PDAT_MAX = 6,
    PDAT_MIN = 7
}
