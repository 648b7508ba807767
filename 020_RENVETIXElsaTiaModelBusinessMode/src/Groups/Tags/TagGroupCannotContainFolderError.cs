/*
 * Validation error naming a tag and a tag group. The null-conditional reads mean a missing tag or
 * group formats as empty text instead of throwing.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class TagGroupCannotContainFolderError : ValidationError
    {
        public Tag Tag { get; }
        public TagGroup Group { get; }

        public TagGroupCannotContainFolderError(Tag tag, TagGroup group)
        {
            Tag = tag;
            Group = group;
        }
        public override UiString DefaultErrorText => string.Format(
            global::RENVETIX.ElsaTia.I18N.UiStrings.TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵,
            Tag?.Name,
            Group?.Name).UiString();
    }
}
