/*
 * Validation error for a code name, whose default text inserts that name into a localized message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    public class DuplicateSplitCodeTagNameError : ValidationError
    {
        private string CodeName;

        public DuplicateSplitCodeTagNameError(string name)
        {
            CodeName = name;
        }

        public override UiString DefaultErrorText
        {
            // Formats the localized template with the stored name and casts the result back to
            // UiString.
            get  { return (UiString)string.Format((string)UiStrings.Global__It_is_not_allowed_to_add_a_code_name.UiString(), CodeName); }
        }
    }
}
