/*
 * Validation error with no data whose default text is the localized missing-user message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class MissingUserError : ValidationError
  {
    public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.MissingUserError__Missing_user);
  }
}
