/*
 * Pairs a transcript's text source with the multimedia source it transcribes, so that timestamps
 * and text positions can be turned into locations in the two documents. The text side is the
 * placeholder text source when one is set and the transcript itself otherwise. Sync points are
 * converted one at a time through ConvertSyncPoint. Synchro points from the transcript extension
 * are handed out as ready text/multimedia location pairs. PerformConvertAction runs work inside
 * the selection converters of both sources.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

/// <summary>
/// Represents an auxiliary audio document, handling the mapping between multimedia timestamps and text positions.
/// </summary>
public class AuxiliaryADoc
{
    public QDPXMultimediaSource MultimediaSource => Transcript.MultimediaSource;
    public Medium MultimediaMedium => MultimediaSource?.Medium;
    public QDPXTranscriptSource Transcript { get; }
    public QDPXTextSource PlaceholderTextSource { get; set; }
    /// <summary>
    /// The cast gives the `??` a common type, so the placeholder wins whenever it is non-null and
    /// the transcript is only the fallback.
    /// </summary>
    public QDPXGenericTextSource TextSource => (QDPXGenericTextSource)PlaceholderTextSource ?? Transcript;
    public Document TextDocument => TextSource?.Document;
    public Document MultimediaDocument => MultimediaSource?.Document;
    /// <summary>
    /// The project's location table that pairs the text document with the multimedia document, or
    /// null when there is none.
    /// </summary>
    public LocationTable LocationTable => TextDocument?.Project?.LocationTables.FirstOrDefault(t => t.Transcript == TextDocument && t.Multimedia == MultimediaDocument);
    public bool SpecifiesFirstTranscriptOnMultimediaDocument { get; internal set; } = true;
    private TranscriptExtension TranscriptExtension { get; set; }

    public bool TranscriptMediaArePresent => MultimediaMedium != null && TextDocument != null;
    /// <summary>
    /// True only when an extension exists, its SynchroPoints collection is non-null and it holds at
    /// least one entry.
    /// </summary>
    public bool HasSynchroPoints => TranscriptExtension is { SynchroPoints: not null } && TranscriptExtension.SynchroPoints.Any();

    public AuxiliaryADoc(QDPXTranscriptSource transcript, TranscriptExtension transcriptExtension = null)
    {
        Transcript = transcript;
        TranscriptExtension = transcriptExtension;
    }

    /// <summary>
    /// Both out values are always assigned, even when only one resolves; the result is true only if
    /// both the timestamp and the position produced a location.
    /// </summary>
    public bool ConvertSyncPoint(QDPXSyncPoint syncPoint, out MultimediaLocation multimediaLocation, out TextLocation textLocation)
    {
        multimediaLocation = MultimediaSource.GetMultimediaLocation(syncPoint.TimeStamp);
        textLocation = TextSource.GetTextLocation(syncPoint.Position);
        return multimediaLocation != null && textLocation != null;
    }

    internal void PerformConvertAction(Action action)
    {
        // The multimedia converter wraps the text converter, so the action runs inside both
        // conversion scopes and both end after it returns.
        MultimediaSource.SelectionToQuotationConverter.PerformConvertAction(() =>
        {
            TextSource.SelectionToQuotationConverter.PerformConvertAction(() =>
            {
                action();
            });
        });
    }

    internal void WithTextAndMultimediaLocationsDo(Action<TextLocation, MultimediaLocation> action)
    {
        // Guarding here keeps the loop from touching a null extension; points that are not IsValid
        // are skipped.
        if (!HasSynchroPoints) return;
        foreach (var synchroPoint in TranscriptExtension.SynchroPoints)
            if (synchroPoint.IsValid)
                action(synchroPoint.TextLocation, synchroPoint.MultimediaLocation);
    }
}
