using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Error raised when a code is used as a variable but is not one; the code may be null.
    /// </summary>
    public sealed class TagNotVariableError : ValidationError
    {
        public TagNotVariableError(Tag tag)
        {
            Tag = tag;
        }

        public Tag Tag { get; }

        /// <summary>
        /// Falls back to the localized "unknown" text when the tag is null, so formatting never
        /// throws.
        /// </summary>
        public override UiString DefaultErrorText =>
            string.Format(UiStrings.TagNotVariableError__Code_曗0_is_not_a_variable_, Tag?.Name ?? UiStrings.TagNotVariableError__unknown_).UiString();
    }
}
