/*
 * Validation error that keeps a username and formats it into the localized message saying a
 * built-in user cannot become the current user.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
   public class BuiltInUserCurrentUserError: ValidationError
   {
      private readonly string Username;

      public BuiltInUserCurrentUserError(string username)
      {
         Username=username;
      }

      public override UiString DefaultErrorText =>
         (UiString)string.Format((string)UiStrings.BuiltInUserCurrentUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_become_the.UiString(),Username);
   }
}
