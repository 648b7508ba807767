/*
 * Adds PDF-specific behaviour to the standard document logic for a viewer host: it routes overlay
 * mouse clicks, gives the tools commands for this document, and controls annotation display and
 * debug overlays. A single plain click is checked against an embedded image, which is selected as
 * a region or matched to an existing annotation group. Every other click goes to the inherited
 * text double-click handling, which gets this object as its client and keeps its location and
 * expansion scope in two fields here. The constructor builds all commands once. Most actions cast
 * the hosted viewer to the PDF viewer type, and annotation visibility is kept in a user project
 * setting.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF;

using ApplicationModules.Common.Documents;
using ApplicationModules.Common.Services;
using ApplicationModules.Common.TextQuery;
using ApplicationModules.DocumentViewers.PDF.Services;
using static RENVETIX.ElsaTia.Common.Contract;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using I18N;
using Model.BusinessModel.Quotations;
using Model.Core;
using Model.CoreModel;
using Model.QuotationLocation;
using Model.Services.Documents;
using Model.Services.Text;
using Model.Settings;
using Model.TextualContentIteration;
using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using UI;
using UI.Documents;
using UI.Documents.AnnotationModel;
using UI.Documents.DocumentAnnotations;
using UI.Documents.Viewer;
using UI.Documents.Printing;
using UI.Services;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using Point = System.Windows.Point;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;

/// <summary>
/// Implementation of TextDoubleClick interface since PDF Viewer 
/// does not support the TextMatchLayerView yet.
/// </summary>
public class PDFDocumentBusinessLogic : StandardDocumentBusinessLogic, StandardDocumentBusinessLogic.ITextDoubleClickClient<IPDFTextLocation>
{
    /********************************************************************/
    IPDFTextLocation ITextDoubleClickClient<IPDFTextLocation>.GetLocationFromPosition(Point position)
    {
        // The text hit-test only works when the host holds a PDF viewer; with any other viewer, or
        // none, no location is reported.
        IPDFDocumentViewer documentViewer = DocumentViewerHost.DocumentViewer as IPDFDocumentViewer;
        if(documentViewer == null)
        {
            return null;
        }
        // The library point is converted from the WPF point; a hit that is not a text location (an
        // image, say) becomes null through the `as` cast.
        return documentViewer.FindAdequateLocation(null, PointConverter.Convert(position)) as IPDFTextLocation;
    }
    /// <summary>
    /// Stored between calls for the inherited double-click handler, which gets this object as its
    /// client.
    /// </summary>
    IPDFTextLocation ITextDoubleClickClient<IPDFTextLocation>.LastTextDoubleClickLocation
    {
        get
        {
            return _LastTextDoubleClickLocation;
        }
        set
        {
            _LastTextDoubleClickLocation = value;
        }
    }
    /// <summary>
    /// Expansion scope for the double-click handler, kept in a plain field like the location above.
    /// </summary>
    ExpansionType ITextDoubleClickClient<IPDFTextLocation>.CurrentTextDoubleClickExpansionScope
    {
        get
        {
            return _CurrentTextDoubleClickExpansionScope;
        }
        set
        {
            _CurrentTextDoubleClickExpansionScope = value;
        }
    }

    /********************************************************************/
    public PDFDocumentBusinessLogic(DocumentViewerHost documentViewerHost) : base(documentViewerHost)
    {
        // Commands are created once, here, so the command properties are set from construction
        // onwards.
        CreateCommands();
    }

    public override ITextIteratorPromise GetTextualContentIteratorPromise(ILocation location)
    {
        // Gives null if the host is null, if the viewer is not a PDF viewer, or if the viewer
        // returns no iterator.
        var iterator = (DocumentViewerHost?.DocumentViewer as IPDFDocumentViewer)?.GetTextualContentIterator(location);
        if(iterator != null)
        {
            // The iterator is wrapped in a promise so callers get the interface the base class
            // expects.
            return new TextIteratorPromise(iterator);
        }
        return null;
    }

    /// <summary>
    /// A hard cast: when DocumentViewer is null it gives null, so `Viewer?.` calls are skipped, but
    /// a non-PDF viewer throws InvalidCastException.
    /// </summary>
    private PDFDocumentViewer Viewer => (PDFDocumentViewer)DocumentViewerHost.DocumentViewer;

    #region StandardDocumentBusinessLogic Overrides
    public override void OverlayMouseClick(Point position, HashSet<AnnotationGroup> groups,
                                           int clickCount, bool finalClick)
    {
        // The base class handles the click first, and then the PDF-specific routing below runs.
        base.OverlayMouseClick(position, groups, clickCount, finalClick);

        // Any receivers?
        if(clickCount != 1 || groups.Count > 0)
        {
            // Yep
            HandleTextDoubleClick<PDFDocumentBusinessLogic, IPDFTextLocation>(this, position, groups, clickCount, finalClick);
            // Double clicks, triple clicks and clicks on existing annotation groups never reach
            // the image hit-test below.
            return;
        }

        (DocumentViewerHost.DocumentViewer as ITextMatchViewer)?.ClearSelection();

        // From here on the click is a single click with no groups, so this is the only path that
        // can select an image.
        IPDFDocumentViewer model = DocumentViewerHost.DocumentViewer as IPDFDocumentViewer;
        IPDFGraphicLocation location = model.FindAdequateLocation(null, PointConverter.Convert(position)) as IPDFGraphicLocation;

        // No graphic location under the pointer (plain text, for example) means the click is
        // treated as a text click.
        if (location == null)
        {
            HandleTextDoubleClick<PDFDocumentBusinessLogic, IPDFTextLocation>(this, position, groups,clickCount, finalClick);
            return;
        }

        // Page numbers are 1-based: for a document of 5 pages, only pages 1 to 5 pass. An
        // out-of-range page ends the click with nothing selected, because the selection was
        // already cleared above.
        if (location.FirstPage < 1 || location.FirstPage > model.DocumentModel.Pages.Count)
        {
            return;
        }

        // The page is asked for the rectangle of the image at the hit point (X1, Y1).
        Rect? rect = model.DocumentModel.GetPage(location.FirstPage).GetImageRectangle(location.X1, location.Y1);
        // A 0 by 0 rectangle means no image sits at that point, so the click goes back to text
        // handling.
        if (rect.Value.Width == 0 && rect.Value.Height == 0)
        {
            HandleTextDoubleClick<PDFDocumentBusinessLogic, IPDFTextLocation>(this, position, groups, clickCount, finalClick);
            return;
        }

        // The location is copied to the library form, and the image rectangle goes in as its
        // bounds, so a selection covers the whole image rather than the clicked point.
        PDFGraphicLocation newLocation = (PDFGraphicLocation)location.ToLibraryLocation();
        newLocation.Rectangle = rect.Value;

        // Bounds are worked out the same way the viewer does for annotations, so the equality
        // check below can find a group already drawn over this image.
        AnnotationBounds bounds = ((IPDFDocumentViewer) DocumentViewerHost.DocumentViewer).GetAnnotationBounds(newLocation);
        AnnotationGroup group = DocumentViewerHost
                                   .AnnotationManager
                                   .AnnotationGroups
                                   .FirstOrDefault(g => g.Bounds == bounds);

        // If no group covers the image, it becomes a free selection; otherwise the existing group
        // is added to the selected groups instead of making a duplicate selection.
        if (group == null)
        {
            SelectFreeLocation(newLocation);
        }
        else
        {
            DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.Add(group);
        }
    }

    /********************************************************************/
    #endregion

    /********************************************************************/
    #region LOGICAL TO PAGE
    /// <summary>
    /// Convert Rectangle based on TopLeft is Origin of Y-Axsis to BottomLeft is Origin of Y-Axsis
    /// </summary>
    private Rect LogicalToPage(Rect logicalRect)
    {
        // The corners are copied into library points, and the result keeps the left edge and the
        // height, with the top moved up by one height. Example: top-left (10,50) and bottom-right
        // (30,80) give x 10, y 50-30=20, width 20, height 30.
        RENVETIX.ElsaTia.Common.Geometry.Point topLeft = new RENVETIX.ElsaTia.Common.Geometry.Point(logicalRect.TopLeft.X, logicalRect.TopLeft.Y);
        RENVETIX.ElsaTia.Common.Geometry.Point bottomRight = new RENVETIX.ElsaTia.Common.Geometry.Point(logicalRect.BottomRight.X, logicalRect.BottomRight.Y);

        return new Rect(topLeft.X,
                        topLeft.Y - (bottomRight.Y - topLeft.Y),
                        bottomRight.X - topLeft.X,
                        bottomRight.Y - topLeft.Y);
    }

    /********************************************************************/
    #endregion

    /********************************************************************/
    //
    // IMPLEMENTATION OF ITextDoubleClickClient
    //
    private IPDFTextLocation _LastTextDoubleClickLocation = null;
    /// <summary>
    /// Set through the explicit interface property by the double-click handler; it starts as the
    /// enum's default value.
    /// </summary>
    private ExpansionType _CurrentTextDoubleClickExpansionScope;

    /********************************************************************/
    protected override ContextMenu CreateQuotationContextMenu(QuotationAnnotationGroup group)
    {
        // The group is checked with the contract helper before the base class builds the menu.
        RequiresNotNull(group, nameof(group));
        return base.CreateQuotationContextMenu(group);
    }

    /********************************************************************/
    protected override ContextMenu CreateSelectionContextMenu(SelectionAnnotationGroup group)
    {
        return base.CreateSelectionContextMenu(group);
    }

    private void CreateCommands()
    {
        // Each observer command gets its own can-execute and execute handlers and is tied to the
        // host's Document through the expression it is given.
        OpenAICodingCommand = this.CreatePropertyObserverCommand(OpenAICodingCommand_CanExecute, OpenAICodingCommand_Execute, source => source.DocumentViewerHost.Document);
        // This uses the same can-execute handler as the command above, so both are enabled
        // together.
        OpenAICodingIntentionalCommand = this.CreatePropertyObserverCommand(OpenAICodingCommand_CanExecute, OpenAICodingIntentionalCommand_Execute, source => source.DocumentViewerHost.Document);
        OpenAISummaryCommand = this.CreatePropertyObserverCommand(OpenAISummaryCommand_CanExecute, OpenAISummaryCommand_Execute, source => source.DocumentViewerHost.Document);
        OpenAIConversationalAICommand = this.CreatePropertyObserverCommand(OpenAIConversationalAICommand_CanExecute, OpenAIConversationalAICommand_Execute, source => source.DocumentViewerHost.Document);
        WordCruncherCommand = this.CreatePropertyObserverCommand(WordCruncherCommand_CanExecute, WordCruncherCommand_Execute, source => source.DocumentViewerHost.Document);
        ConceptsCommand = this.CreatePropertyObserverCommand(ConceptsCommand_CanExecute, ConceptsCommand_Execute, source => source.DocumentViewerHost.Document);
        OpinionMiningCommand = this.CreatePropertyObserverCommand(OpinionMiningCommand_CanExecute, OpinionMiningCommand_Execute, source => source.DocumentViewerHost.Document);
        SearchDocumentCommand = this.CreatePropertyObserverCommand(SearchDocumentCommand_CanExecute, SearchDocumentCommand_Execute, source => source.DocumentViewerHost.Document);

        // Display toggles are plain generic commands with no can-execute handler; each one just
        // flips a flag.
        ShowAnnotationsCommand = new GenericCommand(ShowAnnotations_Execute);
        ShowBookmarkCommand = new GenericCommand(ShowBookmark_Execute);
        ShowAllQuotationsCommand = new GenericCommand(ShowAllQuotations_Execute);
        ShowAllCharacterRectanglesCommand = new GenericCommand(ShowAllCharacterRectangles_Execute);
        ShowAllLinebreakRectanglesCommand = new GenericCommand(ShowAllLinebreakRectangles_Execute);
        ShowAllParagraphsCommand = new GenericCommand(ShowAllParagraphs_Execute);
    }

    /********************************************************************/
    #region AI Tool Commands

    /// <summary>
    /// Open AI Coding command property
    /// </summary>
    public PropertyObserverCommand OpenAICodingCommand { get; private set; }

    private void OpenAICodingCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled; the handler sets no other condition.
        e.CanExecute = true;
    }

    private void OpenAICodingCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // The base-class helper opens the AI tool picked by the strategy type argument.
        OpenAITool<AICodingStrategy>();
    }

    /********************************************************************/
    /// <summary>
    /// Open AI Coding command property
    /// </summary>
    public PropertyObserverCommand OpenAICodingIntentionalCommand { get; private set; }

    private void OpenAICodingIntentionalCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // Same as the coding command, but with the intentional coding strategy.
        OpenAITool<AIIntentionalCodingStrategy>();
    }

    /********************************************************************/
    /// <summary>
    /// Open AI Summary command property
    /// </summary>
    public PropertyObserverCommand OpenAISummaryCommand { get; private set; }

    private void OpenAISummaryCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void OpenAISummaryCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // Opens the summary tool through the shared generic helper.
        OpenAITool<AISummaryStrategy>();
    }

    /********************************************************************/
    /// <summary>
    /// Open AI Conversational AI command property
    /// </summary>
    public PropertyObserverCommand OpenAIConversationalAICommand { get; private set; }

    private void OpenAIConversationalAICommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void OpenAIConversationalAICommand_Execute(object sender, ExecuteEventArgs e)
    {
        // Opens the conversational tool through the shared generic helper.
        OpenAITool<ConversationalAIStrategy>();
    }

    #endregion

    /********************************************************************/
    /// <summary>
    /// Word Cruncher command property
    /// </summary>
    public PropertyObserverCommand WordCruncherCommand { get; private set; }

    private void WordCruncherCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void WordCruncherCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // The tool opens in the main window's active primary region; if no region is active, the
        // command does nothing.
        IPrimaryRegion targetRegion = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
        var projectSession = DocumentViewerHost.Session;
        if (targetRegion != null)
        {
            // The scope holds only the document in this host, and its classification is
            // Indeterminate.
            List<Entity> scopeObjects = new List<Entity>() { DocumentViewerHost.Document };
            ScopeClassification scopeClassification = ScopeClassification.Indeterminate;
            OpenWordCruncherService.OpenWordCruncher(projectSession, targetRegion, scopeClassification, scopeObjects);
        }
    }

    /********************************************************************/

    /// <summary>
    /// Opinion Mining command property
    /// </summary>
    public PropertyObserverCommand OpinionMiningCommand { get; private set; }

    private void OpinionMiningCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void OpinionMiningCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // Works like the other tool commands: it needs an active region, and its scope is just
        // this document.
        IPrimaryRegion targetRegion = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
        var projectSession = DocumentViewerHost.Session;
        if (targetRegion != null)
        {
            List<Entity> scopeObjects = new List<Entity>() { DocumentViewerHost.Document };
            ScopeClassification scopeClassification = ScopeClassification.Indeterminate;
            // Note the argument order here (scope before region), which differs from the word tool
            // call above.
            OpinionMiningService.Execute(projectSession, scopeObjects, scopeClassification, targetRegion);
        }
    }

    /********************************************************************/

    /// <summary>
    /// Concepts Command Property
    /// </summary>
    public PropertyObserverCommand ConceptsCommand { get; private set; }

    private void ConceptsCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void ConceptsCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // The concept tool runs with this document as its only scope object, and only when a
        // region is active.
        IPrimaryRegion targetRegion = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
        ProjectUiSession projectSession = DocumentViewerHost.Session;
        if (targetRegion != null)
        {
            List<Entity> scopeObjects = new List<Entity>() { DocumentViewerHost.Document };
            ScopeClassification scopeClassification = ScopeClassification.Indeterminate;
            ConceptService.Execute(projectSession, scopeObjects, scopeClassification, targetRegion);
        }
    }

    /********************************************************************/

    //Search Document Command

    public PropertyObserverCommand SearchDocumentCommand { get; private set; }

    private void SearchDocumentCommand_CanExecute(object sender, CanExecuteEventArgs e)
    {
        // Always enabled.
        e.CanExecute = true;
    }

    private void SearchDocumentCommand_Execute(object sender, ExecuteEventArgs e)
    {
        // A telemetry event is recorded every time the command runs, whether it opens or closes
        // the dialog.
        ITelemetry.TrackEvent("Feature.Search.Document");
        if (DocumentViewerHost.DocumentViewer is PDFDocumentViewer viewer)
        {
            // The command toggles the dialog, so a second run hides it again.
            viewer.ShowSearchDialog = !viewer.ShowSearchDialog;

            if(viewer.ShowSearchDialog)
            {
                // Selected text is looked up only when the dialog is being opened.
                string selectedText = GetSelectionText();
                // Nothing more happens unless the right supplementary content really is a text
                // search dialog.
                if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog dialog)
                {
                    if(string.IsNullOrEmpty(selectedText))
                    {
                        // With no selection, the dialog opens without searching.
                        dialog.ActivateSearchDialog(performImmediaseSearch: false);
                    }
                    else
                    {
                        // With a selection, its text becomes the search query and focus stays off
                        // the textbox.
                        dialog.PerformSelectedSearch(setFocusOnTextbox: false, query:selectedText);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Gets the plain text of the current free selection or the first selected quotation; it
    /// returns null whenever a step finds nothing.
    /// </summary>
    private string GetSelectionText()
    {
        var host = DocumentViewerHost;
        if (host == null) return null;

        ILocation targetLocation = null;

        // A free selection wins over any selected annotation groups.
        var freeSel = host.AnnotationManager.FreeSelection;
        if (freeSel != null)
        {
            targetLocation = freeSel.Location;
        }
        else
        {
            // Only the first selected group is checked, and only a quotation group gives a
            // location; other group kinds give null.
            var group = host.AnnotationManager.SelectedAnnotationGroups.FirstOrDefault();
            if (group is QuotationAnnotationGroup qGroup)
            {
                targetLocation = qGroup.Location;
            }
        }

        if (targetLocation == null) return null;

        var session = host.Session;
        if (session == null) return null;

        // Without a document medium there is nothing to extract from.
        var medium = DocumentViewerHost?.Document?.Medium;
        if (medium == null) return null;

        // The formats that can be extracted for this medium and location are requested and read
        // through .Result before the method goes on.
        var formats = MediaContentExtractionQueryFormatsService
            .Execute((ProjectSession)host.Session,
                     new MediaContentExtractionQueryFormatsService.Parameters(medium, targetLocation))
            .Result;

        // The first format whose base type is Text is used; if there is none, null is returned.
        var @format = formats.FirstOrDefault(m => m.BaseType == MediaContentExtractionFormatType.Text);

        if (@format == null) return null;

        // The chosen format is extracted, again read through .Result; a missing result or missing
        // text both give null.
        var result = MediaContentExtractionService.Execute(session, new MediaContentExtractionService.Parameters(@format)).Result;

        if (result != null && result.Text != null)
        {
            return result.Text;
        }

        return null;
    }
    /********************************************************************/
    protected override void PrintCommand_Executed(object sender, ExecuteEventArgs e)
    {
        // Printing is only done from a PDF viewer; for any other viewer the command returns
        // without doing anything.
        var viewer = DocumentViewerHost?.DocumentViewer as PDFDocumentViewer;

        if(viewer == null)
        {
            return;
        }
                       
        // Create a layout configuration with all optional are enabled
        var layout = new DocumentLayoutSettings(DocumentViewerHost, false/*Do not load when showing configuration*/);

        // The parameters come from the host, and the annotation groups come from the viewer's
        // print selection.
        DocumentPrintService.Parameters param = new DocumentPrintService.Parameters
        {
            Source          = DocumentViewerHost.Source,
            Session         = DocumentViewerHost.Session,
            UiService       = DocumentViewerHost.UiService,
            Dispatcher      = DocumentViewerHost.Dispatcher,
            LayoutParameters = layout,
            AnnotationGroups = viewer.GetPrintAnnotationGroups()
        };

        DocumentPrintService.Execute(DocumentViewerHost.Session, param);
    }


    /********************************************************************/
    #region SHOW ANNOTATIONS.

    public void SetupAnnotationSetting()
    {
        // If the session has no saved value yet, true is used and written back, so later reads
        // find it.
        bool showAnnotation = true; // default value as in ShowAnnotationSetting
        if (DocumentViewerHost.Session.HasSetting(ShowAnnotationSetting))
        {
            showAnnotation = DocumentViewerHost.Session.GetSetting(ShowAnnotationSetting);
        }
        else
        {
            DocumentViewerHost.Session.SetSetting(ShowAnnotationSetting, showAnnotation);
        }

        // The field is set directly rather than through the property, so this neither raises
        // PropertyChanged nor writes the setting again.
        _IsDisplayAnnotationsEnabled = showAnnotation;
        Viewer?.SetAnnotationVisibility(_IsDisplayAnnotationsEnabled);
    }

    /// <summary>
    /// Backing flag for annotation visibility; SetupAnnotationSetting and the property setter both
    /// write it.
    /// </summary>
    private bool _IsDisplayAnnotationsEnabled;

    public bool IsDisplayAnnotationsEnabled
    {
        get { return _IsDisplayAnnotationsEnabled; }
        set
        {
            // The change is noted before the field is overwritten, because it decides whether
            // anything is saved or announced.
            bool annTrigger = _IsDisplayAnnotationsEnabled != value;

            // The viewer is told the visibility on every set, even when the value did not change.
            _IsDisplayAnnotationsEnabled = value;

            // PDF Viewer-Specific - Need to talk to viewer object
            Viewer?.SetAnnotationVisibility(_IsDisplayAnnotationsEnabled);

            // The setting is saved and PropertyChanged raised only on a real change, so setting
            // the same value twice saves and announces once.
            if(annTrigger == true)
            {
                DocumentViewerHost.Session.SetSetting(ShowAnnotationSetting, IsDisplayAnnotationsEnabled);
                OnPropertyChanged(nameof(IsDisplayAnnotationsEnabled));
            }
        }
    }

    /********************************************************************/
    /// <summary>
    /// Show Annotations command property
    /// </summary>
    public GenericCommand ShowAnnotationsCommand { get; private set; }

    private void ShowAnnotations_Execute()
    {
        // Goes through the property so the viewer, the saved setting and listeners all stay in
        // step.
        IsDisplayAnnotationsEnabled = !IsDisplayAnnotationsEnabled;
    }

    #endregion

    /********************************************************************/
    public override void ToogleDebugToolbar_Execute()
    {
        // Flips debug mode; only leaving it does any cleanup.
        IsInDebugMode = !IsInDebugMode;
        if (!IsInDebugMode)
        {
            // When debug mode turns off, the three debug overlays are switched off. Quotation and
            // bookmark display are left as they are.
            if (Viewer.ShowAllCharacterRectangles)
            {
                Viewer.ShowAllCharacterRectangles = false;
            }

            if (Viewer.ShowAllLinebreakRectangles)
            {
                Viewer.ShowAllLinebreakRectangles = false;
            }

            if (Viewer.ShowAllParagraphs)
            {
                Viewer.ShowAllParagraphs = false;
            }
        }
    }

    /********************************************************************/
    /// <summary>
    /// Show Bookmark command property
    /// </summary>
    public GenericCommand ShowBookmarkCommand { get; private set; }

    /********************************************************************/
    private void ShowBookmark_Execute()
    {
        // This and the toggles below flip a viewer flag through the hard-cast Viewer, so each
        // needs a PDF viewer in the host.
        Viewer.ShowBookmarkControl = !Viewer.ShowBookmarkControl;
    }

    /********************************************************************/
    /// <summary>
    /// Show All Quotations command property
    /// </summary>
    public GenericCommand ShowAllQuotationsCommand { get; private set; }

    /********************************************************************/
    private void ShowAllQuotations_Execute()
    {
        // Flips quotation display; debug mode changes do not reset it.
        Viewer.ShowAllQuotations = !Viewer.ShowAllQuotations;
    }

    /********************************************************************/
    /// <summary>
    /// Show All Character Rectangles command property
    /// </summary>
    public GenericCommand ShowAllCharacterRectanglesCommand { get; private set; }

    /********************************************************************/
    private void ShowAllCharacterRectangles_Execute()
    {
        // Debug overlay; switched off again when leaving debug mode.
        Viewer.ShowAllCharacterRectangles = !Viewer.ShowAllCharacterRectangles;
    }

    /********************************************************************/
    /// <summary>
    /// Show All Line Break Rectangles command property
    /// </summary>
    public GenericCommand ShowAllLinebreakRectanglesCommand { get; private set; }

    /********************************************************************/
    private void ShowAllLinebreakRectangles_Execute()
    {
        // Debug overlay; switched off again when leaving debug mode.
        Viewer.ShowAllLinebreakRectangles = !Viewer.ShowAllLinebreakRectangles;
    }

    /********************************************************************/
    /// <summary>
    /// Show All Paragraphs command property
    /// </summary>
    public GenericCommand ShowAllParagraphsCommand { get; private set; }

    /********************************************************************/
    private void ShowAllParagraphs_Execute()
    {
        // Debug overlay; switched off again when leaving debug mode.
        Viewer.ShowAllParagraphs = !Viewer.ShowAllParagraphs;
    }

    /********************************************************************/
    internal static readonly ProjectSetting<bool> ShowAnnotationSetting = new UserProjectSetting<bool>(
       new BooleanSettingDefinition(new Guid("{54DD5DCD-D387-49C3-B1B9-27E7D7E5CE13}".NlsNeutral()),
                                    true));
    /********************************************************************/
}
