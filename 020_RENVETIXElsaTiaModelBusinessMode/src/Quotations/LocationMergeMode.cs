/*
 * Enumerates modes for merging quotation locations; None is the zero default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    [ValueObject]
    public enum LocationMergeMode
    {
        None,

        Target,

        Boundary,
    }
}
