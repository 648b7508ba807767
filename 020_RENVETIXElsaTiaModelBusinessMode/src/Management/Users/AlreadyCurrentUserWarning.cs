/*
 * Validation warning that carries a username and formats it into the localized message saying that
 * user is already the current user.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

#pragma warning disable NLS005

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
   public class AlreadyCurrentUserWarning: ValidationWarning
   {
      public string Username { get; }

      public AlreadyCurrentUserWarning(string username)
      {
         Username=username;
      }

      public override UiString DefaultErrorText =>
         (UiString)string.Format(UiStrings.AlreadyCurrentUserWarning__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_the_current_user〳Period〵,Username);
   }
}
