/*
 * Builds the paragraph style for block-level HTML elements, and opens a paragraph for any block
 * that is not a ParagraphBase and carries its own non-blank text. On entry the base applies the
 * stylesheet box model first. The style is then computed: indents and spacing are summed from this
 * element's and its ancestors' padding and spacing, clamped at zero, and passed through the
 * stylesheet. A negative first-line indent also gets a tab stop at the container indent.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using System.Linq;
    using AngleSharp.Dom;
    using AngleSharp.Html.Dom;
    using DocumentModel;
    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// Represents the base class for HTML block-level elements.
    /// </summary>
    internal abstract class BlockElement : BlockElementBase
    {
        /// <summary>
        /// The initial paragraph style.
        /// </summary>
        private static readonly ParagraphStyle InitialParagraphStyle = new ParagraphStyle();

        /// <summary>
        /// Gets the paragraph style.
        /// </summary>
        public ParagraphStyle ParagraphStyle { get; private set; }

        /// <summary>
        /// See <see cref="Element.EnterOverride" />.
        /// </summary>
        protected override void EnterOverride()
        {
            base.EnterOverride();

            // Must follow base.EnterOverride, which fills the padding and spacing values that
            // GetParagraphStyle reads.
            ParagraphStyle = this.GetParagraphStyle();

            if (!(this is ParagraphBase) && !string.IsNullOrWhiteSpace(Node.Text))
            {
                // Paragraph, then bookmark, then text, so the bookmark range opens inside the new
                // paragraph.
                StartParagraph();
                StartBookmark();
                EmitText(Node.Text);
            }
        }

        /// <summary>
        /// See <see cref="Element.ExitOverride" />.
        /// </summary>
        protected override void ExitOverride()
        {
            // The bookmark is closed before the base exit runs.
            EndBookmark();
            base.ExitOverride();
        }

        /// <summary>
        /// Gets the paragraph style for this element, derived from the specified style.
        /// </summary>
        /// <returns>The relevant style from the given style.</returns>
        protected virtual ParagraphStyle GetParagraphStyle()
        {
            var style = InitialParagraphStyle;
            // Example: padding-left 100 inside a div with spacing 200 and padding 50 gives a left
            // indent of 350 twips, stopping at the nearest table cell.
            var leftIndent = this.GetContainerLeftRightPadding(b => b.SpacingLeft, b => b.PaddingLeft);
            var rightIndent = this.GetContainerLeftRightPadding(b => b.SpacingRight, b => b.PaddingRight);
            var spaceBefore = this.GetContainerTopPadding(b => b.SpacingTop, b => b.PaddingTop);
            var spaceAfter = this.GetContainerBottomPadding(b => b.SpacingBottom, b => b.PaddingBottom);
            // Negative sums from the box model are clamped to zero.
            style = style.DeriveWithIndent(leftIndent.AtLeast(Twip.Zero), rightIndent.AtLeast(Twip.Zero));
            style = style.DeriveWithSpacing(spaceBefore.AtLeast(Twip.Zero), spaceAfter.AtLeast(Twip.Zero));

            style = this.ApplyStyleSheet(style);

            // For a hanging indent, a tab stop is added at the container indent: the right indent
            // for right-to-left text, otherwise the left.
            if (style.FirstLineIndent.IsNegative)
            {
                // http://lists.w3.org/Archives/Public//www-style/2006Feb/0116.html
                var containerIndent = style.Direction == Direction.RightToLeft ? style.RightIndent : style.LeftIndent;

                if (containerIndent.IsPositive)
                {
                    style = style.DeriveWithDefaultTabStopSpacing(containerIndent);
                    style = style.DeriveWithTabStops(style.TabStops.ConcatWith(containerIndent).ToArray());
                }
            }

            return style;
        }

        /// <summary>
        /// Starts a paragraph.
        /// </summary>
        protected void StartParagraph()
        {
            // The first child of a ListItem does not start a paragraph; later siblings and blocks
            // not directly inside a ListItem do.
            if (!(this.Parent is ListItem) || this.Node.PreviousSibling != null)
            {
                Converter.DocumentBuilder.StartParagraph(ParagraphStyle);
            }
        }
    }
}
