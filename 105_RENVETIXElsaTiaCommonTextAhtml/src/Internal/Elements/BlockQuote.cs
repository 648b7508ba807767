namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using DocumentModel;

    /// <summary>
    /// Represents the HTML BQ element.
    /// </summary>
    /// <remarks>
    /// Relevant attributes:
    /// - Cite
    /// </remarks>
    internal sealed class BlockQuote : BlockElement
    {
        /// <summary>
        /// Gets the paragraph style for this element, derived from the specified style.
        /// </summary>
        /// <returns>The relevant style from the given style.</returns>
        protected override ParagraphStyle GetParagraphStyle()
        {
            // Adds the quote intent on top of the normal block style, keeping indents and spacing.
            return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Quote);
        }

        /// <summary>
        /// See <see cref="Element.EnterOverride" />.
        /// </summary>
        protected override void EnterOverride()
        {
            base.EnterOverride();
            // Starts the bookmark after the base enter, so if the base already opened one for
            // direct text this call does nothing.
            StartBookmark();
        }

        /// <summary>
        /// See <see cref="Element.ExitOverride" />.
        /// </summary>
        protected override void ExitOverride()
        {
            EndBookmark();
            base.ExitOverride();
        }
    }
}
