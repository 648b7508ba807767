/*
 * Exposes read-only left, top, width and height doubles for an item.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public interface ICloudItem
{
    double CloudLeft { get; }
    double CloudTop { get; }
    double CloudWidth { get; }
    double CloudHeight { get; }
}
