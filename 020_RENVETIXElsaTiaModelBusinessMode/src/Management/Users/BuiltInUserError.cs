/*
 * Validation error that holds a username and formats it into the localized text saying the user is
 * built in and cannot be changed.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
   public class BuiltInUserError: ValidationError
   {
      private readonly string Username;

      public BuiltInUserError(string username)
      {
         Username=username;
      }

      public override UiString DefaultErrorText =>
         (UiString)string.Format((string)UiStrings.BuiltInUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_be_changed〳Period〵.UiString(),Username);
   }
}
