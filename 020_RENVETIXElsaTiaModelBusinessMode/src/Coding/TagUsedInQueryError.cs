/*
 * Validation error naming a code and either a super code or a query that uses it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  public class TagUsedInQueryError : ValidationError
  {
    public string CodeName { get; }

    public string SuperCodeName { get; }

    public TagUsedInQueryError(Tag tag, Tag superTag)
    {
      // Only the names are stored, so renaming the tags later does not change the message.
      CodeName = tag.Name;
      SuperCodeName = superTag.Name;
    }

    public TagUsedInQueryError(Tag tag, string queryName)
    {
      CodeName = tag.Name;
      SuperCodeName = queryName;
    }


    /// <summary>
    /// CodeName and SuperCodeName are passed as format arguments 0 and 1 of the localized message.
    /// </summary>
    public override UiString DefaultErrorText => string.Format(UiStrings.Global__The_code_〳0〵_is_used_in_a_query_for, CodeName, SuperCodeName).UiString();
  }
}
