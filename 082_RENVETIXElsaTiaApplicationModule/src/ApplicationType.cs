/*
 * Application kinds, with None at zero; ICR shares ICA's value, so the two compare equal.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public enum ApplicationType
    {
        None = 0,
        Manager,
        Analysis,
        ICA,
        Quotations,
        WordCruncher,
        CodeDocumentTable,
        ElsaTiaApp,
        ICR = ICA
    }
}
