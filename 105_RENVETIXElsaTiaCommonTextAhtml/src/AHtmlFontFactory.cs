/*
 * Maps font names to a generic family and to fallback font names, then builds FontFamily values
 * through the base FontFactory. CreateDefaultFontFactory fills both case-insensitive maps with
 * common web fonts, and Default holds one such instance that every caller shares. GetFontFamily
 * takes the generic family from the map only when the caller passes DontCare, and supplies
 * registered alternatives only when the caller gives none. A name can be registered at most once
 * per map.
 */
using System;
using System . Collections . Generic;
using RENVETIX . ElsaTia . Common . Text . DocumentModel;
using StringComparer = System . StringComparer;
using RENVETIX . ElsaTia . Common;


namespace RENVETIX . ElsaTia . Common . Text . Ahtml
{
  public class AHtmlFontFactory : FontFactory
  {  
    public static AHtmlFontFactory CreateDefaultFontFactory ()
    {
      // Each call below adds its name to both maps, so a second entry with the same name in any
      // casing would make Dictionary.Add throw. Pairs such as Courier and Courier New name each
      // other, which is harmless because alternatives are stored as plain names and never resolved
      // further.
      var factory = new AHtmlFontFactory ();
        factory . RegisterFont ( name: "Arial", genericFont: GenericFont . SansSerif, secondaryName: "Helvetica" );
        factory . RegisterFont ( name: "Arial Black", genericFont: GenericFont . SansSerif, secondaryName: "Gadget" );
        // Book Antiqua and Palatino Linotype are mapped to SansSerif here, so callers passing
        // DontCare for them get a sans-serif generic family.
        factory . RegisterFont ( name: "Book Antiqua", genericFont: GenericFont . SansSerif, secondaryName: new [] { "Palatino Linotype" , "Palatino"} );
        // Registered with a generic family only, so lookups for this name pass no secondary names
        // and reach the two-argument base overload.
        factory . RegisterFont ( name: "Bookman Old Style", genericFont: GenericFont . Serif );
        // Comic Sans MS stays DontCare in the generic map, so lookups with DontCare keep
        // DontCare; "cursive" travels only as a secondary name.
        factory . RegisterFont ( name: "Comic Sans MS", genericFont: GenericFont . DontCare, secondaryName: "cursive" );
        factory . RegisterFont ( name: "Courier", genericFont: GenericFont . Monospace, secondaryName: "Courier New" );
        factory . RegisterFont ( name: "Courier New", genericFont: GenericFont . Monospace, secondaryName: "Courier" );
        factory . RegisterFont ( name: "Garamond", genericFont: GenericFont . Serif );
        factory . RegisterFont ( name: "Geneva", genericFont: GenericFont . SansSerif, secondaryName: "Tahoma" );
        factory . RegisterFont ( name: "Georgia", genericFont: GenericFont . Serif );
        factory . RegisterFont ( name: "Helvetica", genericFont: GenericFont . SansSerif, secondaryName: new [] { "Helvetica Neue", "Arial"} );
        factory . RegisterFont ( name: "Helvetica Neue", genericFont: GenericFont . SansSerif, secondaryName: new [] { "Helvetica", "Arial"} );
        factory . RegisterFont ( name: "Impact", genericFont: GenericFont . SansSerif, secondaryName: "Charcoal" );
        factory . RegisterFont ( name: "Lucida Console", genericFont: GenericFont . Monospace, secondaryName: "Monaco" );
        factory . RegisterFont ( name: "Lucida Sans Unicode", genericFont: GenericFont . SansSerif, secondaryName: "Lucida Grande" );
        factory . RegisterFont ( name: "MS Sans Serif", genericFont: GenericFont . SansSerif, secondaryName: "Geneva" );
        factory . RegisterFont ( name: "MS Serif", genericFont: GenericFont . Serif, secondaryName: "New York" );
        factory . RegisterFont ( name: "Palatino Linotype", genericFont: GenericFont . SansSerif, secondaryName: new [] { "Book Antiqua", "Palatino"} );
        factory . RegisterFont ( name: "Tahoma", genericFont: GenericFont . SansSerif, secondaryName: "Geneva" );
        factory . RegisterFont ( name: "Times", genericFont: GenericFont . Serif, secondaryName: "Times New Roman" );
        factory . RegisterFont ( name: "Times New Roman", genericFont: GenericFont . Serif, secondaryName: "Times" );
        factory . RegisterFont ( name: "Trebuchet MS", genericFont: GenericFont . SansSerif, secondaryName: new [] { "Helvetica", "Arial"} );
        factory . RegisterFont ( name: "Verdana", genericFont: GenericFont . SansSerif, secondaryName: "Geneva" );
      
      return factory;
    }
    
