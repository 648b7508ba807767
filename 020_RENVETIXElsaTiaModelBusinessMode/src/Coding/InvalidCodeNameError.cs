/*
 * Validation error for a code name that cannot be used; it carries the name, an optional
 * conflicting name and an InvalidCodeNameReason. DefaultErrorText puts the name into a localized
 * message chosen by reason. ValidationText gives a reason-specific message without the name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class InvalidCodeNameError : ValidationError
  {
    private string TagName;
    private string MismatchTagName;
    private InvalidCodeNameReason Reason;

    public InvalidCodeNameError(string tagName, InvalidCodeNameReason reason)
    {
      TagName = tagName;
      Reason = reason;
    }
    /// <summary>
    /// Used for CaseMismatch, whose message shows the existing name in a different case as its
    /// second argument. The two-argument constructor leaves MismatchTagName null.
    /// </summary>
    public InvalidCodeNameError(string tagName, string misMatch, InvalidCodeNameReason reason)
    {
      TagName = tagName;
      MismatchTagName = misMatch;
      Reason = reason;
    }

    public override UiString DefaultErrorText
    {
      get
      {
        switch (Reason)
        {
          case InvalidCodeNameReason.LinkedToQuotation:
            return string.Format(UiStrings.InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_linked_to_the_quotation〳Period〵, Name).UiString();
          case InvalidCodeNameReason.SuperCode:
            return string.Format(UiStrings.InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_a_smart_code〳Period〵, Name).UiString();
          case InvalidCodeNameReason.CaseMismatch:
            return string.Format(UiStrings.InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_already_exists_in_a_different_case_〳ParenOpen〵〳QuotOpen〵〳1〵〳QuotClose〵〳ParenClose〵〳Period〵, Name, MismatchTagName).UiString();
          // Any reason other than the three above gets the generic message.
          default:
            return string.Format(UiStrings.InvalidCodeNameError__Code_name_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_used〳Period〵, Name).UiString();
        }
      }
    }

    /// <summary>
    /// Uses the same reason mapping as DefaultErrorText, with the generic text for any unlisted
    /// reason.
    /// </summary>
    public UiString ValidationText
    {
      get
      {
        switch (Reason)
        {
          case InvalidCodeNameReason.LinkedToQuotation:
            return UiStrings.InvalidCodeNameError__Invalid_code_name〳Period〵_A_code_with_this_name_is.UiString();
          case InvalidCodeNameReason.SuperCode:
            return UiStrings.InvalidCodeNameError__Invalid_code_name〳Period〵_The_code_name_is_the_name.UiString();
          case InvalidCodeNameReason.CaseMismatch:
            return UiStrings.InvalidCodeNameError__Invalid_code_name〳Period〵_Code_already_exists_in_a_different.UiString();
          default:
            return UiStrings.InvalidCodeNameError__Invalid_code_name〳Period〵_Either_the_code_name_is_not.UiString();
        }
      }
    }
    public string Name
    {
      get { return TagName; }
    }
  }
}
