#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;

using Gs = RENVETIX.ElsaTia.Common.StringExtensions;
using AsposeConversionService = RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter.ConversionService;
using Rtf2HtmlConversionService = RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html.ConversionService;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using TextLookupTableServices = RENVETIX.ElsaTia.Model.Text.TextLookupTableServices;

namespace RENVETIX.ElsaTia.ProjectTransfer.ProjectImport
{
        #region public class ConvertTextHelper

    public class ConvertTextHelper
    {
        public class ConvertTextParameters
        {
            #region public properties

            public IContentReadAccess SourceAccessor
                   ;

            public TemporaryContentLibrary TempLib
                   ;

            public Encoding Encoding
                   ;

            public MediaContentType MediaType = MediaContentType.Unknown
                   ;

            public string DesiredMediaName = null
                   ;

            public User DesiredMediaOwner = null
                   ;

            public Guid? DesiredMediaGuid = null
                   ;

            public bool UseVersion3RichEditControl = false
                   ;

            public bool PreferRtfConverter = true
                   ;

            public bool TryAsposeConverter
                   = true;

            public bool TryRtfConverter
                   = true
                   ;

            #endregion public properties

            #region constructor

            public ConvertTextParameters(IContentReadAccess sourceAccessor, TemporaryContentLibrary tempLib)
            {
                this.SourceAccessor = sourceAccessor;
                this.TempLib = tempLib;
            }
            public ConvertTextParameters(IContentReadAccess sourceAccessor, MediaContentType mediaType, TemporaryContentLibrary tempLib)
                : this(sourceAccessor, tempLib)
            {
                this.MediaType = mediaType;
            }

            #endregion constructor

            #region public methods

            internal bool MayBeConvertedByRtfConverter()
            {
                if (!TryRtfConverter)
                    return false;

                // Only PlainText and RichText are accepted; Unknown always fails this check.
                return new MediaContentType[] {
                    MediaContentType.PlainText
                  , MediaContentType.RichText }
                  .Any(t => t == MediaType);
            }

            #endregion public methods
        }

        public static readonly MediaAttachmentDescriptor LookupTableAttachmentDescriptor
                             = new MediaAttachmentDescriptor(MediaContentAttachmentCategoy.RtfLut, "RtfParaLUT".NlsNeutral());

        TemporaryContentLibrary TempLib { get { return Parameters.TempLib; } }

        ConvertTextParameters Parameters;

        #region public properties

        /// <summary>
        /// '<c>true</c>' if convertion of rtf content was successful'.
        /// </summary>
        public bool UsedRtfConverter
                    { get; private set; }

        /// <summary>
        /// '<c>true</c>' if RTF failed and nevertheless Aspode converter was succesfully used'.
        /// </summary>
        public bool UsedAsposeConverter
        { get { return TriedAsposeConverter && !UsedRtfConverter; } }

        /// <summary>
        /// '<c>true</c>' if Aspode converter was tried and failed'.
        /// </summary>
        public bool AsposeConverterFailed
        {
            // Reports true only after Aspose was actually tried, so a stale flag cannot leak.
            get { return TriedAsposeConverter && _AsposeConverterFailed; }
            private set { _AsposeConverterFailed = value; }
        }

        /// <summary>
        /// An empty temp folder, only used by ASPOSE to avoid side effects.
        /// </summary>
        public string TempContentBaseLocation
        {
            get
            {
                var baseLoc = TempLib.ContentBaseLocation;
                // With no subdirectory chosen, the library root is used as is.
                return String.IsNullOrEmpty(TempSubDirectoryName)
                     ? baseLoc
                     : Path.Combine(baseLoc, TempSubDirectoryName);
            }
        }

        #endregion public properties
        #region private properties

        string ConverterInputFileName = null;

        bool _AsposeConverterFailed = false;

        public bool TriedRtfConverter = false;

        public bool TriedAsposeConverter = false;

