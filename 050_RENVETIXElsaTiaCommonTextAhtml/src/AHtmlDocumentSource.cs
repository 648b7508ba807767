/*
 * Wraps a parsed HTML document so it can be emitted into a DocumentBuilder. The factory methods
 * chain from a file path, to a stream, to a parsed IHtmlDocument, and each step checks its own
 * argument. Emit later walks the document's body with an AhtmlConverter that writes into the given
 * builder.
 */
using System.IO;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

public class AhtmlDocumentSource : ISource
{
    public static AhtmlDocumentSource FromPath(string path, AhtmlDocumentSourceParameters parameters)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(path, nameof(path));
        using Stream st = File.OpenRead(path);
        // Path.GetFullPath makes a relative path absolute, so System.Uri can turn it into a file
        // URL that serves as the document's URL.
        return FromStream(st,
            new Url(new System.Uri(Path.GetFullPath(path)).AbsoluteUri),
            parameters);
    }

    public static AhtmlDocumentSource FromStream(Stream htmlStream,
        Url documentUrl,
        AhtmlDocumentSourceParameters parameters)
    {
        Contract.RequiresNotNull(htmlStream, nameof(htmlStream));
        return FromDocument(Utilities.ParseHtmlDocument(htmlStream, documentUrl), parameters);
    }

    public static AhtmlDocumentSource FromDocument(IHtmlDocument htmlDocument, AhtmlDocumentSourceParameters parameters)
    {
        Contract.RequiresNotNull(htmlDocument, nameof(htmlDocument));
        return new AhtmlDocumentSource(htmlDocument, parameters);
    }

    private AhtmlDocumentSource(IHtmlDocument htmlDocument, AhtmlDocumentSourceParameters parameters)
    {
        HtmlDocument = htmlDocument;
        Parameters = parameters;
    }

    private readonly IHtmlDocument HtmlDocument;

    public AhtmlDocumentSourceParameters Parameters { get; }

    /// <summary>
    /// Each call builds a fresh converter, so Emit can be repeated. Only the body element is
    /// traversed.
    /// </summary>
    public void Emit(DocumentBuilder builder)
    {
        AhtmlConverter converter = new AhtmlConverter(builder, HtmlDocument, Parameters);
        HtmlIterator.Accept(HtmlDocument.Body, converter);
    }
}
