/*
 * Condition types from GetConditionType, valued to match the native integers.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

public enum PropertyDecriptionConditionType
    {
        PDCOT_NONE     = 0,
        PDCOT_STRING   = 1,
        PDCOT_SIZE     = 2,
        PDCOT_DATETIME = 3,
        PDCOT_BOOLEAN  = 4,
        PDCOT_NUMBER   = 5
    }
