namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     The embedded quotation preview is designed to display a quotation within other displayed contexts.
///     The design of this control is therefore restricted to a compact arrangement.
/// </summary>
public class EmbeddedQuotationPreviewer : QuotationPreviewer
{
    public EmbeddedQuotationPreviewer()
    {
    }

    #region Properties

    /// <summary>
    /// Embedded previews sit inside other views, so they request list-context providers rather than
    /// quality ones.
    /// </summary>
    protected override DocumentPreviewProviderService.PreviewPreference Preference => DocumentPreviewProviderService.PreviewPreference.List;

    #endregion
}
