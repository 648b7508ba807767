/*
 * Shows a document entity as a node in the network view editor, with a label, colours, a comment
 * area and an asynchronously loaded preview thumbnail. The preview is loaded in two steps.
 * LoadPreview first asks for a thumbnail that may be a replacement image. When a replacement
 * arrives, OnPreviewImageServiceResultChanged requests the real one, and the LoadingRealPreview
 * flag stops that from repeating. A change of the document's Medium reloads the preview through
 * the PropertyChanged subscription made in the constructor. Unbind removes that subscription and
 * cancels the pending request. The height methods split the node between title, preview and
 * comment rows, either by star ratios or by pixel heights taken from a layout definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using static RENVETIX.ElsaTia.Model.Services.Documents.CreateMediaThumbnailService;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.UI.Extensions;
using RENVETIX.ElsaTia.Model;
using DevExpress.Mvvm;
using static RENVETIX.ElsaTia.ApplicationModules.Common.DocIconConverter;
using static System.FormattableString;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class DocumentVM : NodeVM
    {
        /// <summary>
        /// Source of the most recent preview request; each RequestCreatePreview replaces it, so
        /// Unbind and UnloadPreview cancel only the latest request.
        /// </summary>
        private CancellationTokenSource PreviewCancelTokenSource;
        /// <summary>
        /// True while a request with allowReplacement false is pending, so a second replacement
        /// result cannot start another real load.
        /// </summary>
        private bool LoadingRealPreview;

        #region Constructors

        /// <summary>
        /// XAML designer usage only.
        /// </summary>
        public DocumentVM()
        {
        }

        /// <summary>
        /// Order matters: the label reads Document.Number and the orientation reads the medium
        /// before the medium-change handler is attached.
        /// </summary>
        public DocumentVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance)
            : base(parentViewModel, networkViewNode, appearance)
        {
            HasPreview = true;
            UpdateLabelText();
            DeterminePortraitOrLandscape(networkViewNode);
            RegisterDocumentEditedEvent();
        }

        /// <summary>
        /// Cancelling the token makes the continuation in RequestCreatePreview skip its work if the
        /// task ends cancelled, and detaching the handler stops medium changes from reloading a
        /// node that is no longer bound.
        /// </summary>
        internal override void Unbind()
        {
            if (PreviewCancelTokenSource != null)
            {
                PreviewCancelTokenSource.Cancel();
            }
            if (Document != null)
            {
                Document.PropertyChanged -= Document_PropertyChanged;
            }
            base.Unbind();
        }
        #endregion

        /// <summary>
        /// Base colours are applied first, so the document foreground and background assigned
        /// afterwards win over whatever the base set.
        /// </summary>
        internal override void UpdateColors()
        {
            base.UpdateColors();
            CurrentForeground = ParentViewModel.StyleRepository.DocumentForeground;
            CurrentBackground = ParentViewModel.StyleRepository.DocumentBackground;
        }

        /// <summary>
        /// Portrait is the default and is kept for images, for unlisted media types and for
        /// entities that are not documents; audio, spreadsheet, video and text switch to landscape,
        /// which gives the preview an Auto row in CalcualteAreaHeights.
        /// </summary>
        private void DeterminePortraitOrLandscape(NetworkViewNode networkViewNode)
        {
            this.IsPreviewPortrait = true;
            var document = networkViewNode.Entity as Document;
            if (document != null)
            {
                switch (document.Medium.MediaType)
                {
                    case MediaContentType.Image:
                        break;
                    case MediaContentType.Audio:
                        IsPreviewPortrait = false;
                        break;
                    case MediaContentType.SpreadSheet:
                        IsPreviewPortrait = false;
                        break;
                    case MediaContentType.Video:
                        IsPreviewPortrait = false;
                        break;
                    case MediaContentType.Text:
                        IsPreviewPortrait = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The document is opened through the default document action, passed the editor's UI
        /// service and flagged as started by the mouse.
        /// </summary>
        protected override void OpenCommand_Execute()
        {
            DefaultDocumentActionService.Execute(Session, new DefaultDocumentActionService.Parameters { Source = (Document)Entity, UiService = ParentViewModel.UiService, WasMouseInitiated = true });
        }

        protected override void InformParentShowHideComment()
        {
            ParentViewModel.UpdateIsShowCommentProperty(EntityType.Document);
        }

        protected override void InformParentShowHidePreview()
        {
            ParentViewModel.UpdateIsShowPreviewProperty(EntityType.Document);
        }

        /// <summary>
        /// Supplies the medium from which LoadPreview and LoadRealPreview build the thumbnail
        /// request.
        /// </summary>
        internal override Medium GetMedium()
        {
            return Document.Medium;
        }

        #region Internal Properties

        public Document Document
        {
            get
            {
                return (Document)Entity;
            }
        }

        public MediaContentType MediaContentType
        {
            get
            {
                return Document.Medium.MediaType;
            }
        }

        public bool IsTranscript
        {
            get { return Document.IsTranscript; }
        }

        #endregion Internal Properties

        #region Methods

        /// <summary>
        /// Gathers the Tag sources of incoming links on every quotation in every layer; the HashSet
        /// keeps a code once even when several quotations link to it.
        /// </summary>
        private ISet<Tag> GetRelatedCodes()
        {
            var codes = new HashSet<Tag>();
            foreach (var quotation in Document.Layers.SelectMany(layer => layer.Quotations))
            {
                quotation.IncomingSourceWhere(codes, l => l.Source is Tag, false);
            }
            return codes;
        }

        #endregion Methods

        /// <summary>
        /// Invariant formatting keeps the number culture-independent, e.g. Number 7 and name
        /// "Interview" give "D 7: Interview".
        /// </summary>
        protected override void UpdateLabelText()
        {
            LabelText = Invariant($"D {Document.Number}: ") + Entity.Name;
        }
        /// <summary>
        /// ConfigureAwait(true) resumes on the captured context, so the details view model is built
        /// and assigned there after the base details load.
        /// </summary>
        public override async Task LoadDetails()
        {
            await base.LoadDetails().ConfigureAwait(true);

            var detailsViewModel = new DocumentDetailsVM(this.Document, OpenCommand)
            {
                HasComments = Document.HasComments,
                CommentText = CommentText
            };

            DetailsViewModel = detailsViewModel;
            detailsViewModel.Title = Invariant($"{Prefix} {LabelText}");

            DetailsViewModel = detailsViewModel;
        }

        

        /// <summary>
        /// Quotation links are always refreshed, while code links exist only in transitive mode and
        /// are removed otherwise; without a parent (the designer constructor) nothing is done.
        /// </summary>
        protected override void UpdateVirtualLinkViewModels(bool transitive)
        {
            if (ParentViewModel == null)
            {
                return;
            }
            UpdateVirtualLinkViewModels(ParentViewModel.DocumentQuotationRelationViewModel,
                () => Document.Layers.SelectMany(layer => layer.Quotations).ToArray());

            if (transitive)
            {
                UpdateVirtualLinkViewModels(ParentViewModel.DocumentCodeRelationViewModel, this.GetRelatedCodes);
            }
            else
            {
                RemoveVirtualLinkViewModels(ParentViewModel.DocumentCodeRelationViewModel);
            }
        }

        protected override void UpdateOutlineGeometry()
        {
            var rect = new RectangleGeometry(new Rect(Extent));
            // Benefit for real objects is only marginal but important to save memory for selection indicators.
            rect.Freeze();
            OutlineGeometry = rect;
        }
        #region Preview
        /// <summary>
        /// Only a replacement result starts the real load; a null result, a real result or a real
        /// load already in progress ends here.
        /// </summary>
        protected override void OnPreviewImageServiceResultChanged()
        {
            base.OnPreviewImageServiceResultChanged();
            if (PreviewImageServiceResult == null || !PreviewImageServiceResult.IsReplacement || LoadingRealPreview)
            {
                return;
            }
            LoadRealPreview();
        }

        /// <summary>
        /// Visibility and row heights are set before layout so that ComputeNodeLayout sees them; an
        /// existing image only needs a relayout, otherwise a thumbnail is requested with
        /// replacements allowed.
        /// </summary>
        public override void LoadPreview()
        {
        		var medium = GetMedium();
            IsPreviewVisible = true;
            
            CalcualteAreaHeights();

            if (PreviewImage != null)
            {
                ParentViewModel.ComputeNodeLayout(this);
            }
            else if (medium != null && Session != null)
            {
                RequestCreatePreview(medium, allowReplacement: true);
            }
        }

        /// <summary>
        /// Guard against a second real request while one is pending; the flag is set only when a
        /// request is actually issued.
        /// </summary>
        private void LoadRealPreview()
        {
            if (LoadingRealPreview)
            {
                return;
            }

            var medium = GetMedium();
            if (medium != null && Session != null)
            {
                LoadingRealPreview = true;
                RequestCreatePreview(medium, allowReplacement: false);
            }
        }

        /// <summary>
        /// Continues the request for the given medium; allowReplacement chooses whether a
        /// replacement image may be returned.
        /// </summary>
        private void RequestCreatePreview(Medium medium, bool allowReplacement)
        {
            // The source cancels itself after 10000 ms (10 seconds), so a slow thumbnail ends as
            // cancelled.
            PreviewCancelTokenSource = new CancellationTokenSource(10000);
            Task<ThumbnailServiceResult> task = CreatePreviewAsync(medium, Session, PreviewCancelTokenSource.Token, allowReplacement: allowReplacement);
            // A task that is already cancelled when returned gets no continuation.
            if (task.IsCanceled)
            {
                return;
            }
            task.ContinueOnCurrentThreadWith(t =>
            {
                // A cancelled task leaves the current preview and layout untouched.
                if (!t.IsCanceled)
                {
                    ThumbnailServiceResult result = t.Result;
                    PreviewImageServiceResult = result;
                    // A real request (allowReplacement false) clears the flag when it finishes; a
                    // replacement-allowed request keeps the current value, so a real load started
                    // while assigning the result above stays marked as pending.
                    LoadingRealPreview = allowReplacement && LoadingRealPreview;
                    ParentViewModel.ComputeNodeLayout(this);
                    ParentViewModel.UpdateViewProperties();
                }
            });
        }

        /// <summary>
        /// The image is cleared and the layout recomputed before cancelling; because PreviewImage
        /// is null afterwards, a following LoadPreview issues a new request.
        /// </summary>
        public override void UnloadPreview()
        {
            IsPreviewVisible = false;
            PreviewImage = null;
            ParentViewModel.ComputeNodeLayout(this);
            ParentViewModel.UpdateViewProperties();
            if (PreviewCancelTokenSource != null)
            {
                PreviewCancelTokenSource.Cancel();
            }
        }

        public override bool IsPreviewSupported
        {
            get
            {
                return true;
            }
        }
        #endregion Preview

        private void RegisterDocumentEditedEvent()
        {
            if (Document != null)
            {
                Document.PropertyChanged += Document_PropertyChanged;
            }
        }

        /// <summary>
        /// Only a Medium change matters: Dispatcher.Invoke runs the unload and reload synchronously
        /// on the dispatcher thread, and the reload requests a thumbnail for the new medium.
        /// </summary>
        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Document.Medium))
            {
                Dispatcher.Invoke(() =>
                {
                    UnloadPreview();
                    LoadPreview();
                });
            }
        }

        #region Internal Methods
        /// <summary>
        /// Star rows share the remaining height by ratio, e.g. a visible portrait preview with
        /// visible comments gets 2* against the comment's 1*, two thirds of the space, while a
        /// landscape preview is sized Auto and the comment takes the rest; hidden areas get a zero
        /// row.
        /// </summary>
        internal override void CalcualteAreaHeights()
        {
            TitleHeight = GridLength.Auto;
            if (IsPreviewVisible)
            {
                if (HasComments && IsCommentVisible)
                {
                    if (IsPreviewPortrait)
                    {
                        PreviewHeight = new GridLength(2, GridUnitType.Star);
                    }
                    else
                    {
                        PreviewHeight = GridLength.Auto;
                    }

                    CommentHeight = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    if (IsPreviewPortrait)
                    {
                        PreviewHeight = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        PreviewHeight = GridLength.Auto;
                    }

                    CommentHeight = new GridLength(0);
                }
            }
            else
            {
                if (HasComments && IsCommentVisible)
                {
                    CommentHeight = new GridLength(1, GridUnitType.Star);
                    PreviewHeight = new GridLength(0);
                }
                else
                {
                    CommentHeight = new GridLength(0);
                    PreviewHeight = new GridLength(0);
                }
            }
        }



        /// <summary>
        /// Turns measured heights from the layout definition into pixel rows: the comment is capped
        /// at a third of the scalable height (extent height less NoneScalableHeight), and the
        /// preview fills what is left, scaled to the image aspect over the node width less 24.
        /// </summary>
        protected override void SetAreaHeights(NodeLayoutDefinition layoutDefinition)
        {
            TitleHeight = GridLength.Auto;
            double constantHeight = layoutDefinition.NoneScalableHeight;
            double previewRatio = (PreviewImage != null) ? PreviewImage.Height / PreviewImage.Width : 0;
            // Example: extent 200x300 and constant 60 give (300 - 60) / 3 = 80, so a measured
            // comment of 120 is cut to 80.
            double allowedHeight = (CurrentExtent.Height - constantHeight) / 3.0;
            if (layoutDefinition.PreviewHeight > 0 && layoutDefinition.CommentHeight > 0)
            {
                double commentHeight = 0;
                if (layoutDefinition.CommentHeight > allowedHeight)
                {
                    commentHeight = allowedHeight;
                }
                else
                {
                    commentHeight = layoutDefinition.CommentHeight;
                }
                CommentHeight = new GridLength(commentHeight);
                // Continuing the example with a 400x300 image: ratio 0.75 times 176 gives 132, and
                // the maximum is 300 - 60 - 80 = 160.
                double scalablePreviewHeight = (PreviewImage.Height / PreviewImage.Width) * (CurrentExtent.Width - 24);
                double maximumPreviewHeight = CurrentExtent.Height - constantHeight - commentHeight;
                if (IsPreviewPortrait)
                {
                    // When the free space is at least as tall, relative to the width, as the
                    // image, the preview takes the smaller of the two heights (132 here);
                    // otherwise it fills the maximum.
                    if ((maximumPreviewHeight / (CurrentExtent.Width - 24)) >= previewRatio)
                    {
                        if (maximumPreviewHeight < scalablePreviewHeight)
                        {
                            PreviewHeight = new GridLength(maximumPreviewHeight);
                        }
                        else
                        {
                            PreviewHeight = new GridLength(scalablePreviewHeight);
                        }
                    }
                    else
                    {
                        PreviewHeight = new GridLength(maximumPreviewHeight);
                    }
                }
                else
                {
                    if (maximumPreviewHeight < scalablePreviewHeight)
                    {
                        PreviewHeight = new GridLength(maximumPreviewHeight);
                    }
                    else
                    {
                        PreviewHeight = new GridLength(scalablePreviewHeight);
                    }

                }
            }
            else if (layoutDefinition.PreviewHeight > 0 && layoutDefinition.CommentHeight == 0)
            {
                if (IsPreviewPortrait)
                {
                    double preferredHeight = (CurrentExtent.Height - constantHeight);
                    if ((preferredHeight / (CurrentExtent.Width - 24)) >= previewRatio)
                    {
                        preferredHeight = (PreviewImage.Height / PreviewImage.Width) * (CurrentExtent.Width - 24);
                        PreviewHeight = new GridLength(preferredHeight);
                    }
                    else
                    {
                        PreviewHeight = new GridLength(preferredHeight);
                    }
                }
                else
                {
                    PreviewHeight = GridLength.Auto;
                }
                CommentHeight = new GridLength(0);
            }
            else if (layoutDefinition.PreviewHeight == 0 && layoutDefinition.CommentHeight > 0)
            {
                PreviewHeight = new GridLength(0);
                CommentHeight = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                PreviewHeight = new GridLength(0);
                CommentHeight = new GridLength(0);
            }
        }

        /// <summary>
        /// The four conditions exclude each other; a negative or NaN height matches none and leaves
        /// the preview and comment rows unchanged.
        /// </summary>
        protected override void SetAreaHeights(double previewHeight, double commentHeight)
        {
            TitleHeight = GridLength.Auto;
            if (previewHeight > 0 && commentHeight > 0)
            {
                if (IsPreviewPortrait)
                {
                    PreviewHeight = new GridLength(2, GridUnitType.Star);
                }
                else
                {
                    PreviewHeight = GridLength.Auto;
                }
                // A comment under 40 pixels is sized to its content; larger ones share the space
                // as 1* against the preview's 2*.
                if (commentHeight < 40)
                {
                    CommentHeight = GridLength.Auto;
                }
                else
                {
                    CommentHeight = new GridLength(1, GridUnitType.Star);
                }
            }
            if (previewHeight > 0 && commentHeight == 0)
            {
                if (IsPreviewPortrait)
                {
                    PreviewHeight = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    PreviewHeight = GridLength.Auto;
                }
                CommentHeight = new GridLength(0);
            }
            if (previewHeight == 0 && commentHeight > 0)
            {
                PreviewHeight = new GridLength(0);
                CommentHeight = new GridLength(1, GridUnitType.Star);
            }
            if (previewHeight == 0 && commentHeight == 0)
            {
                PreviewHeight = new GridLength(0);
                CommentHeight = new GridLength(0);
            }
        }

        #endregion Internal Methods

        /// <summary>
        /// The icon name depends on the media type, whether comments exist and whether the document
        /// is a transcript.
        /// </summary>
        internal override void LoadIcon()
        {
            IconPath = GetImageName(MediaContentType, HasComments, Document.IsTranscript);
        }

    }
}
