/*
 * Prints a text document together with paragraph numbers and annotation groups. The static
 * PrintDocument loads the viewer's saved document source into a fresh rich edit server and gathers
 * layout settings, user colors and annotation groups converted from the viewer's annotation
 * manager. It then builds a printer and runs Print, either inside a UI work unit or directly. The
 * constructor fixes the document unit, computes paragraph infos and the default page layout, and
 * subscribes to BeforePagePaint. From then on, each page is painted by a TextDocumentPagePainter
 * that reads CurrentPage and the per-page paragraph and annotation lists back from this instance.
 * Print keeps the first section's paper kind, orientation and margins in line with the
 * PrinterManager before and after the printer is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.UI.Text;
using DevExpress.Office;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using PDocumentRange = DevExpress.XtraRichEdit.API.Native.DocumentRange;
using DevExpress.XtraRichEdit.API.Layout;
using System.Drawing;
using DevExpress.Xpf.Printing;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using DAnnotation = RENVETIX.ElsaTia.UI.Documents.AnnotationModel.Annotation;
using DSubAnnotation = RENVETIX.ElsaTia.UI.Documents.AnnotationModel.SubAnnotation;
using DAnnotationGroup = RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationGroup;
using PAnnotation = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations.Annotation;
using PAnnotationGroup = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations.AnnotationGroup;
using PSubAnnotation = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations.SubAnnotation;


using VInt32 = System.Int32;
using VUserInterfaceString = RENVETIX.ElsaTia.Common.UiString;
using VDocumentProcessor = DevExpress.XtraRichEdit.RichEditDocumentServer;
using VAtlasDocumentProcessor = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides.AtlasRichEditDocumentServer;
using VAnnotationCategory = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations.AnnotationCategory;
using VFullAnnotationCategory = RENVETIX.ElsaTia.UI.Documents.AnnotationModel.FullAnnotationCategory;
using VDocumentElement = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.QuotationAnnotationGroup;
using VTextLocation = RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation;
using VFullQuotationAnnotation = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.FullQuotationAnnotation;
using VTagSubAnnotation = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.TagSubAnnotation;
using VMemoSubAnnotation = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.MemoSubAnnotation;
using VHyperlinkSubAnnotation = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.HyperlinkSubAnnotation;
using VDocumentPositionTable = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent.IDocumentPositionTable;
using DocumentPositionTable = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.DocumentPositionTable;
using VDocumentLayoutSettings = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.DocumentLayoutSettings;
using VUserColorManager = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.UserColorManager;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using VAtlasExtensions = RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport.AtlasExtensions;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
  internal class TextDocumentPrinter
  {
    /// <summary>
    /// Set only by Print; it stays null when no UI service is present, and then the page status
    /// updates are skipped.
    /// </summary>
    public IWorkClient WorkClient { get; private set; } = null;
    #region Public Printing Methods
    /// <summary>
    /// Returns false when there is no session or document source, when loading yields no position
    /// table, or when printing is unavailable. Otherwise it returns true, even if the user later
    /// picks no printer and Print returns early.
    /// </summary>
    public static bool PrintDocument(TextDocumentViewer3 viewer)
    {
      Contract.RequiresNotNull(viewer, "viewer");
      var session = viewer.DocumentViewerHost?.Session;
      if(session == null)
      {
        return false;
      }
      // Pending edits are saved before the source is fetched from the session, so the printed
      // content includes them.
      viewer.DocumentViewerHost?.DocumentBusinessLogic?.EnsureDocumentSaved();
      var docSource = session?.GetTextDocumentSource(viewer.Document?.Medium, true, false);
      if(docSource == null)
      {
        return false;
      }
      var server = new AtlasRichEditDocumentServer();
      // The owner wraps the new server's document and reports it as never edited, so loading does
      // not try to save this print copy.
      var docParams = new RichEditDestinationParameters
      {
        DocumentPositionTableOwner = new DocumentPositionTableOwner(server.Document, viewer.Session, viewer.DocumentViewerHost.UiService, viewer.Dispatcher),
        ListStyleModelManager = new Internals.CustomCommands.ListStyleModelManager(server),
        GenericUserInterfaceFontName = viewer.FontFamily.GetFontFamilyNames().FirstOrDefault(),
        DocumentMedium = viewer.Document?.Medium
      };
      // The returned position table is what GetAnnotationGroups uses to turn annotation locations
      // into document ranges.
      var docTable = server.LoadDocument(docSource, docParams);
      if(docTable == null)
      {
        return false;
      }
      if(!server.IsPrintingAvailable)
      {
        return false;
      }
      var docLayoutSettings = new DocumentLayoutSettings(viewer);
      var userColorManager = new UserColorManager(session);
      // Built before the printer because the constructor takes the finished group list.
      var annGroups = GetAnnotationGroups(viewer, docLayoutSettings, docTable);
      var printer = new TextDocumentPrinter(server, docLayoutSettings, userColorManager, annGroups);
      var uiService = viewer.DocumentViewerHost?.UiService;
      if(uiService != null)
      {
        // Running inside a work unit hands wu.AsyncClient to Print, so per-page status text
        // reaches the UI; the outcome is always reported as Success.
        uiService.ExecuteWorkTransactionless(false, I18N.I18N.UiStrings.TextDocumentPrinter__PrintDocument__Execute_caption.UiString(), 
          VUserInterfaceString.Null, VUserInterfaceString.Null, VUserInterfaceString.Null,
          wu =>
        {
          printer.Print(wu.AsyncClient);
          return Model.Core.WorkUnit.WorkOutcome.Success;
        });
      }
      else
      {
        // Without a UI service, printing runs synchronously with no work client.
        printer.Print();
      }
      return true;
    }

    /// <summary>
    /// The order matters: paper and margins are applied, the link is created, and the page count is
    /// offered to the printer chooser. Printing stops when no printer name comes back, then the
    /// paper settings are applied once more and the pages go straight to the chosen printer.
    /// </summary>
    private void Print(IWorkClient workClient = null)
    {
      WorkClient = workClient;
      // Link is still null at this point, so a relayout must not be forced here.
      InitializeDocumentPageAttributes(PrinterManager, 
        forceRelayoutOnChanges:false);
      Link = new LegacyPrintableComponentLink(DocumentServer);
      Link.PrintingSystem.ShowMarginsWarning = false;
      Link.PrintingSystem.ShowPrintStatusDialog = false;
      int pageCount = Link.PrintingSystem.PageCount;
      // With fewer than one page, the chooser is called without a count.
      string printerName = pageCount < 1
          ? PrinterManager.ChooseAPrinter2()
          : PrinterManager.ChooseAPrinter2(pageCount);
      if(String.IsNullOrEmpty(printerName))
      {
        return;
      }
      // This time a paper kind or orientation change rebuilds the link's pages, so PrintDirect
      // uses the new layout.
      InitializeDocumentPageAttributes(PrinterManager, forceRelayoutOnChanges: true);
      Link.PrintDirect(printerName);
    }
    #endregion

    #region Document Members
    public VDocumentProcessor DocumentServer { get; }
    public Document Document { get; }

    public IReadOnlyList<PAnnotationGroup> AnnotationGroups { get; }
    public IReadOnlyCollection<ParagraphInfo> ParagraphInfos { get; private set; }
    #endregion

    #region Spezifische Druck-Einstellungen

    /// <summary>
    /// Built from the server's unit after Document.Unit has been set in the constructor.
    /// </summary>
    private DocumentUnitConverter DocumentUnitConverter;

    #endregion

    /// <summary>
    /// The settings are assigned first because Initialize reads DocumentLayoutSettings. The
    /// page-paint handler is attached last, once the layout exists.
    /// </summary>
    public TextDocumentPrinter(VDocumentProcessor server, VDocumentLayoutSettings documentLayoutSettings, VUserColorManager userColorManager, IReadOnlyList<PAnnotationGroup> annotationGroups)
    {
      DocumentLayoutSettings = documentLayoutSettings;
      UserColorManager = userColorManager;
      AnnotationGroups = annotationGroups;

      DocumentServer = server;
      Document = server.Document;

      Document.Unit = DocumentUnit.Document;
      DocumentUnitConverter = new DocumentUnitConverter(DocumentServer.Unit);
      Initialize();
      DocumentServer.BeforePagePaint += DocumentServer_BeforePagePaint;
    }
    /// <summary>
    /// Paragraph infos exist only when paragraph numbers are shown; otherwise the list is empty and
    /// the largest number is 0.
    /// </summary>
    private void Initialize()
    {
      IReadOnlyCollection<ParagraphInfo> pis
        = DocumentLayoutSettings.ShowParagraphNumbers
        ? GetParagraphInfos(Document)
        : Array.Empty<ParagraphInfo>();
      this.ParagraphInfos = pis;
      
      // With 120 paragraphs, maxNumber is 120, so the number column is measured for "120", which
      // has three digits; with no paragraphs, it is measured for "0", which has one.
      int maxNumber = pis.Aggregate(0, (max, pi) => Math.Max(max, pi.Number));

      DocumentUnitValue numberStringSizeInDocumentUnits =
        DocumentTextPainter.MeasureNumberStringSize(maxNumber.ToString().Length, Unit.Document)?.Width;
      DocumentUnitValue originalDocumentViewWidthOnOriginalZoom = null;
      // This scales the viewer's width back to zoom 1; for example, a width of 1000 at zoom 2
      // gives 500. Without an original width, the value stays null.
      if (DocumentLayoutSettings.OriginalDocumentViewWidth != null)
      {
        originalDocumentViewWidthOnOriginalZoom = DocumentLayoutSettings.OriginalDocumentViewWidth / DocumentLayoutSettings.OriginalDocumentViewZoom;
      }

      this.PageLayoutSettings = new PageLayoutSettings(
                       numberStringSizeInDocumentUnits,
                       originalDocumentViewWidthOnOriginalZoom);
      this.InitializePageLayout();
    }

    /// <summary>
    /// Rebuilds DefaultPageLayout from the printer manager's current paper size. Called during
    /// construction and again whenever the paper kind or orientation changes.
    /// </summary>
    private void InitializePageLayout()
    {
      var paperSizeInDocumentUnits = this.PrinterManager.GetPaperSizeInDocumentUnits();
      this.DefaultPageLayout = new PageLayout(this.PageLayoutSettings,
                                              paperSizeInDocumentUnits,
                                              this.DocumentUnitConverter);
    }

    #region Printing

    /// <summary>
    /// As a field initializer, this runs before the constructor body, so InitializePageLayout can
    /// use it during construction.
    /// </summary>
    private PrinterManager PrinterManager = new PrinterManager(null);


    /// <summary>
    /// Shows the page number in the work client's status; it does nothing when printing runs
    /// without a work client.
    /// </summary>
    public void OnStartingToDrawPage(int pageNumber)
    {
      if (WorkClient == null) return;
      WorkClient.StatusText = (VUserInterfaceString)String.Format(I18N.I18N.UiStrings.TextDocumentPrinter__OnStartingToDrawPage__this_WorkClient_StatusText, pageNumber);
    }

    /// <summary>
    /// Clears the status text once the page has been drawn.
    /// </summary>
    public void OnFinishedToDrawPage(int pageNumber)
    {
      if (WorkClient == null) return;
      WorkClient.StatusText = VUserInterfaceString.Empty;
    }


    #endregion

    #region Margins-Helfer

    /// <summary>
    /// Copies the printer manager's paper kind and orientation into the first section, then derives
    /// the section margins from the page layout. Nothing happens when the document has no section.
    /// </summary>
    private void InitializeDocumentPageAttributes(PrinterManager printerManager, bool forceRelayoutOnChanges = false)
    {
      Section documentSection = this.PrintableDocumentSection;
      if (documentSection == null) return;

      var paperAttributesHaveChanged = false;
      if(documentSection.Page.PaperKind != printerManager.PaperKind)
      {
        documentSection.Page.PaperKind = printerManager.PaperKind;
        paperAttributesHaveChanged = true;
      }
      if(documentSection.Page.Landscape != printerManager.Landscape)
      {
        documentSection.Page.Landscape = printerManager.Landscape;
        paperAttributesHaveChanged = true;
      }

      // The page layout must be rebuilt before the margins are read, or they would come from the
      // old paper size.
      if(paperAttributesHaveChanged)
      {
        InitializePageLayout();
      }

      var pageLayout = DefaultPageLayout;

      // Each margin is the gap between page bounds and document area; for example, page Left 0 and
      // area Left 1200 give a left margin of 1200, and page Right 12240 and area Right 10800 give
      // a right margin of 1440.
      var marginLeft = pageLayout.DocumentAreaBounds.Left - pageLayout.PageBounds.Left;
      documentSection.Margins.Left = marginLeft;
      var marginTop = pageLayout.DocumentAreaBounds.Top - pageLayout.PageBounds.Top;
      documentSection.Margins.Top = marginTop;
      var marginRight = pageLayout.PageBounds.Right - pageLayout.DocumentAreaBounds.Right;
      documentSection.Margins.Right = marginRight;
      var marginBottom = pageLayout.PageBounds.Bottom - pageLayout.DocumentAreaBounds.Bottom;
      documentSection.Margins.Bottom = marginBottom;

      // The pages are rebuilt only when the paper actually changed and the caller asked for it.
      if(paperAttributesHaveChanged && forceRelayoutOnChanges)
      {
        Link.CreateDocument(buildPagesInBackground: false);
      }
    }
    #endregion

    #region Printing Overrides

    /// <summary>
    /// CurrentPage is set before the painter is created, so the painter's per-page queries see this
    /// page; each page gets a new painter.
    /// </summary>
    private void DocumentServer_BeforePagePaint(object sender, BeforePagePaintEventArgs e)
    {
      this.CurrentPage = e.Page;
      e.Painter = new TextDocumentPagePainter(this);
    }

    #endregion
    #region DocumentPositionTableOwner-Sub-Class

    /// <summary>
    /// A read-only owner for the print copy: it never reports edits, and both save calls return
    /// NotInEditMode without saving.
    /// </summary>
    private class DocumentPositionTableOwner : IDocumentPositionTableOwner
    {
      #region Proxy

      private Document Document { get; }
      public Dispatcher Dispatcher { get; }
      public UI.ProjectUiSession Session { get; }
      public UI.IUiService UiService { get; }
      #endregion

      public DocumentPositionTableOwner(Document document, UI.ProjectUiSession session, UI.IUiService uiService, Dispatcher dispatcher)
      {
        this.Document = document;
        this.Session = session;
        this.UiService = uiService;
        this.Dispatcher = dispatcher;
      }

      public Document GetDocument() => this.Document;

      bool IDocumentPositionTableOwner.IsDocumentEdited()
      {
        return false;
      }
      DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved()
      {
        return DocumentSaveResult.NotInEditMode;
      }
      DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved(Func<Func<Model.Core.WorkUnit, Model.Core.WorkUnit.WorkOutcome>, Model.Core.WorkUnit.WorkOutcome> workUnitContext)
      {
        return DocumentSaveResult.NotInEditMode;
      }
    }

    #endregion

    #region Annotation Utilities
    /// <summary>
    /// Numbers paragraphs from 1 in range order, so the third range becomes paragraph 3 with that
    /// range's start and length.
    /// </summary>
    private static IReadOnlyCollection<ParagraphInfo> GetParagraphInfos(Document document)
    {
      var ranges = DocumentPositionTable.GetParagraphRanges(document);
      var infos = new ParagraphInfo[ranges.Count];
      for(int i = 0; i < infos.Length; i++)
      {
        var range = ranges[i];
        infos[i] = new ParagraphInfo((i + 1),
          new FixedRange(range.Start.ToInt(), range.Length));
      }
      return infos;
    }
    #region GetAnnotationGroups
    /// <summary>
    /// Converts the viewer's annotation groups into print annotation groups. A group is kept only
    /// if it is a quotation group with a text location that resolves to a range in the loaded
    /// document and at least one annotation survives the filters.
    /// </summary>
    private static IReadOnlyList<PAnnotationGroup> GetAnnotationGroups(TextDocumentViewer3 viewer, DocumentLayoutSettings documentLayoutSettings, IDocumentPositionTable documentPositionTable)
    {
      var annotationManager = viewer.DocumentViewerHost.AnnotationManager;
      var dFullAnnotationCategory = annotationManager.AnnotationProvider.FullAnnotationCategory as VFullAnnotationCategory;
      // One shared category instance carries the icon flags for every printed annotation.
      var pAnnotationCategory = new VAnnotationCategory(dFullAnnotationCategory.ShowEntityIcons, dFullAnnotationCategory.ShowUserIcons);
      var pAnnotationGroups = new List<PAnnotationGroup>();
      foreach(var dAnnotationGroup in annotationManager.AnnotationGroups)
      {
        if(!(dAnnotationGroup is VDocumentElement dDocumentElement))
        {
          continue;
        }
        if(!(dDocumentElement.Location is VTextLocation textLocation))
        {
          continue;
        }
        // Locations that cannot be found in the saved content are skipped rather than printed at a
        // guessed position.
        var range = documentPositionTable.SavedContent.GetDocumentRange(textLocation);
        if(range == null)
        {
          continue;
        }
        var pAnnotations = new List<PAnnotation>();
        foreach(var dAnnotation in dAnnotationGroup.Annotations)
        {
          // Only annotations of the provider's full category are printed.
          if(dAnnotation.Category != dFullAnnotationCategory)
          {
            continue;
          }
          if(!(dAnnotation is VFullQuotationAnnotation fullQuotationAnnotation))
          {
            continue;
          }
          var pSubAnnotations = new List<PSubAnnotation>();
          // Six sub-annotation kinds are mapped to their print counterparts; any other kind is
          // dropped.
          foreach(var dSubAnnotation in fullQuotationAnnotation.SubAnnotation)
          {
            if (dSubAnnotation is VTagSubAnnotation tagSubAnnotation)
            {
              pSubAnnotations.Add(new TagSubAnnotation(tagSubAnnotation.Link, tagSubAnnotation.Tag));
            }
            else if(dSubAnnotation is VMemoSubAnnotation memoSubAnnotation)
            {
              pSubAnnotations.Add(new MemoSubAnnotation(memoSubAnnotation.Link, memoSubAnnotation.Memo));
            }
            else if(dSubAnnotation is VHyperlinkSubAnnotation hyperlinkSubAnnotation)
            {
              pSubAnnotations.Add(new HyperlinkSubAnnotation(hyperlinkSubAnnotation.Link, hyperlinkSubAnnotation.Quotation));
            }
            else if(dSubAnnotation is UI.Documents.DocumentAnnotations.TagGroupSubAnnotation tagGroupSubAnnotation)
            {
              pSubAnnotations.Add(new Printing.Annotations.TagGroupSubAnnotation(tagGroupSubAnnotation.TagGroup));
            }
            else if(dSubAnnotation is UI.Documents.DocumentAnnotations.MemoGroupSubAnnotation memoGroupSubAnnotation)
            {
              pSubAnnotations.Add(new Printing.Annotations.MemoGroupSubAnnotation(memoGroupSubAnnotation.MemoGroup));
            }
            else if(dSubAnnotation is UI.Documents.DocumentAnnotations.NetworkViewSubAnnotation networkViewSubAnnotation)
            {
              pSubAnnotations.Add(new Printing.Annotations.NetworkViewSubAnnotation(networkViewSubAnnotation.NetworkView));
            }
          }
          // Each printed annotation carries the quotation of its enclosing group.
          pAnnotations.Add(new FullQuotationAnnotation(dDocumentElement.Quotation, pAnnotationCategory, pSubAnnotations));
        }
        // Groups left without printable annotations are omitted.
        if(pAnnotations.Count != 0)
        {
          pAnnotationGroups.Add(new PAnnotationGroup(new FixedRange(range.Start.ToInt(), range.Length), pAnnotations));
        }
      }
      return pAnnotationGroups;
    }
    #endregion

    /// <summary>
    /// Returns the paragraphs whose range intersects the current page's main content. The result is
    /// empty before the first page paint or when no paragraph numbers are shown.
    /// </summary>
    internal IReadOnlyCollection<ParagraphInfo> GetParagraphInfosRelevantForTheCurrentPage()
    {
      if(this.ParagraphInfos == null || !this.ParagraphInfos.Any() || this.CurrentPage == null)
      {
        return Array.Empty<ParagraphInfo>();
      }
      var pageRange = this.CurrentPage.MainContentRange;
      return this.ParagraphInfos
         .Where(pi => pi.DocumentRange.Intersect(pageRange)).ToArray();
    }
    internal IReadOnlyCollection<PAnnotationGroup> GetAnnotationGroupsRelevantForTheCurrentPage()
    {
      if(this.AnnotationGroups == null || !this.AnnotationGroups.Any() || this.CurrentPage == null)
      {
        return Array.Empty<PAnnotationGroup>();
      }
      var pageRange = this.CurrentPage.MainContentRange;
      // Groups already partly drawn are kept even when they do not intersect this page.
      return this.AnnotationGroups
         .Where(ag => ag.DocumentRange.Intersect(pageRange) || ag.HasBeenPartiallyDrawn).ToArray();
    }
    #endregion

    #region CurrentPage properties  
    private LayoutPage CurrentPage;

    /// <summary>
    /// Int32.MinValue stands for "no page painted yet".
    /// </summary>
    public int CurrentPageIndex => this.CurrentPage != null ? this.CurrentPage.Index : VInt32.MinValue;

    #endregion

    public PageLayoutSettings PageLayoutSettings { get; private set; }
    public PageLayout DefaultPageLayout { get; private set; }
    public DocumentLayoutSettings DocumentLayoutSettings { get; private set; }
    public UserColorManager UserColorManager { get; }

    private LegacyPrintableComponentLink Link;

    /// <summary>
    /// Only the first section's paper and margins are ever adjusted.
    /// </summary>
    private Section PrintableDocumentSection
    {
      get
      {
        return DocumentServer?.Document?.Sections.FirstOrDefault();
      }
    }
  }
}
