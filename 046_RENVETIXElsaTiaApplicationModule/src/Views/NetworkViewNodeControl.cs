/*
 * A yWorks node control that binds to its node's view model. After base initialization it sets
 * DataContext to the node's Tag cast to NodeVM, which is null when the Tag is of another type.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
   [ExcludeFromCodeCoverage]
   public class NetworkViewNodeControl : NodeControl
   {
      public NetworkViewNodeControl():base()
      {

      }

      public override void InitializeFrom(IRenderContext ctx, INode node, NodeControlNodeStyle style)
      {
         base.InitializeFrom(ctx, node, style);

         var viewModel = node.Tag as NodeVM;

         DataContext = viewModel;
      }
   }
}