    /// <summary>
    /// Built once, when the type is first initialized; any font registered on it later changes the
    /// maps that every user of Default sees.
    /// </summary>
    public static readonly AHtmlFontFactory Default = CreateDefaultFontFactory();
    
    /// <summary>
    /// Ordinal case-insensitive keys, so "arial" and "ARIAL" find the same entry; this map holds
    /// the generic family used when a caller passes DontCare.
    /// </summary>
    readonly Dictionary <string , GenericFont> GenericFontMap = new Dictionary<string, GenericFont> ( StringComparer . OrdinalIgnoreCase );
    readonly Dictionary <string , string[]> AlternativeFontMap = new Dictionary<string, string[]> ( StringComparer . OrdinalIgnoreCase );
    
    public void RegisterFont ( string name , GenericFont genericFont )
    {
      Contract . RequiresNotNull ( name , nameof ( name ));

      GenericFontMap . Add ( key: name , value: genericFont );
    }
    
    public void RegisterFont ( string name , params string [] secondaryName )
    {
      Contract . RequiresNotNull ( name , nameof ( name ));
      Contract . RequiresNotNull ( secondaryName , nameof ( secondaryName ));
      // These checks run before the map is touched, so a call that fails them leaves
      // AlternativeFontMap unchanged.
      Contract . CollectionMustContainValues ( secondaryName , nameof ( secondaryName ));
      Contract . CollectionMayNotContainNullOrWhiteSpaces ( secondaryName , nameof ( secondaryName ));

      AlternativeFontMap . Add ( key: name , value: secondaryName );
    }

    public void RegisterFont ( string name , GenericFont genericFont , params string [] secondaryName )
    {
      // The generic entry is added first, so if the secondary-name call fails, the name stays in
      // GenericFontMap and repeating the same call then fails on the duplicate key.
      RegisterFont ( name , genericFont );
      RegisterFont ( name , secondaryName );
    }

    public override FontFamily GetFontFamily ( string name , GenericFont genericFont )
    {
      // A generic family given by the caller wins over the map; the map only fills in when the
      // caller passes DontCare.
      if ( genericFont is GenericFont . DontCare )
      genericFont = GenericFontMap . GetValueOrFallback ( name , fallbackValue: genericFont );
      
      // Null when no alternatives were registered, which selects the overload that gives an empty
      // secondary list. For example, "helvetica" with DontCare becomes SansSerif with Helvetica
      // Neue and Arial as secondaries, and keeps the caller's spelling as the name.
      var secondaryFonts = AlternativeFontMap.GetValueOrDefault ( name );
      
      return secondaryFonts is null ? base . GetFontFamily ( name , genericFont  ) : base . GetFontFamily ( name , genericFont , secondaryFonts );
    }

    /// <summary>
    /// Secondary fonts from the caller replace any registered ones; only the generic family is
    /// filled in from the map.
    /// </summary>
    public override FontFamily GetFontFamily ( string name , GenericFont genericFont , params string [] secondaryFonts )
    {
      if ( genericFont is GenericFont . DontCare )
      genericFont = GenericFontMap . GetValueOrFallback ( name , fallbackValue: genericFont );
      
      return base . GetFontFamily ( name , genericFont , secondaryFonts );
    }
  }
}