        #endregion private properties

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ConvertTextHelper"/> class.
        /// </summary>
        /// <param name="parameters">The <see cref="T:ConvertTextParameters"/>.</param>
        public ConvertTextHelper(ConvertTextParameters parameters)
        {
            this.Parameters = parameters;
            this.EnsureEmptyTempFolder();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConvertTextHelper"/> class.
        /// </summary>
        /// <param name="sourceAccessor">The source accessor.</param>
        /// <param name="tempLib">The temp library.</param>
        public ConvertTextHelper(IContentReadAccess sourceAccessor, TemporaryContentLibrary tempLib)
            : this(sourceAccessor
                 , MediaContentType.Unknown
                 , tempLib
                 , preferRtfConverter: false
                 , tryRtfConverter: false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConvertTextHelper"/> class.
        /// </summary>
        /// <param name="sourceAccessor">The source accessor.</param>
        /// <param name="tempLib">The temp library.</param>
        /// <param name="useVersion3RichEditControl">if set to <c>true</c> use version3 rich edit control.</param>
        public ConvertTextHelper(IContentReadAccess sourceAccessor, TemporaryContentLibrary tempLib, bool useVersion3RichEditControl,
            MediaContentType mediaType = MediaContentType.Unknown, Encoding sourceEncoding = null, bool validatePlainTextTypeAnyway=false)
            : this(sourceAccessor
                  , mediaType, tempLib
                  , preferRtfConverter: true)
        {
            // This overload runs the RTF converter only; Aspose is never tried.
            Parameters.TryAsposeConverter = false;
            Parameters.UseVersion3RichEditControl = useVersion3RichEditControl;
            // A missing encoding falls back to the system default ANSI code page.
            Parameters.Encoding = sourceEncoding ?? Encoding.Default;

            // The type is detected by sniffing the content for RTF; anything not recognised is
            // treated as plain text.
            if (Parameters.MediaType == MediaContentType.Unknown || validatePlainTextTypeAnyway)
            {
                // check MediaType
                var isRtf = false;
                // Detection reads the stream once, through the callback.
                sourceAccessor.WithContentReadStreamDo((contentStream) => isRtf = RtfDetector.IsExpectedFormat(contentStream));

                Parameters.MediaType = isRtf ? MediaContentType.RichText : MediaContentType.PlainText;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConvertTextHelper"/> class.
        /// </summary>
        /// <param name="sourceAccessor">The source accessor.</param>
        /// <param name="tempLib">The temp lib.</param>
        /// <param name="sourceEncoding">The optional source file encoding.</param>
        public ConvertTextHelper(IContentReadAccess sourceAccessor, MediaContentType mediaType, TemporaryContentLibrary tempLib,
                                   bool preferRtfConverter = true, bool tryRtfConverter = true, Encoding sourceEncoding = null)
           : this(new ConvertTextParameters(sourceAccessor,mediaType, tempLib))
        {
            Parameters.PreferRtfConverter = preferRtfConverter;
            Parameters.TryRtfConverter = tryRtfConverter;
            // Unlike the other overload, a null encoding stays null here.
            Parameters.Encoding = sourceEncoding;
        }

        #endregion constructor

        /// <summary>
        /// CONVERTS  TO HTML.
        /// </summary>
        /// <returns>
        /// A <see cref="MediaAccessor"/> holding the html data within a <see cref="Medium"/>.
        /// </returns>
        public MediaAccessor Convert()
        {
            MediaAccessor targetAccessor = null;

            // The RTF converter runs first only when preferred and the media type is PlainText or
            // RichText; otherwise Aspose gets the first attempt and RTF is kept as a fallback.
            if (Parameters.PreferRtfConverter && Parameters.MayBeConvertedByRtfConverter())
                targetAccessor = TryConvertUsingRtf2AHtmlConverter();

            if(targetAccessor==null
               && Parameters.TryAsposeConverter)
                targetAccessor = TryConvertUsingAsposeConverter();

            // Fallback path: when RTF was not preferred (so never tried) and Aspose is disabled or
            // returned null, RTF still gets one attempt. TriedRtfConverter prevents a second RTF
            // run after a preferred RTF attempt already failed.
            if (targetAccessor == null
                && !TriedRtfConverter && Parameters.MayBeConvertedByRtfConverter()
                )
                targetAccessor =TryConvertUsingRtf2AHtmlConverter();

            // Null means every enabled converter failed or none applied, for example an Unknown
            // media type with Aspose disabled.
            return targetAccessor;
        }

        #region TryConvertUsingRtf2AHtmlConverter

        MediaAccessor TryConvertUsingRtf2AHtmlConverter()
        {
            // Set before any work so that Convert never retries RTF, even if this attempt throws.
            TriedRtfConverter = true;

            // Each attempt starts from the temp folder; a failed earlier attempt deletes its
            // subdirectory, so this call may create a fresh one.
            var tempPath = EnsureEmptyTempFolder();

            var tempMedium = null as Medium;
            Parameters.SourceAccessor.WithReadableFileDo((sourceFile) =>
            {
                        var oldSourcePath = sourceFile.FullName;
                        string newSourcePath = String.Empty;

                        // The converter input is a copy whose extension matches the media type.
                        // Unknown or other types leave the path empty, so the converter is called
                        // with an empty name.
                        switch (Parameters.MediaType)
                        {
                            case MediaContentType.PlainText:
                                newSourcePath = Path.ChangeExtension(oldSourcePath, ("txt".NlsNeutral()));
                                break;
                            case MediaContentType.RichText:
                                newSourcePath = Path.ChangeExtension(oldSourcePath, ("rtf".NlsNeutral()));
                                break;
                        }
                        // Copy only when the extension actually changes. File.Copy throws if the
                        // target already exists, for example from an earlier attempt on the same
                        // source.
                        if (!String.IsNullOrEmpty(newSourcePath)
                            && !oldSourcePath.Equals(newSourcePath, StringComparison.OrdinalIgnoreCase))
                            File.Copy(oldSourcePath, newSourcePath);

                using (var converter = new Rtf2HtmlConversionService(tempPath, Parameters.UseVersion3RichEditControl))
                {
                    // Remembered so a later failure log can attach the exact file the converter
                    // read.
                    ConverterInputFileName = newSourcePath;
                    var tempTargetFileName = converter.Convert(newSourcePath);
                    if (String.IsNullOrEmpty(tempTargetFileName))
                    {
                        var failMessage = converter.ErrorMessage;

                        if (String.IsNullOrEmpty(failMessage))
                            failMessage = "Conversion Failed".NlsNeutral();
                        else
                            failMessage = string.Format("Conversion Failed: {0}".NlsNeutral(), failMessage);

                        // An empty result name means failure; the exception leaves this method
                        // without a medium, and the caller has to handle it.
                        throw new Exception(failMessage);
                    }

                    // The converter may write a paragraph lookup file next to its output. It is
                    // excluded from the children below and attached separately when it exists.
                    var lookupFilename = Path.Combine(tempPath, "lookup".NlsNeutral());

                    var targetHandle = GetTempMediaContentHandle(tempTargetFileName);
                    var targetFile = new FileInfo(TempLib.GetContentFilename(targetHandle));
                    tempMedium = Medium.ForPrivateUseOn(targetHandle
                                                                    , MediaContentType.AHtml
                                                                    , owner: null);
                    AddAdditionalFilesAsChildsToMedium(tempMedium
                                                       , targetFile
                                                       , new string[] { lookupFilename }
                                                       );

                    var lookupFile = new FileInfo(lookupFilename);
                    if (lookupFile.Exists)
                        tempMedium.Attachments.Add(new MediaContentAttachment(LookupTableAttachmentDescriptor, GetTempMediaContentHandle(lookupFilename)));
                }
            });

            // A null medium yields null here; otherwise success still depends on building the text
            // lookup table.
            return ConsolidateMedium(tempMedium, forRtf: true);
        }

        /// <summary>
        /// Consolidates the medium, returning a <seealso cref="MediaAccessor"/>
        /// that is based on one of the converters result svrs. In case of success 
        /// the corresponding <see cref="UsedRtfConverter"/> or <see cref="UsedAsposeConverter"/>
        /// property will indicate the converter which succeeded. The property <see cref="TempContentBaseLocation" />
        /// references the temp folder used for the convertion.
        /// </summary>
        /// <param name="tempMedium">The temp media.</param>
        /// <param name="forRtf">if set to <c>true</c> [for RTF].</param>
        /// <returns></returns>
        public MediaAccessor ConsolidateMedium(Medium tempMedium, bool forRtf, Action additionalFailureAction = null)
        {
            // Null input means the converter produced nothing; no failure flags are set in that
            // case.
            if (tempMedium == null) return null;

            var targetAccessor
                       = new MediaAccessor(TempLib, tempMedium);

            // A medium without a text lookup table counts as a failed conversion.
            if (!CreatLookupTableFor(targetAccessor
                                           , getLogDirAction: () =>
                                                                    {
                                                                        return new DirectoryInfo(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), "AltLogs-2d1f47e8401e4a18bbc1146cb0344c1d".NlsNeutral()));
                                                                    }
                                           , addLogsAction: (logDir, logWriter, fileBaseName) => LogConsolidateMediumFailure(logDir, logWriter, fileBaseName, forRtf)
                                           ))
            { targetAccessor = null; }

            // On failure the temp subdirectory is removed so the next converter starts empty, and
            // the next EnsureEmptyTempFolder call creates a new one.
            if (targetAccessor == null)
            {
                DeleteTempSubDirectory();

                if (additionalFailureAction != null)
                    additionalFailureAction();
                // Only an Aspose failure is recorded; an RTF failure is visible only through
                // UsedRtfConverter staying false.
                if(!forRtf)
                    AsposeConverterFailed = true;
            }
            else
            {
                // Set on success only. UsedAsposeConverter is derived from this, so an Aspose
                // success leaves it false.
                UsedRtfConverter = forRtf;
            }

            return targetAccessor;
        }

        /// <summary>
        /// Tries to detect relevant placeholder image tags within the content to
        /// create a corresponding <see cref="TextLookupTable"/> that is saved under
        /// the attachment custom key or content type 'RtfLut', this supports memo alignment
        /// what is based upon identification of placeholder image tags <see cref="TextLookupTableServices.ParaGtfObjectFormat"/>.
        /// </summary>
        /// <param name="mediaAccessor">The media accessor based on the ahtml content.</param>
        /// <returns><c>true</c> if a lookup behind is available</returns>
        static bool CreatLookupTableFor(MediaAccessor mediaAccessor
                                       ,Func<DirectoryInfo> getLogDirAction = null
                                       , Action<DirectoryInfo, TextWriter, string> addLogsAction = null
                                       )
        {
            var sourceAccessor = mediaAccessor.GetMainAccess();
            var provider = sourceAccessor.ContentProvider as IContentProvider;
            // The lookup table is written back through the same provider, so a read-only provider
            // is rejected before any work is done.
            if (provider == null)
                throw new InvalidDataException("Invalid content provider - requires write access".NlsNeutral());

            var docAccessor = new DocumentContentAccessor(sourceAccessor
                                                         , Guid.Empty  /* docId */
                                                         , Guid.Empty  /* docMemberId */
                                                         , Guid.Empty  /* docGroupId */
                                                         , Guid.Empty  /* userId */
                                                      );

            // Generation errors are caught and logged, never rethrown; a null table makes this
            // method return false.
            ITextLookupTable tlt = null;
            try
            {
                // Note: in situation of case ahtml/atbl to atfx we have no valid document
                // =>this requires processing of Paragraph_Nr atbl attributes!!!
                tlt = ApplicationServices.GetService<GenerateTextLookupTable>().Invoke(docAccessor);
            }
            catch (Exception x)
            {
                {
                    var txt = String.Format("Failed to create lookup table:\n{0}".NlsNeutral(), x.Message);
                    Debug.WriteLine(txt);

                    var logDir = getLogDirAction == null
                                ? null
                                : getLogDirAction();
                    // The fallback log directory is used when no delegate is given or when the
                    // delegate returns null.
                    if (logDir == null)
                    {
                        logDir = new DirectoryInfo(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), "AtlLog-591b9ac657e346e0863d5f59dd098e67".NlsNeutral()));
                    }

                    if (!logDir.Exists)
                        logDir.Create();
                    // A fresh GUID base name keeps the .ahtml dump, .log file and extra files of
                    // one failure together, and separate from other failures.
                    var fileBaseName = Guid.NewGuid().ToString("N".NlsNeutral());
                    sourceAccessor.WithContentReadStreamDo(readStream =>
                            {
                                using (var writeStream = new FileInfo(Path.Combine(logDir.FullName, fileBaseName + ".ahtml".NlsNeutral())).OpenWrite())
                                {
                                    readStream.CopyTo(writeStream);
                                }
                            });

                    using (var logFile = new StreamWriter(Path.Combine(logDir.FullName, fileBaseName + ".log".NlsNeutral())))
                    {
                        // Caller-supplied details are written first, before the message and stack
                        // trace.
                        if (addLogsAction != null)
                            addLogsAction(logDir, logFile, fileBaseName);

                        logFile.WriteLine(txt);
                        logFile.WriteLine((x.StackTrace ?? "no stack trace".NlsNeutral()));
                    }
                }
            }

            if (tlt == null)
                return false;

            // The table is saved into new content of the same provider, and its handle becomes an
            // attachment of the medium.
            var workContentHandle =
                          provider.WithAccessToNewContentDo((writeAccessor) => writeAccessor.WithContentWriteStreamDo(writeStream => tlt.Save(writeStream), true));

            mediaAccessor.Medium.Attachments.Add(new MediaContentAttachment(TextLookupTableServices.AttachmentDescriptor, workContentHandle.Handle));

            return true;
        }

