/*
 * Quick filters for manager lists, with None at zero, covering date, owner, comments, content
 * type, code kinds and hyperlinked quotations.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public enum ManagerFilterType
    {
        None = 0,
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
        HyperLinkedQuotations
    }
}
