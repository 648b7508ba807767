/*
 * A validation error that names a missing authentication parameter; its default text inserts that
 * name into a localized message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding {
  public class IncompleteAuthentificationDataError : ValidationError {
    private string MissingParameter;

    public IncompleteAuthentificationDataError(string missing) {
      MissingParameter = missing;
    }

    public override UiString DefaultErrorText
      => UiStringExtensions.UiString(string.Format(UiStrings.IncompleteAuthentificationDataError__Parameter_〳QuotOpen〵〳0〵〳QuotClose〵_is_missing, MissingParameter));
  }
}
