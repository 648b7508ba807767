/*
 * Validation error saying a tag is not a variable. It keeps the offending tag and builds its
 * default message from that tag's name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public sealed class TagNotVariableError : ValidationError
    {
        public TagNotVariableError(Tag tag)
        {
            Tag = tag;
        }

        public Tag Tag { get; }

        /// <summary>
        /// A null tag or a null name puts the localized unknown placeholder into the message.
        /// </summary>
        public override UiString DefaultErrorText =>
            string.Format(UiStrings.TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵, Tag?.Name ?? UiStrings.TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵).UiString();
    }
}
