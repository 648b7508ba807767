/*
 * Extends the base font factory with two case-insensitive tables keyed by font name: one holds a
 * generic kind and the other holds alternative names. It also offers a shared default instance
 * filled with common web fonts. When a family is requested with GenericFont.Unknown, the generic
 * kind is taken from the table. The name-only lookup also attaches any registered alternatives.
 * Each name can be registered once per table, because Dictionary.Add throws on a duplicate key.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

public class AHtmlFontFactory : FontFactory
{
    /// <summary>
    /// Built once during type initialization. Every AhtmlDocumentSourceParameters created with
    /// defaults shares it, so registering more fonts on it affects all of them.
    /// </summary>
    public static readonly AHtmlFontFactory Default = CreateDefaultFontFactory();

    public static AHtmlFontFactory CreateDefaultFontFactory()
    {
        AHtmlFontFactory retVal = new AHtmlFontFactory();
        retVal.RegisterFont("Arial", GenericFont.Sans, "Helvetica");
        retVal.RegisterFont("Arial Black", GenericFont.Sans, "Gadget");
        retVal.RegisterFont("Book Antiqua", GenericFont.Sans, "Palatino Linotype", "Palatino");
        retVal.RegisterFont("Bookman Old Style", GenericFont.Serif);
        // Registering Unknown means a lookup by this name keeps Unknown as the generic kind.
        // "cursive" is passed along only as an alternative name.
        retVal.RegisterFont("Comic Sans MS", GenericFont.Unknown, "cursive");
        retVal.RegisterFont("Courier", GenericFont.Mono, "Courier New");
        retVal.RegisterFont("Courier New ", GenericFont.Mono, "Courier");
        retVal.RegisterFont("Garamond", GenericFont.Serif);
        retVal.RegisterFont("Geneva", GenericFont.Sans, "Tahoma");
        retVal.RegisterFont("Georgia", GenericFont.Serif);
        retVal.RegisterFont("Helvetica", GenericFont.Sans, "Helvetica Neue", "Arial");
        retVal.RegisterFont("Helvetica Neue", GenericFont.Sans, "Helvetica", "Arial");
        retVal.RegisterFont("Impact", GenericFont.Sans, "Charcoal");
        retVal.RegisterFont("Lucida Console", GenericFont.Mono, "Monaco");
        retVal.RegisterFont("Lucida Sans Unicode", GenericFont.Sans, "Lucida Grande");
        retVal.RegisterFont("MS Sans Serif", GenericFont.Sans, "Geneva");
        retVal.RegisterFont("MS Serif", GenericFont.Serif, "New York");
        retVal.RegisterFont("Palatino Linotype", GenericFont.Sans, "Book Antiqua", "Palatino");

        retVal.RegisterFont("Tahoma", GenericFont.Sans, "Geneva");
        retVal.RegisterFont("Times", GenericFont.Serif, "Times New Roman");
        retVal.RegisterFont("Times New Roman", GenericFont.Serif, "Times");
        retVal.RegisterFont("Trebuchet MS", GenericFont.Sans, "Helvetica", "Arial");
        retVal.RegisterFont("Verdana", GenericFont.Sans, "Geneva");
        return retVal;
    }

    /// <summary>
    /// Case-insensitive keys mean "arial" and "ARIAL" find the same entry, and registering both
    /// throws an ArgumentException.
    /// </summary>
    private readonly Dictionary<string, GenericFont> GenericFontMap =
        new Dictionary<string, GenericFont>(StringComparer.OrdinalIgnoreCase);

    private readonly Dictionary<string, string?[]> AlternativeFontMap = new Dictionary<string, string?[]>(StringComparer.OrdinalIgnoreCase);

    public void RegisterFont(string name, GenericFont genericFont)
    {
        Contract.RequiresNotNull(name);
        GenericFontMap.Add(name, genericFont);
    }

    /// <summary>
    /// Rejects an empty array and blank entries before storing. The array itself is stored, so
    /// later changes made by the caller show up in lookups.
    /// </summary>
    public void RegisterFont(string name, params string?[] secondaryName)
    {
        Contract.RequiresNotNull(name);
        Contract.RequiresNotNull(secondaryName);
        Contract.CollectionMustContainValues(secondaryName);
        Contract.CollectionMayNotContainNullOrWhiteSpaces(secondaryName);
        AlternativeFontMap.Add(name, secondaryName);
    }

    /// <summary>
    /// Writes to both tables in order. If the generic entry already exists, the first Add throws
    /// and no alternatives are stored. If only the alternative entry exists, the generic entry is
    /// stored before the throw.
    /// </summary>
    public void RegisterFont(string name, GenericFont genericFont, params string?[] secondaryName)
    {
        RegisterFont(name, genericFont);
        RegisterFont(name, secondaryName);
    }

    /// <summary>
    /// Example: ("verdana", Unknown) resolves to Sans, finds the alternatives {"Geneva"}, and
    /// forwards both to the base. A generic kind given explicitly by the caller is kept even if the
    /// table says otherwise.
    /// </summary>
    public override FontFamily GetFontFamily(string name, GenericFont genericFont)
    {
        if (genericFont == GenericFont.Unknown)
        {
            genericFont = GenericFontMap.GetValueOrFallback(name, genericFont);
        }

        string?[]? alternateNames = AlternativeFontMap.GetValueOrDefault(name);
        return alternateNames == null
            ? base.GetFontFamily(name, genericFont)
            : base.GetFontFamily(name, genericFont, alternateNames);
    }

    /// <summary>
    /// Caller-supplied secondary fonts replace any registered alternatives rather than being merged
    /// with them. Only the generic kind is looked up.
    /// </summary>
    public override FontFamily GetFontFamily(string name, GenericFont genericFont, params string?[] secondaryFonts)
    {
        if (genericFont == GenericFont.Unknown)
        {
            genericFont = GenericFontMap.GetValueOrFallback(name, genericFont);
        }

        return base.GetFontFamily(name, genericFont, secondaryFonts);
    }
}
