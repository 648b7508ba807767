/*
 * Parameterless validation error whose default text is the localized message that a user cannot be
 * merged into itself.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Users
{
   public class CannotMergeUserIntoItselfError: ValidationError
   {
      public override UiString DefaultErrorText => UiStrings.CannotMergeUserIntoItselfError__Cannot_merge_a_user_into_itself.UiString();
   }
}
