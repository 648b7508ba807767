/*
 * Text segment over a plain string with no location support; NormalizeString strips invalid
 * Unicode characters, then applies Unicode normalization form C.
 */
using System.Text;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Services.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
	public class PlainTextSegment : TextSegment
	{
		private string _Text;

		public PlainTextSegment(string text)
		{
			_Text = text;
		}

		public override string Text { get { return _Text; } }

		public override ILocation GetLocationFromRange(Range codeUnitRange)
		{
			// not implemented for this
			return null;
		}

		public override string NormalizeString(string value)
		{
			var stripped = value.StripInvalidUnicodeCharacters();
			// Load-Optimization: The common case is, that the string is normalized
			if (stripped.IsNormalized(NormalizationForm.FormC))
			{
				return stripped;
			}
			// For example, e followed by a combining acute accent becomes the single precomposed
			// é.
			return stripped.Normalize(NormalizationForm.FormC);
		}
	}
}
