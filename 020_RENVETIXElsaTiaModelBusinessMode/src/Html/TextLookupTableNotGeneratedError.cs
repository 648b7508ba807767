using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	/// <summary>
	/// Reported by <see cref="CreateTextLookupTableAction"/> when no text lookup table could be
	/// generated for the medium's content.
	/// </summary>
	public class TextLookupTableNotGeneratedError : ValidationError
	{
		public override UiString DefaultErrorText
		{
			get
			{
				return I18N.UiStrings.TextLookupTableNotGeneratedError__get_DefaultErrorText.UiString();
			}
		}
	}
}
