/*
 * Output item for one transcript file, carrying the duration taken from its input item plus
 * timestamp anchors and speaker ranges. Both collections start as empty lists, and the status
 * starts as Unprocessed. ImportTranscriptForMediumService links the anchors to the medium and
 * codes the speaker ranges, skipping coding when there are none.
 */
using RENVETIX.ElsaTia.Common.Text.Analytics;
using static RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public class TranscriptWorkItem : SingleDocumentWorkItem
{
    public int Duration { get; private set; }
    public IReadOnlyCollection<TimestampAnchor> Anchors { get; set; }

    public IReadOnlyCollection<SpeakerRange> SpeakerRanges { get; set; }


    public TranscriptWorkItem(int duration)
    {
        Anchors = new List<TimestampAnchor>();
        SpeakerRanges = new List<SpeakerRange>();
        Status = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Status.Unprocessed;
        Duration = duration;
    }
}
