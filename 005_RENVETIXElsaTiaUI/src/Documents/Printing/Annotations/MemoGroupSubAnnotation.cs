/*
 * Group sub-annotation for a memo group with its own icon name. Its resource name follows the icon
 * name through the base default.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class MemoGroupSubAnnotation : EntityGroupSubAnnotation
{
    public MemoGroupSubAnnotation(MemoGroup memoGroup) : base(memoGroup) { }

    public override string EntityBaseIconName => "MemoGroup".NlsNeutral();
}
