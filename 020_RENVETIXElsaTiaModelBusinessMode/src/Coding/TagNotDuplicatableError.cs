/*
 * Validation error that keeps the tag which cannot be duplicated.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class TagNotDuplicatableError : ValidationError
  {
    public Tag Tag { get; }

    public TagNotDuplicatableError(Tag tag)
    {
      Tag = tag;
    }

    /// <summary>
    /// Tag.Name is read each time the text is built and is passed as format argument 0 of the
    /// localized message.
    /// </summary>
    public override UiString DefaultErrorText => string.Format(UiStrings.TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵, Tag.Name).UiString();
  }
}
