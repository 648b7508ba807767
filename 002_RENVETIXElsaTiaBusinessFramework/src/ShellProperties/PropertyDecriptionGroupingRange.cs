/*
 * Grouping ranges from GetGroupingRange, with explicit values that must match the native ones.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

public enum PropertyDecriptionGroupingRange
    {
        PDGR_DISCRETE     = 0,
        PDGR_ALPHANUMERIC = 1,
        PDGR_SIZE         = 2,
        PDGR_DYNAMIC      = 3,
        PDGR_DATE         = 4,
        PDGR_PERCENT      = 5,
        PDGR_ENUMERATED   = 6
    }
