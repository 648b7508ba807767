using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys
{
	/// <summary>
	/// Materialized structured AST texts (<see cref="SurveyAnalysisText"/>) and the mapping between
	/// canonical text (quotation) ranges and survey cell locations in a project's mounted resources.
	/// </summary>
	public static class SurveyAnalysisTextProvider
	{
		/// <summary>
		/// Build the structured survey analysis text for a survey medium; <c>null</c> if the medium is not a
		/// realized survey table or has no content.
		/// </summary>
		public static SurveyAnalysisText ForMedium(ProjectSession session, Medium medium,
				SurveyAnalysisTextOptions options = null)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(medium, nameof(medium));

			// Only realized survey tables can carry a structured analysis text.
			if (medium.MediaType != MediaContentType.SurveyTable)
				return null;
			if (medium.CurrentContentHandle is null)
				return null;

			SurveyTable table = null;
			// The table is set only when the content file exists and is readable; otherwise the
			// result is null.
			session.GetContentReadAccess(medium)
				.WithExistingReadableFileDo(fileInfo => table = SurveyXmlSerializer.ReadSurveyTable(fileInfo.FullName));

			return table is null ? null : SurveyAnalysisText.Build(table, options);
		}

		/// <summary>
		/// Project a canonical text range onto the survey cell locations (the existing reconciled
		/// <see cref="SurveyLocation"/> type) it intersects.
		/// </summary>
		public static IReadOnlyList<ILocation> ToLocations(SurveyAnalysisText analysisText, Range textRange)
		{
			// An empty list, never null, when there is no analysis text or no intersecting cell.
			var locations = new List<ILocation>();
			if (analysisText is null)
				return locations;

			foreach (var cell in analysisText.SegmentsIntersecting(textRange))
			{
				// The cell range end is inclusive, while the survey location end is exclusive; for
				// example a range of 2 to 5 becomes 2 to 6.
				locations.Add(new SurveyLocation(cell.Row, cell.Column, cell.CellRange.Start, cell.CellRange.End + 1));
			}
			return locations;
		}

		/// <summary>
		/// The location a whole survey cell occupies. Returns <c>null</c> when the coordinate is invalid.
		/// </summary>
		public static RENVETIX.ElsaTia.Model.QuotationLocation.ILocation ToCellLocation(SurveyAnalysisText analysisText, int row, int column)
		{
			if (analysisText is null)
				return null;
			SurveyOffsetSegment segment;
			if (!analysisText.TryGetSegment(row, column, out segment))
				return null;
			// The span covers the whole cell, from 0 to the segment length.
			return new SurveyLocation(row, column, 0, segment.Length);
		}

		/// <summary>
		/// The survey location a canonical text range maps to, or <c>null</c> when the range does not
		/// yield a survey caret.
		/// </summary>
		public static RENVETIX.ElsaTia.Model.QuotationLocation.ILocation ToLocation(this SurveyAnalysisText analysisText, Range textRange)
		{
			if (analysisText is null)
				return null;

			int row, column;
			Range cellRange;
			if (!analysisText.TryToCell(textRange, out row, out column, out cellRange))
				return null;

			// The inclusive cell range end is converted to an exclusive location end, as in
			// ToLocations.
			return new SurveyLocation(row, column, cellRange.Start, cellRange.End + 1);
		}
	}
}
