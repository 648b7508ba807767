using System.Data;
using System.IO;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.Html;
using RENVETIX.ElsaTia.Model.Text;
using HtmlParser = AngleSharp.Html.Parser.HtmlParser;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
    /// <summary>
    /// Provides static access to common operations on the <see cref="TextLookupTable"/> class.
    /// </summary>
    public static class TextLookupTableServices
    {
        /// <summary>
        /// Load and both Generate contracts are bound here. The same Generate method group serves
        /// both delegate types, so callers of either contract get the AngleSharp implementation.
        /// Runs when the module is loaded, before any caller asks <see cref="ApplicationServices"/> for them.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Initialize()
        {
            //CrossPlatform
            ApplicationServices.RegisterService<LoadTextLookupTable, LoadTextLookupTable>(Load);

            //CrossPlatform.AngleSharp
            ApplicationServices.RegisterService<GenerateTextLookupTable, GenerateTextLookupTable>(Generate);
            ApplicationServices.RegisterService<GenerateTextLookupTableAngleSharp, GenerateTextLookupTableAngleSharp>(Generate);
        }

        /// <summary>
        /// Generates a <see cref="TextLookupTable"/> from an HTML document with AngleSharp.
        /// </summary>
        /// <param name="documentAccessor">
        /// A <see cref="DocumentContentAccessor"/> that contains the content of a valid ahtml document or null.
        /// </param>
        /// <returns>
        /// A <see cref="TextLookupTable"/> that contains display, html source, raw string and content information
        /// for identifying and accessing each visual element and their order or null.
        /// </returns>
        /// <exception cref="EvaluateException">
        /// The html document accessed by <paramref name="documentAccessor"/> is invalid and can not be parsed.
        /// </exception>
        public static ITextLookupTable Generate(IDocumentContentAccessor documentAccessor)
        {
            // A document already parsed and attached as Tag is reused. If Tag is missing or of
            // another type, the content stream is read and parsed instead.
            var document = documentAccessor.Tag as IHtmlDocument ?? LoadDocument(documentAccessor);

            // A missing document gives a null table instead of an exception, as the return
            // contract allows.
            return document != null ? Generate(document) : null;
        }

        /// <summary>
        /// Generates a <see cref="TextLookupTable"/> from an HTML document with AngleSharp.
        /// The stream has to contains valid ahtml from which AngleSharp can parse an html document.
        /// </summary>
        /// <param name="htmlDocument">A valid stream with ahtml content.</param>
        /// <returns>
        /// A <see cref="TextLookupTable"/> that contains display, html source, raw string and content information
        /// for identifying and accessing each visual element and their order.
        /// </returns>
        /// <exception cref="EvaluateException">
        /// The stream does not contain valid AHTML or can not be parsed by AngleSharp.
        /// </exception>
        internal static TextLookupTable Generate(Stream htmlDocument)
        {
            Contract.RequiresNotNull(htmlDocument, nameof(htmlDocument));

            var parser = new HtmlParser();
            var document = parser.ParseDocument(htmlDocument);

            return Generate(document);
        }

        private static TextLookupTable Generate(IHtmlDocument document)
        {
            Contract.RequiresNotNull(document, nameof(document));

            // Only the body is walked, so text in the head never enters the table.
            var tableGenerator = new TextLookupTable.TextLookupTableGenerator(document.Body);
            string canonicalString = tableGenerator.GetCanonicalString();
            var encodedRanges = tableGenerator.GetEncodedElementRanges();

            // The canonical string and the encoded ranges come from the same generator, so the
            // range offsets point into this exact string.
            return TextLookupTable.FromEncodedData(canonicalString, encodedRanges);
        }

        private static IHtmlDocument LoadDocument(IDocumentContentAccessor documentAccessor)
        {
            Contract.RequiresNotNull(documentAccessor, nameof(documentAccessor));

            var parser = new HtmlParser();
            IHtmlDocument document = null;

            // The document is set inside the callback. If the accessor never calls it, null is
            // returned and the caller yields no table.
            documentAccessor.ReadAccessStream(stream => document = parser.ParseDocument(stream));

            return document;
        }

        private static ITextLookupTable Load(Stream stream) => TextLookupTable.Load(stream);
    }
}
