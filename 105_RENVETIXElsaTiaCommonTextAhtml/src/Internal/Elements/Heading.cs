namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using System;
    using DocumentModel;
    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// Represents the HTML H1-H6 elements.
    /// </summary>
    /// <remarks>
    /// Relevant attributes:
    /// - Align:  http://dev.w3.org/html5/spec-preview/common-presentational-attributes.html#attr-align
    /// </remarks>
    internal sealed class Heading : ParagraphBase
    {
        /// <summary>
        /// The level.
        /// </summary>
        private readonly int Level;

        /// <summary>
        /// Initializes a new instance of the <see cref="Heading" /> class.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">level</exception>
        public Heading(int level)
        {
            // Only H1 to H6 exist; the factory table creates Heading only with levels 1 to 6.
            if (!level.IsBetween(1, 6))
            {
                throw new ArgumentOutOfRangeException(nameof(level));
            }

            this.Level = level;
        }

        /// <summary>
        /// Gets the paragraph style for this element, derived from the specified style.
        /// </summary>
        /// <returns>The relevant style from the given style.</returns>
        protected override ParagraphStyle GetParagraphStyle()
        {
            // Each level maps to its heading intent over the normal paragraph style.
            switch (this.Level)
            {
                case 1: 
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading1);
                case 2:
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading2);
                case 3:
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading3);
                case 4:
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading4);
                case 5:
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading5);
                case 6:
                    return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Heading6);
            }

            // Not reachable for a valid level, since the constructor rejects anything outside 1 to
            // 6.
            return base.GetParagraphStyle();
        }
    }
}
