using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Sources;

using DocumentModel;

// The PlainTextSource class implements an ISource for plain text chunks.
// Instances of this class provide text content to a DocumentBuilder in order
// to build relatively simple documents from a plain text chunk.
//
// The builder calls the Emit() method of a PlainTextSource instance to actually
// create the content through the DocumentBuilder API. This is accomplished by splitting
// the plain text chunk in this instance into paragraphs and then sending each
// paragraph to the builder.
//
public sealed class PlainTextSource : ISource
{
    // -------------------------------------------------------------------------------
    // Public interface
    // -------------------------------------------------------------------------------

    public string Text { get; }

    public DocumentParameters TargetDocumentParameters { get; set; }

    public void AddTargetDocumentMetaInformation(string name, string value)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(name);

        // Each added entry replaces the parameters with a new copy carrying the extra name/value
        // pair.
        TargetDocumentParameters = TargetDocumentParameters
            .CopyWithAdditionalMetaInformation(name, value);
    }

    // Create a PlainTextSource instance
    public PlainTextSource(string text)
    {
        Text = text;
    }

    // Emitter for the plain text source, called by the builder
    public void Emit(DocumentBuilder builder)
    {
        // Document start and end are emitted even for empty text, so the builder always receives a
        // complete document.
        builder.StartDocument(TargetDocumentParameters);

        if (!string.IsNullOrEmpty(Text))
        {
            string[] paragraphs = GetParagraphs(Text);

            DocumentModel.ParagraphStyle ps = DocumentModel.ParagraphStyle.Default;
            DocumentModel.CharacterStyle cs = DocumentModel.CharacterStyle.Default;
            foreach (var paragraph in paragraphs)
            {
                // No explicit paragraph end is emitted; each StartParagraph begins the next one.
                builder.StartParagraph(ps);
                builder.EmitTextRun(cs, paragraph);
            }
        }

        builder.EndDocument();
    }

    private string[] GetParagraphs(string documentContent)
    {
        // Each range is trimmed after splitting, so blank paragraphs become empty strings and
        // still get emitted.
        var ranges = TextSplitter.GetParagraphs(documentContent, true);
        List<string> ret = new();
        foreach (var range in ranges)
        {
            // Whitespace around a paragraph is dropped; the text inside keeps its original
            // spacing.
            string paragraph = documentContent.Substring(range.Start, range.Length).Trim();
            ret.Add(paragraph);
        }

        return ret.ToArray();
    }

    private string[] GetSentences(string paragraph, System.Globalization.CultureInfo cultureInfo)
    {
        var ranges = ICUTextSplitter.Split(paragraph, cultureInfo, ContentExtent.Sentence);
        List<string> ret = new();
        foreach (var range in ranges)
        {
            // Sentence ranges give an end offset, so length is End minus Start.
            ret.Add(paragraph.Substring(range.Start, range.End - range.Start).Trim());
        }
        return ret.ToArray();
    }
}
