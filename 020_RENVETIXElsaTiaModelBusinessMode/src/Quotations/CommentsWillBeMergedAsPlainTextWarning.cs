using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    /// <summary>
    /// Warning that comments will be merged as plain text.
    /// </summary>
    public class CommentsWillBeMergedAsPlainTextWarning : ValidationWarning
    {
        /// <summary>
        /// Default text of the validation entry that is used to describe the validation issue to the user.
        /// </summary>
        public override UiString DefaultErrorText => UiStrings.CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵.UiString();
    }
}
