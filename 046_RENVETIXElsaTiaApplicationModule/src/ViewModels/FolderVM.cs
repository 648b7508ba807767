/*
 * Shows a folder as a node in the network view editor, with a folder-shaped outline, an icon and
 * colours chosen by content type and theme, and density and groundedness bars from a
 * FolderFrequenciesVM built on the folder. The constructor subscribes to the folder's entry
 * collection, so adding or removing entries rebuilds the virtual links to the folder's entries and
 * related items. Unbind removes that subscription and disposes the frequency view model. Toggling
 * a bar sets the flag on the selected nodes, lays out the editor again and then grows or shrinks
 * each node's height to fit. The layout computed by ComputeNodeLayout is stored in
 * CurrentLayoutDefinition, and CheckNodeHeight and UpdateLayoutAndExtent read it later.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.ColorModel;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class FolderVM : NodeVM
    {
        #region fields
        /// <summary>
        /// Backing fields for the brushes assigned in UpdateColors. The properties raise a change
        /// notification only when a different brush instance is assigned, not when an equal-looking
        /// one is.
        /// </summary>
        private Brush _BackgroundBrush;
        private Brush _BorderBrush;
        private Brush _IconBrush;
        #endregion
        #region properties

        /// <summary>
        /// Set once in the constructor from Entity, and null when the node's entity is not a
        /// Folder.
        /// </summary>
        public Folder Folder { get; }

        /// <summary>
        /// LoadIcon and UpdateVirtualLinkViewModels branch on this value.
        /// </summary>
        public EntityType ContentType => Folder.ContentType;

        public Brush BackgroundBrush { get => _BackgroundBrush; set { if (!ReferenceEquals(_BackgroundBrush, value)) { _BackgroundBrush = value; OnPropertyChanged(nameof(BackgroundBrush)); } } }
        public Brush BorderBrush { get => _BorderBrush; set { if (!ReferenceEquals(_BorderBrush, value)) { _BorderBrush = value; OnPropertyChanged(nameof(BorderBrush)); } } }
        public Brush IconBrush { get => _IconBrush; set { if (!ReferenceEquals(_IconBrush, value)) { _IconBrush = value; OnPropertyChanged(nameof(IconBrush)); } } }
        #endregion

        #region constructors and destructors

        internal FolderVM(
            EditorVM parentViewModel,
            NetworkViewNode networkViewNode,
            NodeAppearance appearance)
          : base(parentViewModel, networkViewNode, appearance)
        {
            // The as cast yields null instead of throwing when the entity is not a Folder.
            Folder = Entity as Folder;
            // The folder itself is passed as the frequency model. Bar visibility starts from the
            // flags stored on the network view node.
            Frequencies = new FolderFrequenciesVM(Folder, ParentViewModel.Session.Project)
                {
                    HasGroundedness = networkViewNode.ShowGroundedness,
                    HasDensity = networkViewNode.ShowDensity
                };
            // The subscription is made only when entries exist; Unbind removes it under the same
            // check.
            if (Folder?.Entries != null)
            {
                Folder.Entries.CollectionChanged += Entries_CollectionChanged;
            }
            ToggleGroundednessCommand = new GenericCommand<bool>(ToggleGroundednessCommand_Execute);
            ToggleDensityCommand = new GenericCommand<bool>(ToggleDensityCommand_Execute);
        }

        #endregion

        #region methods

        #region public methods

        /// <summary>
        /// A null link, or one without a relation type view model, cannot be cut. A link whose
        /// target is one of the folder's entries is cut by reparenting. All other links use the
        /// base rule.
        /// </summary>
        public override CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
        {
            return
                linkViewModel?.RelationTypeVM == null
                    ? CutLinkStrategy.NotCuttable
                    : Folder?.Entries != null && Folder.Entries.Contains(linkViewModel.Target.Entity)
                        ? CutLinkStrategy.Reparent
                        : base.GetCutLinkStrategy(linkViewModel);
        }

        public override async Task LoadDetails()
        {
            // ConfigureAwait(true) resumes on the captured context, so the details view model
            // below is built on the thread that started the call.
            await base.LoadDetails().ConfigureAwait(true);
            var folderDetailsVM = new FolderDetailsVM(Folder, OpenCommand);
            folderDetailsVM.HasComments = Folder.HasComments;
            folderDetailsVM.CommentText = CommentText;
            folderDetailsVM.Title = Folder.Name;
            // Assigned only after the details are filled in, so whoever reads DetailsViewModel
            // never sees a half-filled object.
            DetailsViewModel = folderDetailsVM;
        }

        #endregion
        #region internal methods

        internal override void RemoveChildren(WorkUnit workUnit, Entity[] children)
        {
            base.RemoveChildren(workUnit, children);
            // After the base removal, the children are passed to MoveEntitiesToFolderAction in the
            // same work unit. The action runs only if IsValid accepts it for that unit; otherwise
            // nothing more happens.
            var action = new MoveEntitiesToFolderAction(Session, children);

            if(action.IsValid(workUnit))
            {
                action.Execute(workUnit);
            }

        }
      
        #endregion

        #region protected methods

        protected override void OpenCommand_Execute()
        {
           
        }
        #endregion

        #region event handlers
        public GenericCommand<bool> ToggleGroundednessCommand { get; }
        private void ToggleGroundednessCommand_Execute(bool isChecked)
        {
            var isGroundednessShown = isChecked;
            // Acts on every selected node that has a frequency view model, not only on this node.
            // The query is lazy, so each loop below runs it again.
            var selectedNodeVM = ParentViewModel.GetSelectedNodeViewModels().Where(vm => vm.Frequencies != null);

            foreach(var nodeVM in selectedNodeVM)
            {
                nodeVM.Frequencies.HasGroundedness = isGroundednessShown;
            }

            // The whole editor is laid out once, after all flags are set and before any node
            // height is adjusted.
            ParentViewModel.ComputeNodeLayout();

            foreach(var nodeVM in selectedNodeVM)
            {
                // Showing a bar may need more room, so the height is rebuilt from its parts.
                // Hiding one lets the height shrink to the laid-out height.
                if (isGroundednessShown)
                {
                    nodeVM.CheckNodeHeight();
                }
                else
                {
                    nodeVM.UpdateLayoutAndExtent();
                }

            }


            // Node bounds are saved after the heights change, so the saved model holds the
            // adjusted sizes.
            ParentViewModel.SaveModelBoundsFromSelection();
            ParentViewModel.UpdateIsDensityProperty();
        }
        public GenericCommand<bool> ToggleDensityCommand { get; }
        private void ToggleDensityCommand_Execute(bool isChecked)
        {
            var isDensityShown = isChecked;
            // Same sequence as the groundedness toggle, driven by the density flag.
            var selectedNodeVM = ParentViewModel.GetSelectedNodeViewModels().Where(vm => vm.Frequencies != null);

            foreach (var nodeVM in selectedNodeVM)
            {
                nodeVM.Frequencies.HasDensity = isDensityShown;
            }

            ParentViewModel.ComputeNodeLayout();

            foreach(var nodeVM in selectedNodeVM)
            {
                if (isDensityShown)
                {
                    nodeVM.CheckNodeHeight();
                }
                else
                {
                    nodeVM.UpdateLayoutAndExtent();
                }

            }


            ParentViewModel.SaveModelBoundsFromSelection();
            ParentViewModel.UpdateIsDensityProperty();
        }

        protected override void InformParentShowHideComment()
        {
            ParentViewModel.UpdateIsShowCommentProperty(EntityType.Folder);
        }

        private void Entries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(ParentViewModel == null)
            {
                return;
            }

            // When the event arrives on another thread, the rebuild is queued on this object's
            // dispatcher. It then reads IsVirtualLinkDisplayEnabled at the moment it runs.
            if (Dispatcher.CheckAccess())
            {
                UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
            }
            else
            {
                Dispatcher.BeginInvoke((Action)(() => UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled)));
            }
        }
        #endregion
        #region private methods


        protected override void UpdateOutlineGeometry()
        {
            // A near-zero extent leaves the previous outline in place.
            if (Extent.Width < 0.001D || Extent.Height < 0.001D)
            {
                return;
            }

            double height = Extent.Height;

            double width = Extent.Width;

            // cornerRadius rounds every corner. waistHeight is how far the top edge right of the
            // tab drops below the tab.
            const double cornerRadius = 4D;

            const double waistHeight = 6D;

            // Distance from left edge to the start of the sloped part.

            double startSlopeX = 50d;

            // Left Edge of the top part of the folder.

            double endSlopeX = (startSlopeX + 10).AtMost(width);

            // No top part of folder, if folder width is too small.

            if (width - endSlopeX < 13)
            {
                // When fewer than 13 units remain right of the slope, the tab is moved from the
                // width. For width 70, endSlopeX is 60 and leaves 10, so startSlopeX becomes 70 -
                // 50 + 28 = 48 and endSlopeX becomes 58.
                startSlopeX = ((width - startSlopeX + 28).AtLeast(1));
                endSlopeX = startSlopeX + 10;
            }


            // Nodes narrower than 27 units get a plain rounded rectangle instead of the folder
            // shape.
            if (width < 27)
            {
                var rectGeometry = new RectangleGeometry(new Rect(Extent), cornerRadius, cornerRadius);
                // A frozen geometry cannot be changed afterwards, which lets WPF share it and skip
                // change tracking.
                rectGeometry.Freeze();
                OutlineGeometry = rectGeometry;
            }
            else
            {
                // Segments run clockwise from the figure start at (cornerRadius, 0): along the
                // tab, down the slope to waistHeight, right, down, along the bottom, up the left
                // side and back. Segments whose control point equals their end point draw straight
                // lines.
                var segments = new List<PathSegment>();
                //top-left corner:

                segments.Add(new QuadraticBezierSegment(new Point(startSlopeX, 0), new Point(startSlopeX, 0), true));

                // slope to top part:

                segments.Add(new QuadraticBezierSegment(new Point(startSlopeX + cornerRadius, 0), new Point(endSlopeX, cornerRadius), true));

                // top part:

                segments.Add(new QuadraticBezierSegment(new Point(endSlopeX + cornerRadius, waistHeight), new Point(endSlopeX + cornerRadius + cornerRadius, waistHeight), true));

                // top right corner

                segments.Add(new QuadraticBezierSegment(new Point(width - cornerRadius, waistHeight), new Point(width - cornerRadius, waistHeight), true));

                // Rounds the corner where the lowered top edge meets the right side.
                segments.Add(new QuadraticBezierSegment(new Point(width, waistHeight), new Point(width, waistHeight + cornerRadius), true));

                segments.Add(new QuadraticBezierSegment(new Point(width, height - cornerRadius), new Point(width, height - cornerRadius), true));

                // bottom right corner

                segments.Add(new QuadraticBezierSegment(new Point(width, height), new Point(width - cornerRadius, height), true));

                // Runs the bottom edge from the bottom-right corner to just past the bottom-left
                // corner.
                segments.Add(new QuadraticBezierSegment(new Point(0, height), new Point(cornerRadius, height), true));


                // bottom-left corner:

                segments.Add(new QuadraticBezierSegment(new Point(0, height), new Point(0, height - cornerRadius), true));

                // Runs up the left side, up to the start of the top-left corner.
                segments.Add(new QuadraticBezierSegment(new Point(0, height - cornerRadius), new Point(0, cornerRadius), true));

                // Rounds the top-left corner back to the figure's start point.
                segments.Add(new QuadraticBezierSegment(new Point(0, 0), new Point(cornerRadius, 0), true));

                // The closed flag joins the last point to the start point.
                var folderFigure = new PathFigure(new Point(cornerRadius, 0), segments, true);

                var folderPathGeometry = new PathGeometry(new List<PathFigure>(1) { folderFigure });
                folderPathGeometry.Freeze();

                OutlineGeometry = folderPathGeometry;

            }

        }

        /// <summary>
        /// Each case gives the base method a delegate that produces the targets of the virtual
        /// folder-entry links, so the sequence is built only when that delegate is invoked.
        /// </summary>
        protected override void UpdateVirtualLinkViewModels(bool transitive)
        {
            if (ParentViewModel == null || Folder?.Entries == null)
            {
                return;
            }

            switch (Folder.ContentType)
            {
                case EntityType.Document:
                    {
                        UpdateVirtualLinkViewModels(ParentViewModel.FolderEntryRelationViewModel,
                            () => Folder.Entries.Concat(Folder.CollectNeighbors(NeighborhoodOption.InheritedToQuotations)));
                        break;
                    }
                case EntityType.Code:
                    {
                        // Code folders link to their entries, to the children of entries that are
                        // tags with CodeGroup effective type, and to recursive and classification
                        // neighbours. Concat keeps duplicates.
                        UpdateVirtualLinkViewModels(ParentViewModel.FolderEntryRelationViewModel,
                            () => Folder.Entries
                                .Concat(Folder.Entries.OfType<Tag>().Where(t => t.EffectiveType == EffectiveType.CodeGroup)
                                    .SelectMany(t => t.Children))
                                .Concat(Folder.CollectNeighbors(NeighborhoodOption.Recursive))
                                .Concat(Folder .CollectNeighbors(NeighborhoodOption.IsClassification)));
                        break;
                    }
                case EntityType.Memo:
                    {
                        UpdateVirtualLinkViewModels(ParentViewModel.FolderEntryRelationViewModel,
                            () => Folder.Entries.Concat(Folder.CollectNeighbors(NeighborhoodOption.InheritedToQuotations)));
                        break;
                    }
                default:
                    {
                        // Other content types link to the direct entries only.
                        UpdateVirtualLinkViewModels(ParentViewModel.FolderEntryRelationViewModel,
                            () => Folder.Entries);
                        break;
                    }

            }

        }
        #endregion

        internal override void Unbind()
        {
            if (Folder?.Entries != null)
            {
                // Removing the handler stops entry changes from reaching this unbound node.
                Folder.Entries.CollectionChanged -= Entries_CollectionChanged;
            }
            // Disposing the frequency view model clears its model and project subscriptions.
            Frequencies?.Dispose();
            base.Unbind();
        }
        
        internal override void UpdateColors()
        {
            base.UpdateColors();
            if (ColorThemeManager.Current.IsDarkTheme)
            {
                // In the dark theme, the brushes are derived from black lightened by different
                // amounts; the light theme takes its background from the style repository.
                BackgroundBrush = new SolidColorBrush(Colors.Black.Lighter(0.25f));
                BorderBrush = new SolidColorBrush(Colors.Black.Lighter(0.4f));
                IconBrush = Brushes.White;
            }
            else
            {
                BackgroundBrush = ParentViewModel.StyleRepository.NetworkViewEditorBackground;
                BorderBrush = new SolidColorBrush(Colors.Black.Lighter(0.8f));
                IconBrush = Brushes.Black;
            }

            if (Frequencies != null)
            {
                // The bars use the icon brush, so they follow the theme choice made above.
                Frequencies.BarBrush = IconBrush;
                Frequencies.TextBrush = ParentViewModel.StyleRepository.FrequencyIconForeground;
                Frequencies.FrequencyIconForeground = ParentViewModel.StyleRepository.FrequencyIconForeground;
                Frequencies.BarBackgroundBrush = ParentViewModel.StyleRepository.FrequencyBarBackground;
            }
        }

        protected override void UpdateShowDensity()
        {
            // Follows the flag stored on the network view node and lays out only this node.
            // Nothing happens when there is no frequency view model.
            if (Frequencies is { } frequencies)
            {
                frequencies.HasDensity = NetworkViewNode.ShowDensity;
                ParentViewModel.ComputeNodeLayout(this);
                ParentViewModel.UpdateViewProperties();
            }
        }

        protected override void UpdateShowGroundedness()
        {
            if (Frequencies is { } frequencies)
            {
                frequencies.HasGroundedness = NetworkViewNode.ShowGroundedness;
                ParentViewModel.ComputeNodeLayout(this);
                ParentViewModel.UpdateViewProperties();
            }
        }

        /// <summary>
        /// Computes the layout from the default size and clamps the result to the default width and
        /// height. The Size is built as (width, height), in that order.
        /// </summary>
        internal override void ComputeNodeLayout()
        {
            // The default size is stored as the current extent before the parts are measured, so
            // any part that reads CurrentExtent sees the default size.
            CurrentExtent = new Size(EditorVM.DefaultNodeWidth, EditorVM.DefaultNodeHeight);
            var layoutDefinition = new NodeLayoutDefinition();


            ComputeTitleExtent(layoutDefinition);
            ComputeFrequencyExtent(layoutDefinition);
            ComputeCommentExtent(layoutDefinition);

            // Kept for UpdateLayoutAndExtent and CheckNodeHeight, which size the node from it
            // later.
            CurrentLayoutDefinition = layoutDefinition;

            SetAreaHeights(layoutDefinition.PreviewHeight, layoutDefinition.CommentHeight);


            var newWidth = layoutDefinition.NodeWidth;
            var newHeight = layoutDefinition.NodeHight;



            UpdateExtent(newWidth.AtMost(EditorVM.DefaultNodeWidth), newHeight.AtMost(EditorVM.DefaultNodeHeight));

        }

        /// <summary>
        /// Same measuring sequence against a given size, but nothing is clamped and the extent is
        /// not changed; only the area heights are updated.
        /// </summary>
        internal override void ComputeNodeLayout(double width, double height)
        {
            CurrentExtent = new Size(width, height);
            var layoutDefinition = new NodeLayoutDefinition();

            ComputeTitleExtent(layoutDefinition);
            ComputeFrequencyExtent(layoutDefinition);
            ComputeCommentExtent(layoutDefinition);

            CurrentLayoutDefinition = layoutDefinition;

            SetAreaHeights(layoutDefinition);
        }




        internal override void UpdateLayoutAndExtent()
        {


            // Only nodes whose size was set by the user are adjusted here.
            if (!HasUserExtent)
            {
                return;
            }

            // With comment, density and groundedness all visible, no area is hidden, so the user's
            // size is kept.
            if (IsCommentVisible && Frequencies.HasDensity && Frequencies.HasGroundedness)
            {
                return;
            }

            // The height can shrink to the laid-out height but never grows. A current height of
            // 200 with a layout of 150 gives 150; a layout of 250 keeps 200. The width is
            // unchanged.
            Extent = new Size(CurrentExtent.Width, CurrentLayoutDefinition.NodeHight.AtMost(CurrentExtent.Height));
            // The new bounds are saved before the node layout is applied.
            ParentViewModel.SaveModelBounds(new List<NodeVM>() { this });

            ParentViewModel.SetNodeLayout(this);

        }

        internal override void CheckNodeHeight()
        {
            if (!HasUserExtent)
            {
                return;
            }



            // The height is built from its parts: the title plus 24 units of padding.
            double heightDifference = CurrentLayoutDefinition.TitleHeight + 24;

            if (Frequencies.HasDensity || Frequencies.HasGroundedness)
            {
                // Any shown bar adds the frequency area plus 12 units of padding.
                heightDifference += CurrentLayoutDefinition.FrequencyHeight + 12;
            }
            


            if (IsCommentVisible)
            {
                if (HasComments)
                {

                    // Room left for the comment under the default height, after the parts so far
                    // and the comment's own 12 units of padding.
                    var restLayoutDefinitionToFit = EditorVM.DefaultNodeHeight - heightDifference - 12; 


                // With a title of 20 and a frequency area of 16, the height so far is 72; if
                // DefaultNodeHeight were 200, the rest would be 116. A comment 100 high then gives
                // 184, while one 120 high sets the height to 200. A visible but empty comment adds
                // nothing.
                if (CurrentLayoutDefinition.CommentHeight < restLayoutDefinitionToFit)
                {
                    heightDifference += CurrentLayoutDefinition.CommentHeight + 12;
                } else
                    {
                        heightDifference = EditorVM.DefaultNodeHeight;
                    }
                }

            }

            // Only the height changes; the width stays at the current extent's width.
            Extent = new Size(CurrentExtent.Width, heightDifference);
            ParentViewModel.SaveModelBounds(new List<NodeVM>() { this });

            ParentViewModel.SetNodeLayout(this);

        }

        internal override void LoadIcon()
        {
            // Picks a pack URI for the folder icon by content type. Types not listed get the
            // generic folder image.
            switch (ContentType)
            {
                case EntityType.Document:
                    {
                        IconPath = "/RENVETIX.ElsaTia.UI.Resources;component/Graphics/Images/Dark/DocumentFolder.png";
                        break;
                    }
                case EntityType.Code:
                    {
                        IconPath = "/RENVETIX.ElsaTia.UI.Resources;component/Graphics/Images/Dark/CodeFolder.png";
                        break;
                    }
                case EntityType.Memo:
                    {
                        IconPath = "/RENVETIX.ElsaTia.UI.Resources;component/Graphics/Images/Dark/MemoFolder.png";
                        break;
                    }
                case EntityType.Network:
                    {
                        IconPath = "/RENVETIX.ElsaTia.UI.Resources;component/Graphics/Images/Dark/NetworkFolder.png";
                        break;
                    }
                default:
                    {
                        IconPath = "/RENVETIX.ElsaTia.UI.Resources;component/Graphics/Images/Dark/Folder.png";
                        break;
                    }
            }
        }

        protected virtual void ComputeFrequencyExtent(NodeLayoutDefinition layoutDefinition)
        {
            // Both bars take 2 * 16 + 2 = 34 units, one bar takes 16, and no bar takes 0.
            double height = 0;

            if ((Frequencies.HasDensity) && (Frequencies.HasGroundedness))
            {
                height += 2 * 16 + 2;
            }
            else if (Frequencies.HasDensity)
            {
                height += 16;
            }
            else if (Frequencies.HasGroundedness)
            {
                height += 16;

            }

            layoutDefinition.FrequencyHeight = height;

            // The frequency width is set only when a bar is shown; otherwise it keeps the value
            // NodeLayoutDefinition starts with.
            if (Frequencies.HasDensity || Frequencies.HasGroundedness)
            {
                layoutDefinition.FrequencyWidth = EditorVM.DefaultNodeWidth;
            }
        }

        #endregion

    }

}
