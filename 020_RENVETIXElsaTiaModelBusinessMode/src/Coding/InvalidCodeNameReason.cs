/*
 * Enumerates why a code name is invalid; ExistsInDataBase is the zero default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    [ValueObject]
    public enum InvalidCodeNameReason
    {
        ExistsInDataBase,

        LinkedToQuotation,

        SuperCode,

        CaseMismatch,
    }
}
