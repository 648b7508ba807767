/*
 * Presents a quotation as a node in the network editor. The constructor takes the quotation from
 * the node's entity, builds a LocationContextViewModel whose Title becomes the label, and
 * subscribes to the quotation's PropertyChanged. From then on, MediaType and the title follow the
 * model until Unbind detaches the handler. LoadPreview and UnloadPreview toggle IsPreviewVisible
 * and the context's ShowFirstFewLetters, then recompute the layout; the preview height depends on
 * MediaType and LocationHeight. LoadDetails builds a QuotationDetailsVM and, when the source has
 * textual content, first loads the quoted text through TextualContentIteratorService.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{

    public class QuotationVM : NodeVM
    {

        /// <summary>
        /// Backing field for TextContent. It is filled only by the text loaders, so it stays null
        /// until LoadDetails has run for a source with textual content.
        /// </summary>
        private string _TextContent;
        /// <summary>
        /// Copied from the source medium in UpdateFromModel. It keeps its previous value whenever
        /// the quotation has no source, and it selects the preview height branch in both
        /// ComputeNodeLayout overloads.
        /// </summary>
        public MediaContentType MediaType { get; private set; }

        public Location Location { get => Quotation.Location; }

        public string TextContent
        {
            get => _TextContent;
            set
            {
                // Change notification is raised only when != reports a difference, so assigning
                // the same text again causes no rebinding.
                var hasChanged = _TextContent != value;
                _TextContent = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        public Quotation Quotation { get; set; }

        /// <summary>
        /// Preview properties below share the same pattern: store the value, then notify only if it
        /// differed.
        /// </summary>
        private Quotation _PreviewQuotation;

        public Quotation PreviewQuotation
        {
            get => _PreviewQuotation;
            set
            {
                var hasChanged = _PreviewQuotation != value;
                _PreviewQuotation = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        private LocationContext _PreviewContext;

        public LocationContext PreviewContext
        {
            get => _PreviewContext;
            set
            {
                var hasChanged = _PreviewContext != value;
                _PreviewContext = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the title and location context for this quotation. The title shortens to its first
        /// few letters while the preview is hidden and shows in full while it is visible.
        /// </summary>
        private LocationContextViewModel _ContextViewModel;

        public LocationContextViewModel ContextViewModel
        {
            get => _ContextViewModel;
            set
            {
                var hasChanged = _ContextViewModel != value;
                _ContextViewModel = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        /// <summary>
        /// Height of the quoted location as reported for the preview. Zero or NaN makes the layout
        /// fall back to other heights.
        /// </summary>
        private double _LocationHeight;

        public double LocationHeight
        {

            get => _LocationHeight;
            set
            {
                // NaN never equals itself, so assigning NaN always counts as a change. Because NaN
                // > 0 is false, it raises the notification without relayout.
                var hasValueChanged = _LocationHeight != value;
                _LocationHeight = value;
                if (hasValueChanged)
                {
                    // A positive height triggers an immediate relayout, but only for nodes the
                    // user has not resized, and only before the notification. For example, a
                    // change to 200 gives an image preview of 205 via ComputeNodeLayout.
                    if (value > 0 && !HasUserExtent)
                    {
                        this.ComputeNodeLayout();
                        this.ParentViewModel.SetNodeLayout(this);
                    }
                    OnPropertyChanged();
                }
            }
        }

        public FrequenciesVM CodingFrequencyViewModel { get; set; }

        public QuotationVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance)
            : base(parentViewModel, networkViewNode, appearance)
        {
            // The ContextViewModel must exist before LabelText is read from its Title. The initial
            // UpdateFromModel runs before the event subscription, so it cannot be re-entered by a
            // model change.
            HasPreview = true;
            Quotation = this.Entity as Quotation;
            ContextViewModel = new LocationContextViewModel(Quotation, showFirstFewLetters: false);
            LabelText = ContextViewModel.Title;
            BackgroundLoading = true;
            UpdateFromModel();
            // This subscription keeps the view model reachable from the quotation until Unbind
            // removes it.
            Quotation.PropertyChanged += Quotation_PropertyChanged;
        }

        internal override void UpdateColors()
        {
            base.UpdateColors();
            CurrentForeground = this.ParentViewModel.StyleRepository.QuotationForeground;
            CurrentBackground = this.ParentViewModel.StyleRepository.QuotationBackground;
        }

        private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Model changes can arrive on any thread. Updates run directly on the UI thread;
            // otherwise they are queued without waiting, so the refresh happens later.
            if (Dispatcher.CheckAccess() == true)
            {
                this.UpdateFromModel();
            }
            else
            {
                _ = Dispatcher.InvokeAsync(this.UpdateFromModel);
            }

        }

        private void UpdateFromModel()
        {
            // Without a source there is no medium to read, so the label and MediaType stay as they
            // were.
            if (Quotation.Source is null)
            {
                return;
            }

            // The title is refreshed here only while the preview is shown. UpdateLabelText covers
            // the other case when the base class asks for it.
            if (IsPreviewVisible && this.ContextViewModel != null)
            {
                ContextViewModel.Update();
                LabelText = ContextViewModel.Title;
            }
            MediaType = Quotation.Source.Medium.MediaType;
        }

        internal override void Unbind()
        {
            // Detach before the base unbinds, so later quotation changes no longer reach this
            // node.
            Quotation.PropertyChanged -= Quotation_PropertyChanged;
            base.Unbind();
        }

        protected override void OpenCommand_Execute()
        {
            // Opening from the node is reported to the action service as mouse-initiated, with the
            // editor's UI service for any dialogs.
            var parameters = new DefaultQuotationActionService.Parameters
            {
                Quotation = this.Quotation,
                UiService = this.ParentViewModel.UiService,
                WasMouseInitiated = true,
            };
            // The action is delegated to the session's service runner rather than handled here.
            Session.ExecuteService<DefaultQuotationActionService, DefaultQuotationActionService.Parameters>(parameters);
        }

        protected override void InformParentShowHideComment()
        {
            // Lets the editor recompute its show-comment state for quotation nodes as a whole.
            ParentViewModel.UpdateIsShowCommentProperty(EntityType.Quotation);
        }

        protected override void InformParentShowHidePreview()
        {
            ParentViewModel.UpdateIsShowPreviewProperty(EntityType.Quotation);
        }

        protected override void UpdateLabelText()
        {
            if (this.ContextViewModel != null)
            {
                ContextViewModel.Update();
                LabelText = ContextViewModel.Title;
            }
        }

        /// <summary>
        /// Builds the side panel. When the source has textual content, the details receive the
        /// loaded text; the comments and the current label are always copied over.
        /// </summary>
        public override async Task LoadDetails()
        {
            await base.LoadDetails().ConfigureAwait(true); // needed for updated language strings

            var detailsVM = new QuotationDetailsVM(Quotation, OpenCommand);
            // Comparing with true means only an explicit true triggers the text load.
            if (Quotation.Source.HasTextualContent == true)
            {
                // The exception is not caught here, so a failed load leaves DetailsViewModel
                // unchanged and propagates to the caller.
                await LoadTextContentAsync(); // might throw an exception
                detailsVM.PlainText = TextContent;
            }
            detailsVM.HasComments = Quotation.HasComments;
            detailsVM.CommentText = CommentText;
            detailsVM.Title = LabelText;
            DetailsViewModel = detailsVM;
        }

        /// <summary>
        /// Reads the quoted text limited to the quotation's location within the source medium.
        /// ConfigureAwait(true) resumes on the captured context, so the TextContent setter raises
        /// its notification there.
        /// </summary>
        private async Task LoadTextContentAsync()
        {
            if (Quotation.Source.HasTextualContent == true)
            {
                var preconditions = new TextualContentIteratorService.Parameters()
                {
                    LimitingLocation = Quotation.Location,
                    Medium = Quotation.Source.Medium,
                };
                var result = await TextualContentIteratorService.GetTextContentAsync(Session, preconditions).ConfigureAwait(true);
                TextContent = result;
            }
        }

        /// <summary>
        /// Synchronous counterpart of LoadTextContentAsync. It blocks the calling thread on the
        /// service task and then reads the iterator through to its end.
        /// </summary>
        private void LoadTextContent()
        {
            // possible exception
            if (Quotation.Source.HasTextualContent == true)
            {
                var preconditions = new TextualContentIteratorService.Parameters()
                {
                    LimitingLocation = Quotation.Location,
                    Medium = Quotation.Source.Medium,
                };
                var iterator = TextualContentIteratorService.Execute(Session, preconditions).Result;

                TextContent = iterator.UpToEnd();
            }
        }

        public override CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
        {
            // Only links leaving this node whose relation type reports IsCuttable are deleted
            // outright. Incoming links and other relation types use the base strategy.
            if (linkViewModel.Source == this && linkViewModel.RelationTypeVM.IsCuttable())
            {
                return CutLinkStrategy.DeleteLink;
            }
            return base.GetCutLinkStrategy(linkViewModel);
        }

        public override bool IsPreviewSupported
        {
            get
            {
                // Code sources and any media type not listed report no preview.
                return Quotation.Source.Medium.MediaType switch
                {
                    MediaContentType.Audio => true,
                    MediaContentType.Movie => true,
                    MediaContentType.PortableDocumentFormat => true,
                    MediaContentType.Image => true,
                    MediaContentType.Code => false,
                    MediaContentType.EntireDocument => true,
                    MediaContentType.WebPage => true,
                    _ => false
                };
            }

        }

        /// <summary>
        /// The label change and the area height calculation happen at once. Assigning
        /// PreviewContext and the relayout are queued on the Dispatcher, so they run after the
        /// current UI work.
        /// </summary>
        public override void LoadPreview()
        {
            IsPreviewVisible = true;
            ContextViewModel.ShowFirstFewLetters = false;
            LabelText = ContextViewModel.Title;
            CalcualteAreaHeights();
            _ = Dispatcher.InvokeAsync(() =>
            {
                PreviewContext = ContextViewModel.Context;

                // A node the user has sized keeps its extent; only automatically sized nodes are
                // laid out again.
                if (!HasUserExtent)
                {
                    this.ParentViewModel.ComputeNodeLayout(this);
                }

                this.ParentViewModel.UpdateViewProperties();
            });
        }

        /// <summary>
        /// Unlike LoadPreview, everything here runs synchronously. The relayout happens even for
        /// user-sized nodes, because the preview area disappears.
        /// </summary>
        public override void UnloadPreview()
        {
            PreviewContext = null;
            ContextViewModel.ShowFirstFewLetters = true;
            LabelText = ContextViewModel.Title;
            IsPreviewVisible = false;
            CalcualteAreaHeights();
            this.ParentViewModel.ComputeNodeLayout(this);
            this.ParentViewModel.UpdateViewProperties();
        }

        /// <summary>
        /// Automatic layout: measure the title and comment, choose a preview height by media type,
        /// store the definition and area heights, then pass the resulting width and height to
        /// UpdateExtent.
        /// </summary>
        internal override void ComputeNodeLayout()
        {
            // Width and height start at the defaults. This is a neutral starting extent
            // only; the final size comes from UpdateExtent below.
            CurrentExtent = new System.Windows.Size(EditorVM.DefaultNodeWidth, EditorVM.DefaultNodeHeight);

            // compute label extent
            var layoutDefinition = new NodeLayoutDefinition();

            ComputeTitleExtent(layoutDefinition);

            ComputeCommentExtent(layoutDefinition);

            // Stays 0 when the preview is hidden or the media type has no case below, so no
            // preview area is reserved.
            double previewHeight = 0;
            if (IsPreviewVisible)
            {
                switch (this.MediaType)
                {
                    // Set preview height based on image height and width
                    case MediaContentType.Image:
                    case MediaContentType.EntireDocument:
                    case MediaContentType.WebPage:
                        // Image, whole document and web page share one rule. With no usable
                        // LocationHeight, the current extent minus the title is used, or 100 if
                        // the node has no height yet. Otherwise the location height plus 5 is
                        // used, so a height of 200 gives 205.
                        if (LocationHeight == 0 || double.IsNaN(LocationHeight))
                        {
                            if (Extent.Height == 0)
                            {
                                previewHeight = 100;
                            }
                            else
                            {
                                previewHeight = Extent.Height - layoutDefinition.TitleHeight;
                            }
                        }
                        else
                        {
                            previewHeight = LocationHeight + 5;
                        }
                        break;
                    // Audio and video players get a fixed 150.
                    case MediaContentType.Audio:
                    case MediaContentType.Movie:
                        previewHeight = 150;
                        break;
                    case MediaContentType.PortableDocumentFormat:
                        // For a PDF region, the height keeps the rectangle's aspect ratio at a
                        // width of 176. A 400 by 300 rectangle gives 300 / 400 * 176 = 132.
                        // Without a graphic location, 150 is used.
                        layoutDefinition.PreviewWidth = 176;
                        var location = ContextViewModel.Context.Location as GraphicLocation;
                        if (location != null)
                        {
                            previewHeight = (location.Rectangle.Height / location.Rectangle.Width) * layoutDefinition.PreviewWidth;
                        }
                        else
                        {
                            previewHeight = 150;
                        }
                        break;
                }
            }

            layoutDefinition.PreviewHeight = previewHeight;
            // Any positive preview height sets the preview width to the default node width, which
            // replaces the 176 set in the PDF case.
            if (previewHeight > 0)
            {
                layoutDefinition.PreviewWidth = EditorVM.DefaultNodeWidth;
            }
            this.CurrentLayoutDefinition = layoutDefinition;
            // The area heights take the preview and comment heights, so the node's regions match
            // the layout just stored.
            this.SetAreaHeights(layoutDefinition.PreviewHeight, layoutDefinition.CommentHeight);

            var nodeWidth = layoutDefinition.NodeWidth;
            var nodeHight = layoutDefinition.NodeHight;

            // Width and height are each passed through AtMost against the editor defaults before
            // the extent is updated.
            UpdateExtent(MathExtensions.AtMost(nodeWidth, EditorVM.DefaultNodeWidth),
                        MathExtensions.AtMost(nodeHight, EditorVM.DefaultNodeHeight));
        }

        /// <summary>
        /// Layout for a given extent, such as one set by the user. The extent is not changed
        /// afterwards; only the layout definition and the area heights are updated.
        /// </summary>
        internal override void ComputeNodeLayout(double width, double height)
        {
            this.CurrentExtent = new System.Windows.Size(width, height);

            // compute label extent
            var layoutDefinition = new NodeLayoutDefinition();

            ComputeTitleExtent(layoutDefinition);

            ComputeCommentExtent(layoutDefinition);

            double previewHeight = 0;
            if (IsPreviewVisible)
            {
                switch (this.MediaType)
                {
                    // Set preview height based on image height and width
                    case MediaContentType.Image:
                    case MediaContentType.EntireDocument:
                    case MediaContentType.WebPage:
                        // Without a location height, the preview fills the given height below the
                        // title. A height of 300 with a 40-unit title leaves 260.
                        if (LocationHeight == 0 || double.IsNaN(LocationHeight))
                        {
                            previewHeight = height - layoutDefinition.TitleHeight;
                        }
                        else
                        {
                            previewHeight = LocationHeight + 5;
                        }
                        break;
                    case MediaContentType.Movie:
                        previewHeight = 150;
                        break;
                    case MediaContentType.Audio:
                        previewHeight = 150;
                        break;
                    // Unlike the automatic layout, PDF previews here get a fixed 100 instead of an
                    // aspect-ratio height.
                    case MediaContentType.PortableDocumentFormat:
                        previewHeight = 100;
                        break;
                }
            }
            layoutDefinition.PreviewHeight = previewHeight;
            this.CurrentLayoutDefinition = layoutDefinition;
            this.SetAreaHeights(layoutDefinition);
        }

        internal override void LoadIcon()
        {
            // The icon is chosen from the media type, the location and whether comments exist,
            // passed as one object array in that order.
            IconPath = ApplicationModules.Common.QuotationIconConverter.GetImageName(new object[] { MediaType, Location, HasComments });
        }

        protected override void ComputeTitleExtent(NodeLayoutDefinition layoutDefinition)
        {
            // 56 units are reserved beside the text for the title's side parts. Without icons, 16
            // of them are dropped, leaving 40.
            var imageWidth = 56d; // left and right parts of the title label
            if (!ParentViewModel.IsShowIconEnabled)
            {
                imageWidth -= 16;
            }

            System.Windows.Size sizeOfText = new();
            // With the preview visible, the full title is measured, which matches what LoadPreview
            // shows.
            if (IsPreviewVisible == true)
            {
                this.ContextViewModel.ShowFirstFewLetters = false;
            }
            // The text is measured within the current extent width, given the reserved space. The
            // title width adds that space back, so text 100 wide with icons shown gives 156.
            sizeOfText = MeasureLabel(ContextViewModel.Title, imageWidth, CurrentExtent.Width);
            var titleWidth = sizeOfText.Width + imageWidth;
            var titleHeight = sizeOfText.Height;

            layoutDefinition.TitleWidth = titleWidth;
            layoutDefinition.TitleHeight = titleHeight;
        }

        /// <summary>
        /// True only for Movie media; audio does not count.
        /// </summary>
        public bool IsVideoQuotation => this.MediaType == MediaContentType.Movie;
    }
}
