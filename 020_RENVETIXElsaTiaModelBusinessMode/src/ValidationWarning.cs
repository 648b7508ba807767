/*
 * An abstract result kind that marks a warning rather than an error.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public abstract class ValidationWarning : ValidationResult
    {
    }
}
