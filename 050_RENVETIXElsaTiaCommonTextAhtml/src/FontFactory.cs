/*
 * Base font factory that builds FontFamily values directly from its arguments. Its overloads are
 * virtual so subclasses such as AHtmlFontFactory can adjust the generic kind or the alternative
 * names before delegating here.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

public class FontFactory : IFontFactory
{
    public static readonly FontFactory Default = new FontFactory();

    public virtual FontFamily GetFontFamily(GenericFont genericFont)
    {
        return new FontFamily(genericFont);
    }

    public virtual FontFamily GetFontFamily(string name, GenericFont genericFont)
    {
        return new FontFamily(name, genericFont);
    }

    public virtual FontFamily GetFontFamily(string name, GenericFont genericFont, params string?[] secondaryFonts)
    {
        return new FontFamily(name, genericFont, secondaryFonts);
    }
}
