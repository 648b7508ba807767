using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml
{
    /// <summary>
    /// Represents an interface to a font factory.
    /// </summary>
    public interface IFontFactory
    {
        /// <summary>
        /// Returns a font family for the given generic font kind, optionally by name and with
        /// fallback fonts.
        /// </summary>
        FontFamily GetFontFamily(GenericFont genericFont);
        FontFamily GetFontFamily(string name, GenericFont genericFont);
        FontFamily GetFontFamily(string name, GenericFont genericFont, params string[] secondaryFonts);
    }
}
