/*
 * Contract for a window that reports whether it is closed.
 */
namespace RENVETIX.ElsaTia.UI
{
    public interface ICloseAwareWindow
    {
        bool IsClosed { get; }
    }
}
