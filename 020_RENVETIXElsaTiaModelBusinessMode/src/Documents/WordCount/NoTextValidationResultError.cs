using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Reported by a word-count action when none of its entities provides text to count. The
  /// entity (the first of the selection, or null for an empty one) decides the wording.
  /// </summary>
  public class NoTextValidationResultError : ValidationError
  {
    public NoTextValidationResultError(Entity entity)
    {
      Entity = entity;
    }

    /// <summary>
    /// The first entity of the selection; null when the selection was empty.
    /// </summary>
    public Entity Entity { get; }

    public override UiString DefaultErrorText
    {
      get
      {
        switch (Entity)
        {
          case null:
            return UiStrings.NoTextValidationResultError__The_list_is_empty〳Period〵.UiString();
          case Tag _:
          case TagGroup _:
            return UiStrings.NoTextValidationResultError__None_of_the_selected_codes_refers_to_a_quotation.UiString();
          case Document _:
          case DocumentGroup _:
            return UiStrings.NoTextValidationResultError__None_of_the_selected_documents_is_a_text_or.UiString();
          case Quotation _:
            return UiStrings.NoTextValidationResultError__None_of_the_selected_quotations_belongs_to_a_text.UiString();
          default:
            return UiStrings.NoTextValidationResultError__None_of_the_selected_entities_refers_to_text_content〳Period〵.UiString();
        }
      }
    }
  }
}
