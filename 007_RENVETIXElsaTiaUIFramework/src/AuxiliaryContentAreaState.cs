/*
 * Lists three states for an auxiliary content area: Collapsed, Expanded and PoppedOut.
 */
namespace RENVETIX.ElsaTia.UI.Framework
{
    internal enum AuxiliaryContentAreaState
    {
        Collapsed,
        Expanded,
        PoppedOut,
    }
}
