/*
 * Validation error that keeps the name of a tag that could not be fetched or created, together
 * with the conflicting existing Tag. Its default text inserts TagName into a localized UiStrings
 * resource, formatted with invariant culture.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class CannotGetOrCreateTagError : ValidationError
    {
        public CannotGetOrCreateTagError(string tagName, Tag conflictingTag)
        {
            TagName = tagName;
            ConflictingTag = conflictingTag;
        }

        public string TagName { get; }

        public Tag ConflictingTag { get; }

        /// <summary>
        /// Only TagName goes into the message; ConflictingTag is kept for callers and plays no part
        /// in the text.
        /// </summary>
        public override RENVETIX.ElsaTia.Common.UiString DefaultErrorText => UiStrings.CannotGetOrCreateTagError__Cannot_get_an_existing_code_or_create_a_new.FormatWithInvariantCulture(TagName).UiString();
    }
}
