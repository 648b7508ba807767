using System;
using System.Diagnostics;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    /// <summary>
    /// Provides HTML range extensions.
    /// </summary>
    /// <remarks>
    /// According to http://en.wikipedia.org/wiki/Document_Object_Model, the DOM is a platform- and
    /// language-independent standard object model for representing HTML or XML and related formats.
    /// </remarks>
    public static class HtmlRangeExtensions
    {
        /// <summary>
        /// The DOM node type of an element node.
        /// </summary>
        private const int ElementNodeType = 1;

        /// <summary>
        /// The DOM node type of a text node.
        /// </summary>
        private const int TextNodeType = 3;

        /// <summary>
        /// Converts the specified <paramref name="self"/> range into an instance of <see cref="IHTMLDOMRange"/>
        /// that represents the same HTML element span for the specified <paramref name="document"/>.
        /// </summary>
        /// <param name="self">The instance.</param>
        /// <param name="document">The HTML document the <paramref name="self"/> range belongs to.</param>
        /// <returns>An instance of <see cref="IHTMLDOMRange"/> that represents the same HTML element
        /// span as the specified <paramref name="self"/> within the specified <paramref name="document"/>,
        /// or <c>null</c> if the deserialization failed.</returns>
        public static IHTMLDOMRange Decode(this HtmlRange self, IHTMLDocument2 document)
        {
            // Both arguments are required; a null here fails the contract check instead of
            // returning null.
            Contract.RequiresNotNull(self, "self");
            Contract.RequiresNotNull(document, "document");

            // Try to find the element that starts the range.
            IHTMLElement startElement = document.GetElementById(self.Start.ElementId);
            if (startElement == null)
            {
                // No element was found for the start's element identifier.
                return null;
            }

            IHTMLDOMNode start;
            // A text location stores the id of the element wrapping the text, so the DOM range
            // must be anchored on that element's first child, the text node, for the character
            // offset to mean anything.
            if (self.Start.IsText)
            {
                // Start point is in a text scope.
                start = ((IHTMLDOMNode)startElement).firstChild;
                Debug.Assert(
                    start is IHTMLDOMTextNode,
                    "Expected the HTML element container to contain a text node.".NlsNeutral());
                Debug.Assert(
                    start != null && start.nextSibling == null,
                    "Expected the HTML element container to have a single child.".NlsNeutral());
                // The asserts only fire in debug builds; this check keeps release builds from
                // passing a null container to setStart.
                if (start == null)
                {
                    // Container element is invalid.
                    return null;
                }
            }
            else
            {
                // Start point is in an element scope.
                start = (IHTMLDOMNode)startElement;
            }

            // Try to find the element that ends the range.
            IHTMLElement endElement;
            // Reusing the start element saves a second id lookup when both ends share an element
            // id.
            if (self.Start.ElementId == self.End.ElementId)
            {
                // The end of the range is the same element as the start of the range.
                endElement = startElement;
            }
            else
            {
                // The range spans multiple elements.
                endElement = document.GetElementById(self.End.ElementId);
                if (endElement == null)
                {
                    // No element was found for the end's element identifier.
                    return null;
                }
            }

            IHTMLDOMNode end;
            // Mirrors the start handling: the text offset applies to the single text child, not to
            // the element itself.
            if (self.End.IsText)
            {
                // End point is in a text scope.
                end = ((IHTMLDOMNode)endElement).firstChild;
                Debug.Assert(
                    end is IHTMLDOMTextNode,
                    "Expected the HTML element container to contain a text node.".NlsNeutral());
                Debug.Assert(
                    end != null && end.nextSibling == null,
                    "Expected the HTML element container to have a single child.".NlsNeutral());
                if (end == null)
                {
                    // Container element is invalid.
                    return null;
                }
            }
            else
            {
                // End point is in an element scope.
                end = (IHTMLDOMNode)endElement;
            }

            // Finally create and set the range delimiters.
            IDocumentRange documentRange = (IDocumentRange)document;
            // Setting the boundaries can throw on bad offsets or detached nodes, so a new range is
            // created and all setters run inside the try.
            IHTMLDOMRange range = documentRange.createRange();
            try
            {
                if (self.Start.IsText)
                {
                    // The offset counts characters within the text node, e.g. 5 places the start
                    // after the fifth character.
                    range.setStart(start, self.Start.TextOffset);
                }
                else if (self.Start.IsAtElementStart)
                {
                    range.setStartBefore(start);
                }
                else
                {
                    // Element.IsAtElementEnd
                    range.setStartAfter(start);
                }

                // The end boundary is set after the start, so a saved end that falls before its
                // start is handled by the browser's own range rules.
                if (self.End.IsText)
                {
                    range.setEnd(end, self.End.TextOffset);
                }
                else if (self.End.IsAtElementStart)
                {
                    range.setEndBefore(end);
                }
                else
                {
                    // Element.IsAtElementEnd
                    range.setEndAfter(end);
                }

                return range;
            }
            catch (Exception ex)
            {
                // Any failure while setting boundaries yields null, matching the other unresolved
                // cases.
                Debug.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Encodes the specified range into instance of <see cref="HtmlRange"/>.
        /// </summary>
        /// <param name="range">The range to be serialized.</param>
        /// <returns>An instance of <see cref="HtmlRange"/> that represents the specified <paramref name="range"/>,
        /// or <c>null</c> if the serialization failed.</returns>
        public static HtmlRange? Encode(this IHTMLDOMRange range)
        {
            if (range == null)
            {
                return null;
            }

            // Serialize the range's starting point.
            IHTMLDOMNode startContainer = range.startContainer;
            // The start is encoded first; if it cannot be expressed as an id-based location the
            // whole range is unusable.
            HtmlLocation? start = Encode(startContainer, range.startOffset);
            if (start == null)
            {
                // Starting point was invalid.
                return null;
            }

            // Serialize the range's ending point.
            HtmlLocation? end;
            // A collapsed range reuses the start location, so the end container is never read or
            // encoded.
            if (range.collapsed)
            {
                // Range is collapsed, i.e. start- and endpoints are the same.
                end = start;
            }
            else
            {
                // Range is not collapsed, so serialize it also.
                IHTMLDOMNode endContainer = range.endContainer;
                end = Encode(endContainer, range.endOffset);
                if (end == null)
                {
                    // Ending point was invalid.
                    return null;
                }
            }

            // Both values are non-null here, since every null path has already returned.
            return new HtmlRange(start.Value, end.Value);
        }

        /// <summary>
        /// Maps a DOM boundary point (container plus offset) to an id-based location; returns null
        /// when the relevant element has no integer id.
        /// </summary>
        public static HtmlLocation? Encode(IHTMLDOMNode container, int offset)
        {
            if (container == null)
            {
                return null;
            }

            // A negative offset is a caller error and throws rather than returning null.
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }

            int nodeType = container.nodeType;
            switch (nodeType)
            {
                // For text nodes the offset is a character offset and is stored against the parent
                // element's id, which is what Decode expects.
                case TextNodeType:
                    {
                        // Container element is not an element but a text scope.
                        var containerElement = container.parentNode as IHTMLElement;
                        if (containerElement == null)
                        {
                            return null;
                        }

                        int containerElementId;
                        // Ids must parse as integers; elements without a numeric id cannot be
                        // saved.
                        if (!int.TryParse(containerElement.id, out containerElementId))
                        {
                            return null;
                        }

                        return new HtmlLocation(containerElementId, offset);
                    }

                case ElementNodeType:
                    {
                        var containerChildNodes = (IHTMLDOMChildrenCollection)container.childNodes;
                        ElementLocation location;
                        IHTMLElement child;
                        // For element containers the offset indexes child nodes: an offset below
                        // the count points before that child, e.g. offset 2 of 3 children points
                        // before child 2.
                        if (offset < containerChildNodes.length)
                        {
                            child = containerChildNodes.item(offset) as IHTMLElement;
                            location = ElementLocation.AfterElementStart;
                        }
                        else if (offset == containerChildNodes.length && offset != 0)
                        {
                            child = containerChildNodes.item(offset - 1) as IHTMLElement;
                            location = ElementLocation.AfterElementEnd;
                        }
                        else
                        {
                            Debug.Fail(
                                string.Format(
                                    "Offset out of range. Offset: {0}, Length: {1}".NlsNeutral(),
                                    offset,
                                    containerChildNodes.length));
                            return null;
                        }

                        // The child at the offset may be a text or comment node rather than an
                        // element, which has no id to store.
                        if (child == null)
                        {
                            return null;
                        }

                        int childId;
                        if (!int.TryParse(child.id, out childId))
                        {
                            // The parent's child has a non-parseable id?
                            return null;
                        }

                        return new HtmlLocation(childId, location);
                    }

                // Only element and text containers are supported; other node types yield null.
                default:
                    Debug.Fail(string.Format("Unknown node type ({0}).".NlsNeutral(), nodeType));
                    return null;
            }
        }
    }
}
