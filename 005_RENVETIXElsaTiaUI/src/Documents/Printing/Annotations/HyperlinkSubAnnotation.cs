/*
 * Sub-annotation for a quotation reached through a link. The link's author becomes the user, and
 * the quotation gives the comment flag and colour. The relation name goes before the main text for
 * outgoing or symmetric links and after it otherwise.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class HyperlinkSubAnnotation : SubAnnotation
{
    public bool IsOutgoing { get; }
    public bool IsSymmetric { get; }

    public string RelationName { get; }

    /// <summary>
    /// Example: an outgoing link named R gives R, the space, then the main text, with a null
    /// postfix. An incoming, non-symmetric link gives a null prefix, then the main text, the space
    /// and R.
    /// </summary>
    public override string PrefixText => !IsOutgoing && !IsSymmetric
        ? base.PrefixText
        : RelationName + " ".NlsNeutral();

    public override string PostfixText => !IsOutgoing && !IsSymmetric
        ? " ".NlsNeutral() + RelationName
        : base.PostfixText;

    public override string EntityBaseIconName => "Hyperlink".NlsNeutral();
    public override string BaseResourceName => "GenericQuotation".NlsNeutral();

    public HyperlinkSubAnnotation(Link link, Quotation quotation) : base(link, quotation) {
        IsOutgoing = link.Target == quotation;
        IsSymmetric = link.RelationType.IsSymmetric;
        // Replaces the plain name that the base constructor took from the quotation.
        TakeAsMainText(quotation.FullDisplayName);
        RelationName = link.RelationType.Name;
    }
}
