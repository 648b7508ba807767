/*
 * Decides, while documents are added, whether a requested file is a usable audio or video file,
 * and sets the group's media content type to match. ShouldProcess limits the step to groups
 * proposed as audio or video. Process reads the presentation info, then tries to open a Media
 * Foundation reader on the file for each stream kind present. The reader checks run through
 * Multimedia.ExecuteMtaThreaded and treat a few known Media Foundation errors as a plain "not
 * supported". A file passes only if it has an audio or video stream and every present kind can be
 * read; otherwise its type becomes Undefined and an error is recorded.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments
{
	using RENVETIX.ElsaTia.I18N;

	public class CheckMultimediaFileQualityStep : CheckFileQualityStep
	{
		#region Overrides of CheckFileQualityStep

		protected override bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			// The base conditions are checked first; only then is the step narrowed to groups
			// whose proposed types include AudioFile or VideoFile.
			if(!base.ShouldProcess(pipelineInstance, groupItem))
				return false;
			return groupItem.ProposedMediaContentTypes
				.Any(type => type == MediaContentType.AudioFile || type == MediaContentType.VideoFile);
		}

		protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			var presentationInfo = ConvertMultimediaFileStep.CreatePresentationInfo(
				pipelineInstance,
				groupItem,
				new FileBasedMultimediaContentHandle(groupItem.RequestedFilePath));
			// Each stream kind that is present must open, and an absent kind is not checked.
			// Example: HasAudio is true, HasVideo is false and the audio reader opens, so the file
			// is accepted as AudioFile.
			if (presentationInfo != null && (presentationInfo.HasAudio || presentationInfo.HasVideo) &&
			    (!presentationInfo.HasAudio ||
			     IsAudioSupported(new FileBasedMultimediaContentHandle(groupItem.RequestedFilePath))) &&
			    (!presentationInfo.HasVideo ||
			     IsVideoSupported(new FileBasedMultimediaContentHandle(groupItem.RequestedFilePath))))
			{
				// Video wins when both kinds are present, so a film with a soundtrack becomes
				// VideoFile.
				if (presentationInfo.HasVideo)
					groupItem.MediaContentType = MediaContentType.VideoFile;
				else
					groupItem.MediaContentType = MediaContentType.AudioFile;
				return;
			}

			groupItem.MediaContentType = MediaContentType.Undefined;
			groupItem.AddError(
				UiStrings.CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file.UiString());
		}

		public static bool IsAudioSupported(MultimediaContentHandle content)
		{
			try
			{
				// Any exception ends as false, including a null handle rejected by the contract or
				// a COM error not listed as known.
				return IsSupported(content, sourceResolver => AudioReader.Create(sourceResolver));
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool IsVideoSupported(MultimediaContentHandle content)
		{
			try
			{
				return IsSupported(content, sourceResolver => VideoReader.Create(sourceResolver));
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static bool IsSupported(MultimediaContentHandle content, Func<SourceResolver, SampleReader> createReaderFactory)
		{
			Contract.RequiresNotNull(content, nameof(content));
			return Multimedia.ExecuteMtaThreaded(() =>
			{
				var sourceResolver = content.CreateSourceResolver();
				if (sourceResolver == null)
					return new StrongBox<bool>(false);
				try
				{
					// Success means only that the reader could be created; it is disposed at once.
					using (createReaderFactory(sourceResolver))
					{
						return new StrongBox<bool>(true);
					}
				}
				catch(COMException ex) when (IsKnownNonCriticalException(ex))
				{
					return new StrongBox<bool>(false);
				}
				catch(SampleReaderException ex) when(IsKnownNonCriticalException(ex.InnerException as COMException))
				{
					return new StrongBox<bool>(false);
				}
			}).Value;
		}

		private static bool IsKnownNonCriticalException(COMException ex)
		{
			if (ex == null)
				return false;
			switch (ex.HResult)
			{
				case unchecked((int)0xc00d36b4): // MF_E_INVALIDMEDIATYPE
					return true;
				case unchecked((int)0xc00d5212): // MF_E_TOPO_CODEC_NOT_FOUND
					return true;
				case unchecked((int)0xc00d3700):
					return true;
				default:
					return false;
			}
		}

		#endregion
	}
}
