/*
 * Tells whether something is Docked or Floated, with exactly two states.
 */
namespace RENVETIX.ElsaTia.UI.Framework
{
    public enum FloatingState
    {
        Docked,
        Floated
    }
}
