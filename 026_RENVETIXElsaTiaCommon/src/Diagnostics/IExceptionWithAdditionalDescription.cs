/*
 * Lets an exception supply extra descriptive text on request.
 */
namespace RENVETIX.ElsaTia.Common.Diagnostics;

public interface IExceptionWithAdditionalDescription
{
    string GetAdditionalDescription();
}
