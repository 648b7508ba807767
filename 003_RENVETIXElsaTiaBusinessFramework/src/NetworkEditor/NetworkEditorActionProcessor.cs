/*
 * Turns network-editor action requests into deferred actions. Each static method checks the
 * request case and returns an async delegate. When run, the delegate converts the request's nodes
 * and edges into a dictionary and a list of (tail, head) pairs and passes them to
 * NetworkEditorLayout. It then copies the resulting positions and curve points into reply message
 * objects. ApplyLayout places nodes from their sizes alone and routes edges, while ApplyRouting
 * takes nodes already placed and only routes edges. The result is written onto the context's
 * CoreEvent.ActionReply rather than returned.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model;
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.NetworkEditorReply.Types;
using Point = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor.Model.Point;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.NetworkEditor
{
    public class NetworkEditorActionProcessor : AsyncActionProcessor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Nothing is read from actionRequest until the returned delegate runs, so the request is
        /// captured and read later, not copied up front.
        /// </summary>
        public static Func<AsyncActionContext, Task> ApplyLayout(ActionRequest actionRequest) =>
            async actionContext =>
            {
                // Enum names are compared as strings, so a request whose oneof holds any other
                // case is rejected before the ApplyLayout payload is read.
                Contract.RequiresEqual(NetworkEditorRequest.RequestOneofCase.ApplyLayout.ToString(),
                    actionRequest.NetworkEditor.RequestCase.ToString());

                var applyLayout = actionRequest.NetworkEditor.ApplyLayout;
                // Any layout value without an arm here, including unknown numbers, falls back to
                // LayoutType.InternalProcessing.
                var layoutType = applyLayout.Layout switch
                {
                    AvailableLayouts.ForceDirected => LayoutType.ForceDirected,
                    AvailableLayouts.MinimimalSpanningTree => LayoutType.MinimimalSpanningTree,
                    AvailableLayouts.Partition => LayoutType.Partition,
                    AvailableLayouts.Radial => LayoutType.Radial,
                    AvailableLayouts.Rectangle => LayoutType.Rectangle,
                    _ => LayoutType.InternalProcessing
                };

                // Keyed by node Uuid. ToDictionary throws ArgumentException when two nodes share a
                // Uuid, so a duplicate fails the whole action. A node of width 40 and height 20
                // becomes Size(40, 20).
                var nodeSizeDict = applyLayout.Nodes.NodeSizes.ToDictionary(node => node.Uuid,
                    node => new Size(node.Width, node.Height));
                // Edges stay a list of (tail, head) Uuid pairs, so duplicate or parallel edges are
                // passed on exactly as given.
                var edges = applyLayout.Edges.Edges.Select(edge => (edgeUuidTail: edge.UuidTail, edgeUuidHead: edge.UuidHead))
                    .ToList();
                
                // The render platform is fixed to Web. One call returns both the positioned nodes
                // keyed by Uuid and the routed edges.
                var (positionedNodes, roudedEdges) = new NetworkEditorLayout()
                    .ApplyLayout(nodeSizeDict, edges, layoutType, RenderPlatform.Web);

                var processedNodeCollection = new NodePositionCollection();
                
                // An entry ("a", (12, 30)) yields a NodePosition with Uuid "a", PositionX 12 and
                // PositionY 30.
                foreach (var (key, value) in positionedNodes)
                {
                    var processedNode = new NodePosition
                    {
                        Uuid = key,
                        PositionX = value.X,
                        PositionY = value.Y
                    };

                    processedNodeCollection.NodePositions.Add(processedNode);
                }
                var routedEdgeCollection = new RoutedEdgeCollection();
                foreach (var msaglRoutedEdge in roudedEdges)
                {
                    // Each edge curve is flattened into points, which are copied into the reply in
                    // the order returned.
                    var curvePoints = NetworkEditorLayout.GetPathPointsForICurve(msaglRoutedEdge.Curve);
                    var routedEdge = new RoutedEdge {Edge = new Edge()};
                    // Tail and head Uuids are recovered from the endpoints' UserData, which must
                    // hold strings. Any other type throws InvalidCastException here.
                    routedEdge.Edge.UuidTail = (string) msaglRoutedEdge.Source.UserData;
                    routedEdge.Edge.UuidHead = (string) msaglRoutedEdge.Target.UserData;
                    
                    foreach (var commonPoint in curvePoints.Select(routedPoint =>
                    {
                        var point = new Point
                        {
                            X = routedPoint.X,
                            Y = routedPoint.Y
                        };
                        return point;
                    }))
                    {
                        routedEdge.Point.Add(commonPoint);
                    }
                    routedEdgeCollection.RoutedEdge.Add(routedEdge);
                }
                
                // Waits 50 milliseconds after the layout work, so the reply appears on the context
                // only after this delay.
                await Task.Delay(50);

                // The reply is set on the shared context and replaces any NetworkEditor reply
                // already there.
                actionContext.CoreEvent.ActionReply.NetworkEditor = new NetworkEditorReply
                {

                    ApplyLayout = new ApplyLayout()
                    {
                        ProcessedNodes = processedNodeCollection,
                        RoutedEdges = routedEdgeCollection
                    }
                };
            };
        
        public static Func<AsyncActionContext, Task> ApplyRouting(ActionRequest actionRequest) =>
            async actionContext =>
            {
                Contract.RequiresEqual(NetworkEditorRequest.RequestOneofCase.ApplyRouting.ToString(),
                    actionRequest.NetworkEditor.RequestCase.ToString());

                var applyRouting = actionRequest.NetworkEditor.ApplyRouting;
                // Unlike ApplyLayout, each node carries its own position, so each Uuid maps to a
                // (size, point) pair. Duplicate Uuids throw here as well.
                var nodePositionDict = applyRouting.Nodes.Nodes.ToDictionary(node => node.Uuid, node =>
                {
                    var nodeSize = new Size
                    {
                        Width = node.Width,
                        Height = node.Height
                    };
                    // The full name is needed because the Point alias above refers to the reply
                    // model type.
                    return (nodeSize, nodePoint: new RENVETIX.ElsaTia.Common.Geometry.Point
                    {
                        X = node.PositionX,
                        Y = node.PositionY
                    });
                });
                var edges = applyRouting.Edges.Edges.Select(edge => (edgeUuidTail: edge.UuidTail, edgeUuidHead: edge.UuidHead))
                    .ToList();
                var router = new NetworkEditorLayout();
                // Node positions are used as given, and only the edges are routed, as splines.
                var routedEdges = router.ApplyRouting(nodePositionDict, edges, RouteType.Spline);

                var routedEdgeCollection = new RoutedEdgeCollection();
                foreach (var msaglRoutedEdge in routedEdges)
                {
                    var curvePoints = NetworkEditorLayout.GetPathPointsForICurve(msaglRoutedEdge.Curve);
                    var routedEdge = new RoutedEdge {Edge = new Edge()};
                    routedEdge.Edge.UuidTail = (string) msaglRoutedEdge.Source.UserData;
                    routedEdge.Edge.UuidHead = (string) msaglRoutedEdge.Target.UserData;
                    
                    foreach (var commonPoint in curvePoints.Select(routedPoint =>
                    {
                        var point = new Point
                        {
                            X = routedPoint.X,
                            Y = routedPoint.Y
                        };
                        return point;
                    }))
                    {
                        routedEdge.Point.Add(commonPoint);
                    }
                    routedEdgeCollection.RoutedEdge.Add(routedEdge);
                }
                
                await Task.Delay(50);

                // Only ApplyRouting is filled. No node positions are returned, since the request
                // supplied them.
                actionContext.CoreEvent.ActionReply.NetworkEditor = new NetworkEditorReply
                {

                    ApplyRouting = new ApplyRouting()
                    {
                        RoutedEdges = routedEdgeCollection
                    }
                };            };
    }
}
