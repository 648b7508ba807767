/*
 * Converts geometry and colors between WPF and the model, and finds yWorks graph items by what
 * their Tag holds. Conversions to the model round to whole numbers. Every lookup scans all nodes
 * or edges and compares Tag by reference, returning the first match or null.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonRgbColorValue = RENVETIX.ElsaTia.Common.RgbColorValue;
using WindowsColor = System.Windows.Media.Color;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
  internal static class Extensions
  {
    /// <summary>
    /// True when the view model is one of those chosen for removal; a graph item without a view
    /// model (null) never is.
    /// </summary>
    public static bool HasBeenChosenForRemoval<T>(this T self, HashSet<T> removeSet) where T : class
    {
      return self != null && removeSet != null && removeSet.Contains(self);
    }

    public static CommonRgbColorValue ToRgbColorValue(this WindowsColor c)
    {
      // Alpha is dropped; only red, green and blue carry over.
      return CommonRgbColorValue.FromRgb(c.R, c.G, c.B);
    }

    public static Point ToGui(this Model.Geometry.Point self)
    {
      return new Point(self.X, self.Y);
    }

    public static Size ToGui(this Model.Geometry.Size self)
    {
      return new Size(self.Width, self.Height);
    }

    public static Model.Geometry.Point ToModel(this Point self)
    {
      // Math.Round uses banker's rounding by default: 2.5 becomes 2 and 3.5 becomes 4.
      return new Model.Geometry.Point((int)Math.Round(self.X), (int)Math.Round(self.Y));
    }

    public static Model.Geometry.Size ToModel(this Size self)
    {
      return new Model.Geometry.Size((int)Math.Round(self.Width), (int)Math.Round(self.Height));
    }

    public static TItem GetValueOrNull<TKey, TItem>(this Dictionary<TKey,TItem> self, TKey key)
    {
      self.RequiresNotNull(nameof(self));

      TItem result;
      // A missing key leaves result at default(TItem), which is null for reference types and 0 for
      // int.
      self.TryGetValue(key, out result);
      return result;
    }

    public static yWorks.Graph.INode GetNode(this IGraph self, NodeVM node)
    {
      self.RequiresNotNull(nameof(self));

      // Tag is typed object here, so == is reference identity, not value equality.
      return self.Nodes.FirstOrDefault((graphNode) => graphNode.Tag == node);
    }

    public static yWorks.Graph.INode GetNode(this IGraph self, Entity entity)
    {
      self.RequiresNotNull(nameof(self));

      return self.Nodes.FirstOrDefault((graphNode) =>
      {
        // Nodes whose Tag is not a NodeVM are skipped rather than failing the cast.
        var nodeVM = graphNode.Tag as NodeVM;
        return nodeVM != null && nodeVM.Entity == entity;
      });
    }

    public static yWorks.Graph.IEdge GetEdge(this IGraph self, Link link)
    {
      self.RequiresNotNull(nameof(self));

      return self.Edges.FirstOrDefault((edge) => edge.Tag == link);
    }

    public static yWorks.Graph.IEdge GetEdge(this IGraph self, LinkVM linkVm)
    {
      self.RequiresNotNull(nameof(self));

      return self.Edges.FirstOrDefault((edge) => edge.Tag == linkVm);
    }

    public static NodeVM GetNetworkViewNodeVM(this yWorks.Graph.INode self)
    {
      self.RequiresNotNull(nameof(self));

      return self.Tag as NodeVM;
    }

    public static void SyncPosAndSize(this yWorks.Graph.INode self)
    {
      self.RequiresNotNull(nameof(self));

      // A hard cast, so a Tag that is not a NodeVM throws instead of being skipped.
      var node = (NodeVM)self.Tag;
      // These casts truncate rather than round as ToModel does, so 10.7 becomes 10; the size is
      // not written at all.
      var location = new Model.Geometry.Point((int)self.Layout.X, (int)self.Layout.Y);


      // Assigns only on change, so an unmoved node sees no write.
      if (node.NetworkViewNode.Position != location)
        node.NetworkViewNode.Position = location;
    }

    public static Entity GetEntity(this yWorks.Graph.INode self)
    {
      self.RequiresNotNull(nameof(self));

      var nodeVM = self.Tag as NodeVM;
      // Returns null both for a non-NodeVM Tag and for a NodeVM without an Entity.
      return nodeVM?.Entity;
    }

    public static Link GetLink(this IEdge self)
    {
      self.RequiresNotNull(nameof(self));

      return self.Tag as Link;
    }
  }
}
