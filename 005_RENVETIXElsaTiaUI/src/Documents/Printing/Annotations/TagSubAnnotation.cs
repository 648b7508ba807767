/*
 * Printing sub-annotation for a tag reached through a link, recording which user to show and
 * whether AI created the link; icon and resource use "Code".
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class TagSubAnnotation : SubAnnotation
{
    #region Basic

    public TagSubAnnotation(Model.CoreModel.Link link, Model.CoreModel.Tag tag, bool icr) : base(link, tag)
    {
        // With icr set, the link's Creator is shown; otherwise its Author.
        User = !icr ? link?.Author : link?.Creator;
        IsCreatedByAi = link.IsCreatedByAi();
    }

    #endregion

    #region Special

    public bool IsCreatedByAi { get; }

    public override string EntityBaseIconName => "Code".NlsNeutral();
    public override string BaseResourceName => "Code".NlsNeutral();

    #endregion
}
