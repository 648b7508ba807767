/*
 * Draws query term nodes in a yWorks graph as WPF node controls whose data context is the view
 * model stored in the node's tag, and hands their drag-enter, drag-over and drop events to that
 * view model. The style class creates a new control for each node and applies a style from
 * GetStyle when one is found; yWorks then calls InitializeFrom, which binds the data context and
 * attaches the drag handlers.
 */
using System.Windows;

using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Geometry;

using RENVETIX.ElsaTia.ApplicationModules.QueryEditors;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.Controls;
using yWorks.Graph.Model;
using yWorks.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Node control for a term component. Uses the node's view model as data context and forwards drag and drop events to it.
    /// </summary>
    public class TermComponentNodeControl : NodeControl 
    {
        public TermComponentNodeControl()
            : base()
        {
        }

        /// <summary>
        /// Expects node.Tag to be a ViewModelBase; otherwise the data context is null, and the
        /// handlers below cast and call through it.
        /// </summary>
        public override void InitializeFrom(IRenderContext ctx, INode node, NodeControlNodeStyle style)
        {
            base.InitializeFrom(ctx, node, style);

            var vm = node.Tag as ViewModelBase;

            this.DataContext = vm;

            this.DragEnter += OnDragEnter;
            this.DragOver += OnDragOver;
            this.Drop += OnDrop;
            // Without AllowDrop, WPF would not raise the drag events subscribed above on this
            // control.
            this.AllowDrop = true;
        }

        /// <summary>
        /// Each handler passes the event arguments unchanged, so the view model decides effects and
        /// handling.
        /// </summary>
        private void OnDrop( object sender, DragEventArgs e )
        {
            ( (ViewModelBase)this.DataContext ).OnDrop( e );
        }

        private void OnDragOver( object sender, DragEventArgs e )
        {
            ( (ViewModelBase)this.DataContext ).OnDragOver( e );
        }

        private void OnDragEnter( object sender, DragEventArgs e )
        {
            ( (ViewModelBase)this.DataContext ).OnDragEnter( e );
        }
    }

    /// <summary>
    /// Style class for <see cref="TermComponentNodeControl"/> to use it as style for a node.
    /// </summary>
    public class TermComponentNodeControlNodeControlStyle : NodeControlNodeStyle
    {
        /// <summary>
        /// Builds a new control per call; when GetStyle returns null the control keeps its default
        /// style.
        /// </summary>
        public override NodeControl CreateControl(IRenderContext context, INode node)
        {
            var nodeControl = new TermComponentNodeControl();
            var style = GetStyle(context, node);
            if (style != null)
            {
                nodeControl.Style = style;
            }
            return nodeControl;
        }
        /// <summary>
        /// Adds nothing to the base calculation.
        /// </summary>
        public override SizeD GetPreferredSize(IRenderContext context, INode node)
        {
            return base.GetPreferredSize(context, node);
        }
    }
}
