/*
 * A node style that draws each graph node with a new NetworkViewNodeControl. The WPF style that
 * GetStyle returns for the node is applied only when it is non-null; otherwise the control keeps
 * its default style.
 */
using System.Diagnostics.CodeAnalysis;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
   [ExcludeFromCodeCoverage]
   public class NetworkViewNodeControlNodeStyle : NodeControlNodeStyle
   {
      /// <inheritdoc />
      public override NodeControl CreateControl(IRenderContext ctx, INode node)
      {
         var network = new NetworkViewNodeControl();
         var dictValue = GetStyle(ctx, node);
         if (dictValue != null)
         {
            network.Style = dictValue;
         }
         
         return network;
      }
   }
}