        /// <summary>
        /// Logs the consolidate medium failure.
        /// </summary>
        /// <param name="logDir">Log Directory.</param>
        /// <param name="writer">Log Writer.</param>
        /// <param name="fileBaseName">Name of the file base.</param>
        /// <param name="forRtf">if set to <c>true</c> [for RTF].</param>
        void LogConsolidateMediumFailure(DirectoryInfo logDir, TextWriter writer, string fileBaseName, bool forRtf)
        {
            writer.WriteLine("Used Rtf2AHtml converter: {0}".NlsNeutral(), forRtf);
            writer.WriteLine("Input type: {0}".NlsNeutral(), Parameters.MediaType);

            FileInfo sourceFile = null;

            // ConverterInputFileName is null when no converter input was recorded, or after the
            // temp folder was deleted.
            if (this.ConverterInputFileName != null)
            {
                var path = ConverterInputFileName;
                sourceFile = new FileInfo(path);
            }

            // When the recorded input file is gone, the raw source stream is dumped as ".orig"
            // instead.
            if (sourceFile!=null && sourceFile.Exists)
            {
                // CopyTo without overwrite is fine here because fileBaseName is unique for each
                // failure.
                sourceFile.CopyTo(Path.Combine(logDir.FullName, fileBaseName + "-".NlsNeutral() + sourceFile.Name));
            }
            else
            {
                sourceFile = null;

                writer.WriteLine("Converter input file \"{0}\" was ad hoc generated".NlsNeutral(), ConverterInputFileName);

                using (var writeStream = (new FileInfo(Path.Combine(logDir.FullName, fileBaseName + ".orig".NlsNeutral())).OpenWrite()))
                {
                    Parameters.SourceAccessor.WithContentReadStreamDo(readStream => readStream.CopyTo(writeStream));
                }
            }
        }
        #endregion TryConvertUsingRtf2AHtmlConverter

