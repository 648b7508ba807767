/*
 * Shows a PDF inside the host's document viewer and translates between the host's logical
 * coordinates, per-page PDF coordinates and PDF locations. LoadDocument reuses or builds the page
 * model (DocumentModel), hands it and the native PDF to PDFControl, and creates
 * DocumentViewLayoutModel, which later does every point, rectangle and page conversion. The host's
 * scroll and zoom events reposition the control on its canvas and tell it which pixel viewport to
 * render. Annotation bounds, caret moves and paging all go through that layout model and the page
 * model, and the caret methods share HorizontalCaratPosition and VerticalCaretPosition so vertical
 * moves keep their column. The bookmark and search panes live in the host's side columns and are
 * wired up here, while settings keep the column width and the show-all-quotations choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.PdfControls;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using Point = RENVETIX.ElsaTia.Common.Geometry.Point;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;
using SizeConverter = RENVETIX.ElsaTia.Common.Geometry.SizeConverter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    ///   The PDF viewer: shows the pages through a <see cref="PdfDocumentControl"/> and maps
    ///   between the host's logical coordinates, the pages and PDF locations.
    /// </summary>
    public partial class PDFDocumentViewer : UserControl, IDocumentViewer, INotifyPropertyChanged, IPDFDocumentViewer, IKeyboardNavigable,
        ITextMatchViewer
    {
        /// <summary>
        /// Whether the bookmark pane is shown when a PDF document opens.
        /// </summary>
        internal static readonly ProjectSetting<bool> ShowBookmarkSetting =
            new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{F77541DC-B030-4214-A67A-EBB9EE670180}".NlsNeutral()), defaultValue: false));

        /// <summary>
        /// The star width of the viewer's column, kept across sessions.
        /// </summary>
        public static readonly ApplicationSetting<double> DocumentViewerWidthSetting =
            new(new DoubleSettingDefinition(new Guid("{96373842-4FB9-44E1-955C-20E659B69BC0}".NlsNeutral()), defaultValue: 1.0));

        /// <summary>
        /// Application-wide flag. SetDocumentViewerHost reads it when a host is attached, and
        /// OnShowAllQuotationsChanged writes it whenever ShowAllQuotations changes, so the choice
        /// carries over to the next PDF opened.
        /// </summary>
        internal static readonly ApplicationSetting<bool> ShowAllQuotationsPDFSetting =
            new(new BooleanSettingDefinition(new Guid("{E641E846-5B33-4546-A7D6-295D4EC38858}".NlsNeutral()), defaultValue: false));

        /// <summary>
        /// A change reruns ShowBookmarkControlChanged, which sizes the host's left column. Without
        /// a host the change has no effect at first; UpdateBookmarkControl applies it once the
        /// host's bookmark pane is known.
        /// </summary>
        public static readonly DependencyProperty ShowBookmarkControlProperty = DependencyProperty.Register(
            nameof(ShowBookmarkControl), typeof(bool), typeof(PDFDocumentViewer),
            new PropertyMetadata(false, (d, e) => ((PDFDocumentViewer)d).ShowBookmarkControlChanged()));

        /// <summary>
        /// A change opens or collapses the host's right column and attaches or detaches the search
        /// pane's hide handler. While no host is attached nothing happens.
        /// </summary>
        public static readonly DependencyProperty ShowSearchDialogProperty = DependencyProperty.Register(
            nameof(ShowSearchDialog), typeof(bool), typeof(PDFDocumentViewer),
            new PropertyMetadata(false, (d, e) => ((PDFDocumentViewer)d).ShowSearchDialogChanged()));

        /// <summary>
        /// The callback stores the value in the application setting and forwards it to the
        /// annotation manager. When the stored setting is true, assigning it in
        /// SetDocumentViewerHost fires the callback and writes the same value back.
        /// </summary>
        public static readonly DependencyProperty ShowAllQuotationsProperty = DependencyProperty.Register(
            nameof(ShowAllQuotations), typeof(bool), typeof(PDFDocumentViewer),
            new PropertyMetadata(false, (d, e) => ((PDFDocumentViewer)d).OnShowAllQuotationsChanged((bool)e.NewValue)));

        /// <summary>
        /// Size of the whole document in logical units, that is the control's extent divided by the
        /// zoom factor. SetDocumentExtent writes it after loading and after each zoom change, and
        /// it is Size.Empty when nothing is loaded.
        /// </summary>
        public static readonly DependencyProperty DocumentExtentProperty = DependencyProperty.Register(
            "DocumentExtent", typeof (Size), typeof (PDFDocumentViewer),
            new PropertyMetadata(default(Size)));

        /// <summary>
        /// Defaults to one star. OnDefaultWidthChanged saves every change to
        /// DocumentViewerWidthSetting once a host is known.
        /// </summary>
        public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(
            "DefaultWidth", typeof (GridLength), typeof (PDFDocumentViewer),
            new PropertyMetadata(new GridLength(1, GridUnitType.Star), OnDefaultWidthChanged));

        /// <summary>
        /// The Document last passed to LoadDocument. Its Medium supplies the PDF content file.
        /// </summary>
        private Document Document;

        /// <summary>
        /// The paging commands are created before InitializeComponent, so they already exist while
        /// the XAML is built. PDFControl is a named XAML element and can only be used after
        /// InitializeComponent, which is why its setting comes last.
        /// </summary>
        public PDFDocumentViewer()
        {
            CreateCommands();
            // The handler runs once and detaches itself. It finishes a ShowLocation call that
            // arrived while the viewer still had no size.
            Loaded += PDFDocumentViewer_Loaded;
            InitializeComponent();
            PDFControl.UpdateViewportOnZoom = true;
        }

        /// <summary>
        /// Created in LoadDocument from the page model and PDFControl. Page rectangles and every
        /// conversion between logical points and page (WinPDF) coordinates come from it, so most
        /// members below need a loaded document.
        /// </summary>
        internal FoxitPDFLayoutModel           DocumentViewLayoutModel { get; set; }
        /// <summary>
        /// The page model holds text, characters and locations. InitializeDocumentModel can build
        /// it ahead of LoadDocument, LoadDocument builds it when it is still null, and
        /// DocumentMediumChanged resets it to null so that it is rebuilt.
        /// </summary>
        public   CompactPdfDocumentWithLocations DocumentModel         { get; private set; }
        /// <summary>
        /// Set through SetDocumentViewerHost. It supplies the session, scroll offsets, zoom factor,
        /// annotation manager and side columns that nearly every member uses.
        /// </summary>
        public   DocumentViewerHost            DocumentViewerHost      { get; private set; }
        public   GenericCommand                NextPageCommand         { get; private set; }
        public   GenericCommand                PreviousPageCommand     { get; private set; }
        /// <summary>
        /// Takes a one-based page number. ShowPageTop ignores numbers outside the document.
        /// </summary>
        public   GenericCommand<int>           SetPageNumberCommand    { get; private set; }
        public   event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises INotifyPropertyChanged for the plain CLR properties. The delegate is copied first
        /// so that the null check and the call use the same handler list.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every dependency property change is also reported through PropertyChanged under the
        /// property's name. Listeners that use INotifyPropertyChanged therefore also see
        /// ShowBookmarkControl, DocumentExtent and the others.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            OnPropertyChanged(e.Property.Name);
        }


        /// <summary>
        /// ShowLocation sets this when the viewer has no size yet; the Loaded handler acts on it
        /// once and then clears it.
        /// </summary>
        private bool ShowSelectedAnnotationGroupWhenLoaded = false;

     
        /// <summary>
        /// It unsubscribes first, so a later Loaded event (for example when the control is re-added
        /// to the visual tree) does not scroll again.
        /// </summary>
        private void PDFDocumentViewer_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= PDFDocumentViewer_Loaded;
            if (ShowSelectedAnnotationGroupWhenLoaded)
            {
                MakeSelectedAnnotationGroupVisible();
                ShowSelectedAnnotationGroupWhenLoaded = false;
            }
          }



    #region paging commands

    /// <summary>
    /// Wraps the three paging methods in commands the UI can bind to.
    /// </summary>
    private void CreateCommands()
        {
            PreviousPageCommand  = new GenericCommand(PreviousPageCommand_Execute);
            NextPageCommand      = new GenericCommand(NextPageCommand_Execute);
            SetPageNumberCommand = new GenericCommand<int>(SetPageNumberCommand_Execute);
        }

        private void SetPageNumberCommand_Execute(int pageNumber)
        {
             ShowPageTop(pageNumber);
        }


        /// <summary>
        /// Scrolls to the top of the page before the one FindCurrentPage reports. Nothing happens
        /// on an empty document, or when the first page is already current. Example: with page 3
        /// current, ShowPageTop(2) runs.
        /// </summary>
        private void PreviousPageCommand_Execute()
        {
            if (!DocumentModel.Pages.Any()) return;

            var firstPage = DocumentModel.Pages.First();

            var currentPage = FindCurrentPage();
            // The first-page check keeps page 1 from asking for page 0.
            if (currentPage == null || currentPage == firstPage) return;

            ShowPageTop(currentPage.Number - 1);
        }

      

     /// <summary>
     /// Mirror of the previous-page command. The last-page check keeps it from asking for a page
     /// past the end; with page 9 of 10 current it shows page 10.
     /// </summary>
     private void NextPageCommand_Execute()
        {
            if (!DocumentModel.Pages.Any()) return;

            var lastPage = DocumentModel.Pages.Last();

            var currentPage = FindCurrentPage();
            if (currentPage == null || currentPage == lastPage) return;

            ShowPageTop(currentPage.Number + 1);           
       }
      

        /// <summary>
        /// Runs on vertical scrolling. A null result (no model, layout or host yet) keeps the old
        /// number.
        /// </summary>
        private void UpdateCurrentPageNumber()
        {
            var currentPage = FindCurrentPage();
            if (currentPage != null)
            {
                CurrentPageNumber = currentPage.Number;
            }
        }

        /// <summary>
        /// Picks the page whose logical rectangle contains the viewport top (the vertical scroll
        /// offset). It scans pages in order and takes the first match. When the offset lies inside
        /// no page rectangle, for example in a gap between pages, the first page is returned rather
        /// than the nearest one. Null comes back only when the model, layout model or host is
        /// missing, or the document has no pages.
        /// </summary>
        private PdfModelPage FindCurrentPage()
        {
            if (DocumentModel == null || DocumentViewLayoutModel == null || DocumentViewerHost == null) return null;
            if (!DocumentModel.Pages.Any()) return null;

            var firstPage = DocumentModel.Pages.First();
            var lastPage  = DocumentModel.Pages.Last();

            // The offset is compared with LogicalRectangleForPage results, which are in the same
            // logical space that ShowPageTop passes to SetVerticalOffset.
            var offset = DocumentViewerHost.VerticalScrollOffset;
            var page   = firstPage;

            foreach (var onePage in DocumentModel.Pages)
            {
                var pn   = onePage.Number;
                var rect = DocumentViewLayoutModel.LogicalRectangleForPage(pn);
            
                //offset在哪一頁的top hottom中間就選那一頁
                if (offset.IsBetween(rect.Top, rect.Bottom))
                {
                    page = onePage;
                    break;
                }
            }
            return page;
        }

        /// <summary>
        /// Scrolls so the page's logical top becomes the viewport top. The number must lie between
        /// the first and last page numbers, otherwise nothing happens; in a 10-page document
        /// ShowPageTop(11) does not scroll. Only the vertical offset changes.
        /// </summary>
        private void ShowPageTop(int pageNumber)
        {
            if (!DocumentModel.Pages.Any()) return;

            var firstPage = DocumentModel.Pages.First();
            var lastPage  = DocumentModel.Pages.Last();
            if (!pageNumber.IsBetween(firstPage.Number, lastPage.Number)) return;

            var rect = DocumentViewLayoutModel.LogicalRectangleForPage(pageNumber);
            // The horizontal offset and the zoom stay as they are.
            DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(rect.Top);

        }

      
    #endregion paging commands ======================================

        #region Auto-property: CurrentPageNumber

        private int _CurrentPageNumber;

        public int CurrentPageNumber
        {
            get { return _CurrentPageNumber; }
            // PropertyChanged is raised only when the value actually differs, so repeated scroll
            // events that find the same page notify nothing.
            set
            {
                bool changed = _CurrentPageNumber != value;
                _CurrentPageNumber = value;
                if (changed) OnPropertyChanged("CurrentPageNumber");
            }
        }

        #endregion


        #region Auto-property: NumberOfPages

        private int _NumberOfPages;

        /// <summary>
        /// LoadDocument sets it from the page count. It follows the same notify-on-change pattern
        /// as CurrentPageNumber.
        /// </summary>
        public int NumberOfPages
        {
            get { return _NumberOfPages; }
            set
            {
                bool changed = _NumberOfPages != value;
                _NumberOfPages = value;
                if (changed) OnPropertyChanged("NumberOfPages");
            }
        }

        #endregion

        /// <summary>
        /// Gets the x position, which the arrow keys will put the caret 
        /// when moving it up or down.
        /// </summary>
        /// <value>The horizontal carat position.</value>
        public double HorizontalCaratPosition { get; private set; }

        /// <summary>
        /// Gets the y position, which the arrow keys will put the caret 
        /// when moving it right or left.
        /// </summary>
        /// <value>The vertical caret position.</value>
        public double VerticalCaretPosition { get; private set; }

        #region IDocumentViewer Members
        /// <summary>
        /// Occurs when the bounds of an annotation have the possibility to have changed.
        /// Typically, these changes will be caused by some viewer-specific actions like
        /// re-measuring text, or zooming (in which case the bounds will typically change,
        /// but remain logically identical).
        /// Subscribe to this event to be notified when the need arises to re-query
        /// the bounds of an annotation.
        /// </summary>
        public event EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;

        /// <summary>
        /// Every source is accepted here; LoadDocument casts it to Document.
        /// </summary>
        bool IBasicDocumentViewer.CanLoadDocument(Source source)
        {
            return true;
        }

        /// <summary>
        /// Unloading is never refused.
        /// </summary>
        bool IBasicDocumentViewer.CanUnloadDocument()
        {
            return true;
        }
        /// <summary>
        /// The call is ignored because this viewer draws no layers.
        /// </summary>
        void IDocumentViewer.DisplayLayers(IEnumerable<Layer> layers)
        {
        }

        /// <summary>
        /// Returns the annotation bounds for the given quotation location.
        /// </summary>
        /// <param name="location">The quotation location.</param>
        /// <returns></returns>
        public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
        {
            // The refresh context is not used; the result depends only on the location.
            return GetAnnotationBounds(location);
        }

        /// <summary>
        /// Returns the annotation bounds for the given quotation location.
        /// </summary>
        public AnnotationBounds GetAnnotationBounds(ILocation location)
        {
            // While no PDF is loaded, and for any location that is not a PDFLocation, this returns
            // Invalid. Otherwise the explicit IPDFDocumentViewer implementation builds the
            // rectangles.
            if (!PDFControl.IsDocumentLoaded()) return AnnotationBounds.Invalid;

            var pdfLocation = location as PDFLocation;
            return pdfLocation != null ? ((IPDFDocumentViewer)this).GetAnnotationBounds(pdfLocation) : AnnotationBounds.Invalid;
        }

        public Size DocumentExtent
        {
            get { return (Size)GetValue(DocumentExtentProperty); }
            // Only SetDocumentExtent writes the value.
            private set { SetValue(DocumentExtentProperty, value); }
        }

      
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="document"></param>
        void IBasicDocumentViewer.LoadDocument(Source source, IEnumerable<Layer> layers)
        {
            // A null source fails here, and a source that is not a Document throws on the cast
            // below.
            Contract.RequiresNotNull(source, "source");
            Document = (Document)source;

            // The opening service has normally built the model already (InitializeDocumentModel).
            // The control reads its pages when the document is given to it, so it comes first.
            if (DocumentModel == null && !InitializeDocumentModel(DocumentViewerHost.Session, Document))
            {
                return;
            }
            // From this line on DocumentModel is non-null.
            PDFControl.PdfDocumentWithLocations = DocumentModel;

            // The native PDF is opened from the medium's content file, separately from the page
            // model built above.
            var mediaAccess = DocumentViewerHost.Session.GetContentReadAccess(Document.Medium);
            var pdfFactory  = PdfFactory.Current;
            var pdfDocument = pdfFactory.LoadDocument(mediaAccess.GetContentFileName());

            // Unfortunately, it is not required that this will be the exact same instance as the one used for this document below,
            // so we give the pdf document to the control separately:
            PDFControl.Session  = DocumentViewerHost.Session;
            PDFControl.Document = pdfDocument;

            // The layout model takes both the page model and the control, so it is created after
            // the control has received both.
            DocumentViewLayoutModel = new FoxitPDFLayoutModel(DocumentModel, PDFControl);

            NumberOfPages         = DocumentModel.Pages.Count;
            // A new document starts with the remembered caret column and row at zero.
            VerticalCaretPosition = HorizontalCaratPosition = 0;

            // Set the document extent
            SetDocumentExtent();

            // Fills the bookmark pane if the host already has one; Scroller_Loaded repeats this
            // once the host's panes exist.
            UpdateBookmarkControl(pdfDocument);
            // IsDocumentLoaded backs both IsDocumentViewerReady and IsDocumentFullyLoaded, and the
            // event and the notification tell listeners about the change. On the early return
            // above none of this runs, so the viewer stays not ready.
            IsDocumentLoaded = true;
            IsDocumentViewerReadyChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(IBasicDocumentViewer.IsDocumentFullyLoaded));
        }

        /// <summary>
        /// Builds the page model of <paramref name="document"/> (text, characters and locations of
        /// every page); false when the document's medium gives no PDF model.
        /// </summary>
        public bool InitializeDocumentModel(ProjectUiSession session, Document document)
        {
            // Returns false without touching DocumentModel when the session, the document or its
            // medium is missing.
            if (session == null || document?.Medium == null)
            {
                return false;
            }

            // The action runs in the ambient transaction's work unit. A result of any other type
            // leaves DocumentModel null, and the method then returns false.
            var loadDocumentModel = new LoadPDFDocumentModelAction(new MediaAccessor(session, document.Medium), session);
            DocumentModel = loadDocumentModel.Execute(WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
            return DocumentModel != null;
        }

        /// <summary>
        /// Sets the document viewer host.
        /// </summary>
        /// <param name="host">The host.</param>
        void IBasicDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host)
        {
            // The handlers move from the old host to the new one, so the old host no longer drives
            // this viewer's scrolling and zoom.
            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged -= DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged   -= DocumentZoomFactorChanged;
            }

            DocumentViewerHost = host;

            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged += DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged   += DocumentZoomFactorChanged;

                // A new host starts at page 1 and reads ShowAllQuotations from the application
                // setting. The value falls back to false when the session or application session
                // is null.
                CurrentPageNumber = 1;
                ShowAllQuotations = DocumentViewerHost.Session?.ApplicationSession?.GetSetting(ShowAllQuotationsPDFSetting) ?? false;
            }
        }

        /// <summary>
        /// Host offsets are logical units; multiplying by the zoom factor gives control pixels. The
        /// control is shifted by the negative pixel offset on its canvas and told the visible pixel
        /// rectangle, so only the elements in view are enabled. Example: vertical offset 500 at
        /// zoom 1.5 places the control at top -750, with the viewport starting at y 750.
        /// </summary>
        private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
            var scrollOffsetX = e.NewHorizontalScrollOffset * e.ZoomFactor;
            var scrollOffsetY = e.NewVerticalScrollOffset    * e.ZoomFactor;


            Canvas.SetLeft(PDFControl, -scrollOffsetX);
            Canvas.SetTop(PDFControl, -scrollOffsetY);

            // The current page depends only on the vertical offset, so horizontal scrolling skips
            // the page search.
            if (e.HasVerticalScrollOffsetChanged) UpdateCurrentPageNumber();

            // The viewport size is the host's logical viewport size scaled to pixels, the same way
            // as the offsets.
            PDFControl.Viewport = new Rect(
               scrollOffsetX,
               scrollOffsetY,
                DocumentViewerHost.ScrollAndZoomManager.ViewportWidth * e.ZoomFactor,
                DocumentViewerHost.ScrollAndZoomManager.ViewportHeight * e.ZoomFactor);

            PDFControl.EnableElementsInViewport(PDFControl.Viewport);
        }

        /// <summary>
        /// The control's zoom is set first, so the viewport and extent computed below use the new
        /// scale. Offsets are scaled with the new zoom factor, exactly as in
        /// DocumentScrollOffsetChanged.
        /// </summary>
        private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            PDFControl.ZoomFactor = e.NewZoomFactor;

            var scrollOffsetX = e.HorizontalScrollOffset * e.NewZoomFactor;
            var scrollOffsetY = e.VerticalScrollOffset   * e.NewZoomFactor;

            Canvas.SetLeft(PDFControl, -scrollOffsetX);
            Canvas.SetTop(PDFControl, -scrollOffsetY);

            // With a viewport of almost zero size (for example before layout), the viewport,
            // extent, bounds event and element enabling are all skipped. Only the zoom and the
            // canvas position have been applied at that point.
            if (DocumentViewerHost.ScrollAndZoomManager.ViewportWidth < 0.01 || DocumentViewerHost.ScrollAndZoomManager.ViewportHeight < 0.01) return;
            PDFControl.Viewport = new Rect( scrollOffsetX,
                                            scrollOffsetY,
                                            DocumentViewerHost.ScrollAndZoomManager.ViewportWidth  * e.NewZoomFactor,
                                            DocumentViewerHost.ScrollAndZoomManager.ViewportHeight * e.NewZoomFactor);

            // The control's extent changes with zoom, so DocumentExtent is recomputed.
            // AnnotationBoundsChanged then tells annotations to query their bounds again.
            SetDocumentExtent();
            AnnotationBoundsChanged?.Invoke(this, new AnnotationBoundsChangedEventArgs());
            PDFControl.EnableElementsInViewport(PDFControl.Viewport);
        }

        /// <summary>
        /// Unloads the document
        /// </summary>
        void IBasicDocumentViewer.UnloadDocument(bool forceUnload)
        {
            // forceUnload is not used. The control closes its document and the viewer reports not
            // ready, but DocumentModel is kept until DocumentMediumChanged clears it.
            if (PDFControl != null) PDFControl.CloseDocument();
            IsDocumentLoaded = false;
        }

        /// <summary>
        /// Shows the specified location.
        /// </summary>
        /// <param name="location">The location.</param>
        void IDocumentViewer.ShowLocation(ILocation location)
        {
            // The location argument is not used; the viewer scrolls to the first selected
            // annotation group instead. When the viewer has no size yet, the scroll is deferred to
            // the Loaded handler. With no document loaded nothing happens.
            if (PDFControl.IsDocumentLoaded())
            {
                if (this.ActualWidth > 0 && this.ActualHeight > 0) MakeSelectedAnnotationGroupVisible(); else
                ShowSelectedAnnotationGroupWhenLoaded = true;
            }
            
        }

        /// <summary>
        /// Called when user clicks on a hypertext link.
        /// </summary>
        /// <param name="location">The quotation location which the hypertext link references to.</param>
        /// <param name="centerAlways">if set to <c>true</c> the location will be visualized in the middle of the viewing pane, rather than before or behind the location.</param>
        public void IndicateLocation(ILocation location, bool centerAlways)
        {
        }

        /// <summary>
        /// The viewer is ready once a document is loaded; IsDocumentViewerReadyChanged is raised
        /// at the end of LoadDocument.
        /// </summary>
        bool IBasicDocumentViewer.IsDocumentViewerReady => IsDocumentLoaded;
        public event EventHandler IsDocumentViewerReadyChanged;

        bool IBasicDocumentViewer.IsDocumentFullyLoaded => IsDocumentLoaded;

        /// <summary>
        /// Set to true at the end of LoadDocument and to false in UnloadDocument.
        /// </summary>
        private bool IsDocumentLoaded;

        /// <summary>
        /// A new medium of the shown document is new content: the document is loaded again.
        /// </summary>
        void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
        {
            ((IBasicDocumentViewer)this).UnloadDocument(true);
            // Clearing the model makes LoadDocument rebuild it from the new medium instead of
            // reusing the old pages.
            DocumentModel = null;
            ((IBasicDocumentViewer)this).LoadDocument(source, null);
        }

        public bool RestrictViewerHeight => false;

        public bool ShowDummyMarginGridSplitter => false;
        #endregion

        public Thickness DocumentPadding { get { return new Thickness(); } }

        public GridLength DefaultWidth
        {
            get { return (GridLength)GetValue(DefaultWidthProperty); }
            set { SetValue(DefaultWidthProperty, value); }
        }

        #region IKeyboardNavigable Members

        /// <summary>
        /// Right and left moves ask the page model for the neighbouring character location, scroll
        /// it into view and update the caret through the two-location SetCaret. Locations that are
        /// not text return null and move nothing.
        /// </summary>
        public ILocation MoveCaretRight(ILocation location, ILocation selectionToBeExtended)
        {
            if (!(location is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationRight((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(location as IPDFTextLocation, newLocation);
            }
            // The returned value is the extended selection, or null when nothing is being extended
            // or no move was found.
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretLeft(ILocation location, ILocation selectionToBeExtended)
        {
            if (!(location is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationLeft((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(location as IPDFTextLocation, newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Up and down moves use HorizontalCaratPosition as the target column, so passing through a
        /// short line does not lose the original column. Only VerticalCaretPosition is updated, and
        /// the host caret is set directly rather than through SetCaret, which would also reset the
        /// column.
        /// </summary>
        public ILocation MoveCaretUp(ILocation location, ILocation selectionToBeExtended)
        {
            if (!(location is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationAbove((PDFTextLocation)location, HorizontalCaratPosition);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                var newBounds = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Same as MoveCaretUp, except that the page model looks for the line underneath.
        /// </summary>
        public ILocation MoveCaretDown(ILocation location, ILocation selectionToBeExtended)
        {
            if (!(location is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationUnderneath((PDFTextLocation)location, HorizontalCaratPosition);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                var newBounds = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);

            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Page up keeps the caret at the same height on screen. Its distance from the viewport top
        /// is measured before scrolling and added to the new offset. Example: caret at 1300 with
        /// offset 1000 gives 300, so after scrolling to offset 400 the target is 700. The target is
        /// then clamped to the top of the page that is current after scrolling, converted to page
        /// coordinates, and matched to a character index by that page.
        /// </summary>
        public ILocation MoveCaretPageUp(ILocation location, ILocation selectionToBeExtended)
        {
            // remember the current page number and the current vertical caret position
            var currentPage     = FindCurrentPage();
            var currentLocation = (VerticalCaretPosition - DocumentViewerHost.VerticalScrollOffset);
            DocumentViewerHost.ScrollAndZoomManager.PageUp();
            var newVerticalCaretPosition = DocumentViewerHost.VerticalScrollOffset + currentLocation;

            currentPage = FindCurrentPage();
            // A null page means no model, layout or host. The scroll has already happened, but no
            // caret is set.
            if (currentPage == null) return null;
            var rectForNewPage = DocumentViewLayoutModel.LogicalRectangleForPage(currentPage.Number);

            if (newVerticalCaretPosition < rectForNewPage.Top) newVerticalCaretPosition = rectForNewPage.Top;
            var winPdfPoint = DocumentViewLayoutModel.ConvertLogicalToWinPDF(new Point(HorizontalCaratPosition, newVerticalCaretPosition), currentPage.Number);
            // A null index (no character found) leaves newLocation null, so the caret stays where
            // it was and no selection is returned.
            var indexAdequate = currentPage.GetIndex(winPdfPoint.X, winPdfPoint.Y, 200.0, out _);
            IPDFTextLocation newLocation = null;
            if (indexAdequate.HasValue)
            {
                newLocation = DocumentModel.CreateTextCaretLocation(currentPage.Number, indexAdequate.Value);
                var newBounds   = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);

            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Same as page up, except that the target is clamped to the bottom of the page that is
        /// current after scrolling.
        /// </summary>
        public ILocation MoveCaretPageDown(ILocation location, ILocation selectionToBeExtended)
        {

            // remember the current page number and the current vertical caret position
            var currentPage     = FindCurrentPage();
            var currentLocation = (VerticalCaretPosition - DocumentViewerHost.VerticalScrollOffset);
            DocumentViewerHost.ScrollAndZoomManager.PageDown();
            var newVerticalCaretPosition = DocumentViewerHost.VerticalScrollOffset + currentLocation;

            currentPage = FindCurrentPage();
            if (currentPage == null) return null;
            var rectForNewPage = DocumentViewLayoutModel.LogicalRectangleForPage(currentPage.Number);

            if (newVerticalCaretPosition > rectForNewPage.Bottom) newVerticalCaretPosition = rectForNewPage.Bottom;
            var clipToThisPoint  = new Point(HorizontalCaratPosition, newVerticalCaretPosition);
            var winPdfPoint      = DocumentViewLayoutModel.ConvertLogicalToWinPDF(clipToThisPoint, currentPage.Number);
            var indexAdequate    = currentPage.GetIndex(winPdfPoint.X, winPdfPoint.Y, 200.0, out _);
            IPDFTextLocation newLocation = null;
            if (indexAdequate.HasValue)
            {
                newLocation = DocumentModel.CreateTextCaretLocation(currentPage.Number, indexAdequate.Value);
                var newBounds   = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// The word, line and document moves cast the caret location to PDFTextLocation directly.
        /// They scroll the target into view and use the one-argument SetCaret, which resets both
        /// remembered positions to the new location.
        /// </summary>
        public ILocation MoveCaretCtrlRight(ILocation location, ILocation selectionToBeExtended)
        {
            var newLocation = DocumentModel.GetLocationNextWord((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                  SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretCtrlLeft(ILocation location, ILocation selectionToBeExtended)
        {
            var newLocation = DocumentModel.GetLocationPreviousWord((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretToEndOfLine(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            var newLocation = DocumentModel.GetLocationEndLine((PDFTextLocation) caretLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Scrolls so the bottom of the last page rectangle meets the viewport bottom instead of
        /// using MakeLocationVisible. The scroll happens even when no location is found. Example:
        /// last bottom 5000 and viewport height 800 give offset 4200.
        /// </summary>
        public ILocation MoveCaretToEndOfDocument(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            var newLocation   = DocumentModel.GetLocationEndOfDocument((PDFTextLocation) caretLocation);
            var rect          = DocumentViewLayoutModel.GetLastLogicalRectangle();
            var viewportSize  = Viewport.Height;
            DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(rect.Bottom - viewportSize);

            if (newLocation != null)
            {
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Also resets horizontal scrolling to 0, even when no location is found; the vertical
        /// position stays as it is.
        /// </summary>
        public ILocation MoveCaretToBeginOfLine(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            var newLocation = DocumentModel.GetLocationBeginOfLine((PDFTextLocation)caretLocation);
            DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(0);
            if (newLocation != null)
            {
              SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretToBeginOfDocument(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            var newLocation = DocumentModel.GetLocationBeginOfDocument((PDFTextLocation)caretLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretCtrlUp(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            if (!(caretLocation is IPDFTextLocation)) return null;

            // Ctrl+Up goes to the begin of the paragraph, or of the previous one when the caret
            // already stands there.
            var textLocation = (IPDFTextLocation)caretLocation;
            var newLocation  = DocumentModel.GetLocationBeginSameParagraph(textLocation);
            // The Equals check covers a caret that already stands at the paragraph start; without
            // it Ctrl+Up would stay in place.
            if (newLocation == null || newLocation.Equals(textLocation))
                newLocation = DocumentModel.GetLocationBeginPreviousParagraph(textLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretCtrlDown(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            if (!(caretLocation is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationBeginNextParagraph((IPDFTextLocation)caretLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Ctrl+PageUp and Ctrl+PageDown show the target page's top through ShowPageTop instead of
        /// making only the location visible.
        /// </summary>
        public ILocation MoveCaretCtrlPageUp(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            if (!(caretLocation is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationBeginPreviousPage((IPDFTextLocation)caretLocation);
            if (newLocation != null)
            {
                ShowPageTop(newLocation.FirstPage);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        public ILocation MoveCaretCtrlPageDown(ILocation caretLocation, ILocation selectionToBeExtended)
        {
            if (!(caretLocation is IPDFTextLocation)) return null;

            var newLocation = DocumentModel.GetLocationBeginNextPage((IPDFTextLocation)caretLocation);
            if (newLocation != null)
            {
                ShowPageTop(newLocation.FirstPage);
                SetCaret(newLocation);
            }
            return SelectionAfterCaretMove(newLocation, selectionToBeExtended);
        }

        /// <summary>
        /// Returns null when no model is loaded.
        /// </summary>
        public ILocation GetLocationToSelectAll()
        {
            return DocumentModel?.GetLocationToSelectAll();
        }

        /// <summary>
        /// The keyboard select session takes the returned location as its new bounds: the span from
        /// the selection being extended to the new caret. Without such a selection (or when the
        /// caret did not move) there is nothing to select.
        /// </summary>
        private ILocation SelectionAfterCaretMove(IPDFTextLocation newCaret, ILocation selectionToBeExtended)
        {
            // The pattern also binds start. A selection that is not an IPDFLocation gives null,
            // just like a caret that found no new location.
            if (newCaret == null || !(selectionToBeExtended is IPDFLocation start)) return null;
            return DocumentModel.GetBoundingLocationFor(start, newCaret);
        }

        #endregion

        /// <summary>
        /// The logical viewport: the host's scroll offsets as its origin and the host's
        /// ViewportExtent as its size. MoveCaretToEndOfDocument uses its height.
        /// </summary>
        public Rect Viewport
        {
            get
            {
                var extent = DocumentViewerHost.ScrollAndZoomManager.ViewportExtent;
                var offset = new Point(DocumentViewerHost.HorizontalScrollOffset, DocumentViewerHost.VerticalScrollOffset);
                return new Rect(offset, SizeConverter.Convert(extent));
            }
        }

        public void SetAnnotationVisibility(bool show)
        {
            PDFControl.SetAnnotationVisibility(show);
        }

        /// <summary>
        /// Offsets are multiplied by zoom and then divided again, so the top and left edges equal
        /// the logical offsets, while ActualHeight and ActualWidth, which are pixels, become
        /// logical lengths. Example: offset 100, height 600 and zoom 2 give the logical band 100 to
        /// 400. Bounds narrower than 1 count as not visible.
        /// </summary>
        public bool IsLocationVisible(IPDFLocation location)
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            var bounds = GetAnnotationBounds(location);
            if (bounds.Width < 1.0) return false;
            var topViewport = (offsetY) / DocumentViewerHost.ZoomFactor;
            var bottomViewport = (offsetY + ActualHeight) / DocumentViewerHost.ZoomFactor;
            var leftViewport = (offsetX) / DocumentViewerHost.ZoomFactor;
            var rightViewport = (offsetX + ActualWidth) / DocumentViewerHost.ZoomFactor;

            return bounds.IsVisibleInViewbox(leftViewport, rightViewport, topViewport, bottomViewport);
        }

        /// <summary>
        /// Scrolls only as far as needed. A location past the right or bottom edge is brought
        /// inside, and one before the left or top edge is aligned near that edge, using a margin of
        /// 50 horizontally and 5 vertically. Bounds narrower than 1 (invalid or empty) cause no
        /// scrolling. The vertical checks do not depend on the horizontal ones.
        /// </summary>
        public void MakeLocationVisible(IPDFLocation location)
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            var bounds = GetAnnotationBounds(location);
            if (bounds.Width < 1.0) return;
            var topViewport = (offsetY) / DocumentViewerHost.ZoomFactor;
            var bottomViewport = (offsetY + ActualHeight) / DocumentViewerHost.ZoomFactor;
            var leftViewport = (offsetX) / DocumentViewerHost.ZoomFactor;
            var rightViewport = (offsetX + ActualWidth) / DocumentViewerHost.ZoomFactor;

            // Example: left 100, right 400 and bounds.Right 450 give offset 450 - 300 + 50 = 200.
            // The new band 200 to 500 leaves the right edge of the location 50 units inside.
            if (bounds.Right > rightViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(bounds.Right - (rightViewport - leftViewport) + 50 );
            if (bounds.Left < leftViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(bounds.Left - 50);
            if (bounds.Top < topViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(bounds.Top - 5);
            if (bounds.Bottom > bottomViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(bounds.Bottom - (bottomViewport - topViewport) + 5);
        }

        /// <summary>
        /// Uses the start location of the first selected group and scrolls it to the viewport's top
        /// or left edge when it lies outside the logical band. Unlike MakeLocationVisible, no
        /// margin is added. Nothing happens when no group is selected.
        /// </summary>
        public void MakeSelectedAnnotationGroupVisible()
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            var selectedAnnotationGroups = DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups;
            if (selectedAnnotationGroups.Count == 0) return;

            var annotationGroup = selectedAnnotationGroups.First();
            var location = annotationGroup.Bounds.StartLocation;
            var topViewport = (offsetY) / DocumentViewerHost.ZoomFactor;
            var bottomViewport = (offsetY + ActualHeight) / DocumentViewerHost.ZoomFactor;
            var leftViewport = (offsetX) / DocumentViewerHost.ZoomFactor;
            var rightViewport = (offsetX + ActualWidth) / DocumentViewerHost.ZoomFactor;

            if (!location.Y.IsBetween(topViewport, bottomViewport))
            {
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(location.Y);
            }
            if (!location.X.IsBetween(leftViewport, rightViewport))
            {
                DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(location.X);
            }
        }

        void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Compares the old and new bounds with a 5-unit threshold on each axis, then hands the new
        /// location to the one-argument SetCaret, which sets the host caret.
        /// </summary>
        public void SetCaret(IPDFTextLocation oldLocation, IPDFTextLocation newLocation)
        {
            var oldBounds = GetAnnotationBounds(oldLocation);
            MakeLocationVisible(newLocation);
            var newBounds = GetAnnotationBounds(newLocation);
            if ((oldBounds.Left - newBounds.Left).Abs() > 5)
                HorizontalCaratPosition = newBounds.Left;
            if ((oldBounds.Top - newBounds.Top).Abs() > 5)
                VerticalCaretPosition = newBounds.Top;
            SetCaret(newLocation);
        }

        /// <summary>
        /// Locations that are not PDFTextLocation are ignored. The location's top-left becomes the
        /// remembered column and row before the host caret moves.
        /// </summary>
        public void SetCaret(IPDFTextLocation location)
        {
            var pdfLocation = location as PDFTextLocation;
            if (pdfLocation == null) return;

            var bounds = GetAnnotationBounds(pdfLocation);
            HorizontalCaratPosition = bounds.Left;
            VerticalCaretPosition   = bounds.Top;

            DocumentViewerHost.SetCaret(location);
        }

        #region IPDFDocumentViewer Members

        /// <summary>
        /// For selection rendering, this method returns all page parts/rectangles
        /// where the given PDF Location positions itself.
        /// </summary>
        /// <param name="location">The PDF Location which translates to the text.</param>
        /// <returns>The annotation bounds.</returns>
        AnnotationBounds IPDFDocumentViewer.GetAnnotationBounds(IPDFLocation location)
        {
            // Builds logical rectangles for either a graphic (rectangle) location or a text
            // location, together with logical start and end points. It then widens top and bottom
            // to cover all rectangles. The result is always of kind Valid.
            Contract.RequiresNotNull(location, "location");
            var rectCollection = new List<Rect>();
            Point firstPagePoint, lastPagePoint;
            Rect[] rects;
            double pageTop, pageBottom;
            AnnotationBounds result;
            if (location is PDFGraphicLocation)
            {
                // The normalized corners form one rectangle. Its rectangle and top-left are
                // converted on the first page, and its bottom-right on the last page.
                var pdfGraphicLocation = DocumentModel.Normalize(location as PDFGraphicLocation);
                var rectmed = new Rect(new Point(pdfGraphicLocation.X1, pdfGraphicLocation.Y1), new Point(pdfGraphicLocation.X2, pdfGraphicLocation.Y2));

                rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(new Rect[] { rectmed }, location.FirstPage));
                firstPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(rectmed.TopLeft, location.FirstPage);
                lastPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(rectmed.BottomRight, location.LastPage);

            }
            else // PDFTextLocation
            {
                // A text span becomes selection rectangles page by page. A single page gives the
                // rectangles from the first to the last index. Otherwise the first page gives them
                // from the first index on, each middle page in full, and the last page up to the
                // last index. Example: pages 2 to 4 give page 2 from its index, all of page 3, and
                // page 4 up to its index.
                var pdfTextLocation = DocumentModel.Normalize(location as PDFTextLocation);
                var firstPage = DocumentModel.GetPage(location.FirstPage);
                var lastPage = DocumentModel.GetPage(location.LastPage);
                var firstIndex = pdfTextLocation.FirstIndex;

                var lastIndex = pdfTextLocation.LastIndex;
                // An empty location (a caret) covers just the character at the first index, so a
                // caret still gets one rectangle.
                if (location.IsEmpty)
                    lastIndex = firstIndex;

                if (firstPage == lastPage) // One page only.
                {
                    rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(firstPage.GetSelectionRectangles(firstIndex, lastIndex), firstPage.Number));
                }
                else
                {
                    rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(firstPage.GetSelectionRectanglesFrom(firstIndex), firstPage.Number));
                    for (var pageNumber = location.FirstPage + 1; pageNumber < location.LastPage; pageNumber++)
                    {
                        var page = DocumentModel.GetPage(pageNumber);
                        rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(page.GetSelectionRectangles(), page.Number));
                    }
                    rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(lastPage.GetSelectionRectanglesTo(lastIndex), lastPage.Number));
                }

                // The start point is the top-left of the first character and the end point the
                // bottom-right of the last character, each converted on its own page.
                firstPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(firstPage.GetCharacterSelectionRectangle(firstIndex).TopLeft, firstPage.Number);
                lastPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(lastPage.GetCharacterSelectionRectangle(lastIndex).BottomRight, lastPage.Number);
            }

            rects = rectCollection.ToArray();

            // Top and bottom start from the two points and grow to cover every rectangle, so
            // across pages they span everything touched.
            pageTop = firstPagePoint.Y.AtMost(lastPagePoint.Y);
            pageBottom = firstPagePoint.Y.AtLeast(lastPagePoint.Y);
            foreach (var rect in rects)
            {
                pageTop = rect.Top.AtMost(pageTop);
                pageBottom = rect.Bottom.AtLeast(pageBottom);
            }
            result = new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Valid, PointConverter.Convert(firstPagePoint), PointConverter.Convert(lastPagePoint), pageTop, pageBottom,
                                          RectConverter.Convert(rects));
            return result;
        }

        Rect IPDFDocumentViewer.LogicalRectangleForPage(int pn)
        {
            return DocumentViewLayoutModel.LogicalRectangleForPage(pn);
        }

        IPDFLocation IPDFDocumentViewer.GetGraphicLocationClippedToPageFromLogicalPoint(int? pageNumberToRestrictTo, Point point)
        {
            return DocumentViewLayoutModel.GetGraphicLocationClippedToPageFromLogicalPoint(pageNumberToRestrictTo, point);
        }

        /// <summary>
        /// Finds the page under the logical point; page numbers below 1 mean no page and give null.
        /// Otherwise the point is converted with CanvasToPage into that page's coordinates.
        /// </summary>
        IPDFGraphicLocation IPDFDocumentViewer.GetGraphicLocationFromLogicalPoint(Point point)
        {
            var pn = PDFControl.GetPageNumber(point);
            if (pn < 1) 
            { 
                return null; 
            }
            var pagePoint = PDFControl.CanvasToPage(point, pn, 1d);
            
            return new PDFGraphicLocation(pn, pagePoint);
        }

        IPDFLocation IPDFDocumentViewer.GetBoundingLocationFor(IPDFLocation startLocation, IPDFLocation currentLocation)
        {
            return DocumentModel.GetBoundingLocationFor(startLocation, currentLocation);
        }

        /// <summary>
        /// Without a reference, the point becomes a graphic location and, when the page model can
        /// map it, a text location; a point outside every page gives null. With a reference, the
        /// point is clipped to a page (the reference's page for graphic references, any page
        /// otherwise) and is converted to text only when the reference is text. A drag therefore
        /// keeps the kind of location it started with.
        /// </summary>
        IPDFLocation IPDFDocumentViewer.FindAdequateLocation(IPDFLocation referenceLocation, Point point)
        {
            if (referenceLocation == null)
            {
                IPDFLocation currentLocation = ((IPDFDocumentViewer)this).GetGraphicLocationFromLogicalPoint(point);
                if (currentLocation != null)
                {
                    var convertedLocation = DocumentModel?.GetTextLocationFromGraphicLocation((PDFGraphicLocation)currentLocation);
                    if (convertedLocation != null) currentLocation = convertedLocation;
                }
                return currentLocation;
            }
            else
            {
                var pageNumberToRestrictTo = referenceLocation is PDFGraphicLocation
                                                                        ? (int?)((PDFGraphicLocation)referenceLocation).FirstPage
                                                                        : null;

                // Without a layout model this returns null.
                var currentLocation = DocumentViewLayoutModel?.GetGraphicLocationClippedToPageFromLogicalPoint(pageNumberToRestrictTo, point);
                if (currentLocation != null)
                {
                    if (!(referenceLocation is PDFGraphicLocation))
                    {
                        currentLocation = DocumentModel?.GetTextLocationFromGraphicLocation((PDFGraphicLocation)currentLocation);
                    }
                }
                return currentLocation;

            }
        }

        /// <summary>
        /// Only text locations have text; graphic locations give null.
        /// </summary>
        string IPDFDocumentViewer.GetText(IPDFLocation location)
        {
            if (location is PDFTextLocation)
            {
                return DocumentModel.GetText(location as PDFTextLocation);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false before a document is loaded.
        /// </summary>
        bool IPDFDocumentViewer.IsLogicalPointWithinDocumentArea(Point originalPosition)
        {
            if (DocumentViewLayoutModel == null) return false;
            return DocumentViewLayoutModel.HasPageAtLogicalPosition(originalPosition);
        }

        Point IPDFDocumentViewer.ConvertWinPDFToLogical(Point point, int pageNumber)
        {
            return DocumentViewLayoutModel.ConvertWinPDFToLogical(point, pageNumber);
        }

        Point IPDFDocumentViewer.ConvertLogicalToWinPDF(Point point, int pageNumber)
        {
            return DocumentViewLayoutModel.ConvertLogicalToWinPDF(point, pageNumber);
        }

        Rect IPDFDocumentViewer.ConvertWinPDFToLogical(Rect rectangle, int pageNumber)
        {
            // Uses the array overload with a single rectangle and takes its only result.
            return DocumentViewLayoutModel.ConvertWinPDFToLogical(new[] { rectangle }, pageNumber).First();
        }

        Rect IPDFDocumentViewer.ConvertLogicalToWinPDF(Rect rectangle, int pageNumber)
        {
            // Both corners are converted on the same page and the rectangle is rebuilt from them.
            var topLeft = ((IPDFDocumentViewer)this).ConvertLogicalToWinPDF(rectangle.TopLeft, pageNumber);
            var bottomRight = ((IPDFDocumentViewer)this).ConvertLogicalToWinPDF(rectangle.BottomRight, pageNumber);
            return new Rect(topLeft, bottomRight);
        }

        AnnotationBounds IPDFDocumentViewer.GetCaretBounds(IPDFTextLocation location)
        {
            // An empty (caret) location gives the rectangle of the character at its index.
            return ((IPDFDocumentViewer)this).GetAnnotationBounds(location);
        }

        void IPDFDocumentViewer.SetCaret(IPDFTextLocation location, bool makeVisible, bool rememberPositionOnly)
        {
            // A null location does nothing. Both remembered positions are reset to the location's
            // top-left, and then the host's input manager sets the caret with rememberPositionOnly
            // passed through.
            if (location == null) return;

            if (makeVisible) MakeLocationVisible(location);
            var bounds = GetAnnotationBounds(location);
            HorizontalCaratPosition = bounds.Left;
            VerticalCaretPosition   = bounds.Top;
            DocumentViewerHost.InputOperationsManager?.SetCaret(location, rememberPositionOnly);
        }

        /// <summary>
        /// Shift+click extends the free selection when there is one, otherwise the span from the
        /// caret.
        /// </summary>
        ILocation IPDFDocumentViewer.LocationToBeExpandedOnShift()
        {
            // A free selection takes precedence over the caret. The result is null when neither
            // exists or when there is no host.
            return DocumentViewerHost?.AnnotationManager.FreeSelection?.Location
                ?? DocumentViewerHost?.InputOperationsManager?.CaretLocation;
        }

        /// <summary>
        /// Scrolls the bookmark's page to the top of the view. The bookmark holds the zero-based
        /// page index (-1 when its destination is unresolved, which ShowPageTop ignores).
        /// </summary>
        public void BookmarkControl_BookmarkSelected(PdfBookmark bookmark)
        {
            // Adding 1 turns the zero-based bookmark index into the page numbers ShowPageTop uses;
            // index 4 shows page 5.
            if (bookmark == null || DocumentModel == null) return;
            ShowPageTop(bookmark.Page + 1);
        }

        #endregion

        #region ITextMatchViewer Members

        /// <summary>
        /// Matches that are not text are ignored. The match is scrolled into view first and then
        /// selected through the host.
        /// </summary>
        void ITextMatchViewer.ShowTextMatch(ILocation location)
        {
            var pdfLocation = location as PDFTextLocation;
            if (pdfLocation != null)
            {
                MakeLocationVisible(pdfLocation);
                DocumentViewerHost.SelectLocation(location);

            }
        }

        /// <summary>
        /// Clears the shown match (the free selection that ShowTextMatch made).
        /// </summary>
        public void ClearSelection()
        {
            // Without a host or a free selection nothing changes.
            if (DocumentViewerHost?.AnnotationManager.FreeSelection != null)
            {
                DocumentViewerHost.AnnotationManager.FreeSelection = null;
            }
        }

        #endregion

      

        /// <summary>
        /// When the scroller loads, the page elements in the current viewport are enabled, the
        /// bookmark pane is filled, and the document is zoomed to fit the width.
        /// </summary>
        private void Scroller_Loaded(object sender, RoutedEventArgs e)
        {
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var width   = DocumentViewerHost.ScrollAndZoomManager.ViewportWidth;
            var height  = DocumentViewerHost.ScrollAndZoomManager.ViewportHeight;

            PDFControl.EnableElementsInViewport(new Rect(offsetX, offsetY, width, height));
            // The host has its panes now: the bookmark pane gets the document's bookmarks.
            UpdateBookmarkControl(PDFControl.Document);
            ((PDFScrollAndZoomManager)DocumentViewerHost.ScrollAndZoomManager).ZoomFitToWidth();
        }

        /// <summary>
        /// Example: a control extent of 1200×3000 at zoom 1.5 gives 800×2000 logical units. An
        /// unloaded document or an empty extent yields Size.Empty before any division.
        /// </summary>
        private void SetDocumentExtent()
        {
            if (!PDFControl.IsDocumentLoaded())
            {
                DocumentExtent = Size.Empty;
                return;
            }
            var zoomFactor = DocumentViewerHost.ZoomFactor;
 
            var extent = SizeConverter.Convert(PDFControl.GetDocumentExtent());

            if (extent.IsEmpty)
            {
                DocumentExtent = Size.Empty;
                return;
            }
            extent.Width        /= zoomFactor;
            extent.Height       /= zoomFactor;
            DocumentExtent       = extent;
        }

        /// <summary>
        /// Only the numeric part of the GridLength is saved, not its unit type.
        /// </summary>
        private static void OnDefaultWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (PDFDocumentViewer)d;
            if (viewer.DocumentViewerHost != null)
            {
                DocumentViewerWidthSetting.SetValue(viewer.DocumentViewerHost.Session.ApplicationSession, ((GridLength)e.NewValue).Value);
            }
        }

        #region IPopoverInfo

        /// <summary>
        /// Converts a rectangle in document coordinates to viewer coordinates, then asks for a
        /// popover position beside the right edge of the viewer.
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, System.Windows.Rect relativeToRectangle)
        {
            // A NaN or infinite top means there is no usable anchor, so a 10×10 rectangle at the
            // viewer's right edge is used. Otherwise the document rectangle is shifted by the
            // scroll offsets and scaled by the zoom into viewer pixels. Example: Y 500, offset 400
            // and zoom 2 give Y 200.
            if (relativeToRectangle.Y.IsInfinityOrNan())
            {
                relativeToRectangle = new System.Windows.Rect(ActualWidth, 0, 10, 10);
            }
            else
            {
                relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset,
                    -DocumentViewerHost.VerticalScrollOffset);

                relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);
            }

            // When only X is unusable, the Y is kept and the anchor moves to the right edge.
            if (relativeToRectangle.X.IsInfinityOrNan())
            {
                relativeToRectangle = new System.Windows.Rect(ActualWidth, relativeToRectangle.Y, 10, 10);
            }

            // Y is clamped into the rendered height. X is raised to at least ActualWidth and
            // capped at the render width, so it sits at the right edge whenever those two widths
            // agree.
            relativeToRectangle.Y = relativeToRectangle.Y.AtLeast(0).AtMost(RenderSize.Height);
            relativeToRectangle.X = relativeToRectangle.X.AtLeast(ActualWidth).AtMost(RenderSize.Width);

            // Any exception while positioning gives null, meaning no popover position.
            try
            {
                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, 5);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Supplementary panes (bookmarks, search)

        /// <summary>
        /// Whether the bookmark pane left of the document is shown.
        /// </summary>
        public bool ShowBookmarkControl
        {
            get { return (bool)GetValue(ShowBookmarkControlProperty); }
            set { SetValue(ShowBookmarkControlProperty, value); }
        }

        private void ShowBookmarkControlChanged()
        {
            // Without a host the change has no effect yet; UpdateBookmarkControl applies it later.
            if (DocumentViewerHost == null) return;

            // The bookmark pane uses a fixed 220-pixel column while shown and collapses to a
            // zero-width star column when hidden.
            if (ShowBookmarkControl)
            {
                DocumentViewerHost.LeftSupplementaryContentWidth = 220;
                DocumentViewerHost.LeftSupplementaryContentColumnType = GridUnitType.Pixel;
                DocumentViewerHost.LeftSupplementaryContentSplitterVisibility = Visibility.Visible;
                UpdateBookmarkControl(PDFControl.Document);
            }
            else
            {
                DocumentViewerHost.LeftSupplementaryContentWidth = 0;
                DocumentViewerHost.LeftSupplementaryContentColumnType = GridUnitType.Star;
                DocumentViewerHost.LeftSupplementaryContentSplitterVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The bookmark pane this viewer is subscribed to, remembered so the viewer can unsubscribe
        /// when the host's pane instance changes.
        /// </summary>
        private PDFBookmarkControl ConnectedBookmarkControl;

        /// <summary>
        /// Gives the document's bookmarks to the host's bookmark pane and follows its selection.
        /// </summary>
        private void UpdateBookmarkControl(IPdfNativeDocument pdfDocument)
        {
            // Does nothing unless the host's left pane is a PDFBookmarkControl.
            if (!(DocumentViewerHost?.LeftSupplementaryContent is PDFBookmarkControl bookmarkControl)) return;

            // Subscribes once per pane instance, so repeated calls from LoadDocument,
            // Scroller_Loaded and ShowBookmarkControlChanged do not add duplicate handlers.
            if (ConnectedBookmarkControl != bookmarkControl)
            {
                if (ConnectedBookmarkControl != null) ConnectedBookmarkControl.BookmarkSelected -= BookmarkControl_BookmarkSelected;
                bookmarkControl.BookmarkSelected += BookmarkControl_BookmarkSelected;
                ConnectedBookmarkControl = bookmarkControl;
            }

            if (pdfDocument != null)
            {
                // With a null document the pane is only wired up, and its bookmarks stay
                // unchanged.
                bookmarkControl.UpdateBookmarks(pdfDocument.GetBookmarks());
            }

            // Applies a ShowBookmarkControl set before the host was known.
            if (ShowBookmarkControl && DocumentViewerHost.LeftSupplementaryContentWidth <= 0)
            {
                // This calls back into UpdateBookmarkControl, but by then the width is 220, so the
                // condition fails and the recursion stops.
                ShowBookmarkControlChanged();
            }
        }

        /// <summary>
        /// Whether the search pane right of the document is shown.
        /// </summary>
        public bool ShowSearchDialog
        {
            get { return (bool)GetValue(ShowSearchDialogProperty); }
            set { SetValue(ShowSearchDialogProperty, value); }
        }

        /// <summary>
        /// When shown, the search pane gets a UI service if it has none, its hide request is
        /// subscribed, and the right column opens at 285 pixels. When hidden, the handler is
        /// removed, the current match's selection is cleared, and the column collapses to a zero
        /// star width.
        /// </summary>
        private void ShowSearchDialogChanged()
        {
            if (DocumentViewerHost == null) return;

            if (ShowSearchDialog)
            {
                if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
                {
                    if (searchDialog.UiService == null)
                    {
                        searchDialog.UiService = DocumentViewerHost.UiService;
                    }

                    // Attached each time the pane is shown and detached when it is hidden.
                    searchDialog.OnHideDialog += SearchDialog_Hide;
                }

                DocumentViewerHost.RightSupplementaryContentWidth = 285;
                DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Pixel;
                DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Visible;
            }
            else
            {
                if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
                {
                    searchDialog.OnHideDialog -= SearchDialog_Hide;

                    // The current match's highlight does not outlive the pane.
                    var currentHit = searchDialog.CurrentHit;
                    // A free selection is cleared only when it is the current hit, so a selection
                    // the user made elsewhere survives closing the pane.
                    if (currentHit != null && DocumentViewerHost.AnnotationManager.FreeSelection != null && currentHit.Location == DocumentViewerHost.AnnotationManager.FreeSelection.Location)
                    {
                        ClearSelection();
                    }
                }

                DocumentViewerHost.RightSupplementaryContentWidth = 0;
                DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Star;
                DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Setting the property runs ShowSearchDialogChanged, which collapses the pane and removes
        /// this handler.
        /// </summary>
        private void SearchDialog_Hide()
        {
            ShowSearchDialog = false;
        }

        /// <summary>
        /// Tells the search pane that the selection changed (after a mouse selection).
        /// </summary>
        public void OnSearchSelectionChanged()
        {
            // Does nothing unless the right pane is a TextSearchDialog.
            if (DocumentViewerHost?.RightSupplementaryContent is TextSearchDialog searchDialog)
            {
                searchDialog.OnSelectionChanged();
            }
        }

        #endregion

        #region Show all quotations and debug overlays

        /// <summary>
        /// Whether every quotation of the document is highlighted; kept as an application setting.
        /// </summary>
        public bool ShowAllQuotations
        {
            get { return (bool)GetValue(ShowAllQuotationsProperty); }
            set { SetValue(ShowAllQuotationsProperty, value); }
        }

        /// <summary>
        /// Both the application setting and the annotation manager follow the flag; without a host
        /// neither changes.
        /// </summary>
        private void OnShowAllQuotationsChanged(bool showAllQuotations)
        {
            if (DocumentViewerHost == null)
                return;

            DocumentViewerHost.Session.ApplicationSession.SetSetting(ShowAllQuotationsPDFSetting, showAllQuotations);
            DocumentViewerHost.AnnotationManager.ShowAllQuotations = showAllQuotations;
        }

        /// <summary>
        /// Debug flags. Each setter pushes all three flags to the page elements and redraws them.
        /// </summary>
        private bool _ShowAllCharacterRectangles;
        private bool _ShowAllLinebreakRectangles;
        private bool _ShowAllParagraphs;

        /// <summary>
        /// Debug overlay: the rectangle of every character of the pages.
        /// </summary>
        public bool ShowAllCharacterRectangles
        {
            get { return _ShowAllCharacterRectangles; }
            set { _ShowAllCharacterRectangles = value; UpdateDebugOverlays(); OnPropertyChanged(nameof(ShowAllCharacterRectangles)); }
        }

        /// <summary>
        /// Debug overlay: the line breaks the page model found.
        /// </summary>
        public bool ShowAllLinebreakRectangles
        {
            get { return _ShowAllLinebreakRectangles; }
            set { _ShowAllLinebreakRectangles = value; UpdateDebugOverlays(); OnPropertyChanged(nameof(ShowAllLinebreakRectangles)); }
        }

        /// <summary>
        /// Debug overlay: the paragraphs the page model found.
        /// </summary>
        public bool ShowAllParagraphs
        {
            get { return _ShowAllParagraphs; }
            set { _ShowAllParagraphs = value; UpdateDebugOverlays(); OnPropertyChanged(nameof(ShowAllParagraphs)); }
        }

        /// <summary>
        /// The page elements draw the overlays; they are told the flags and redrawn.
        /// </summary>
        private void UpdateDebugOverlays()
        {
            // Only the elements currently in PDFControl.Elements receive the flags; each one
            // without a page model gets its page from DocumentModel first.
            foreach (var element in PDFControl.Elements)
            {
                // The overlays are computed from the element's page model.
                element.PdfPage ??= DocumentModel?.GetPage(element.PageNumber);
                element.ShowAllCharacterRectangles = ShowAllCharacterRectangles;
                element.ShowAllLinebreakRectangles = ShowAllLinebreakRectangles;
                element.ShowAllParagraphs          = ShowAllParagraphs;
                element.InvalidateVisual();
            }
        }

        /// <summary>
        /// The text clusters (lines, words) the page model found, page by page; null without a
        /// document.
        /// </summary>
        public string Debug_GetTextClusterReport()
        {
            // Each page appends its own cluster report to one shared StringBuilder, in page order.
            if (DocumentModel == null) return null;

            var sb = new StringBuilder();
            foreach (var page in DocumentModel.Pages)
            {
                page.Debug_GetClusterReport(sb);
            }
            return sb.ToString();
        }

        #endregion
    }
}
