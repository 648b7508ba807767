/*
 * Variant of the text-file check for files meant as transcripts. A transcript extension or textual
 * content makes the item a text file. Anything else is marked as an error with a
 * transcript-specific message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;
using PipelineInstance = RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineInstance<RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters>;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
	public class CheckTranscriptTextFileQuality : CheckTextFileQuality
	{
		protected override bool ShouldProcess(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			if (!base.ShouldProcess(pipelineInstance, groupItem))
				return false;

			return groupItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.TextFile);
		}

		protected override void Process(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			// IsTranscriptTextFile on the extension replaces the parent's plain ".txt" test.
			if (groupItem.Extension.IsTranscriptTextFile())
			{
				groupItem.MediaContentType = MediaContentType.TextFile;
				return;
			}

			var signatureChecker = new FileSignatureChecker();
			// Content that is text by signature is accepted even without a transcript extension.
			if (signatureChecker.IsTextFile(groupItem.RequestedFilePath))
			{
				// Textual file, continue
				groupItem.MediaContentType = MediaContentType.TextFile;
				return;
			}

			// Not supported
			groupItem.Status = Status.Error;
			groupItem.MediaContentType = MediaContentType.None;
			groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__This_file_cannot_be_used_as_a_transcript_because.UiString());
		}
	}
}
