/*
 * Converts text locations from a legacy project into locations in a medium's current text
 * document. Each pending entry is mapped either from an HTML range or from segment and offset
 * pairs, and the result is handed back through AcceptLocation. The first entry that fails stops
 * the run with a LegacyProjectBuilderException naming its origin.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectImport;
using System;
using System.Collections.Generic;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy
{
	public static class LocationConverter
	{
		/// <summary>
		/// A negative segment means no position, and a non-negative offset is a character offset. A
		/// negative offset must be a defined RelativePosition value, or the method throws.
		/// </summary>
		static TextPosition? GetTextPosition(int segmentId, int offset)
		{
			if (segmentId < 0)
			{
				return null;
			}
			if (offset >= 0)
			{
				return new TextPosition(segmentId, offset);
			}

			if (!Enum.IsDefined(typeof(RelativePosition), offset))
			{
				throw new ArgumentOutOfRangeException("offset", offset, "Unexpected offset in text location".NlsNeutral());
			}
			return new TextPosition(segmentId, (RelativePosition) offset);
		}

		public static void Convert(
            IEnumerable<PendingTextLocationEntry> locationEntries,
            Medium medium,
            ProjectSession session,
            WorkUnit wu,
            Model.Product.ProductInfo textLocationsCreatorInfo)
        {
            // Forwards unchanged to ConvertTextLocations.
            ConvertTextLocations(locationEntries, medium, session, wu, textLocationsCreatorInfo);
        }

        public static void ConvertTextLocations(
			IEnumerable<PendingTextLocationEntry> locationEntries,
			Medium medium,
			ProjectSession session,
            WorkUnit wu,
			Model.Product.ProductInfo textLocationsCreatorInfo)
		{
			Contract.RequiresNotNull(locationEntries, "locationEntries");
			var document = session.GetTextDocument(medium);
            foreach (var entry in locationEntries)
			{
				try
				{
					if (entry.Location.MediaContentType == MediaContentType.AHtml2)
					{
						ConvertAHtml2Location(entry, document);
					}
					else
					{
						ConvertAText3Location(entry, document);
					}
				}
				catch (Exception e)
				{
					var origin = entry != null ? entry.DescribeLocationOrigin() : null;
					throw new LegacyProjectBuilderException("Failed to convert text location for: " + origin + "\n\n" + e.Message);
				}
			}
		}

		static void ConvertAHtml2Location(PendingTextLocationEntry locationEntry, TextDocument document)
		{
			if (!locationEntry.HtmlRange.HasValue)
			{
				// The HTML range is built on demand when the entry has none yet.
				locationEntry.BuildHtmlRange();
			}
			var textRange = document.TextRangeForHtmlRange(locationEntry.HtmlRange.Value);
			TextLocation newVersionLocation = document.TextLocationForTextRange(textRange.Value);
			locationEntry.AcceptLocation(newVersionLocation);
		}

		static void ConvertAText3Location(PendingTextLocationEntry locationEntry, TextDocument document)
		{
			SegmentOffsetTextLocation location = locationEntry.Location;
			// The start must exist, so a negative start segment fails here. A missing end
			// collapses the range onto the start: start (3, 5) with end segment -1 gives an empty
			// range at (3, 5).
			TextPosition start = GetTextPosition(location.StartSegmentNumber, location.StartOffset).Value;
			TextPosition? end = GetTextPosition(location.EndSegmentNumber, location.EndOffset);
			TextLocation newVersionLocation = document.TextLocationForTextRange(new TextRange(start, end.GetValueOrDefault(start)));
			locationEntry.AcceptLocation(newVersionLocation);
		}
	}
}
