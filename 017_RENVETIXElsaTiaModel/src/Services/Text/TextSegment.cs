/*
 * Abstract text source for search criteria: it supplies text, maps a code-unit range in it back to
 * a location and normalizes search terms; its context location defaults to null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
	public abstract class TextSegment
	{
		public abstract string Text
		{
			get;
		}

		public abstract ILocation GetLocationFromRange (Range codeUnitRange);

		public abstract string NormalizeString (string value);

		public virtual ILocation GetContextLocation ()
		{
			return null;
		}
	}
}
