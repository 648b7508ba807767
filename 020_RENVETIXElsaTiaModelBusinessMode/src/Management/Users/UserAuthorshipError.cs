/*
 * Validation error holding a user name, formatted into localized text saying that user has edited
 * the project. DeleteUserAction raises it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
  public class UserAuthorshipError : ValidationError
  {
    private readonly string Username;

    public UserAuthorshipError(string username)
    {
      Username = username;
    }

    public override UiString DefaultErrorText => (UiString)string.Format(UiStrings.UserAuthorshipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_has_edited_the_project〳Period〵, Username);
  }
}
