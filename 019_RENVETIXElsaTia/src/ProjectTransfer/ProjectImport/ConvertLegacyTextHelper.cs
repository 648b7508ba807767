/*
 * Turns a legacy text source, either plain linked text or RTF, into an RtfXntoml medium held in a
 * temporary content library. Construction settles the media type, sniffing the content for RTF
 * when no type is given, and prepares an empty temp folder. That folder is the library base
 * location or a GUID-named subfolder of it. Convert copies the source under a matching extension
 * and runs the Rtf2Html conversion service into that folder. It then registers the result as a
 * medium, with the other temp files as children and a "lookup" file as a metadata attachment.
 * IsolateParagraphLookupTable later detaches that attachment, and DeleteTempSubDirectory removes
 * the subfolder.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter;
using Rtf2HtmlConversionService = RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html.ConversionService;


namespace RENVETIX.ElsaTia.ProjectTransfer.ProjectImport
{
	public class ConvertLegacyTextHelper
	{

		#region Defaults for Text Handling


		/// <summary>
		/// Identifies the paragraph lookup-table attachment; set in the static constructor and
		/// shared by the code that adds the attachment and the code that detaches it.
		/// </summary>
		public static readonly MediaAttachmentDescriptor LookupTableAttachmentDescriptor;
		#endregion

		#region Interface



		/// <summary>
		/// Bundles the conversion inputs; the helper keeps one instance in Parameters and reads it
		/// throughout conversion.
		/// </summary>
		public class ConvertLegacyTextParameters
		{

			public IContentReadAccess SourceAccessor;
			public TemporaryContentLibrary TempLib;
			public MediaContentType MediaType;
			public string DesiredMediaName;
			public User DesiredMediaOwner;
			public Guid? DesiredMediaGuid;
			public Encoding Encoding;
			public bool UseVersion3RichEditControl;

			public ConvertLegacyTextParameters(IContentReadAccess sourceAccessor, TemporaryContentLibrary tempLib)
			{
				SourceAccessor = sourceAccessor;
				TempLib = tempLib;
			}
			public ConvertLegacyTextParameters(IContentReadAccess sourceAccessor, MediaContentType mediaType, TemporaryContentLibrary tempLib) : this(sourceAccessor, tempLib)
			{
				MediaType = mediaType;
			}
		}


		ConvertLegacyTextParameters Parameters;

		#endregion


		#region CTORs



		/// <summary>
		/// Prepares the temp folder at once, so TempSubDirectoryName is fixed before Convert runs
		/// and calls EnsureEmptyTempFolder again.
		/// </summary>
		private ConvertLegacyTextHelper(ConvertLegacyTextParameters parameters)
		{
			Parameters = parameters;
			EnsureEmptyTempFolder();


		}


		//= Used for Text: legacy (idon't know) / Richt text files / linked text files
		public ConvertLegacyTextHelper(IContentReadAccess sourceAccessor, TemporaryContentLibrary tempLib, bool useVersion3RichEditControl, MediaContentType mediaType = default(MediaContentType), Encoding sourceEncoding = null, bool validatePlainTextTypeAnyway = false) : this(sourceAccessor, mediaType, tempLib, true, true)
		{
			// The chained constructor has already stored sourceEncoding; here a null encoding
			// falls back to Encoding.Default.
			Parameters.Encoding = sourceEncoding ?? Encoding.Default;
			Parameters.UseVersion3RichEditControl = useVersion3RichEditControl;

			// An explicit media type is kept as given unless validatePlainTextTypeAnyway forces
			// the content check below.
			if (Parameters.MediaType != default(MediaContentType) && !validatePlainTextTypeAnyway)
			{
				return;
			}

			var isRtf = false;
			// Reads the content to detect RTF; anything not recognised as RTF is treated as
			// LinkedText.
			sourceAccessor.WithContentReadStreamDo(contentStream =>
			{
				isRtf = RtfDetector.IsExpectedFormat(contentStream);

			});
			Parameters.MediaType = isRtf ? MediaContentType.RtfPlainText : MediaContentType.LinkedText;


		}


		public ConvertLegacyTextHelper(IContentReadAccess sourceAccessor, MediaContentType mediaType, TemporaryContentLibrary tempLib, bool preferRtfConverter = true, bool tryRtfConverter = true, Encoding sourceEncoding = null) : this(new ConvertLegacyTextParameters(sourceAccessor, mediaType, tempLib))
		{

			// On this path a null sourceEncoding stays null, unlike the other public constructor.
			Parameters.Encoding = sourceEncoding;
		}
		#endregion








		/// <summary>
		/// Returns null if no medium was produced; a failed conversion surfaces as an exception
		/// from the converter step.
		/// </summary>
		public MediaAccessor Convert()
		{
			return TryConvertUsingRtf2AHtmlConverter();

		}






		private MediaAccessor TryConvertUsingRtf2AHtmlConverter()
		{
			var tempPath = EnsureEmptyTempFolder();
			Medium tempMedium = null;
			Parameters.SourceAccessor.WithReadableFileDo(sourceFile =>
			{


				var sourceFileName = sourceFile.FullName;
				var targetFileName = string.Empty;

				// Only LinkedText and RtfPlainText get a target name; for any other media type
				// targetFileName stays empty and no copy is made.
				switch (Parameters.MediaType)
				{
					case MediaContentType.LinkedText:
						{
							targetFileName = Path.ChangeExtension(sourceFileName, "txt".NlsNeutral());
							break;
						}
					case MediaContentType.RtfPlainText:
						{
							targetFileName = Path.ChangeExtension(sourceFileName, "rtf".NlsNeutral());
							break;
						}
				}

				// Copies only when the extension actually changes, e.g. "a.dat" becomes "a.rtf";
				// File.Copy without overwrite throws if that target already exists.
				if (!string.IsNullOrEmpty(targetFileName) && !sourceFileName.Equals(targetFileName, StringComparison.OrdinalIgnoreCase))
				{
					File.Copy(sourceFileName, targetFileName);
				}

				using (var converter = new Rtf2HtmlConversionService(tempPath, Parameters.UseVersion3RichEditControl))
				{
					ConverterInputFileName = targetFileName;
					var result = converter.Convert(targetFileName);
					// An empty result means failure; the converter's ErrorMessage is appended to
					// the message when it has one.
					if (string.IsNullOrEmpty(result))
					{
						var message = converter.ErrorMessage;
						message = string.IsNullOrEmpty(message) ? "Conversion Failed".NlsNeutral() : string.Format("Conversion Failed: {0}".NlsNeutral(), message);
						throw new Exception(message);
					}


					// The converter may leave a paragraph lookup file named "lookup" in the temp
					// path; it is excluded from the children and attached separately below.
					var ancilliaryFilename = System.IO.Path.Combine(tempPath, "lookup".NlsNeutral());


					// The converter result is reconciled as a file name into the temp library,
					// inside the subfolder when one is in use.
					var tempMediaContentHandle = GetTempMediaContentHandle(result);
					var resultFile = new FileInfo(Parameters.TempLib.GetContentFilename(tempMediaContentHandle));


					tempMedium = Medium.ForPrivateUseOn(tempMediaContentHandle, MediaContentType.RtfXntoml, null);

					// Every other file the conversion left in the temp folder becomes a child of
					// the medium.
					AddAdditionalFilesAsChildsToMedium(tempMedium, resultFile, new[] { ancilliaryFilename });




					// The lookup attachment is added only when the converter actually wrote the
					// file.
					if (new FileInfo(ancilliaryFilename).Exists)
					{
						tempMedium.Attachments.Add(new MediaContentAttachment(LookupTableAttachmentDescriptor, GetTempMediaContentHandle(ancilliaryFilename)));
					}
				}

			});

			return ConsolidateMedium(tempMedium, true);

		}




		/// <summary>
		/// A null medium yields null; otherwise the medium is wrapped in an accessor over the temp
		/// library and UsedRtfConverter records which path produced it.
		/// </summary>
		private MediaAccessor ConsolidateMedium(Medium tempMedium, bool forRtf2AHtmlConverter, Action additionalFailureAction = null)
		{
			if (tempMedium == null)
			{
				return null;
			}

			var result = new MediaAccessor(TempLib, tempMedium);

			if (result == null)
			{

				DeleteTempSubDirectory();
				if (additionalFailureAction != null)
				{
					additionalFailureAction();
					return result;
				}
			}
			else
			{
				UsedRtfConverter = forRtf2AHtmlConverter;
			}



			return result;
		}


		public bool UsedRtfConverter { get; private set; }

		private string ConverterInputFileName;
		private string TempSubDirectoryName;

		/// <summary>
		/// The base location of the temp library, or that location combined with the subfolder name
		/// when a subfolder is in use.
		/// </summary>
		public string TempContentBaseLocation
		{
			get
			{
				var result = TempLib.ContentBaseLocation;

				if (string.IsNullOrEmpty(TempSubDirectoryName))
				{
					return result;
				}

				return Path.Combine(result, TempSubDirectoryName);
			}
		}



		/// <summary>
		/// Only the first entry of excludedFileNames is kept, alongside the target file's full
		/// name; matching ignores case.
		/// </summary>
		private void AddAdditionalFilesAsChildsToMedium(Medium tempMedium, FileInfo targetFile, string[] excludedFileNames = null)
		{
			if (excludedFileNames == null || excludedFileNames.Length == 0)
			{
				excludedFileNames = new[] { targetFile.FullName };
			}
			else
			{
				excludedFileNames = new[] { targetFile.FullName, excludedFileNames[0] };
			}

			tempMedium.Children.AddRange(
					AllTempFileNames()
					.Where(childName => !excludedFileNames.Any(excluded => excluded.Equals(childName, StringComparison.OrdinalIgnoreCase)))
					.Select(childName => new MediaContentChild(GetTempMediaContentHandle(childName)))
				);
		}






		private TemporaryContentLibrary TempLib
		{
			get
			{
				return Parameters.TempLib;
			}
		}


		/// <summary>
		/// Returns null when the medium has no lookup attachment. Otherwise it captures the read
		/// accessor handed to the callback and removes the attachment, so the table travels
		/// separately from the medium.
		/// </summary>
		public static IContentReadAccess IsolateParagraphLookupTable(MediaAccessor mediaAccessor)
		{
			var lookupTable = mediaAccessor.Medium.ExistingAttachment(LookupTableAttachmentDescriptor);
			if (lookupTable == null)
			{
				return null;
			}

			IContentReadAccess attachmentReadAccessor = null;
			mediaAccessor.WithAccessToAttachmentDo(LookupTableAttachmentDescriptor, readAccessor =>
			{
				attachmentReadAccessor = readAccessor;

			});
			mediaAccessor.Medium.Attachments.Remove(lookupTable);

			return attachmentReadAccessor;
		}


		/// <summary>
		/// Decides the temp folder only once, while TempSubDirectoryName is null. An empty name
		/// means the base folder is used directly. A 32-hex-digit GUID subfolder is created when
		/// the base folder already holds files or is the user temp folder.
		/// </summary>
		private string EnsureEmptyTempFolder()
		{
			if (TempSubDirectoryName == null)

			{
				TempSubDirectoryName = string.Empty;

				var tempFolder = new DirectoryInfo(TempLib.ContentBaseLocation);
				if (tempFolder.EnumerateFiles().Any() || tempFolder.FullName.Equals(FolderManager.Current.SpecialFolderUserTemp(false)))
				{
					TempSubDirectoryName = Guid.NewGuid().ToString("N".NlsNeutral());
					tempFolder = tempFolder.CreateSubdirectory(TempSubDirectoryName);
				}

			}

			return TempContentBaseLocation;
		}

		/// <summary>
		/// Does nothing when no subfolder is used. The names are reset before the recursive delete,
		/// so a later EnsureEmptyTempFolder decides the folder afresh.
		/// </summary>
		public void DeleteTempSubDirectory()
		{
			if (string.IsNullOrEmpty(TempSubDirectoryName))
			{
				return;
			}

			var directory = new DirectoryInfo(TempContentBaseLocation);
			TempSubDirectoryName = null;
			ConverterInputFileName = null;

			directory.Delete(true);
		}

		/// <summary>
		/// Routes the reconcile into the subfolder when one exists, so handles match where the
		/// converter wrote its files.
		/// </summary>
		MediaContentHandle GetTempMediaContentHandle(string fileName)
		{
			if (!string.IsNullOrEmpty(TempSubDirectoryName))
			{
				return TempLib.ReconcileIn(TempSubDirectoryName, fileName);
			}
			return TempLib.Reconcile(fileName);
		}



		/// <summary>
		/// Lists the files in the subfolder when one is in use, otherwise the files in the whole
		/// temp library.
		/// </summary>
		private string[] AllTempFileNames()
		{
			if (!string.IsNullOrEmpty(TempSubDirectoryName))
			{
				return TempLib.AllFilenamesIn(TempSubDirectoryName);
			}
			return TempLib.AllFilenames();
		}


		static ConvertLegacyTextHelper()
		{
			LookupTableAttachmentDescriptor = new MediaAttachmentDescriptor(MediaContentAttachmentCategoy.MetaData, "RtfParaLUT".NlsNeutral());
		}
	}
}
