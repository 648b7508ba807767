using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.BusinessFramework.FoxitPdfControls;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.PDF;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Pdf.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    ///   Interaction logic for FoxitPdfDocumentViewer.xaml
    /// </summary>
    public partial class FoxitPDFDocumentViewer : UserControl, IDocumentViewer, INotifyPropertyChanged, IPDFDocumentViewer, IKeyboardNavigable,
        ITextMatchViewer
    {
        /// <summary>
        /// The extent is stored in logical, unzoomed units and is only written by
        /// SetDocumentExtent.
        /// </summary>
        public static readonly DependencyProperty DocumentExtentProperty = DependencyProperty.Register(
            "DocumentExtent", typeof (Size), typeof (FoxitPDFDocumentViewer),
            new PropertyMetadata(default(Size)));

        public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(
            "DefaultWidth", typeof (GridLength), typeof (FoxitPDFDocumentViewer),
            new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

        private Document Document;

        public FoxitPDFDocumentViewer()
        {
            CreateCommands();
            Loaded += FoxitPDFDocumentViewer_Loaded;
            InitializeComponent();
            // PDFControl is only assigned by InitializeComponent, so this setting must come after
            // it.
            PDFControl.UpdateViewportOnZoom = true;
        }

        internal FoxitPDFLayoutModel           DocumentViewLayoutModel { get; set; }
        public   CompactPdfDocument            DocumentModel           { get; private set; }
        public   DocumentViewerHost            DocumentViewerHost      { get; private set; }
        public   GenericCommand                NextPageCommand         { get; private set; }
        public   GenericCommand                PreviousPageCommand     { get; private set; }
        public   GenericCommand<int>           SetPageNumberCommand    { get; private set; }
        public   event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Every dependency property change is also raised through INotifyPropertyChanged under
            // the property's registered name, so bindings on DocumentExtent and DefaultWidth are
            // notified.
            OnPropertyChanged(e.Property.Name);
        }


        private bool ShowSelectedAnnotationGroupWhenLoaded = false;

     
        private void FoxitPDFDocumentViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself so the deferred scroll runs at most once per instance.
            Loaded -= FoxitPDFDocumentViewer_Loaded;
            if (ShowSelectedAnnotationGroupWhenLoaded)
            {
                MakeSelectedAnnotationGroupVisible();
                ShowSelectedAnnotationGroupWhenLoaded = false;
            }
          }



    #region paging commands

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


        private void PreviousPageCommand_Execute()
        {
            if (!DocumentModel.Pages.Any()) return;

            var firstPage = DocumentModel.Pages.First();

            var currentPage = FindCurrentPage();
            if (currentPage == null || currentPage == firstPage) return;

            // Stepping by one assumes the page numbers are consecutive.
            ShowPageTop(currentPage.Number - 1);
        }

      

     private void NextPageCommand_Execute()
        {
            if (!DocumentModel.Pages.Any()) return;

            var lastPage = DocumentModel.Pages.Last();

            var currentPage = FindCurrentPage();
            if (currentPage == null || currentPage == lastPage) return;

            ShowPageTop(currentPage.Number + 1);           
       }
      

        private void UpdateCurrentPageNumber()
        {
            var currentPage = FindCurrentPage();
            if (currentPage != null)
            {
                CurrentPageNumber = currentPage.Number;
            }
        }

        private Page FindCurrentPage()
        {
            // The method returns null until the document model, layout model and host all exist.
            if (DocumentModel == null || DocumentViewLayoutModel == null || DocumentViewerHost == null) return null;
            if (!DocumentModel.Pages.Any()) return null;

            var firstPage = DocumentModel.Pages.First();
            var lastPage  = DocumentModel.Pages.Last();

            // If the offset falls in no page rectangle, for example in a gap between pages, the
            // first page is reported.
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

        private void ShowPageTop(int pageNumber)
        {
            if (!DocumentModel.Pages.Any()) return;

            var firstPage = DocumentModel.Pages.First();
            var lastPage  = DocumentModel.Pages.Last();
            // Out-of-range page numbers are ignored. Otherwise the page's top is scrolled to the
            // top of the viewport.
            if (!pageNumber.IsBetween(firstPage.Number, lastPage.Number)) return;

            var rect = DocumentViewLayoutModel.LogicalRectangleForPage(pageNumber);
            DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(rect.Top);

        }

      
    #endregion paging commands ======================================

        #region Auto-property: CurrentPageNumber

        private int _CurrentPageNumber;

        public int CurrentPageNumber
        {
            get { return _CurrentPageNumber; }
            set
            {
                // PropertyChanged is raised only when the value actually differs.
                bool changed = _CurrentPageNumber != value;
                _CurrentPageNumber = value;
                if (changed) OnPropertyChanged("CurrentPageNumber");
            }
        }

        #endregion


        #region Auto-property: NumberOfPages

        private int _NumberOfPages;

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

        bool IDocumentViewer.CanLoadDocument(Document document)
        {
            return true;
        }

        bool IDocumentViewer.CanUnloadDocument()
        {
            return true;
        }
        void IDocumentViewer.DisplayLayers(IEnumerable<Layer> layers)
        {
        }

        /// <summary>
        /// Returns the annotation bounds for the given quotation location.
        /// </summary>
        /// <param name="location">The quotation location.</param>
        /// <returns></returns>
        public AnnotationBounds GetAnnotationBounds(Location location)
        {
            // Without a loaded document, or for a non-PDF location, the result is
            // AnnotationBounds.Invalid rather than an exception.
            if (!PDFControl.IsDocumentLoaded()) return AnnotationBounds.Invalid;

            var pdfLocation = location as PDFLocation;
            return pdfLocation != null ? ((IPDFDocumentViewer)this).GetAnnotationBounds(pdfLocation) : AnnotationBounds.Invalid;
        }

        public Size DocumentExtent
        {
            get { return (Size)GetValue(DocumentExtentProperty); }
            private set { SetValue(DocumentExtentProperty, value); }
        }

      
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="document"></param>
        void IDocumentViewer.LoadDocument(Document document, IEnumerable<Layer> layers)
        {
            Contract.RequiresNotNull(document, "document");
            Document = document;

            // DocumentViewerHost must be set before loading, since its Session supplies the
            // content.
            var mediaAccess = DocumentViewerHost.Session.GetContentReadAccess(Document.Medium);
            var pdfFactory  = PdfFactory.Currrent;
            var pdfDocument = pdfFactory.LoadDocument(mediaAccess.GetContentFileName());

            // Unfortunately, it is not required that this will be the exact same instance as the one used for this document below,
            // so we give the pdf document to the control separately:
            PDFControl.Document = pdfDocument;

            var loadDocumentModel = new LoadPDFDocumentModel(new MediaAccessor(DocumentViewerHost.Session, Document.Medium),
                                                             DocumentViewerHost.Session);
            DocumentModel = loadDocumentModel.Execute(WorkUnit.FromAmbientTransaction());

            // The layout model needs both the page model and the control that holds the document.
            // It must exist before SetDocumentExtent and every coordinate conversion.
            DocumentViewLayoutModel = new FoxitPDFLayoutModel(DocumentModel, PDFControl);

            NumberOfPages         = DocumentModel.Pages.Count;
            // The caret column and row restart at the origin for each loaded document.
            VerticalCaretPosition = HorizontalCaratPosition = 0;

            // Set the document extent
            SetDocumentExtent();

        }

        /// <summary>
        /// Sets the document viewer host.
        /// </summary>
        /// <param name="host">The host.</param>
        void IDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host)
        {
            // Handlers on the previous host are removed first, so a replaced host neither keeps
            // this viewer alive nor drives it.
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

                // The status bar and its items bind to this viewer, so CurrentPageNumber and
                // NumberOfPages show there.
                DocumentViewerHost.StatusBar.DataContext = this;
                foreach (var child in DocumentViewerHost.StatusBar.Items)
                {
                    var fe = child as FrameworkElement;
                    if (fe != null) fe.DataContext = this;
                }

                CurrentPageNumber = 1;
            }
        }

        private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
            // The host reports offsets in unzoomed logical units, while the Foxit control and its
            // canvas position work in zoomed pixels. So each offset is scaled by the zoom factor,
            // and the control is moved by the negative of that amount to scroll it. For example,
            // an offset of 100 at zoom 1.5 places the control at -150.
            var scrollOffsetX = e.NewHorizontalScrollOffset * e.ZoomFactor;
            var scrollOffsetY = e.NewVerticalScrollOffset    * e.ZoomFactor;


            Canvas.SetLeft(PDFControl, -scrollOffsetX);
            Canvas.SetTop(PDFControl, -scrollOffsetY);

            // Only vertical scrolling can change the current page.
            if (e.HasVerticalScrollOffsetChanged) UpdateCurrentPageNumber();

            PDFControl.Viewport = new Rect(
               scrollOffsetX,
               scrollOffsetY,
                DocumentViewerHost.ScrollAndZoomManager.ViewportWidth * e.ZoomFactor,
                DocumentViewerHost.ScrollAndZoomManager.ViewportHeight * e.ZoomFactor);

            // Elements are enabled for the viewport just assigned, so this call must follow it.
            PDFControl.EnableElementsInViewport(PDFControl.Viewport);
        }

        private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            // The new zoom goes to the control before anything else, so that the extent, viewport
            // and bounds computed below all reflect it.
            PDFControl.ZoomFactor = e.NewZoomFactor;

            var scrollOffsetX = e.HorizontalScrollOffset * e.NewZoomFactor;
            var scrollOffsetY = e.VerticalScrollOffset   * e.NewZoomFactor;

            Canvas.SetLeft(PDFControl, -scrollOffsetX);
            Canvas.SetTop(PDFControl, -scrollOffsetY);

            // Before layout the viewport can be zero-sized. In that case the method returns here,
            // after the canvas is positioned, and the extent update, the AnnotationBoundsChanged
            // notification and element enabling below are all skipped.
            if (DocumentViewerHost.ScrollAndZoomManager.ViewportWidth < 0.01 || DocumentViewerHost.ScrollAndZoomManager.ViewportHeight < 0.01) return;
            PDFControl.Viewport = new Rect( scrollOffsetX,
                                            scrollOffsetY,
                                            DocumentViewerHost.ScrollAndZoomManager.ViewportWidth  * e.NewZoomFactor,
                                            DocumentViewerHost.ScrollAndZoomManager.ViewportHeight * e.NewZoomFactor);

            SetDocumentExtent();
            // Zooming moves every annotation on screen even though the locations themselves are
            // unchanged, so listeners must re-query their bounds.
            AnnotationBoundsChanged?.Invoke(this, new AnnotationBoundsChangedEventArgs());
            PDFControl.EnableElementsInViewport(PDFControl.Viewport);
        }

        /// <summary>
        /// Unloads the document
        /// </summary>
        void IDocumentViewer.UnloadDocument(bool forceUnload)
        {
            if (PDFControl != null) PDFControl.CloseDocument();
        }

        /// <summary>
        /// Shows the specified location.
        /// </summary>
        /// <param name="location">The location.</param>
        void IDocumentViewer.ShowLocation(Location location)
        {
            if (PDFControl.IsDocumentLoaded())
            {
                // Visibility math uses ActualWidth and ActualHeight, which are zero before layout.
                // In that case the request is parked and replayed once from the Loaded handler.
                if (this.ActualWidth > 0 && this.ActualHeight > 0) MakeSelectedAnnotationGroupVisible(); else
                ShowSelectedAnnotationGroupWhenLoaded = true;
            }
            
        }

        /// <summary>
        /// Called when user clicks on a hypertext link.
        /// </summary>
        /// <param name="location">The quotation location which the hypertext link references to.</param>
        /// <param name="centerAlways">if set to <c>true</c> the location will be visualized in the middle of the viewing pane, rather than before or behind the location.</param>
        void IDocumentViewer.IndicateLocation(Location location, bool centerAlways)
        {
        }

        /// <summary>
        /// Readiness never changes, so subscriptions to the change event are ignored.
        /// </summary>
        bool IDocumentViewer.IsDocumentViewerReady { get { return true; } }
        event EventHandler IDocumentViewer.IsDocumentViewerReadyChanged
        {
            add {  }
            remove {  }
        }
        #endregion

        public Thickness DocumentPadding { get { return new Thickness(); } }

        public GridLength DefaultWidth
        {
            get { return (GridLength)GetValue(DefaultWidthProperty); }
            set { SetValue(DefaultWidthProperty, value); }
        }

        #region IKeyboardNavigable Members

        public void MoveCaretRight(Location location)
        {
            // Graphic locations have no text caret, so they are ignored.
            if (!(location is PDFTextLocation)) return;

            var newLocation = DocumentModel.GetLocationRight((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(location as PDFTextLocation, newLocation);
            }
        }

        public void MoveCaretLeft(Location location)
        {
            if (!(location is PDFTextLocation)) return;

            var newLocation = DocumentModel.GetLocationLeft((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(location as PDFTextLocation, newLocation);
            }
        }

        public void MoveCaretUp(Location location)
        {
            if (!(location is PDFTextLocation)) return;

            // HorizontalCaratPosition is not updated on vertical moves, so the column survives
            // passing through shorter lines.
            var newLocation = DocumentModel.GetLocationAbove((PDFTextLocation)location, HorizontalCaratPosition);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                var newBounds = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);
            }
        }

        public void MoveCaretDown(Location location)
        {
            if (!(location is PDFTextLocation)) return;

            var newLocation = DocumentModel.GetLocationUnderneath((PDFTextLocation)location, HorizontalCaratPosition);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                var newBounds = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);

            }
        }

        public void MoveCaretPageUp(Location location)
        {
            // remember the current page number and the current vertical caret position
            var currentPage     = FindCurrentPage();
            // The caret's distance from the viewport top is kept across the page scroll, so the
            // caret lands at the same screen height. For example, a caret at 1500 with offset 1200
            // is 300 below the top. After PageUp moves the offset to 600, the caret is sought at
            // 900.
            var currentLocation = (VerticalCaretPosition - DocumentViewerHost.VerticalScrollOffset);
            DocumentViewerHost.ScrollAndZoomManager.PageUp();
            var newVerticalCaretPosition = DocumentViewerHost.VerticalScrollOffset + currentLocation;

            currentPage = FindCurrentPage();
            if (currentPage == null) return;
            var rectForNewPage = DocumentViewLayoutModel.LogicalRectangleForPage(currentPage.Number);

            // The target is clamped to the top of the page now at the viewport top, so the search
            // never starts above that page's rectangle.
            if (newVerticalCaretPosition < rectForNewPage.Top) newVerticalCaretPosition = rectForNewPage.Top;
            var winPdfPoint = DocumentViewLayoutModel.ConvertLogicalToWinPDF(new Point(HorizontalCaratPosition, newVerticalCaretPosition), currentPage.Number);
            // The search runs in WinPDF page coordinates at the remembered caret column. If no
            // index is found, the caret and caret positions stay as they were.
            var indexAdequate = currentPage.GetIndex(winPdfPoint.X, winPdfPoint.Y, 200.0);
            if (indexAdequate.HasValue)
            {
                var newLocation = new PDFTextLocation(currentPage.Number, indexAdequate.Value, currentPage.Number, indexAdequate.Value);
                var newBounds   = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);

            }
        }

        public void MoveCaretPageDown(Location location)
        {

            // remember the current page number and the current vertical caret position
            var currentPage     = FindCurrentPage();
            var currentLocation = (VerticalCaretPosition - DocumentViewerHost.VerticalScrollOffset);
            DocumentViewerHost.ScrollAndZoomManager.PageDown();
            var newVerticalCaretPosition = DocumentViewerHost.VerticalScrollOffset + currentLocation;

            currentPage = FindCurrentPage();
            if (currentPage == null) return;
            var rectForNewPage = DocumentViewLayoutModel.LogicalRectangleForPage(currentPage.Number);

            // The target is clamped to the bottom of the page now at the viewport top.
            if (newVerticalCaretPosition > rectForNewPage.Bottom) newVerticalCaretPosition = rectForNewPage.Bottom;
            var clipToThisPoint  = new Point(HorizontalCaratPosition, newVerticalCaretPosition);
            var winPdfPoint      = DocumentViewLayoutModel.ConvertLogicalToWinPDF(clipToThisPoint, currentPage.Number);
            var indexAdequate    = currentPage.GetIndex(winPdfPoint.X, winPdfPoint.Y, 200.0);
            if (indexAdequate.HasValue)
            {
                var newLocation = new PDFTextLocation(currentPage.Number, indexAdequate.Value, currentPage.Number, indexAdequate.Value);
                var newBounds   = GetAnnotationBounds(newLocation);
                VerticalCaretPosition = newBounds.Top;
                DocumentViewerHost.SetCaret(newLocation);
            }
        }

        public void MoveCaretCtrlRight(Location location)
        {
            // The location must be a PDFTextLocation, because the direct cast throws for any other
            // kind. The same holds for the other Ctrl, line and document moves below.
            var newLocation = DocumentModel.GetLocationNextWord((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                  SetCaret(newLocation);
            }
        }

        public void MoveCaretCtrlLeft(Location location)
        {
            var newLocation = DocumentModel.GetLocationPreviousWord((PDFTextLocation)location);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
        }

        public void MoveCaretEndOfLine(Location caretLocation)
        {
            var newLocation = DocumentModel.GetLocationEndLine((PDFTextLocation) caretLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
        }

        public void MoveCaretEndOfDocument(Location caretLocation)
        {
            var newLocation   = DocumentModel.GetLocationEndOfDocument((PDFTextLocation) caretLocation);
            var rect          = DocumentViewLayoutModel.GetLastLogicalRectangle();
            var viewportSize  = Viewport.Height;
            // This scrolls so the bottom of the last page meets the viewport bottom. For example,
            // a last-page bottom at 5000 with a viewport 800 high gives an offset of 4200. The
            // scroll happens even when no end location is found.
            DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(rect.Bottom - viewportSize);

            if (newLocation != null)
            {
                SetCaret(newLocation);
            }
        }

        public void MoveCaretBeginOfLine(Location caretLocation)
        {
            var newLocation = DocumentModel.GetLocationBeginOfLine((PDFTextLocation)caretLocation);
            // The horizontal scroll resets to the left edge whether or not a line start is found.
            DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(0);
            if (newLocation != null)
            {
              SetCaret(newLocation);
            }
        }

        public void MoveCaretBeginOfDocument(Location caretLocation)
        {
            var newLocation = DocumentModel.GetLocationBeginOfDocument((PDFTextLocation)caretLocation);
            if (newLocation != null)
            {
                MakeLocationVisible(newLocation);
                SetCaret(newLocation);
            }
        }
        #endregion

        /// <summary>
        /// The viewport is returned in logical units, with the host's scroll offsets as its origin.
        /// </summary>
        public Rect Viewport
        {
            get
            {
                var extent = DocumentViewerHost.ScrollAndZoomManager.ViewportExtent;
                var offset = new Point(DocumentViewerHost.HorizontalScrollOffset, DocumentViewerHost.VerticalScrollOffset);
                return new Rect(offset, extent);
            }
        }

        public void SetAnnotationVisibility(bool show)
        {
            PDFControl.SetAnnotationVisibility(show);
        }

        public bool IsLocationVisible(PDFLocation location)
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            var bounds = GetAnnotationBounds(location);
            // Bounds narrower than one unit, such as the Invalid bounds returned when no document
            // is loaded, are treated as not visible.
            if (bounds.Width < 1.0) return false;
            // Multiplying by the zoom and then dividing by it leaves the top and left equal to the
            // host's logical offsets. Only the bottom and right add the control's pixel size
            // scaled back down. For example, offset 200, ActualHeight 600 and zoom 2 give a top of
            // 200 and a bottom of 500.
            var topViewport = (offsetY) / DocumentViewerHost.ZoomFactor;
            var bottomViewport = (offsetY + ActualHeight) / DocumentViewerHost.ZoomFactor;
            var leftViewport = (offsetX) / DocumentViewerHost.ZoomFactor;
            var rightViewport = (offsetX + ActualWidth) / DocumentViewerHost.ZoomFactor;

            return bounds.IsVisibleInViewbox(leftViewport, rightViewport, topViewport, bottomViewport);
        }

        public void MakeLocationVisible(PDFLocation location)
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            var bounds = GetAnnotationBounds(location);
            // Narrow or invalid bounds leave the scroll position unchanged.
            if (bounds.Width < 1.0) return;
            var topViewport = (offsetY) / DocumentViewerHost.ZoomFactor;
            var bottomViewport = (offsetY + ActualHeight) / DocumentViewerHost.ZoomFactor;
            var leftViewport = (offsetX) / DocumentViewerHost.ZoomFactor;
            var rightViewport = (offsetX + ActualWidth) / DocumentViewerHost.ZoomFactor;

            // The right edge is brought 50 units inside the view and the left edge 50 units in.
            // Because the left test runs second, it wins when the bounds are wider than the
            // viewport.
            if (bounds.Right > rightViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(bounds.Right - (rightViewport - leftViewport) + 50 );
            if (bounds.Left < leftViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetHorizontalOffset(bounds.Left - 50);
            // The vertical margin is 5 units. Because the bottom test runs second, it wins when
            // the bounds are taller than the viewport.
            if (bounds.Top < topViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(bounds.Top - 5);
            if (bounds.Bottom > bottomViewport)
                DocumentViewerHost.ScrollAndZoomManager.SetVerticalOffset(bounds.Bottom - (bottomViewport - topViewport) + 5);
        }

        public void MakeSelectedAnnotationGroupVisible()
        {
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;

            // Only the start location of the first selected group is considered. When it lies
            // outside the view on an axis, that axis scrolls so the start sits exactly at the top
            // or left edge.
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

        public void SetCaret(PDFLocation oldLocation, PDFLocation newLocation)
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

        public void SetCaret(PDFLocation location)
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
        AnnotationBounds IPDFDocumentViewer.GetAnnotationBounds(PDFLocation location)
        {
            Contract.RequiresNotNull(location, "location");
            var rectCollection = new List<Rect>();
            Point firstPagePoint, lastPagePoint;
            Rect[] rects;
            double pageTop, pageBottom;
            AnnotationBounds result;
            if (location is PDFGraphicLocation)
            {
                // A graphic location yields exactly one rectangle, converted on its first page.
                // Its end point is converted using the last page.
                var pdfGraphicLocation = DocumentModel.Normalize(location as PDFGraphicLocation);
                var rectmed = pdfGraphicLocation.Rectangle;

                rectCollection.AddRange(DocumentViewLayoutModel.ConvertWinPDFToLogical(new Rect[] { rectmed }, location.FirstPage));
                firstPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(rectmed.TopLeft, location.FirstPage);
                lastPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(rectmed.BottomRight, location.LastPage);

            }
            else // PDFTextLocation
            {
                var pdfTextLocation = DocumentModel.Normalize(location as PDFTextLocation);
                var firstPage = DocumentModel.GetPage(location.FirstPage);
                var lastPage = DocumentModel.GetPage(location.LastPage);
                var firstIndex = pdfTextLocation.FirstIndex;

                var lastIndex = pdfTextLocation.LastIndex;
                // An empty location collapses to the single character at firstIndex, so a bare
                // caret still yields a character-sized rectangle.
                if (location.IsEmpty)
                    lastIndex = firstIndex;

                // A single-page range uses one index pair. A multi-page range takes the first page
                // from firstIndex to its end, every middle page whole, and the last page up to
                // lastIndex.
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

                firstPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(firstPage.GetCharacterSelectionRectangle(firstIndex).TopLeft, firstPage.Number);
                lastPagePoint = DocumentViewLayoutModel.ConvertWinPDFToLogical(lastPage.GetCharacterSelectionRectangle(lastIndex).BottomRight, lastPage.Number);
            }

            rects = rectCollection.ToArray();

            // The top and bottom span both end points and every selection rectangle, so a range
            // that wraps across lines or pages gets a vertical extent covering all of it.
            pageTop = firstPagePoint.Y.AtMost(lastPagePoint.Y);
            pageBottom = firstPagePoint.Y.AtLeast(lastPagePoint.Y);
            foreach (var rect in rects)
            {
                pageTop = rect.Top.AtMost(pageTop);
                pageBottom = rect.Bottom.AtLeast(pageBottom);
            }
            result = new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Valid, firstPagePoint, lastPagePoint, pageTop, pageBottom,
                                          rects);
            return result;
        }

        Rect IPDFDocumentViewer.LogicalRectangleForPage(int pn)
        {
            return DocumentViewLayoutModel.LogicalRectangleForPage(pn);
        }

        PDFLocation IPDFDocumentViewer.GetGraphicLocationClippedToPageFromLogicalPoint(int? pageNumberToRestrictTo, Point point)
        {
            return DocumentViewLayoutModel.GetGraphicLocationClippedToPageFromLogicalPoint(pageNumberToRestrictTo, point);
        }

        PDFGraphicLocation IPDFDocumentViewer.GetGraphicLocationFromLogicalPoint(Point point)
        {
            var pn = PDFControl.GetPageNumber(point);
            // A page number below 1 means the point is not on any page, and this method returns
            // null.
            if (pn < 1) 
            { 
                return null; 
            }
            var pagePoint = PDFControl.CanvasToPage(point, pn);
            
            return new PDFGraphicLocation(pn, pagePoint);
        }

        PDFLocation IPDFDocumentViewer.GetBoundingLocationFor(PDFLocation startLocation, PDFLocation currentLocation)
        {
            return DocumentModel.GetBoundingLocationFor(startLocation, currentLocation);
        }

        PDFLocation IPDFDocumentViewer.FindAdequateLocation(PDFLocation referenceLocation, Point point)
        {
            // With no reference location, a text location is preferred when the hit can be
            // converted, and the graphic hit is the fallback.
            if (referenceLocation == null)
            {
                var currentLocation = ((IPDFDocumentViewer)this).GetGraphicLocationFromLogicalPoint(point);
                if (currentLocation != null)
                {
                    var convertedLocation = DocumentModel?.GetTextLocationFromGraphicLocation((PDFGraphicLocation)currentLocation);
                    if (convertedLocation != null) currentLocation = convertedLocation;
                }
                return currentLocation;
            }
            else
            {
                // A graphic reference keeps the result on its own first page and leaves it
                // graphic. Any other reference converts the result to text. The null-conditionals
                // return null when no document model or layout model exists.
                var pageNumberToRestrictTo = referenceLocation is PDFGraphicLocation
                                                                        ? (int?)((PDFGraphicLocation)referenceLocation).FirstPage
                                                                        : null;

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

        string IPDFDocumentViewer.GetText(PDFLocation location)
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
            return DocumentViewLayoutModel.ConvertWinPDFToLogical(new[] { rectangle }, pageNumber).First();
        }

        Rect IPDFDocumentViewer.ConvertLogicalToWinPDF(Rect rectangle, int pageNumber)
        {
            // The corners are converted separately. The two-point Rect constructor spans both
            // points, so the result keeps a non-negative size even if the conversion flips an
            // axis.
            var topLeft = ((IPDFDocumentViewer)this).ConvertLogicalToWinPDF(rectangle.TopLeft, pageNumber);
            var bottomRight = ((IPDFDocumentViewer)this).ConvertLogicalToWinPDF(rectangle.BottomRight, pageNumber);
            return new Rect(topLeft, bottomRight);
        }

        #endregion

        #region ITextMatchViewer Members

        void ITextMatchViewer.ShowTextMatch(Location location)
        {
            // Only text matches are selected, and other location kinds are ignored.
            var pdfLocation = location as PDFTextLocation;
            if (pdfLocation != null)
            {
                DocumentViewerHost.SelectLocation(location);

            }
        }

        #endregion

      

        private void Scroller_Loaded(object sender, RoutedEventArgs e)
        {
            var offsetX = DocumentViewerHost.HorizontalScrollOffset * DocumentViewerHost.ZoomFactor;
            var offsetY = DocumentViewerHost.VerticalScrollOffset   * DocumentViewerHost.ZoomFactor;
            var width   = DocumentViewerHost.ScrollAndZoomManager.ViewportWidth;
            var height  = DocumentViewerHost.ScrollAndZoomManager.ViewportHeight;

            // This requires the host's scroll and zoom manager to be a PDFScrollAndZoomManager,
            // since the cast throws otherwise.
            PDFControl.EnableElementsInViewport(new Rect(offsetX, offsetY, width, height));
            ((PDFScrollAndZoomManager)DocumentViewerHost.ScrollAndZoomManager).ZoomFitToWidth();
        }

        private void SetDocumentExtent()
        {
            if (!PDFControl.IsDocumentLoaded())
            {
                // With no document loaded, or an empty control extent, the extent becomes
                // Size.Empty rather than zero.
                DocumentExtent = Size.Empty;
                return;
            }
            var zoomFactor = DocumentViewerHost.ZoomFactor;
 
            var extent = PDFControl.GetDocumentExtent();

            if (extent.IsEmpty)
            {
                DocumentExtent = Size.Empty;
                return;
            }
            // The control reports its extent in zoomed pixels, and DocumentExtent is kept in
            // logical units. For example, 1200x1600 at zoom 2 gives 600x800.
            extent.Width        /= zoomFactor;
            extent.Height       /= zoomFactor;
            DocumentExtent       = extent;
        }

        double IDocumentViewer.MinWidth { get => this.MinWidth; set => this.MinWidth = value; }
        double IDocumentViewer.MaxWidth { get => this.MaxWidth; set => this.MaxWidth = value; }
    }
}
