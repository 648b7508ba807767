/*
 * Rejects transcript input files that the base RejectUnsupportedFilesStep does not accept,
 * changing only the reason text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.ExcelImporter;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;

public class RejectTranscriptUnsuportedFileStep : RejectUnsupportedFilesStep
{
    /// <summary>
    /// Localized message explaining why a file cannot serve as a transcript; all rejection logic
    /// stays in the base step.
    /// </summary>
    protected override UiString Reason => UiStrings.Global__This_file_cannot_be_used_as_a_transcript_because.UiString();
}
