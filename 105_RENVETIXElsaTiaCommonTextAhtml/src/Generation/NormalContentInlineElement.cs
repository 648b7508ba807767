/*
 * Adds the same marker bookkeeping to inline elements that hold normal content. The fields are
 * private and can be reached only through the explicit IMarkerContainerInternal properties, which
 * read and write them without checks.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for all inline elements with normal content.
    /// </summary>
    public abstract class NormalContentInlineElement : InlineElement, IInlineElementContainer, ITextContainer, IMarkerContainerInternal
    {
        /// <summary>
        /// Both ints start at zero and the list starts at null; no setter below rejects negative
        /// values or null.
        /// </summary>
        private int LastChildId;
        private List<Marker> Markers;
        private int TextLength;

        internal NormalContentInlineElement(Element parent)
            : base(parent)
        {
        }

        int IMarkerContainerInternal.LastChildId
        {
            get { return this.LastChildId; }
            set { this.LastChildId = value; }
        }

        List<Marker> IMarkerContainerInternal.Markers
        {
            get { return this.Markers; }
            set { this.Markers = value; }
        }

        int IMarkerContainerInternal.TextLength
        {
            get { return this.TextLength; }
            set { this.TextLength = value; }
        }
    }
}
