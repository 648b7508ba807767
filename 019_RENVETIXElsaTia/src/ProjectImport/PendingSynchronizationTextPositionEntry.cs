/*
 * Records lookups that arrive while synchronizing text positions for one document into a location
 * table row, and reports which document the entry came from. The base entry supplies the
 * segment-offset location and the HtmlRange that this class fills in. AcceptLocation pairs each
 * mapped location with the stored document, so one row can collect entries from several documents.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model;

namespace RENVETIX.ElsaTia.ProjectImport
{
	public class PendingSynchronizationTextPositionEntry : PendingTextLocationEntry
	{
		/// <summary>
		/// Row that receives one entry per accepted location; it is shared with whoever passed it
		/// in, so entries appear there directly.
		/// </summary>
		private LocationTableRow TableRow;
		private Document Document;

		public PendingSynchronizationTextPositionEntry(SegmentOffsetTextLocation location, Document document, LocationTableRow tableRow) : base(location)
		{
			this.Document = document;
			this.TableRow = tableRow;
		}

		public override void AcceptLocation(Location mappedLocation)
		{
			// Each call adds a new entry, so accepting the same location twice adds it twice.
			TableRow.AddEntry(new LocationTableRowEntry(mappedLocation, Document));
		}

		public override void BuildHtmlRange()
		{
			// Positions are built from the segment number and character offset of the location
			// given to the constructor.
			var start = CreateHtmlLocation(Location.StartSegmentNumber, Location.StartOffset);
			var end = CreateHtmlLocation(Location.StartSegmentNumber, Location.StartOffset);
			HtmlRange = new HtmlRange(start, end);
		}

		internal override string DescribeLocationOrigin()
		{
			// The null-conditional passes null to the format string when no document was given,
			// instead of throwing.
			return string.Format(BusinessFramework.I18N.I18N.UiStrings.PendingSynchronizationTextPositionEntry__DescribeLocationOrigin, (object)Document?.Number);
		}
	}
}
