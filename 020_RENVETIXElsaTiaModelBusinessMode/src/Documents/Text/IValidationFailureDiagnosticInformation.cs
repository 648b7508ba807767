/*
 * Supplies a deferred string producer for validation failure diagnostics.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text
{
    using System;

    public interface IValidationFailureDiagnosticInformation
    {
        Func<string> GetCallback();
    }
}
