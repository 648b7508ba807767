/*
 * Input item for a transcript file that adds a duration to the file path, preferred name and
 * optional linked flag held by FileWorkItem. ImportTranscriptForMediumService passes milliseconds
 * as the duration.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public class TranscriptFileItem : FileWorkItem
{
    public int Duration { get; private set; }

    public TranscriptFileItem(string filePath, int duration, string? preferredName = null)
    : base(filePath, preferredName)
    {
        Duration = duration;
    }

    public TranscriptFileItem(string filePath, int duration, bool linked, string? preferredName = null)
        : base(filePath, linked, preferredName)
    {
        Duration = duration;
    }
}
