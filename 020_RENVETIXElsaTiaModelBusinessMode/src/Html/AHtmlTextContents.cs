/*
 * Turns an ISource into an AHTML document held in memory and saves it as a project text medium,
 * with its images as extra components. GetDocumentInformation renders the source once through a
 * DocumentBuilder into an AhtmlDocumentDestination, and each image run becomes a DocumentImage
 * whose temporary name is written into the markup. SaveDocument validates the document, then hands
 * MigrateTextMediumFor three things: the HTML writer, the image import components and a patch
 * callback. It can also build a text lookup table from a fresh serialization. A shared
 * CancelationTest lets each image import stop early and report progress, and the factory method
 * chosen decides whether rendering happens at construction or on first use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Validation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common.Text.Generation;
using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	/// <summary>
	/// Documents that are stored in AHTML format (see class
	/// <see cref="T:RENVETIX.ATLASti.Common.Text.Ahtml.AhtmlDocumentDestination" />).
	/// </summary>
	public class AHtmlTextContents : ITextContents
	{
		#region Fields

		/// <summary>
		/// Supplies emptiness and the rendered document; the two factory methods differ only in
		/// whether these delegates compute on call or return values computed up front.
		/// </summary>
		private readonly SourceAccessFactory SourceAccessor;
		/// <summary>
		/// Null until IsEmpty is first read; it then caches the delegate's answer, so the delegate
		/// runs at most once per instance.
		/// </summary>
		private bool? _IsEmpty;
		/// <summary>
		/// Filled lazily by DocumentInfo, so a single rendering is shared by validation, saving and
		/// the lookup table.
		/// </summary>
		private DocumentInformation _DocumentInfo;

		#endregion

		#region Construction

		/// <summary>
		/// Creates the text contents instance and defers access of source content
		/// to the thread that uses the text contents.
		/// </summary>
		/// <param name="source">
		/// Source to represent as AHTML document. The source instance must be accessible
		/// by the thread that accesses this instance. Cannot be <c>null</c>.
		/// </param>
		/// <returns>
		/// Text contents associated with given source.
		/// </returns>
		[ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
		public static AHtmlTextContents FromThreadSafeSource(
			[RENVETIX.ElsaTia.Common.Since("8.0.0"), NotNull] ISource source
		)
		{
			Contract.RequiresNotNull(source, "source");

			// Both lambdas capture source and run only when IsEmpty or DocumentInfo is first read,
			// so the source is reached on the reading thread, not the creating one.
			SourceAccessFactory sourceAccessFactory = new SourceAccessFactory(
				() => source.IsEmpty(),
				() => GetDocumentInformation(source)
			);
			return new AHtmlTextContents(sourceAccessFactory);
		}

		/// <summary>
		/// Creates the text contents instance and accesses all needed information
		/// at that very moment.
		/// </summary>
		/// <param name="source">
		/// Source to represent as AHTML document. Cannot be <c>null</c>.
		/// </param>
		/// <returns>
		/// Text contents associated with given source.
		/// </returns>
		[ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
		public static AHtmlTextContents FromThreadBoundSource(
			[RENVETIX.ElsaTia.Common.Since("8.2.0"), NotNull] ISource source
		)
		{
			Contract.RequiresNotNull(source, "source");

			// Both values are computed here on the calling thread; the lambdas only return these
			// captured results, so later use never reaches the source.
			bool isEmpty = source.IsEmpty();
			DocumentInformation documentInformation = GetDocumentInformation(source);
			SourceAccessFactory sourceAccessFactory = new SourceAccessFactory(
				() => isEmpty,
				() => documentInformation
			);
			return new AHtmlTextContents(sourceAccessFactory);
		}

		private AHtmlTextContents([NotNull] SourceAccessFactory sourceAccessor)
		{
			SourceAccessor = sourceAccessor;
		}

		#endregion

		#region Source information

		[ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
		private static DocumentInformation GetDocumentInformation([NotNull] ISource source)
		{
			List <DocumentImage> documentImages = new List<DocumentImage>();
			// The converter calls this for each image run found while rendering. It records the
			// image data and extension and returns a unique temporary name (a GUID plus the
			// extension), which PatchImage later looks for in img src attributes.
			LinkedImageDestinationConverter.SaveImageDataDelegate saveImageData = delegate(IImageRun image, string extension)
				{
					DocumentImage documentImage = new DocumentImage(image.ImageData, extension);
					documentImages.Add(documentImage);
					return documentImage.TempImageName;
				};
			AhtmlDocumentDestination destinationDecorator = new AhtmlDocumentDestination(
				new AhtmlDocumentDestinationParameters
				{
					ImageDestinationConverter = new LinkedImageDestinationConverter(saveImageData),
					OutputEmbeddedCharacterStyles = true
				}
			);
			DocumentBuilder documentBuilder = new DocumentBuilder(destinationDecorator);
			// Emitting drives the builder, which pushes the content into the AHTML destination;
			// GetDocument returns the finished tree only after this.
			source.Emit(documentBuilder);
			IHtmlDocument htmlDocument = destinationDecorator.GetDocument();
			return new DocumentInformation(source, htmlDocument, documentImages);
		}

		#endregion

		#region Properties

		public bool IsEmpty
		{
			get
			{
				if (!_IsEmpty.HasValue)
					_IsEmpty = SourceAccessor.IsEmpty();
				return _IsEmpty.Value;
			}
		}

		private DocumentInformation DocumentInfo
		{
			get
			{
				// A null result from the delegate is not cached, so the next read calls it again.
				if (_DocumentInfo == null)
					_DocumentInfo = SourceAccessor.GetDocumentInformation();
				return _DocumentInfo;
			}
		}

		#endregion

		#region ITextContents implementation

		[ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
		Medium ITextContents.Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			ITextLookupTable lookupTable;
			// true asks for a lookup table; the medium and the table are both passed on, and
			// either can be null when saving was canceled or migration returned no accessor.
			Medium medium = SaveDocument(session, workUnit, true, out lookupTable);
			return Extensions.CreateAndSaveTextLookupTable(medium, lookupTable, session, workUnit);
		}

        [ResourceConsumption(ResourceScope.Machine | ResourceScope.Private, ResourceScope.Machine)]
		private Medium SaveDocument(
            [NotNull] ProjectSession session,
			[NotNull] WorkUnit workUnit,
			bool createLookupTable,
			[CanBeNull] out ITextLookupTable lookupTable
		)
		{
			lookupTable = null;
			// The progress range is the image count, because each DocumentImage.Import advances it
			// by one; for example, two images give a range of 0 to 2.
			CancelationTest cancelationTest = new CancelationTest(workUnit, DocumentInfo.Images.Count);
			// Validation runs before anything is written to the project; an invalid document
			// throws here.
			ValidateDocument(DocumentInfo.Document);
			if (cancelationTest.CheckCancel())
				return null;

			// Images receive the test only now, because their Import methods run inside the
			// migration below and must see a cancel requested during it.
			DocumentInfo.SetCancelationTest(cancelationTest);
			// The main component serializes the document as html and each image supplies its own
			// component. PatchDocument is passed so that img src values can be rewritten to the
			// stored component names.
			MediaAccessor mediaAccessor = MigrateMediumAction.MigrateTextMediumFor(session, workUnit, false,
				new MediaImportComponent(
					stream => AhtmlDocumentDestination.SaveDocument(DocumentInfo.Document, stream),
					"html".NlsNeutral()
				),
				null,
				DocumentInfo.Images.Select(i => i.MediaImportComponent).ToArray(),
				DocumentInfo.PatchDocument
			);
			// A cancel seen during migration wins over any returned medium, so the caller gets
			// null.
			if (cancelationTest.IsCanceled)
				return null;
			if (mediaAccessor == null)
				return null;

			if (createLookupTable)
			{
				// Serializes the document anew into memory on every call and rewinds to position 0
				// so the consumer reads from the start; the stream is disposed once the action
				// returns.
				Action<Action<Stream>> streamMethod = action =>
					{
						using (MemoryStream tempStream = new MemoryStream())
						{
							AhtmlDocumentDestination.SaveDocument(DocumentInfo.Document, tempStream);
							tempStream.Position = 0;
							action(tempStream);
						}
					};
				var accessor = new StreamDocumentContentAccessor(
					streamMethod,
					session.ApplicationSession.Id,
					session.Id,
					session.Project.Id,
					mediaAccessor.Medium.Id
				)
				{
					Tag = DocumentInfo.Document
				};
				lookupTable = ApplicationServices.GetService<GenerateTextLookupTable>()(accessor);
			}
			return mediaAccessor.Medium;
		}

		/// <summary>
		/// Returns only when AhtmlValidator reports no errors. Otherwise it writes the document to
		/// a .html file under the common application data folder, plus the errors one per line to a
		/// .txt file when there are any, and then throws. Any failure while writing these files is
		/// swallowed, so the throw at the end is always reached.
		/// </summary>
		[ResourceConsumption(ResourceScope.Machine | ResourceScope.Private, ResourceScope.Private)]
		private void ValidateDocument([CanBeNull] IHtmlDocument htmlDocument)
		{
			DocumentValidationError[] validationErrors = null;
			if (htmlDocument != null || htmlDocument.ReadyState == DocumentReadyState.Complete)
			{
				validationErrors = AhtmlValidator.ValidateDocument(htmlDocument);
				if (validationErrors == null || validationErrors.Length == 0)
					return;
			}
			try
			{
				string publicFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				publicFolderPath = Path.Combine(
					publicFolderPath,
					"Northwind Labs".NlsNeutral(),
					"ATLASti.8".NlsNeutral(),
					"AHTML".NlsNeutral()
				);
				Directory.CreateDirectory(publicFolderPath);

				// Base file name without extension, made of the user name, the local time to the
				// second and a GUID, so each dump gets its own name; .html and .txt are appended
				// below.
				string fileMask = Path.Combine(publicFolderPath, string.Format(
					"{0}_{1:yyyy}{1:MM}{1:dd}_{1:HH}{1:mm}{1:ss}_{2}".NlsNeutral(),
					Environment.UserName,
					DateTime.Now,
					Guid.NewGuid()
				));

				using (FileStream stream = File.Create(fileMask + ".html".NlsNeutral()))
				{
					AhtmlDocumentDestination.SaveDocument(htmlDocument, stream);
				}
				if (validationErrors != null && validationErrors.Length != 0)
				{
					string exceptions = string.Join(
						"\r\n".NlsNeutral(),
						validationErrors.Select(e => e.ToString())
					);
					File.WriteAllText(fileMask + ".txt".NlsNeutral(), exceptions);
				}
			}
			catch (Exception)
			{
			}
			throw new Exception("We produced an illegal AHTML code. Bad!".NlsNeutral());
		}

		#endregion

		#region Auxiliary types

		/// <summary>
		/// Pair of delegates standing in for the source, built by the two factory methods.
		/// </summary>
		private class SourceAccessFactory
		{
			public readonly Func<bool> IsEmpty;
			public readonly Func<DocumentInformation> GetDocumentInformation;

			public SourceAccessFactory(
				Func<bool> isEmpty,
				Func<DocumentInformation> getDocument
			)
			{
				IsEmpty = isEmpty;
				GetDocumentInformation = getDocument;
			}
		}

		/// <summary>
		/// Result of one rendering: the AHTML tree plus the images collected while producing it.
		/// </summary>
		private class DocumentInformation
		{
			private readonly ISource Source;
			public readonly IHtmlDocument Document;
			public readonly IReadOnlyList<DocumentImage> Images;

			public DocumentInformation(
				ISource source,
				IHtmlDocument document,
				IReadOnlyList<DocumentImage> images
			)
			{
				// The source reference is kept only when there are images; with zero images Source
				// stays null.
				Source = images.Count != 0 ?
					source :
					null;
				Document = document;
				Images = images;
			}

			[ResourceConsumption(ResourceScope.Private)]
			public void SetCancelationTest(CancelationTest cancelationTest)
			{
				foreach (DocumentImage docImage in Images)
					docImage.CancelationTest = cancelationTest;
			}

			[ResourceConsumption(ResourceScope.Machine, ResourceScope.Private)]
			public void PatchDocument()
			{
				// The img elements are collected once and shared by every image's search.
				IHtmlImageElement[] images = Document.QuerySelectorAll<IHtmlImageElement>(TagNames.Img).ToArray();
				foreach (DocumentImage docImage in Images)
					docImage.PatchImage(images);
			}
		}

		private class DocumentImage
		{
			public readonly string Extension;
			public readonly String TempImageName;
			public readonly ImageData ImageData;
			public readonly MediaImportComponent MediaImportComponent;
			public CancelationTest CancelationTest;

			public DocumentImage(ImageData imageData, string extension)
			{
				ImageData = imageData;
				Extension = extension;
				// The GUID-based name keeps each image's placeholder src distinct within the
				// document.
				TempImageName = Guid.NewGuid().ToString() + extension;
				MediaImportComponent = new MediaImportComponent(Import, Extension);
			}

			[ResourceConsumption(ResourceScope.Machine, ResourceScope.Machine)]
			private void Import(Stream outputStream)
			{
				// A cancel before copying leaves outputStream empty and skips the progress step.
				if (CancelationTest != null)
				{
					if (CancelationTest.CheckCancel())
						return;
				}
				using (Stream imageStream = ImageData.GetData())
				{
					imageStream.CopyTo(outputStream);
				}
				if (CancelationTest != null)
					CancelationTest.ProgressNext();
			}

			[ResourceConsumption(ResourceScope.Machine)]
			public void PatchImage(IEnumerable<IHtmlImageElement> images)
			{
				// Only the first img whose src matches the temporary name, ignoring case, is
				// changed; if none matches, the document is left as it is.
				IHtmlImageElement image = images.FirstOrDefault(
					i => string.Equals(i.GetAttribute(AttributeNames.Src), TempImageName, StringComparison.OrdinalIgnoreCase)
				);
				if (image == null)
					return;

				// The src becomes the component name taken from the import component's read
				// accessor.
				string url = MediaImportComponent.ReadAccessor.GetComponentName();
				image.SetAttribute(AttributeNames.Src, url);
			}
		}

		/// <summary>
		/// Cancellation and progress for one save. It is active only when the work unit is an
		/// AsyncWorkUnit with a client; otherwise CheckCancel always returns false and ProgressNext
		/// does nothing.
		/// </summary>
		private class CancelationTest
		{
			public readonly RENVETIX.ElsaTia.Common.Async.IWorkClient WorkClient;

			public bool IsCanceled { get; private set; }

			public CancelationTest(RENVETIX.ElsaTia.Model.Core.WorkUnit workUnit, int progressCount)
			{
				WorkClient = (workUnit as AsyncWorkUnit)?.AsyncClient;
				if (WorkClient != null)
				{
					// Cancel is enabled only where the client supports it, and progress starts at
					// 0 of progressCount.
					if (WorkClient.IsCancelable)
						WorkClient.IsCancelEnabled = true;
					WorkClient.SetProgress(0, progressCount, 0);
				}
			}

			[ResourceConsumption(ResourceScope.Machine)]
			public bool CheckCancel()
			{
				// Once canceled, the flag stays set, so later checks return true without asking
				// the client.
				if (IsCanceled)
					return true;

				if (WorkClient == null)
					return false;

				if (WorkClient.IsCanceled)
					IsCanceled = true;
				return IsCanceled;
			}

			[ResourceConsumption(ResourceScope.Machine)]
			public void ProgressNext()
			{
				if (WorkClient != null)
				{
					// Advances by one from the client's current value, so N completed imports add
					// N.
					double value = WorkClient.ProgressValue;
					WorkClient.SetProgress(value + 1);
				}
			}
		}

		#endregion
	}
}
