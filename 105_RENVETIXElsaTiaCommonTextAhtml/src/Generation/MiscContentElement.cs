/*
 * Holds marker bookkeeping for misc elements with content: three private fields exposed only
 * through explicit IMarkerContainerInternal properties, so they can be reached only after a cast
 * to that interface.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a misc element with misc content.
    /// </summary>
    public abstract class MiscContentElement : MiscElement, IMarkerContainerInternal
    {
        private int LastChildId;
        /// <summary>
        /// No initializer, so this stays null until a list is assigned through the interface
        /// setter.
        /// </summary>
        private List<Marker> Markers;
        private int TextLength;

        internal MiscContentElement(Element parent)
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
