/*
 * Printing sub-annotation for a tag group: forwards the group to EntityGroupSubAnnotation and uses
 * the neutral "CodeGroup" name for its icon.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class TagGroupSubAnnotation : EntityGroupSubAnnotation
{
    #region Basic

    public TagGroupSubAnnotation(TagGroup tagGroup) : base(tagGroup)
    {
    }

    #endregion

    public override string EntityBaseIconName => "CodeGroup".NlsNeutral();
}
