/*
 * Drives every path for bringing files into a project from the UI: plain documents, whole folders,
 * memos, linked media, transcripts (.srt, .vtt and text formats) with or without their media, and
 * AI-generated transcripts. File and folder pickers feed ImportFilesAsTranscriptOrIndividual or
 * ImportTranscripts, which sort the selection into transcript, media and other files and open the
 * matching import dialog. Plain files end in the document-adding pipeline; transcripts run through
 * a separate transcript pipeline, and UploadTranscriptForMultimediaDocument then links timestamps
 * and speakers to the media. GroupFilters and CreateFilterTerm build the pipe-separated filter
 * strings for open dialogs. The only shared state is the static IsAITranscriptionAvailable flag
 * and the last-used folders kept per domain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using MediaFoundation;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.AsposeExtensions;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextReply.Types;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common.Text;
using static RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments
{
	/// <summary>
	/// Stateless apart from IsAITranscriptionAvailable; every method takes the session and UI
	/// service it works on as arguments.
	/// </summary>
	public static class Helper
	{
        /// <summary>
        /// A rule with linking disabled gets the plain add-documents title; any other rule gets the
        /// linked-multimedia title.
        /// </summary>
        static public string GetAddFilesDialogTitle(LinkedMediaSupportRule linkingRule)
        {
            return linkingRule.LinkingDisabled ? UiStrings.Global__Add_Documents.UiString() : UiStrings.Helper__Add_Linked_Multimedia_Documents.UiString();
        }

        /// <summary>
        /// Picks the pipeline work item for one file by its extension. For example "Report.DOCX"
        /// becomes "docx" (dot trimmed, lower case). If that key is registered for PDF conversion
        /// the file gets a PDFConvertWorkItem; otherwise it gets a FileWorkItem.
        /// </summary>
        static private LocationWorkItem CreateWorkItem(string filename, bool linkingDisabled)
        {
            LocationWorkItem item;

            string cleanedExtension = Path.GetExtension(filename).Trim('.').ToLower();

            // The registered extensions are looked up without a dot and in lower case, so the
            // extension must be normalized first.
            if(RENVETIXDocumentToPDFConverter.RegisteredPDFConversionExtensions.ContainsKey(cleanedExtension))
            {
                item = new PDFConvertWorkItem(filename, linkingDisabled);
            }
            else
            {
                item = new FileWorkItem(filename, linkingDisabled);
            }

            return item;
        }

		/// <summary>
		/// Adds plain documents at the project root, using the default rule for unlinked media.
		/// </summary>
		public static void AddFiles(ProjectUiSession session, IUiService uiService)
		{	
            AddFiles(session, uiService, LinkedMediaSupportRule.DefaultForNotLinked(), null);
        }

        public static void AddFiles(ProjectUiSession session, IUiService uiService, Folder folder)
        {
            AddFiles(session, uiService, LinkedMediaSupportRule.DefaultForNotLinked(), folder);
        }

        /// <summary>
        /// Shows the open-file dialog in the last document-import folder, remembers the new folder,
        /// and hands every chosen name to ImportFilesAsTranscriptOrIndividual so transcripts and
        /// media get their dialogs.
        /// </summary>
        private static void AddFiles(ProjectUiSession session, IUiService uiService, LinkedMediaSupportRule linkingRule, Folder targetFolder)
		{
			Contract.RequiresNotNull(session, "session");

            string lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT);

            var openFileNames = GetImportFiles(session, uiService, linkingRule, lastFolder);

			if(openFileNames.Any())
			{
                // Only the first file's folder is stored. An open-file dialog returns files from a
                // single directory, so this stands for the whole selection.
                var fileName = openFileNames.FirstOrDefault();
                
                if( ! string.IsNullOrEmpty(fileName))
                {
                    string newFolder = Path.GetDirectoryName(fileName);

                    // The folder is written only when it differs, ignoring case, from the stored
                    // one, which avoids needless writes.
                    if ( ! lastFolder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
                    {
                        LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, newFolder);
                    }
                }

                ImportFilesAsTranscriptOrIndividual(session, uiService, openFileNames, linkingRule, targetFolder);
				
			}
		}

        /// <summary>
        /// Builds the filter from the supported types allowed by linkingRule and shows a
        /// multi-select open dialog. It does not update the last-used folder; callers do that.
        /// </summary>
        public static string[] GetImportFiles(ProjectUiSession session, IUiService uiService, LinkedMediaSupportRule linkingRule, String lastFolder)
        {
            string defaultExtension;
            // defaultExtension is filled by GetFilter: "mp4" when linking is enabled, otherwise
            // the first extension of the sorted list.
            string filter = GetFilter(session, linkingRule, out defaultExtension);

            var filenameParameters = new OpenFilennameParameters {
                DialogTitle = GetAddFilesDialogTitle(linkingRule),
                DefaultDirectory = lastFolder,
                DefaultExtension = defaultExtension,
                FileTypeFilter = filter,
                FilterIndex = 0,
                DereferenceLinks = false
            };

            return uiService.AskForOpenFileNames(filenameParameters);
        }

        /// <summary>
        /// Returns every extension the defaults allow for linking, with a leading dot (for example
        /// "mp4" becomes ".mp4"), so the list can be compared directly with Path.GetExtension
        /// results.
        /// </summary>
        public static string[] GetMultimediaExtensions(ProjectUiSession session)
        {
            return GetSupportedFileTypesService.Execute(session)
                .Where(typeInfo => !string.IsNullOrWhiteSpace(typeInfo.FileExtension))
                .Where(ti => LinkedMediaSupportRule.DefaultForLinked().SupportedForLinking(ti.MediaContentType))
                .Select(m => "." + m.FileExtension)
                .ToArray();
        }

        /// <summary>
        /// True when the file's extension matches a supported, linkable VIDEO type, compared
        /// ignoring case. An unknown extension or an audio type gives false. The result decides
        /// which icon and status texts the AI transcription dialog uses.
        /// </summary>
        private static bool IsVideoFile(string filename, ProjectUiSession session)
        {
            string cleanedExtension = Path.GetExtension(filename).Trim('.').ToLower();

            GetSupportedFileTypesService.FileTypeInfo? result = GetSupportedFileTypesService.Execute(session)
                .Where(typeInfo => !string.IsNullOrWhiteSpace(typeInfo.FileExtension))
                .Where(ti => LinkedMediaSupportRule.DefaultForLinked().SupportedForLinking(ti.MediaContentType))
                .Where(ti => ti.MediaContentType == MediaContentType.VIDEO)
                .FirstOrDefault(ti => ti.FileExtension.Equals(cleanedExtension, StringComparison.InvariantCultureIgnoreCase));

            // FirstOrDefault yields null when nothing matches, so a non-null extension means a
            // match was found.
            return result?.FileExtension != null;
        }

        public static void AddLinkedVideos(ProjectUiSession session, IUiService uiService)
		{
            AddFiles(session, uiService, LinkedMediaSupportRule.DefaultForLinked(), null);
        }

        public static void AddLinkedVideos(ProjectUiSession session, IUiService uiService, Folder folder)
        {
            AddFiles(session, uiService, LinkedMediaSupportRule.DefaultForLinked(), folder);
        }

        
        public static void XTestDialog(ProjectUiSession session, IUiService uiService)
		{
		}

		/// <summary>
		/// Adds a folder at the project root; the overload below does the work.
		/// </summary>
		public static void AddFolder(ProjectUiSession session, IUiService uiService)
		{
            AddFolder(session, uiService, null);
        }

        /// <summary>
        /// Asks for a directory and adds all of it as one FolderWorkItem through the pipeline. The
        /// last-used import folder is updated only when it changes.
        /// </summary>
        public static void AddFolder(ProjectUiSession session, IUiService uiService, Folder targetFolder)
        {
            Contract.RequiresNotNull(session, "session");

			// Without a caller-supplied UI service, the main window's service is used, so the
			// dialog and progress still have an owner.
			if(uiService == null)
			{
                uiService = session.MainWindow.UiService;
            }


            string lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT);

            var par = new ChooseDirectoryParameter {
				DialogTitle = UiStrings.Helper__Add_Documents_from_Folder.UiString(),
                DefaultDirectory = lastFolder
			};

			string folderName = uiService.AskForDirectoryName(par);

			if(!string.IsNullOrEmpty(folderName))
			{
                if ( ! lastFolder.Equals(folderName, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_DOCUMENTIMPORT, folderName);
                }

                // No linking rule is passed here; AddDocuments then applies the default rule for
                // unlinked media.
                AddDocuments(session, uiService, new LocationWorkItem[] { new FolderWorkItem(folderName) }, null, reportResult: true, targetFolder: targetFolder);
			}
		}
		

		/// <summary>
		/// Turns file names into work items (PDF-convertible ones get their own type) and runs the
		/// pipeline. The returned instance lets callers inspect OutputItems and TargetMedium.
		/// </summary>
		public static PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> AddDocuments(
			ProjectUiSession session, IUiService uiService, string[] fileNames, LinkedMediaSupportRule linkingRule, 
			bool reportResult = true, bool importMultimediaForTranscript = false, Folder targetFolder = null)
		{
			// The second argument is true exactly when the rule allows linking.
			return AddDocuments(session, uiService, fileNames.Select(fn => CreateWorkItem(fn, !linkingRule.LinkingDisabled)).ToArray(), linkingRule, reportResult, importMultimediaForTranscript, targetFolder);

		}

        /// <summary>
        /// Re-adds memos as documents by wrapping each memo's existing medium in an
        /// ExistingMediaWorkItem under the memo's name. An empty collection returns before any
        /// pipeline is built.
        /// </summary>
        public static void AddDocuments(Model.Core.ProjectSession session, IUiService uiService, IReadOnlyCollection<Memo> memosToBeAdded)
        {
            if (!memosToBeAdded.Any())
            {
                return;
            }

            var addItems = memosToBeAdded.Select(memo => new ExistingMediaWorkItem(new MediaAccessor(session, memo.Medium), memo.Name)).ToList();

            AddDocuments(session, uiService, addItems, null);

        }

        /// <summary>
        /// Only openFileNames drives this path. When it is non-null the names are sorted with no
        /// linking rule, which lets several media files reach the linked-media dialog. A null array
        /// does nothing.
        /// </summary>
        internal static void AddDocuments(ProjectUiSession session, IUiService uiService, IReadOnlyList<LocationWorkItem> addItems, bool linked, string[] openFileNames)
        {
            if (openFileNames != null)
            {
                ImportFilesAsTranscriptOrIndividual(session, uiService, openFileNames, null);
            }
        }

        /// <summary>
        /// Chooses the import route from the extensions of the selection. With one file: a .vtt or
        /// .srt opens the transcript dialog, a media extension opens the media dialog (which offers
        /// AI or file transcripts), and anything else is added as a document. With several files,
        /// see the branches below.
        /// </summary>
        private static void ImportFilesAsTranscriptOrIndividual(ProjectUiSession session, IUiService uiService, string[] openFileNames, LinkedMediaSupportRule linkingRule, Folder targetFolder = null)
        {
            // Media extensions carry a leading dot, like Path.GetExtension results, so both lists
            // use the same form.
            string[] multimediaExtensions = GetMultimediaExtensions(session);
            // Only these two subtitle formats count as transcripts here; .txt, .rtf and .docx
            // selected here are added as ordinary documents.
            string[] transcriptExtensions = new string[] { ".vtt", ".srt" };

            if (openFileNames.Length == 1)
            {
                string cleanedExtension = Path.GetExtension(openFileNames.FirstOrDefault());

                if (transcriptExtensions.Contains(cleanedExtension, StringComparer.OrdinalIgnoreCase))
                {
                    ImportTranscript(session, uiService, openFileNames.FirstOrDefault(), string.Empty, linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked());
                }
                else if (multimediaExtensions.Contains(cleanedExtension, StringComparer.OrdinalIgnoreCase))
                {
                    ImportTranscript(session, uiService, string.Empty, openFileNames.FirstOrDefault(), linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked());
                }
                else
                {
                    AddDocuments(session, uiService, openFileNames, linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked(), targetFolder: targetFolder);
                }

                return;
            }



            // These queries are lazy, so each Count() or First() below enumerates openFileNames
            // again. This is harmless because the array does not change.
            var transcriptFilesSelected = openFileNames.Where(fn => transcriptExtensions.Contains(Path.GetExtension(fn), StringComparer.OrdinalIgnoreCase));
            var mediaFilesSelected = openFileNames.Where(fn => multimediaExtensions.Contains(Path.GetExtension(fn), StringComparer.OrdinalIgnoreCase));
            var files = openFileNames;

            // Exactly one transcript and one media file are imported as a linked pair, and
            // everything else falls through as plain documents. For example, a.srt, a.mp4 and
            // notes.pdf import a.srt with a.mp4, then add notes.pdf. Two transcripts and one media
            // file do not form a pair.
            if ((transcriptFilesSelected.Count() == 1 && mediaFilesSelected.Count() == 1))
            {
                ImportTranscript(session, uiService, transcriptFilesSelected.First(), mediaFilesSelected.First(), linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked());
                // Except also removes duplicate names from the remainder, because it returns
                // distinct elements.
                files = openFileNames.Except(new string[] { transcriptFilesSelected.First(), mediaFilesSelected.First() }).ToArray();
            }
            else if (mediaFilesSelected.Count() > 0 && linkingRule == null)
            {
                // This branch needs a null rule, so it is reached only from the internal
                // AddDocuments overload. The AddFiles paths pass a rule and send media through
                // AddDocuments instead.
                ImportMultiMediaFiles(session, uiService, mediaFilesSelected.ToArray());
                files = openFileNames.Except(mediaFilesSelected).ToArray();
            }

            // When every selected file was consumed by a transcript or media dialog, no empty
            // pipeline is started.
            if (files.Length != 0)
            {
                AddDocuments(session, uiService, files, linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked(), targetFolder: targetFolder);
            }
        }

        /// <summary>
        /// Core runner for the add-documents pipeline. It builds the pipeline from the session's
        /// step list, runs it inside a work unit (with a progress and cancel UI when uiService is
        /// given), and reports the outcome. It returns null for no items or when the work never
        /// ran. An aborted run is returned as it is, without a report.
        /// </summary>
        internal static PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> AddDocuments(
    Model.Core.ProjectSession session, IUiService uiService, IReadOnlyList<LocationWorkItem> addItems,
    LinkedMediaSupportRule linkingRule = null, bool reportResult = true, bool importMultimediaForTranscript = false, Folder targetFolder = null)
        {
            if (addItems == null || addItems.Count == 0)
            {
                return null;
            }

            // A null rule becomes the unlinked default, so the UI path never passes null into
            // AddDocumentsParameters.
            linkingRule = linkingRule ?? LinkedMediaSupportRule.DefaultForNotLinked();

            PipelineStep[] steps = GetPipelineStepsService.Execute(session);

            PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(steps);

            PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult = null;

            // The principal is only recorded when someone acts on behalf of another user. When
            // acting and current user are the same, no ActingAs scope is opened and
            // ActingPrincipal stays null.
            User actingPrincipal = (session.ActingUser == session.CurrentUser) ? null : session.ActingUser;

            // The two branches differ: the UI branch passes the linking rule, sets CreateDocument
            // and allows cancel. The headless branch passes a null rule and no progress client.
            if (uiService != null)
            {
                uiService.ExecuteWork(true,
                                      UiStrings.Global__Add_Documents.UiString(),
                                      UiStrings.Global__Adding_Documents.UiString(),
                                      UiStrings.Global__Saving_Work.UiString(),
                                      UiString.Null,
                                      UiString.Null,
                                      UiStrings.Global__Error_Adding_Documents.UiString(),
                                      wu =>
                {
                    wu.AsyncClient.IsCancelEnabled = true;

                    // using on a null expression is legal in C# and disposes nothing, so without
                    // an acting principal the work runs in the current identity.
                    using (actingPrincipal != null ? session.ActingAs(actingPrincipal) : null)
                    {
                        AddDocumentsParameters parameters = new AddDocumentsParameters(session, wu, linkingRule);
                        parameters.ActingPrincipal = actingPrincipal;
                        // When the media is imported only to carry a transcript, no separate
                        // document is requested; ImportTranscriptFiles relies on this and uses
                        // TargetMedium from the output.
                        parameters.CreateDocument = !importMultimediaForTranscript;
                        parameters.TargetFolder = targetFolder;
                        // The result is captured through the closure because ExecuteWork returns
                        // only the outcome; pipelineResult stays null if the delegate never runs.
                        pipelineResult = pipeline.Execute(parameters, wu.AsyncClient, addItems.ToArray());
                        return pipelineResult.IsAborted ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.OK;
                    }
                });
            }
            else
            {
                // Without a UI service, the work runs directly on the application session.
                session.ApplicationSession
                       .ExecuteWork((wu) =>
                {
                    using (actingPrincipal != null ? session.ActingAs(actingPrincipal) : null)
                    {
                        AddDocumentsParameters parameters = new AddDocumentsParameters(session, wu, null);
                        parameters.ActingPrincipal = actingPrincipal;
                        parameters.TargetFolder = targetFolder;
                        pipelineResult = pipeline.Execute(parameters, null, addItems.ToArray());
                    }
                });
            }

            // Aborted and never-run imports skip reporting, so the user sees no result dialog
            // after cancelling.
            if (pipelineResult == null || pipelineResult.IsAborted)
            {
                return pipelineResult;
            }

            // Only sessions that are ProjectUiSession instances can open documents, so reporting
            // is limited to them and to callers that ask for it.
            if (session is ProjectUiSession uiSession && reportResult)
            {
                ReportResults(uiSession, uiService, pipelineResult);
            }

            return pipelineResult;
        }
       

        /// <summary>
        /// Shows one open dialog that accepts transcript text formats and linkable media together.
        /// The filter's first entry collects them all under the all-documents label. It returns an
        /// empty array when there are no types or the user cancels. The transcript-import folder,
        /// kept apart from the document-import folder, is updated.
        /// </summary>
        public static string[] GetTranscriptImportFiles(ProjectUiSession session, IUiService uiService, string lastFolder)
        {
            List<GetSupportedFileTypesService.FileTypeInfo> fileInfos = GetTranscriptFileInfos();
            
            var mediaFileInfos = GetSupportedFileTypesService.Execute(session)
                .Where(typeInfo => !string.IsNullOrWhiteSpace(typeInfo.FileExtension))
                .Where(ti => LinkedMediaSupportRule.DefaultForLinked().SupportedForLinking(ti.MediaContentType));
            
            // The transcript types come first, but CreateFilterTerm sorts groups by description,
            // so insertion order does not set the filter order.
            fileInfos.AddRange(mediaFileInfos);

            var map = GroupFilters(fileInfos);

            // CreateFilterTerm reads the first extension, so an empty map must stop here.
            if(map.Count == 0)
            {
                return new string[] { };
            }

            string defaultExtension;
            string txtExtensions = UiStrings.Global__All_Documents.UiString();
            string fileTypeFilter = CreateFilterTerm(map, true, out defaultExtension, txtExtensions);

            string lastFolderValue = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT);

            var filenameParameters = new OpenFilennameParameters
            {
                DialogTitle = UiStrings.Helper__Select_a_media_and_or_transcript_file.UiString(),
                DefaultDirectory = lastFolderValue,
                FileTypeFilter = fileTypeFilter,
                FilterIndex = 0,
            };

            var files = uiService.AskForOpenFileNames(filenameParameters);

            // A cancelled dialog returns no files, and the stored folder stays unchanged.
            if(files.Length == 0)
            {
                return files;
            }

            string newFolder = Path.GetDirectoryName(files.First());

            if(!lastFolderValue.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT, newFolder);
            }

            return files;
        }

        /// <summary>
        /// All six entries share one description, so GroupFilters merges them into a single filter
        /// entry that lists doc, docx, rtf, txt, srt and vtt.
        /// </summary>
        private static List<GetSupportedFileTypesService.FileTypeInfo> GetTranscriptFileInfos()
        {
            List<GetSupportedFileTypesService.FileTypeInfo> fileInfos = new List<GetSupportedFileTypesService.FileTypeInfo>();
            UiString transriptDescription = UiStrings.Global__Transcript_Files.UiString();

            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "doc".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "docx".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "rtf".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "txt".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "srt".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            fileInfos.Add(new GetSupportedFileTypesService.FileTypeInfo { FileExtension = "vtt".NlsNeutral(), Description = transriptDescription, MediaContentType = MediaContentType.TEXT });
            return fileInfos;
        }

        /// <summary>
        /// Checks that the selection is one transcript, one media file, or one of each in either
        /// order, then passes them to ImportTranscript. Any other mix, such as two transcripts or
        /// three files, shows an explanatory dialog and imports nothing. fileTranscriptExtensions
        /// must include the leading dot, because it is compared with Path.GetExtension output
        /// ignoring case.
        /// </summary>
        public static void ImportTranscripts(ProjectUiSession session, IUiService uiService, string[] fileNames, string[] fileTranscriptExtensions)
        {
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(uiService, "uiService");

            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }

            string transcriptFileName = string.Empty;
            string multimediaFileName = string.Empty;

            bool isInvalid = false;
            string[] multimediaExtensions = GetMultimediaExtensions(session);


            if (fileNames.Length == 1 &&
                fileTranscriptExtensions.Contains(Path.GetExtension(fileNames.FirstOrDefault()), StringComparer.OrdinalIgnoreCase))
            {
                transcriptFileName = fileNames.FirstOrDefault();
            }
            else if (fileNames.Length == 1 &&
                multimediaExtensions.Contains(Path.GetExtension(fileNames.FirstOrDefault()), StringComparer.OrdinalIgnoreCase))
            {
                multimediaFileName = fileNames.FirstOrDefault();
            }
            else if(fileNames.Length == 2)
            {
                // With two files the order is irrelevant: each arrangement is tried so that
                // transcriptFileName and multimediaFileName end up assigned correctly.
                string first = Path.GetExtension(fileNames[0]);
                string second = Path.GetExtension(fileNames[1]);

                if(fileTranscriptExtensions.Contains(first, StringComparer.OrdinalIgnoreCase) &&
                   multimediaExtensions.Contains(second, StringComparer.OrdinalIgnoreCase))
                {
                    transcriptFileName = fileNames[0];
                    multimediaFileName = fileNames[1];
                }
                else if (fileTranscriptExtensions.Contains(second, StringComparer.OrdinalIgnoreCase) &&
                   multimediaExtensions.Contains(first, StringComparer.OrdinalIgnoreCase))
                {
                    multimediaFileName = fileNames[0];
                    transcriptFileName = fileNames[1];
                }
                else
                {
                    isInvalid = true;
                }

            }
            else
            {
                isInvalid = true;
            }

            // The dialog has no content view, only a message and an OK button. Its result is
            // ignored because the import stops anyway.
            if (isInvalid)
            {
                string text = UiStrings.Global__Please_import_transcript_files_〳ParenOpen〵〳Period〵vtt_or_〳Period〵srt〳ParenClose〵_one_by.UiString();
                var title = UiStrings.Helper__Transcript_Import_Skipped.UiString();
                AtlasDialog dialog = AtlasDialog.ModalDialog(null, title, text, RENVETIX.ElsaTia.UI.MessageButtons.OK, RENVETIX.ElsaTia.UI.MessageResult.OK);
                uiService.ShowDialog(dialog);

                return;
            }

            // A null rule is passed, so the dialogs fall back to their own default linking
            // handling.
            ImportTranscript(session, uiService, transcriptFileName, multimediaFileName, null);
        }

        /// <summary>
        /// Dispatches on which names are present: no transcript means a media-only import, no media
        /// means a transcript-only import, and both means the paired import. An empty transcript
        /// name with an empty media name still reaches the media path.
        /// </summary>
        public static void ImportTranscript(ProjectUiSession session, IUiService uiService, string transcriptFileName, string multimediaFileName, LinkedMediaSupportRule linkingRule)
        {
            if (string.IsNullOrEmpty(transcriptFileName))
            {
                ImportMultiMediaFile(session, uiService, multimediaFileName, linkingRule);
                return;
            }

            if (string.IsNullOrEmpty(multimediaFileName))
            {
                ImportTranscriptFile(session, uiService, transcriptFileName);
                return;
            }


            ImportTranscriptAndMultimediaFile(session, uiService, transcriptFileName, multimediaFileName, linkingRule);
        }
        /// <summary>
        /// Runs the media-import dialog and acts on the user's choice. ImportIndividual adds the
        /// media as a plain document. ChooseFile asks for a transcript, offers speaker coding if
        /// supported, and imports both. ConvertSpeechToText checks the duration, runs AI
        /// transcription and imports its result with the Ai principal. Dismissing the dialog does
        /// nothing.
        /// </summary>
        private static void ImportMultiMediaFile(ProjectUiSession session, IUiService uiService, string multimediaFileName, LinkedMediaSupportRule linkingRule)
        {
            // The AI flag is read once here; later changes to IsAITranscriptionAvailable do not
            // affect this configuration.
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, linkingRule);
            config.MultimediaFileName = multimediaFileName;

            MultimediaImport content = new MultimediaImport(config);

            MultimediaImportButtonViewModel buttons = new MultimediaImportButtonViewModel(config);
            // The content view listens to the button view model; ImportResult is only meaningful
            // after this wiring and a confirmed dialog.
            content.RegisterButtonEvents(buttons); ;


            UiString title = UiStrings.Helper__Importing_Media.UiString();

            
            AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttons);
            
            if (uiService.ShowDialog(dialog).GetValueOrDefault())
            {
                if (content.ImportResult == ImportResult.ImportIndividual)
                {
                    string[] files  = new string[1];
                    files[0] = multimediaFileName;
                    // config.LinkRule is used rather than linkingRule, so any link choice made in
                    // the dialog applies.
                    AddDocuments(session, uiService, files, config.LinkRule);
                }
                else if (content.ImportResult == ImportResult.ChooseFile)
                {
                    var transcriptFileName = ChooseTranscriptFile(session, uiService);

                    if (string.IsNullOrEmpty(transcriptFileName))
                    {
                        return;
                    }

                    config.TranscriptFileName = transcriptFileName;
                    // The speaker-coding dialog is only offered when the configuration reports
                    // support for it. Cancelling that dialog abandons the import even though a
                    // transcript file was chosen.
                    if (config.SupportsCodeSpeaker)
                    {
                        MultimediaImportCodeSpeaker codeSpeakers = new MultimediaImportCodeSpeaker(config);
                        ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
                        {
                            IsModal = true,
                            ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                            OKButtonContent = UiStrings.Helper__Finish_Import.UiString(),
                            CancelButtonContent = UiStrings.Global__Cancel.UiString()
                        };

                        ButtonsViewModel buttonsViewModel = new ButtonsViewModel(buttonsConfig);

                        title = UiStrings.Global__Importing_Transcript.UiString();
                        dialog = AtlasDialog.ModalDialog(codeSpeakers, title, buttonsViewModel);
                        if (uiService.ShowDialog(dialog).GetValueOrDefault())
                        {
                            ImportTranscriptFiles(session, uiService, config);
                        }
                    }
                    else
                    {
                        ImportTranscriptFiles(session, uiService, config);
                    }
                }
                else if (content.ImportResult == ImportResult.ConvertSpeechToText)
                {
                    // A zero duration means the media could not be read, so AI transcription is
                    // not attempted.
                    TimeSpan duration = GetDuration(config.MultimediaFileName);
                    if(duration == TimeSpan.Zero)
                    {
                        ShowNotSupportedMediaFile(uiService);
                        return;
                    }
                    var isVideo = IsVideoFile(multimediaFileName, session);
                    // PerformAITranscription returns true when cancelled or failed. Only false
                    // means config.TranscriptFileName now holds the generated transcript to import
                    // under the AI system principal.
                    if(!PerformAITranscription(uiService, config, isVideo, duration))
                    {
                        ImportTranscriptFiles(session, uiService, config, true, SystemPrincipalKind.Ai);
                    }
                }
                    
            }
            
        }

        /// <summary>
        /// Shows the linked-media dialog once for the whole set of media files. On OK, all of them
        /// go through AddDocuments with the link rule chosen there.
        /// </summary>
        private static void ImportMultiMediaFiles(ProjectUiSession session, IUiService uiService, string[] multimediaFileNames)
        {
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, null);

      
            TranscriptImportLinkedMedia content = new TranscriptImportLinkedMedia(config);

            ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Helper__Finish_Import.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };
            ButtonsViewModel buttons = new ButtonsViewModel(buttonsConfig);

            UiString title = UiStrings.Helper__Importing_Media.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttons);

            if (uiService.ShowDialog(dialog).GetValueOrDefault())
            {
               AddDocuments(session, uiService, multimediaFileNames, config.LinkRule);
            }
        }

        /// <summary>
        /// Runs the transcript-only dialog. ImportIndividual uploads the transcript with no media,
        /// producing a standalone text document. ChooseFile asks for exactly one media file,
        /// confirms linking, and imports both as a pair.
        /// </summary>
        private static void ImportTranscriptFile(ProjectUiSession session, IUiService uiService, string transcriptFileName)
        {
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, null);
            config.TranscriptFileName = transcriptFileName;

            Transcripts.TranscriptImport content = new Transcripts.TranscriptImport(config);

            TranscriptImportButtonViewModel buttons = new TranscriptImportButtonViewModel(config);
            content.RegisterButtonEvents(buttons);
           

            UiString title = UiStrings.Global__Importing_Transcript.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttons);

            if (uiService.ShowDialog(dialog).GetValueOrDefault())
            {
                if (content.ImportResult == ImportResult.ImportIndividual)
                {

                    var exitensionTranscript = Path.GetExtension(transcriptFileName.ToLower());
                    // Passing a null medium skips duration lookup and timestamp linking, so only
                    // the text document is created.
                    if (UploadTranscriptForMultimediaDocument(transcriptFileName, null, false, session, uiService))
                    {
                        ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.OK, "Import as individual text document", false, exitensionTranscript);
                    }
                    else
                    {
                        ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Import as individual text document", false, exitensionTranscript);
                    }
                    
                }
                else if(content.ImportResult == ImportResult.ChooseFile)
                {
                    string lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT);
                    // The linked-media rule restricts the picker to linkable types, while the
                    // start folder comes from the transcript-import domain.
                    var multimediaFileName = GetImportFiles(session, uiService, LinkedMediaSupportRule.DefaultForLinked(), lastFolder);
                    // Zero files means the user cancelled. More than one gets a message instead of
                    // a guess about which media file was meant.
                    if (multimediaFileName.Length == 0)
                    {
                        return;
                    }
                    else if (multimediaFileName.Length == 1)
                    {
                        string filename = multimediaFileName.First();
                        string newFolder = Path.GetDirectoryName(filename);
                        if (!lastFolder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
                        {
                            LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT, newFolder);
                        }

                        // The linked-media view shares config, so a link rule chosen there is read
                        // back by ImportTranscriptFiles.
                        TranscriptImportLinkedMedia linkedContent = new TranscriptImportLinkedMedia(config);
                        ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
                        {
                            IsModal = true,
                            ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                            OKButtonContent = UiStrings.Helper__Finish_Import.UiString(),
                            CancelButtonContent = UiStrings.Global__Cancel.UiString()
                        };
                        ButtonsViewModel linkedButtons = new ButtonsViewModel(buttonsConfig);

                        title = UiStrings.Helper__Importing_Media.UiString();
                        dialog = AtlasDialog.ModalDialog(linkedContent, title, linkedButtons);
                        if (uiService.ShowDialog(dialog).GetValueOrDefault())
                        {
                            // The media name is set only after confirmation, so a cancelled dialog
                            // leaves config without a media file.
                            config.MultimediaFileName = filename;
                            ImportTranscriptFiles(session, uiService, config);
                        }
                    }
                    else
                    {
                        string message = UiStrings.Helper__Please_select_only_one_media_file〳Period〵.UiString();
                        var messageTitle = UiStrings.Helper__Too_many_files_selected.UiString();
                        AtlasDialog messageDialog = AtlasDialog.ModalDialog(null, messageTitle, message, RENVETIX.ElsaTia.UI.MessageButtons.OK, RENVETIX.ElsaTia.UI.MessageResult.OK);
                        uiService.ShowDialog(messageDialog);
                    }


                }
            }
        }

        /// <summary>
        /// Confirms a transcript and media pair in one dialog, then imports both through
        /// ImportTranscriptFiles. That call reuses an existing document for the same media file
        /// when one exists.
        /// </summary>
        private static void ImportTranscriptAndMultimediaFile(ProjectUiSession session, IUiService uiService, string transcriptFileName, string multimediaFileName, LinkedMediaSupportRule linkingRule)
        {
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, linkingRule);
            config.TranscriptFileName = transcriptFileName;
            config.MultimediaFileName = multimediaFileName;

            TranscriptAndMultimediaImport content = new TranscriptAndMultimediaImport(config);
            
            ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Helper__Finish_Import.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };
            ButtonsViewModel buttons = new ButtonsViewModel(buttonsConfig);

            UiString title = UiStrings.Helper__Importing_Media_and_Transcript.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttons);

            if (uiService.ShowDialog(dialog).GetValueOrDefault())
            {
                ImportTranscriptFiles(session, uiService, config);
            }
        }

        /// <summary>
        /// Attaches a chosen transcript file to an existing multimedia document. Speaker coding is
        /// offered when supported. Telemetry records success or cancellation, and always marks the
        /// media as existing.
        /// </summary>
        public static void AddTranscriptToDocument(ProjectUiSession session, IUiService uiService, Document document)
        {
            // Stays false when the speaker dialog is cancelled, so that case is reported as
            // cancelled.
            var res = false;
            string filename = ChooseTranscriptFile(session, uiService);
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, null);
            config.TranscriptFileName = filename;
            if (config.SupportsCodeSpeaker)
            {
                MultimediaImportCodeSpeaker codeSpeakers = new MultimediaImportCodeSpeaker(config);
                ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
                {
                    IsModal = true,
                    ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Helper__Finish_Import.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                };

                ButtonsViewModel buttonsViewModel = new ButtonsViewModel(buttonsConfig);

                UiString title = UiStrings.Global__Importing_Transcript.UiString();
                AtlasDialog dialog = AtlasDialog.ModalDialog(codeSpeakers, title, buttonsViewModel);
                if (uiService.ShowDialog(dialog).GetValueOrDefault())
                {
                    res = UploadTranscriptForMultimediaDocument(config.TranscriptFileName, document.Medium, config.CodeSpeakersChecked, session, uiService);
                }
            }
            else
            {
                res = UploadTranscriptForMultimediaDocument(config.TranscriptFileName, document.Medium, false, session, uiService);
            }

            string extension = Path.GetExtension(filename).ToLower();

            if (res == true)
            {
                ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.OK, "Add transcript to a multimedia file", true, extension);
            }
            else
            {
                ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add transcript to a multimedia file", true, extension);
            }
        }

        /// <summary>
        /// Generates an AI transcript for a media document already in the project. The content is
        /// copied to a temporary file, the AI dialog and job run, the resulting transcript is
        /// uploaded against the document's medium, and the copy is deleted afterward.
        /// </summary>
        public static void AddAITranscriptToDocument(ProjectUiSession session, IUiService uiService, Document document)
        {
            // The AI upload reads a local file, so the project's stored content is first written
            // to the temp folder; an empty path means the copy failed.
            string audioFilePath = CopyToTempFile(session, document);
            if (string.IsNullOrEmpty(audioFilePath))
            {
                ShowNotSupportedMediaFile(uiService);
                return;
            }
            // Video or audio is decided from the medium's type, which only changes icons and
            // status texts in the AI dialog.
            var isVideo = document?.Medium?.MediaType == MediaContentType.VIDEO;
            TranscriptImportConfiguration config = new TranscriptImportConfiguration(session, IsAITranscriptionAvailable, null);
            config.MultimediaFileName = audioFilePath;
            var duration = GetDuration(document, session);
            if(duration == TimeSpan.Zero)
            {
                ShowNotSupportedMediaFile(uiService);
                return;
            }
            var result = PerformAITranscription(uiService, config, isVideo, duration);
            bool res = false;
            // false from PerformAITranscription means success, with config.TranscriptFileName set
            // to the generated file.
            if (!result)
            {
                res = UploadTranscriptForMultimediaDocument(config.TranscriptFileName, document.Medium, config.CodeSpeakersChecked, session, uiService, true, SystemPrincipalKind.Ai);
            }
            // Deleting here runs whether transcription succeeded or not, once the flow reaches
            // this point.
            DeleteTemporaryMultimediaFile(audioFilePath);
            var extension = Path.GetExtension(config.TranscriptFileName)?.ToLower();

            if (res == true)
            {
                ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.OK, "Add auto transcript for a media document to the project", true, extension);
            }
            else
            {
                ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add auto transcript for a media document to the project", true, extension);
            }
        }

        /// <summary>
        /// Reads the playing time of a local media file. Any exception or a missing duration gives
        /// TimeSpan.Zero, which callers treat as an unsupported file.
        /// </summary>
        private static TimeSpan GetDuration(string multimediaFileName)
        {
            TimeSpan timeSpan = TimeSpan.Zero;
            try
            {
                Time? time = PresentationInfo.FromMultimediaContent(new FileBasedMultimediaContentHandle(multimediaFileName)).Duration;
                if (time is not null)
                {
                    timeSpan = time.Value.TimeSpan;
                }
                else
                {
                    timeSpan = TimeSpan.Zero;
                }
            }
            catch (Exception)
            {
                timeSpan = TimeSpan.Zero;
            }
            return timeSpan;
        }

        /// <summary>
        /// Reads the playing time of a medium stored in the project. Missing content, a missing
        /// duration or any exception gives TimeSpan.Zero.
        /// </summary>
        private static TimeSpan GetDuration(Document document, ProjectUiSession session)
        {
            TimeSpan timeSpan = TimeSpan.Zero;
            try
            {
                var medium = document.Medium;
                var access = new MediaAccessor(session, medium);
                // The content is checked first, so a medium whose stored data is missing returns
                // zero without opening it.
                if (!access.GetMainAccess().ContentExists())
                {
                    return TimeSpan.Zero;
                }
                Time? time = PresentationInfo.FromMultimediaContent(new MediumBasedMultimediaContentHandle(access)).Duration;
                if (time is not null)
                {
                    timeSpan = time.Value.TimeSpan;
                }
                else
                {
                    timeSpan = TimeSpan.Zero;
                }
            }
            catch (Exception)
            {
                timeSpan = TimeSpan.Zero;
            }
            return timeSpan;
        }

        /// <summary>
        /// Imports a transcript together with configuration.MultimediaFileName. If a project
        /// document already holds that media, the transcript is attached to it. Otherwise the media
        /// is added first (without its own document) and the transcript is linked to the new
        /// medium. Every exit records telemetry. usingAI and actingPrincipal are passed on so AI
        /// transcripts are named after the media and created under the given system principal.
        /// </summary>
        private static void ImportTranscriptFiles(ProjectUiSession session, IUiService uiService, TranscriptImportConfiguration configuration, bool usingAI = false, SystemPrincipalKind? actingPrincipal = null)
        {
            bool isExistingMultimediaDocument = false;
            var extension = Path.GetExtension(configuration.TranscriptFileName).ToLower();
            // Matching uses the content identifier of the file, not its path text, so re-importing
            // the same media reuses the existing document.
            Document multimediaDocument = GetExistingMultimediaDocument(session, configuration.MultimediaFileName);

            if (multimediaDocument == null)
            {
                // reportResult is false so no separate result dialog or document opening happens
                // for the media step; failures are reported just below.
                var pipelineResult = AddDocuments(session, uiService, new string[] { configuration.MultimediaFileName }, configuration.LinkRule, reportResult: false, importMultimediaForTranscript: true);

                if (pipelineResult == null)
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add Multimedia File to Project");
                    return;
                }

                // Failures and warnings are checked before IsAborted, because AddDocuments also
                // returns aborted instances. A failed or warned media import stops the transcript
                // step and shows the problems.
                if (pipelineResult.OutputItems.Any(di => di.Status == Status.Failed || di.HasWarnings))
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add Multimedia File to Project");
                    ReportResults(session, pipelineResult, uiService);
                    return;
                }
                else if (pipelineResult.IsAborted)
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add Multimedia File to Project");
                    return;
                }

                var eventPhase = string.Empty;
                if(usingAI)
                {
                    eventPhase = "Add Multimedia and Transcript to Project using AI service"; 
                }
                else
                {
                    eventPhase = "Add Multimedia and Transcript to Project"; 
                }
                // The pipeline got a single file, so its first output item is the media just
                // added; TargetMedium is the medium the transcript links to.
                var resultItem = pipelineResult.OutputItems.FirstOrDefault();
                if (resultItem != null && resultItem.Status != Status.Failed)
                {
                    Medium multimediaMedium = resultItem.TargetMedium;

                    if (UploadTranscriptForMultimediaDocument(configuration.TranscriptFileName, multimediaMedium, configuration.CodeSpeakersChecked, session, uiService, true, actingPrincipal))
                    {
                        ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.OK, eventPhase, isExistingMultimediaDocument, extension);
                    }
                    else
                    {
                        ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, eventPhase, isExistingMultimediaDocument, extension);
                    }
                }
                else
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, eventPhase, isExistingMultimediaDocument, extension);
                }


            }
            else
            {
                // The flag is only set in this branch, so telemetry reports existing media only
                // when a matching document was found.
                isExistingMultimediaDocument = true;
                if (UploadTranscriptForMultimediaDocument(configuration.TranscriptFileName, multimediaDocument?.Medium, configuration.CodeSpeakersChecked, session, uiService, true, actingPrincipal))
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.OK, "Add Transcript for existing Multimedia document to Project", isExistingMultimediaDocument, extension);
                }
                else
                {
                    ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult.Cancel, "Add Transcript for existing Multimedia document to Project", isExistingMultimediaDocument, extension);
                }
            }

           
        }

        /// <summary>
        /// Shows a transcript picker with four filter entries: all transcript types, plain text
        /// formats, SubRip and WebVTT. It returns the chosen path, and the transcript-import folder
        /// is updated with its directory.
        /// </summary>
        public static string ChooseTranscriptFile(ProjectUiSession session, IUiService uiService)
        {
            var txtFilter = string.Format("{0} ({1})|{1};".NlsNeutral(), 
                UiStrings.Global__Transcript_Files.UiString(), "*.txt; *.rtf; *.docx; *.srt; *.vtt".NlsNeutral());
            var textFilter = string.Format("{0} ({1})|{1};".NlsNeutral(),
                UiStrings.Global__Text_Files.UiString(), "*.txt; *.rtf; *.docx".NlsNeutral());
            var subRipFilter = string.Format("{0} ({1})|{1};".NlsNeutral(),
                UiStrings.Global__SubRip_Subtitle.UiString(), "*.srt".NlsNeutral());
            var webVttFilter = string.Format("{0} ({1})|{1};".NlsNeutral(),
                UiStrings.Global__Web_Video_Text_Tracks.UiString(), "*.vtt".NlsNeutral());
            // Each part already ends with its pattern list, so joining them with "|" gives the
            // alternating description|pattern form the dialog expects.
            var filter = string.Format("{0}|{1}|{2}|{3}".NlsNeutral(), txtFilter, textFilter, subRipFilter, webVttFilter);

            var lastFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT);

            var filenameParameters = new global::RENVETIX.ElsaTia.UI.OpenFilennameParameters
            {
                DialogTitle = UiStrings.Global__Select_Transcript_File.UiString(),
                DefaultDirectory = lastFolder,
                FileTypeFilter = filter,
                FilterIndex = 0
            };

            var filename = uiService.AskForOpenFileName(filenameParameters);

            var newFolder = Path.GetDirectoryName(filename);

            if (!lastFolder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_TRANSCRIPTIMPORT, newFolder);
            }

            return filename;
        }

        /// <summary>
        /// Imports one transcript file through the transcript pipeline and, when a medium is given,
        /// links its timestamp anchors to that medium and optionally codes speaker turns. It
        /// returns false when the medium has no presentation info or the import was cancelled or
        /// never ran, and true otherwise, including when the item failed and was only reported. A
        /// resulting transcript document is opened.
        /// </summary>
        public static bool UploadTranscriptForMultimediaDocument(string transcriptFilename, Medium multimediaMedium, bool codeSpeakers, ProjectUiSession session, IUiService uiService, bool usingAI = false, SystemPrincipalKind? actingPrincipal = null)
        {
            int duration = 0;

            if (multimediaMedium != null)
            {
                PresentationInfo presentationInfo = PresentationInfoServices.GetPresentationInfo(multimediaMedium, session);

                if (presentationInfo == null)
                {
                    return false;
                }

                // The medium's duration is handed to the transcript item as an int. The raw Time
                // value is divided by 10000, so a raw value of 50,000,000 becomes 5000; a missing
                // duration gives 0.
                duration = Convert.ToInt32((presentationInfo.Duration ?? Time.Zero).Value / 10000);
            }

            PipelineStep[] steps = GetTranscriptImportPipelineStepsService.GetTranscriptSteps(session);

            PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(steps);


            PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult = null;

            List< LocationWorkItem> items = new List<LocationWorkItem>();
            TranscriptFileItem item = null;
            // AI transcripts are named after the media file, as NameForTranscript shows. This path
            // reads multimediaMedium.Name, so it needs a non-null medium.
            if(usingAI)
            {
                item = new TranscriptFileItem(transcriptFilename, duration, NameForTranscript(multimediaMedium.Name));
            }
            else
            {
                item = new TranscriptFileItem(transcriptFilename, duration);
            }
            items.Add(item);

            Document textDocument = null;
            uiService.ExecuteWork(true,
                                 UiStrings.Global__Transcript_Import.UiString(),
                                 UiStrings.Global__Transcript_Import.UiString(),
                                 UiStrings.Global__Importing_Transcript.UiString(),
                                 UiStrings.Global__Transcript_Import_Completed.UiString(),
                                 UiStrings.Global__Transcript_Import_Cancelled.UiString(),
                                 UiStrings.Global__Transcript_Import_Failed.UiString(),
                                 wu =>
            {
                wu.AsyncClient.IsCancelEnabled = true;
                // Only AI imports pass a principal, so their documents are created under that
                // system identity; otherwise the current user's identity is used.
                using (actingPrincipal.HasValue ? session.ActingAs(actingPrincipal.Value) : null)
                {
                    AddDocumentsParameters parameters = new AddDocumentsParameters(session, wu);
                    pipelineResult = pipeline.Execute(parameters, wu.AsyncClient, items);

                    if (pipelineResult.IsAborted)
                    {
                        return WorkUnit.WorkOutcome.Aborted;
                    }

                    var outputSingleItem = pipelineResult.OutputItems.FirstOrDefault();

                    // The transcript pipeline's output item is expected to be a
                    // TranscriptWorkItem, which carries the Anchors and SpeakerRanges parsed from
                    // the file.
                    var singleItem = outputSingleItem as TranscriptWorkItem;
                    // Linking needs a medium: a standalone text import keeps textDocument null and
                    // is not opened below.
                    if (singleItem.Status != Model.BusinessModel.Documents.Adding.Status.Failed && multimediaMedium != null)
                    {
                        textDocument = singleItem.Document;
                        CreateTranscript(singleItem, singleItem.Anchors, wu, session, multimediaMedium);

                        // Speaker coding runs after the transcript link inside the same work unit,
                        // so both are part of one operation.
                        if (codeSpeakers)
                        {
                            CreateSpeakerTagsAndQuotations(singleItem, singleItem.SpeakerRanges, wu, session);
                        }
                    }

                    return pipelineResult.IsAborted ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.OK;
                }
            });

            if (pipelineResult == null || pipelineResult.IsAborted)
            {
                
                return false;
            }

            // Shows a dialog only if items failed or have warnings; a clean import shows nothing
            // here.
            ReportResults(session, pipelineResult, uiService);


            // IsTranscript is only true after CreateTranscript succeeded, so a failed link leaves
            // the document closed.
            if (textDocument?.IsTranscript ?? false)
            {
                OpenDocumentService.Execute(session, new OpenDocumentService.Parameters { Source = textDocument, UiService = uiService });
            }

            return true;

        }
        
        /// <summary>
        /// Links a transcript text document to its media through timestamp anchors. It returns null
        /// when the item failed, no anchors exist, the text cannot be loaded, or validation fails.
        /// A validation failure also marks the item as failed, so the result report lists it.
        /// </summary>
        internal static TranscriptExtension CreateTranscript(SingleDocumentWorkItem item, IReadOnlyCollection<TimestampAnchor> ancors, WorkUnit wu, ProjectUiSession session, Medium multimediaMedium)
        {
            if (item.Status == RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Status.Failed)
            {
                return null;
            }

            if (ancors == null)
            {
                return null;
            }

            Document textDocument = item.Document;

            var textDocumentText = session.GetTextDocument(textDocument);

            if (textDocumentText == null)
            {
                return null;
            }

            List<KeyValuePair<TextLocation, MultimediaLocation>> relations = new List<KeyValuePair<TextLocation, MultimediaLocation>>();

            // Anchors are ordered by time before the relations are built, whatever order the
            // parser produced. For example, anchors (5000 ms, pos 120) and (0 ms, pos 0) become
            // [(0,0), (120,5000)].
            foreach (RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource.TimestampAnchor anchor in ancors.OrderBy(a => a.Milliseconds))
            {
                // Each anchor marks a point, not a span: the text range and the media location
                // both start and end at the same value.
                TextRange textRange = new TextRange(anchor.TextPosition, anchor.TextPosition);

                TextLocation textLocation = textDocumentText.TextLocationForTextRange(textRange);

                MultimediaLocation multimediaLocation = new MultimediaLocation(anchor.Milliseconds, anchor.Milliseconds);

                relations.Add(new KeyValuePair<TextLocation, MultimediaLocation>(textLocation, multimediaLocation));
            }

            var action = new CreateTranscriptAction(session, textDocument, multimediaMedium, relations);

            // The item is marked failed only when CheckRules fails and validation errors exist. A
            // failed check without errors still executes the action.
            if ( !action.CheckRules(wu))
            {
                if (action.GetValidationErrors().Count() > 0)
                {
                    item.Status = Status.Failed;
                    item.AddError(action.GetValidationErrors().FirstOrDefault().DefaultErrorText);
                    item.MediaContentType = MediaContentType.UNKNOWN;
                    return null;
                }
            }

            return action.Execute(wu);

        }

        /// <summary>
        /// Creates one code per distinct speaker in the speaker folder and adds those codes to a
        /// code group named after transcript speakers. It then turns each run of consecutive ranges
        /// by the same speaker into a quotation coded with that speaker's code. It returns early
        /// for failed items, no speaker ranges, or text that cannot be loaded.
        /// </summary>
        internal static void CreateSpeakerTagsAndQuotations(SingleDocumentWorkItem item, IReadOnlyCollection<RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource.SpeakerRange> speakerRanges, WorkUnit wu, ProjectUiSession session)
        {
            if (item.Status == RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Status.Failed)
            {
                return;
            }

            if (speakerRanges == null || !speakerRanges.Any())
            {
                return;
            }

            Document transcript = item.Document;

            // Quotations are created on the transcript's active layer.
            Layer activeLayer = transcript.ActiveLayer();

            var textDocument = session.GetTextDocument(transcript);

            if (textDocument == null)
            {
                return;
            }

            // One parameter object is reused for every speaker run; only LimitingLocation changes
            // per iteration.
            TextualContentIteratorService.Parameters textParameters = new TextualContentIteratorService.Parameters();
            textParameters.Medium = transcript.Medium;
            TextLocation limitingLocation;
            ITextualContentIterator iterator;
            CreateCodingParameters createCodingParameters;

            int nextRunStart = 0;

            var speakerGroup = GetAddTagsToGroupAction("Transcript speakers", false, session, wu, true);

            Dictionary<string, Tag> speakerTags = new Dictionary<string, Tag>();

            // Names are trimmed before Distinct, so "Anna" and "Anna " yield one code and the
            // dictionary Add cannot hit a duplicate key.
            foreach (var speakerName in speakerRanges.Select(m => m.Speaker.Trim()).Distinct().ToArray())
            { 
                Tag speakerTag = CreateOrGetCodeFromSpeakerName(speakerName, wu, session);
                speakerTags.Add(speakerName, speakerTag);
            }

            // The group step is skipped when no group could be obtained, but the speaker codes are
            // still created and applied.
            if (speakerGroup is not null)
            {
                speakerGroup.Items = speakerTags.Values.ToList();
                speakerGroup.Execute(wu);
            }
            
            // Consecutive ranges with the same speaker are merged into a single quotation that
            // spans from the first range's start to the last one's end. For example, speakers A,
            // A, B, A produce three quotations: A (first two ranges), B, and A. The index i jumps
            // to nextRunStart, the first range with a different speaker.
            for (int i = 0; i < speakerRanges.Count; i = nextRunStart)
            {
                var firstRange = speakerRanges.ElementAt(i);
                nextRunStart = i + 1;

                SpeakerRange? lastRange = null;

                // Runs are detected on the raw Speaker strings, while codes are looked up by
                // trimmed name. "A" followed by "A " gives two quotations, both coded with the
                // same code.
                while (nextRunStart < speakerRanges.Count && speakerRanges.ElementAt(nextRunStart).Speaker == firstRange.Speaker)
                {
                    lastRange = speakerRanges.ElementAt(nextRunStart);
                    nextRunStart++;
                }               

                if (lastRange.HasValue)
                {
                    limitingLocation = textDocument.TextLocationForTextRange(new TextRange(firstRange.TextRange.Start, lastRange.Value.TextRange.End));
                }
                else
                {
                    limitingLocation = textDocument.TextLocationForTextRange(firstRange.TextRange);
                }

                textParameters.LimitingLocation = limitingLocation;

                // The iterator covers only this run's text, so the quotation spans exactly the
                // merged range.
                iterator = TextualContentIteratorService.Execute(session, textParameters).Result;

                CreateQuotationAction action = new CreateQuotationAction(session, activeLayer, limitingLocation, iterator);

                // The new quotation is wrapped with a null iterator for coding, since the
                // quotation's text is already fixed by the action above.
                createCodingParameters = new CreateCodingParameters(action.Execute(wu), TextIteratorPromise.NullIterator);

                if (speakerTags[firstRange.Speaker.Trim()] is not null)
                {
                    CreateCodingAction.CodingAction(session, createCodingParameters, new List<Entity>() { speakerTags[firstRange.Speaker.Trim()] as Entity }).Execute(wu); 
                }
               
            }
        }

        /// <summary>
        /// Returns an action that adds codes to a group with the given name, new or reused
        /// depending on canReuseExistingNextGroup. It returns null when no group was provided.
        /// </summary>
        internal static AddTagsToTagGroupAction GetAddTagsToGroupAction(string name, bool clearItems, ProjectUiSession session, Model.Core.WorkUnit workUnit, bool canReuseExistingNextGroup)
        {
            var codeGroup = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(name, workUnit, session, canReuseExistingNextGroup);

            if ( codeGroup is not null)
            {
                return new AddTagsToTagGroupAction(session, codeGroup);
            }

            return null;
        }

        /// <summary>
        /// Returns the existing independent code with this trimmed name in the speaker folder, or
        /// creates it there. This runs inside the caller's work unit.
        /// </summary>
        internal static Tag CreateOrGetCodeFromSpeakerName(string name, Model.Core.WorkUnit workUnit, Model.Core.ProjectSession session)
        {
            var folder = GetOrCreateSpeakerFolder(session);
            var tagAction = GetOrCreateTagAction.ForFolder(session, name?.Trim(), folder, TagType.Code, TagTypes.Codes, EffectiveType.Independent, EffectiveTypes.Independents);
            
            return tagAction.Execute(workUnit);
        }

        /// <summary>
        /// Looks for a speaker folder among the direct sub-folders of the project's code folder,
        /// matching the localized name and ignoring case. If none exists, it creates one with the
        /// acting user in both user arguments.
        /// </summary>
        private static Folder GetOrCreateSpeakerFolder(Model.Core.ProjectSession session)
        {
            var folderName = UiStrings.Helper__Transcript_speakers.UiString();
            var projectFolder = session.Project.TagFolder;
            Folder folder = projectFolder?.Entries.OfType<Folder>()
                .FirstOrDefault(f => string.Equals(f.Name, folderName, StringComparison.OrdinalIgnoreCase));
            if (folder is not null)
            {
                return folder;
            }

            return Folder.CreateFolder(session.Project, folderName, EntityType.TAG_FOLDER, session.ActingUser, session.ActingUser, projectFolder);
        }



        /// <summary>
        /// Tells the user the media file cannot be handled; used when duration lookup or the temp
        /// copy fails.
        /// </summary>
        private static void ShowNotSupportedMediaFile(IUiService uiService)
        {
            var text = UiStrings.Helper__This_type_of_video_or_audio_file_is_not.UiString();
            var title = UiStrings.Helper__Media_Import_Skipped.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(null, title, text, RENVETIX.ElsaTia.UI.MessageButtons.OK, RENVETIX.ElsaTia.UI.MessageResult.OK);
            uiService.ShowDialog(dialog);
        }

        /// <summary>
        /// Asks for confirmation, then uploads and transcribes the media through AITranscription
        /// inside a cancellable transactionless work unit. Note the inverted result: true means
        /// cancelled or failed, false means configuration.TranscriptFileName points to the
        /// generated transcript. Error texts gathered during the job are shown after the work unit
        /// ends.
        /// </summary>
        private static bool PerformAITranscription(IUiService uiService, TranscriptImportConfiguration configuration, bool isVideo, TimeSpan duration)
        {
            Task operation;
            CancellationToken token;
            var isAborted = false;
            // Duration is stored on the configuration before the dialog is built, so the dialog
            // can show it.
            configuration.Duration = duration;

            ImageSource image = null;
            if (isVideo)
            {
                image = IconLoader.GetImageSource(UI.Resources.Size.XLarge, "UI/Entities/VideoDocument", null);
            }
            else
            {
                image = IconLoader.GetImageSource(UI.Resources.Size.XLarge, "UI/Entities/AudioDocument", null);
            }
            TranscribeAI content = new TranscribeAI(configuration, image);
            ButtonsConfiguration buttonsConfig = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = RENVETIX.ElsaTia.UI.MessageButtons.OKCancel,
                OKButtonContent = UiStrings.TranscribeAI__Transcribe.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };
            ButtonsViewModel buttons = new ButtonsViewModel(buttonsConfig);

            UiString title = UiStrings.TEMP__Auto_Transcription.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttons);

            var res = uiService.ShowDialog(dialog);
            string errorDescription = string.Empty;
            // Declining the confirmation returns true at once, so callers treat it like an abort.
            if (res.GetValueOrDefault())
            {
                operation = null;
                var source = new CancellationTokenSource();
                token = source.Token;

                UiString executionTitle = UiString.Empty;
                if (isVideo)
                {
                    executionTitle = UiStrings.TEMP__Transcribe_Video.UiString();
                }
                else
                {
                    executionTitle = UiStrings.TEMP__Transcribe_Audio.UiString();
                }

                uiService.ExecuteWorkTransactionless(true,
                            executionTitle,
                            (wu =>
                   {
                       try
                       {
                           wu.AsyncClient.IsCancelEnabled = true;
                           // The async steps run on the thread pool and the work-unit delegate
                           // blocks on Wait, so the work unit ends only after the job ends.
                           operation = Task.Run(async () =>
                           {
                               if (isVideo)
                               {
                                   wu.AsyncClient.StatusText = UiStrings.TEMP__Uploading_Video.UiString();
                               }
                               else
                               {
                                   wu.AsyncClient.StatusText = UiStrings.TEMP__Uploading_Audio.UiString();
                               }

                               AITranscription transcripe = new AITranscription(configuration);

                               // For video, the audio file is set with isVideo true; each await is
                               // followed by a cancellation check.
                               await transcripe.SetAudioFile(isVideo);
                               token.ThrowIfCancellationRequested();

                               string audioFilePath = await transcripe.UploadAudioFile();
                               token.ThrowIfCancellationRequested();

                               // An empty upload result ends the job as aborted without an error
                               // text, so no error dialog follows.
                               if (string.IsNullOrEmpty(audioFilePath))
                               {
                                   isAborted = true;
                               }
                               else
                               {
                                   if (isVideo)
                                   {
                                       wu.AsyncClient.StatusText = UiStrings.TEMP__Transcribing_Video.UiString();
                                   }
                                   else
                                   {
                                       wu.AsyncClient.StatusText = UiStrings.TEMP__Transcribing_Audio.UiString();
                                   }
                                   var transcribeResult = await transcripe.Transcribe(audioFilePath);
                                   token.ThrowIfCancellationRequested();

                                   if (transcribeResult.Result == TranscriptionResult.Success)
                                   {
                                       configuration.TranscriptFileName = transcribeResult.TranscriptFilePath;
                                       isAborted = false;
                                   }
                                   else
                                   {
                                       // Each failure kind maps to its own message: empty
                                       // transcript, insufficient credits, or a generic failure
                                       // for any other result.
                                       isAborted = true;
                                       if (transcribeResult.Result == TranscriptionResult.TranscriptEmpty)
                                           errorDescription = UiStrings.TEMP__No_transcribable_audio_found.UiString();
                                       else if (transcribeResult.Result == TranscriptionResult.InsufficientFunds)
                                           errorDescription = UiStrings.TEMP__You_do_not_have_enough_auto_transcription_credits.UiString();
                                       else
                                           errorDescription = UiStrings.TEMP__Unable_to_transcribe.UiString();
                                   }
                               }
                               transcripe.Cleanup();
                           });
                           operation.Wait();
                       }
                       catch (Exception)
                       {
                           // An OperationCanceledException from ThrowIfCancellationRequested
                           // leaves the task Canceled, so a user cancel aborts without an error
                           // message, while other exceptions set the generic text.
                           isAborted = true;
                           if (!operation.IsCanceled)
                               errorDescription = UiStrings.TEMP__Unable_to_transcribe.UiString();
                       }
                       if (isAborted)
                           return WorkUnit.WorkOutcome.Aborted;
                       else
                           return WorkUnit.WorkOutcome.OK;
                   }));
            }
            else
            {
                return true;
            }

            // The error dialog is shown after ExecuteWorkTransactionless returns, outside the
            // progress UI.
            if (!string.IsNullOrEmpty(errorDescription))
            {
                var errorTitle = UiStrings.TEMP__Auto_Transcription_failed.UiString();
                AtlasDialog Errordialog = AtlasDialog.ModalDialog(null, errorTitle, errorDescription, RENVETIX.ElsaTia.UI.MessageButtons.OK, RENVETIX.ElsaTia.UI.MessageResult.OK);
                uiService.ShowDialog(Errordialog);
            }
            return isAborted;
        }

        /// <summary>
        /// Builds the open-dialog filter for the supported file types. With linking enabled, only
        /// types the rule allows for linking are kept and the default extension is "mp4". An
        /// all-files-in-one entry is added when linking is off or the rule supports more than one
        /// media type. With no usable types, a fixed localized filter string is returned instead.
        /// </summary>
        static public string GetFilter(ProjectUiSession session, LinkedMediaSupportRule linkingRule, out string defaultExtension)
        {
            defaultExtension = null;
            bool linking = !linkingRule.LinkingDisabled;

            var infos = GetSupportedFileTypesService.Execute(session)
                .Where(typeInfo => !string.IsNullOrWhiteSpace(typeInfo.FileExtension));

            if(linking)
            {
                infos = infos.Where(ti => linkingRule.SupportedForLinking(ti.MediaContentType));
            }

            var map = GroupFilters(infos);

            if(map.Count == 0)
            {
                return linking ? UiStrings.Helper__Video_Files_〳Asterisk〵〳Period〵mp4.UiString() : UiStrings.Helper__All_Files_〳Asterisk〵〳Period〵〳Asterisk〵.UiString();
            }

            string mapDefaultExtension;

            var supportedTypes = linkingRule.SupportedLinkingTypes;

            // With a single linkable type, the combined entry would repeat the only group, so it
            // is left out.
            bool complicatedLinking = supportedTypes.Length > 1;

            var nameForAll =  complicatedLinking ? UiStrings.Helper__Multimedia_Documents.UiString() : UiString.Null;

            // With nameForAll null, CreateFilterTerm falls back to its own default label for the
            // combined entry.
            var fileTypeFilter = CreateFilterTerm(map, !linking | complicatedLinking, out mapDefaultExtension, nameForAll);

            defaultExtension = linking ? "mp4" : mapDefaultExtension;

            return fileTypeFilter;
        }

        /// <summary>
        /// Groups file types by their exact Description (ordinal, case-sensitive) in first-seen
        /// order. Extensions are lowered, stripped of a leading dot and deduplicated within a
        /// group; blank extensions are dropped, and groups left empty are removed. For example,
        /// (mp4,"Video"), (".MOV","Video"), (mp4,"Video") and (" ","Audio") give
        /// [("Video",[mp4,mov])].
        /// </summary>
        public static List<Tuple<string, List<string>>> GroupFilters(IEnumerable<GetSupportedFileTypesService.FileTypeInfo> typeInfos)
        {
            List<Tuple<string, List<string>>> map = new List<Tuple<string, List<string>>>();

            foreach (GetSupportedFileTypesService.FileTypeInfo typeInfo in typeInfos)
            {
                Tuple<string, List<string>> mapInfo = map.FirstOrDefault(t => t.Item1 == typeInfo.Description);

                if (mapInfo == null)
                {
                    mapInfo = new Tuple<string, List<string>>(typeInfo.Description, new List<string>());
                    map.Add(mapInfo);
                }

                string ext = typeInfo.FileExtension.ToLower();

                // Some sources give ".mov" and others "mov"; stripping the dot lets the filter add
                // "*." uniformly.
                if (ext.StartsWith(".", StringComparison.OrdinalIgnoreCase))
                {
                    ext = ext.Substring(1);
                }

                if (!mapInfo.Item2.Contains(ext))
                {
                    mapInfo.Item2.Add(ext);
                }
            }

            foreach (Tuple<string, List<string>> t in map)
            {
                // Blank extensions are removed here, after grouping, so a group made only of blank
                // entries is dropped in the next step.
                t.Item2.RemoveAll(string.IsNullOrWhiteSpace);
            }

            map.RemoveAll(t => t.Item2.Count == 0);
            return map;
        }

        /// <summary>
        /// Produces a Windows-style filter string of alternating "label (patterns)|patterns" pairs.
        /// With all set, an entry listing every extension comes first, labelled nameForAll or a
        /// default label. For example, groups Video[mp4,avi] and Audio[mp3] with all give "X
        /// (*.avi;*.mp3;*.mp4)|*.avi;*.mp3;*.mp4|Audio (*.mp3)|*.mp3|Video
        /// (*.avi;*.mp4)|*.avi;*.mp4". Each group's list is sorted in place, so the caller's map is
        /// changed.
        /// </summary>
        public static string CreateFilterTerm(List<Tuple<string, List<string>>> map, bool all, out string defaultExtension, string nameForAll = null)
        {
            foreach (Tuple<string, List<string>> t in map)
            {
                t.Item2.Sort(StringComparer.CurrentCultureIgnoreCase);
            }

            // The combined list joins all groups and sorts them; extensions are not merged across
            // groups.
            string[] distinctExtensions = map
                .Select(t => t.Item2)
                .SelectMany(l => l)
                .OrderBy(ext => ext)
                .ToArray();

            // The first extension in sorted order becomes the default; map must contain at least
            // one extension or this index throws.
            defaultExtension = distinctExtensions[0];

            var builder = new StringBuilder();

            bool first = true;

            // first turns false once the combined entry is written, so the first group entry gets
            // a "|" before it; otherwise the first group starts the string.
            if (all)
            {
                nameForAll = nameForAll ?? global::RENVETIX.ElsaTia.I18N.UiStrings.Helper__ElsaTia_Documents.UiString();
                builder.Append(nameForAll);
                builder.Append(" (");

                for (int i = 0; i < distinctExtensions.Length; i++)
                {
                    if (i != 0)
                    {
                        builder.Append(';');
                    }

                    builder.Append("*.");
                    builder.Append(distinctExtensions[i]);
                }

                builder.Append(")|");

                for (int i = 0; i < distinctExtensions.Length; i++)
                {
                    if (i != 0)
                    {
                        builder.Append(';');
                    }

                    builder.Append("*.");
                    builder.Append(distinctExtensions[i]);
                }

                first = false;
            }

            // Group entries are written in order of description, not insertion order.
            foreach (Tuple<string, List<string>> t in map.OrderBy(m => m.Item1))
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    builder.Append('|');
                }

                builder.Append(t.Item1);
                builder.Append(" (");

                for (int i = 0; i < t.Item2.Count; i++)
                {
                    if (i != 0)
                    {
                        builder.Append(';');
                    }

                    builder.Append("*.");
                    builder.Append(t.Item2[i]);
                }

                builder.Append(")|");

                for (int i = 0; i < t.Item2.Count; i++)
                {
                    if (i != 0)
                    {
                        builder.Append(';');
                    }

                    builder.Append("*.");
                    builder.Append(t.Item2[i]);
                }
            }
            
            
            return builder.ToString();
        }

        /// <summary>
        /// Asks the user for a new file for a linked medium whose source location is a URI, and
        /// repairs the link. A wrong target file leads to a new prompt until a repair succeeds,
        /// fails, or the user cancels. It returns false straight away for media that are not
        /// linked, or when no supported file type matches the medium's type.
        /// </summary>
        public static bool AskForDocumentSourceReplacementFileAndRepair(Medium medium, ProjectUiSession session, IBasicUiService service, UiString title)
        {
            MediaContentHandle handle = medium?.CurrentContentHandle;

            if (handle == null || handle.LocationType != MediaContentLocationType.URI)
            {
                return false;
            }

            // Only types with the medium's own content type are offered, so the replacement keeps
            // the media kind.
            var typeInfos = GetSupportedFileTypesService.Execute(session).Where(typeInfo =>  typeInfo.MediaContentType == medium.MediaType);

            if (!typeInfos.Any())
            {
                return false;
            }
            
            bool? myResult;
            
            do
            {
                string extension = null;
                string folder = null;
                string location = handle.ContentLocation;
                bool folderIsForLinkedDocuments = false;

                // The old location seeds the dialog: its extension and, if the folder still
                // exists, its directory.
                if (!string.IsNullOrEmpty(location))
                {
                    extension = Path.GetExtension(location);

                    string myTempFolder = Path.GetDirectoryName(location);

                    if (Directory.Exists(myTempFolder))
                    {
                        folder = myTempFolder;
                    }
                }

                if (string.IsNullOrEmpty(extension))
                {
                    extension = medium.FileExtension;
                }

                // If the old folder is gone, the stored folder for linked documents is used, and
                // only then is that stored folder updated below.
                if (string.IsNullOrEmpty(folder))
                {
                    folderIsForLinkedDocuments = true;
                    folder = LastUsedFolderUtility.GetLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS);
                }

                // GroupFilters may drop every entry if all matching extensions are blank, leaving
                // CreateFilterTerm an empty map.
                string filter = CreateFilterTerm(GroupFilters(typeInfos), true, out string myDefaultExtension);

                var filenameParameters = new OpenFilennameParameters
                {
                    DialogTitle = title,
                    DefaultDirectory = folder ?? string.Empty,
                    DefaultExtension = extension ?? myDefaultExtension,
                    FileTypeFilter = filter,
                    FilterIndex = 0
                };

                string filename = service.AskForOpenFileName(filenameParameters);

                if (string.IsNullOrEmpty(filename))
                {
                    return false;
                }

                // Both branches attempt the repair the same way; they differ only in whether the
                // linked-documents folder is saved first.
                if (folderIsForLinkedDocuments)
                {
                    string newFolder = Path.GetDirectoryName(filename);

                    if ( ! folder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
                    {
                        LastUsedFolderUtility.SaveLastUsedFolderByDomain(session.ApplicationSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS, newFolder);
                    }

                    myResult = RepairMediumLink(medium, session, service, title, filename);
                }
                else
                {
                    myResult = RepairMediumLink(medium, session, service, title, filename);
                }


            } while (!myResult.HasValue);

            // The loop only exits with a value, so Value cannot throw here.
            return myResult.Value;
        }

        /// <summary>
        /// Tries to point the medium at fileName. It returns the action's result when validation
        /// passes, false after showing an error for general validation failures, and null after a
        /// warning when the file is the wrong target. The null tells
        /// AskForDocumentSourceReplacementFileAndRepair to ask again.
        /// </summary>
        public static bool? RepairMediumLink(Medium medium, ProjectUiSession session, IBasicUiService service, UiString title, string fileName)
        {
            var action = new RepairLinkedDocumentSourceAction(session, medium, fileName);
            var validationErrors = action.GetValidationErrors();

            if (!validationErrors.Any())
            {
                // Starts as false, so if the work delegate does not run the repair counts as
                // failed.
                bool? result = false;

                service.ExecuteWork(false, title,
                                    wu =>
                {
                    result = action.Execute(wu);
                    // A false result rolls the work unit back as aborted; true and null both count
                    // as OK.
                    return result == false ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.OK;
                });

                return result;
            }

            // Only the first validation error decides the branch; any later ones are not shown.
            if (!(validationErrors.First() is RepairLinkedDocumentSourceTargetError))
            {
                service.Error(validationErrors.First().DefaultErrorText, UiStrings.Global__Repair_Linked_Document_Source.UiString());
                return false;
            }

            string description = string.Format(UiStrings.DocumentsManager__〳0〵〳Newline〵Choose_the_correct_document_file〳Period〵, validationErrors.First().DefaultErrorText);
            service.Warn(description.UiString(), UiStrings.DocumentsManager__Incorrect_file.UiString());

            return null;
        }

        /// <summary>
        /// Sends a transcript-import telemetry event with just the outcome and phase. Any result
        /// other than OK is reported as "cancelled".
        /// </summary>
        private static void ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult result, string eventPhase)
        {
            ITelemetry.TrackEvent(
                "Feature.Import.Transcript",
                new (string, string)[]
                {
                    ("Result", result == RENVETIX.ElsaTia.UI.MessageResult.OK ? "success" : "cancelled"),
                    ("EventPhase", eventPhase)
                });
        }

        /// <summary>
        /// Same event with the file type and whether an existing media document was used, written
        /// as "True" or "False".
        /// </summary>
        private static void ReportTelemetryData(RENVETIX.ElsaTia.UI.MessageResult result, string eventPhase, bool multimediaExits, string fileExtension)
        {
            ITelemetry.TrackEvent(
                "Feature.Import.Transcript",
                new (string, string)[]
                {
                    ("Result", result == RENVETIX.ElsaTia.UI.MessageResult.OK ? "success" : "cancelled"),
                    ("EventPhase", eventPhase),
                    ("Filetype", fileExtension),
                    ("WasExistingMultimediaDocumentUsed", Convert.ToString(multimediaExits))
                });
        }

        /// <summary>
        /// Shows the result dialog for transcript imports, and only when some item failed or has
        /// warnings. A clean result or no output shows nothing.
        /// </summary>
        internal static void ReportResults(
            Model.Core.ProjectSession session, 
            PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult, 
            IUiService uiService)
        {
            if (pipelineResult.OutputItems.Count == 0)
            {
                return;
            }

            if (pipelineResult.OutputItems.Any(di => di.Status == Status.Failed || di.HasWarnings))
            {
                var failedDocs = pipelineResult.OutputItems.Where(di => di.Status == Status.Failed).OrderBy(di => di.DocumentName);
                // Failed items are listed under failures only; warnings are listed only for items
                // that otherwise succeeded, so no item appears twice.
                var docsWithWarnings = pipelineResult.OutputItems.Where(di => di.Status == Status.OK && di.HasWarnings);

                var caption = UiStrings.Helper__Add_Transcript.UiString();
                var description = UiStrings.Global__ATLASti_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵.UiString();

                AddDocumentsResultDialog content = new AddDocumentsResultDialog(uiService, caption, description, failedDocs, docsWithWarnings, session.ApplicationSession);
                var buttonsViewModel = new AddDocumentsResultDialogButtonsViewModel();
                AtlasDialog dialog = AtlasDialog.ModalDialog(content, caption, description, buttonsViewModel);

                uiService.ShowDialog(dialog);
            }
        }

        /// <summary>
        /// Reports a document import. No output gives a warning that no importable files were
        /// found. A clean single document is opened. A clean batch gives a count notification. Any
        /// failure or warning opens the result dialog listing failed and warned documents.
        /// </summary>
        private static void ReportResults(ProjectUiSession session, IUiService uiService,  PipelineInstance<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem> pipelineResult)
        {
            if (pipelineResult.OutputItems.Count == 0)
            {
                uiService.Warn(UiStrings.Global__ATLASti_could_not_find_any_document_files_that_could.UiString(), UiStrings.Global__Adding_Documents.UiString());
                return;
            }

            if (!pipelineResult.OutputItems.Any(di => di.Status == Status.Failed || di.HasWarnings))
            {
                if (pipelineResult.OutputItems.Count == 1)
                {
                    OpenDocumentService.Execute(session, new OpenDocumentService.Parameters {UiService = uiService, Source = pipelineResult.OutputItems[0].Document});
                }
                else
                {
                    // The window is brought to the front before notifying, because the import may
                    // have been started from another window.
                    uiService.BringToTop();
                    uiService.Notify(string.Format(UiStrings.Helper__〳0〵_documents_were_added_to_the_project〳Period〵, pipelineResult.OutputItems.Count).UiString());
                }
            }
            else
            {
                uiService.BringToTop();
                var failedDocs = pipelineResult.OutputItems.Where(di => di.Status == Status.Failed).OrderBy(di => di.DocumentName);
                var docsWithWarnings = pipelineResult.OutputItems.Where(di => di.Status == Status.OK && di.HasWarnings);

                var caption = UiStrings.Global__Add_Documents.UiString();
                var description = UiStrings.Global__ATLASti_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵.UiString();
                    
                AddDocumentsResultDialog content = new AddDocumentsResultDialog(uiService, caption, description, failedDocs, docsWithWarnings, session.ApplicationSession);
                var buttonsViewModel = new AddDocumentsResultDialogButtonsViewModel();
                AtlasDialog dialog = AtlasDialog.ModalDialog(content, caption, description, buttonsViewModel);

                uiService.ShowDialog(dialog);
            }
        }
        /// <summary>
        /// Finds the first multimedia document whose current content handle has the same content
        /// identifier as the given file, scanning all project documents. It returns null when none
        /// matches. Text documents and media without a handle are skipped.
        /// </summary>
        private static Document GetExistingMultimediaDocument(ProjectUiSession session, string multimediaFilename)
        {
            ContentIdentifier contentIdentifier = new ContentIdentifier(multimediaFilename);
            foreach (Document item in session.Project.Documents)
            {
                if (item.IsMultimediaDocument)
                {
                    ContentIdentifier? contentIdentifier2 = item.Medium?.CurrentContentHandle?.GetContentIdentifier();
                    if (contentIdentifier2 != null && contentIdentifier2.Equals(contentIdentifier))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the media name without folder or extension, for example "Interview 3.mp4" becomes
        /// "Interview 3". An invalid name gives an empty string instead of an exception.
        /// </summary>
        private static string NameForTranscript(string multimediaName)
        {
            try
            {
                return Path.GetFileNameWithoutExtension(multimediaName);
            }
            catch (Exception)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Writes a document's stored media content to a file named after the document inside a
        /// fixed subfolder of the user's temp path, and returns the full path. Any exception gives
        /// an empty string. An existing file of the same name is overwritten by File.Create.
        /// </summary>
        private static string CopyToTempFile(ProjectUiSession session, Document document)
        {
            try
            {
                IContentReadAccess contentReadAccess = session.GetContentReadAccess(document.Medium);
                string tempFolder = Path.Combine(Path.GetTempPath(), "Example Vendor");

                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }

                // GetFileName keeps only the last path segment, so folder parts in the document
                // name are not used.
                var filename = Path.GetFileName(document.Name);
                
                string tempFilePath = Path.GetFullPath(Path.Combine(tempFolder, filename));

                // The resolved path must sit directly in the temp subfolder. A name such as ".."
                // resolves to the temp path itself, fails this check, and returns empty.
                if (!string.Equals(Path.GetDirectoryName(tempFilePath), Path.GetFullPath(tempFolder), StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                // The file stream is disposed after the content callback finishes, so the file is
                // complete before the path is returned.
                using (FileStream fileStream = File.Create(tempFilePath))
                {
                    contentReadAccess.WithContentReadStreamDo(delegate (Stream stream)
                    {
                        stream.CopyTo(fileStream);
                    });
                }

                return tempFilePath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Deletes the temporary copy if present and swallows any error, so a locked file never
        /// breaks the import flow.
        /// </summary>
        private static void DeleteTemporaryMultimediaFile(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read into each TranscriptImportConfiguration at construction; changing it affects only
        /// configurations created afterward.
        /// </summary>
        public static Boolean IsAITranscriptionAvailable = true;
    }
}
