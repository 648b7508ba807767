/*
 * Enumerates coding error reasons; Unknown is the zero default value.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    [ValueObject]
    public enum ErrorReason
    {
        Unknown,
        NoProvider,
        NoCreateQuotationAction,
    }
}