        #region TryConvertUsingAsposeConverter

        /// <summary>
        /// Uses the ASPOSE converter.
        /// </summary>
        /// <returns>
        /// A <see cref="MediaAccessor"/> holding the converted content.
        /// </returns>
        MediaAccessor TryConvertUsingAsposeConverter()
        {
            // Set before any work; it gates UsedAsposeConverter and AsposeConverterFailed.
            TriedAsposeConverter = true;

            EnsureEmptyTempFolder();

            var sourceAccessor = Parameters.SourceAccessor;

            // Plain text is first re-encoded to UTF-8 into new temp content using
            // Parameters.Encoding, so the converter reads a known encoding.
            if (Parameters.MediaType== MediaContentType.PlainText)
            {
                sourceAccessor = TempLib.WithAccessToNewContentDo(writeAccessor => sourceAccessor.CopyAsUtf8To(writeAccessor, Parameters.Encoding));
            }

            MediaContentHandle targetHandle = null;
            sourceAccessor.WithReadableFileDo(sourceFile =>
            {
                ConverterInputFileName = sourceFile.FullName;
                using (var converter = new AsposeConversionService())
                {
                    // Plain text goes straight into a new temp content file. Other types write
                    // into TempContentBaseLocation and may produce companion files there.
                    if (Parameters.MediaType == MediaContentType.PlainText)
                    {
                        var targetAcessor = TempLib.WithAccessToNewContentDo(tempWriteAccessor =>
                        {
                            var resultFile = new FileInfo(tempWriteAccessor.GetContentFileName());
                            converter.ConvertText(sourceFile.FullName, resultFile.FullName);
                        });
                        targetHandle = targetAcessor.Handle;
                    }
                    else
                    {
                        var tempTargetFileName = converter.Convert(sourceFile.FullName, TempContentBaseLocation);
                        // An empty result name leaves targetHandle null, and the method returns
                        // null without setting AsposeConverterFailed.
                        if (!String.IsNullOrEmpty(tempTargetFileName))
                            targetHandle = GetTempMediaContentHandle(tempTargetFileName);
                    }
                }
            });

            if (targetHandle == null)
                return null;

            var targetFile = new FileInfo(TempLib.GetContentFilename(targetHandle));

            var tempMedium = Medium.ForPrivateUseOn(targetHandle, MediaContentType.AHtml, Parameters.DesiredMediaOwner, Parameters.DesiredMediaGuid);
            tempMedium.Name = Parameters.DesiredMediaName;
            AddAdditionalFilesAsChildsToMedium(tempMedium, targetFile);

            return ConsolidateMedium(tempMedium, forRtf: false);
        }
        #endregion  TryConvertUsingAsposeConverter


