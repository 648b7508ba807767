/*
 * Builds FontFamily values directly from a name, a generic family and optional fallback names,
 * with no lookup; AHtmlFontFactory overrides the named overloads to fill these in from its
 * registered fonts.
 */
using System;
using System . Collections . Generic;
using RENVETIX . ElsaTia . Common . Text . DocumentModel;
using StringComparer = System . StringComparer;


namespace RENVETIX . ElsaTia . Common . Text . Ahtml
{
  public class FontFactory : IFontFactory
  {  
    public static readonly FontFactory Default = new FontFactory();
    
    
    public virtual FontFamily GetFontFamily ( GenericFont genericFont )
    => new FontFamily ( genericFont: genericFont );

    /// <summary>
    /// Passes an empty array, so this overload never gives the family a null secondary list.
    /// </summary>
    public virtual FontFamily GetFontFamily ( string name , GenericFont genericFont )
    => new FontFamily ( name , genericFont , Array . Empty <string> () );

    public virtual FontFamily GetFontFamily ( string name , GenericFont genericFont , params string [] secondaryFonts )
    => new FontFamily ( name , genericFont , secondaryFonts  );
  }
}
