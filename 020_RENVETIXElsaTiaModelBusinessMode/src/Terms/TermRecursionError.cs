/*
 * Validation error whose default text is the localized message that a query holder must not
 * contain itself.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class TermRecursionError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.TermRecursionError__The_query_holder_must_not_contain_itself_as_a.UiString();
    }
}
