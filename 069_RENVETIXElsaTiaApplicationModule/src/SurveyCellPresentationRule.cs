using System;
using System.Data;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// Which way a Survey cell presents its value.
/// </summary>
/// <remarks>
/// Open question answers are codable, dates and numbers right aligned, and
/// everything else plain text.
/// </remarks>
internal static class SurveyCellPresentationRule {
	/// <summary>
	/// Name and ignored columns are never codable, whatever their data type; otherwise
	/// only open question answers can be.
	/// </summary>
	internal static SurveyCellPresentation Resolve(SurveyColumnType columnType, Type dataType) {
		if (columnType is SurveyColumnType.Name or SurveyColumnType.Ignored) {
			return SurveyCellPresentation.NonCodableText;
		}
		Boolean isAnswer = columnType == SurveyColumnType.QuestionOpenEnded;
		// Numeric and date columns are right aligned; an answer column of such a type is still not
		// codable, as IsCodable accepts only SelectableText.
		if (dataType == typeof (DateTime) || dataType == typeof (Int64) || dataType == typeof (Double)) {
			return isAnswer ? SurveyCellPresentation.RightAlignedText : SurveyCellPresentation.NonCodableRightAlignedText;
		}
		return isAnswer ? SurveyCellPresentation.SelectableText : SurveyCellPresentation.NonCodableText;
	}
	/// <summary>
	/// The presentation of a column, by the column type tagged on it when the
	/// table was built. Columns without a tag count as undefined.
	/// </summary>
	internal static SurveyCellPresentation ResolveForColumn(DataColumn column) {
		if (column is null) {
			return SurveyCellPresentation.NonCodableText;
		}
		return Resolve (GetColumnType (column), column.DataType);
	}
	internal static Boolean IsCodable(SurveyCellPresentation presentation) {
		return presentation == SurveyCellPresentation.SelectableText;
	}
	internal static SurveyColumnType GetColumnType(DataColumn column) {
		// A missing tag, or a name not in SurveyColumnType, both give Undefined, which falls to
		// plain or right-aligned text.
		if (column.ExtendedProperties["SurveyColumnType"] is not String name) {
			return SurveyColumnType.Undefined;
		}
		if (!Enum.TryParse (name, out SurveyColumnType columnType)) {
			return SurveyColumnType.Undefined;
		}
		return columnType;
	}
}
