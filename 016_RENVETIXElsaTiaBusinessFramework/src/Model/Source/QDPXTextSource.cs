/*
 * Concrete plain-text source, built from a document or a memo, or parsed from a TextSource
 * element. Plain-text selection elements become selections on this source, and character positions
 * are converted through the plain-text selection-to-quotation converter. A text source may be
 * linked to a transcript through RelatedTranscript, which AddAndRegisterADoc on a multimedia
 * source sets.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public class QDPXTextSource : QDPXGenericTextSource
{
    public static string XMLElementName = "TextSource".NlsNeutral();

    public override string XmlElementName => XMLElementName;

    public QDPXTranscriptSource RelatedTranscript { get; internal set; }

    /// <summary>
    /// Null when no converter is registered or when the registered one is of another type.
    /// </summary>
    public override QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter => QuotationToSelectionConverter as QuotationToPlainTextSelectionConverter;

    public QDPXTextSource()
        : base()
    {
    }

    public QDPXTextSource(Document document)
        : base(document)
    { }

    public QDPXTextSource(Memo memo)
        : base(memo)
    { }

    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name == QDPXPlainTextSelection.XMLElementName)
        {
            var selection = QDPXPlainTextSelection.From(this, subElement, projectBundle);
            AddSelection(selection);
            return true;
        }

        return false;
    }

    internal static QDPXTextSource From(SSDXElement textSourceElement, ProjectBundle projectBundle)
    {
        var qdpxTextSource = new QDPXTextSource();
        qdpxTextSource.InitFrom(textSourceElement, projectBundle);
        return qdpxTextSource;
    }

    /// <summary>
    /// Returns null unless a plain-text converter is registered; otherwise that converter maps the
    /// character position to a location.
    /// </summary>
    internal override TextLocation GetTextLocation(int position)
    {
        var textProvider = SelectionToQuotationConverter as PlainTextSelectionToQuotationConverter;
        return textProvider?.GetTextLocation(position);
    }
}
