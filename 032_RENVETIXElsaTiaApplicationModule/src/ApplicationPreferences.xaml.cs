/*
 * Developer-page command handlers that run diagnostics on the open library: a project integrity
 * check, a media-handle browser, rebuilding a library file from a chosen folder, forced garbage
 * collection, a system report bundle, a grayscale effect on all windows, and clipboard actions for
 * license data. The main part dumps every text document of every project into a folder tree for
 * comparison. AskForAnalyzeFolder reads the modifier keys: with Ctrl held, CreateTextCompareReport
 * compares an existing dump instead of writing one. One dump reads the document model in parallel
 * background work. The other opens each document in the viewer and copies its text through the
 * clipboard. Both share the CreateProjectDir/CreateDocumentDir layout P_{uuid}/D_{number}_{id} and
 * the Projects.log and Documents.log files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.Developer.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Developer.IntegrityCheck;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using ATextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using Range = RENVETIX.ElsaTia.Common.Range;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using ProjectInfo = RENVETIX.ElsaTia.Model.Data.ProjectInfo;
using MediaContentType = RENVETIX.ElsaTia.Model.MediaModel.MediaContentType;
using GrayscaleEffect = RENVETIX.ElsaTia.UI.WpfPixelShaders.GrayscaleEffect;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer
{
	/// <summary>
	///   Interaction logic for ApplicationPreferences.xaml
	/// </summary>
	public partial class ApplicationPreferences : RENVETIX.ElsaTia.UI.Preferences.ApplicationPreferences
	{
		/// <summary>
		/// Used by the clipboard helpers, which log failures as warnings instead of throwing them.
		/// </summary>
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Static, so the class handlers in EnableCleanerInterface are registered once per process,
		/// not once per page instance.
		/// </summary>
		private static bool IsUserInterfaceCleanerRegistered;

		/// <summary>
		/// Null when the parameterless constructor is used; the dump commands check for this before
		/// doing anything.
		/// </summary>
		public ApplicationUiSession Session { get; }

		public ApplicationPreferences()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the application session the developer commands act on and passes the UI service to
		/// the base preferences page.
		/// </summary>
		public ApplicationPreferences(
			ApplicationUiSession session,
			IUiService uiService)
			: base(uiService)
		{
			Session = session;
		
			InitializeComponent();
		}

		#region EH

		/// <summary>
		/// Runs the integrity check across the projects of the current session, reporting through
		/// this page's UI service.
		/// </summary>
		private void CheckProjectIntegrity(object sender, GenericCommand.ExecuteEventArgs e)
		{
			ProjectsIntegrityChecker.CheckProjectsIntegrity(Session, UiService);
		}

		/// <summary>
		/// Opens the media-content handle browser modally on the current session; the call blocks
		/// until it is closed.
		/// </summary>
		private void CheckMediaContentHandles(object sender, GenericCommand.ExecuteEventArgs e)
		{
			new MediaContentHandleBrowserWindow() { AppSession = Session }.ShowDialog();
		}

		/// <summary>
		/// Asks for a folder, looks for a library folder from there and, if one is found, builds a
		/// recovered library file and selects it in Explorer.
		/// </summary>
		private void ReCreateLocalDatabaseFile(object sender, GenericCommand.ExecuteEventArgs e)
		{
			FileOpenDialog fd = new FileOpenDialog("Please select the library folder");

			// A null owner window, so the folder dialog is not parented to this page.
			if (fd.BrowseFolder((Window)null))
			{
				// The search is limited by maximalRemainingLevels 2; null means nothing was found,
				// which takes the notify branch below.
				DirectoryInfo? libFolder = LocalLibraryRecreateHelper.FindLocalLibraryFolder(fd.Path, maximalRemainingLevels: 2);

				if (libFolder != null)
				{
					// The helper is rooted at the parent of the found folder, so the found folder
					// must have a parent; the result is the path of the new file.
					string newLibFile = new LocalLibraryRecreateHelper(libFolder.Parent!.FullName).CreateRecoveredLibrary();

					// An empty result means no file was produced, so Explorer is not opened.
					if (!string.IsNullOrEmpty(newLibFile))
					{
						// Explorer's /select switch opens the containing folder with the new file
						// highlighted.
						StartExternalApplication.OpenApplication(
							"EXPLORER.EXE".NlsNeutral(),
							string.Format("/select,\"{0}\"".NlsNeutral(), newLibFile)
						);
					}
				}
				else
				{
					UiService?.Notify("No library found.".NlsNeutral().UiString());
				}
			}
		}

		/// <summary>
		/// Three rounds of collect-then-wait: finalizers run in one round can release further
		/// objects, which the next collection reclaims.
		/// </summary>
		private void MemoryGc(object sender, GenericCommand.ExecuteEventArgs e)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();

			GC.Collect();
			GC.WaitForPendingFinalizers();

			GC.Collect();
			GC.WaitForPendingFinalizers();

			UiService?.Notify("Memory GC Completed".NlsNeutral().UiString());
		}

		/// <summary>
		/// Writes a system report bundle and, if a file came back, shows it selected in Explorer; a
		/// null result ends the command silently.
		/// </summary>
		private void SystemReport(object sender, GenericCommand.ExecuteEventArgs e)
		{
			FileInfo? info = new SystemReportBundle().StoreBundle();

			if (info == null)
			{
				return;
			}

			StartExternalApplication.OpenApplication(
				"EXPLORER.EXE".NlsNeutral(),
				string.Format("/select, \"{0}\"".NlsNeutral(), info.FullName)
			);
		}

		/// <summary>
		/// Applies the shared grayscale effect to every window that is open now. It also registers
		/// Loaded class handlers so every window and popup loaded later gets the effect too.
		/// </summary>
		private void EnableCleanerInterface(object sender, GenericCommand.ExecuteEventArgs e)
		{
			if (!IsUserInterfaceCleanerRegistered)
			{
				// The final true makes the handler run even when Loaded was already marked handled
				// by another element.
				EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnLoaded), true);
				EventManager.RegisterClassHandler(typeof(Popup), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnLoaded), true);
				IsUserInterfaceCleanerRegistered = true;
			}

			// Class handlers only reach elements loaded from now on, so windows that are already
			// open are set here directly.
			foreach (Window window in Application.Current.Windows)
			{
				window.Effect = UserInterfaceCleaner;
			}
		}

		/// <summary>
		/// Shared Loaded class handler; it sets the static effect instance on whichever window or
		/// popup raised the event.
		/// </summary>
		private static void OnLoaded(object sender, RoutedEventArgs e)
		{
			((UIElement)sender).Effect = UserInterfaceCleaner;
		}

		/// <summary>
		/// Makes (or reuses, since CreateDirectory does nothing for an existing folder) the
		/// P_{LibraryUuid} folder under basePath and logs the project when a log is passed.
		/// </summary>
		private string CreateProjectDir(string basePath, ProjectInfo projectInfo, StringBuilder? projectsLog)
		{
			string projectDir = Path.Combine(basePath, $"P_{projectInfo.LibraryUuid}");
			Directory.CreateDirectory(projectDir);

			if (projectsLog != null)
			{
				LogProject(projectsLog, projectInfo);
			}

			return projectDir;
		}

		/// <summary>
		/// The lock is needed because the background dump calls CreateProjectDir from parallel
		/// workers that share one StringBuilder; line order follows completion order, not name
		/// order.
		/// </summary>
		private void LogProject(StringBuilder projectsLog, ProjectInfo projectInfo)
		{
			lock (projectsLog)
			{
				projectsLog.AppendLine($"ProjectLib: {projectInfo.LibraryUuid} - Name: \"{projectInfo.Name}\"");
			}
		}

		/// <summary>
		/// Makes the D_{Number}_{Id} folder for one document inside the project folder and logs it
		/// to the documents log if one is given.
		/// </summary>
		private string CreateDocumentDir(string projectDir, Document document, FileInfo? documentsLogFile = null)
		{
			string documentDir = Path.Combine(projectDir, $"D_{document.Number}_{document.Id}");
			Directory.CreateDirectory(documentDir);

			if (documentsLogFile != null)
			{
				LogDocument(documentsLogFile, document);
			}

			return documentDir;
		}

		/// <summary>
		/// Appends one line per document, creating the file on first use; Refresh updates the
		/// cached FileInfo state after the write.
		/// </summary>
		private void LogDocument(FileInfo projectsLogFile, Document document)
		{
			File.AppendAllLines(projectsLogFile.FullName, [$"Document: {document.Number}_{document.Id} - Name: \"{document.Name}\""]);
			projectsLogFile.Refresh();
		}

		#region Document/UI Comparison Dump

		/// <returns>the base path or <c>null</c></returns>
		private string? AskForAnalyzeFolder(out bool startCompare, out bool preferBrowser)
		{
			startCompare = (
					Keyboard.IsKeyDown(Key.LeftCtrl) ||
					Keyboard.IsKeyDown(Key.RightCtrl)
				);
            preferBrowser = (
					Keyboard.IsKeyDown(Key.LeftShift) ||
					Keyboard.IsKeyDown(Key.RightShift)
				);

			ChooseDirectoryParameter filenameParameter = new ChooseDirectoryParameter();

			// The dialog opens at a fixed default folder and excludes system folders.
			filenameParameter.BlockSystemFolders = true;
			filenameParameter.DefaultDirectory = @"C:\Temp\LibDiag";
			filenameParameter.DialogTitle = startCompare 
					? "Choose folder where to compare the diagnostic information"
					: "Choose folder where to store the diagnostic information";

			string? basePath = UiService.AskForDirectoryName(filenameParameter);

			// A cancelled dialog, a blank answer or a folder that does not exist all give null,
			// which the callers treat as abort.
			if (string.IsNullOrWhiteSpace(basePath) || !Directory.Exists(basePath))
			{
				return null;
			}

            return basePath;
		}

		/// <summary>
		/// Reuses an existing report file unless preferBrowser is set or there is none; otherwise
		/// it compares again and writes the report. Example: no Shift and the report file exists,
		/// so nothing is regenerated and the viewer opens it. With Shift held, the compare always
		/// reruns and Explorer selects the file.
		/// </summary>
		private void CreateTextCompareReport(string basePath, bool forUiPart, bool preferBrowser)
		{
			LibraryTextDocumentConvertChecker convertChecker = new LibraryTextDocumentConvertChecker(basePath, UiService, forUiPart);
			string? reportFilePathName = convertChecker.GetDesiredReportFilePathName();

			if (preferBrowser
					|| string.IsNullOrEmpty(reportFilePathName)
					|| !File.Exists(reportFilePathName)
				)
			{
				// An empty result means no relevant differences; the user is told so and no file
				// is written.
				string? report = convertChecker.CompareLibrayTextDocuments();

				if (string.IsNullOrEmpty(report))
				{
					UiService.Inform("No relevant differences found - all is OK.".UiString(), "Compare Libray Text Documents".UiString());
					return;
				}

				// The desired path is read again after comparing; if it is still empty, a new
				// GUID-named .txt in the temp folder is used.
				reportFilePathName = convertChecker.DesiredReportFilePathName;

				if (string.IsNullOrEmpty(reportFilePathName))
				{
					reportFilePathName = Path.Combine(
								Path.GetTempPath(),
								System.Guid.NewGuid().ToString("D") + ".txt"
						);
				}

				File.WriteAllText(reportFilePathName, report);
			}

			// Covers the reuse branch, where the path may be empty or the file may have
			// disappeared.
			if (!File.Exists(reportFilePathName))
			{
				UiService.Inform("No report file.".UiString(), "Compare Libray Text Documents".UiString());
				return;
			}

			if (preferBrowser)
			{
				StartExternalApplication.OpenApplication(
					"EXPLORER.EXE".NlsNeutral(),
					string.Format("/select,\"{0}\"".NlsNeutral(), reportFilePathName)
				);
			}
			else
			{
				TextDiffReportViewer reportViewer = new TextDiffReportViewer(reportFilePathName);

				reportViewer.ShowDialog();
			}
		}

		/// <summary>
		/// Model-based dump: with Ctrl held it only compares. Otherwise, inside a cancellable work
		/// unit, it writes each text document's text, media files and quotation ranges under
		/// basePath\V9.
		/// </summary>
		private void AnalyzeLibrayTextDocuments(object sender, GenericCommand.ExecuteEventArgs e)
		{
			if (Session == null || Session.State != SessionState.Opened)
			{
				return;
			}

			string? basePath = AskForAnalyzeFolder(out bool startCompare, out bool preferBrowser);

			if (string.IsNullOrEmpty(basePath))
			{
				return;
			}

			if (startCompare)
			{
				CreateTextCompareReport(basePath, false, preferBrowser);
				return;
			}

			// The lambda runs as a work unit with progress and cancel; its returned outcome picks
			// which of the passed messages is shown.
			UiService.ExecuteWorkTransactionless(
					true,
					UiStrings.ApplicationPreferences__Analyzing_Text_Documents_in_Library.UiString(),
					UiStrings.ApplicationPreferences__Done.UiString(),
					UiStrings.ConceptsControlViewModel__Canceled.UiString(),
					UiStrings.ApplicationPreferences__An_error_occurred.UiString(),
					aw =>
					{
						// Reassigns the captured basePath, so every parallel worker writes under
						// the V9 subfolder.
						basePath = Path.Combine(basePath, "V9");

						Directory.CreateDirectory(basePath);

						ProjectInfo[] projectInfos = Session!.LocalLibrary!.ProjectInfos
							.OrderBy(
								pi => pi.Name)
							.ToArray();

						aw.AsyncClient.IsCancelEnabled = true;
						aw.AsyncClient.IsProgressVisible = true;
						// Each project advances progress twice, at start and at end, so the
						// maximum is twice the count: 3 projects give 6.
						aw.AsyncClient.SetProgress(0, projectInfos.Length * 2, 0);
	
						StringBuilder projectsLog = new StringBuilder();

						// Projects run concurrently; the workers share only projectsLog (written
						// under lock), the progress client and basePath.
						projectInfos
							.AsParallel()
							.ForAll(projectInfo =>
							{
								aw.AsyncClient.SetProgress(aw.AsyncClient.ProgressValue + 1);
								aw.AsyncClient.StatusText = projectInfo.Name.UiString();
								
								// A cancelled project returns after its first progress step only,
								// so progress does not reach the maximum.
								if (aw.AsyncClient.IsCanceled)
								{
									return;
								}

								// The folder is made before the project session opens, so a
								// failure to open still has a folder for its Exception.txt.
								string projectDir = CreateProjectDir(basePath, projectInfo, projectsLog);

								try
								{
									// Each worker opens and disposes its own project session, so
									// document and media access stays inside that worker.
									using (ProjectSession ps = new CreateProjectSession(projectInfo.LibraryUuid, Session).Execute(aw))
									{

										// Only documents whose medium is text are dumped, in
										// document-number order.
										Document[] documents = ps.Project.Documents
											.Where(doc => doc.Medium != null && doc.Medium.MediaType == MediaContentType.Text)
											.OrderBy(doc => doc.Number)
											.ToArray();

										FileInfo documentsLogFile = new FileInfo(Path.Combine(projectDir, "Documents.log"));

										foreach (Document document in documents)
										{
											// This return leaves the whole project's lambda,
											// skipping its remaining documents and its closing
											// progress step.
											if (aw.AsyncClient.IsCanceled)
											{
												return;
											}

											string docDir = CreateDocumentDir(projectDir, document, documentsLogFile);

											try
											{
												aw.AsyncClient.StatusText = $"{projectInfo.Name} - {document.Number}. {document.Name}".NlsNeutral().UiString();

												// A document without a text model gets a marker file
												// and the loop goes on to the next document.
												ATextDocument? doc = ps.GetTextDocument(document);

												if (doc == null)
												{
													File.WriteAllText(Path.Combine(docDir, "ATEXT Missing.txt"), "The ATEXT is missing.");
													continue;
												}

												File.WriteAllText(
														Path.Combine(docDir, "TLT.txt"),
														doc.Text
													);
												// Lengths in code units and in natural units are
												// written side by side so the two counts can be
												// compared.
												File.WriteAllText(
														Path.Combine(docDir, "TLT.info"),
														$"Code unit length: {doc.CodeUnitLength}\r\nNatural length: {doc.NaturalLength}"
													);

												MediaAccessor ma = new MediaAccessor(ps, document.Medium!);

												// The medium's extension, or .atext when it has
												// none, gets a leading dot if it lacks one: "docx"
												// becomes ".docx"; an empty extension stays empty,
												// giving a file named just "Document".
												string? ext = document.Medium!.FileExtension ?? ".atext";

												if (ext != string.Empty && ext[0] != '.')
                                                {
													ext = "." + ext;
                                                }

												// Attachments and child media are copied under their
												// own file names; CopyTo without overwrite throws
												// when the target exists, and the document's catch
												// then writes Exception.txt.
												ma.WithAccessToAllAttachmentsDo((reader, _) =>
													{
														reader.WithReadableFileDo(file =>
														{
															file.CopyTo(Path.Combine(docDir, file.Name));
														});
													});
												ma.WithAccessToAllChildrenDo(reader =>
													{
														reader.WithReadableFileDo(file =>
														{
															file.CopyTo(Path.Combine(docDir, file.Name));
														});
													});
												ma
													.GetMainAccess()
													.WithReadableFileDo(file =>
													{
														file.CopyTo(Path.Combine(docDir, "Document" + ext));
													});

												ModelCollection<Layer> layers = document.Layers;
												foreach (var layer in layers)
												{
													foreach (var quotation in layer.Quotations)
													{
														// Cancel is also checked per quotation, since a
														// single document can have many.
														if (aw.AsyncClient.IsCanceled)
														{
															return;
														}

														// Each quotation gets files named Q_{Number}_{Id}
														// with different extensions: .txt, .info, .info2, or
														// .issue/.exception.
														string quotFile = Path.Combine(docDir, $"Q_{quotation.Number}_{quotation.Id}");

														try
														{
															TextLocation? location = quotation.Location as TextLocation;

															// Quotations whose location is not a text location
															// get an .issue file instead of ranges.
															if (location == null)
															{
																File.WriteAllText(quotFile + ".issue", "No location.");
																continue;
															}

															// The natural range is derived from the code-unit
															// range, not from the location, and the quoted text
															// is cut by code units.
															Range codeUnitRange = doc.CodeUnitRangeForTextLocation(location);
															TextRange textRange = doc.TextRangeForTextLocation(location);
															Range naturalRange = doc.NaturalRangeForCodeUnitRange(codeUnitRange);

															string text = doc.SubstringForCodeUnitRange(codeUnitRange);

															File.WriteAllText(quotFile + ".txt", text);
															File.WriteAllText(quotFile + ".info", $"Code Unit Range: {codeUnitRange}\r\nNatural Range: {naturalRange}");
															File.WriteAllText(quotFile + ".info2", $"Text Range: {textRange}");
														}
														catch (Exception ex)
														{
															// A failing quotation only writes its own .exception
															// file; the remaining quotations are still
															// processed.
															File.WriteAllText(quotFile + ".exception", ex.ToString());
														}
													}
												}
											}
											catch (Exception ex)
											{
												File.WriteAllText(Path.Combine(docDir, "Exception.txt"), ex.ToString());
											}
										}
									}
								}
								catch (Exception ex)
								{
									// Errors that escape the document loop, such as opening the
									// project session, are recorded once per project.
									File.WriteAllText(Path.Combine(projectDir, "Exception.txt"), ex.ToString());
								}

								aw.AsyncClient.SetProgress(aw.AsyncClient.ProgressValue + 1);
							});

						// Written only after ForAll has returned, so every worker has finished
						// adding to projectsLog.
						File.WriteAllText(Path.Combine(basePath, "Projects.log"), projectsLog.ToString());

						if (aw.AsyncClient.IsCanceled)
						{
							return WorkUnit.WorkOutcome.Canceled;
						}
						
						return WorkUnit.WorkOutcome.Completed;
					});
		}

		/// <summary>
		/// UI-based dump: the same folder prompt and Ctrl compare (with forUiPart true). Otherwise
		/// it schedules the viewer-driven dump at idle priority so this command handler returns
		/// first.
		/// </summary>
		private void AnalyzeLibrayTextDocumentsWithUi(object sender, GenericCommand.ExecuteEventArgs e)
		{
			if (Session == null || Session.State != SessionState.Opened)
			{
				return;
			}

			string? basePath = AskForAnalyzeFolder(out bool startCompare, out bool preferBrowser);

			if (string.IsNullOrEmpty(basePath))
			{
				return;
			}

			if (startCompare)
			{
				CreateTextCompareReport(basePath, true, preferBrowser);
				return;
			}

			PerformDeferred(new Action(
					() => AnalyzeLibrayTextDocumentsWithUi(basePath!)
				)
			);
		}

		/// <summary>
		/// Runs on the UI thread under basePath\V9UI. It keeps the first project's session open the
		/// whole time and opens each later project through that session's main-window UI service,
		/// disposing each one after processing.
		/// </summary>
		private async void AnalyzeLibrayTextDocumentsWithUi(string basePath)
		{
			basePath = Path.Combine(basePath, "V9UI");

			Directory.CreateDirectory(basePath);

			ProjectInfo[] projectInfos = Session!.LocalLibrary!.ProjectInfos
				.OrderBy(
					pi => pi.Name)
				.ToArray();

			// With no projects there is no first session to open, so nothing is written.
			if (projectInfos.Length == 0)
            {
				return;
            }

            StringBuilder projectsLog = new StringBuilder();

			// Set before any viewer opens.
			TextDocumentViewerPlaceholder3.AreRichEditAssembliesLoaded = true;

			// Opening is deferred to idle priority; awaiting keeps projects strictly one after
			// another.
			ProjectUiSession mainProjectSession = await PerformDeferred(() =>
					Session.OpenProject(projectInfos[0], UiService)
				);

			await ProcessProject(basePath, projectInfos[0], mainProjectSession, projectsLog);

			for (int i = 1; i < projectInfos.Length; i++)
			{
				// The lambda reads i while it is being awaited, before the loop moves on, so it
				// gets this iteration's project.
				ProjectUiSession projectSession = await PerformDeferred(() =>
						Session.OpenProject(projectInfos[i], mainProjectSession.MainWindow!.UiService)
					);

				await ProcessProject(basePath, projectInfos[i], projectSession, projectsLog);

				await PerformDeferred(() => projectSession.Dispose());
			}

			// The first session is disposed last because the other projects were opened with its
			// UI service.
			await PerformDeferred(() => mainProjectSession.Dispose());

			File.WriteAllText(Path.Combine(basePath, "Projects.log"), projectsLog.ToString());
		}

		/// <summary>
		/// For each text document it writes the same model files as the background dump, then opens
		/// the document in the viewer. It overwrites TLT.txt with text copied from the viewer and
		/// copies each shown quotation's selection into its .txt file.
		/// </summary>
		private async Task ProcessProject(string basePath, ProjectInfo projectInfo, ProjectUiSession projectSession, StringBuilder? projectsLog)
		{
			string projectDir = CreateProjectDir(basePath, projectInfo, projectsLog);

			Document[] documents = projectSession.Project.Documents
				.Where(doc => doc.Medium != null && doc.Medium.MediaType == MediaContentType.Text)
				.OrderBy(doc => doc.Number)
				.ToArray();

			FileInfo documentsLogFile = new FileInfo(Path.Combine(projectDir, "Documents.log"));

			foreach (Document document in documents)
			{
				string docDir = CreateDocumentDir(projectDir, document, documentsLogFile);

				try
				{
					ATextDocument? doc = projectSession.GetTextDocument(document);

					if (doc == null)
					{
						File.WriteAllText(Path.Combine(docDir, "ATEXT Missing.txt"), "The ATEXT is missing.");
						continue;
					}

					File.WriteAllText(
							Path.Combine(docDir, "TLT.txt"),
							doc.Text
						);
					File.WriteAllText(
							Path.Combine(docDir, "TLT.info"),
							$"Code unit length: {doc.CodeUnitLength}\r\nNatural length: {doc.NaturalLength}"
						);

					MediaAccessor ma = new MediaAccessor(projectSession, document.Medium!);

					string? ext = document.Medium!.FileExtension ?? ".atext";

					if (ext != string.Empty && ext[0] != '.')
					{
						ext = "." + ext;
					}

					ma.WithAccessToAllAttachmentsDo((reader, _) =>
						{
							reader.WithReadableFileDo(file =>
							{
								file.CopyTo(Path.Combine(docDir, file.Name));
							});
						});
					ma.WithAccessToAllChildrenDo(reader =>
						{
							reader.WithReadableFileDo(file =>
							{
								file.CopyTo(Path.Combine(docDir, file.Name));
							});
						});
					ma
						.GetMainAccess()
						.WithReadableFileDo(file =>
						{
							file.CopyTo(Path.Combine(docDir, "Document" + ext));
						});

					// Awaiting a callback queued at ApplicationIdle lets all pending
					// higher-priority dispatcher work (layout, rendering, input) finish first; the
					// same pattern recurs below.
					TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();
					await Dispatcher
							.InvokeAsync(() =>
							{
								tcs.SetResult(0);
							},
								DispatcherPriority.ApplicationIdle
							);

					OpenDocumentService.Parameters documentServiceParameters = new OpenDocumentService.Parameters();
					documentServiceParameters.Source = document;
					// Opens the document through the document service, giving the host whose
					// viewer and primary item are used below.
					DocumentViewerHost dvh = OpenDocumentService.Execute(projectSession, documentServiceParameters).Result!;

					await tcs.Task;

					try
					{
						// A viewer of another type throws here; the finally still closes the item
						// and the outer catch writes Exception.txt.
						TextDocumentViewer3 viewer = (TextDocumentViewer3)dvh.DocumentViewer!;

						// Polls once per idle cycle until the viewer reports the document loaded.
						while (!viewer.IsDocumentLoaded)
						{
							tcs = new TaskCompletionSource<int>();
							await Dispatcher.InvokeAsync(() =>
							{
								tcs.SetResult(0);
							},
								DispatcherPriority.ApplicationIdle);

							await tcs.Task;
						}

						// Wait for TK operation to finish
						await Task.Run(() => Thread.Sleep(1000));
						
						tcs = new TaskCompletionSource<int>();
						await Dispatcher
								.InvokeAsync(() =>
								{
									tcs.SetResult(0);
								},
								DispatcherPriority.ApplicationIdle
							);

						await tcs.Task;

						AtlasRichEditControl documentControl = viewer.DocumentControl;

						// Copies the full document range, so the clipboard holds the viewer's
						// plain text.
						CopyText(documentControl, documentControl.Document.Range);
                        
						tcs = new TaskCompletionSource<int>();
						await Dispatcher
								.InvokeAsync(() =>
								{
									tcs.SetResult(0);
								},
									DispatcherPriority.ApplicationIdle
								);

						await tcs.Task;

						// Replaces the model text written earlier to TLT.txt with the text as the
						// viewer shows it.
						string txt = GetClipboardText();
						File.WriteAllText(
								Path.Combine(docDir, "TLT.txt"),
								txt
							);

						ModelCollection<Layer> layers = document.Layers;
						foreach (var layer in layers)
						{
							foreach (var quotation in layer.Quotations)
							{
								string quotFile = Path.Combine(docDir, $"Q_{quotation.Number}_{quotation.Id}");

								try
								{
									TextLocation? location = quotation.Location as TextLocation;

									if (location == null)
									{
										File.WriteAllText(quotFile + ".issue", "No location.");
										continue;
									}

									Range codeUnitRange = doc.CodeUnitRangeForTextLocation(location);
									TextRange textRange = doc.TextRangeForTextLocation(location);
									Range naturalRange = doc.NaturalRangeForCodeUnitRange(codeUnitRange);

									File.WriteAllText(quotFile + ".info", $"Code Unit Range: {codeUnitRange}\r\nNatural Range: {naturalRange}");
									File.WriteAllText(quotFile + ".info2", $"Text Range: {textRange}");

									// Showing the quotation is expected to select its range in the
									// control; the idle wait lets that selection take effect
									// before reading it.
									dvh.ShowQuotation(quotation);

									tcs = new TaskCompletionSource<int>();
									await Dispatcher
											.InvokeAsync(() =>
											{
												tcs.SetResult(0);
											},
													DispatcherPriority.ApplicationIdle
											);

									await tcs.Task;

									DocumentRange? selection = documentControl.Document.Selection;
									// An empty selection (Start equals End) falls back to the
									// range the position table gives for the location. If the
									// table is null, the selection becomes null and CopyText
									// copies whatever the control currently has selected.
									if (selection != null && selection.Start == selection.End)
									{
										selection = viewer.DocumentPositionTable?.SavedContent.GetDocumentRange(location);
									}

									CopyText(documentControl, selection);

									tcs = new TaskCompletionSource<int>();
									await Dispatcher
											.InvokeAsync(() =>
											{
												tcs.SetResult(0);
											},
													DispatcherPriority.ApplicationIdle
											);

									await tcs.Task;

									string quotTxt = GetClipboardText();
									File.WriteAllText(quotFile + ".txt", quotTxt);
								}
								catch (Exception ex)
								{
									File.WriteAllText(quotFile + ".exception", ex.ToString());
								}
							}
						}
					}
					finally
					{
						// Closes the viewer for this document whether or not the dump of it
						// succeeded, so viewers do not pile up across documents.
						tcs = new TaskCompletionSource<int>();
						await Dispatcher.InvokeAsync(() =>
						{
							tcs.SetResult(0);
						},
							DispatcherPriority.ApplicationIdle);

						dvh.PrimaryItem!.Close();

						await tcs.Task;
					}
				}
				catch (Exception ex)
				{
					File.WriteAllText(Path.Combine(docDir, "Exception.txt"), ex.ToString());
				}
			}
		}

		/// <summary>
		/// Empties the clipboard and allows only plain-text copying. It then copies either the
		/// control's current selection (when the range is null) or the given range. If no text
		/// arrived, it retries once after 1000 ms, with the retry count logged when it still fails.
		/// </summary>
		private static void CopyText(AtlasRichEditControl documentControl, DocumentRange? selection = null)
		{
			ClearClipboard();

			documentControl.ClipboardFormatOptions.Html = DevExpress.XtraRichEdit.RichEditClipboardMode.Disabled;
			documentControl.ClipboardFormatOptions.Rtf = DevExpress.XtraRichEdit.RichEditClipboardMode.Disabled;
			documentControl.ClipboardFormatOptions.PlainText = DevExpress.XtraRichEdit.RichEditClipboardMode.Enabled;

			int retries = 0;

			try
			{
				Action? copyAction = null;
				if (selection == null)
				{
					copyAction = documentControl.Copy;
				}
				else
				{
					copyAction = () =>
					{
						documentControl.Document.Copy(selection);
					};
				}
				// The delay array {1000} allows one retry, so retries ends as 0 or 1; the
				// clipboard is checked again below instead of using the return value.
				TryRetry(copyAction, Clipboard.ContainsText, new[] { 1000 }, ref retries);
			}
			catch (Exception e)
			{
				Log.Warn(e, $"Exception on <{nameof(DevExpress.Xpf.RichEdit.RichEditControl)}>.Copy()");
			}

			if (!Clipboard.ContainsText())
			{
				Log.Warn($"<{nameof(DevExpress.Xpf.RichEdit.RichEditControl)}>.Copy() failed ({retries} retries)");
			}
		}

		/// <summary>
		/// Runs the action, then consumes the first delay per failed check. With n delays there are
		/// at most n+1 attempts. Example {1000}: attempt, check fails, retries becomes 1, sleep
		/// 1000 ms, attempt again with {}, then return that check's result.
		/// </summary>
		private static bool TryRetry(Action action, Func<bool> successChecker, int[] retryDelays, ref int retries)
		{
			action.Invoke();

			if (successChecker.Invoke())
			{
				return true;
			}

			if (!retryDelays.Any())
			{
				return false;
			}

			retries++;

			Thread.Sleep(retryDelays.First());

			return TryRetry(action, successChecker, retryDelays.Skip(1).ToArray(), ref retries);
		}

		/// <summary>
		/// Clears the clipboard, trying once more after 100 ms if text remains; exceptions are only
		/// logged, so a stale clipboard is possible after this call.
		/// </summary>
		private static void ClearClipboard()
		{
			try
			{
				Clipboard.Clear();

				if (Clipboard.ContainsText())
				{
					Log.Warn("Clipboard.Clear() failed");

					Thread.Sleep(100);

					Clipboard.Clear();

					if (Clipboard.ContainsText())
					{
						Log.Warn("Clipboard.Clear() retry failed");
					}
				}
			}
			catch (Exception e)
			{
				Log.Warn(e, "Exception on Clipboard.Clear()");
			}
		}

		/// <summary>
		/// Up to three reads, pausing 100 ms and then 1000 ms after failures; the third read's
		/// exception reaches the caller, whose catch writes an .exception or Exception.txt file.
		/// </summary>
		private static string GetClipboardText()
		{
			try
			{
				return Clipboard.GetText();
			}
			catch (Exception)
			{
				Thread.Sleep(100);

				try
				{
					return Clipboard.GetText();
				}
				catch (Exception)
				{
					Thread.Sleep(1000);

					return Clipboard.GetText();
				}
			}
		}

		/// <summary>
		/// Keeps ASCII letters, digits and spaces, turns every other character into a space, stops
		/// at maxLen characters and then trims. Example: "Ab-c!" becomes "Ab c " and then "Ab c".
		/// Null gives an empty string.
		/// </summary>
		private static string Clean(string? str, int maxLen = 20)
		{
			if (str == null)
			{
				return string.Empty;
			}

			StringBuilder cleaned = new StringBuilder();

			foreach (char ch in str)
			{
				if (cleaned.Length >= maxLen)
				{
					break;
				}

				if ('A' <= ch && ch <= 'Z' || 'a' <= ch && ch <= 'z' || '0' <= ch && ch <= '9' || ch == ' ')
				{
					cleaned.Append(ch);
				}
				else
				{
					cleaned.Append(' ');
				}
			}

			return cleaned.ToString().Trim();
		}

		/// <summary>
		/// Queues the action on this page's dispatcher at ApplicationIdle; the task completes after
		/// it has run, so an exception in the action surfaces when the task is awaited.
		/// </summary>
		private Task PerformDeferred(Action action)
		{
			return Dispatcher.InvokeAsync(action, DispatcherPriority.ApplicationIdle).Task;
		}

		/// <summary>
		/// Same as above, but the task carries the function's result, such as an opened project
		/// session.
		/// </summary>
		private Task<TResult> PerformDeferred<TResult>(Func<TResult> action)
		{
			return Dispatcher.InvokeAsync(action, DispatcherPriority.ApplicationIdle).Task;
		}

		#endregion

        #region Licensing Context
        private void CopyLicenseInfo_Click(object sender, RoutedEventArgs e)
        {
            // Without a session or license, an empty string is put on the clipboard.
            string info = Session?.License?.DiagnosticString ?? string.Empty;

            Clipboard.Clear();
            Clipboard.SetText(info);
        }

        /// <summary>
        /// Copies the current diagnostic logger's text to the clipboard, replacing its contents.
        /// </summary>
        private void CopyLicenseLog_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.Clear();
            Clipboard.SetText(DiagnosticLogger.GetCurrent().GetText());
        }

        private void ClearLicenseLog_Click(object sender, RoutedEventArgs e)
        {
            DiagnosticLogger.GetCurrent().Clear();
        }
        #endregion

        #endregion
        #region IntegerTestProperty property

        /// <summary>
        /// Integer dependency property with default 0; changes go through the static callback to
        /// the instance method below.
        /// </summary>
        public int IntegerTestProperty
		{
			get { return (int)GetValue(IntegerTestPropertyProperty); }
			set { SetValue(IntegerTestPropertyProperty, value); }
		}

		// Using a DependencyProperty as the backing store for IntegerTestProperty.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty IntegerTestPropertyProperty =
			DependencyProperty.Register(
					"IntegerTestProperty",
					typeof(int),
					typeof(ApplicationPreferences),
					new PropertyMetadata(0, IntegerTestPropertyChanged)
				);

		/// <summary>
		/// Static callback required by the dependency-property metadata; it forwards old and new
		/// values to the instance.
		/// </summary>
		private static void IntegerTestPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as ApplicationPreferences)!.IntegerTestPropertyChanged((int)e.OldValue, (int)e.NewValue);
		}

		private void IntegerTestPropertyChanged(int oldValue, int newValue)
		{
		}

		#endregion
		#region UserInterfaceCleaner
		/// <summary>
		/// One shared effect instance with DesaturationFactor set to 0; every window and popup that
		/// receives it holds this same object.
		/// </summary>
		private static readonly ShaderEffect UserInterfaceCleaner = new GrayscaleEffect() { DesaturationFactor = 0 };
		#endregion
	}
}
