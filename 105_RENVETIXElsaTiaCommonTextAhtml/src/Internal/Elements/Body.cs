namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using System;
    using RENVETIX.ElsaTia.Common;
    using DocumentModel;

    /// <summary>
    /// Represents the HTML BODY element.
    /// </summary>
    /// <remarks>
    /// Relevant attributes:
    /// - Background
    /// - BgColor
    /// </remarks>
    internal sealed class Body : BlockElementBase
    {
        /// <summary>
        /// See <see cref="Element.EnterOverride" />
        /// </summary>
        protected override void EnterOverride()
        {
            // The document must be started before any bookmark or paragraph is emitted into it.
            Converter.DocumentBuilder.StartDocument(Converter.Parameters.TargetDocumentParameters);
            StartBookmark();
            base.EnterOverride();
        }

        /// <summary>
        /// See <see cref="Element.ExitOverride" />.
        /// </summary>
        protected override void ExitOverride()
        {
            // Children and the base exit run first; the document ends last so no content is
            // written after EndDocument.
            base.ExitOverride();
            EndBookmark();

            Converter.DocumentBuilder.EndDocument();
        }

        /// <summary>
        /// See <see cref="Element.GetInheritedCharacterStyle" />.
        /// </summary>
        protected override CharacterStyle GetInheritedCharacterStyle()
        {
            // Body is the root of inheritance, so it takes the converter's default style instead
            // of a parent's.
            return Converter.Parameters.DefaultCharacterStyle;
        }

        /// <summary>
        /// Gets the available horizontal space for the container, as a number of twentieths of a point.
        /// </summary>
        /// <returns>The available horizontal space.</returns>
        protected override Twip GetContainerAvailableSpace()
        {
            var leftInset = this.GetContainerLeftRightPadding(b => b.SpacingLeft, b => b.PaddingLeft);
            var rightInset = this.GetContainerLeftRightPadding(b => b.SpacingRight, b => b.PaddingRight);
            // Subtracts both horizontal insets from the document width, clamped at zero; for
            // example 12000 - 720 - 720 = 10560 twips.
            return new Twip(MathExtensions.AtLeast(Converter.AvailableDocumentWidth.Value - leftInset.Value - rightInset.Value, 0));
        }
    }
}
