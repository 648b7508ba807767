/*
 * Represents a text match: it turns on location display and reports its match as an Interval from
 * Range's start to its end.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	public class TextHit : Hit
	{
		public Range Range;

		public TextHit(Entity entity, EntityTypeClassification type) : base(entity, type)
		{
			ShowLocationInformation = Visibility.Visible;
		}

		public override Interval Interval => new(Range.Start, Range.End);
	}
}
