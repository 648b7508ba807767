namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    /// <summary>
    /// Represents the HTML DIV element.
    /// </summary>
    /// <remarks>
    /// Relevant attributes:
    /// - Align:  http://dev.w3.org/html5/spec-preview/common-presentational-attributes.html#attr-align
    /// </remarks>
    internal sealed class Div : BlockElement
    {
        /// <summary>
        /// See <see cref="Element.EnterOverride" />.
        /// </summary>
        protected override void EnterOverride()
        {
            // The bookmark starts after the base enter, so any paragraph the base opened comes
            // first.
            base.EnterOverride();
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
