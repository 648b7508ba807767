/*
 * Validation error naming the root user. Unlike the similar errors here, it exposes the name as a
 * public property, and it formats the name into its localized text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class RootUserMismatchError : ValidationError
  {
    public string RootUsername { get; }

    public RootUserMismatchError(string rootUsername)
    {
      RootUsername = rootUsername;
    }

    public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.RootUserMismatchError__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_root_user〳Period〵_The_root, RootUsername);
  }
}
