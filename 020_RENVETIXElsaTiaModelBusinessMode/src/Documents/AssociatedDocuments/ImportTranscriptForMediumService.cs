/*
 * Imports a transcript file for an existing medium and, on request, codes its speakers. Execute
 * runs a pipeline built from GetTranscriptImportPipelineStepsService's transcript steps over a
 * single TranscriptFileItem. It then takes the first output item, which must be a
 * TranscriptWorkItem that has a document and has not failed. CreateTranscript ties the document's
 * timestamp anchors to media positions through CreateTranscriptAction.
 * CreateSpeakerTagsAndQuotations turns speaker ranges into codes, kept in a speakers folder and a
 * group, and into coded quotations. Every action runs in the caller's work unit, and each early
 * failure returns a null document with an empty speaker list.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using static RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using PipelineDefinition = RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineDefinition<
    RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters,
    RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.LocationWorkItem,
    RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SingleDocumentWorkItem>;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

//----------------------------------------------------------------------------

public static class ImportTranscriptForMediumService
{
    /// <summary>
    /// Returns the new transcript document and the id and name of each speaker code. durationMs is
    /// handed unchanged to the TranscriptFileItem.
    /// </summary>
    public static (Document Document, IReadOnlyList<(Guid Id, string Name)> SpeakerCodes) Execute(
        ProjectSession session,
        WorkUnit wu,
        Medium mediaMedium,
        string transcriptFilePath,
        int durationMs,
        bool codeSpeakers,
        string preferredName,
        SystemPrincipalKind? actingPrincipal = null)
    {
        var speakerCodes = new List<(Guid Id, string Name)>();
        // The using declaration disposes the ActingAs scope when the method returns. using accepts
        // a null resource, so no scope is entered when no principal is given.
        using var _ = actingPrincipal != null ? session.ActingAs(actingPrincipal.Value) : null;
        var pipeline = PipelineDefinition.CreateDefinition(GetTranscriptImportPipelineStepsService.GetTranscriptSteps(session));
        PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> instance;
        {
            // There is exactly one input item, so the first output item is the one inspected
            // below.
            var items = new List<LocationWorkItem> { new TranscriptFileItem(transcriptFilePath, durationMs, preferredName) };

            // Only an AsyncWorkUnit supplies a client; otherwise a NullWorkClient is used, so the
            // pipeline always receives a non-null client.
            var client = wu is AsyncWorkUnit asyncWorkUnit ? asyncWorkUnit.AsyncClient : null;
            client ??= new RENVETIX.ElsaTia.Common.Async.NullWorkClient();

            // No linking rule is passed, so the parameters get the not-linked default.
            instance = pipeline.Execute(new AddDocumentsParameters(session, wu), client, items);
        }

        // This single pattern test covers a null instance, no output, an output of another type, a
        // failed item and an item without a document; each case returns (null, empty list).
        if (instance?.OutputItems?.FirstOrDefault() is not TranscriptWorkItem transcriptWorkItem || transcriptWorkItem.Status == Status.Failed || transcriptWorkItem.Document == null)
        {
            return (null, speakerCodes);
        }

        // CreateTranscript can set Status to Failed, so the status is checked again afterwards. In
        // that case null is returned even though the pipeline created a document.
        CreateTranscript(transcriptWorkItem, transcriptWorkItem.Anchors, wu, session, mediaMedium);
        if (transcriptWorkItem.Status == Status.Failed)
        {
            return (null, speakerCodes);
        }

        // Speaker coding is skipped when it was not requested or no ranges were found, and the
        // returned list stays empty.
        if (codeSpeakers && transcriptWorkItem.SpeakerRanges != null && transcriptWorkItem.SpeakerRanges.Count != 0)
        {
            speakerCodes = CreateSpeakerTagsAndQuotations(transcriptWorkItem, transcriptWorkItem.SpeakerRanges, wu, session);
        }

        return (transcriptWorkItem.Document, speakerCodes);
    }

    //----------------------------------------------------------------------------

    private static void CreateTranscript(SingleDocumentWorkItem item, IReadOnlyCollection<TimestampAnchor> ancors, WorkUnit wu, ProjectSession session, Medium multimediaMedium)
    {
        // A failed item or null anchors leave the document without transcript links. An empty
        // anchor list still runs the action, with no annotations.
        if (item.Status == Status.Failed || ancors == null)
        {
            return;
        }

        var document = item.Document;
        var textDocument = session.GetTextDocument(document);
        if (textDocument == null)
        {
            return;
        }

        // even though there are offsets in timeAnchors (like start == end), all Ataltis objects dealing with textlocations use the fromhelper
        var annotations = new List<KeyValuePair<TextLocation, MultimediaLocation>>();

        // Anchors are sorted by time, and each one becomes a zero-width text location paired with
        // a zero-length media span. For example, an anchor at text position 120 and 5000 ms gives
        // TextRange(120,120) and MultimediaLocation(5000,5000).
        foreach (var ancor in ancors.OrderBy(a => a.Milliseconds))
        {
            var textRange = new TextRange(ancor.TextPosition, ancor.TextPosition);
            var location = textDocument.TextLocationForTextRange(textRange);
            var mediaLocation = new MultimediaLocation(ancor.Milliseconds, ancor.Milliseconds);
            annotations.Add(new KeyValuePair<TextLocation, MultimediaLocation>(location, mediaLocation));
        }
        var action = new CreateTranscriptAction(session, document, multimediaMedium, annotations);
        // Failure is recorded only when the rule check fails and reports at least one validation
        // error. The first error's text is then stored, the content type is set to Unknown, and
        // nothing is executed; in every other case the action executes.
        if (!action.CheckRules(wu) && action.GetValidationErrors().Count() > 0)
        {
            item.Status = Status.Failed;
            item.AddError(action.GetValidationErrors().FirstOrDefault().DefaultErrorText);
            item.MediaContentType = MediaModel.MediaContentType.Unknown;
            return;
        }
        action.Execute(wu);
    }

    //----------------------------------------------------------------------------

    /// <summary>
    /// Creates codes from Speakers, a quotation per each speaker, for a speaker per row
    /// </summary>
    /// <returns>Mapping of the name of the speaker to the id of the newly created code.</returns>
    private static List<(Guid Id, string Name)> CreateSpeakerTagsAndQuotations(SingleDocumentWorkItem item, IReadOnlyCollection<SpeakerRange> speakerRanges, WorkUnit wu, ProjectSession session)
    {
        // When there is no text document, an empty list is returned before any tag, group or
        // quotation is made.
        var speakerCodes = new List<(Guid Id, string Name)>();

        var document = item.Document;
        var layer = document.ActiveLayer();
        var textDocument = session.GetTextDocument(document);
        if (textDocument == null)
            return speakerCodes;

        var textualParameters = new TextualContentIteratorService.Parameters { Medium = document.Medium };

        // Add all codes to a group
        var addTagGroupAction = GetAddTagsToGroupAction("Transcript speakers", false, session, wu, true);

        var speakerTags = new Dictionary<string, Tag>();
        // Names are trimmed before Distinct, so "A" and "A " share one key and one tag. This also
        // keeps Dictionary.Add from meeting a duplicate key.
        foreach (var speaker in speakerRanges.Select(m => m.Speaker.Trim()).Distinct().ToArray())
        {
            var tagEntity = CreateOrGetCodeFromSpeakerName(speaker, wu, session);
            speakerTags.Add(speaker, tagEntity);
        }

        if (addTagGroupAction != null)
        {
            addTagGroupAction.Items = speakerTags.Values.ToList();
            addTagGroupAction.Execute(wu);
        }

        foreach (var entry in speakerTags.Values)
        {
            // A null tag from a failed lookup or creation is left out of the returned list.
            if (entry != null)
            {
                speakerCodes.Add((entry.Id, entry.Name));
            }
        }

        // Create as many quotation and link a code from the speaker names
        for (int i = 0; i < speakerRanges.Count;)
        {
            // Each pass takes a run of consecutive ranges with the same untrimmed speaker and
            // makes one quotation from the first range's start to the last range's end; i then
            // jumps past the run. For example, speakers A, A, B give i=0, j=2 and one quotation
            // over ranges 0 to 1, then i=2 for B alone. A speaker who appears again later gets a
            // separate quotation.
            var speakerRange = speakerRanges.ElementAt(i);
            int j = i + 1;
            SpeakerRange? nextSpeakerRange = null;
            while (j < speakerRanges.Count && speakerRanges.ElementAt(j).Speaker == speakerRange.Speaker)
            {
                nextSpeakerRange = speakerRanges.ElementAt(j);
                j++;
            }
            var textLocation = nextSpeakerRange is not null 
                               ? textDocument.TextLocationForTextRange(new TextRange(speakerRange.TextRange.Start, nextSpeakerRange.Value.TextRange.End))
                               : textDocument.TextLocationForTextRange(speakerRange.TextRange);
            // The same parameters object is reused, with its limiting location replaced on each
            // pass, so the iterator covers only this quotation's text.
            textualParameters.LimitingLocation = textLocation;
            var tci = TextualContentIteratorService.Execute(session, textualParameters).Result;

            var createQuotationAction = new CreateQuotationAction(session, layer, textLocation, tci);
            // The quotation returned by the action is wrapped with a null iterator for coding.
            var createCodingParameter = new CreateCodingParameters(createQuotationAction.Execute(wu), TextIteratorPromise.NullIterator);
            // The lookup trims the name to match the dictionary keys. A null tag leaves the
            // quotation uncoded.
            var tag = speakerTags[speakerRange.Speaker.Trim()];
            if (tag != null)
            {
                CreateCodingAction.CodingAction(session, createCodingParameter, [tag]).Execute(wu);
            }
            i = j;
        }

        return speakerCodes;
    }

    //----------------------------------------------------------------------------

    private static AddTagsToTagGroupAction GetAddTagsToGroupAction(string name, bool clearItems, ProjectSession session, WorkUnit workUnit, bool canReuseExistingNextGroup)
    {
        // Returns null when no group comes back, and the caller then skips grouping.
        var tagGroup = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(name, workUnit, session, canReuseExistingNextGroup);
        return tagGroup != null ? new AddTagsToTagGroupAction(session, tagGroup) : null;
    }

    //----------------------------------------------------------------------------

    /// <summary>
    /// Creates a tag or return the exesitng one for the name
    /// </summary>
    /// <param name="name">The name of the tag, The name is Trim with ' '</param>
    /// <param name="workUnit">Desired unit of work within which this entity is to be created</param>
    /// <param name="session">The current project session</param>
    /// <returns>The tag or <c>null</c> if failed.</returns>
    private static Tag CreateOrGetCodeFromSpeakerName(string name, WorkUnit workUnit, ProjectSession session)
    {
        // Each call resolves the speakers folder again, then gets or creates a code with the
        // trimmed name inside it.
        var folder = GetOrCreateSpeakerFolder(session);
        return GetOrCreateTagAction.ForFolder(session, name?.Trim(), folder, TagType.Code, TagTypes.Codes, EffectiveType.Independent, EffectiveTypes.Independents, true, true).Execute(workUnit);
    }

    private static Folder GetOrCreateSpeakerFolder(ProjectSession session)
    {
        // The localized folder name is matched case-insensitively among the folder entries
        // directly under the project tag folder. If there is no tag folder, a new folder is
        // created with a null parent.
        var folderName = (string)UiStrings.Helper__Transcript_speakers.UiString();
        var parentFolder = session.Project.TagFolder;
        // find an existing folder
        var speakersFolder = parentFolder?.Entries.OfType<Folder>()
            .FirstOrDefault(f => string.Equals(f.Name, folderName, StringComparison.OrdinalIgnoreCase));
        // create a new folder if not existing
        if (speakersFolder != null)
        {
            return speakersFolder;
        }
        // The acting user is passed for both user arguments.
        return Folder.CreateFolder(session.Project, folderName, EntityType.TagFolder, session.ActingUser, session.ActingUser, parentFolder);
    }
}
