/*
 * Maps the FONT element's face, size and color attributes onto the inherited character style. The
 * base stylesheet step runs last, so CSS rules are applied on top of these attributes.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using System;
    using System.Linq;
    using global::AngleSharp.Dom;
    using DocumentModel;

    /// <summary>
    /// Represents the HTML FONT element.
    /// </summary>
    /// <remarks>
    /// Relevant attributes:
    /// - Color
    /// - Face
    /// - Size
    /// </remarks>
    internal sealed class Font : NormalInlineElement
    {
        /// <summary>
        /// Gets the character style for this element, derived from the specified style.
        /// </summary>
        /// <param name="currentStyle">The current style to derive from.</param>
        /// <param name="parentStyle">The style of the containing block.</param>
        /// <returns>The relevant character style from the given style.</returns>
        protected override CharacterStyle GetCharacterStyle(CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var attribute = Node.Element.GetAttribute(AttributeNames.Face);

            if (!string.IsNullOrWhiteSpace(attribute))
            {
                // Names are split on commas, trimmed and stripped of empties; GetFontFamily picks
                // one through the font factory, and no match leaves the family unchanged.
                var fontFamilies = attribute.Split(',').Select(e => e.Trim()).Where(e => e.Length > 0).ToList();
                var fontFamily = fontFamilies.GetFontFamily(true, Converter.Parameters.FontFactory);

                if (fontFamily.HasValue)
                {
                    currentStyle = currentStyle.Derive(fontFamily.Value);
                }
            }

            {
                attribute = Node.Element.GetAttribute(AttributeNames.Size);
                int size;

                // NumberStyles.Integer accepts a leading sign and whitespace, so "+2" parses as 2
                // and "-1" as -1.
                if (!string.IsNullOrWhiteSpace(attribute) && int.TryParse(attribute, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out size))
                {
                    // Trimming lets the sign check read the first non-space character.
                    attribute = attribute.Trim();

                    if (attribute[0] == '+')
                    {
                        // Relative sizes are offset from 3: "+2" becomes 5.
                        size += 3;
                    }
                    else if (attribute[0] == '-')
                    {
                        // "-1" becomes 3 - 1 = 2; "-3" gives 0, which the range check rejects.
                        size = 3 - MathExtensions.Abs(size);
                    }

                    if (size.IsBetween(1, 7))
                    {
                        // The HTML size is converted relative to the default character style's
                        // font size.
                        currentStyle = currentStyle.Derive(Converter.Parameters.DefaultCharacterStyle.FontSize.ToHtmlFontSize(size));
                    }
                }
            }

            {
                attribute = Node.Element.GetAttribute(AttributeNames.Color);

                if (!string.IsNullOrWhiteSpace(attribute))
                {
                    // An unparseable color returns null and leaves the style unchanged; the
                    // background is kept.
                    var color = attribute.ParseColor();

                    if (color != null)
                    {
                        // Color="#FF0000" Color="sienna" Color="black"
                        currentStyle = currentStyle.Derive(color.Value, currentStyle.Background);
                    }
                }
            }

            return base.GetCharacterStyle(currentStyle, parentStyle);
        }
    }
}
