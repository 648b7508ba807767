/*
 * Base class for generated HTML elements. Constructing an element calls the generator's
 * StartElement, and disposing it calls EndElement, so elements nest in the order they are created
 * and disposed. A child takes its generator from its parent, while a root is given the generator
 * directly. Comments and style attributes are also written through that generator against this
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AngleSharp.Dom;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    public abstract class Element : IDisposable
    {
        internal IElement DocumentElement;

        internal HtmlGenerator Generator { get; }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Guards against re-entry: if DisposeOverride leads to Dispose being called again, the
        /// inner call returns, so EndElement runs only once.
        /// </summary>
        private bool IsDisposing;

        public abstract string Name { get; }

        internal Element(Element parent)
            : this(parent, null)
        {
        }

        internal Element(Element parent, IElement documentElement)
        {
            // The parent must not be null; root elements use the generator constructor instead.
            Contract.RequiresNotNull(parent, nameof(parent));
            this.DocumentElement = documentElement;
            // Generator must be assigned before StartElement, because that call receives this
            // element while it is still being constructed.
            Generator = parent.Generator;
            Generator.StartElement(this, parent);
        }

        internal Element(HtmlGenerator generator, IElement documentElement)
        {
            Contract.RequiresNotNull(generator, nameof(generator));
            this.DocumentElement = documentElement;
            Generator = generator;
            Generator.StartElement(this, null);
        }

        public void Dispose()
        {
            if (IsDisposed || IsDisposing)
                return;
            IsDisposing = true;
            DisposeOverride();
            IsDisposing = false;
            IsDisposed = true;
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
            throw new InvalidOperationException(String.Format("An element named '{0}' has already been added to the '{1}' element".NlsNeutral(), element, Name));
        }

        internal void ThrowRequiredElementMissing(string element)
        {
            throw new InvalidOperationException(String.Format("An element named '{0}' must be added to the '{1}' element".NlsNeutral(), element, Name));
        }

        internal void InternalSetStyle(params CssStyle[] styles)
        {
            // The cast selects the IEnumerable overload, so the call forwards the array instead of
            // calling itself.
            InternalSetStyle(styles as IEnumerable<CssStyle>);
        }

        /// <summary>
        /// A null or empty sequence writes no attribute. Each pair is emitted as "property: value;
        /// ", so (color, red) and (margin, 0) give "color: red; margin: 0; ", which keeps the
        /// trailing space.
        /// </summary>
        internal void InternalSetStyle(IEnumerable<CssStyle> styles)
        {
            if (styles == null)
                return;

            if (!styles.Any())
                return;
            
            var sb = new StringBuilder();
            foreach (var style in styles) {
                sb.Append(style.Property);
                sb.Append(": ".NlsNeutral());
                sb.Append(style.Value);
                sb.Append("; ".NlsNeutral());
            }

            Generator.WriteAttributeString(this, AttributeNames.Style, sb.ToString());
        }
    }
}
