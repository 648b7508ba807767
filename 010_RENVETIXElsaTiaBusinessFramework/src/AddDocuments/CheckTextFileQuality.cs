/*
 * Decides whether an item proposed as a text file really holds text. A .txt extension is trusted
 * outright; any other file has its content checked by signature. A non-text file is set to no
 * content type and given an error. Subtitle files (.vtt, .srt) get a message that points to
 * importing them as transcripts.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;
using PipelineInstance = RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineInstance<RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters>;
using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
	public class CheckTextFileQuality : CheckFileQualityStep
	{
		protected override bool ShouldProcess(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			if (!base.ShouldProcess(pipelineInstance, groupItem))
				return false;

			// Only items for which text file is one of the proposed types are checked here.
			return groupItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.TextFile);
		}

		protected override void Process(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			// The comparison ignores case, so ".TXT" also skips the content check.
			if (groupItem.Extension.Equals(".txt".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
			{
				groupItem.MediaContentType = MediaContentType.TextFile;
				return;
			}

			var signatureChecker = new FileSignatureChecker();
			// The signature check reads RequestedFilePath, while the transcript extension test
			// below uses FilePath.
			if (signatureChecker.IsTextFile(groupItem.RequestedFilePath))
			{
				// Textual file, continue
				groupItem.MediaContentType = MediaContentType.TextFile;
				return;
			}

			// Not textual
			groupItem.MediaContentType = MediaContentType.None;

			var transcriptExtensions = new[]
			{
				".vtt",
				".srt",
			};

			// Contains compares with the default string equality, so ".vtt" matches but ".VTT"
			// goes on to the generic message.
			if (transcriptExtensions.Contains(Path.GetExtension(groupItem.FilePath)))
			{
				groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Please_import_transcript_files_〳ParenOpen〵〳Period〵vtt_or_〳Period〵srt〳ParenClose〵_one_by.UiString());
				return;
			}

			groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.CheckTextFileQuality__This_file_does_not_contain_text〳Period〵.UiString());
		}
	}
}
