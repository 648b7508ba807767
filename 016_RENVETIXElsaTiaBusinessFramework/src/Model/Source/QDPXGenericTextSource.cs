/*
 * Shared base for text-like sources, which carry plain text either inline in PlainTextContent or
 * as a bundle content entry, optionally with a rich-text attachment. The main entry maps to the
 * plainTextPath attribute and the first attachment to richTextPath, so the base class's path
 * import and export use these names. Subclasses supply the quotation converter and the mapping
 * from a character position to a text location.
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
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public abstract class QDPXGenericTextSource : QDPXSource
{
    public static string DefaultMainContentEntryAttributeName = "plainTextPath".NlsNeutral();
    public static string DefaultAdditionalContentEntryAttributeName = "richTextPath".NlsNeutral();

    public override string MainContentEntryAttributeName => DefaultMainContentEntryAttributeName;
    public override string AdditionalContentEntryAttributeName => DefaultAdditionalContentEntryAttributeName;

    public ContentEntry PlainTextContentEntry => MainContentEntry;
    public ContentEntry RichTextContentEntry => AdditionalContentEntry;

    /// <summary>
    /// Rich text is preferred when an attachment exists; otherwise the plain-text entry is used,
    /// and that can be null too.
    /// </summary>
    public override ContentEntry PreferredDocumentContentEntry => RichTextContentEntry ?? PlainTextContentEntry;

    public string PlainTextContent { get; set; } // if set, contains the entire (exchangeable) text - optionally in addition to RichTextContent or main content entry for other processing

    public abstract QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter { get; }

    /// <summary>
    /// Only null is checked here, so an empty inline text counts as content. HasPlainText below
    /// treats an empty string as absent: with empty inline text and no entry, HasContent is true
    /// and HasPlainText is false.
    /// </summary>
    public override bool HasContent => base.HasContent || PlainTextContent != null;

    public bool HasPlainText => !string.IsNullOrEmpty(PlainTextContent) || PlainTextContentEntry != null;

    private readonly Logger Log = LogManager.GetCurrentClassLogger();

    public QDPXGenericTextSource()
        : base()
    {
    }

    protected QDPXGenericTextSource(Document document)
        : base(document)
    {
    }

    protected QDPXGenericTextSource(Memo memo)
        : base(memo)
    {
    }

    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name == "PlainTextContent".NlsNeutral())
        {
            PlainTextContent = subElement.GetStringContent();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the text that selection positions refer to. Inline PlainTextContent wins when it is
    /// set; otherwise the main content entry is read in full as UTF-8. Returns null and logs a
    /// warning when there is no entry, or when the entry's provider is for creating output only,
    /// since such an entry has nothing to read.
    /// </summary>
    internal string GetQDPXCodedText()
    {
        if (PlainTextContent != null)
        {
            return PlainTextContent;
        }

        var mainContentEntry = MainContentEntry;
        if (mainContentEntry == null)
        {
            Log.Warn("plain text is missing on document".NlsNeutral());
            return null;
        }

        if (mainContentEntry.ContentProvider.ForCreate)
        {
            Log.Warn("tried to read output (only) content entry".NlsNeutral());
            return null;
        }

        string plainText = null;
        using (var reader = new StreamReader(mainContentEntry.OpenContentStream(), Encoding.UTF8))
        {
            plainText = reader.ReadToEnd();
        }

        return plainText;
    }

    /// <summary>
    /// The base overload sets the content entry and converter first. The inline text then replaces
    /// any earlier value, even when it is null.
    /// </summary>
    internal void RegisterContent(ContentEntry contentEntry, QuotationToSelectionConverter quotationToSelectionConverter, string plainTextContent)
    {
        RegisterContent(contentEntry, quotationToSelectionConverter);

        PlainTextContent = plainTextContent;
    }

    /// <summary>
    /// Two sources match only when both or neither have a content entry, existing entries share the
    /// same relative path, and both or neither have inline text, which must be equal when present.
    /// Converters and selections are not compared.
    /// </summary>
    internal bool ReferencesSameContentAs(QDPXGenericTextSource otherTextSource)
    {
        if ((MainContentEntry != null && otherTextSource.ContentEntry == null)
            || (MainContentEntry == null && otherTextSource.ContentEntry != null))
        {
            return false;
        }

        if (MainContentEntry != null && otherTextSource.ContentEntry != null
            && (ContentEntry.RelativeEntryPath != otherTextSource.ContentEntry.RelativeEntryPath))
        {
            return false;
        }

        if ((PlainTextContent != null && otherTextSource.PlainTextContent == null)
            || (PlainTextContent == null && otherTextSource.PlainTextContent != null))
        {
            return false;
        }

        if (PlainTextContent != null && otherTextSource.PlainTextContent != null
            && (PlainTextContent != otherTextSource.PlainTextContent))
        {
            return false;
        }

        return true;
    }

    internal abstract TextLocation GetTextLocation(int position);
}
