/*
 * Validation error whose default text is the localized message that the code cannot be split
 * because it is not assigned.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class TagHasNoCodingError : ValidationError
    {
        public override UiString DefaultErrorText =>
        UiStrings.TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to.UiString();
    }
}
