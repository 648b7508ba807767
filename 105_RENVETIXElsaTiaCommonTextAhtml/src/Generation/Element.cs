/*
 * Base for generated HTML elements. Each constructor takes the generator from its parent or
 * directly and at once calls StartElement. Dispose calls EndElement once, through DisposeOverride.
 * So constructing and disposing an element mark where the generator starts and ends it. Style
 * lists become one style attribute written through the same generator.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using AngleSharp.Dom;

    public abstract class Element : IDisposable
    {
        internal IElement DocumentElement;
        private bool IsDisposing;

        public abstract string Name { get; }

        internal HtmlGenerator Generator { get; }
        public bool IsDisposed { get; private set; }

        internal Element(Element parent)
            : this(parent, null)
        {
        }

        internal Element(Element parent, IElement documentElement)
        {
            Contract.RequiresNotNull<Element>(parent, "parent");

            this.DocumentElement = documentElement;
            Generator = parent.Generator;
            // Starting happens here, so a subclass constructor body runs only after the generator
            // already knows this element.
            Generator.StartElement(this, parent);
        }

        internal Element(HtmlGenerator generator, IElement documentElement)
        {
            Contract.RequiresNotNull<HtmlGenerator>(generator, "generator");

            DocumentElement = documentElement;
            Generator = generator;
            // A null parent marks an element created directly on a generator rather than under
            // another element.
            Generator.StartElement(this, null);
        }

        public void Dispose()
        {
            // Repeated calls do nothing, and IsDisposing stops a re-entrant call during
            // DisposeOverride from ending the element twice.
            if (this.IsDisposed || this.IsDisposing) return;

            this.IsDisposing = true;
            // If this throws, IsDisposing stays true, so later Dispose calls return without
            // retrying.
            this.DisposeOverride();
            this.IsDisposing = false;
            this.IsDisposed = true;
        }

        internal virtual void DisposeOverride()
        {
            Generator.EndElement(this);
        }

        public void AddComment(string text)
        {
            Generator.WriteComment(this, text);
        }

        internal void ThrowElementAlreadyAdded(string element)
        {
            throw new InvalidOperationException(string.Format("An element named '{0}' has already been added to the '{1}' element".NlsNeutral(), element, Name));
        }

        internal void ThrowRequiredElementMissing(string element)
        {
            throw new InvalidOperationException(string.Format("An element named '{0}' must be added to the '{1}' element".NlsNeutral(), element, Name));
        }

        internal void InternalSetStyle(params CssStyle[] styles)
        {
            // The cast selects the enumerable overload instead of recursing into this one.
            InternalSetStyle((IEnumerable<CssStyle>) styles);
        }

        internal void InternalSetStyle(IEnumerable<CssStyle> styles)
        {
            if (styles == null) return;
            // A null or empty sequence writes no style attribute rather than an empty one.
            if (!styles.Any()) return;

            StringBuilder style = new StringBuilder();
            // Styles color red and margin 0 give "color: red; margin: 0; ", keeping the trailing
            // separator.
            foreach (CssStyle item in styles)
            {
                style.Append(item.Property);
                style.Append(": ".NlsNeutral());
                style.Append(item.Value);
                style.Append("; ".NlsNeutral());
            }
            Generator.WriteAttributeString(this, AngleSharp.Dom.AttributeNames.Style, style.ToString());
        }
    }
}
