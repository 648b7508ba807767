/*
 * Exposes a display text, an integer weight and a tooltip title for weighted items.
 */
namespace RENVETIX.ElsaTia.Common.Cloud
{
    public interface IWeightable
    {
        string Text { get; }

        int Weight { get; }
        
        string ToolTipTitle { get; }
    }
}