        #region AHTML children handling

        /// <summary>
        /// Adds the additional files as childs to medium.
        /// Uses the temp subdirectory property for the search.
        /// Excludes the specified target filename and the 'optional excluded filename'
        /// assigning the corresponding media content handles on all other files
        /// that are members of the 'content base loaction' directory.
        /// They are added to the media attachment children.
        /// </summary>
        /// <param name="tempMedium">The temp medium.</param>
        /// <param name="targetFile">The target file.</param>
        /// <param name="excludedFileNames">The excluded file names relative to the temp subdirectory.</param>
        void AddAdditionalFilesAsChildsToMedium(Medium tempMedium, FileInfo targetFile, string[] excludedFileNames = null)
        {
            // At most the first extra name is honoured in addition to the main target file.
            // Matching ignores case against the full path names returned by AllTempFileNames.
            if (excludedFileNames==null || excludedFileNames.Length==0)
                excludedFileNames = new string[] { targetFile.FullName };
            else
                excludedFileNames = new string[] { targetFile.FullName, excludedFileNames[0] };

            // Every other file in the temp folder, such as images written by the converter,
            // becomes a child of the medium.
            tempMedium.Children.AddRange(
                 (from childName in AllTempFileNames()
                  where !excludedFileNames.Any(excluded => excluded.Equals(childName, StringComparison.OrdinalIgnoreCase))
                  select new MediaContentChild(GetTempMediaContentHandle(childName)
                                                     )).ToArray()
            );
        }
        #endregion AHTML children handling

