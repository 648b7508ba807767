/*
 * Node view model for a memo in the network editor. It loads the memo's details, including plain
 * text for text media, and draws a memo outline with a cut top-right corner. It loads a preview
 * image asynchronously with a ten-second timeout, which Unbind and UnloadPreview cancel. Its
 * virtual links point to the quotations in the memo's layers and, when transitive display is on,
 * to the codes attached to those quotations. Links that start at the memo can be deleted when
 * their relation type allows it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using static RENVETIX.ElsaTia.UI.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class MemoVM : NodeVM
    {
        /// <summary>
        /// Source for the current preview load; replaced on each LoadPreview and canceled on unload
        /// or unbind.
        /// </summary>
        private CancellationTokenSource PreviewCancelTokenSource;

        public Memo Memo { get; set; }

        /// <summary>
        /// Leaves Memo null and HasPreview unset.
        /// </summary>
        public MemoVM()
        {

        }

        internal MemoVM(
            EditorVM parentViewModel,
            NetworkViewNode networkViewNode,
            NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
        {
            HasPreview = true;
            Memo = Entity as Memo;
        }

        internal override void Unbind()
        {
            if(PreviewCancelTokenSource != null)
            {
                PreviewCancelTokenSource.Cancel();
            }
            base.Unbind();
        }

        public override async System.Threading.Tasks.Task LoadDetails()
        {
            await base.LoadDetails().ConfigureAwait(true);
            var detailsVM = new MemoDetailsVM((Memo)Entity, this.OpenCommand);
            // Only text media have their content read into PlainText; other media leave it unset.
            if(Memo.Medium.MediaType == MediaContentType.Txt)
            {
                var param = new TextualContentIteratorService.Parameters
                {
                    Medium = Memo.Medium
                };

                detailsVM.PlainText = await TextualContentIteratorService.GetTextContentAsync(this.Session, param).ConfigureAwait(true);
            }

            detailsVM.HasComments = Memo.HasComments;
            detailsVM.CommentText = CommentText;
            DetailsViewModel = detailsVM;
        }

        protected override void UpdateOutlineGeometry()
        {
            // Nodes under 5 wide get a plain rectangle with corner radius 8 instead of the cut
            // corner.
            if(this.Extent.Width < 5)
            {
                var rectangle = new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(Extent));
                rectangle.RadiusX = 8;
                rectangle.RadiusY = 8;
                OutlineGeometry = rectangle;
                return;
            }
            // The corner cut shrinks with the node: 12 by default, 8 when either side is under 20,
            // and 3 when either side is under 10. For example, 15×30 gives r=8 and the outline
            // (0,0)→(7,0)→(15,8)→(15,30)→(0,30)→(0,0).
            int r = 12;
            if(this.Extent.Width < 20 || this.Extent.Height < 20)
            {
                r = 8;
            }
            if(this.Extent.Width < 10 || this.Extent.Height < 10)
            {
                r = 3;
            }
            var g = new System.Windows.Media.PathGeometry();

            var p = new System.Windows.Point(0, 0);
            var segs = new System.Windows.Media.LineSegment[5];
            segs[0] = new System.Windows.Media.LineSegment(new System.Windows.Point(Extent.Width - r, 0), true);
            segs[1] = new System.Windows.Media.LineSegment(new System.Windows.Point(Extent.Width, r), true);
            segs[2] = new System.Windows.Media.LineSegment(new System.Windows.Point(Extent.Width, Extent.Height), true);
            segs[3] = new System.Windows.Media.LineSegment(new System.Windows.Point(0, Extent.Height), true);
            segs[4] = new System.Windows.Media.LineSegment(new System.Windows.Point(0, 0), true);

            var f = new System.Windows.Media.PathFigure(p, segs, true);
            g.Figures = new PathFigureCollection();
            g.Figures.Add(f);
            // Frozen, so the geometry can no longer change once assigned.
            g.Freeze();
            OutlineGeometry = g;
        }

        internal override void UpdateColors()
        {
            base.UpdateColors();
            CurrentForeground = ParentViewModel.StyleRepository.MemoForeground;
            CurrentBackground = ParentViewModel.StyleRepository.MemoBackground;
        }

        public override CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
        {
            // Without a relation type the link cannot be cut at all.
            if(linkViewModel?.RelationTypeVM == null)
            {
                return CutLinkStrategy.NotCuttable;
            }
            // Only links starting at this memo whose relation allows cutting are deleted; anything
            // else goes to the base rule.
            if(linkViewModel.Source == this && linkViewModel.RelationTypeVM.IsCuttable())
            {
                return CutLinkStrategy.DeleteLink;
            }
            return base.GetCutLinkStrategy(linkViewModel);
        }

        internal override Medium GetMedium()
        {
            return Memo.Medium;
        }

        public override bool IsPreviewSupported
        {
            get
            {
                return true;
            }
        }

        public override void LoadPreview()
        {
            this.IsPreviewVisible = true;
            // The area heights are computed before any early return, so the preview area is laid
            // out even when there is no medium or session.
            CalcualteAreaHeights();
            var medium = GetMedium();
            if(medium == null || this.Session == null)
            {
                return;
            }
            // The token cancels itself after 10000 ms, so a slow preview is abandoned after ten
            // seconds.
            PreviewCancelTokenSource = new CancellationTokenSource(10000);
            var bitmapSource = CreatePreviewAsync(medium, this.Session, PreviewCancelTokenSource.Token, true);
            // A task that is already canceled when returned needs no continuation.
            if(bitmapSource.IsCanceled)
            {
                return;
            }
            // On success the image is set, possibly to null, and the node layout and view
            // properties are recomputed.
            bitmapSource.ContinueOnCurrentThreadWith(t =>
            {
                if(!t.IsCanceled)
                {
                    PreviewImage = t.Result?.Bitmap;
                    this.ParentViewModel.ComputeNodeLayout(this);
                    this.ParentViewModel.UpdateViewProperties();
                }
            });
        }

        public override void UnloadPreview()
        {
            if(PreviewCancelTokenSource != null)
            {
                PreviewCancelTokenSource.Cancel();
            }
            PreviewImage = null;
            this.IsPreviewVisible = false;
            // Layout is recomputed with the preview removed, mirroring the load path.
            this.ParentViewModel.ComputeNodeLayout(this);
            this.ParentViewModel.UpdateViewProperties();
        }

        protected override void InformParentShowHidePreview()
        {
            ParentViewModel.UpdateIsShowPreviewProperty(Model.CoreModel.EntityType.Memo);
        }
        internal override void LoadIcon()
        {
            IconPath = RENVETIX.ElsaTia.ApplicationModules.Common.MemoIconConverter.GetImageName(new object[] { this.HasComments });
        }
        protected override void InformParentShowHideComment()
        {
            ParentViewModel.UpdateIsShowCommentProperty(Model.CoreModel.EntityType.Memo);
        }
        
        protected override void UpdateVirtualLinkViewModels(bool transitive)
        {
            if(ParentViewModel == null)
            {
                return;
            }
            UpdateVirtualLinkViewModels(ParentViewModel.MemoQuotationRelationViewModel, () =>
            {
                // Quotations from every layer of the memo become the quotation virtual links.
                return ((Memo)Entity).Layers.SelectMany(layer => layer.Quotations).ToArray();
            });
            // With transitive display on, the codes reached through those quotations are linked
            // too; otherwise any such code links are removed.
            if(transitive)
            {
                UpdateVirtualLinkViewModels(ParentViewModel.MemoCodeRelationViewModel, GetRelatedCodes);
            }
            else
            {
                RemoveVirtualLinkViewModels(ParentViewModel.MemoCodeRelationViewModel);
            }
        }

        private ISet<Tag> GetRelatedCodes()
        {
            // The shared set keeps each tag once even when several quotations lead to it.
            HashSet<Tag> tags = new HashSet<Tag>();
            foreach(Quotation quotation in ((Memo)Entity).Layers.SelectMany(layer => layer.Quotations))
            {
                quotation.IncomingSourceWhere(tags, l => l.Source is Tag, false);
            }
            return tags;
        }
    }
}
