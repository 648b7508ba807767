/*
 * Validation error holding the rejected reserved name. The name is formatted into its localized
 * text after the resource is turned into a UiString and back to a string.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class ReservedUsernameError : ValidationError
  {
    private readonly string Username;

    public ReservedUsernameError(string username)
    {
      Username = username;
    }

    public override UiString DefaultErrorText => (UiString)string.Format((string)UiStrings.ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵in_user〳Period〵.UiString(), Username);
  }
}
