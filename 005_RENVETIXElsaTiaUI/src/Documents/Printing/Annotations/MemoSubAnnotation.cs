/*
 * Sub-annotation for a memo reached through a link. The link gives the user, and the memo gives
 * the name, the comment flag and the colour.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class MemoSubAnnotation : SubAnnotation
{
    public MemoSubAnnotation(Link link, Memo memo) : base(link, memo) { }

    public override string EntityBaseIconName => "Memo".NlsNeutral();
    public override string BaseResourceName => "Memo".NlsNeutral();
}
