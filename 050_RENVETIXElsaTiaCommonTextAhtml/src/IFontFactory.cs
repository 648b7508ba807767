/*
 * Contract for resolving a FontFamily from a generic font class, optionally with a preferred
 * family name and, in the last overload, further fallback names passed as a params array.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml
{

	public interface IFontFactory
	{
		FontFamily GetFontFamily(GenericFont genericFont);
		FontFamily GetFontFamily(string name, GenericFont genericFont);
		FontFamily GetFontFamily(string name, GenericFont genericFont, params string[] secondaryFonts);
	}

}
