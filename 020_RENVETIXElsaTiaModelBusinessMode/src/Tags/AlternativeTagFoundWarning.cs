/*
 * Validation warning that pairs an alternative tag with the tag it conflicts with, and exposes
 * both read-only; its default error text is empty.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class AlternativeTagFoundWarning : ValidationWarning
    {
        public AlternativeTagFoundWarning(Tag alternativeTag, Tag conflictingTag)
        {
            AlternativeTag = alternativeTag;
            ConflictingTag = conflictingTag;
        }
        public Tag AlternativeTag { get; }
        public Tag ConflictingTag { get; }

        public override UiString DefaultErrorText
        {
            get
            {
                return UiString.Empty;
            }
        }
    }
}
