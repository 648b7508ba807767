/*
 * Tells whether exported value codes are numeric or not; Numeric is the default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    [ValueObject]
    public enum ValueCodeType
    {
        Numeric,
        NonNumeric,
    }
}
