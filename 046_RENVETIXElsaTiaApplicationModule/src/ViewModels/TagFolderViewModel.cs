/*
 * Draws a code node as a folder: UpdateOutlineGeometry builds a closed path with a tab at the top
 * left and rounded corners, or a plain rounded rectangle when the node is narrow. The node
 * reserves no height for frequencies, and its details panel shows the code's name as title.
 * CheckNodeHeight resizes a user-sized node to fit the title and, when shown, the comment, then
 * saves the bounds and re-lays out the node.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class TagFolderViewModel : CodeVM
    {
        internal TagFolderViewModel(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance)
            : base(parentViewModel, networkViewNode, appearance)
        {
        }

        protected override void UpdateOutlineGeometry()
        {
            // A near-zero extent leaves the previous outline in place.
            if (Extent.Width < 0.001 || Extent.Height < 0.001)
            {
                return;
            }

            var eHeight = this.Extent.Height;
            var eWidth = this.Extent.Width;
            // Corner radius 4, tab step 6 down, and a tab 50 wide whose sloped end reaches x =
            // width.
            var radius = 4d;
            var notchHeight = 6d;
            var notchWidth = 50d;
            double width = System.MathExtensions.AtMost(notchWidth + 10, eWidth);
            // When fewer than 13 units would remain right of the tab, the tab width is recomputed
            // from the node width, and width follows at 10 more.
            if (eWidth - width < 13)
            {
                notchWidth = System.MathExtensions.AtLeast(eWidth - notchWidth + 28.0, 1.0);
                width = notchWidth + 10.0;
            }

            // Nodes narrower than 27 units get a rounded rectangle instead of the folder shape.
            if (eWidth < 27)
            {
                var rectangleGeometry = new RectangleGeometry(new Rect(Extent), radius, radius);
                rectangleGeometry.Freeze();
                OutlineGeometry = rectangleGeometry;
                return;
            }

            // Starting at (radius, 0), the path runs along the top to the tab end, curves down by
            // notchHeight, then follows the right side, bottom and left side back up, with
            // radius-sized curves at each corner.
            var segments = new List<PathSegment>
            {
                new QuadraticBezierSegment(new Point(notchWidth, 0.0), new Point(notchWidth, 0.0), isStroked: true),
                new QuadraticBezierSegment(new Point(notchWidth + radius, 0.0), new Point(width, radius), isStroked: true),
                new QuadraticBezierSegment(new Point(width + radius, notchHeight), new Point(width + radius + radius, notchHeight), isStroked: true),
                new QuadraticBezierSegment(new Point(eWidth - radius, notchHeight), new Point(eWidth - radius, notchHeight), isStroked: true),
                new QuadraticBezierSegment(new Point(eWidth, notchHeight), new Point(eWidth, notchHeight + radius), isStroked: true),
                new QuadraticBezierSegment(new Point(eWidth, eHeight - radius), new Point(eWidth, eHeight - radius), isStroked: true),
                new QuadraticBezierSegment(new Point(eWidth, eHeight), new Point(eWidth - radius, eHeight), isStroked: true),
                new QuadraticBezierSegment(new Point(0.0, eHeight), new Point(radius, eHeight), isStroked: true),
                new QuadraticBezierSegment(new Point(0.0, eHeight), new Point(0.0, eHeight - radius), isStroked: true),
                new QuadraticBezierSegment(new Point(0.0, eHeight - radius), new Point(0.0, radius), isStroked: true),
                new QuadraticBezierSegment(new Point(0.0, 0.0), new Point(radius, 0.0), isStroked: true)
            };
            PathFigure item = new PathFigure(new Point(radius, 0.0), segments, closed: true);
            PathGeometry pathGeometry = new PathGeometry(new List<PathFigure> { item });
            // Freezing makes the geometry read-only so it can be shared with the rendering side.
            pathGeometry.Freeze();
            OutlineGeometry = pathGeometry;
        }

        public override async Task LoadDetails()
        {
            await base.LoadDetails().ConfigureAwait(true); // needed for updated language strings
            // The details take the code's own name as title rather than the node label.
            var detailsViewModel = new TagFolderDetailsVM(Code, OpenCommand);
            detailsViewModel.HasComments = Code.HasComments;
            detailsViewModel.CommentText = CommentText;
            detailsViewModel.Title = Code.Name;
            DetailsViewModel = detailsViewModel;
        }

        protected override void ComputeFrequencyExtent(NodeLayoutDefinition layoutDefinition)
        {
            // Tag folders reserve no height for frequencies, but the width stays the default node
            // width.
            layoutDefinition.FrequencyHeight = 0;
            layoutDefinition.FrequencyWidth = EditorVM.DefaultNodeWidth;
        }

        /// <summary>
        /// Applies only to nodes the user has sized. Automatically laid-out nodes return at once.
        /// </summary>
        internal override void CheckNodeHeight()
        {
            if (!HasUserExtent)
            {
                return;
            }

            // Base height is the title plus 24. A visible comment adds its height plus 12 if it
            // fits; otherwise the height becomes DefaultNodeHeight. A title of 20 with a comment
            // of 60 gives 44 + 72 = 116, provided 60 < DefaultNodeHeight − 56.
            double height = CurrentLayoutDefinition.TitleHeight + 24;
            if (IsCommentVisible && HasComments)
            {
                double maxHeight = EditorVM.DefaultNodeHeight - height - 12;
                if (CurrentLayoutDefinition.CommentHeight < maxHeight)
                {
                    height += CurrentLayoutDefinition.CommentHeight + 12;
                }
                else
                {
                    height = EditorVM.DefaultNodeHeight;
                }
            }

            // The width is kept and only the height changes. The new bounds are saved to the model
            // before the parent re-lays out the node.
            Extent = new System.Windows.Size(this.CurrentExtent.Width, height);
            ParentViewModel.SaveModelBounds(new List<NodeVM> { this });
            ParentViewModel.SetNodeLayout(this);
        }
    }
}