        #region MISC

        /// <summary>
        /// Isolates the paragraph look up table.
        /// Searches the 'RtfParaLut' custom attachment descriptor, so that we can use it to build the MemoLook up table
        /// for paragraph alignment. Returns the corresponding target media content handle as a result.
        /// </summary>
        /// <param name="mediaAccessor">The media accessor.</param>
        /// <returns>A media content handle to the look up document.</returns>
        public static IContentReadAccess IsolateParagraphLookupTable(MediaAccessor mediaAccessor)
        {
            var lookupAttachment = mediaAccessor.Medium.ExistingAttachment(LookupTableAttachmentDescriptor);
            if (lookupAttachment == null)
                return null;

            var attachmentReadAccessor = null as IContentReadAccess;
            // The read accessor is captured before the attachment is removed from the medium, so
            // the caller keeps access to the content.
            mediaAccessor.WithAccessToAttachmentDo(LookupTableAttachmentDescriptor, (readAccessor) =>
            {
                attachmentReadAccessor = readAccessor;
            });

            mediaAccessor.Medium.Attachments.Remove(lookupAttachment);

            return attachmentReadAccessor;
        }        
        
        /// <summary>
        /// Ensure empty temporary folder.
        /// Either an AHTML subdir in temp lib will be created with a GUID as name
        /// Or an existing created earlier subdirectory will be used.
        /// </summary>
        /// <returns>An empty AHTML temp folder.</returns>
        string EnsureEmptyTempFolder()
        {
            // Null means no folder has been chosen yet. An empty string means the library root is
            // used directly.
            if (TempSubDirectoryName == null)
            {
                TempSubDirectoryName = String.Empty;

                var tempLibDir = new DirectoryInfo(TempLib.ContentBaseLocation);
                // A subdirectory is created when the library root already holds files or is the
                // user temp folder itself, so converter output cannot mix with unrelated files.
                if (tempLibDir.EnumerateFiles().Any() 
                    || tempLibDir.FullName.Equals(FolderManager.Current.SpecialFolderUserTemp()))
                {
                    TempSubDirectoryName = Guid.NewGuid().ToString("N".NlsNeutral());
                    tempLibDir = tempLibDir.CreateSubdirectory(TempSubDirectoryName);
                }
            }

            return TempContentBaseLocation;
        }
        string TempSubDirectoryName = null;

