/*
 * Converts text-file items into a binary document written into a temporary library. Plain .txt
 * files are read as plain text; all other files go through the rich-text reader. That reader also
 * writes embedded images out as hash-named files and stores the document's comments on the item.
 * Each output gets a valid version id. The item's contents path is then set, and its media
 * accessor is rebuilt over the temporary files.
 */
using System.Diagnostics;
using Aspose.Words;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;
using PipelineInstance = RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineInstance<RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters>;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Sources;
using System;
using System.Collections.Generic;
using System.IO;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
	using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

	public class ConvertTextFilesStep : ConvertFilesStep
	{
		protected override bool ShouldProcess(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			if (!base.ShouldProcess(pipelineInstance, groupItem))
				return false;

			return true;
		}

		/// <summary>
		/// Declares the media content type this step deals with.
		/// </summary>
		protected override MediaContentType MediaContentType => MediaContentType.TextFile;

		/// <summary>
		/// Both failure kinds downgrade the item to a warning and clear its contents path; a
		/// password-protected document gets its own message, and every other exception gets the
		/// generic conversion message.
		/// </summary>
		protected override void Process(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			try
			{
				this.ConvertDocumentToAText30(pipelineInstance, groupItem);
			}
			catch (IncorrectPasswordException)
			{
				groupItem.Status = Status.Warning;
				groupItem.ContentsFilePath = null;
				groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__The_document_is_password_protected〳Period〵_This_is_not_currently.UiString());
			}
			catch (Exception)
			{
				groupItem.Status = Status.Warning;
				groupItem.ContentsFilePath = null;
				groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Document_conversion_failed.UiString());
			}
		}

		private void ConvertDocumentToAText30(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			var contentLibrary = new TemporaryContentLibrary();
			// Registered with the pipeline so the temporary files stay available to later steps
			// and are disposed with the pipeline instance.
			pipelineInstance.RegisterDisposable(contentLibrary);

			var tempDirectory = contentLibrary.ContentBaseLocation;
			var mainFileNames = new List<string>();
			// Builds a unique upper-cased GUID file name inside the temporary directory and
			// records the bare name in mainFileNames.
			string MakeTempFilePath(string ext)
			{
				var result = Guid.NewGuid().ToString().ToUpper() + ext;
				mainFileNames.Add(result);
				return Path.Combine(tempDirectory, result);
			}

			// Continue with convert
			var auxiliaryFiles = new List<FileInfo>();
			var sourceFileName = groupItem.RequestedFile.FullName;
			var generatedFileName = string.Empty;

			// Case-insensitive, so ".TXT" also takes the plain-text path, which has no image
			// converter and leaves auxiliaryFiles empty.
			if (groupItem.RequestedFile.Extension.Equals(".txt".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
			{
				var source = new PlainTextSource(FileHelper.ReadAllText(sourceFileName));
				// The target parameters are copied with a valid version id, so the generated
				// document is already versioned.
				source.TargetDocumentParameters = source.TargetDocumentParameters.CopyWithValidVersionId();

				generatedFileName = MakeTempFilePath(".atext3".NlsNeutral());
				using (Stream fileStream = new FileStream(generatedFileName, FileMode.Create, FileAccess.ReadWrite))
				{
					var destination = new BinaryDocumentDestination(fileStream, true);
					source.Emit(new DocumentBuilder(destination));
				}

				groupItem.ContentsFilePath = generatedFileName;
			}
			else
			{
				// Images found during conversion are saved under their content hash plus
				// extension, so identical images share one file; the stream is rewound before
				// copying because hashing may have moved its position.
				var imageDestinationConverter = new LinkedImageDestinationConverter((image, extension) =>
				{
					var imageData = image.ImageData.GetData();
					var fileName = PartialMD5.BytesToHex(PartialMD5.ComputeHash(imageData)) + extension;
					var filePath = Path.Combine(tempDirectory, fileName);
					using (var fileStream = new FileStream(filePath, FileMode.Create))
					{
						imageData.Position = 0;
						imageData.CopyTo(fileStream);
					}
					auxiliaryFiles.Add(new FileInfo(filePath));
					return fileName;
				});

				using (FileStream fileStream = File.OpenRead(sourceFileName))
				{
					// The source file's folder is passed to the reader as its base directory.
					var baseDirectory = Path.GetDirectoryName(sourceFileName);
					var destinationParameters = new BinaryDocumentDestinationParameters
					{
						ImageDestinationConverter = imageDestinationConverter,
					};
					// A fresh version id is set on the source before emitting, in line with the
					// plain-text path.
					var source = new RichTextDocumentSource(fileStream, baseDirectory)
					{
						TargetDocumentVersionId = Guid.NewGuid()
					};
					// Comments are stored from the source before the document is emitted into the
					// output file.
					groupItem.StoreComments(source.Comments);

					generatedFileName = MakeTempFilePath(".atext3".NlsNeutral());
					using (Stream fileStream2 = new FileStream(generatedFileName, FileMode.Create, FileAccess.ReadWrite))
					{
						var destination = new BinaryDocumentDestination(fileStream2, true, destinationParameters);
						((ISource)source).Emit(new DocumentBuilder(destination));
					}

					groupItem.ContentsFilePath = generatedFileName;
				}
			}

			// Uses the inherited CreateSourceMediaAccessor, passing the generated main file and
			// any image files collected by the converter.
			this.CreateSourceMediaAccessor(pipelineInstance, contentLibrary, groupItem, new FileInfo(generatedFileName), auxiliaryFiles.ToArray());

		}
	}
}
