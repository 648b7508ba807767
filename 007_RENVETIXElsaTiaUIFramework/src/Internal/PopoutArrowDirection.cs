/*
 * Gives two arrow directions for a popout, Expand or Collapse.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    internal enum PopoutArrowDirection
    {
        Expand,
        Collapse
    }
}
