/*
 * Validation error raised for a tag that holds an independent code with codings and so cannot take
 * subcodes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class CannotConvertIndependentCodeWithCodingsToCategoryError : ValidationError
    {
        public Tag Tag { get; }
        public CannotConvertIndependentCodeWithCodingsToCategoryError(Tag tag)
        {
            Tag = tag;
        }

        public override UiString DefaultErrorText
        {
            get
            {
                // If Tag is not an Entity, the name argument is null and string.Format puts an
                // empty string in its place.
                return string.Format(UiStrings.CannotConvertIndependentCodeWithCodingsToCategoryError__Cannot_add_subcodes_to_code_〳Apos〵〳0〵〳Apos〵_because_it_is, (Tag as Entity)?.Name).UiString();
            }
        }


    }
}
