/*
 * An abstract result kind that marks a failed validation rather than a warning.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public abstract class ValidationError : ValidationResult
    {
    }
}
