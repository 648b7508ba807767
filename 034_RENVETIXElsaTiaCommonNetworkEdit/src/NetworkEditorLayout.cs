/*
 * Turns a set of sized node ids and id pairs into MSAGL geometry graphs, lays them out or routes
 * their edges, and flattens the resulting curves into point lists. ApplyLayout and ApplyRouting
 * each build a fresh GeometryGraph, with every node a rectangle tagged by its id, and hand it to
 * private overloads that pick MSAGL settings from the enums. The hierarchical layouts finish with
 * the same rectilinear routing that ApplyRouting uses, when the graph has edges. The static
 * GetPathPoints helpers then turn each edge curve into its start point followed by the later
 * points, segment by segment.
 */
using Microsoft.Msagl.Core.Geometry.Curves;
using Microsoft.Msagl.Core.Layout;
using Microsoft.Msagl.Core.Routing;
using Microsoft.Msagl.Layout.Layered;
using Microsoft.Msagl.Layout.MDS;
using Microsoft.Msagl.Miscellaneous;
using Microsoft.Msagl.Routing.Rectilinear;
using RENVETIX.ElsaTia.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.NetworkEditor
{
    /// <summary>
    /// Only Circular and the four Hierarchical values move nodes; every other value, Orthogonal and
    /// the trailing names included, falls to the default branch of the private ApplyLayout, which
    /// leaves each node centered at the origin.
    /// </summary>
    public enum LayoutType
    {
        None,
        Circular,
        HierarchicalTopToBottom,
        HierarchicalBottomToTop,
        HierarchicalLeftToRight,
        HierarchicalRightToLeft,
        Default = None,
        /// <summary>
        /// Names the network editor gives: no layout recorded yet (and the reset to the algorithm's
        /// default) is None; the hierarchic layout runs top to bottom; the squiggling layout run after
        /// loading is the MDS layout of <see cref="Circular"/>.
        /// </summary>
        Unknown = None, AlgorithmDefault = None, Hierarchic = HierarchicalTopToBottom, Squiggling = Circular,
        /// <summary>
        /// An orthogonal layout, compared against by the network editor's routing choice.
        /// </summary>
        Orthogonal = 6,
        /// <summary>
        /// The layouts that the network editor's action processor names for its requests; the
        /// layout runs none of them itself (nodes keep their places), as for <see cref="None"/>.
        /// </summary>
        ForceDirected, MinimimalSpanningTree, Partition, Radial, Rectangle, InternalProcessing
    }

    public enum RouteType
    {
        /// <summary>
        /// Default names Straight, which is 0, so a switch case on Default also catches Straight,
        /// Linear and Spline.
        /// </summary>
        Default = Straight,
        Straight = 0,
        Orthogonal,
        /// <summary>
        /// Other names for the two kinds of routing (the transfer format knows only these two):
        /// linear and spline edges are not routed around nodes, Manhattan edges are orthogonal.
        /// </summary>
        Linear = Straight,
        Spline = Straight,
        Manhattan = Orthogonal,
    }

    /// <summary>
    /// Only Mac changes anything: it selects the other set of rotations for the hierarchical
    /// layouts.
    /// </summary>
    public enum RenderPlatform
    {
        Windows,
        Mac,
        /// <summary>
        /// The web client of the network editor's action processor; laid out as on Windows.
        /// </summary>
        Web
    }

    public class NetworkEditorLayout
    {
        /// <summary>
        /// Gap between neighbouring nodes in hierarchical layouts; a third of it, about 8.33, is
        /// also the padding around node rectangles in rectilinear routing.
        /// </summary>
        public static readonly double DefaultNodeSeparation = 25;
        public static readonly double DefaultCircularNodeSeparation = 100;
        public static readonly double DefaultLayerSeparation = 100;
        /// <summary>
        /// Multiplies both MDS scale factors after the settings are built, spreading the circular
        /// layout by half again.
        /// </summary>
        public static readonly double DefaultMDSLayoutScaleFactor = 1.5;
        /// <summary>
        /// Set on the hierarchical settings and also passed as the rounding radius of rectilinear
        /// routing.
        /// </summary>
        public static readonly double DefaultEdgeCornerRadius = 25;

        /// <summary>
        /// Builds the graph, lays it out, and reports for each node id the left-bottom corner of
        /// its bounding box, with the MSAGL edges whose curves layout or routing set. For layout
        /// types that run nothing, nodes stay centered on the origin, so a 40 by 20 node is
        /// reported at (-20, -10). Every id in edges must be a key of nodeSizes, or the dictionary
        /// lookup throws KeyNotFoundException.
        /// </summary>
        public (IDictionary<string, Point> positions, EdgeCollection edges) ApplyLayout(IDictionary<string, Size> nodeSizes, IList<(string, string)> edges, LayoutType layoutType, RenderPlatform platform = RenderPlatform.Windows)
        {
            var graph = new GeometryGraph();
            var idToNodeMap = new Dictionary<string, Microsoft.Msagl.Core.Layout.Node>();

            foreach (var nodeSize in nodeSizes)
            {
                // Each node starts as a rectangle centered at (0, 0) and carries its id as user
                // data, which is read back below to key the result.
                var node = new Microsoft.Msagl.Core.Layout.Node(
                    CurveFactory.CreateRectangle(nodeSize.Value.Width, nodeSize.Value.Height,
                        new Microsoft.Msagl.Core.Geometry.Point(0, 0)),
                    nodeSize.Key);
                graph.Nodes.Add(node);
                idToNodeMap[nodeSize.Key] = node;
            }

            foreach (var edge in edges)
            {
                var graphEdge = new Microsoft.Msagl.Core.Layout.Edge(idToNodeMap[edge.Item1], idToNodeMap[edge.Item2]);
                graph.Edges.Add(graphEdge);
            }
            // The graph is passed by ref, but the overload only changes it in place, so the local
            // graph still holds the laid-out nodes.
            ApplyLayout(ref graph, layoutType, platform);

            graph.UpdateBoundingBox();
            Dictionary<string, Point> nodePositions = new Dictionary<string, Point>();
            foreach (Microsoft.Msagl.Core.Layout.Node node in graph.Nodes)
            {
                var id = node.UserData as string;
                if (!string.IsNullOrEmpty(id))
                {
                    // Left and Bottom are the box's smallest X and Y; a node laid out centered at
                    // (100, 50) with size 40 by 20 gives (80, 40).
                    Point boundingBoxLeftBottomCorner = new Point(node.BoundingBox.Left, node.BoundingBox.Bottom);
                    nodePositions.Add(id, boundingBoxLeftBottomCorner);
                }
            }
            return (nodePositions, graph.Edges);
        }

        /// <summary>
        /// Routes edges between nodes that keep the given places: Item1 is the size and Item2 the
        /// center of each rectangle, and every edge id must be a key, as in ApplyLayout. Only the
        /// edges are returned; for any route type but Orthogonal their curves are left as the Edge
        /// constructor made them.
        /// </summary>
        public EdgeCollection ApplyRouting(IDictionary<string, (Size, Point)> nodeSizesPositions, IList<(string, string)> edges, RouteType routeType)
        {
            var graph = new GeometryGraph();
            var idToNodeMap = new Dictionary<string, Microsoft.Msagl.Core.Layout.Node>();
            int i = 0;
            foreach (var noteSizePosition in nodeSizesPositions)
            {
                // The rectangle is centered on the supplied point rather than the origin, so
                // routing sees the nodes where the caller placed them.
                var node = new Microsoft.Msagl.Core.Layout.Node(
                    CurveFactory.CreateRectangle(noteSizePosition.Value.Item1.Width, noteSizePosition.Value.Item1.Height,
                        new Microsoft.Msagl.Core.Geometry.Point(noteSizePosition.Value.Item2.X, noteSizePosition.Value.Item2.Y)),
                    noteSizePosition.Key);
                graph.Nodes.Add(node);
                idToNodeMap[noteSizePosition.Key] = node;
                i++;
            }

            foreach (var edge in edges)
            {
                var graphEdge = new Microsoft.Msagl.Core.Layout.Edge(idToNodeMap[edge.Item1], idToNodeMap[edge.Item2]);
                graph.Edges.Add(graphEdge);
            }

            ApplyRouting(ref graph, routeType);
            graph.UpdateBoundingBox();
            return graph.Edges;
        }

        /// <summary>
        /// Picks MSAGL layout settings for the chosen type and runs the layout on the graph in
        /// place.
        /// </summary>
        private void ApplyLayout(ref GeometryGraph graph, LayoutType layoutType, RenderPlatform platform = RenderPlatform.Windows)
        {
            switch (layoutType)
            {
                case LayoutType.Circular:
                    {
                        // Circular is computed by MDS, with straight-line edges and the wider
                        // circular node separation.
                        var settings = new MdsLayoutSettings
                        {
                            NodeSeparation = DefaultCircularNodeSeparation,
                            AdjustScale = true,
                            EdgeRoutingSettings = new EdgeRoutingSettings
                            {
                                EdgeRoutingMode = EdgeRoutingMode.StraightLine,
                            }
                        };
                        settings.ScaleX *= DefaultMDSLayoutScaleFactor;
                        settings.ScaleY *= DefaultMDSLayoutScaleFactor;
                        LayoutHelpers.CalculateLayout(graph, settings, null);
                        break;
                    }
                case LayoutType.HierarchicalLeftToRight:
                case LayoutType.HierarchicalRightToLeft:
                case LayoutType.HierarchicalTopToBottom:
                case LayoutType.HierarchicalBottomToTop:
                    {
                        // Edge routing is off inside the Sugiyama run; edges are routed afterwards
                        // by the rectilinear router when any exist.
                        var settings = new SugiyamaLayoutSettings
                        {
                            NodeSeparation = DefaultNodeSeparation,
                            LayerSeparation = DefaultLayerSeparation,
                            EdgeRoutingSettings = new EdgeRoutingSettings()
                            {
                                EdgeRoutingMode = EdgeRoutingMode.None,
                                CornerRadius = DefaultEdgeCornerRadius
                            }
                        };

                        // On Windows and Web, TopToBottom is turned by pi, LeftToRight by pi/2 and
                        // RightToLeft by -pi/2, while BottomToTop keeps the default
                        // transformation; Mac makes the opposite choice for every direction, so
                        // TopToBottom keeps the default and BottomToTop is turned by pi.
                        if (platform == RenderPlatform.Mac)
                        {
                            if (layoutType == LayoutType.HierarchicalBottomToTop)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(Math.PI);
                            }
                            else if (layoutType == LayoutType.HierarchicalLeftToRight)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(-Math.PI / 2);
                            }

                            if (layoutType == LayoutType.HierarchicalRightToLeft)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(Math.PI / 2);
                            }
                        }
                        else
                        {
                            if (layoutType == LayoutType.HierarchicalTopToBottom)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(Math.PI);
                            }
                            else if (layoutType == LayoutType.HierarchicalLeftToRight)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(Math.PI / 2);
                            }

                            if (layoutType == LayoutType.HierarchicalRightToLeft)
                            {
                                settings.Transformation = PlaneTransformation.Rotation(-Math.PI / 2);
                            }
                        }

                        LayoutHelpers.CalculateLayout(graph, settings, null);
                        if (graph.Edges.Count > 0)
                        {
                            ApplyRouting(ref graph, RouteType.Orthogonal);
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Static, so only one routing runs at a time across every instance of the class and both
        /// public entry points.
        /// </summary>
        private static readonly object ApplyRoutingLock = new object();
        private void ApplyRouting(ref GeometryGraph graph, RouteType routeType)
        {
            lock (ApplyRoutingLock)
            {
                switch (routeType)
                {
                    case RouteType.Default:
                        {
                            break;
                        }
                    case RouteType.Orthogonal:
                        {
                            var settings = new EdgeRoutingSettings
                            {
                                EdgeRoutingMode = EdgeRoutingMode.Rectilinear,
                            };
                            // Routes every edge around every node rectangle with rounding radius
                            // 25 and padding 25/3, about 8.33; the settings object above is built
                            // only to supply its default bend penalty.
                            RectilinearInteractiveEditor.CreatePortsAndRouteEdges(DefaultEdgeCornerRadius, DefaultNodeSeparation / 3,
                                graph.Nodes, graph.Edges, EdgeRoutingMode.Rectilinear, true,
                                settings.BendPenalty);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Flattens an edge curve into its start point followed by the points each kind of curve
        /// contributes; a null curve gives an empty list, and a curve type not matched below gives
        /// only its start.
        /// </summary>
        public static List<Point> GetPathPointsForICurve(ICurve iCurve)
        {
            var pathPoints = new List<Point>();

            if (iCurve is null)
            {
                return pathPoints;
            }

            // Add Start
            pathPoints.Add(PointF(iCurve.Start));

            // Add Remaining
            if (iCurve is Curve curve)
            {
                pathPoints.AddRange(GetPathPointsForCurve(curve));
            }
            else if (iCurve is CubicBezierSegment cubicBezierSegment)
            {
                pathPoints.AddRange(GetPathPointsForCubicBezierSegment(cubicBezierSegment));
            }
            else if (iCurve is LineSegment lineSegment)
            {
                // A line adds only its end, its start being already in the list.
                pathPoints.Add(PointF(lineSegment.End));
            }
            else if (iCurve is RoundedRect roundedRect)
            {
                // A rounded rectangle is flattened through its underlying Curve.
                pathPoints.AddRange(GetPathPointsForCurve(roundedRect.Curve));
            }
            else if (iCurve is Polyline polyline)
            {
                pathPoints.AddRange(GetPathPointsForPolyline(polyline));
            }
            else if (iCurve is Ellipse ellipse)
            {
                pathPoints.AddRange(GetPathPointsForEllipse(ellipse));
            }

            return pathPoints;
        }

        internal static List<Point> GetPathPointsForPolyline(Polyline poly)
        {
            var pathPoints = new List<Point>();

            // Starts from the second vertex because the first is the curve's start, which the
            // caller has already added; walks Next links until null.
            PolylinePoint pp = poly.StartPoint.Next;
            while (pp is not null)
            {
                pathPoints.Add(PointF(pp.Point));
                pp = pp.Next;
            }

            return pathPoints;
        }

        /// <summary>
        /// Bezier and line segments add only the points after their start, since consecutive
        /// segments share endpoints and the caller has added the first start; ellipse segments add
        /// their samples, and any other segment type adds nothing.
        /// </summary>
        internal static List<Point> GetPathPointsForCurve(Curve c)
        {
            var pathPoints = new List<Point>();

            foreach (var iCurve in c.Segments)
            {
                if (iCurve is CubicBezierSegment cubicBezierSegment)
                {
                    pathPoints.AddRange(GetPathPointsForCubicBezierSegment(cubicBezierSegment));
                }
                else if (iCurve is LineSegment lineSegment)
                {
                    pathPoints.Add(PointF(lineSegment.End));
                }
                if (iCurve is Ellipse ellipse)
                {
                    pathPoints.AddRange(GetPathPointsForEllipse(ellipse));
                }
            }

            return pathPoints;
        }

        /// <summary>
        /// Returns the two control points and the end point, B(1) to B(3); B(0), the start, is left
        /// out because the caller already holds it.
        /// </summary>
        internal static List<Point> GetPathPointsForCubicBezierSegment(CubicBezierSegment cubicBezierSegment)
        {
            int countPoints = 3;
            List<Point> pathPoints = new(countPoints);
            // SetCount sizes the list to three without adding, so the span below writes straight
            // into its backing array; an index beyond this count would throw.
            CollectionsMarshal.SetCount(pathPoints, countPoints);
            Span<Point> span = CollectionsMarshal.AsSpan(pathPoints);
            int index = 0;
            span[index] = PointF(cubicBezierSegment.B(1));
            index++;
            span[index] = PointF(cubicBezierSegment.B(2));
            index++;
            span[index] = PointF(cubicBezierSegment.B(3));
            index++;

            return pathPoints;
        }

        internal static List<Point> GetPathPointsForEllipse(Ellipse ellipse)
        {
            var pathPoints = new List<Point>();

            // Samples at fifths of the parameter range with Center + cos(t)·AxisA + sin(t)·AxisB,
            // from ParStart and stopping before ParEnd. For ParStart 0 and ParEnd pi the step is
            // pi/5 and points fall at 0, pi/5 up to 4pi/5, plus one more if rounding leaves the
            // running sum just under pi. If ParEnd is not above ParStart the list stays empty.
            var step = (ellipse.ParEnd - ellipse.ParStart) / 5.0;
            var iParam = ellipse.ParStart;
            while (iParam < ellipse.ParEnd)
            {
                var point = ellipse.Center + Math.Cos(iParam) * ellipse.AxisA + Math.Sin(iParam) * ellipse.AxisB;
                pathPoints.Add(new Point(point.X, point.Y));
                iParam += step;
            }

            return pathPoints;
        }

        /// <summary>
        /// Copies an MSAGL point into the editor's own Point type, X and Y unchanged.
        /// </summary>
        internal static Point PointF(Microsoft.Msagl.Core.Geometry.Point p)
        {
            return new Point(p.X, p.Y);
        }
    }
}
