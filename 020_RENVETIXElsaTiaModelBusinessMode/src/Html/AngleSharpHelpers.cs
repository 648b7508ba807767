/*
 * Small AngleSharp utilities for reading, writing and normalizing HTML documents. Loading parses a
 * stream with a new HtmlParser, either directly or through a content accessor's read callback.
 * Saving writes UTF-8 markup with a doctype. EnsureUtf8Charset rewrites the head's encoding
 * declarations, and EnsureElementIds gives each body element lacking a valid non-negative integer
 * id a new number above the highest existing one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Versioning;
using System.Text;
using System.IO;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	internal static class AngleSharpHelpers
	{
        /// <summary>
        /// Loads the contents from the provided source synchronously.
        /// </summary>
        /// <returns>
        /// The document loaded with the CSS and images async.
        /// </returns>
        [ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
        public static IHtmlDocument LoadDocumentQuick(
            [NotNull] IDocumentContentAccessor documentAccessor
        )
        {
            Contract.RequiresNotNull(documentAccessor, "documentAccessor");

            IHtmlDocument document = null;
            // document is set inside the callback; if the accessor never invokes it, null is
            // returned.
            documentAccessor.ReadAccessStream(stream =>
            {
                document = LoadDocumentQuick(stream);
            });
            return document;
        }

        [ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
        public static IHtmlDocument LoadDocumentQuick(
            [NotNull] Stream htmlStream
        )
        {
            Contract.RequiresNotNull(htmlStream, "htmlStream");

            HtmlParser htmlParser = new HtmlParser();
            return htmlParser.ParseDocument(htmlStream);
        }

        [ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
		public static void SaveDocument(
			[NotNull] this IHtmlDocument document,
			[NotNull] Stream htmlStream
		)
		{
			Contract.RequiresNotNull(document, "document");
			Contract.RequiresNotNull(htmlStream, "htmlStream");

			// Inserts an HTML doctype before the first child when none exists, so saving also
			// changes the document itself.
			if (document.Doctype == null)
				document.InsertBefore(
					document.Implementation.CreateDocumentType("HTML".NlsNeutral(), string.Empty, string.Empty),
					document.FirstChild
				);
			// UTF-8 without a byte-order mark, a 1024-character buffer, and leaveOpen set to true:
			// disposing the writer flushes it but keeps the caller's stream open.
			using (
				TextWriter writer = new StreamWriter(
					htmlStream,
					new UTF8Encoding(false),
					1024,
					true
				)
			)
			{
				document.ToHtml(writer, HtmlMarkupFormatter.Instance);
			}
		}


        [ResourceConsumption(ResourceScope.Private)]
        internal static void EnsureUtf8Charset(
            [NotNull] IHtmlDocument document
        )
        {
            Contract.RequiresNotNull(document, "document");

            // Every existing http-equiv content-type meta is removed, matched ignoring case, so
            // only the tags added below remain.
            IElement[] metaContentType = document.Head.GetElementsByTagName("meta")
                .Where(m => m.HasAttribute("http-equiv") && m.GetAttribute("http-equiv").Equals("content-type", StringComparison.OrdinalIgnoreCase))
                .ToArray();
            foreach (IElement element in metaContentType)
                element.Remove();

            IElement metaContentTypeTag = document.CreateElement("meta");
            metaContentTypeTag.SetAttribute("http-equiv", "content-type");
            metaContentTypeTag.SetAttribute("content", "text/html; charset=utf-8");
            document.Head.InsertBefore(metaContentTypeTag, document.Head.FirstChild);

            // Inserted at the front after the content-type tag, so the head ends up starting with
            // the charset meta followed by the content-type meta.
            IElement metaCharSetTag = document.CreateElement("meta");
            metaCharSetTag.SetAttribute("charset", "utf-8");
            document.Head.InsertBefore(metaCharSetTag, document.Head.FirstChild);
        }

        [ResourceConsumption(ResourceScope.Private)]
        internal static void EnsureElementIds(
            [NotNull] IHtmlDocument document
        )
        {
            Contract.RequiresNotNull(document, "document");

            // This works in two passes. ExamineElement finds the highest valid id and whether any
            // element needs one; FixElement then numbers the missing ones upward in depth-first
            // document order. For example, body ids 1, none and 5 give lastId 5, and the unnamed
            // element receives 6. A null body or a fully numbered tree leaves the document
            // unchanged.
            int lastId = 0;
            if (!ExamineElement(document.Body, ref lastId))
                return;

            FixElement(document.Body, ref lastId);
        }

        /// <summary>
        /// Non-element child nodes arrive as null through the cast and add nothing to the result.
        /// </summary>
        private static bool ExamineElement(IHtmlElement elem, ref int lastId)
        {
            if (elem == null)
                return false;

            bool fix = false;

            int id = GetId(elem);
            if (id < 0)
                fix = true;
            else
                lastId = Math.Max(lastId, id);

            INode child = elem.FirstChild;
            if (child == null)
            {
                // For an element without child nodes, the br-based id is folded in; a -1 result
                // leaves lastId unchanged.
                lastId = Math.Max(lastId, GetIdFromBr(elem));
            }
            while (child != null)
            {
                fix |= ExamineElement(child as IHtmlElement, ref lastId);
                child = child.NextSibling;
            }
            return fix;
        }

        private static void FixElement(IElement elem, ref int lastId)
        {
            if (elem == null)
                return;

            if (GetId(elem) < 0)
            {
                lastId++;
                elem.Id = lastId.ToString(CultureInfo.InvariantCulture);
            }

            foreach (IElement child in elem.Children)
                FixElement(child, ref lastId);
        }

        /// <summary>
        /// Returns -1 when the element has no br descendants; otherwise it folds their parsed ids
        /// together with Math.Max.
        /// </summary>
        private static int GetIdFromBr(IElement elem)
        {
            IHtmlCollection<IElement> children = elem.GetElementsByTagName("br".NlsNeutral());
            if (children == null)
                return -1;
            if (children.Length == 0)
                return -1;

            int id = 0;
            foreach (IHtmlElement child in children)
            {
                if (!int.TryParse(child.Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out int childId))
                    id = -1;
                id = Math.Max(id, childId);
            }
            return id;
        }

        /// <summary>
        /// Empty, non-integer and negative ids all give -1, so an id such as "-3" or "a1" counts as
        /// missing and gets renumbered.
        /// </summary>
        private static int GetId(IElement elem)
        {
            string idStr = elem.Id;
            if (string.IsNullOrEmpty(idStr))
                return -1;

            if (!int.TryParse(idStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id))
                return -1;
            if (id < 0)
                return -1;
            return id;
        }
	}
}
