/*
 * Validation error holding a user name, formatted into localized text saying that user owns
 * entities. DeleteUserAction raises it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class UserOwnershipError : ValidationError
  {
    private readonly string Username;

    public UserOwnershipError(string username)
    {
      Username = username;
    }

    public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.UserOwnershipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_owner_of_entities〳Period〵, Username);
  }
}
