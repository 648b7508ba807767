/*
 * Validation error whose text depends on an ErrorReason. Unknown, which is also what the
 * parameterless constructor sets, gives a localized message about missing parameters.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class InvalidSetupValidationError : ValidationError
  {
    private ErrorReason Reason;

    public InvalidSetupValidationError(ErrorReason reason)
    {
      Reason = reason;
    }

    public InvalidSetupValidationError()
    {
      Reason = ErrorReason.Unknown;
    }

    public override UiString DefaultErrorText
    {
      get
      {
        if (Reason == ErrorReason.Unknown)
        {
          return UiStrings.InvalidSetupValidationError__Missing_parameters_for_validating_or_executing_the_transactions〳Period〵.UiString();
        }
        else
          if (Reason == ErrorReason.NoProvider)
        {
          // NoProvider gets fixed neutral text. Any other reason falls to the text below, which is
          // not localized either.
          return (UiString)"Provider missing".NlsNeutral();
        }
        else
        {
          return (UiString)"Create quotation action missing".NlsNeutral();
        }
      }
    }
  }
}
