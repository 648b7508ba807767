/*
 * Gathers a comment's range IDs and run IDs step by step while a Word document is walked, then
 * turns them into a CommentInfo. GetCommentInfo reads the collected state, and nothing here resets
 * it, so every value lasts for the life of the instance.
 */
using RENVETIX.ElsaTia.Common.Text;

// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// A comment in a document
/// </summary>
/// <param name="CommentText">The text of the comment</param>
/// <param name="Range">The text to which the comment refers</param>
public record CommentInfo(string CommentText, TextRange Range);

/// <summary>
/// Helper for extracting comments from a Word document
/// </summary>
internal class CommentExtractor
{
	/// <summary>
	/// Sets the start position of the comment text, taking care of not overriding the value
	/// </summary>
	/// <param name="runId">The new start value</param>
	public void SetRunIdStartIfNecessary(int runId)
	{
		// Only the first run after a range start is kept: nothing is stored before
		// SetCommentRangeStart, and once a start run is stored, later calls are ignored.
		if (CanSetStartRunId)
			RunIdStart = runId;
	}

	/// <summary>
	/// Sets the end position
	/// </summary>
	/// <param name="runId"></param>
	public void SetRunIdEnd(int runId) =>
		RunIdEnd = runId;

	/// <summary>
	/// Sets the comment text
	/// </summary>
	/// <param name="text">The comment text</param>
	public void SetCommentText(string text)
		=> CommentText = text;

	/// <summary>
	/// Sets the comment range start
	/// </summary>
	/// <param name="start">The object's ID</param>
	public void SetCommentRangeStart(int start)
		=> CommentRangeStart = start;

	/// <summary>
	/// Sets the comment range end
	/// </summary>
	/// <param name="end"></param>
	public void SetCommentRangeEnd(int end)
		=> CommentRangeEnd = end;

	/// <summary>
	/// Retrieves comment information, if the necessary data is set
	/// </summary>
	/// <returns>Information about the requested comment, or <see langword="null" />, if no information regarding that object was found</returns>
	public CommentInfo? GetCommentInfo()
	{
		// Without both run IDs there is no text to point at, so no comment is reported.
		if (RunIdStart == null || RunIdEnd == null)
			return null;

		// The range runs from the start of the first run to the end of the last one; for example,
		// runs 4 and 7 give 4/Start to 7/End.
		var range = new TextRange(new TextPosition(RunIdStart.Value, RelativePosition.Start),
			new TextPosition(RunIdEnd.Value, RelativePosition.End));

		// If either range marker is missing, the comment is still returned. When both are present
		// they must carry the same ID, otherwise null is returned.
		if (CommentRangeStart == null || CommentRangeEnd == null)
			return new CommentInfo(CommentText, range);

		return RunIdStart == null || RunIdEnd == null || CommentRangeStart != CommentRangeEnd
			? null
			: new CommentInfo(CommentText, range);
	}

	/// <summary>
	/// Whether the comment text start run ID may be set
	/// </summary>
	public bool CanSetStartRunId => CommentRangeStart != null && RunIdStart == null;

	/// <summary>
	/// The ID of the comment we are currently extracting from the document
	/// </summary>
	public int CommentId => CommentRangeStart ?? -1;

	#region Data

	private int? RunIdStart = null;
	private int? RunIdEnd = null;
	private string CommentText = string.Empty;
	private int? CommentRangeStart = null;
	private int? CommentRangeEnd = null;

	#endregion Data
}