        /// <summary>
        /// Deletes the temp folder.
        /// </summary>
        public void DeleteTempSubDirectory()
        {
            if (String.IsNullOrEmpty(TempSubDirectoryName))
                return;

            // The path is taken before the name is cleared, because TempContentBaseLocation
            // depends on that name.
            var temp = new DirectoryInfo(TempContentBaseLocation);
            // Clearing the name makes the next EnsureEmptyTempFolder choose a folder again.
            TempSubDirectoryName = null;
            ConverterInputFileName = null;
            temp.Delete(recursive:true);
        }

        /// <summary>
        /// Returns the temp media content handle based on <see cref="TempSubDirectoryName"/>
        /// associated to main ahtml .
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns></returns>
        MediaContentHandle GetTempMediaContentHandle(string fileName)
        {
            // Handles are resolved relative to the active subdirectory so they point at the files
            // the converter wrote.
            return String.IsNullOrEmpty(TempSubDirectoryName)
                ? TempLib.Reconcile(fileName)
                : TempLib.ReconcileIn(TempSubDirectoryName, fileName);

        }

        /// <summary>
        /// Returns all temp file names based on <see cref="TempSubDirectoryName"/>.
        /// </summary>
        /// <returns></returns>
        string[] AllTempFileNames()
        {
            return String.IsNullOrEmpty(TempSubDirectoryName)
             ? TempLib.AllFilenames()
             : TempLib.AllFilenamesIn(TempSubDirectoryName);

        }
        #endregion misc
    }
        #endregion public class ConvertTextHelper
}
