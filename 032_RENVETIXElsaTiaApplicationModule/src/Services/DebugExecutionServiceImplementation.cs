/*
 * Runs developer diagnostic commands against the document shown in a viewer host. It opens
 * inspector panels and text windows, switches process-wide diagnostic settings, loads or dumps
 * document content, and writes a diagnostics folder. InternalExecute is the single entry point: it
 * switches on parameters.Command and either acts inline or hands off to one of the private
 * helpers. Most commands work on a TextDocumentViewer3 and its rich edit control, a few on a
 * PDFDocumentViewer, and some only on the host. Serialization follows one pattern: a source emits
 * into a DocumentBuilder wrapping a destination, often a TeeDestination, so that one pass feeds
 * several consumers.
 */
using DevExpress.XtraRichEdit;
using RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics;
using RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using Range = RENVETIX.ElsaTia.Common.Range;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Framework.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Services
{
    using DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat;
    /// <summary>
    /// Declares no fields of its own. Every command reads what it needs from the Parameters it
    /// receives, from the host they carry, or from static settings on other types, and those static
    /// settings outlive a single call.
    /// </summary>
    public class DebugExecutionServiceImplementation : DebugExecutionService
    {
        /// <summary>
        /// Passes the project UI session straight to the base service; no other setup is done here.
        /// </summary>
        public DebugExecutionServiceImplementation(ProjectUiSession session)
        : base(session) { }

        /// <summary>
        /// Handles one command per call. A null host ends the call before any command runs. A
        /// command with no matching case does nothing, because the switch has no default branch.
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            // Obtained with as, so this is null when the host is missing or hosts another viewer
            // type, such as a PDF or multimedia viewer. The text-specific cases below read it.
            TextDocumentViewer3 textDocumentViewer3 = parameters.DocumentViewerHost?.DocumentViewer as TextDocumentViewer3;

            DocumentViewerHost documentViewerHost = parameters.DocumentViewerHost;
            if (documentViewerHost == null) { return; }

            switch (parameters.Command)
            {
                // The inspector is added to the right of the center content area, and
                // EnsureVisible is called on the returned item so the panel is brought into view
                // at once.
                case ExecutionCommand.InspectDocumentViewerHost:
                    DocumentViewerHostDebugger documentViewerHostDebugger = new DocumentViewerHostDebugger(documentViewerHost);
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(NlsNeutral("Document Host Inspector").UiString(), documentViewerHostDebugger, ContentArea.Center, ContentLocation.Right, true)).EnsureVisible();
                    break;

                // Same placement as the host inspector, but without the trailing true argument
                // passed there.
                case ExecutionCommand.InspectSelection:
                    SelectionDebugger selectionDebugger = new SelectionDebugger(documentViewerHost);
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(NlsNeutral("Selection Inspector").UiString(), selectionDebugger, ContentArea.Center, ContentLocation.Right)).EnsureVisible();
                    break;

                // Breaks into an attached debugger with the host's main collaborators held in
                // locals; see InspectDocument.
                case ExecutionCommand.InspectDocument:
                    this.InspectDocument(documentViewerHost);
                    break;

                // Installs diagnostic factories in three places: the static default used by the
                // open-document service, the static default for viewer hosts, and this host's own
                // factory. Documents opened later are covered as well as the current one. The
                // Disable case clears the same three.
                case ExecutionCommand.InspectOpenDocumentTimer_Enable:
                    OpenDocumentService.DefaultStartupTimerFactory = DiagnosticOpenDocumentStartupTimerFactory.Default;
                    DocumentViewerHost.DefaultAnnotationRefreshAndLayoutContextFactory = DiagnosticAnnotationRefreshAndLayoutContextFactory.Default;
                    documentViewerHost.AnnotationRefreshAndLayoutContextFactory = DiagnosticAnnotationRefreshAndLayoutContextFactory.Default;
                    documentViewerHost?.UiService?.Notify(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Enabled_Apos_Refresh_and_Layout_Apos__statistics_for_this_document_and.UiString());
                    break;

                // Resets all three factories to null. Because two of them are static defaults,
                // this affects documents opened afterwards, not only the current one.
                case ExecutionCommand.InspectOpenDocumentTimer_Disable:
                    OpenDocumentService.DefaultStartupTimerFactory = null;
                    DocumentViewerHost.DefaultAnnotationRefreshAndLayoutContextFactory = null;
                    if (documentViewerHost != null)
                    {
                        documentViewerHost.AnnotationRefreshAndLayoutContextFactory = null;
                    }

                    documentViewerHost?.UiService?.Notify(UiStrings.Global__Disabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and.UiString());
                    break;

                // Shows the diagnostic groups that
                // DiagnosticAnnotationRefreshAndLayoutContextFactory returns for this host, which
                // is the factory the Enable case installs.
                case ExecutionCommand.InspectRefreshAndLayoutStatistics:
                    AnnotationRefreshAndLayoutContextInspector annotationInspector = new AnnotationRefreshAndLayoutContextInspector();
                    annotationInspector.DocumentViewerHost = documentViewerHost;
                    annotationInspector.DiagnosticGroups = DiagnosticAnnotationRefreshAndLayoutContextFactory.GetDiagnosticCollection(documentViewerHost);
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(NlsNeutral("Refresh and Layout Inspector").UiString(), annotationInspector, ContentArea.Center, ContentLocation.Right, true)).EnsureVisible();
                    break;

                // ShowNativeDialog hands its callback a window, and the callback makes that window
                // the timer window's owner. Show then opens the timer window without blocking.
                case ExecutionCommand.InspectTimer:
                    TimerWindow win = new TimerWindow();
                    documentViewerHost?.Session?.MainWindow?.UiService?.ShowNativeDialog(w => win.Owner = w);
                    win.Show();
                    break;


                // Requests a large thumbnail for the document's medium and shows it in a fixed 128
                // by 128 image, titled with the primary item's title. When the service returns no
                // result, Source is null and the image stays blank.
                case ExecutionCommand.InspectMediaThumbnailBitmap:
                    CreateMediaThumbnailService.Parameters param = new CreateMediaThumbnailService.Parameters();
                    param.Medium = documentViewerHost.Document.Medium;
                    param.ThumbnailSize = CreateMediaThumbnailService.ThumbnailSize.Large;
                    ServiceResult<CreateMediaThumbnailService, CreateMediaThumbnailService.ThumbnailServiceResult> result = CreateMediaThumbnailService.Execute(documentViewerHost.Session, param);
                    System.Windows.Media.ImageSource image = result.Result?.Bitmap;
                    Image img = new Image();
                    img.Width = 128;
                    img.Height = 128;
                    img.Source = image;
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(documentViewerHost.PrimaryItem.Title, img, ContentArea.Center, ContentLocation.Right)).EnsureVisible();
                    break;

                case ExecutionCommand.InspectPositionTable:
                    _ = textDocumentViewer3?.DocumentPositionTable?.SavedContent?.Document;
                    break;

                // Guarded by a null check, so for a non-text viewer the command silently opens
                // nothing.
                case ExecutionCommand.InspectDocumentViewer:
                    if (textDocumentViewer3 != null)
                    {
                        TextViewerDebugger textViewerDebugger = new TextViewerDebugger(textDocumentViewer3);
                        parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(NlsNeutral("Text Viewer Inspector").UiString(), textViewerDebugger, ContentArea.Center, ContentLocation.Right, true)).EnsureVisible();
                    }
                    break;

                case ExecutionCommand.LoadDocument:
                    this.LoadDocument(parameters);
                    break;

                case ExecutionCommand.SaveAs:
                    // DocumentControl is held as dynamic, so SaveDocumentAs is bound at run time
                    // instead of at compile time.
                    dynamic documentControl = textDocumentViewer3.DocumentControl;
                    documentControl?.SaveDocumentAs();
                    break;

                case ExecutionCommand.InspectDocumentViewerText:
                    // Asks the session for the text source of the viewer's medium.
                    // SaveEditedAText, by contrast, reads the rich edit control directly.
                    ISource source = documentViewerHost?.Session?.GetTextDocumentSource(textDocumentViewer3.Source?.Medium);
                    StringBuilder originalTextBuilder = new StringBuilder();

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    // Four-space indentation; the same writer settings recur in the other XML
                    // dumps of this class.
                    settings.IndentChars = NlsNeutral("    ");

                    // Disposing the writer at the end of the using block flushes it into the
                    // StringBuilder, so the text is complete only after the block ends.
                    using (XmlWriter xmlWriter = XmlWriter.Create(originalTextBuilder, settings))
                    {
                        XmlDocumentDestination destination = new XmlDocumentDestination(xmlWriter);
                        // Emission is push-based: the source drives the DocumentBuilder, which
                        // forwards each piece to the XML destination.
                        source.Emit(new DocumentBuilder(destination, "Untitled"));
                    }

                    // The inspector is owned by whatever window contains the viewer, and Show
                    // opens it without blocking the caller.
                    Window window = new TextInspector
                    {
                        Owner = Window.GetWindow(textDocumentViewer3),
                        Text = originalTextBuilder.ToString()
                    };

                    window.Show();
                    break;

                // The boolean is passed on to RichEditSource as its second argument; it is the
                // only difference between this case and SaveAText4Analysis.
                case ExecutionCommand.SaveEditedAText:
                    this.SaveEditedAText(parameters, false);
                    break;

                case ExecutionCommand.SaveAText4Analysis:
                    this.SaveEditedAText(parameters, true);
                    break;

                // Compares the stored and edited content of the viewer and checks the mappings
                // between them; see SaveEditedATextAndMappings.
                case ExecutionCommand.SaveAText4Synch:
                    this.SaveEditedATextAndMappings(parameters);
                    break;

                // Writes a diagnostics folder for the viewer's medium into the temp path and opens
                // it.
                case ExecutionCommand.SaveDiagInfo:
                    this.SaveDiagnosticInfo(parameters);
                    break;

                case ExecutionCommand.CopyTextViewerLayoutInfo:
                    // Clearing first leaves the clipboard holding only the layout text. This case
                    // notifies through the primary item's UI service, while the cache and
                    // structure cases notify through parameters.UiService.
                    Clipboard.Clear();
                    Clipboard.SetText(textDocumentViewer3.DiagGetLayoutInfo());
                    documentViewerHost.PrimaryItem?.UiService?.Notify("Layout copied to clipboard.".UiString());
                    break;

                case ExecutionCommand.CopyTextViewerLayoutCache:
                    Clipboard.Clear();
                    Clipboard.SetText(textDocumentViewer3.DiagGetLayoutCacheInfo());
                    parameters.UiService.Notify("Layout cache copied to clipboard.".UiString());
                    break;

                case ExecutionCommand.InspectTextViewerLayout:
                    // The layout inspector panel and the two position-table inspectors below are
                    // added without calling EnsureVisible on the returned item.
                    TextViewerLayoutInspector layoutInspector = new TextViewerLayoutInspector();
                    layoutInspector.DocumentViewer = textDocumentViewer3;
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters("Layout Inspector".UiString(), layoutInspector, ContentArea.Center, ContentLocation.Right));
                    break;

                case ExecutionCommand.InspectTranscriptSyncPoints:
                    this.ShowTranscriptSyncPointsInfo(documentViewerHost);
                    break;

                case ExecutionCommand.CopyTextViewerDocumentStructure:
                    Clipboard.Clear();
                    Clipboard.SetText(textDocumentViewer3.DiagGetDocumentStructure());
                    parameters.UiService.Notify("Document structure copied to clipboard.".UiString());
                    break;

                case ExecutionCommand.InspecTextViewerDocumentStructure:
                    TextViewerPositionTableDocumentInspector positionTableDocumentInspector = new TextViewerPositionTableDocumentInspector();
                    positionTableDocumentInspector.DocumentViewer = textDocumentViewer3;
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters("Document Structure Inspector".UiString(), positionTableDocumentInspector, ContentArea.Center, ContentLocation.Right));
                    break;

                case ExecutionCommand.InspecTextViewerDocumentStructurePerRuns:
                    TextViewerPositionTableMappingsInspector positionTableMappingsInspector = new TextViewerPositionTableMappingsInspector();
                    positionTableMappingsInspector.DocumentViewer = textDocumentViewer3;
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters("Run Mapping Inspector".UiString(), positionTableMappingsInspector, ContentArea.Center, ContentLocation.Right));
                    break;

                // Detaches every edit event inspector panel already present from this viewer's
                // document model, then adds and attaches a new one only when the menu item is
                // checked. Unchecking therefore only detaches. Checking again cannot leave two
                // earlier panels listening to the same model.
                case ExecutionCommand.InspectTextViewerEditEvents:
                    // remove any pre-existing ones:
                    foreach (TextViewerEditEventInspector inspector in parameters.AuxiliaryContent.Items.Select(i => i.Content as TextViewerEditEventInspector).ExceptNulls())
                    {
                        textDocumentViewer3.DocumentControl.DocumentModel.RemoveDocumentEditingListener(inspector);
                    }

                    if (parameters.IsMenuItemChecked)
                    {
                        // The new inspector is added to the auxiliary content before it starts
                        // listening, so the removal loop above finds it the next time this command
                        // runs.
                        TextViewerEditEventInspector eventInspector = new TextViewerEditEventInspector();
                        parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters("Edit Event Inspector".UiString(), eventInspector, ContentArea.Center, ContentLocation.Right));
                        textDocumentViewer3.DocumentControl.DocumentModel.AddDocumentEditingListener(eventInspector);
                    }

                    break;

                case ExecutionCommand.ShowDocumentContent:
                    // Renders the control's document in the diagnostic format into memory and
                    // shows the result as UTF-8 text in a TextInspector window.
                    AtlasRichEditControl richEditControl = textDocumentViewer3.DocumentControl;
                    IDocumentExportManagerService service = richEditControl.GetService<IDocumentExportManagerService>();

                    // register the diagnostic exporter for the duration of the export
                    DiagnosticDocumentExporter diagnosticDocumentExporter = new DiagnosticDocumentExporter();
                    // The exporter is registered only around the save. The finally block
                    // unregisters it even if SaveDocument throws, so it is not left on the
                    // control's export service.
                    service.RegisterExporter(diagnosticDocumentExporter);

                    try
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // Output goes to a MemoryStream. ToArray copies the whole written
                            // buffer regardless of Position, and the bytes are decoded as UTF-8.
                            richEditControl.SaveDocument(stream, DiagnosticDocumentFormat.Current);
                            stream.Position = 0;
                            Window contentWindow = new TextInspector
                            {
                                Owner = Window.GetWindow(textDocumentViewer3),
                                Text = Encoding.UTF8.GetString(stream.ToArray())
                            };
                            contentWindow.Show();
                        }
                    }
                    finally
                    {
                        service.UnregisterExporter(diagnosticDocumentExporter);
                    }

                    break;

                case ExecutionCommand.ExportParagraphRange:
                    // These flags are static members of DiagnosticDocumentExporter, so they
                    // persist for the process and shape every later ShowDocumentContent run. Each
                    // case copies the menu item's checked state into one flag.
                    DiagnosticDocumentExporter.ExportParagraphRange = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportParagraphProperties:
                    DiagnosticDocumentExporter.ExportParagraphProperties = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportParagraphListDetails:
                    DiagnosticDocumentExporter.ExportParagraphListDetails = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportExtendedListDetails:
                    DiagnosticDocumentExporter.ExportExtendedListDetails = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportSectionProperties:
                    DiagnosticDocumentExporter.ExportExtendedListDetails = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportHeaderProperties:
                    DiagnosticDocumentExporter.ExportExtendedListDetails = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportRunText:
                    DiagnosticDocumentExporter.ExportRunText = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportPiecetableText:
                    DiagnosticDocumentExporter.ExportPiecetableText = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportBookmarkProperties:
                    DiagnosticDocumentExporter.ExportBookmarkProperties = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportObjectType:
                    DiagnosticDocumentExporter.ExportObjectType = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableProperties:
                    DiagnosticDocumentExporter.ExportTableProperties = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableStyle:
                    DiagnosticDocumentExporter.ExportTableStyle = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableLayout:
                    DiagnosticDocumentExporter.ExportTableLayout = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableRowProperties:
                    DiagnosticDocumentExporter.ExportTableRowProperties = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableCellProperties:
                    DiagnosticDocumentExporter.ExportTableCellProperties = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ExportTableCellLayout:
                    DiagnosticDocumentExporter.ExportTableCellLayout = parameters.IsMenuItemChecked;
                    break;

                case ExecutionCommand.ShowDebugInfo:
                    // Only a PDF viewer produces the text cluster report. For any other viewer, or
                    // an empty report, the method returns without showing a window.
                    PDFDocumentViewer viewerForInfo = documentViewerHost.DocumentViewer as PDFDocumentViewer;
                    string report = viewerForInfo?.Debug_GetTextClusterReport();
                    if (string.IsNullOrEmpty(report))
                    {
                        return;
                    }
                    Window windowInfo = new TextInspector()
                    {
                        Owner = Window.GetWindow(viewerForInfo),
                        Text = report
                    };
                    windowInfo.Show();

                    break;

                case ExecutionCommand.InspectMultimedia:
                    // The multimedia inspector is built from the host, not from a specific viewer
                    // type, so it opens whatever the host is showing.
                    MultimediaViewerDebugger debugger = new MultimediaViewerDebugger(documentViewerHost);
                    parameters.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(NlsNeutral("Multimedia Document Inspector").UiString(), debugger, ContentArea.Center, ContentLocation.Right, true)).EnsureVisible();
                    break;

                // The three PDF overlays exclude each other when switched on: turning one on
                // forces the other two off, and turning one off leaves the others as they are. For
                // example, with characters on, toggling linebreaks gives linebreaks on and
                // characters off.
                case ExecutionCommand.PDFViewer_Debug_ToggleAllCharacterRectangles:
                    {
                        PDFDocumentViewer viewer = documentViewerHost.DocumentViewer as PDFDocumentViewer;
                        if (viewer != null)
                        {
                            viewer.ShowAllCharacterRectangles = !viewer.ShowAllCharacterRectangles;
                            if (viewer.ShowAllCharacterRectangles)
                            {
                                viewer.ShowAllLinebreakRectangles = false;
                                viewer.ShowAllParagraphs = false;
                            }
                        }
                    }
                    break;

                // Same exclusion rule, with the linebreak overlay as the toggled one.
                case ExecutionCommand.PDFViewer_Debug_ToggleAllLinebreakRectangles:
                    {
                        PDFDocumentViewer viewer = documentViewerHost.DocumentViewer as PDFDocumentViewer;
                        if (viewer != null)
                        {
                            viewer.ShowAllLinebreakRectangles = !viewer.ShowAllLinebreakRectangles;
                            if (viewer.ShowAllLinebreakRectangles)
                            {
                                viewer.ShowAllCharacterRectangles = false;
                                viewer.ShowAllParagraphs = false;
                            }
                        }
                    }
                    break;

                // Same exclusion rule, with the paragraph overlay as the toggled one.
                case ExecutionCommand.PDFViewer_Debug_ShowAllParagraphs:
                    {
                        PDFDocumentViewer viewer = documentViewerHost.DocumentViewer as PDFDocumentViewer;
                        if (viewer != null)
                        {
                            viewer.ShowAllParagraphs = !viewer.ShowAllParagraphs;
                            if (viewer.ShowAllParagraphs)
                            {
                                viewer.ShowAllCharacterRectangles = false;
                                viewer.ShowAllLinebreakRectangles = false;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the content of an editable text viewer with a file the user picks. It returns
        /// silently when the viewer is not a TextDocumentViewer3, there is no UI service, no file
        /// name comes back, or the name has no extension. A viewer that is not in edit mode gets a
        /// notice instead. Word, RTF and plain text go straight into the rich edit control with the
        /// matching format. .xml and .atext3 files are parsed into an ISource and loaded with
        /// destination settings tied to the viewer.
        /// </summary>
        private void LoadDocument(Parameters parameters)
        {
            TextDocumentViewer3 textDocumentViewer3 = parameters.DocumentViewerHost.DocumentViewer as TextDocumentViewer3;
            if (textDocumentViewer3 == null)
            {
                return;
            }

            IUiService uiService = parameters.UiService;
            if (uiService == null)
            {
                return;
            }

            if (!textDocumentViewer3.IsInEditMode)
            {
                uiService.Notify("Document has to be in edit mode.".UiString());
                return;
            }
            // Together with the next line this builds "Text Files|*.doc;*.docx;*.rtf;*.txt|AText3
            // Files|*.atext3;*.xml;": two description-and-pattern pairs separated by bars.
            string fileFilter = string.Format((IFormatProvider)System.Globalization.CultureInfo.CurrentCulture, NlsNeutral("{0}|*.doc;*.docx;*.rtf;*.txt"), new object[1]
            {
          (object) "Text Files"
            });
            fileFilter += string.Format((IFormatProvider)System.Globalization.CultureInfo.CurrentCulture, NlsNeutral("|{0}|*.atext3;*.xml;"), (object)"AText3 Files");
            OpenFilennameParameters openFilennameParameters = new OpenFilennameParameters()
            {
                DialogTitle = "Choose File to be Loaded",
                FileTypeFilter = fileFilter,
                FilterIndex = 1
            };
            // A null or empty result ends the method without any change to the document.
            string filename = uiService.AskForOpenFileName(openFilennameParameters);
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }

            // Path.GetExtension includes the dot, as in ".docx", which is why the lists below
            // carry leading dots. A name without an extension yields an empty string and nothing
            // is loaded.
            string extension = Path.GetExtension(filename);
            if (string.IsNullOrEmpty(extension))
            {
                return;
            }

            // Compares case-insensitively, so "Report.DOCX" matches ".docx". An extension that is
            // in none of the lists falls through every branch, and nothing is loaded.
            Func<string[], string, bool> extensionIsOneOf = (string[] fileExtensions, string extensionToBeChecked) => fileExtensions.Any(ext => ext.Equals(extensionToBeChecked, StringComparison.OrdinalIgnoreCase));

            // docx and doc:
            if (extensionIsOneOf(new[] { ".docx", ".doc" }, extension))
            {
                // .docx maps to OpenXml and .doc to the binary Doc format; the branch returns
                // right after loading.
                DocumentFormat wordFormat = extension.Equals(".docx", StringComparison.OrdinalIgnoreCase) ? DocumentFormat.OpenXml : DocumentFormat.Doc;
                textDocumentViewer3.DocumentControl.LoadDocument(filename, wordFormat);
                return;
            }
            if (extensionIsOneOf(new[] { ".rtf" }, extension))
            {
                textDocumentViewer3.DocumentControl.LoadDocument(filename, DocumentFormat.Rtf);
                return;
            }
            if (extensionIsOneOf(new[] { ".txt" }, extension))
            {
                textDocumentViewer3.DocumentControl.LoadDocument(filename, DocumentFormat.PlainText);
                return;
            }
            if (extensionIsOneOf(new[] { ".xml", ".atext3" }, extension))
            {
                // The stream stays open until the LoadDocument call below returns, because both
                // creating the source and loading it happen inside this using block.
                using (Stream stream = File.OpenRead(filename))
                {
                    IImageLoader imageLoader = NullImageLoader.NoImages;
                    ISource source;
                    if (extension.Equals(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        // .xml is read as XML and .atext3 as the binary format. Both use
                        // NullImageLoader.NoImages as the image loader.
                        source = XmlDocumentSource.FromXml(stream, imageLoader, true);
                    }
                    else
                    {
                        source = BinaryDocumentSource.FromStream(stream, imageLoader);
                    }
                    // The viewer becomes owner of the document position table. Its list style
                    // manager, its first font family name and its medium are passed along with the
                    // source to the control's LoadDocument.
                    AtlasRichEditDestinationParameters destinationSettings = new AtlasRichEditDestinationParameters() { DocumentPositionTableOwner = textDocumentViewer3 };
                    destinationSettings.ListStyleModelManager = textDocumentViewer3?.Commands.ListStyleModelManager;
                    destinationSettings.GenericUserInterfaceFontName = textDocumentViewer3
                        .FontFamily.GetFontFamilyNames()
                        .FirstOrDefault();
                    destinationSettings.DocumentMedium = textDocumentViewer3.Source?.Medium;
                    textDocumentViewer3.DocumentControl.LoadDocument(source, destinationSettings);
                }
                return;
            }
        }

        /// <summary>
        /// Shows a window listing the transcript's synchronisation points, or an information box
        /// naming the first failed precondition. The checks run in order: the document is a
        /// transcript, it has a linked multimedia medium, the saved text content is available, and
        /// at least one point could be placed. The first failure ends the method.
        /// </summary>
        private void ShowTranscriptSyncPointsInfo(DocumentViewerHost documentViewerHost)
        {
            RENVETIX.ElsaTia.Model.CoreModel.Document document = documentViewerHost.Document;
            if (document == null || !document.IsTranscript)
            {
                MessageBox.Show(NlsNeutral("The active document is not a transcript."), NlsNeutral("Transcript Sync Points"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            TranscriptExtension transcriptExtension = document.TranscriptExtension;
            if (transcriptExtension?.MultimediaMedium == null)
            {
                MessageBox.Show(NlsNeutral("The transcript has no associated multimedia document."), NlsNeutral("Transcript Sync Points"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            TextDocumentViewer3 textViewer = documentViewerHost.DocumentViewer as TextDocumentViewer3;
            // Text positions are resolved against the saved analytics document of the viewer's
            // position table, so a non-text viewer ends up in the third message.
            RENVETIX.ElsaTia.Common.Text.Analytics.Document analyticsDocument = textViewer?.DocumentPositionTable?.SavedContent?.Document;
            if (analyticsDocument == null)
            {
                MessageBox.Show(NlsNeutral("The transcript text content is not available."), NlsNeutral("Transcript Sync Points"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            var rows = this.BuildSyncPointRows(transcriptExtension, analyticsDocument);
            if (rows.Count == 0)
            {
                MessageBox.Show(NlsNeutral("No synchronisation points were found for this transcript."), NlsNeutral("Transcript Sync Points"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // The window is titled with the document name and owned by the window that contains
            // the text viewer; Show does not block.
            var window = new TranscriptSyncPointsWindow(document.Name, rows);
            window.Owner = Window.GetWindow(textViewer);
            window.Show();
        }

        /// <summary>
        /// Turns the valid sync points into rows ordered by text position. Each row shows the text
        /// from its own position up to the next row's position. Invalid points, and points whose
        /// text range cannot be mapped to code units, are dropped.
        /// </summary>
        private System.Collections.Generic.List<SyncPointRow> BuildSyncPointRows(TranscriptExtension transcriptExtension, RENVETIX.ElsaTia.Common.Text.Analytics.Document analyticsDocument)
        {
            var collected = new System.Collections.Generic.List<(int charPos, int onset)>();

            foreach (SynchroPoint sp in transcriptExtension.SynchroPoints)
            {
                if (!sp.IsValid)
                {
                    continue;
                }

                int charPos;
                try
                {
                    // Any exception from the range lookup skips only this point, not the whole
                    // list.
                    charPos = analyticsDocument.CodeUnitRangeForTextRange(sp.TextLocation.TextRange).Start;
                }
                catch (Exception)
                {
                    continue;
                }

                // The point's MultimediaStart is carried into the row as its millisecond offset.
                collected.Add((charPos, sp.MultimediaStart));
            }

            // Sorting by code-unit position is required because each preview ends where the next
            // row starts.
            collected.Sort((a, b) => a.charPos.CompareTo(b.charPos));

            var result = new System.Collections.Generic.List<SyncPointRow>(collected.Count);
            for (int i = 0; i < collected.Count; i++)
            {
                int charPos = collected[i].charPos;
                // Example: points at 40 and 10 in a 100-unit document sort to 10 and 40. The first
                // preview covers 10 to 40 (30 units), and the last runs from 40 to CodeUnitLength
                // (60 units). Two points at the same position give the first of them an empty
                // preview.
                int nextCharPos = i + 1 < collected.Count ? collected[i + 1].charPos : analyticsDocument.CodeUnitLength;

                string preview = analyticsDocument.SubstringForCodeUnitRange(Range.StartLength(charPos, nextCharPos - charPos));

                // The preview is trimmed of leading and trailing whitespace, so a row can show an
                // empty preview.
                result.Add(new SyncPointRow
                {
                    CharacterPosition = charPos,
                    MillisecondOffset = collected[i].onset,
                    TextPreview = preview.Trim()
                });
            }

            return result;
        }

        /// <summary>
        /// Pulls the host's main collaborators and the current selection into locals, then calls
        /// Debugger.Break, so a developer can look at them in an attached debugger.
        /// </summary>
        private void InspectDocument(DocumentViewerHost documentViewerHost)
        {
            AnnotationManager annotationManager = documentViewerHost.AnnotationManager;
            RENVETIX.ElsaTia.Model.CoreModel.Document document = documentViewerHost.Document;
            DocumentBusinessLogic documentBusinessLogic = documentViewerHost.DocumentBusinessLogic;
            DocumentMargin documentMargin = (DocumentMargin)documentViewerHost.DocumentMargin;
            DocumentOverlay documentOverlay = documentViewerHost.DocumentOverlay;
            RENVETIX.ElsaTia.UI.Documents.Viewer.IDocumentViewer documentViewer = documentViewerHost.DocumentViewer;
            PrimaryItem primaryItem = documentViewerHost.PrimaryItem;
            ProjectUiSession port = documentViewerHost.Session;
            ScrollAndZoomManager scrollAndZoomManager = documentViewerHost.ScrollAndZoomManager;

            // Only the first selected annotation group and the first selected sub-annotation are
            // captured, along with the free selection.
            AnnotationGroup firstItem = annotationManager.SelectedAnnotationGroups.FirstItem;
            SubAnnotation subAnnotation = annotationManager.SelectedSubAnnotations.FirstItem;
            SelectionAnnotationGroup freeSelection = annotationManager.FreeSelection;

            System.Diagnostics.Debugger.Break();
        }

        /// <summary>
        /// Serializes the rich edit control's current content as indented XML and shows it in a
        /// TextInspector window owned by the viewer's window.
        /// </summary>
        private void SaveEditedAText(Parameters parameters, bool forAnalysis)
        {
            TextDocumentViewer3 textDocumentViewer3 = parameters.DocumentViewerHost.DocumentViewer as TextDocumentViewer3;

            // RichEditSource reads the control directly. forAnalysis is passed through as its
            // second argument, and it is the only thing that differs between the two commands that
            // call this method.
            ISource source = new RichEditSource(textDocumentViewer3.DocumentControl, forAnalysis);
            StringBuilder textBuilder = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = NlsNeutral("    ");

            using (XmlWriter xmlWriter = XmlWriter.Create(textBuilder, settings))
            {
                XmlDocumentDestination destination = new XmlDocumentDestination(xmlWriter);
                source.Emit(new DocumentBuilder(destination, "Untitled"));
            }

            // The XML is only displayed in a window; nothing is written to a file here.
            Window window = new TextInspector
            {
                Owner = Window.GetWindow(textDocumentViewer3),
                Text = textBuilder.ToString()
            };

            window.Show();
        }

        /// <summary>
        /// Builds a three-part text report: the stored document as XML, the viewer's edited
        /// document as XML, and a table of content mappings checked for coverage and length. Each
        /// XML pass also feeds an AnalyticsDestination through a tee, so code-unit ranges can be
        /// computed for the original and edited sides. Problems are collected as strings on each
        /// row, and the finished report opens in a TextInspector.
        /// </summary>
        private void SaveEditedATextAndMappings(Parameters parameters)
        {
            TextDocumentViewer3 textDocumentViewer3 = parameters.DocumentViewerHost.DocumentViewer as TextDocumentViewer3;
            StringBuilder textBuilder = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = NlsNeutral("    ");

            textBuilder.AppendLine(NlsNeutral("ORIGINAL DOCUMENT:"));
            textBuilder.AppendLine(NlsNeutral("--------------------------"));
            // Receives the same emission as the XML writer through the tee; its Document is read
            // after the using block has flushed and closed the writer.
            AnalyticsDestination originalAnalyticsDestination = new AnalyticsDestination();
            using (XmlWriter xmlWriter = XmlWriter.Create(textBuilder, settings))
            {
                XmlDocumentDestination destination = new XmlDocumentDestination(xmlWriter);
                parameters.DocumentViewerHost?.Session?.GetTextDocumentSource(textDocumentViewer3.Source?.Medium)
                    .Emit(new DocumentBuilder(new TeeDestination(new IDestination[] { destination, originalAnalyticsDestination }), "Untitled"));
            }
            RENVETIX.ElsaTia.Common.Text.Analytics.Document originalDocument = originalAnalyticsDestination.Document;

            textBuilder.AppendLine();
            textBuilder.AppendLine();
            textBuilder.AppendLine(NlsNeutral("EDITED DOCUMENT:"));
            textBuilder.AppendLine(NlsNeutral("--------------------------"));
            (ISource source, IEnumerable<ContentMapping> contentMappings) = DocumentContents.FromViewer(textDocumentViewer3).GetContents(null, null);

            // The edited source from DocumentContents.FromViewer is emitted through a tee into a
            // new XML writer and into the same analytics destination object used for the original
            // pass. Its Document is then read as editedDocument.
            using (XmlWriter xmlWriter = XmlWriter.Create(textBuilder, settings))
            {
                XmlDocumentDestination destination = new XmlDocumentDestination(xmlWriter);
                source.Emit(new DocumentBuilder(new TeeDestination(new IDestination[] { destination, originalAnalyticsDestination }), "Untitled"));
            }
            RENVETIX.ElsaTia.Common.Text.Analytics.Document editedDocument = originalAnalyticsDestination.Document;

            textBuilder.AppendLine();
            textBuilder.AppendLine();
            textBuilder.AppendLine(NlsNeutral("CONTENT MAPPINGS:"));
            textBuilder.AppendLine(NlsNeutral("--------------------------"));
            List<(ContentMapping, Range, string)> sortedContentMappings = new List<(ContentMapping, Range, string)>();
            // Each mapping's original text range is converted to code units. A failed conversion
            // keeps the mapping with Range.Empty and the exception message, so it still appears in
            // the report.
            foreach (ContentMapping contentMapping in contentMappings)
            {
                try
                {
                    TextRange originalTextRange = contentMapping.OriginalTextRange;
                    Range originalCodeUnitRange = originalDocument.CodeUnitRangeForTextRange(originalTextRange);
                    sortedContentMappings.Add((contentMapping, originalCodeUnitRange, string.Empty));
                }
                catch (Exception ex)
                {
                    sortedContentMappings.Add((contentMapping, Range.Empty, ex.Message));
                }
            }
            // Sorting by original range lets the next loop check that the mappings tile the
            // original document from 0 with no gaps or overlaps.
            sortedContentMappings.Sort((a, b) => a.Item2.CompareTo(b.Item2));

            // Example: ranges 0..5, 5..12 and 14..20 give expectations 0, 5 and 12, so the third
            // is flagged for starting at 14. The counter only adds lengths and does not jump to
            // the gap, so it ends at 18. A 20-unit document then also gets the end-of-document
            // message.
            int expectedStartingCodeUnit = 0;
            for (int i = 0; i < sortedContentMappings.Count; i++)
            {
                var (contentMapping, originalCodeUnitRange, error) = sortedContentMappings[i];
                if (expectedStartingCodeUnit != originalCodeUnitRange.Start)
                {
                    sortedContentMappings[i] = (contentMapping, originalCodeUnitRange, error + $"The original and edited document must be mapped entirely. There is some mismatch between code unit index {expectedStartingCodeUnit} and {originalCodeUnitRange.Start} in the edited document.");
                }
                expectedStartingCodeUnit += originalCodeUnitRange.Length;
            }
            // Written straight into the report rather than onto a row, because it concerns the
            // total length and not one mapping.
            if (expectedStartingCodeUnit != originalDocument.CodeUnitLength)
            {
                textBuilder.AppendLine($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {expectedStartingCodeUnit} and the end of the edited document.");
            }

            (ContentMapping, Range, Range, string)[] items = new (ContentMapping, Range, Range, string)[sortedContentMappings.Count];
            for (int i = 0; i < items.Length; i++)
            {
                ContentMapping contentMapping = sortedContentMappings[i].Item1;
                Range originalCodeUnitRange = sortedContentMappings[i].Item2;
                string error = sortedContentMappings[i].Item3;
                (string, Range) localError = (null, Range.Empty);
                // Starts as Range.Empty, so a row whose lookup throws keeps an empty edited range
                // and only the exception message.
                Range editedCodeUnitRange = Range.Empty;
                try
                {
                    TextRange editedTextRange = contentMapping.EditedTextRange;
                    editedCodeUnitRange = editedDocument.CodeUnitRangeForTextRange(editedTextRange);
                    int originalLength = sortedContentMappings[i].Item2.Length;
                    int editedLength = editedCodeUnitRange.Length;
                    // Length checks depend on the mapping kind. A deletion must match the original
                    // length, an addition the edited length, and a kept mapping both. Text content
                    // is measured with TextLength, anything else with AtomicRunLength. When a kept
                    // mapping fails both checks, the edited-length message overwrites the
                    // original-length one.
                    if (contentMapping.IsDeleted)
                    {
                        int deletedLength = contentMapping.IsDeletedTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (deletedLength != originalLength)
                        {
                            localError = ($"The original and edited document must be mapped correctly. The mapping {contentMapping} should have length {originalLength} in the original document.", editedCodeUnitRange);
                        }
                    }
                    else if (contentMapping.IsAdded)
                    {
                        int addedLength = contentMapping.IsAddedTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (addedLength != editedLength)
                        {
                            localError = ($"The original and edited document must be mapped correctly. The mapping {contentMapping} should have length {editedLength} in the edited document.", editedCodeUnitRange);
                        }

                    }
                    else
                    {
                        int length = contentMapping.IsMatchingTextContent ? contentMapping.TextLength : contentMapping.AtomicRunLength;
                        if (length != originalLength)
                        {
                            localError = ($"The original and edited document must be mapped correctly. The mapping {contentMapping} should have length {originalLength} in the original document.", editedCodeUnitRange);
                        }
                        if (length != editedLength)
                        {
                            localError = ($"The original and edited document must be mapped correctly. The mapping {contentMapping} should have length {editedLength} in the edited document.", editedCodeUnitRange);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is kept. It is appended after any coverage error
                    // recorded on this row in the first pass.
                    localError.Item1 = ex.Message;
                }
                items[i] = (contentMapping, originalCodeUnitRange, editedCodeUnitRange, error + localError.Item1);
            }

            // Rows are ordered by original range again. The next loop applies the same
            // running-length check to the edited ranges in that order, and then compares the total
            // with the edited document's CodeUnitLength.
            Array.Sort(items, (a, b) => a.Item2.CompareTo(b.Item2));

            expectedStartingCodeUnit = 0;
            for (int i = 0; i < items.Length; i++)
            {
                var (contentMapping, originalCodeUnitRange, editedCodeUnitRange, error) = items[i];
                if (expectedStartingCodeUnit != editedCodeUnitRange.Start)
                {
                    items[i] = (contentMapping, originalCodeUnitRange, editedCodeUnitRange, error + $"The original and edited document must be mapped entirely. There is some mismatch between code unit index {expectedStartingCodeUnit} and {editedCodeUnitRange.Start} in the edited document.");
                }
                expectedStartingCodeUnit += editedCodeUnitRange.Length;
            }
            if (expectedStartingCodeUnit != editedDocument.CodeUnitLength)
            {
                textBuilder.AppendLine($"The original and edited document must be mapped entirely. There is some mismatch between code unit index {expectedStartingCodeUnit} and the end of the edited document.");
            }

            foreach (var (contentMapping, originalCodeUnitRange, editedCodeUnitRange, error) in items)
            {
                // Each row starts with '-' when it has no error and '*' otherwise, followed by the
                // mapping left-aligned in 60 characters, both ranges in 12, and the collected
                // messages.
                textBuilder.AppendLine($" {(string.IsNullOrEmpty(error) ? '-' : '*')} {contentMapping,-60} {originalCodeUnitRange,-12} <==> {editedCodeUnitRange,-12} {error}");
            }

            Window window = new TextInspector
            {
                Owner = Window.GetWindow(textDocumentViewer3),
                Text = textBuilder.ToString()
            };

            window.Show();
        }

        /// <summary>
        /// Collects diagnostics for the viewer's medium into a new folder under the temp path, then
        /// opens that folder. It returns early when there is no session or no medium. The folder
        /// receives the document as XML and binary, copies of the medium's attachments, children
        /// and main file, the plain text, analytics diagnostics, a structure dump, and version
        /// information.
        /// </summary>
        private void SaveDiagnosticInfo(Parameters parameters)
        {
            TextDocumentViewer3 textDocumentViewer3 = parameters.DocumentViewerHost.DocumentViewer as TextDocumentViewer3;
            ProjectUiSession session = parameters.DocumentViewerHost?.Session;
            Medium medium = textDocumentViewer3?.Source?.Medium;
            if (session == null || medium == null) { return; }

            // Create the output directory
            string tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The GUID folder name gives each run its own folder, so earlier dumps are never
            // touched.
            Directory.CreateDirectory(tempDir);

            // Export the document as XML and binary
            ISource source = session.GetTextDocumentSource(medium);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = NlsNeutral("    ");
            settings.Encoding = Encoding.UTF8;

            // Both writers are open at the same time and the tee sends one emission to both, so
            // Document.xml and Document.atext3 come from the same pass.
            using (XmlWriter xmlWriter = XmlWriter.Create(Path.Combine(tempDir, "Document.xml"), settings))
            using (FileStream fileStream = File.Create(Path.Combine(tempDir, "Document.atext3")))
            {
                XmlDocumentDestination destination1 = new XmlDocumentDestination(xmlWriter);
                BinaryDocumentDestination destination2 = new BinaryDocumentDestination(fileStream);
                TeeDestination destination3 = new TeeDestination(new IDestination[] { destination1, destination2 });
                
                source.Emit(new DocumentBuilder(destination3, "Untitled"));
            }

            // Copy content
            MediaAccessor mediaAccessor = new MediaAccessor(session, medium);
            // Normalizes the extension so it starts with a dot: "pdf" becomes ".pdf", ".pdf" is
            // kept, and a null extension becomes empty, so the copy is named plain OrgDocument.
            string ext = medium.FileExtension ?? string.Empty;
            if (ext != string.Empty && ext[0] != '.')
            {
                ext = "." + ext;
            }
            // Attachments and children keep their own file names, while the main file is renamed
            // to OrgDocument plus the extension.
            mediaAccessor.WithAccessToAllAttachmentsDo((reader, _) => reader.WithReadableFileDo(file => file.CopyTo(Path.Combine(tempDir, file.Name))));
            mediaAccessor.WithAccessToAllChildrenDo(reader => reader.WithReadableFileDo(file => file.CopyTo(Path.Combine(tempDir, file.Name))));
            mediaAccessor.GetMainAccess().WithReadableFileDo(file => file.CopyTo(Path.Combine(tempDir, "OrgDocument" + ext)));

            // Export content..
            RENVETIX.ElsaTia.Common.Text.Analytics.Document analyticsDocument = textDocumentViewer3.DocumentPositionTable.SavedContent.Document;
            File.WriteAllText(Path.Combine(tempDir, "Document.txt"), analyticsDocument.Text);
            // A null diagnostic report is written as an empty file instead of being skipped.
            File.WriteAllText(Path.Combine(tempDir, "DocumentDiagInfo.txt"), ((IDiagnosticInformation)analyticsDocument)?.GetDiagnosticInformation() ?? string.Empty);

            // Export runs with code unit ranges
            using (StreamWriter writer = new StreamWriter(Path.Combine(tempDir, "DocumentStruct.txt")))
            {
                // The structure dump nests by tabs: first the whole document, then each paragraph
                // with its index and semantic intent. Under each paragraph come its contents,
                // labelled as text with language and direction, as an image, or as a paragraph
                // separator.
                WriteDocumentContent(writer, analyticsDocument);
                writer.WriteLine();
                foreach (IParagraph node in analyticsDocument.Paragraphs)
                {
                    writer.Write("\t");
                    WriteDocumentContent(writer, node);
                    writer.WriteLine($" Para: {node.Index} {node.SemanticIntent}");

                    foreach (IParagraphContent content in node.Content)
                    {
                        writer.Write("\t\t");
                        WriteDocumentContent(writer, content);
                        if (content is ITextRun run)
                        {
                            writer.WriteLine(" Text " + run.Language + " " + (run.IsRightToLeft ? "RTL" : "LTR"));
                        }
                        else if (content is IImage)
                        {
                            writer.WriteLine(" Image");
                        }
                        else if (content is IParagraphSeparator)
                        {
                            writer.WriteLine(" New Paragraph");
                        }
                    }
                }
                writer.WriteLine();
                writer.WriteLine("Bookmarks:");
                // Each bookmark line shows its id and the start, end and length of its code-unit
                // range, for example "#3: 10..25 Δ15".
                foreach (BookmarkRange bookmark in analyticsDocument.BookmarkRanges)
                {
                    writer.WriteLine($"\t#{bookmark.BookmarkId}: {bookmark.CodeUnitRange.Start}..{bookmark.CodeUnitRange.End} Δ{bookmark.CodeUnitRange.Length}");
                }
            }

            // Export versioning info
            try
            {
                // The versioning export sits in a try with an empty catch. Any failure, including
                // a null versionedDocument, leaves VersionInfo.txt missing or partial, and the
                // folder is still opened afterwards.
                IDocumentContentAccessor accessor = session.GetDocumentContentAccessor(medium);
                BinaryVersionedDocument versionedDocument = null;

                // The stream is copied into memory inside the callback, and FromStream parses that
                // copy.
                accessor.ReadAccessStream(stream => versionedDocument = BinaryVersionedDocument.FromStream(this.CopyToMemoryStream(stream)));

                using (StreamWriter writer = File.CreateText(Path.Combine(tempDir, "VersionInfo.txt")))
                {
                    foreach (DocumentVersion v in versionedDocument.DocumentVersions)
                    {
                        writer.WriteLine(((IDiagnosticInformation)v)?.GetDiagnosticInformation() ?? string.Empty);
                    }
                }

            }
            catch (Exception)
            {
            }

            // Opens the finished folder once all files have been written.
            StartExternalApplication.OpenFileOrUrl(tempDir);
        }

        /// <summary>
        /// Writes one content item's code-unit range, natural range and text range without ending
        /// the line, so callers can append a kind label. For example: "#0..12 Δ12 (0..12 Δ12):
        /// [...]".
        /// </summary>
        private void WriteDocumentContent(StreamWriter writer, IContent content)
        {
            writer.Write($"#{content.CodeUnitRange.Start}..{content.CodeUnitRange.End} Δ{content.CodeUnitLength} ({content.NaturalRange.Start}..{content.NaturalRange.End} Δ{content.NaturalLength}): [{content.TextRange}]");
        }

        /// <summary>
        /// Copies a stream into a MemoryStream presized to its length and rewinds it to 0, so the
        /// reader starts at the beginning. Null input returns null. The cast requires the length to
        /// fit in an int, and reading Length requires a stream that supports it.
        /// </summary>
        private Stream CopyToMemoryStream(Stream self)
        {
            if (self == null) { return null; }
            var ms = new MemoryStream((int)self.Length);
            self.CopyTo(ms);
            ms.Position = 0;
            return ms;
        }
    }
}
