using System;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys;

/// <summary> A replaying <see cref="ITextualContentIterator"/> over a survey medium. The survey is decoded once from the
///   medium's XML file and the iterator then replays the text it was restricted to without touching the XML file
///   again. </summary>
public class SurveyContentIterator : ITextualContentIterator
{
    /// <summary>
    /// The survey is decoded once and kept; every later read and restriction works on this table,
    /// not on the XML file.
    /// </summary>
    private readonly SurveyTable Table;
    private bool PartWasRead;
    /// <summary>
    /// Starts empty, so an unrestricted iterator yields an empty string once and then null.
    /// </summary>
    private string RestrictedText = string.Empty;

    public SurveyContentIterator(SurveyTable table)
    {
        Contract.RequiresNotNull(table, "table");
        Table = table;
    }

    /// <summary> Creates an iterator over the medium's decoded survey, or returns null when the medium carries no decodable
    ///   survey content. </summary>
    public static SurveyContentIterator ForMedium(ProjectSession session, Medium medium)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(medium, nameof(medium));

        if(medium.CurrentContentHandle == null)
            return null;

        SurveyTable table = null;
        // The reader runs only when a readable file exists; otherwise table stays null and no
        // iterator is created.
        session.GetContentReadAccess(medium).WithExistingReadableFileDo(fileInfo =>
        {
            table = SurveyXmlSerializer.ReadSurveyTable(fileInfo.FullName);
        });

        return table != null ? new SurveyContentIterator(table) : null;
    }

    /// <summary> Resets the iterator to the beginning of the (possibly restricted) text. </summary>
    public void Reset()
    {
        PartWasRead = false;
    }

    /// <summary> Restricts the iterator to the given location and resets it so that every repetition iterates the same
    ///   text. Returns false when the location is no survey location or no longer resolves to an answer of this survey,
    ///   leaving the iterator as it was. </summary>
    public bool Reset(ILocation restrictingLocation)
    {
        SurveyLocation location = restrictingLocation as SurveyLocation;
        if(location == null)
            return false;

        // Row and column out of range give null, so a stale location is rejected before the
        // restricted text changes.
        string answerText = AnswerTextAt(location.Row, location.Column);
        if(answerText == null)
            return false;

        // Indexes are clamped, so a stretch that reaches past a shortened answer yields what is
        // left instead of throwing.
        RestrictedText = SubRange(answerText, location.FirstIndex, location.LastIndex);
        PartWasRead = false;

        return true;
    }

    /// <summary> Returns the (remaining part of the) text, or null when it has been read already. The first call yields the
    ///   whole restricted text; the second and all further calls yield null because the whole text is read at once. </summary>
    public string NextPart()
    {
        if(PartWasRead)
            return null;

        PartWasRead = true;
        return RestrictedText;
    }

    /// <summary>
    /// The whole text comes out as one part, so the first call returns it all and any further call
    /// returns null.
    /// </summary>
    public string UpToEnd() //given than we never read parts at a time, this must react the same way as NextPart.
    {
        return NextPart();
    }

    public string AnswerTextAt(int row, int column)
    {
        if(row < 0 || row >= Table.Participants.Count)
            return null;

        Participant participant = Table.Participants[row];
        if(column < 0 || column >= participant.Answers.Count)
            return null;

        return participant.Answers[column].Value;
    }

    private static string SubRange(string answerText, int firstIndex, int lastIndex)
    {
        // Example: for a 10-character answer, first 4 and last 20 give start 4 and end 10, a
        // 6-character stretch.
        int start = Math.Min(Math.Max(firstIndex, 0), answerText.Length);
        // The end is never below the start, so a reversed range gives an empty string rather than
        // a negative length.
        int end = Math.Min(Math.Max(lastIndex, start), answerText.Length);

        return answerText.Substring(start, end - start);
    }
}
