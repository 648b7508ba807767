/*
 * Resolves a list of requested font names into a document font family made of a primary name, a
 * generic font category and alternative names. The single shared instance fills two hard-coded
 * tables when it is built: a category per known name, and alternative names per known name. It
 * then enumerates the installed GDI font families into a name-to-entries map. GetFontFamily reads
 * all three maps: one pass picks the category, and a second pass builds the primary name and a
 * list of alternatives with no repeats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DocumentServerFontFamily = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontFamily;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;

internal class FontFactory
{
	/// <summary>
	/// Created when the type is initialised, so the first access runs the GDI enumeration and can
	/// throw Win32Exception if no device context is returned.
	/// </summary>
	public static readonly FontFactory Current = new();

	//https://stackoverflow.com/questions/1026552/c-sharp-fontfamily-enumeration/13161734#13161734
	//https://stackoverflow.com/a/48129233

	[DllImport("gdi32")]
	static extern int EnumFontFamiliesExW(nint hdc, ref LOGFONT lpLogfont, nint lpProc, nint lParam, int dwFlags);

	/// <summary>
	/// Keyed ordinal and case-insensitive; each name can be registered only once because the maps
	/// use Dictionary.Add.
	/// </summary>
	readonly Dictionary<string, GenericFont> GenericFontMap = new(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, string[]> AlternativeFontMap = new(StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Keyed by both face name and full name; a name maps to a list because the same face can be
	/// reported more than once during enumeration.
	/// </summary>
	readonly Dictionary<string, List<FontInformation>> SystemFonts = new(StringComparer.CurrentCultureIgnoreCase);

	FontFactory()
	{
		RegisterKnownFonts();
		RegisterSystemFonts();
	}

	/// <summary>
	/// A null array is treated as empty, and blank or whitespace entries are skipped in both
	/// passes.
	/// </summary>
	public DocumentServerFontFamily GetFontFamily(params string[] names)
	{
		names ??= [];
		var genericFont = GenericFont.DontCare;

		for(var index = 0; index < names.Length; index++)
		{
			var name = names[index];
			if(string.IsNullOrWhiteSpace(name))
				continue;

			// For each name, the known-font table is checked before the installed fonts, and the
			// first non-DontCare result wins. For ["Foo", "Arial"], an unknown, uninstalled "Foo"
			// gives DontCare and "Arial" then gives Swiss.
			if(genericFont == GenericFont.DontCare)
				genericFont = GenericFontMap.GetValueOrFallback(name, GenericFont.DontCare);

			if(genericFont == GenericFont.DontCare)
				genericFont = this.GetGenericFontFromSystemFont(name);
		}

		string primaryName = null;
		List<string> alternativeFontNames = null;

		// The first usable name becomes primary, and each later name is appended, followed by that
		// name's registered alternatives in order.
		for(var index = 0;index < names.Length; index++)
		{
			var name = names[index];
			if(string.IsNullOrWhiteSpace(name))
				continue;

			if(primaryName == null)
				primaryName = name;
			else
			{
				alternativeFontNames ??= [];
				alternativeFontNames.Add(name);
			}

			var alternativeFonts = AlternativeFontMap.GetValueOrDefault(name);
			if(alternativeFonts == null)
				continue;

			alternativeFontNames ??= [];
			alternativeFontNames.AddRange(alternativeFonts);
		}

		if(alternativeFontNames != null)
		{
			// Drops every copy of the primary name, then keeps only the first occurrence of each
			// remaining name. For ["Arial", "Helvetica"] the list [Helvetica, Helvetica, Helvetica
			// Neue, Arial] becomes [Helvetica, Helvetica Neue].
			alternativeFontNames.RemoveAll(font => font.Equals(primaryName, StringComparison.CurrentCultureIgnoreCase));

			var distinct = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
			// HashSet.Add returns false for a repeat, and RemoveAll tests items in index order, so
			// earlier entries survive.
			alternativeFontNames.RemoveAll(font => !distinct.Add(font));
		}

		// With no usable name, only the category is kept; otherwise the primary name is returned
		// with an empty or filled alternatives array.
		return primaryName == null ? new DocumentServerFontFamily(genericFont) : alternativeFontNames == null ? new DocumentServerFontFamily(primaryName, genericFont, []) : new DocumentServerFontFamily(primaryName, genericFont, alternativeFontNames.ToArray());
	}

	/// <summary>
	/// Maps the installed font's GDI family bits to a category; Script and Decorative both end up
	/// as DontCare.
	/// </summary>
	GenericFont GetGenericFontFromSystemFont(string name)
	{
		var fonts = SystemFonts.GetValueOrDefault(name);
		if(fonts == null)
			return GenericFont.DontCare;

		// Lists are created only while adding an entry, so index 0 exists; the first enumerated
		// entry decides.
		var font = fonts[0];

		switch(font.FontFamily)
		{
			case FontFamily.DontCare:
				return GenericFont.DontCare;
			case FontFamily.Roman:
				return GenericFont.Roman;
			case FontFamily.Swiss:
				return GenericFont.Swiss;
			case FontFamily.Modern:
				return GenericFont.Modern;
			case FontFamily.Decorative:
			default:
				return GenericFont.DontCare;
		}
	}

	/// <summary>
	/// Unicode layout matching what the W entry point expects, with a fixed 32-character face name
	/// buffer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	struct LOGFONT
	{
		public int Height;
		public int Width;
		public int Escapement;
		public int Orientation;
		public int Weight;

		public byte Italic;
		public byte Underline;
		public byte StrikeOut;
		public Charset CharSet;
		public byte OutPrecision;
		public byte ClipPrecision;
		public byte Quality;
		public byte PitchAndFamily;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string FaceName;

		/// <summary>
		/// The low four bits hold the pitch and the high four bits hold the family: 0x22 gives
		/// pitch Variable (2) and family Swiss (2).
		/// </summary>
		public Pitch Pitch => (Pitch)(this.PitchAndFamily & 0xf);
		public FontFamily FontFamily => (FontFamily)(this.PitchAndFamily >> 4);
	}

	enum Pitch : byte
	{
		Default = 0,
		Fixed = 1,
		Variable = 2,
		MonoFont = 8
	}

	enum FontFamily : byte
	{
		DontCare = 0,
		Roman = 1,
		Swiss = 2,
		Modern = 3,
		Script = 4,
		Decorative = 5
	}

	enum Charset : byte
	{
		Ansi = 0,
		Default = 1,
		Symbol = 2,
		Mac = 77,
		Shiftjis = 128,
		Hangul = 129,
		Johab = 130,
		Gb2312 = 134,
		Chinesebig5 = 136,
		Greek = 161,
		Turkish = 162,
		Vietnamese = 163,
		Hebrew = 177,
		Arabic = 178,
		Baltic = 186,
		Russian = 204,
		Thai = 222,
		Easteurope = 238,
		Oem = 255
	}

	/// <summary>
	/// GDI places the LOGFONT first, followed by fixed buffers for the full name (64 chars), the
	/// style and the script (32 chars each).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	struct ENUMLOGFONTEX
	{
		public LOGFONT LogFont;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string FullName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string Style;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string Script;
	}

	/// <summary>
	/// Managed copy of one enumerated entry; the byte flags become true when they are non-zero.
	/// </summary>
	struct FontInformation
	{
		public int Weight { get; }
		public bool Italic { get; }
		public bool Underline { get; }
		public bool StrikeOut { get; }
		public Pitch Pitch { get; }
		public FontFamily FontFamily { get; }
		public Charset Charset { get; }
		public string FaceName { get; }
		public string FullName { get; }
		public string Style { get; }
		public string Script { get; }

		public FontInformation(ENUMLOGFONTEX font)
		{
			Weight = font.LogFont.Weight;

			Italic = font.LogFont.Italic != 0;
			Underline = font.LogFont.Underline != 0;
			StrikeOut = font.LogFont.StrikeOut != 0;
			Pitch = font.LogFont.Pitch;
			FontFamily = font.LogFont.FontFamily;
			Charset = font.LogFont.CharSet;
			FaceName = font.LogFont.FaceName;

			FullName = font.FullName;
			Style = font.Style;
			Script = font.Script;
		}

		public override string ToString() => $"{FullName} ({FontFamily} {Style} {Script})";
	}

	/// <summary>
	/// Native callback signature; returning a non-zero value tells GDI to keep enumerating.
	/// </summary>
	delegate int EnumFontFamExProc(nint lpelfe, nint lpntme, int fontType, nint lParam);

	/// <summary>
	/// Each call adds to both maps, so a second call throws on duplicate keys.
	/// </summary>
	public void RegisterKnownFonts()
	{
		RegisterFont("Arial".NlsNeutral(), GenericFont.Swiss, "Helvetica".NlsNeutral());
		RegisterFont("Arial Black".NlsNeutral(), GenericFont.Swiss, "Gadget".NlsNeutral());

		RegisterFont("Book Antiqua".NlsNeutral(), GenericFont.Swiss, "Palatino Linotype".NlsNeutral(), "Palatino".NlsNeutral());
		RegisterFont("Bookman Old Style".NlsNeutral(), GenericFont.Roman);

		// Registered as DontCare, so GetFontFamily still falls back to the installed font's family
		// bits for this name.
		RegisterFont("Comic Sans MS".NlsNeutral(), GenericFont.DontCare, "cursive".NlsNeutral());

		RegisterFont("Courier".NlsNeutral(), GenericFont.Modern, "Courier New".NlsNeutral());
		RegisterFont("Courier New".NlsNeutral(), GenericFont.Modern, "Courier".NlsNeutral());

		RegisterFont("Garamond".NlsNeutral(), GenericFont.Roman);
		RegisterFont("Geneva".NlsNeutral(), GenericFont.Swiss, "Tahoma".NlsNeutral());
		RegisterFont("Georgia".NlsNeutral(), GenericFont.Roman);

		RegisterFont("Helvetica".NlsNeutral(), GenericFont.Swiss, "Helvetica Neue".NlsNeutral(), "Arial".NlsNeutral());
		RegisterFont("Helvetica Neue".NlsNeutral(), GenericFont.Swiss, "Helvetica".NlsNeutral(), "Arial".NlsNeutral());
		RegisterFont("Impact".NlsNeutral(), GenericFont.Swiss, "Charcoal".NlsNeutral());

		RegisterFont("Lucida Console".NlsNeutral(), GenericFont.Modern, "Monaco".NlsNeutral());
		RegisterFont("Lucida Sans Unicode".NlsNeutral(), GenericFont.Swiss, "Lucida Grande".NlsNeutral());

		RegisterFont("MS Sans Serif".NlsNeutral(), GenericFont.Swiss, "Geneva".NlsNeutral());
		RegisterFont("MS Serif".NlsNeutral(), GenericFont.Roman, "New York".NlsNeutral());

		RegisterFont("Palatino Linotype".NlsNeutral(), GenericFont.Swiss, "Book Antiqua".NlsNeutral(), "Palatino".NlsNeutral());

		RegisterFont("Tahoma".NlsNeutral(), GenericFont.Swiss, "Geneva".NlsNeutral());
		RegisterFont("Times".NlsNeutral(), GenericFont.Roman, "Times New Roman".NlsNeutral());
		RegisterFont("Times New Roman".NlsNeutral(), GenericFont.Roman, "Times".NlsNeutral());
		RegisterFont("Trebuchet MS".NlsNeutral(), GenericFont.Swiss, "Helvetica".NlsNeutral(), "Arial".NlsNeutral());

		RegisterFont("Verdana".NlsNeutral(), GenericFont.Swiss, "Geneva".NlsNeutral());
	}

	public void RegisterFont(string name, GenericFont genericFont)
	{
		Contract.RequiresNotNull(name);

		this.GenericFontMap.Add(name, genericFont);
	}

	public void RegisterFont(string name, params string[] secondaryName)
	{
		Contract.RequiresNotNull(name);
		Contract.RequiresNotNull(secondaryName);
		Contract.CollectionMustContainValues(secondaryName);
		Contract.CollectionMayNotContainNullOrWhiteSpaces(secondaryName);

		this.AlternativeFontMap.Add(name, secondaryName);
	}

	/// <summary>
	/// Adds the category entry first and the alternatives second, under the same name.
	/// </summary>
	public void RegisterFont(string name, GenericFont genericFont, params string[] secondaryName)
	{
		this.RegisterFont(name, genericFont);
		this.RegisterFont(name, secondaryName);
	}

	void RegisterSystemFonts()
	{
		var hdc = NativeApi.GetDC(nint.Zero);
		// The parameterless Win32Exception reads the last Win32 error code.
		if(hdc == nint.Zero)
			throw new Win32Exception();

		try
		{
			// Default charset with an empty (null-terminated) face name asks GDI for every face,
			// possibly once per character set.
			var lf = new LOGFONT { CharSet = Charset.Default, FaceName = "\0" };
			var cb = new EnumFontFamExProc(Callback);
			var proc = Marshal.GetFunctionPointerForDelegate(cb);

			EnumFontFamiliesExW(hdc, ref lf, proc, nint.Zero, 0);
			// The native side holds only a function pointer, so the delegate must stay reachable
			// until enumeration returns.
			GC.KeepAlive(cb);
			}
		finally
		{
			// Released in finally so the device context is returned even when enumeration throws.
			NativeApi.ReleaseDC(nint.Zero, hdc);
		}
	}

	/// <summary>
	/// Runs synchronously inside EnumFontFamiliesExW for each reported face and fills SystemFonts
	/// on the instance being built.
	/// </summary>
	int Callback(nint lpelfe, nint lpntme, int fontType, nint lParam)
	{
		if(lpelfe == nint.Zero)
			return 1; // continue enumeration

		var fontStruct = Marshal.PtrToStructure<ENUMLOGFONTEX>(lpelfe);
		var fontInformation = new FontInformation(fontStruct);

		this.AddFont(fontInformation.FaceName, fontInformation);
		// Stores the entry under its full name too, so lookups by either name find it.
		if(fontInformation.FullName != fontInformation.FaceName)
			this.AddFont(fontInformation.FullName, fontInformation);

		return 1; // continue enumeration
	}

	void AddFont(string name, FontInformation font)
	{
		// Creates the list only on first sight of a name, so every stored list has at least one
		// entry.
		this.SystemFonts.TryGetValue(name, out var fonts);
		if(fonts == null)
		{
			fonts = [];
			this.SystemFonts.Add(name, fonts);
		}

		fonts.Add(font);
	}
}
