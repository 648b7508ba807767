/*
 * Builds a WPF Geometry outline for a graph node: a rectangle of the node's size with its
 * upper-right corner cut off. Values that are not nodes give DependencyProperty.UnsetValue.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.Generic;
using yWorks.Geometry;
using yWorks.Graph;
using Point = System.Windows.Point;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    [ValueConversion(typeof(INode), typeof(Geometry))]
    public class NodeGeometryConverter : IValueConverter
    {
        #region IValueConverter Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var node = value as INode;
            if (node == null) return DependencyProperty.UnsetValue;

            // The switch has only a default branch, so the tag never changes the result.
            switch (node.Tag)
            {
                default:
                    return GetMemoGeometry(node);
            }
        }

        private Geometry GetMemoGeometry(INode node)
        {
            // Distance the cut removes along the top and right edges.
            const double radius = 5;

            var width = node.Layout.Width;
            var height = node.Layout.Height;

            var nodeGeometry = new GeometryGroup();

            // cut corner upper right
            var pathSegments = new List<PathSegment>();
            // Points are in node-local coordinates starting at (0,0), not at the layout's
            // position. Example: a 60 by 40 node gives (0,0), (55,0), (60,5), (60,40) and (0,40),
            // then closes back to the start.
            pathSegments.Add(new LineSegment(new Point(width - radius, 0), true));
            pathSegments.Add(new LineSegment(new Point(width, radius), true));
            pathSegments.Add(new LineSegment(new Point(width, height), true));
            pathSegments.Add(new LineSegment(new Point(0, height), true));
            pathSegments.Add(new LineSegment(new Point(0, 0), true));

            var pathGeometry = new PathGeometry(new[] { new PathFigure(new Point(0, 0), pathSegments, true) });
            nodeGeometry.Children.Add(pathGeometry);

            return nodeGeometry;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
