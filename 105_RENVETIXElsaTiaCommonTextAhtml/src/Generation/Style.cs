using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonStringExtensions = RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Collects CSS rules in memory and writes them as one text block when disposed.
    /// </summary>
    public class Style : HeaderElement
    {
        private StringBuilder Contents;

        internal Style(Element parent)
            : base(parent)
        {
            // The buffer is created here; a null buffer is treated as disposed by AddSelector.
            Contents = new StringBuilder();

            // The type attribute is written in the constructor, before any content.
            base.Generator.WriteAttributeString(this, AngleSharp.Dom.AttributeNames.Type, CommonStringExtensions.NlsNeutral("text/css"));
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return AngleSharp.Dom.TagNames.Style; }
        }

        /// <summary>
        /// Adds a CSS selector for the specified tag.
        /// </summary>
        /// <param name="tag">The HTML tag.</param>
        /// <param name="styles">The CSS styles.</param>
        public void AddSelector(string tag, params CssStyle[] styles)
        {
            // The null is cast to string so that the overload taking a class is chosen.
            AddSelector(tag, (string)null, styles);
        }

        /// <summary>
        /// Adds a CSS selector for the specified tag.
        /// </summary>
        /// <param name="tag">The HTML tag.</param>
        /// <param name="styles">The CSS styles.</param>
        public void AddSelector(string tag, IEnumerable<CssStyle> styles)
        {
            AddSelector(tag, (string)null, styles);
        }

        /// <summary>
        /// Adds a CSS selector for the specified tag and CSS class.
        /// </summary>
        /// <param name="tag">The HTML tag or null to select by class only.</param>
        /// <param name="class">The name of the CSS class or null to select by tag only.</param>
        /// <param name="styles">The CSS styles.</param>
        public void AddSelector(string tag, string @class, params CssStyle[] styles)
        {
            AddSelector(tag, @class, (IEnumerable<CssStyle>)styles);
        }

        /// <summary>
        /// Adds a CSS selector for the specified tag and CSS class.
        /// </summary>
        /// <param name="tag">The HTML tag or null to select by class only.</param>
        /// <param name="class">The name of the CSS class or null to select by tag only.</param>
        /// <param name="styles">The CSS styles.</param>
        public void AddSelector(string tag, string @class, IEnumerable<CssStyle> styles)
        {
            // A null buffer makes this throw ObjectDisposedException.
            if (Contents == null)
                throw new ObjectDisposedException(CommonStringExtensions.NlsNeutral("CssWriter"));

            // At least one of tag or class must be non-blank, or no selector could be written.
            if (string.IsNullOrWhiteSpace(tag) && string.IsNullOrWhiteSpace(@class))
                throw new ArgumentException(CommonStringExtensions.NlsNeutral("Both 'tag' or 'class' cannot be empty."));

            // Null or empty styles add nothing, not even an empty rule.
            if (styles == null)
                return;

            if (!styles.Any())
                return;

            if (string.IsNullOrWhiteSpace(tag) == false)
                Contents.Append(tag);

            if (string.IsNullOrWhiteSpace(@class) == false)
            {
                // With both given the result is, for example, "p.note"; with only a class it is
                // ".note".
                Contents.Append('.');
                Contents.Append(@class);
            }

            // Each rule is laid out as the selector, a brace on its own line, then one indented
            // declaration per line.
            Contents.Append(CommonStringExtensions.NlsNeutral("\n{\n"));

            foreach (var style in styles)
            {
                Contents.Append(CommonStringExtensions.NlsNeutral("   "));
                Contents.Append(style.Property);
                Contents.Append(CommonStringExtensions.NlsNeutral(": "));
                Contents.Append(style.Value);
                // A declaration reads, for example, "   color: red;".
                Contents.Append(CommonStringExtensions.NlsNeutral(";\n"));
            }

            Contents.Append(CommonStringExtensions.NlsNeutral("}\n"));
        }

        /// <summary>
        /// Writes the collected selectors into the element.
        /// </summary>
        internal override void DisposeOverride()
        {
            // With no rules the element is left empty; otherwise a leading newline puts the CSS on
            // its own lines.
            if (Contents.Length != 0)
            {
                base.Generator.WriteText((Element)this, CommonStringExtensions.NlsNeutral("\n"), false, false);
                base.Generator.WriteText((Element)this, Contents.ToString(), false, false);
            }

            // The text has to be written before the base dispose closes the element.
            base.DisposeOverride();
        }
    }
}
