/*
 * Quick filters for manager lists, with None meaning no filter.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

public enum ManagerFilterType
{
    None,
    Today,
    ThisWeek,
    OnlyMine,
    Commented,
    ContentIsText,
    ContentIsMultiMedia,
    ContentIsImage,
    ContentIsPDF,
    FreeCodes,
    AbstractCodes,
    SmartCodes,
    ColoredCodes,
    HyperLinkedQuotations,
}
