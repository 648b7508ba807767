/*
 * Describes a network-view node by its entity, position, extent and stacking order, plus settable
 * display flags. The shorter constructor uses a zero extent.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class NetworkViewNodeDescription
    {
        public Entity Entity { get; }
        public Point Position { get; }
        public Size Extent { get; } = new Size(0, 0);
        public int Order { get; }
        public bool ShowComment { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowDensity { get; set; }
        public bool ShowGrounding { get; set; }

        public NetworkViewNodeDescription(Entity entity, Point position, int order) : this(entity, position, new Size(0, 0), order)
        {
        }

        public NetworkViewNodeDescription(Entity entity, Point position, Size extent, int order)
        {
            Entity = entity;
            Position = position;
            Extent = extent;
            Order = order;
        }

        /// <summary>
        /// Copies only the entity, position, extent and order; the display flags keep their default
        /// false values.
        /// </summary>
        public static NetworkViewNodeDescription FromNode(NetworkViewNode node)
        {
            return new NetworkViewNodeDescription(node.Entity, node.Position, node.Extent, node.Order);
        }
    }
}
