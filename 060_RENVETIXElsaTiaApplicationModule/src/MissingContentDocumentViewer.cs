/*
 * Shows a placeholder view for a document whose content cannot be displayed, with a title, a
 * description and an optional repair button that all depend on a MissingContentState. When the
 * host loads a document, LoadDocument asks the host's MissingContentDocumentBusinessLogic for that
 * state. The state's change callback then asks the same business logic for the title and
 * description, and the control decides whether to show the repair button. The repair and file-drop
 * commands forward to that business logic as well. SetDocumentViewerHost has to be called before
 * LoadDocument, because without a host of that business logic type loading returns early and the
 * state stays Unknown.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Internals;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent
{
    public partial class MissingContentDocumentViewer : System.Windows.Controls.UserControl,  IDocumentViewer, INotifyPropertyChanged, IPopoverInfo, IBrokenDocumentViewer
    {

        /// <summary>
        /// Set only through SetDocumentViewerHost, and every lookup of the business logic goes
        /// through it, so most members do nothing or return null until it is set.
        /// </summary>
        public DocumentViewerHost DocumentViewerHost { get; private set; }

        #region dependency properties

        [PropertyBinding]
        public static readonly DependencyProperty MissingContentTitleProperty =
            DependencyProperty.Register(nameof(MissingContentTitle),
                typeof(string),
                typeof(MissingContentDocumentViewer),
                new PropertyMetadata(null));

        [PropertyBinding]
        public string MissingContentTitle { get { return (string)GetValue(MissingContentTitleProperty); } set { SetValue(MissingContentTitleProperty, value); } }



        [PropertyBinding]
        public static readonly DependencyProperty MissingContentDescriptionProperty =
            DependencyProperty.Register(nameof(MissingContentDescription),
                typeof(string),
                typeof(MissingContentDocumentViewer),
                new PropertyMetadata(null));

        [PropertyBinding]
        public string MissingContentDescription { get { return (string)GetValue(MissingContentDescriptionProperty); } set { SetValue(MissingContentDescriptionProperty, value); } }


        [PropertyBinding]
        public static readonly DependencyProperty ShowRepairButtonProperty =
            DependencyProperty.Register(nameof(ShowRepairButton),
                typeof(bool),
                typeof(MissingContentDocumentViewer),
                new PropertyMetadata(false));

        [PropertyBinding]
        public bool ShowRepairButton { get { return (bool)GetValue(ShowRepairButtonProperty); } set { SetValue(ShowRepairButtonProperty, value); } }

        

        /// <summary>
        /// The state is the single input that drives the title, the description and
        /// ShowRepairButton, through OnMissingContentStateChanged.
        /// </summary>
        [PropertyBinding]
        public static readonly DependencyProperty MissingContentStateProperty =
            DependencyProperty.Register(nameof(MissingContentState),
                typeof(MissingContentState),
                typeof(MissingContentDocumentViewer),
                new PropertyMetadata(MissingContentState.Unknown, OnMissingContentStateChanged));

        [PropertyBinding]
        public MissingContentState MissingContentState { get { return (MissingContentState)GetValue(MissingContentStateProperty); } set { SetValue(MissingContentStateProperty, value); } }

        private static void OnMissingContentStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MissingContentDocumentViewer)d).OnMissingContentStateChanged();
        }

        private void OnMissingContentStateChanged()
        {
            // Both texts become null when there is no host or when the host's business logic is
            // not a MissingContentDocumentBusinessLogic.
            MissingContentTitle = (DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic)?.GetMissingContentTitle(DocumentViewerHost?.Document, MissingContentState);
            MissingContentDescription = (DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic)?.GetMissingContentDescription(DocumentViewerHost?.Document, MissingContentState);
            // For example, ContentMissing or LinkedContentUnavailable gives true, while Unknown
            // gives false, so the button is hidden.
            ShowRepairButton = MissingContentState == MissingContentState.ContentMissing || MissingContentState == MissingContentState.LinkedContentUnavailable;
        }

        /// <summary>
        /// Called from the constructor. Because the commands are dependency properties, bindings
        /// that were created in InitializeComponent pick up the new values through change
        /// notification.
        /// </summary>
        private void CreateCommands()
        {
            RepairLinkCommand = new GenericCommand(RepairLinkCommand_Execute);
            FileDropCommand = new GenericCommand<IDataObject>(FileDropCommand_CanExecute, FileDropCommand_Execute);
        }

        [PropertyBinding]
        public static readonly DependencyProperty RepairLinkCommandProperty =
           DependencyProperty.Register(nameof(RepairLinkCommand),
               typeof(GenericCommand),
               typeof(MissingContentDocumentViewer),
               new PropertyMetadata(null));

        public GenericCommand RepairLinkCommand { get { return (GenericCommand)GetValue(RepairLinkCommandProperty); } set { SetValue(RepairLinkCommandProperty, value); } }

        private void RepairLinkCommand_Execute()
        {
            ((DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic)).RepairMissingContent();
        }

        [PropertyBinding]
        public static readonly DependencyProperty FileDropCommandProperty =
           DependencyProperty.Register(nameof(FileDropCommand),
               typeof(GenericCommand<IDataObject>),
               typeof(MissingContentDocumentViewer),
               new PropertyMetadata(null));

        public GenericCommand<IDataObject> FileDropCommand { get { return (GenericCommand<IDataObject>)GetValue(FileDropCommandProperty); } set { SetValue(FileDropCommandProperty, value); } }

        /// <summary>
        /// Returns true only when a host with MissingContentDocumentBusinessLogic exists and that
        /// logic accepts the data. A missing host or a different logic type collapses to false
        /// through the "?? false".
        /// </summary>
        private bool FileDropCommand_CanExecute(IDataObject dataObject)
        {
            if (((DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic)?.FileDropCommand_CanExecute(dataObject) ?? false) == false) 
            {
                return false;
            }
            return true;
        }

        private void FileDropCommand_Execute(IDataObject dataObject)
        {
            (DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic)?.FileDropCommand_Execute(dataObject);
        }

        #endregion dependency properties


        /// <summary>
        /// DataContext is set to the control itself so that the XAML bindings resolve against its
        /// own dependency properties.
        /// </summary>
        public MissingContentDocumentViewer()
        {
            DataContext = this;
            InitializeComponent();
            CreateCommands();
        }

        #region INotifyPropertyChanged for Dependenxy Properties

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
            propertyChangedEventHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Raises the PropertyChanged event for a Dependency Property. 
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every dependency property change, including the commands and DocumentExtent, is
            // re-raised as PropertyChanged under the property's name.
            OnPropertyChanged(e.Property.Name);
        }

        #endregion INotifyPropertyChanged for Dependenxy Properties]


        #region IDocumentViewer membership
        
        /// <summary>
        /// The add and remove accessors discard their handlers, so subscribers are never called.
        /// </summary>
        event System.EventHandler<AnnotationBoundsChangedEventArgs> IDocumentViewer.AnnotationBoundsChanged
        {
            add { }
            remove { }
        }

        #region IBasicDocumentViewer membership

        /// <summary>
        /// Accepts any source, because the actual state, including "nothing to show", is worked out
        /// later in LoadDocument.
        /// </summary>
        bool IBasicDocumentViewer.CanLoadDocument(Source source) => true;

        bool IBasicDocumentViewer.CanUnloadDocument() => true;

        void IDocumentViewer.DisplayLayers(IEnumerable<Layer> layers) { }

        /// <summary>
        /// Extent of the document view. This should also be the size of a 100% bitmap representation of the content 
        /// displayed by the viewer.
        /// </summary>
        [PropertyBinding]
        public new Size DocumentExtent
        {
            get { return (Size)GetValue(DocumentExtentProperty); }
            private set { SetValue(DocumentExtentProperty, value); }
        }
        /// <summary>
        /// Used to update the <see cref="DocumentExtent"/> property.
        /// </summary>
        public static readonly DependencyProperty DocumentExtentProperty =
            DependencyProperty.Register(nameof(DocumentExtent),
                typeof(Size),
                typeof(MissingContentDocumentViewer),
                new PropertyMetadata(default(Size)));


        /// <summary>
        /// There is no laid-out content, so every location reports invalid annotation bounds.
        /// </summary>
        public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
        {
            return AnnotationBounds.Invalid;
        }

        /// <summary>
        /// Does nothing unless the host's business logic is a MissingContentDocumentBusinessLogic.
        /// The assignment to MissingContentState is what fills in the texts and the button through
        /// the change callback.
        /// </summary>
        void IBasicDocumentViewer.LoadDocument(Source source, IEnumerable<Layer> layers)
        {
            MissingContentDocumentBusinessLogic documentBusinessLogic = (DocumentViewerHost?.DocumentBusinessLogic as MissingContentDocumentBusinessLogic);
            if (documentBusinessLogic == null) { return; }

            // The host's document margin is hidden, if one exists, because the placeholder shows
            // no content next to it.
            if(DocumentViewerHost.DocumentMargin is not null) 
            { 
                DocumentViewerHost.DocumentMargin.ShowMargin = false; 
            }
            MissingContentState = documentBusinessLogic.GetMissingContentState(source);
        }

        /// <summary>
        /// Detaches the handlers from the previous host before attaching them to the new one, so
        /// switching hosts leaves no subscription on the old host. Passing null only detaches.
        /// </summary>
        void IBasicDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host)
        {
            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged -= DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged -= DocumentZoomFactorChanged;
            }
            DocumentViewerHost = host;
            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged += DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged += DocumentZoomFactorChanged;
            }
        }

        void IBasicDocumentViewer.UnloadDocument(bool forceUnload) { }

        void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium) { }

        bool IBasicDocumentViewer.IsDocumentViewerReady => true;

        event EventHandler IBasicDocumentViewer.IsDocumentViewerReadyChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Not used at the moment, may be used to define a border around a displayed PDF document.
        /// </summary>
        public Thickness DocumentPadding => new Thickness();


        [PropertyBinding]
        public static readonly DependencyProperty DefaultWidthProperty =
            DependencyProperty.Register(nameof(DefaultWidth),
            typeof(GridLength),
            typeof(MissingContentDocumentViewer),
            new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        
        [PropertyBinding]
        public GridLength DefaultWidth { get => (GridLength)GetValue(DefaultWidthProperty); set => SetValue(DefaultWidthProperty, value); }


        #endregion IBasicDocumentViewer membership

        #region IPopoverInfo membership

        /// <summary>
        /// The rectangle is in document coordinates. It is shifted by the scroll offset, scaled by
        /// the zoom, and clipped to the control. For example, a rectangle at (100,50) of size 20x10
        /// with scroll (40,20) and zoom 2 becomes (60,30) and then (120,60) of size 40x20.
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            try
            {
                relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset, -DocumentViewerHost.VerticalScrollOffset);
                relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);

                // When the rectangle lies fully outside the control, Intersect turns it into
                // Rect.Empty before it is passed on.
                relativeToRectangle.Intersect(new Rect(RenderSize));
                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize);
            }
            catch (Exception)
            { 
                // Any failure, including the NullReferenceException raised when no host is set,
                // yields null, meaning no popover position.
                return null; 
            }
        }

        #endregion IPopoverInfo membership

        /// <summary>
        /// Always reports the document as not fully loaded.
        /// </summary>
        bool IBasicDocumentViewer.IsDocumentFullyLoaded
        {
            get { return false; }
        }

        public bool ShowDummyMarginGridSplitter => false;

        public bool RestrictViewerHeight => false;

        #endregion IDocumentViewer membership

        #region IHighlightableDocumentViewer membership

        public void ShowLocation(ILocation location) { }

        #endregion IHighlightableDocumentViewer membership

        #region Event handlers

        private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
        }

        private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
        }

        #endregion Event handlers

        #region Helper methods

        private void ScrollContent(Point leftTop, Rect bounds)
        {
        }

        private void ScrollContent(Point leftTop, Point botomRight, Rect bounds)
        {
        }

        private void SetDocumentExtent()
        {
            DocumentExtent = Size.Empty;
        }

        #endregion Helper methods



        #region Internal methods

        /// <summary>
        /// Tests the point against a rectangle anchored at the origin with the size of
        /// DocumentExtent, which defaults to 0x0.
        /// </summary>
        internal bool IsLogicalPointWithinDocumentArea(Point originalPosition)
        {
            return new Rect(DocumentExtent).Contains(originalPosition);
        }

        #endregion Internal methods

      
    }
}
