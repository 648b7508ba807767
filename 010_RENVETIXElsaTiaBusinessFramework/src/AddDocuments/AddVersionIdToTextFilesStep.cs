/*
 * Gives accepted text-file items that have no document version id a new one, so later steps see a
 * versioned copy. The source is read once to check its version id and, only if that id is empty,
 * read a second time to rewrite it into a temporary library together with any images. The item's
 * contents path and source media accessor are then replaced so later steps read the rewritten
 * copy. Any failure is turned into a warning on the item rather than stopping the pipeline.
 */
using System.Diagnostics;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using PipelineInstance = RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineInstance<RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.AddDocumentsParameters>;
using Analytics = RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Sources;
using System;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.AddDocuments
{
	using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

	public class AddVersionIdToTextFilesStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
	{
		public override UiString ProgressStatusText => global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Converting_Documents.UiString();

		protected override void Execute(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			if (this.ShouldProcess(groupItem))
				this.Process(pipelineInstance, groupItem);
		}

		/// <summary>
		/// Items that have already failed or been flagged, were not accepted, are not text files,
		/// or have nothing to read are left untouched.
		/// </summary>
		private bool ShouldProcess(IdentifierGroupWorkItem groupItem)
		{
			if (groupItem.Status != Status.None)
				return false;

			if (!groupItem.IsAccepted)
				return false;

			if (groupItem.MediaContentType != MediaContentType.TextFile)
				return false;

			if (groupItem.SourceMediaAccessor == null)
				return false;

			return true;
		}

		/// <summary>
		/// Any exception becomes a warning on this item alone and clears ContentsFilePath, which
		/// also undoes the path set just before the media accessor is built if that later call
		/// throws; the exception is not rethrown, so other items keep going.
		/// </summary>
		private void Process(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			try
			{
				this.EnsureDocumentHasVersionId(pipelineInstance, groupItem);
			}
			catch (Exception)
			{
				groupItem.Status = Status.Warning;
				groupItem.ContentsFilePath = null;
				groupItem.AddError(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Document_conversion_failed.UiString());
			}
		}

		private void EnsureDocumentHasVersionId(PipelineInstance pipelineInstance, IdentifierGroupWorkItem groupItem)
		{
			var mainAccess = groupItem.SourceMediaAccessor.GetMainAccess();
			// The same choice decides both reads below, so the check and the rewrite take the
			// document from the same kind of access.
			var canUseFile = mainAccess.IsWithReadableFileBetterThanWithContentReadStreamDo();

			// Stage 1: Check the initial document version id
			Analytics.Document document = null;
			if (canUseFile)
			{
				mainAccess.WithReadableFileDo(file =>
				{
					document = Analytics.Document.FromStream(file.OpenRead());

				});
			}
			else
			{
				mainAccess.WithContentReadStreamDo(stream =>
				{
					document = Analytics.Document.FromStream(stream);
				});
			}

			// A null document, whether returned by the parser or left because the callback never
			// ran, leaves the item as it is.
			if (document == null)
				return;

			// A non-empty id means the document is already versioned and is kept as it stands;
			// only Guid.Empty goes on to the rewrite.
			if (document.VersionId != Guid.Empty)
				return;

			// Stage 2: Modify the document version ID
			BinaryDocumentSource source = null;

			if (canUseFile)
			{
				// The file's directory is handed to the image loader together with the stream.
				mainAccess.WithReadableFileDo(file =>
				{
					source = BinaryDocumentSource.FromStream(file.OpenRead(), new PathImageLoader(file.DirectoryName));
				});
			}
			else
			{
				mainAccess.WithContentReadStreamDo(stream =>
				{
					// The source is read later at ChangeDocumentVersionId, outside this callback,
					// so the content stream's bytes are first copied into memory; there is no
					// directory to load images from on this path.
					source = BinaryDocumentSource.FromStream(CopyToMemoryStream(stream), NullImageLoader.NoImages);
				});
			}

			var tempLibrary = new TemporaryContentLibrary();
			// Registering with the pipeline ties the temporary files' lifetime to the pipeline
			// instance, not to this method.
			pipelineInstance.RegisterDisposable(tempLibrary);

			var tempDirectory = tempLibrary.ContentBaseLocation;
			var auxiliaryFiles = new List<FileInfo>();
			var parameters = new BinaryDocumentDestinationParameters
			{
				ImageDestinationConverter = new LinkedImageDestinationConverter((image, extension) =>
				{
					var imageData = image.ImageData.GetData();
					var fileName = PartialMD5.BytesToHex(PartialMD5.ComputeHash(imageData)) + extension;
					var filePath = Path.Combine(tempDirectory, fileName);
					using (var fileStream = new FileStream(filePath, FileMode.Create))
					{
						// The hash computation may have moved the stream position, so it is
						// rewound before the bytes are copied out.
						imageData.Position = 0;
						imageData.CopyTo(fileStream);
					}
					auxiliaryFiles.Add(new FileInfo(filePath));
					return fileName;
				})
			};

			// An upper-cased GUID name keeps the main file apart from the hash-named image files
			// in the same directory.
			var mainFile = Path.Combine(tempDirectory, Guid.NewGuid().ToString().ToUpper() + ".atext3".NlsNeutral());
			using (Stream stream = new FileStream(mainFile, FileMode.Create, FileAccess.ReadWrite))
			{
				var destination = new BinaryDocumentDestination(stream, true, parameters);
				// Copies the document from source to destination with a newly generated version id
				// in place of the empty one.
				MetadataChangingSource.ChangeDocumentVersionId(source, destination, Guid.NewGuid());
			}

			groupItem.ContentsFilePath = mainFile;
			CreateSourceMediaAccessor(pipelineInstance, tempLibrary, groupItem, new FileInfo(mainFile), auxiliaryFiles.ToArray());
		}

		private static Stream CopyToMemoryStream(Stream self)
		{
			if (self == null)
				return null;

			var result = new MemoryStream((int)self.Length);
			self.CopyTo(result);
			result.Position = 0;
			return result;
		}

		/// <summary>
		/// Each file path is turned into a handle inside the temporary library; the main file
		/// becomes a private medium for the session's current user, and each image becomes a child
		/// of that medium.
		/// </summary>
		private static void CreateSourceMediaAccessor(PipelineInstance pipelineInstance, TemporaryContentLibrary tempLibrary, IdentifierGroupWorkItem groupItem,
			FileInfo alternativeFile, IReadOnlyCollection<FileInfo> childFiles)
		{
			var alternativeHandle = tempLibrary.Reconcile(alternativeFile.FullName);
			var medium = Medium.ForPrivateUseOn(alternativeHandle, groupItem.MediaContentType,
				pipelineInstance.Parameters.Session.CurrentUser);

			foreach (var childFile in childFiles)
			{
				var child = tempLibrary.Reconcile(childFile.FullName);
				medium.Children.Add(new MediaContentChild(child));
			}

			medium.FileExtension = "atext3".NlsNeutral();
			groupItem.SourceMediaAccessor = new MediaAccessor(tempLibrary, medium);
		}
	}
}
