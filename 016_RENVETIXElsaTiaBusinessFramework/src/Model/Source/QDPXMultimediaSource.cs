/*
 * Base for audio and video sources that own a list of transcript sources. Transcripts come either
 * from parsed transcript elements through ProcessSubElement or from a transcript extension through
 * AddAndRegisterADoc. Both paths end in AddTranscript, which flags the first transcript added.
 * Multimedia locations are resolved through the selection-to-quotation converter registered on the
 * base source.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

public abstract class QDPXMultimediaSource : QDPXSource
{
    public IReadOnlyCollection<QDPXTranscriptSource> Transcripts => _Transcripts;
    private List<QDPXTranscriptSource> _Transcripts = new List<QDPXTranscriptSource>();

    public QDPXMultimediaSource()
        : base()
    {
    }

    public QDPXMultimediaSource(Document document) 
        : base(document)
    {
    }

    public QDPXMultimediaSource(Medium medium)
        : base(medium)
    {
    }

    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
        if (base.ProcessSubElement(subElement, projectBundle))
        {
            return true;
        }

        if (subElement.Name == QDPXTranscriptSource.XMLElementName)
        {
            var transcript = QDPXTranscriptSource.From(this, subElement, projectBundle);
            AddTranscript(transcript);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The list is checked for emptiness before the add, so only the transcript added to an empty
    /// list gets true and every later one gets false.
    /// </summary>
    public void AddTranscript(QDPXTranscriptSource transcript)
    {
        var isFirstTranscript = !_Transcripts.Any();
        _Transcripts.Add(transcript);

        transcript.ADoc.SpecifiesFirstTranscriptOnMultimediaDocument = isFirstTranscript;
    }

    /// <summary>
    /// Returns null when no converter is registered or when it is not a multimedia converter;
    /// timeStamp is passed through unchanged.
    /// </summary>
    internal MultimediaLocation GetMultimediaLocation(int timeStamp)
    {
        var mmProvider = SelectionToQuotationConverter as MultimediaSelectionToQuotationConverter;
        return mmProvider?.GetMultimediaLocation(timeStamp);
    }

    /// <summary>
    /// The new transcript gets a fresh GUID. The transcript and the text source are then linked in
    /// both directions, and only after that is the transcript added, so the first-transcript flag
    /// is set on an already linked object.
    /// </summary>
    internal void AddAndRegisterADoc(TranscriptExtension transcriptExtension, QDPXTextSource textSource)
    {
        // (first) transcript extension is (so far) not registered
        QDPXTranscriptSource transcriptSource = new QDPXTranscriptSource(this, transcriptExtension);
        transcriptSource.ApplyNewGuid();

        // hooking adoc, textsource, and other way around
        transcriptSource.ADoc.PlaceholderTextSource = textSource;
        textSource.RelatedTranscript = transcriptSource;

        // registering as source (including all classes tat need registering)
        AddTranscript(transcriptSource);
    }
}
