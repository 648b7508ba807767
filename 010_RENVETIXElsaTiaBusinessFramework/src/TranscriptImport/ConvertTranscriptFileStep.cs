/*
 * Converts a transcript file into the binary text document format as one step of the add-documents
 * pipeline. Plain transcript extensions are read as plain text, and any other file is read as rich
 * text whose images are saved as auxiliary files named by a hash of their data. Both paths wrap
 * the source in normalization and a transcript source, then emit it into a new file inside a
 * temporary content library. The timestamp anchors and speaker ranges found along the way are
 * copied onto the group's transcript work item. The base class then builds the media accessor from
 * the output and the auxiliary files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.TranscriptImport
{
	using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

	public class ConvertTranscriptFileStep : ConvertFilesStep
	{
		const string MainFileMark = "main";

		protected override MediaContentType MediaContentType { get { return MediaContentType.Text; } }

		string CreateGuidFilename(string directory, string ext)
		{
			string fileName = Guid.NewGuid().ToString().ToUpper();
			fileName = Path.Combine(directory, MainFileMark + fileName);
			fileName = Path.ChangeExtension(fileName, ext);

			return fileName;
		}

		/// <summary>
		/// Only TranscriptConversionException is turned into a rejected item with no contents path
		/// and an error message. Any other exception propagates to the pipeline.
		/// </summary>
		protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			try
			{
				Convert(pipelineInstance, groupItem);
			}
			catch (TranscriptConversionException)
			{
				groupItem.Status = Status.Rejected;
				groupItem.ContentsFilePath = null;
				groupItem.AddError(UiStrings.ConvertTranscriptFileStep__Transcript_import_failed〳Period〵.UiString());
			}
		}

		private void Convert(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			TemporaryContentLibrary library = new TemporaryContentLibrary();
			// Registering the library ties its disposal, and the disposal of its temporary files,
			// to the pipeline instance.
			pipelineInstance.RegisterDisposable(library);

			string tempDirectory = library.ContentBaseLocation;
			List<String> mainFileNames = new List<string>();
			// Each call makes a fresh upper-case GUID file name with the given extension inside
			// the library directory.
			Func<String, String> mainFileNameDelegate = (ext) =>
			{
				string fileName = Guid.NewGuid().ToString().ToUpper() + ext;
				mainFileNames.Add(fileName);

				return Path.Combine(tempDirectory, fileName);
			};
			List<FileInfo> auxiliaryFiles = new List<FileInfo>();

			var transcriptTextFile = groupItem.RequestedFile.FullName;
			var destinationFileName = string.Empty;

			ISource processedSource = null;

			if (groupItem.RequestedFile.Extension.IsTranscriptTextFile())
			{
				var source = new PlainTextSource(FileHelper.ReadAllText(transcriptTextFile));
				source.TargetDocumentParameters = source.TargetDocumentParameters.CopyWithValidVersionId();

				destinationFileName = mainFileNameDelegate(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(".atext3"));
				using (Stream destinationStream = new FileStream(destinationFileName, FileMode.Create, FileAccess.ReadWrite))
				{
					var destination = new BinaryDocumentDestination(destinationStream, true);

					// The document is emitted while the destination stream is still open.
					// ContentsFilePath is set only after the using block has closed the file.
					processedSource = ProcessTranscript(source);
					processedSource.Emit(new DocumentBuilder(destination));
				}
				groupItem.ContentsFilePath = destinationFileName;
			}
			else
			{
				// Identical image data hashes to the same name, so such images end up in one file
				// in the temporary directory.
				LinkedImageDestinationConverter c = new LinkedImageDestinationConverter((image, extension) =>
				{
					var data = image.ImageData.GetData();
					var fileName = PartialMD5.BytesToHex(PartialMD5.ComputeHash(data)) + extension;
					var filePath = Path.Combine(tempDirectory, fileName);

					using (var destinationStream = new FileStream(filePath, FileMode.Create))
					{
						// Rewinds the data to its start before copying, because hashing may have
						// moved its position.
						data.Position = 0;
						data.CopyTo(destinationStream);
					}

					auxiliaryFiles.Add(new FileInfo(filePath));
					return fileName;
				});

				using (Stream source = File.OpenRead(transcriptTextFile))
				{
					var directory = Path.GetDirectoryName(transcriptTextFile);
					var parameters = new BinaryDocumentDestinationParameters() { ImageDestinationConverter = c };
					// Every rich text import gets a new random target document version id.
					var richtextSource = new RichTextDocumentSource(source, directory) { TargetDocumentVersionId = Guid.NewGuid() };

					destinationFileName = mainFileNameDelegate(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(".atext3"));
					using (Stream destinationStream = new FileStream(destinationFileName, FileMode.Create, FileAccess.ReadWrite))
					{
						var destination = new BinaryDocumentDestination(destinationStream, true, parameters: parameters);

						processedSource = ProcessTranscript(richtextSource);
						processedSource.Emit(new DocumentBuilder(destination));
					}
					groupItem.ContentsFilePath = destinationFileName;
				}
			}

			if (processedSource is not null)
			{
				// ProcessTranscript always returns a TranscriptSource, so this branch runs
				// whenever a file was processed.
				if (processedSource is TranscriptSource transcriptSource)
				{
					var anchors = transcriptSource.TimestampAnchors;
					var speakerRanges = transcriptSource.SpeakerRanges;

					// Only the group's first single item receives the data, and only when it is a
					// TranscriptWorkItem.
					if (groupItem.AllContainedSingleItems().FirstOrDefault() is TranscriptWorkItem transcriptDocument)
					{
						// When nothing was found, an empty list is assigned, so the work item
						// never keeps anchors or speaker ranges it already held.
						if (anchors.Any())
						{
							transcriptDocument.Anchors = anchors;
						}
						else
						{
							transcriptDocument.Anchors = new List<TranscriptSource.TimestampAnchor>();
						}

						if (speakerRanges.Any())
						{
							transcriptDocument.SpeakerRanges = speakerRanges;
						}
						else
						{
							transcriptDocument.SpeakerRanges = new List<TranscriptSource.SpeakerRange>();
						}
					}
				}
			}

			base.CreateSourceMediaAccessor(pipelineInstance, library, groupItem, new FileInfo(destinationFileName), auxiliaryFiles.ToArray());
		}

		ISource ProcessTranscript(ISource inputSource)
		{
			// Normalization runs first, so the transcript source reads the normalized content when
			// it collects timestamps and speakers.
			var timestampTagConverter = new TranscriptSource(new NormalizingSource(inputSource));
			return timestampTagConverter;
		}

	}

	/// <summary>
	/// Thrown during conversion to reject just the current item instead of failing the whole
	/// pipeline.
	/// </summary>
	public class TranscriptConversionException : Exception
	{
		public TranscriptConversionException()
		{
		}

		public TranscriptConversionException(string message)
			: base(message)
		{
		}

		public TranscriptConversionException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
