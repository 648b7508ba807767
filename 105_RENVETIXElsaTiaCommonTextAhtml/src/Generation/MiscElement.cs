using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for a misc element.
    /// </summary>
    public abstract class MiscElement : Element, IElementWithIdInternal
    {
        internal MiscElement(Element parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Written only through the internal interface; the public interface only reads it.
        /// </summary>
        private int Id;

        int IElementWithId.Id
        {
            get { return this.Id; }
        }

        int IElementWithIdInternal.Id
        {
            get { return this.Id; }
            set { this.Id = value; }
        }

        /// <summary>
        /// Applies the specified styles to the element.
        /// </summary>
        /// <param name="styles">An iterable series of styles.</param>
        public void SetStyle(params CssStyle[] styles)
        {
            this.InternalSetStyle(styles);
        }

        /// <summary>
        /// Applies the specified styles to the element.
        /// </summary>
        /// <param name="styles">An iterable series of styles.</param>
        public void SetStyle(IEnumerable<CssStyle> styles)
        {
            this.InternalSetStyle(styles);
        }

        /// <summary>
        /// Sets the CSS class for the element.
        /// </summary>
        /// <param name="cssClass">The name of the CSS class to be used.</param>
        public void SetClass(string cssClass)
        {
            // A null class is ignored and no attribute is written; an empty string is still
            // written.
            if (cssClass != null)
                Generator.WriteAttributeString(this, AngleSharp.Dom.AttributeNames.Class, cssClass);
        }
    }
}
